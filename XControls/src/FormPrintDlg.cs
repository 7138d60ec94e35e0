/*
 * Shows a dialog listing print templates from an XML element as checkable items. It lets the user
 * pick a printer and choose between printing and on-screen display. The caller sets Templates,
 * which fills the list and records each item's default check state, then reads Preview and
 * TemplateFileNames after the dialog closes.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

namespace XControls
{
	/// <summary>
	/// FormPrintDlg 的摘要说明。
	/// </summary>
	public class  FormPrintDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.CheckedListBox checkedListBox;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelPrinter;
		private System.Windows.Forms.Button buttonSetPrinter;
		private System.Windows.Forms.PrintDialog printDialog;
		/// <summary>
		/// Default check state per list item, indexed like checkedListBox.Items; filled by the
		/// Templates setter.
		/// </summary>
		System.Windows.Forms.CheckState[] m_CheckState;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioPrint;
		private System.Windows.Forms.RadioButton radioShow;
		private System.Windows.Forms.CheckBox checkBoxSelectAll;
		System.Xml.XmlElement m_Templates;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormPrintDlg()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// A new PrinterSettings starts on the system default printer, so the label shows that
			// name at first.
			printDialog.PrinterSettings = new System.Drawing.Printing.PrinterSettings ();
			labelPrinter.Text = printDialog.PrinterSettings.PrinterName;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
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
			this.checkBoxSelectAll.Size = new System.Drawing.Size(224, 21);
			this.checkBoxSelectAll.TabIndex = 8;
			this.checkBoxSelectAll.Text = "全部选中";
			this.checkBoxSelectAll.CheckedChanged += new System.EventHandler(this.checkBoxSelectAll_CheckedChanged);
			// 
			// FormPrintDlg
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(264, 319);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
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
		#endregion

		#region 类
		class CheckListItem
		{
			public string Name;
			public string Template;
			public override string ToString()
			{
				return Name;
			}
		}
		#endregion
		private void buttonSetPrinter_Click(object sender, System.EventArgs e)
		{
			printDialog.ShowDialog (this);
			labelPrinter.Text = printDialog.PrinterSettings.PrinterName;
		}

		public bool Preview
		{
			get
			{
				// Only a checked print option gives false; the show option, or neither option
				// checked, gives true.
				if (this.radioPrint.Checked)
					return false;
				else if (this.radioShow.Checked)
					return true;
				else
					return true;
			}
		}

		private void checkBoxSelectAll_CheckedChanged(object sender, System.EventArgs e)
		{
			CheckState checkState;
			checkState = this.checkBoxSelectAll.CheckState;
			if (checkState == CheckState.Checked)
			{
				for (int i=0;i<this.checkedListBox.Items.Count ;i++)
				{
					this.checkedListBox.SetItemCheckState (i, checkState);
				}
			}
			else
			{
				// Clearing select-all restores the defaults recorded by the Templates setter, not
				// checks the user changed by hand.
				for (int i=0;i<this.checkedListBox.Items.Count ;i++)
				{
					this.checkedListBox.SetItemCheckState (i, m_CheckState [i]);
				}
			}
		}

		public System.Xml.XmlElement  Templates
		{
			set
			{
				this.checkedListBox.Items.Clear();
				m_Templates = value;
				if (m_Templates == null)
					return ;
				// Each 模版 child becomes one item, checked unless its 默认打印 attribute is exactly N;
				// a missing attribute, returned by GetAttribute as an empty string, means checked.
				XmlNodeList l = m_Templates.SelectNodes ("模版");
				m_CheckState = new CheckState [(uint)l.Count];
				foreach (XmlElement el in l)
				{
					CheckListItem item = new CheckListItem();
					item.Name =  el.GetAttribute ("名");
					item.Template = el.GetAttribute ("模版");
					int index = this.checkedListBox.Items.Add (item);
					if (el.GetAttribute ("默认打印") != "N")
						m_CheckState [index] = CheckState.Checked;
					else
						m_CheckState [index] = CheckState.Unchecked;
					this.checkedListBox.SetItemCheckState (index, m_CheckState [index]);
				}
			}
		}
		public string [] TemplateFileNames
		{
			get
			{
				// Checked items are counted first to size the array, then filled in list order as
				// Template, a pipe, then Name, e.g. a.xml named Invoice gives a.xml|Invoice; no
				// checked items give an empty array.
				int iPrintCount = 0;
				for (int i=0;i<checkedListBox.Items.Count ;i++)
				{
					if (this.checkedListBox.GetItemChecked (i))
						iPrintCount ++;
				}
				string [] result = new string [(uint)iPrintCount];
				iPrintCount = 0;

				for (int i=0;i<checkedListBox.Items.Count ;i++)
				{
					if (this.checkedListBox.GetItemChecked (i))
					{
						CheckListItem item =
							(CheckListItem)this.checkedListBox.Items [i];
						result [iPrintCount] = item.Template + "|" + item.Name;
						iPrintCount ++ ;
					}
				}
				return result ;
			}
		}
	}
}
