/*
 * A form for entering one basic-information record: number, name, short name and memo code at the
 * top, and operator and a reserved field in the bottom panel. SetXmlDoc loads a record and strips
 * the class-number prefix from 编号, while GetXmlDoc builds a 项 element with the prefix added back.
 * SaveData sends that XML to the server as an add or an edit, depending on Editting, and then
 * refreshes the local cache. F2, F3 and F4 and the toolbar buttons run the same new, save and
 * print commands, guarded by m_bButtonFlag. Subclasses supply ClassType, FoundationType,
 * FoundationSubType and 连锁 through virtual properties.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

using Common;

namespace XControls
{
	public class XFormFoundation : XFormBase
	{

		private IContainer components;
		private Label label8;
		private XTextBox 简称;
		private Label label7;
		private Label label6;
		private Label label5;
		private XTextBox 名称;
		private XTextBox 编号;
		/// <summary>
		/// Class-number prefix of the record number. It starts null and gets a string only through
		/// ClassNo; GetDelClassNo reads its Length, so ClassNo has to be set first.
		/// </summary>
		private string m_sClassNo = null;
		private Button buttonCancel;
		private ImageList imageList;
		private ToolBarButton toolBarButtonNew;
		private ToolBarButton toolBarButtonSave;
		private ToolBarButton toolBarButtonPrint;
		private Panel panelTitle;
		private Line line1;
		/// <summary>
		/// Set from ClassType on Load and from the 标题 attribute when a record is loaded.
		/// </summary>
		private string m_sTitle = null;
		private bool m_bEditting = false;
		/// <summary>
		/// Snapshot of 编号.Value taken whenever Editting is set and cleared by Reset; exposed as
		/// FoundationNo.
		/// </summary>
		private string m_sFoundationNo = null;
		/// <summary>
		/// Last name handled by 名称_Valiating or loaded by SetXmlDoc, compared against to skip
		/// refilling 简称 and 助记码.
		/// </summary>
		private string m_sFoundationName = "";
		protected Label labelTitle;
		protected ToolBar toolBar;
		protected ToolBarButton toolBarButtonUser;
		private XComboBox 助记码;
		private Label labelRemark;
		private Label label3;
		private Label labelName;
		private Label label2;
		private Label labelNo;
		private Label label1;
		private Panel panelBottom;
		private Label label操作员;
		private XFoundation 操作员;
		private Label label4;
		private Label labelRem;
		private XTextBox 保留;
		/// <summary>
		/// Shared by ToolBarClicked and Form_KeyDown, so a key press and a button click cannot
		/// start commands at the same time.
		/// </summary>
		private bool m_bButtonFlag;
		private XmlDocument m_XmlDoc = null;

		public XFormFoundation()
		{
			InitializeComponent();
			操作员.RelatedItems.Add("名称",label操作员);
			m_bButtonFlag = false;
		}

		protected override void Dispose(bool disposing)
		{			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ResourceManager resources = new ResourceManager(typeof(XFormFoundation));
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.panelTitle = new System.Windows.Forms.Panel();
			this.labelTitle = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.简称 = new XControls.XTextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.名称 = new XControls.XTextBox();
			this.编号 = new XControls.XTextBox();
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.toolBarButtonNew = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSave = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonPrint = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonUser = new System.Windows.Forms.ToolBarButton();
			this.line1 = new XControls.Line();
			this.助记码 = new XControls.XComboBox();
			this.labelRemark = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.labelName = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.labelNo = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.label操作员 = new System.Windows.Forms.Label();
			this.操作员 = new XControls.XFoundation();
			this.label4 = new System.Windows.Forms.Label();
			this.labelRem = new System.Windows.Forms.Label();
			this.保留 = new XControls.XTextBox();
			this.panelTitle.SuspendLayout();
			this.panelBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panelTitle
			// 
			this.panelTitle.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.labelTitle,
																					 this.buttonCancel});
			this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTitle.Location = new System.Drawing.Point(0, 25);
			this.panelTitle.Name = "panelTitle";
			this.panelTitle.Size = new System.Drawing.Size(634, 48);
			this.panelTitle.TabIndex = 3;
			this.panelTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
			// 
			// labelTitle
			// 
			this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(634, 48);
			this.labelTitle.TabIndex = 0;
			this.labelTitle.Text = "基础信息";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(16, 8);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(40, 16);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.TabStop = false;
			this.buttonCancel.Text = "取消";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(472, 108);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 7;
			this.label8.Text = "助 记 码";
			// 
			// 简称
			// 
			this.简称.IsDataField = true;
			this.简称.Location = new System.Drawing.Point(376, 103);
			this.简称.MaxLength = 32;
			this.简称.Modified = false;
			this.简称.Multiline = false;
			this.简称.MustFill = false;
			this.简称.Name = "简称";
			this.简称.ReadOnly = false;
			this.简称.Size = new System.Drawing.Size(88, 21);
			this.简称.SourceUri = "";
			this.简称.TabIndex = 6;
			this.简称.Value = "";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(342, 108);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(29, 14);
			this.label7.TabIndex = 5;
			this.label7.Text = "简称";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(141, 108);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(29, 14);
			this.label6.TabIndex = 3;
			this.label6.Text = "名称";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 107);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(29, 14);
			this.label5.TabIndex = 1;
			this.label5.Text = "编号";
			// 
			// 名称
			// 
			this.名称.IsDataField = true;
			this.名称.Location = new System.Drawing.Point(175, 103);
			this.名称.MaxLength = 50;
			this.名称.Modified = false;
			this.名称.Multiline = false;
			this.名称.MustFill = true;
			this.名称.Name = "名称";
			this.名称.ReadOnly = false;
			this.名称.Size = new System.Drawing.Size(161, 21);
			this.名称.SourceUri = "";
			this.名称.TabIndex = 4;
			this.名称.Value = "";
			this.名称.Validating += new System.ComponentModel.CancelEventHandler(this.名称_Valiating);
			// 
			// 编号
			// 
			this.编号.IsDataField = true;
			this.编号.Location = new System.Drawing.Point(39, 103);
			this.编号.MaxLength = 12;
			this.编号.Modified = false;
			this.编号.Multiline = false;
			this.编号.MustFill = true;
			this.编号.Name = "编号";
			this.编号.ReadOnly = false;
			this.编号.Size = new System.Drawing.Size(97, 21);
			this.编号.SourceUri = "";
			this.编号.TabIndex = 2;
			this.编号.Value = "";
			// 
			// toolBar
			// 
			this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.toolBarButtonNew,
																					   this.toolBarButtonSave,
																					   this.toolBarButtonPrint,
																					   this.toolBarButtonUser});
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imageList;
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(634, 25);
			this.toolBar.TabIndex = 0;
			this.toolBar.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// toolBarButtonNew
			// 
			this.toolBarButtonNew.ImageIndex = 0;
			this.toolBarButtonNew.Tag = "新建";
			this.toolBarButtonNew.Text = "F2:新建";
			// 
			// toolBarButtonSave
			// 
			this.toolBarButtonSave.ImageIndex = 1;
			this.toolBarButtonSave.Tag = "保存";
			this.toolBarButtonSave.Text = "F3:保存";
			// 
			// toolBarButtonPrint
			// 
			this.toolBarButtonPrint.ImageIndex = 2;
			this.toolBarButtonPrint.Tag = "打印";
			this.toolBarButtonPrint.Text = "F4:打印";
			// 
			// toolBarButtonUser
			// 
			this.toolBarButtonUser.ImageIndex = 3;
			this.toolBarButtonUser.Tag = "登录账号";
			this.toolBarButtonUser.Text = "登录账号";
			this.toolBarButtonUser.Visible = false;
			// 
			// line1
			// 
			this.line1.Enabled = false;
			this.line1.Location = new System.Drawing.Point(1, 131);
			this.line1.Name = "line1";
			this.line1.Size = new System.Drawing.Size(632, 2);
			this.line1.TabIndex = 9;
			// 
			// 助记码
			// 
			this.助记码.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.助记码.IsDataField = true;
			this.助记码.Location = new System.Drawing.Point(528, 103);
			this.助记码.Modified = false;
			this.助记码.MustFill = false;
			this.助记码.Name = "助记码";
			this.助记码.ReadOnly = false;
			this.助记码.SelectedIndex = -1;
			this.助记码.SelectedItem = null;
			this.助记码.Size = new System.Drawing.Size(96, 24);
			this.助记码.SourceUri = "";
			this.助记码.TabIndex = 8;
			this.助记码.Value = "";
			// 
			// labelRemark
			// 
			this.labelRemark.AutoSize = true;
			this.labelRemark.Location = new System.Drawing.Point(403, 80);
			this.labelRemark.Name = "labelRemark";
			this.labelRemark.Size = new System.Drawing.Size(0, 14);
			this.labelRemark.TabIndex = 15;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label3.Location = new System.Drawing.Point(363, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(35, 14);
			this.label3.TabIndex = 14;
			this.label3.Text = "说明:";
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point(223, 80);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(29, 14);
			this.labelName.TabIndex = 13;
			this.labelName.Text = "名称";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label2.Location = new System.Drawing.Point(159, 80);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 14);
			this.label2.TabIndex = 12;
			this.label2.Text = "级别名称:";
			// 
			// labelNo
			// 
			this.labelNo.AutoSize = true;
			this.labelNo.Location = new System.Drawing.Point(80, 80);
			this.labelNo.Name = "labelNo";
			this.labelNo.Size = new System.Drawing.Size(29, 14);
			this.labelNo.TabIndex = 11;
			this.labelNo.Text = "编号";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label1.Location = new System.Drawing.Point(16, 80);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 14);
			this.label1.TabIndex = 10;
			this.label1.Text = "级别编号:";
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.label操作员,
																					  this.操作员,
																					  this.label4,
																					  this.labelRem,
																					  this.保留});
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 407);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(634, 28);
			this.panelBottom.TabIndex = 10001;
			// 
			// label操作员
			// 
			this.label操作员.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label操作员.Location = new System.Drawing.Point(112, 4);
			this.label操作员.Name = "label操作员";
			this.label操作员.Size = new System.Drawing.Size(72, 21);
			this.label操作员.TabIndex = 2;
			// 
			// 操作员
			// 
			this.操作员.BackColor = System.Drawing.SystemColors.Control;
			this.操作员.CanEdit = true;
			this.操作员.FoundationType = "职员";
			this.操作员.IsDataField = true;
			this.操作员.Location = new System.Drawing.Point(56, 4);
			this.操作员.Modified = true;
			this.操作员.MustFill = false;
			this.操作员.MustSelect = false;
			this.操作员.Name = "操作员";
			this.操作员.ReadOnly = true;
			this.操作员.SelectFilter = " 禁止 = 'N'";
			this.操作员.Size = new System.Drawing.Size(56, 21);
			this.操作员.SourceUri = "";
			this.操作员.TabIndex = 1;
			this.操作员.TabStop = false;
			this.操作员.Value = "";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(42, 14);
			this.label4.TabIndex = 0;
			this.label4.Text = "操作员";
			// 
			// labelRem
			// 
			this.labelRem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelRem.AutoSize = true;
			this.labelRem.Location = new System.Drawing.Point(192, 8);
			this.labelRem.Name = "labelRem";
			this.labelRem.Size = new System.Drawing.Size(29, 14);
			this.labelRem.TabIndex = 3;
			this.labelRem.Text = "保留";
			// 
			// 保留
			// 
			this.保留.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.保留.BackColor = System.Drawing.SystemColors.Control;
			this.保留.IsDataField = true;
			this.保留.Location = new System.Drawing.Point(232, 4);
			this.保留.MaxLength = 32767;
			this.保留.Modified = false;
			this.保留.Multiline = false;
			this.保留.MustFill = false;
			this.保留.Name = "保留";
			this.保留.ReadOnly = false;
			this.保留.Size = new System.Drawing.Size(394, 21);
			this.保留.SourceUri = "";
			this.保留.TabIndex = 4;
			this.保留.Value = "";
			// 
			// XFormFoundation
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(634, 435);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelBottom,
																		  this.labelRemark,
																		  this.label3,
																		  this.labelName,
																		  this.label2,
																		  this.labelNo,
																		  this.label1,
																		  this.label8,
																		  this.label7,
																		  this.label6,
																		  this.label5,
																		  this.助记码,
																		  this.line1,
																		  this.panelTitle,
																		  this.toolBar,
																		  this.简称,
																		  this.名称,
																		  this.编号});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size(600, 400);
			this.Name = "XFormFoundation";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "XFormProof";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
			this.Load += new System.EventHandler(this.Form_Load);
			this.panelTitle.ResumeLayout(false);
			this.panelBottom.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public string ClassNo
		{
			get
			{ return m_sClassNo; }
			set
			{ 
				// A null class number is stored as "", so the prefix logic always has a string to
				// work with.
				if (value == null) m_sClassNo = "";
				else m_sClassNo = value;
				labelNo.Text = m_sClassNo;
			}
		}

		public XTextBox ArticleName
		{
			get { return 名称; }
		}
		public XTextBox ArticleSimple
		{
			get { return 简称; }
		}
		public XComboBox ArticleCode
		{
			get { return 助记码; }
		}

		protected override void SetMoreXControls()
		{
			AddIXControl(操作员);
			AddIXControl(保留);
		}

		public string ClassName
		{
			get
			{ return labelName.Text; }
			set
			{ 
				if (value == null) labelName.Text = "";
				else labelName.Text = value;
			}
		}

		public string ClassRemark
		{
			get
			{ return labelRemark.Text; }
			set
			{ 
				if (value == null) labelRemark.Text = "";
				else labelRemark.Text = value;
			}
		}

		/// <summary>
		/// Returns "" here. SaveData uses it as the request type, and "商品" triggers the reload
		/// after saving; Form_Load and the prompts use it as a text prefix.
		/// </summary>
		public virtual string ClassType
		{
			get
			{ return ""; }
		}

		/// <summary>
		/// Filters NewQueryReset's query and is written as 子类 by GetXmlDoc.
		/// </summary>
		public virtual string FoundationSubType
		{
			get
			{ return ""; }
		}

		public virtual string FoundationType
		{
			get
			{ return ""; }
		}

		/// <summary>
		/// Written by GetXmlDoc as 连锁="1" or "0".
		/// </summary>
		public virtual bool 连锁
		{
			get
			{ return false; }
		}


		/// <summary>
		/// Only the window caption gets the "*"; labelTitle always shows the bare title.
		/// </summary>
		protected override void RefreshTitle()
		{
			this.Text = m_sTitle + (Modified ? "*" : "");
			labelTitle.Text = m_sTitle;
		}

		protected override bool Modified
		{
			get
			{ return base.Modified;}
			// Setting this also redraws the title, adding "*" while there are unsaved changes.
			set
			{
				base.Modified = value;
				RefreshTitle();
			}
		}

		/// <summary>
		/// The 项 element is the document root, and SaveData wraps its OuterXml in 单据组 before
		/// sending.
		/// </summary>
		public override XmlDocument GetXmlDoc()
		{
			SetXControls();

			m_XmlDoc = new XmlDocument();

			string sNo;
			XmlElement xeRoot = m_XmlDoc.CreateElement("项");
			m_XmlDoc.AppendChild(xeRoot);
			if (连锁) xeRoot.SetAttribute("连锁", "1");
			else xeRoot.SetAttribute("连锁", "0");
			xeRoot.SetAttribute("子类", FoundationSubType);
			xeRoot.SetAttribute("标题", labelTitle.Text);
			xeRoot.SetAttribute("岗位编号", Common.Global.OperatorPostNo);
			// The class number is prefixed to 编号 only while the controls write their XML, because
			// the server stores the full number. The short number is restored afterwards so the
			// textbox still shows only the part after the class number.
			sNo = 编号.Text;
			编号.Text = m_sClassNo + 编号.Text;
			foreach (IXControl xc in m_XControls)
				xc.WriteXmlData(xeRoot);
			编号.Text = sNo;
			return m_XmlDoc;

		}

		/// <summary>
		/// Full stored number: ClassNo "01" with 编号 "005" gives "01005".
		/// </summary>
		public string GetFoundationNo()
		{
			string sNo = m_sClassNo + 编号.Text;
			return sNo;
		}

		public override void SetXmlDoc(XmlDocument xml)
		{
			SetXControls();
			// Reset runs before the null check, so a null document leaves a cleared form in add
			// mode.
			Reset();

			if (xml == null) return;
			m_XmlDoc = xml;
			Editting = false;
			XmlElement xeRoot = m_XmlDoc.DocumentElement;

			m_sTitle = m_XmlDoc.DocumentElement.GetAttribute("标题");
			this.Text = m_sTitle;
			labelTitle.Text = m_sTitle;

			foreach (IXControl xc in m_XControls)
				if (xml == null) xc.Reset();
				else xc.ReadXmlData(xeRoot);
			// The setter snapshots 编号.Value here, before the prefix is stripped below.
			Editting = true;
			Modified = false;
			// Strips the class-number prefix that was stored with the record. ClassNo must be set
			// before loading, and the stored number must be at least as long as it.
			编号.Text = GetDelClassNo( 编号.Text);
			
			m_sFoundationName = 名称.Text;
		}

		public override void Reset()
		{
			// Editting=false unlocks 编号, and its snapshot is then discarded by setting
			// m_sFoundationNo to null.
			Editting = false;
			m_sFoundationNo = null;
			base.Reset();
			RefreshTitle();
		}

		public void NewReset()
		{
			// Read before Reset, so after saving "A009" the form offers "A010".
			string sLastNo = 编号.Text;
			Reset();
			编号.Text = GetNewNo(sLastNo);
			AfterReset();
		}

		/// <summary>
		/// Hook for subclasses; only NewReset calls it, NewQueryReset does not.
		/// </summary>
		public virtual void AfterReset()
		{}

		/// <summary>
		/// Increments the run of digits at the end of mLastNo and keeps at least its width: "A009"
		/// gives "A010", "A99" gives "A100". It returns "" when mLastNo is empty or does not end in
		/// a digit.
		/// </summary>
		public virtual string GetNewNo(string mLastNo)
		{
			int i;
		
			int iCount = mLastNo.Length;
			if (iCount == 0) return "";

			int intBegin = 0;	//数字开始位置

			// Scans backwards to the first non-digit. If every character is a digit, intBegin
			// stays 0 and the whole string is the number.
			for (i=iCount-1; i>=0; i--)
				if (!char.IsDigit(mLastNo, i)) 
				{ intBegin = i + 1; break; }

			if (iCount == intBegin) return "";
				
			// The digit run must fit in a long, so about 19 digits at most.
			long iVal = long.Parse(mLastNo.Substring(intBegin));
			iVal++;

			// Builds a format such as "{0:000}" with one zero per original digit, so leading zeros
			// are kept.
			string sFormat = "{0:";
			// For "A009" this adds three zeros, giving "{0:000}", and 10 formats as "010"; the
			// width is a minimum, so "A99" still gives "A100".
			for (i=intBegin; i<iCount; i++)
				sFormat += "0";
			sFormat += "}";
			sFormat = string.Format(sFormat, iVal);
			sFormat = mLastNo.Substring(0, intBegin) + sFormat;

			return sFormat;
		}
	
	
		public void NewQueryReset()
		{
			Reset();
			
			string sMsg, sNo;
			string sType = this.FoundationType;
			string sSubType = this.FoundationSubType;

			// Fetches the highest existing number in this type, subtype and class, then suggests
			// the next one. If there is no row, 编号 keeps whatever Reset left.
			DataSet ds = Global.Request.ExecuteSQLQuery( "Select Top 1 编号 From 视图_基本信息级别 "
				+ "Where 类型 = '" + SqlQuote(sType) + "' And 子类 = '" + SqlQuote(sSubType) + "' "
				+ "And 级别 = '" + SqlQuote(m_sClassNo) + "' Order By 编号 Desc", out sMsg);
			
			if (ds == null) 
				编号.Text = GetNewNo("");
			else
			{
				try
				{
					// With Top 1 this loop runs at most once.
					foreach (DataRow dr in ds.Tables[0].Rows)
					{
						sNo = dr["编号"].ToString();
						// Stored numbers carry the class prefix: with ClassNo "01" and a top row
						// "01009", the suggestion is "010".
						sNo = GetDelClassNo(sNo);
						编号.Text = GetNewNo(sNo);
					}
				}
				catch
				{ 编号.Text = GetNewNo(""); }
			}
		}

		/// <summary>
		/// Doubles single quotes so the value stays inside the quoted SQL literals; null becomes
		/// "".
		/// </summary>
		private static string SqlQuote(string sValue)
		{
			if (sValue == null) return "";
			return sValue.Replace("'", "''");
		}

		/// <summary>
		/// Removes as many leading characters as m_sClassNo has, without checking that they match
		/// it.
		/// </summary>
		private string GetDelClassNo(string mGetNo)
		{
			int mUpClassLength = m_sClassNo.Length;
			string sNo = mGetNo.Remove(0, mUpClassLength);
			return sNo;
		}

		//本对象是否是编辑， true代表编辑， false代表新增
		public bool Editting
		{
			get
			{ return m_bEditting; }
			// Setting this also records the current 编号 as FoundationNo. The value therefore
			// reflects 编号 at the moment the mode changes.
			set
			{ 
				m_bEditting = value;
				// 编号 can be typed into only while adding.
				编号.Locked = value;
				m_sFoundationNo = 编号.Value.ToString();
			}
		}

		/// <summary>
		/// Hook; returning false stops SaveData before validation or any request.
		/// </summary>
		public virtual bool BeforeSaveData()
		{	return true;	}

		
		protected bool SaveData()
		{
			// An unmodified form returns false silently, so CmdSaveData shows no success prompt.
			if (!Modified) return false;
			if (!BeforeSaveData()) return false;

			// Moving focus away and back forces the last edited control, a ComboBox in particular,
			// to commit its value before validation.
			Control ctlFocus = ActiveControl;
			
			//用于激活最后修改的控件，特别是ComboBox
			buttonCancel.Select();
			ctlFocus.Select();
			
			if (!CheckAllXControls()) return false;

			string sMsg;
			string sXml = "<单据组>" + GetXmlDoc().OuterXml + "</单据组>";
			bool CommandOk = false;
			string sClassType = this.ClassType;
			bool bRequestResult;
			
			if (Editting)
			{
				bRequestResult = Common.Global.Request.FoundationEdit(sClassType, sXml, out sMsg);
			}
			else
			{
				// Only the add request carries the class number separately; an edit sends just the
				// XML.
				bRequestResult = Common.Global.Request.FoundationAdd(sClassType, m_sClassNo, sXml ,out sMsg);
			}

			if (bRequestResult)
			{
				string sCode;
				// For goods, the record is reloaded from the server so the local cache gets the
				// server's version. If that load reports a message, the submitted XML is cached
				// instead.
				if (sClassType == "商品")
				{
					sCode = m_sClassNo + 编号.Text;
					
					string sXml_2 = Global.Request.FoundationLoad(sClassType, sCode, out sMsg);
					if (sMsg == "" || sMsg == null) sXml = "<单据组>" + sXml_2 + "</单据组>";
				}
				
				// An empty class number is passed to the cache as null.
				sCode = m_sClassNo;
				if (sCode == "") sCode = null;

				Common.Foundation.UpdateLocal(sClassType, sXml, sCode);

				CommandOk = true;
				Modified = false;
				// After a successful add, the form switches to edit mode, which locks 编号.
				Editting = true;
			}
			// sMsg comes from the failed add or edit request.
			if (!CommandOk) MessageBox.Show(this, sMsg);

			return CommandOk;
		}

		private void Form_Load(object sender, System.EventArgs e)
		{
			SetTabFirst();
			
			m_sTitle = ClassType + "基础信息";
			RefreshTitle();

			this.Refresh();

			// Permissions are applied last, after the title is set.
			SetProofSedence();
		}

		//
		// virtrual function: 要求本对象数据全部有效时调用
		//
		protected override void InitForm()
		{
			// Fills the operator field with the logged-in operator's number.
			操作员.ChangeValue(Common.Global.OperatorNo);
		}

		/// <summary>
		/// Draws a two-pixel etched rule along the top and bottom of whichever control raised
		/// Paint; both panelTitle and labelTitle use it.
		/// </summary>
		private void panel_Paint(object sender, PaintEventArgs e)
		{
			Control ctl = (Control) sender;
			Graphics g = e.Graphics;

			Pen penLeft = new Pen(Color.FromKnownColor(KnownColor.ControlDark));
			Pen penRight = new Pen(Color.FromKnownColor(KnownColor.ControlDarkDark));
			g.DrawLine(penRight, 0, 0, ctl.Width, 0);
			g.DrawLine(penLeft, 0, 1, ctl.Width, 1);

			g.DrawLine(penRight, 0, ctl.Height-2, ctl.Width, ctl.Height-2);
			g.DrawLine(penLeft, 0, ctl.Height-1, ctl.Width, ctl.Height-1);
		}

		/// <summary>
		/// Returns true when the caller may go on: nothing modified, No chosen, or Yes with a
		/// successful save.
		/// </summary>
		private bool QuerySave()
		{
			if (Modified == false) return true;

			DialogResult result;
			result = MessageBox.Show(this, "是否保存当前" + ClassType + "？\n\n", 
				"提醒", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			switch (result)
			{
				case DialogResult.Yes:
					if (!SaveData()) return false;
					break;

				case DialogResult.No:
					break;

				case DialogResult.Cancel:
					return false;
			}
			return true;
		}

		private void New()
		{
			// Needs the proofNew permission. NewQueryReset asks the server for the next number
			// instead of incrementing the one on screen.
			if (!proofNew) return;
			if (QuerySave() == false) return;
			NewQueryReset();
		}

		private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			ToolBarClicked(e.Button.Text);
		}

		private void ToolBarClicked(string sButtonName)
		{
			// m_bButtonFlag stops a key press and a toolbar click from running a command again
			// while one is still in progress.
			if (m_bButtonFlag == true) return;
			m_bButtonFlag = true;

			// The dispatch matches the button Text, so changing a caption such as "F3:保存" needs a
			// matching change here. Any other button goes to ToolButtonPressed.
			switch (sButtonName)
			{
				case "F2:新建":
					FormChangeControl();
					New();
					break;
				
				case "F3:保存":
					FormChangeControl();
					CmdSaveData();
					break;

				case "F4:打印":
					Print();
					break;

				default:
					ToolButtonPressed(sButtonName);
					break;
			}
			
			m_bButtonFlag = false;
		}

		protected virtual void ToolButtonPressed(string sButtonName)
		{}

		private void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Closing is cancelled when the user picks Cancel in the save prompt, or Yes and the
			// save fails.
			e.Cancel = !QuerySave();
		}

		private void Form_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (m_bButtonFlag == true) return;
			m_bButtonFlag = true;

			// Mirrors the toolbar commands; other keys pass through unhandled.
			switch (e.KeyCode)
			{
				case Keys.F2:
					FormChangeControl();
					New();
					e.Handled = true;
					break;
				case Keys.F3:
					FormChangeControl();
					CmdSaveData();
					e.Handled = true;
					break;
				case Keys.F4:
					Print();
					e.Handled = true;
					break;
			}

			m_bButtonFlag = false;
		}

		/// <summary>
		/// Moves focus off the editing controls so that a pending edit is validated before New or
		/// Save.
		/// </summary>
		private void FormChangeControl()
		{
			try
			{
				labelNo.Select();
			}
			catch
			{}
		}

		/// <summary>
		/// Saving is gated by the same proofNew permission as New.
		/// </summary>
		private void CmdSaveData()
		{
			if (!proofNew) return;
			if (!SaveData()) return;
			
			DialogResult result;
			result = MessageBox.Show(this, ClassType + "信息保存成功。\n\n要继续输入新的" + ClassType 
				+ "信息吗？\n" , "保存完成", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

			switch (result)
			{
				case DialogResult.Yes:
					// Yes continues with NewReset, which derives the next number from the one just
					// saved.
					NewReset();
					break;
				
				case DialogResult.No:
					// Modified is already false here, so Form_Closing lets the close go ahead
					// without prompting.
					this.Close();
					break;
				
				case DialogResult.Cancel:
					break;
			}
		}

		private void 名称_Valiating(object sender, CancelEventArgs e)
		{
			if (名称.Text == "") return;
		
			string sName = 名称.Text;

			// Keeps the name within the 50-character limit set on 名称.
			if (sName.Length > 50)
			{
				sName = sName.Substring(0, 50);
				名称.Text = sName;
			}
			// Unchanged names skip the rest, so a user's edits to 简称 and 助记码 are not overwritten.
			if (sName == m_sFoundationName) return;
		
			if (简称.Text == "")
			{
				// Fills 简称 only when it is empty, using at most the first 8 characters of the
				// name.
				简称.Text = (sName.Length <= 8 ? 
					sName :  sName.Substring(0, 8));
			}
			
			// Refills the memo-code choices from the pinyin candidates of the name and selects the
			// first candidate.
			int count = Pinyin.CheckAlphaBeta(名称.Text);
			助记码.Items.Clear();
			for (int i=0; i<count; i++)
				助记码.Items.Add(Pinyin.GetAlphaBeta(i));
			助记码.SelectedIndex = 0;
			
			// Sets the base flag directly, so the title is not refreshed here.
			base.Modified = 名称.Modified;

			m_sFoundationName = sName;
		}
		
		// 当前名称
		protected string FoundationName
		{
			// Reads the live control, while m_sFoundationName holds the last processed name.
			get { return 名称.Value.ToString(); }
		}
		// 当前编号
		protected string FoundationNo
		{
			get { return m_sFoundationNo; }
		}

		//***********处理权限*************//
		private void SetProofSedence()
		{
			// One permission flag controls the New and Save buttons and whether the form is
			// locked.
			toolBarButtonNew.Enabled = proofNew;
			toolBarButtonSave.Enabled = proofNew;
			Locked = !proofNew;
		}
		
	}

}
