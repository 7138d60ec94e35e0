/*
 * Edits a unit-of-measure set in a dialog: a unit type and up to three named units (small, middle,
 * large), each with a conversion rate, with one marked as the base unit by a radio button. The
 * caller builds it with a new/existing flag and then assigns UnitEditor. That pulls the unit list
 * and the current unit XML from the XUnitEditor, fills the rows through the UnitXml setter and
 * SetUnitBox, and decides whether names and type can be edited. Changing the type reloads default
 * units from the unit list. On OK, Form_Closing fills blank rows, checks the rates and writes the
 * base unit and the rebuilt XML back to the same XUnitEditor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
namespace XControls
{
	/// <summary>
	/// Summary description for FormUnitEditor.
	/// </summary>
	public class FormUnitEditor : System.Windows.Forms.Form
	{
		/// <summary>
		/// Owner control, set by UnitEditor and written back in Form_Closing, so UnitEditor must be
		/// assigned before the dialog is closed with OK.
		/// </summary>
		private XUnitEditor m_UnitEditor;
		/// <summary>
		/// Unit list that supplies default units per type; it is null until UnitEditor is set,
		/// which comboUnitType_Changed checks before using it.
		/// </summary>
		private XmlDocument m_UnitListXml;
		private System.Windows.Forms.Label label1;
		private XComboBox comboUnitType;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// True only when the unit list root's edit attribute parses as true; false when that
		/// attribute is missing or not a boolean.
		/// </summary>
		private bool m_bEditFlag = false;
		private bool m_bNewFlag;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtUnitSmall;
		private XNumberBox xNumBoxSmall;
		private XNumberBox xNumBoxMiddle;
		private System.Windows.Forms.TextBox txtUnitMiddle;
		private System.Windows.Forms.Label label3;
		private XNumberBox xNumBoxLarge;
		private System.Windows.Forms.TextBox txtUnitLarge;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton3;

		/// <summary>
		/// Name of the base unit, read from the XML and replaced from the checked radio button
		/// whenever the XML is rebuilt.
		/// </summary>
		private string m_sBaseUnit;
 
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormUnitEditor(bool bNewFlag)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Item order matters: comboUnitType_Changed gives index 0 whole-number rates, and the
			// UnitXml setter falls back to this first item.
			comboUnitType.Items.Add("包装单位");
			comboUnitType.Items.Add("重量单位");
			comboUnitType.Items.Add("长度单位");
			comboUnitType.Items.Add("体积单位");
			comboUnitType.Items.Add("面积单位");
			comboUnitType.SelectedIndex=0;
			this.m_bNewFlag = bNewFlag;
			// The small unit is the reference for the other rates, so its rate is fixed at 1 and
			// its box is read-only.
			xNumBoxSmall.Value = 1m;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.comboUnitType = new XControls.XComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.xNumBoxLarge = new XControls.XNumberBox();
			this.txtUnitLarge = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.xNumBoxMiddle = new XControls.XNumberBox();
			this.txtUnitMiddle = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.xNumBoxSmall = new XControls.XNumberBox();
			this.txtUnitSmall = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(56, 192);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(80, 24);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "确认";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(152, 192);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 24);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "取消";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(24, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(79, 14);
			this.label1.TabIndex = 2;
			this.label1.Text = "计量单位类型";
			// 
			// comboUnitType
			// 
			this.comboUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboUnitType.IsDataField = true;
			this.comboUnitType.Location = new System.Drawing.Point(104, 16);
			this.comboUnitType.Modified = false;
			this.comboUnitType.MustFill = false;
			this.comboUnitType.Name = "comboUnitType";
			this.comboUnitType.ReadOnly = false;
			this.comboUnitType.SelectedIndex = -1;
			this.comboUnitType.SelectedItem = null;
			this.comboUnitType.Size = new System.Drawing.Size(168, 24);
			this.comboUnitType.SourceUri = "";
			this.comboUnitType.TabIndex = 0;
			this.comboUnitType.Value = "";
			this.comboUnitType.Changed += new XControls.ChangedDelegate(this.comboUnitType_Changed);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.radioButton3,
																					this.radioButton2,
																					this.radioButton1,
																					this.label5,
																					this.xNumBoxLarge,
																					this.txtUnitLarge,
																					this.label4,
																					this.xNumBoxMiddle,
																					this.txtUnitMiddle,
																					this.label3,
																					this.xNumBoxSmall,
																					this.txtUnitSmall,
																					this.label2});
			this.groupBox1.Location = new System.Drawing.Point(8, 45);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(296, 139);
			this.groupBox1.TabIndex = 12;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "多单位列表";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(56, 26);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(236, 16);
			this.label5.TabIndex = 9;
			this.label5.Text = "   名   称           换算率      默认";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// xNumBoxLarge
			// 
			this.xNumBoxLarge.Decimals = 2;
			this.xNumBoxLarge.IsDataField = true;
			this.xNumBoxLarge.IsNumber = true;
			this.xNumBoxLarge.Location = new System.Drawing.Point(163, 102);
			this.xNumBoxLarge.MaxLength = 32767;
			this.xNumBoxLarge.Modified = true;
			this.xNumBoxLarge.Multiline = false;
			this.xNumBoxLarge.MustFill = false;
			this.xNumBoxLarge.Name = "xNumBoxLarge";
			this.xNumBoxLarge.ReadOnly = false;
			this.xNumBoxLarge.Size = new System.Drawing.Size(93, 21);
			this.xNumBoxLarge.SourceUri = "";
			this.xNumBoxLarge.TabIndex = 8;
			this.xNumBoxLarge.Value = new System.Decimal(new int[] {
																	   0,
																	   0,
																	   0,
																	   0});
			// 
			// txtUnitLarge
			// 
			this.txtUnitLarge.Location = new System.Drawing.Point(57, 102);
			this.txtUnitLarge.Name = "txtUnitLarge";
			this.txtUnitLarge.Size = new System.Drawing.Size(106, 21);
			this.txtUnitLarge.TabIndex = 7;
			this.txtUnitLarge.Text = "";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 106);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(42, 14);
			this.label4.TabIndex = 6;
			this.label4.Text = "大单位";
			// 
			// xNumBoxMiddle
			// 
			this.xNumBoxMiddle.Decimals = 2;
			this.xNumBoxMiddle.IsDataField = true;
			this.xNumBoxMiddle.IsNumber = true;
			this.xNumBoxMiddle.Location = new System.Drawing.Point(163, 75);
			this.xNumBoxMiddle.MaxLength = 32767;
			this.xNumBoxMiddle.Modified = true;
			this.xNumBoxMiddle.Multiline = false;
			this.xNumBoxMiddle.MustFill = false;
			this.xNumBoxMiddle.Name = "xNumBoxMiddle";
			this.xNumBoxMiddle.ReadOnly = false;
			this.xNumBoxMiddle.Size = new System.Drawing.Size(93, 21);
			this.xNumBoxMiddle.SourceUri = "";
			this.xNumBoxMiddle.TabIndex = 5;
			this.xNumBoxMiddle.Value = new System.Decimal(new int[] {
																		0,
																		0,
																		0,
																		0});
			// 
			// txtUnitMiddle
			// 
			this.txtUnitMiddle.Location = new System.Drawing.Point(57, 75);
			this.txtUnitMiddle.Name = "txtUnitMiddle";
			this.txtUnitMiddle.Size = new System.Drawing.Size(106, 21);
			this.txtUnitMiddle.TabIndex = 4;
			this.txtUnitMiddle.Text = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 79);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(42, 14);
			this.label3.TabIndex = 3;
			this.label3.Text = "中单位";
			// 
			// xNumBoxSmall
			// 
			this.xNumBoxSmall.Decimals = 2;
			this.xNumBoxSmall.IsDataField = true;
			this.xNumBoxSmall.IsNumber = true;
			this.xNumBoxSmall.Location = new System.Drawing.Point(163, 47);
			this.xNumBoxSmall.MaxLength = 32767;
			this.xNumBoxSmall.Modified = true;
			this.xNumBoxSmall.Multiline = false;
			this.xNumBoxSmall.MustFill = false;
			this.xNumBoxSmall.Name = "xNumBoxSmall";
			this.xNumBoxSmall.ReadOnly = true;
			this.xNumBoxSmall.Size = new System.Drawing.Size(93, 21);
			this.xNumBoxSmall.SourceUri = "";
			this.xNumBoxSmall.TabIndex = 2;
			this.xNumBoxSmall.TabStop = false;
			this.xNumBoxSmall.Value = new System.Decimal(new int[] {
																	   0,
																	   0,
																	   0,
																	   0});
			// 
			// txtUnitSmall
			// 
			this.txtUnitSmall.Location = new System.Drawing.Point(57, 47);
			this.txtUnitSmall.Name = "txtUnitSmall";
			this.txtUnitSmall.Size = new System.Drawing.Size(106, 21);
			this.txtUnitSmall.TabIndex = 1;
			this.txtUnitSmall.Text = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(42, 14);
			this.label2.TabIndex = 0;
			this.label2.Text = "小单位";
			// 
			// radioButton1
			// 
			this.radioButton1.Location = new System.Drawing.Point(264, 47);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(12, 24);
			this.radioButton1.TabIndex = 10;
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new System.Drawing.Point(264, 75);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(12, 24);
			this.radioButton2.TabIndex = 11;
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButton3
			// 
			this.radioButton3.Location = new System.Drawing.Point(264, 101);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(12, 24);
			this.radioButton3.TabIndex = 12;
			this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// FormUnitEditor
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(306, 223);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox1,
																		  this.label1,
																		  this.comboUnitType,
																		  this.buttonCancel,
																		  this.buttonOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormUnitEditor";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "计量单位";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
			this.Load += new System.EventHandler(this.FormUnitEditor_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	
		public XUnitEditor UnitEditor
		{
			set
			{
				this.m_UnitEditor = value;
				m_UnitListXml = m_UnitEditor.UnitListXml;
				// Assigning the property runs the UnitXml setter, which fills names, rates and the
				// base-unit radio button from the editor's current value.
				UnitXml = m_UnitEditor.UnitXml;
				try
				{
					// bool.Parse throws on an empty or non-boolean attribute, and the catch turns
					// that into false.
					m_bEditFlag = bool.Parse(m_UnitListXml.DocumentElement.GetAttribute("编辑"));
				}
				catch
				{
					m_bEditFlag = false;
				}
				// Type and unit names stay editable only for a new unit or when the list allows
				// editing; rates and the base-unit choice stay enabled either way.
				if (m_bNewFlag || m_bEditFlag)
				{
					this.comboUnitType.Enabled = true;
					this.txtUnitSmall.Enabled = true;
					this.txtUnitMiddle.Enabled = true;
					this.txtUnitLarge.Enabled = true;
				}
				else
				{
					this.comboUnitType.Enabled = false;
					this.txtUnitSmall.Enabled = false;
					this.txtUnitMiddle.Enabled = false;
					this.txtUnitLarge.Enabled = false;
				}
			}
		}
		private void comboUnitType_Changed(IXControl ctrl)
		{
			if (comboUnitType.SelectedIndex == 0)
			{
				xNumBoxSmall.Decimals = 0;
				xNumBoxMiddle.Decimals = 0;
				xNumBoxLarge.Decimals = 0;
			}
			else
			{
				xNumBoxSmall.Decimals = 4;
				xNumBoxMiddle.Decimals = 4;
				xNumBoxLarge.Decimals = 4;
				if (m_UnitListXml == null) return;
				// Looks up the list root's child element named by the chosen type; if the list is
				// not loaded or has no such element, the rows keep their current contents.
				XmlNode typenode = m_UnitListXml.DocumentElement.SelectSingleNode(comboUnitType.Value.ToString());
				if (typenode == null) return;
				XmlElement typeelement = (XmlElement)typenode;
				m_sBaseUnit = typeelement.GetAttribute("基本");
				int loadUnit = 0;
				// Comments and whitespace nodes are skipped so the first three elements map to the
				// small, middle and large rows; further elements reach the default case and are
				// ignored.
				foreach (XmlNode node in typenode.ChildNodes)
				{
					if (node.NodeType != XmlNodeType.Element)
					{
						continue;
					}
					SetUnitBox(node, loadUnit);
					loadUnit = loadUnit+1;
				}
			}
		}
		private void SetUnitBox(XmlNode node, int nLoadUnit)
		{
			XmlElement element = (XmlElement)node;
			string sName = element.GetAttribute("名称");
			// The rate is parsed for every row, so a missing or non-numeric value throws
			// FormatException even for the small row, whose rate is forced to 1.
			decimal dRate = decimal.Parse(element.GetAttribute("换算率"));
			switch (nLoadUnit)
			{
				case 0:
					txtUnitSmall.Text = sName;
					xNumBoxSmall.Value = 1m;
					// A row whose name equals the base unit gets its radio button checked, and
					// radioButton_CheckedChanged then clears the others.
					if (sName == m_sBaseUnit) this.radioButton1.Checked = true;
					break;
				case 1:
					txtUnitMiddle.Text = sName;
					xNumBoxMiddle.Value = dRate;
					if (sName == m_sBaseUnit) this.radioButton2.Checked = true;
					break;
				case 2:
					txtUnitLarge.Text = sName;
					xNumBoxLarge.Value = dRate;
					if (sName == m_sBaseUnit) this.radioButton3.Checked = true;
					break;
				default:
					break;
			}
		}
		private XmlDocument UnitXml
		{
			get
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.LoadXml("<单位/>");
				string sType = comboUnitType.Value.ToString();
				// The checked radio button, if any, overrides the stored base-unit name; with none
				// checked, the previous name is kept.
				if (this.radioButton1.Checked) m_sBaseUnit = this.txtUnitSmall.Text;
				if (this.radioButton2.Checked) m_sBaseUnit = this.txtUnitMiddle.Text;
				if (this.radioButton3.Checked) m_sBaseUnit = this.txtUnitLarge.Text;
				xmlDocument.DocumentElement.SetAttribute("名称",m_sBaseUnit);
				xmlDocument.DocumentElement.SetAttribute("类型",sType);
				string sSmallUnit = this.txtUnitSmall.Text.Trim();
				string sMiddleUnit = this.txtUnitMiddle.Text.Trim();
				string sLargeUnit = this.txtUnitLarge.Text.Trim();
				SetUnitAttribute(xmlDocument, sSmallUnit, 1);
				SetUnitAttribute(xmlDocument, sSmallUnit, 1);
				SetUnitAttribute(xmlDocument, sMiddleUnit, (decimal)xNumBoxMiddle.Value);
				SetUnitAttribute(xmlDocument, sLargeUnit, (decimal)xNumBoxLarge.Value);
				SetUnitAttribute(xmlDocument, sLargeUnit, 1);

				return xmlDocument;
			}
			set
			{
				// A missing type attribute gives an empty string, which falls back to the first
				// combo item.
				string sType = value.DocumentElement.GetAttribute("类型");
				if (sType=="") sType="包装单位";
				this.comboUnitType.ChangeValue(sType);
				this.m_sBaseUnit = value.DocumentElement.GetAttribute("名称");
				XmlNodeList unitList = value.DocumentElement.SelectNodes("项");
				// Counting starts at -1, so the first 项 element reaches SetUnitBox's default case
				// and fills no row; the second fills the small row, the third the middle and the
				// fourth the large.
				int count = -1;
				foreach (XmlNode unitNode in unitList)
				{
					SetUnitBox(unitNode, count);
					count = count+1;
				}
				// With no base unit recorded, the small unit becomes the default.
				if (m_sBaseUnit == "") this.radioButton1.Checked = true;
			}
		}
		private void SetUnitAttribute(XmlDocument xml, string sName, decimal dRate)
		{
			// The element is appended before its attributes are set; the rate text comes from
			// decimal.ToString and so follows the current culture.
			XmlElement node = xml.CreateElement("项");
			xml.DocumentElement.AppendChild(node);
			node.SetAttribute("名称",sName);
			node.SetAttribute("换算率",dRate.ToString());
		}
		private void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancel closes without checks or write-back.
			if (DialogResult != DialogResult.OK) return;
			// Focus leaves whichever input box was being edited before the names and rates are
			// read.
			buttonOK.Select();
			// Blank names are filled from neighbouring rows so one entered unit is enough.
			// Example: small "A", middle blank, large "B" at rate 12 gives middle "A" at rate 1;
			// large stays at 12 and both rates pass the check below.
			if (this.txtUnitMiddle.Text.Trim()=="")
			{
				this.txtUnitMiddle.Text = this.txtUnitSmall.Text;
				xNumBoxMiddle.Value = 1m;
			}
			// Reached only when small was also blank: the large unit moves into the middle row and
			// the large rate resets to 1.
			if (this.txtUnitMiddle.Text.Trim()=="")
			{
				this.txtUnitMiddle.Text = this.txtUnitLarge.Text;
				xNumBoxMiddle.Value = xNumBoxLarge.Value;
				xNumBoxLarge.Value = 1m;
			}
			if (this.txtUnitMiddle.Text.Trim()=="")
			{
				MessageBox.Show(this,"单位录入错误, 至少要录入一个单位信息","错误");
				e.Cancel = true;
				return;
			}

			if (this.txtUnitSmall.Text.Trim()=="")
			{
				this.txtUnitSmall.Text = this.txtUnitMiddle.Text;
				xNumBoxMiddle.Value = 1m;
			}
			if (this.txtUnitLarge.Text.Trim()=="")
			{
				this.txtUnitLarge.Text = this.txtUnitMiddle.Text;
				xNumBoxLarge.Value = 1m;
			}
			// A row that repeats the unit below it converts at rate 1.
			if (this.txtUnitSmall.Text.Trim() == this.txtUnitMiddle.Text.Trim())
				xNumBoxMiddle.Value = 1m;
			if (this.txtUnitMiddle.Text.Trim() == this.txtUnitLarge.Text.Trim())
				xNumBoxLarge.Value = 1m;

			// Rates under 1 are rejected, and e.Cancel keeps the dialog open for correction.
			if ((decimal)xNumBoxMiddle.Value<1 || (decimal)xNumBoxLarge.Value<1)
			{
				MessageBox.Show(this,"单位换算率录入错误, 换算率必须大于等于1","错误");
				e.Cancel = true;
				return;
			}
			
			if (this.radioButton1.Checked) m_sBaseUnit = txtUnitSmall.Text;
			if (this.radioButton2.Checked) m_sBaseUnit = txtUnitMiddle.Text;
			if (this.radioButton3.Checked) m_sBaseUnit = txtUnitLarge.Text;
			// The base unit name is written first, then the XML rebuilt by the UnitXml getter.
			m_UnitEditor.Value = m_sBaseUnit;
			m_UnitEditor.UnitXml = UnitXml;
		}
		private void FormUnitEditor_Load(object sender, System.EventArgs e)
		{
		}

		private void radioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each check clears the other two buttons; setting Checked to false raises this
			// handler again, which finds the same single checked button.
			if (this.radioButton1.Checked)
			{
				this.radioButton2.Checked = false;
				this.radioButton3.Checked = false;
			}
			if (this.radioButton2.Checked)
			{
				this.radioButton1.Checked = false;
				this.radioButton3.Checked = false;
			}
			if (this.radioButton3.Checked)
			{
				this.radioButton1.Checked = false;
				this.radioButton2.Checked = false;
			}
		}
		
		/// <summary>
		/// Enables or disables each top-level control, both buttons included; disabling groupBox1
		/// also disables the unit rows inside it.
		/// </summary>
		public bool Locked
		{
			set
			{
				foreach (Control ctrl in this.Controls)
				{
					ctrl.Enabled = !value;
				}
			}
		}
	}
}
