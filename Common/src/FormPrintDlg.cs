/*
 * Shows a print dialog with a checkable list of templates read from an XML element, a printer
 * picker, a print-or-preview choice and a print-settings checkbox. The caller assigns Templates,
 * which clears the list, adds one item per child element and stores each item's default check
 * state. The select-all checkbox switches between every item checked and those stored defaults.
 * After the dialog closes, the caller reads Preview, SetPrint and TemplateFileNames, and the
 * chosen printer stays in the print dialog's PrinterSettings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Xml;
using System.Collections.Generic;

namespace Common
{
    public class FormPrintDlg :
        System.Windows.Forms.Form
    {
        System.Windows.Forms.CheckedListBox checkedListBox;
        System.Windows.Forms.Button buttonOK;
        System.Windows.Forms.Button buttonCancel;
        System.Windows.Forms.Label labelPrinter;
        System.Windows.Forms.Button buttonSetPrinter;
        System.Windows.Forms.PrintDialog printDialog;
        /// <summary>
        /// Default check state of each list item, at the same index as checkedListBox; it is
        /// restored when select-all is cleared.
        /// </summary>
        System.Windows.Forms.CheckState[] m_CheckState;
        System.Windows.Forms.GroupBox groupBox1;
        System.Windows.Forms.RadioButton radioPrint;
        System.Windows.Forms.RadioButton radioShow;
        System.Windows.Forms.CheckBox checkBoxSelectAll;
        System.Windows.Forms.CheckBox checkBoxSetPrint;

        System.Xml.XmlElement m_Templates = null;

        private System.ComponentModel.Container components = null;

        public FormPrintDlg()
        {
            InitializeComponent();

            // A new PrinterSettings starts on the system default printer, so the label shows that
            // name until the user picks another.
            printDialog.PrinterSettings = new System.Drawing.Printing.PrinterSettings();
            labelPrinter.Text = printDialog.PrinterSettings.PrinterName;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.checkedListBox = new System.Windows.Forms.CheckedListBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.labelPrinter = new System.Windows.Forms.Label();
            this.buttonSetPrinter = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioShow = new System.Windows.Forms.RadioButton();
            this.radioPrint = new System.Windows.Forms.RadioButton();
            this.checkBoxSelectAll = new System.Windows.Forms.CheckBox();
            this.checkBoxSetPrint = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkedListBox
            // 
            this.checkedListBox.Items.AddRange(new object[] {
            "asdfas",
            "sfd",
            "dsfas ",
            "asfd asfdasfdasdf",
            "asdfsadf"});
            this.checkedListBox.Location = new System.Drawing.Point(0, 40);
            this.checkedListBox.Name = "checkedListBox";
            this.checkedListBox.Size = new System.Drawing.Size(264, 132);
            this.checkedListBox.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(56, 288);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(72, 24);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "确认";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(136, 288);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(72, 24);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "取消";
            // 
            // labelPrinter
            // 
            this.labelPrinter.AutoSize = true;
            this.labelPrinter.Location = new System.Drawing.Point(112, 12);
            this.labelPrinter.Name = "labelPrinter";
            this.labelPrinter.Size = new System.Drawing.Size(42, 14);
            this.labelPrinter.TabIndex = 5;
            this.labelPrinter.Text = "打印机";
            // 
            // buttonSetPrinter
            // 
            this.buttonSetPrinter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSetPrinter.Location = new System.Drawing.Point(3, 8);
            this.buttonSetPrinter.Name = "buttonSetPrinter";
            this.buttonSetPrinter.Size = new System.Drawing.Size(101, 24);
            this.buttonSetPrinter.TabIndex = 6;
            this.buttonSetPrinter.Text = "设置打印机...";
            this.buttonSetPrinter.Click += new System.EventHandler(this.buttonSetPrinter_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.radioShow,
            this.radioPrint});
            this.groupBox1.Location = new System.Drawing.Point(8, 216);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(248, 64);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "打印目标";
            // 
            // radioShow
            // 
            this.radioShow.Location = new System.Drawing.Point(8, 38);
            this.radioShow.Name = "radioShow";
            this.radioShow.Size = new System.Drawing.Size(232, 21);
            this.radioShow.TabIndex = 11;
            this.radioShow.Text = "模拟显示到屏幕";
            // 
            // radioPrint
            // 
            this.radioPrint.Checked = true;
            this.radioPrint.Location = new System.Drawing.Point(8, 14);
            this.radioPrint.Name = "radioPrint";
            this.radioPrint.Size = new System.Drawing.Size(232, 21);
            this.radioPrint.TabIndex = 10;
            this.radioPrint.TabStop = true;
            this.radioPrint.Text = "直接打印到打印机";
            // 
            // checkBoxSelectAll
            // 
            this.checkBoxSelectAll.Location = new System.Drawing.Point(19, 184);
            this.checkBoxSelectAll.Name = "checkBoxSelectAll";
            this.checkBoxSelectAll.Size = new System.Drawing.Size(85, 21);
            this.checkBoxSelectAll.TabIndex = 8;
            this.checkBoxSelectAll.Text = "全部选中";
            this.checkBoxSelectAll.CheckedChanged += new System.EventHandler(this.checkBoxSelectAll_CheckedChanged);
            // 
            // checkBoxSetPrint
            // 
            this.checkBoxSetPrint.Location = new System.Drawing.Point(144, 184);
            this.checkBoxSetPrint.Name = "checkBoxSetPrint";
            this.checkBoxSetPrint.Size = new System.Drawing.Size(104, 21);
            this.checkBoxSetPrint.TabIndex = 9;
            this.checkBoxSetPrint.Text = "设置打印参数";
            // 
            // FormPrintDlg
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(264, 319);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.checkBoxSetPrint,
            this.checkBoxSelectAll,
            this.groupBox1,
            this.buttonSetPrinter,
            this.labelPrinter,
            this.buttonCancel,
            this.buttonOK,
            this.checkedListBox});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormPrintDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印单据";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void buttonSetPrinter_Click(object sender, System.EventArgs e)
        {
            // The dialog result is ignored; the label is read back from the settings either way,
            // so a cancelled dialog leaves the shown name as it was.
            printDialog.ShowDialog(this);
            labelPrinter.Text = printDialog.PrinterSettings.PrinterName;
        }

        public bool Preview
        {
            get
            {
                // False only when radioPrint is checked; any other state, including neither radio
                // checked, means preview.
                if (this.radioPrint.Checked == true)
                    return false;
                else if (this.radioShow.Checked == true)
                    return true;
                return true;
            }
        }

        public bool SetPrint
        {
            get
            {
                if (this.checkBoxSetPrint.CheckState == CheckState.Checked)
                    return true;
                return false;
            }
        }

        void checkBoxSelectAll_CheckedChanged(object sender, System.EventArgs e)
        {
            // Clearing select-all puts back the defaults from Templates rather than unchecking
            // everything, so the user's manual ticks are lost.
            if (this.checkBoxSelectAll.CheckState == CheckState.Checked)
            {
                for (int i = 0; i < this.checkedListBox.Items.Count; i++)
                    this.checkedListBox.SetItemCheckState(i, System.Windows.Forms.CheckState.Checked);
            }
            else
                for (int i = 0; i < this.checkedListBox.Items.Count; i++)
                    this.checkedListBox.SetItemCheckState(i, m_CheckState[i]);


        }

        public System.Xml.XmlElement Templates
        {
            set
            {
                this.checkedListBox.Items.Clear();
                this.m_Templates = value;
                if (m_Templates == null)
                    return;
                // Only direct child elements with this name are read; deeper ones are skipped.
                System.Xml.XmlNodeList list = m_Templates.SelectNodes("模版");
                this.m_CheckState = new CheckState[list.Count];
                foreach (System.Xml.XmlNode node in list)
                {
                    System.Xml.XmlElement element = (System.Xml.XmlElement)node;
                    CheckListItem item = new CheckListItem();
                    item.Name = element.GetAttribute("名");
                    item.Template = element.GetAttribute("模版");
                    // Add returns the new item's index, which matches the array slot because the
                    // list was cleared at the start.
                    int i = this.checkedListBox.Items.Add(item);
                    // Only the exact value "N" unchecks an item; a missing attribute or any other
                    // value leaves it checked.
                    if (element.GetAttribute("默认打印") != "N")
                        m_CheckState[i] = CheckState.Checked;
                    else
                        m_CheckState[i] = CheckState.Unchecked;
                    this.checkedListBox.SetItemCheckState(i, m_CheckState[i]);
                }
            }
        }


        private class CheckListItem
        {
            public string Name = null;
            public string Template = null;
            /// <summary>
            /// CheckedListBox shows this text for the item.
            /// </summary>
            public override string ToString()
            {
                return (this.Name);
            }
        }

        public string[] TemplateFileNames
        {
            get
            {
                // Two passes: the first counts checked items to size the array, the second fills
                // it in list order.
                int count = 0;
                for (int i = 0; i < this.checkedListBox.Items.Count; i++)
                    if (this.checkedListBox.GetItemChecked(i))
                        count++;

                string[] filenames = new string[count];
                count = 0;
                for (int i = 0; i < this.checkedListBox.Items.Count; i++)
                {
                    if (this.checkedListBox.GetItemChecked(i))
                    {
                        FormPrintDlg.CheckListItem item =
                            (FormPrintDlg.CheckListItem)this.checkedListBox.Items[i];
                        // Each entry joins template and name with a bar, e.g. template "a.xml" and
                        // name "Invoice" give "a.xml|Invoice"; with nothing checked the array is
                        // empty.
                        filenames[count] = item.Template + "|" + item.Name;
                        count++;
                    }
                }

                return filenames;
            }
        }
    }
}
