/*
 * Dialog that edits a Page in place. The constructor copies the page into the controls and offers
 * the default printer's paper sizes, and choosing a paper fills width and height in millimetres.
 * OK writes every field back to the page and, when a template is given, writes the page into the
 * template's root element. Cancel changes nothing, since all writes happen only in the OK handler.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace Design
{
	/// <summary>
	/// 页面设置: 纸型、页宽、页高、边距(mm)、横向和每页行数(0为连续打印)。确定后写回page, 并写入模板的根结点。
	/// </summary>
	public class PageSetter : System.Windows.Forms.Form
	{
		private Page m_page;
		private XmlDocument m_template;
		private System.Windows.Forms.Label labelPaper;
		private System.Windows.Forms.ComboBox comboBoxPaper;
		private System.Windows.Forms.Label labelWidth;
		private System.Windows.Forms.NumericUpDown numericWidth;
		private System.Windows.Forms.Label labelHeight;
		private System.Windows.Forms.NumericUpDown numericHeight;
		private System.Windows.Forms.Label labelLeft;
		private System.Windows.Forms.NumericUpDown numericLeft;
		private System.Windows.Forms.Label labelRight;
		private System.Windows.Forms.NumericUpDown numericRight;
		private System.Windows.Forms.Label labelUp;
		private System.Windows.Forms.NumericUpDown numericUp;
		private System.Windows.Forms.Label labelDown;
		private System.Windows.Forms.NumericUpDown numericDown;
		private System.Windows.Forms.Label labelRows;
		private DomainUpDownNew domainRows;
		private System.Windows.Forms.CheckBox checkBoxLandscape;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.Container components = null;

		public PageSetter(Page page, XmlDocument template)
		{
			// Windows 窗体设计器支持所必需的
			InitializeComponent();
			m_page = page;
			m_template = template;
			// 默认打印机的纸型
			foreach (PaperSize ps in new PrinterSettings().PaperSizes)
				comboBoxPaper.Items.Add(ps);
			comboBoxPaper.DisplayMember = "PaperName";
			// Text is set rather than SelectedItem so that a name missing from the printer's list
			// still shows. The sizes assigned below come after it, so they are the values
			// displayed.
			comboBoxPaper.Text = page.PaperName;
			// These assignments throw if a stored value is negative or above 2000, the spinners'
			// range.
			numericWidth.Value = (decimal)page.Width;
			numericHeight.Value = (decimal)page.Height;
			numericLeft.Value = (decimal)page.Left;
			numericRight.Value = (decimal)page.Right;
			numericUp.Value = (decimal)page.Up;
			numericDown.Value = (decimal)page.Down;
			domainRows.Text = page.nRows.ToString();
			checkBoxLandscape.Checked = page.Landscape;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.labelPaper = new System.Windows.Forms.Label();
			this.comboBoxPaper = new System.Windows.Forms.ComboBox();
			this.labelWidth = new System.Windows.Forms.Label();
			this.numericWidth = new System.Windows.Forms.NumericUpDown();
			this.labelHeight = new System.Windows.Forms.Label();
			this.numericHeight = new System.Windows.Forms.NumericUpDown();
			this.labelLeft = new System.Windows.Forms.Label();
			this.numericLeft = new System.Windows.Forms.NumericUpDown();
			this.labelRight = new System.Windows.Forms.Label();
			this.numericRight = new System.Windows.Forms.NumericUpDown();
			this.labelUp = new System.Windows.Forms.Label();
			this.numericUp = new System.Windows.Forms.NumericUpDown();
			this.labelDown = new System.Windows.Forms.Label();
			this.numericDown = new System.Windows.Forms.NumericUpDown();
			this.labelRows = new System.Windows.Forms.Label();
			this.domainRows = new DomainUpDownNew();
			this.checkBoxLandscape = new System.Windows.Forms.CheckBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericDown)).BeginInit();
			this.SuspendLayout();
			// 
			// labelPaper
			// 
			this.labelPaper.Location = new System.Drawing.Point(16, 18);
			this.labelPaper.Name = "labelPaper";
			this.labelPaper.Size = new System.Drawing.Size(80, 20);
			this.labelPaper.Text = "纸型";
			// 
			// comboBoxPaper
			// 
			this.comboBoxPaper.Location = new System.Drawing.Point(104, 16);
			this.comboBoxPaper.Name = "comboBoxPaper";
			this.comboBoxPaper.Size = new System.Drawing.Size(112, 20);
			this.comboBoxPaper.TabIndex = 0;
			this.comboBoxPaper.SelectedIndexChanged += new System.EventHandler(this.comboBoxPaper_SelectedIndexChanged);
			// 
			// labelWidth
			// 
			this.labelWidth.Location = new System.Drawing.Point(16, 50);
			this.labelWidth.Name = "labelWidth";
			this.labelWidth.Size = new System.Drawing.Size(80, 20);
			this.labelWidth.Text = "页宽(mm)";
			// 
			// numericWidth
			// 
			this.numericWidth.DecimalPlaces = 1;
			this.numericWidth.Location = new System.Drawing.Point(104, 48);
			this.numericWidth.Maximum = new System.Decimal(2000);
			this.numericWidth.Name = "numericWidth";
			this.numericWidth.Size = new System.Drawing.Size(112, 21);
			this.numericWidth.TabIndex = 1;
			// 
			// labelHeight
			// 
			this.labelHeight.Location = new System.Drawing.Point(16, 82);
			this.labelHeight.Name = "labelHeight";
			this.labelHeight.Size = new System.Drawing.Size(80, 20);
			this.labelHeight.Text = "页高(mm)";
			// 
			// numericHeight
			// 
			this.numericHeight.DecimalPlaces = 1;
			this.numericHeight.Location = new System.Drawing.Point(104, 80);
			this.numericHeight.Maximum = new System.Decimal(2000);
			this.numericHeight.Name = "numericHeight";
			this.numericHeight.Size = new System.Drawing.Size(112, 21);
			this.numericHeight.TabIndex = 2;
			// 
			// labelLeft
			// 
			this.labelLeft.Location = new System.Drawing.Point(16, 114);
			this.labelLeft.Name = "labelLeft";
			this.labelLeft.Size = new System.Drawing.Size(80, 20);
			this.labelLeft.Text = "左边距(mm)";
			// 
			// numericLeft
			// 
			this.numericLeft.DecimalPlaces = 1;
			this.numericLeft.Location = new System.Drawing.Point(104, 112);
			this.numericLeft.Maximum = new System.Decimal(2000);
			this.numericLeft.Name = "numericLeft";
			this.numericLeft.Size = new System.Drawing.Size(112, 21);
			this.numericLeft.TabIndex = 3;
			// 
			// labelRight
			// 
			this.labelRight.Location = new System.Drawing.Point(16, 146);
			this.labelRight.Name = "labelRight";
			this.labelRight.Size = new System.Drawing.Size(80, 20);
			this.labelRight.Text = "右边距(mm)";
			// 
			// numericRight
			// 
			this.numericRight.DecimalPlaces = 1;
			this.numericRight.Location = new System.Drawing.Point(104, 144);
			this.numericRight.Maximum = new System.Decimal(2000);
			this.numericRight.Name = "numericRight";
			this.numericRight.Size = new System.Drawing.Size(112, 21);
			this.numericRight.TabIndex = 4;
			// 
			// labelUp
			// 
			this.labelUp.Location = new System.Drawing.Point(16, 178);
			this.labelUp.Name = "labelUp";
			this.labelUp.Size = new System.Drawing.Size(80, 20);
			this.labelUp.Text = "上边距(mm)";
			// 
			// numericUp
			// 
			this.numericUp.DecimalPlaces = 1;
			this.numericUp.Location = new System.Drawing.Point(104, 176);
			this.numericUp.Maximum = new System.Decimal(2000);
			this.numericUp.Name = "numericUp";
			this.numericUp.Size = new System.Drawing.Size(112, 21);
			this.numericUp.TabIndex = 5;
			// 
			// labelDown
			// 
			this.labelDown.Location = new System.Drawing.Point(16, 210);
			this.labelDown.Name = "labelDown";
			this.labelDown.Size = new System.Drawing.Size(80, 20);
			this.labelDown.Text = "下边距(mm)";
			// 
			// numericDown
			// 
			this.numericDown.DecimalPlaces = 1;
			this.numericDown.Location = new System.Drawing.Point(104, 208);
			this.numericDown.Maximum = new System.Decimal(2000);
			this.numericDown.Name = "numericDown";
			this.numericDown.Size = new System.Drawing.Size(112, 21);
			this.numericDown.TabIndex = 6;
			// 
			// labelRows
			// 
			this.labelRows.Location = new System.Drawing.Point(16, 242);
			this.labelRows.Name = "labelRows";
			this.labelRows.Size = new System.Drawing.Size(80, 20);
			this.labelRows.Text = "每页行数";
			// 
			// domainRows
			// 
			this.domainRows.Location = new System.Drawing.Point(104, 240);
			this.domainRows.Name = "domainRows";
			this.domainRows.Size = new System.Drawing.Size(112, 21);
			this.domainRows.TabIndex = 7;
			// 
			// checkBoxLandscape
			// 
			this.checkBoxLandscape.Location = new System.Drawing.Point(104, 272);
			this.checkBoxLandscape.Name = "checkBoxLandscape";
			this.checkBoxLandscape.Size = new System.Drawing.Size(112, 20);
			this.checkBoxLandscape.TabIndex = 8;
			this.checkBoxLandscape.Text = "横向";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(40, 312);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(72, 24);
			this.buttonOK.TabIndex = 9;
			this.buttonOK.Text = "确定";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(128, 312);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(72, 24);
			this.buttonCancel.TabIndex = 10;
			this.buttonCancel.Text = "取消";
			// 
			// PageSetter
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(240, 352);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
														  this.labelPaper,
														  this.comboBoxPaper,
														  this.labelWidth,
														  this.numericWidth,
														  this.labelHeight,
														  this.numericHeight,
														  this.labelLeft,
														  this.numericLeft,
														  this.labelRight,
														  this.numericRight,
														  this.labelUp,
														  this.numericUp,
														  this.labelDown,
														  this.numericDown,
														  this.labelRows,
														  this.domainRows,
														  this.checkBoxLandscape,
														  this.buttonOK,
														  this.buttonCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PageSetter";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "页面设置";
			((System.ComponentModel.ISupportInitialize)(this.numericWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericDown)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// 选中纸型时按纸的大小(百分之一英寸)填入页宽和页高。
		/// </summary>
		private void comboBoxPaper_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			PaperSize ps = comboBoxPaper.SelectedItem as PaperSize;
			if (ps == null)
				return;
			// Paper sizes are in hundredths of an inch, and multiplying by 0.254 gives mm: for
			// example 827 becomes 210.058, rounded to 210.1.
			numericWidth.Value = Math.Round((decimal)ps.Width * 0.254m, 1);
			numericHeight.Value = Math.Round((decimal)ps.Height * 0.254m, 1);
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			int nRows;
			// Rows text that is not an integer falls back to 0 instead of raising an error.
			if (!int.TryParse(domainRows.Text, out nRows))
				nRows = 0;
			m_page.PaperName = comboBoxPaper.Text;
			m_page.Width = (float)numericWidth.Value;
			m_page.Height = (float)numericHeight.Value;
			m_page.Left = (float)numericLeft.Value;
			m_page.Right = (float)numericRight.Value;
			m_page.Up = (float)numericUp.Value;
			m_page.Down = (float)numericDown.Value;
			m_page.nRows = nRows;
			m_page.Landscape = checkBoxLandscape.Checked;
			// Without a template, only the in-memory page changes.
			if (m_template != null)
				m_page.ToXml(m_template.DocumentElement);
		}
	}
}
