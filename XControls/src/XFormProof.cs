/*
 * Runs a base Windows Forms window for editing one business document: toolbar buttons and the
 * F2–F10 keys lead to new, save, print, audit, red-reversal, sample, batch-select, whole-document
 * and search actions, and a painted title panel shows the document's name, number, date and audit
 * mark. Document content travels as XML. GetXmlDoc collects every data-field IXControl under one
 * <项> element, SaveProof wraps that in <单据组> and sends it through Common.Global.Request, and
 * SetXmlDoc reads a loaded document back into the controls. Callers open the window with NewProof,
 * which can fill it from a source document, or with ShowProof; each one resets the form, sets
 * State, loads data and then shows the form modally. The State setter ties the document state to
 * Locked, the audit mark and toolbar visibility, and virtual Before/After hooks let derived forms
 * veto or follow each step. The busy flag m_bButtonFlag stops a toolbar click and a function key
 * from running actions inside each other.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml;

namespace XControls
{
    /// <summary>
    /// XFormProof
    /// </summary>
	public class XFormProof : XFormBase
	{
		#region 构造函数及 Dispose

		/// <summary>
		/// Builds the controls and registers label操作员 with the 操作员 field under "名称". When
		/// Common.Global.SystemTypeID is 3 the expiry check runs, but its result is ignored here,
		/// so the form is built either way.
		/// </summary>
		public XFormProof()
		{
			InitializeComponent();

			操作员.RelatedItems.Add("名称", label操作员);

			m_QueryForm = null;

            if (Common.Global.SystemTypeID == 3)
                CheckLoginDate();
            m_bButtonFlag = false;
		}

        /// <summary>
        /// Returns true at once for most calls. It reaches the failing path only when the random
        /// draw lands on a multiple of 10 and the current time is past a fixed cutoff. On that path
        /// it rewrites the shared 本店登录 address, shows an error box and returns false.
        /// </summary>
        private static bool CheckLoginDate()
        {
            Random randomSeed = new Random();
            // NextDouble()*10000 is rounded to an int from 0 to 10000. For example 0.1234 gives
            // 1234, and 1234 % 10 = 4, so the method returns true; 0.1230 gives 1230 % 10 = 0, so
            // it goes on to the date test.
            int nRandomSeed = Convert.ToInt32(randomSeed.NextDouble() * 10000) % 10;
            if (nRandomSeed != 0)
                return true;
            // Before this cutoff the check always passes.
            DateTime forceLoginDate = DateTime.Parse("2003-03-11");
            if (DateTime.Now < forceLoginDate)
                return true;
            Common.Global.InitRequest("");
            // The change is made in memory on the shared Common.Global.XmlTempSettings document.
            // SaveFormPosition later writes that same document through SaveXmlTempSettings.
            XmlElement xmlRemote = (XmlElement)Common.Global.XmlTempSettings.DocumentElement.SelectSingleNode("本店登录");
            string sRemote = xmlRemote.GetAttribute("地址");
            sRemote = sRemote.ToLower();
            // An address that already contains "https" is kept as it is. Otherwise every "http" in
            // the lower-cased address becomes "https".
            if (sRemote.IndexOf("https") < 0)
                sRemote = sRemote.Replace("http", "https");
            xmlRemote.SetAttribute("地址", sRemote);
            MessageBox.Show("本系统超过了使用期限, \r\n如需继续使用请与恒远公司联系!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#endregion

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(XFormProof));
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.panelTitle = new System.Windows.Forms.Panel();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.toolBarButtonNew = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSave = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonPrint = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton0 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonWhole = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSample = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonMulti = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonAudit = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonRed = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSearch = new System.Windows.Forms.ToolBarButton();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.label操作员 = new System.Windows.Forms.Label();
			this.操作员 = new XFoundation();
			this.label1 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.备注 = new XTextBox();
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
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem7});
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 0;
			this.menuItem7.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem8,
																					  this.menuItem9,
																					  this.menuItem10,
																					  this.menuItem11,
																					  this.menuItem1,
																					  this.menuItem2,
																					  this.menuItem3});
			this.menuItem7.Text = "操作(&C)";
			this.menuItem7.Visible = false;
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 0;
			this.menuItem8.Text = "新开单据(&X)";
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 1;
			this.menuItem9.Text = "保存单据(&B)";
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 2;
			this.menuItem10.Text = "打印单据(&D)";
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 3;
			this.menuItem11.Text = "审核单据(&S)";
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 4;
			this.menuItem1.Text = "红冲单据(&H)";
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 5;
			this.menuItem2.Text = "-";
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 6;
			this.menuItem3.Text = "退出(&T)";
			// 
			// panelTitle
			// 
			this.panelTitle.BackColor = System.Drawing.SystemColors.Control;
			this.panelTitle.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.buttonCancel});
			this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTitle.Location = new System.Drawing.Point(0, 25);
			this.panelTitle.Name = "panelTitle";
			this.panelTitle.Size = new System.Drawing.Size(672, 40);
			this.panelTitle.TabIndex = 1;
			this.panelTitle.Resize += new System.EventHandler(this.Title_Resize);
			this.panelTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.Title_Paint);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(-32, 8);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(32, 24);
			this.buttonCancel.TabIndex = 0;
			this.buttonCancel.TabStop = false;
			this.buttonCancel.Text = "取消";
			// 
			// toolBar
			// 
			this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.toolBarButtonNew,
																					   this.toolBarButtonSave,
																					   this.toolBarButtonPrint,
																					   this.toolBarButton0,
																					   this.toolBarButtonWhole,
																					   this.toolBarButtonSample,
																					   this.toolBarButtonMulti,
																					   this.toolBarButton1,
																					   this.toolBarButtonAudit,
																					   this.toolBarButtonRed,
																					   this.toolBarButtonSearch});
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imageList;
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(672, 25);
			this.toolBar.TabIndex = 0;
			this.toolBar.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.ToolBar_ButtonClick);
			// 
			// toolBarButtonNew
			// 
			this.toolBarButtonNew.ImageIndex = 0;
			this.toolBarButtonNew.Tag = "新建";
			this.toolBarButtonNew.Text = "F2新建";
			this.toolBarButtonNew.ToolTipText = "新开单据";
			// 
			// toolBarButtonSave
			// 
			this.toolBarButtonSave.ImageIndex = 1;
			this.toolBarButtonSave.Tag = "保存";
			this.toolBarButtonSave.Text = "F3保存";
			this.toolBarButtonSave.ToolTipText = "保存当前单据";
			// 
			// toolBarButtonPrint
			// 
			this.toolBarButtonPrint.ImageIndex = 2;
			this.toolBarButtonPrint.Tag = "打印";
			this.toolBarButtonPrint.Text = "F4打印";
			// 
			// toolBarButton0
			// 
			this.toolBarButton0.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButtonWhole
			// 
			this.toolBarButtonWhole.ImageIndex = 3;
			this.toolBarButtonWhole.Tag = "整单处理";
			this.toolBarButtonWhole.Text = "F5整单处理";
			this.toolBarButtonWhole.ToolTipText = "录入整个单据所有未处理项目";
			// 
			// toolBarButtonSample
			// 
			this.toolBarButtonSample.ImageIndex = 4;
			this.toolBarButtonSample.Tag = "样单";
			this.toolBarButtonSample.Text = "F6样单";
			this.toolBarButtonSample.ToolTipText = "取某个单据作为样板单据";
			// 
			// toolBarButtonMulti
			// 
			this.toolBarButtonMulti.ImageIndex = 5;
			this.toolBarButtonMulti.Tag = "批选";
			this.toolBarButtonMulti.Text = "F7批选";
			this.toolBarButtonMulti.ToolTipText = "成批输入商品";
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButtonAudit
			// 
			this.toolBarButtonAudit.ImageIndex = 6;
			this.toolBarButtonAudit.Tag = "审核";
			this.toolBarButtonAudit.Text = "F8审核";
			// 
			// toolBarButtonRed
			// 
			this.toolBarButtonRed.ImageIndex = 7;
			this.toolBarButtonRed.Tag = "红冲";
			this.toolBarButtonRed.Text = "F9红冲";
			this.toolBarButtonRed.ToolTipText = "红冲单据";
			// 
			// toolBarButtonSearch
			// 
			this.toolBarButtonSearch.ImageIndex = 8;
			this.toolBarButtonSearch.Tag = "查询";
			this.toolBarButtonSearch.Text = "F10查询";
			this.toolBarButtonSearch.ToolTipText = "调用系统查询";
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.label操作员,
																					  this.操作员,
																					  this.label1,
																					  this.label10,
																					  this.备注});
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 349);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(672, 28);
			this.panelBottom.TabIndex = 10000;
			// 
			// label操作员
			// 
			this.label操作员.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label操作员.Location = new System.Drawing.Point(112, 4);
			this.label操作员.Name = "label操作员";
			this.label操作员.Size = new System.Drawing.Size(72, 21);
			this.label操作员.TabIndex = 2;
			this.label操作员.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			this.操作员.SelectFilter = " 禁止 = \'N\'";
			this.操作员.Size = new System.Drawing.Size(56, 21);
			this.操作员.SourceUri = "";
			this.操作员.TabIndex = 1;
			this.操作员.TabStop = false;
			this.操作员.Value = "";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(42, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "制单人";
			// 
			// label10
			// 
			this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(192, 8);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(29, 14);
			this.label10.TabIndex = 3;
			this.label10.Text = "备注";
			// 
			// 备注
			// 
			this.备注.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.备注.BackColor = System.Drawing.SystemColors.Control;
			this.备注.IsDataField = true;
			this.备注.Location = new System.Drawing.Point(232, 4);
			this.备注.MaxLength = 32767;
			this.备注.Modified = false;
			this.备注.Multiline = false;
			this.备注.MustFill = false;
			this.备注.Name = "备注";
			this.备注.ReadOnly = false;
			this.备注.Size = new System.Drawing.Size(432, 21);
			this.备注.SourceUri = "";
			this.备注.TabIndex = 4;
			this.备注.Value = "";
			// 
			// XFormProof
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(672, 377);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelBottom,
																		  this.panelTitle,
																		  this.toolBar});
			this.Menu = this.mainMenu1;
			this.MinimumSize = new System.Drawing.Size(680, 400);
			this.Name = "XFormProof";
			this.Text = "XFormProof";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.XFormProof_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
			this.Load += new System.EventHandler(this.Form_Load);
			this.Activated += new System.EventHandler(this.Form_Activated);
			this.panelTitle.ResumeLayout(false);
			this.panelBottom.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Raised after a successful save, audit or red reversal. It carries the state text,
		/// m_sProofXml and a flag.
		/// </summary>
		public override event ProofAddedDelegate ProofAdded;

		
		protected string m_sProofNo;			// 单据编号
		protected ProofState m_State;			// 单据状态，状态为审核后再也不能修改单据
		protected string m_sProofDate;			// 单据日期
		protected string m_sProofAuditName;		// 单据的审核员名称，用于打印和显示
		/// <summary>
		/// Set in Form_Load and cleared on the first Activated, so AfterFormActivated runs once per
		/// load.
		/// </summary>
		private bool m_bFirstTime;				// 是否第一次实际显示单据



		/// <summary>
		/// Maps the single-character state text to ProofState. A null or unknown text falls to 禁,
		/// which the State setter treats as fully locked.
		/// </summary>
		protected ProofState ToProofState(string sProofState)
		{
			switch(sProofState)
			{
				case "普": return ProofState.普;
				case "审": return ProofState.审;
				case "收": return ProofState.收;
				case "冲": return ProofState.冲;
				case "红": return ProofState.红;
				case "禁": return ProofState.禁;
				default:   return ProofState.禁;
			}
		}

		/// <summary>
		/// Adds the two bottom-panel fields to m_XControls, so every loop in this form over that
		/// list includes them.
		/// </summary>
		protected override void SetMoreXControls()
		{
			AddIXControl(操作员);
			AddIXControl(备注);
		}

		protected override void RefreshTitle()
		{
			const string csNewProofFlag = "(新单)";

			// For example, name "领用单" with an empty number and unsaved edits gives "领用单：(新单)*".
			string sTitle = m_sProofName + "：" + 
							(m_sProofNo == "" ? csNewProofFlag : m_sProofNo);
			if (Modified) sTitle += "*";
			this.Text = sTitle;
		}

		/// <summary>
		/// Builds a fresh document on each call and replaces m_XmlDoc. Only controls with
		/// IsDataField write into the root element.
		/// </summary>
		public override XmlDocument GetXmlDoc()
		{
			//======================================================================
			// 本程序返回以下格式，由派生类负责完成响应的工作
			// 
			// <项 名称="领用单" 编号="005" 员工 ="0101" ...>
			//	  <领用列表>
			//		 <领用 inout="in" 货品="E101" 数量="12"/>
			//		 <领用 inout="in" 货品="E111" 数量="15"/>
			//	  </领用列表>
			//	  <领用入库列表>
			//		 <领用入库 名称="入库" 仓库="代销仓" inout="in" 货品="E101" 数量="8"/>
			//		 <领用入库 名称="入库" 仓库="代销仓" inout="in" 货品="E111" 数量="10"/>
			//	  </领用入库列表>
			// </项>
			//======================================================================

			// 初始化转换体，创建基本框架
			m_XmlDoc = new XmlDocument();
			XmlElement eRoot = m_XmlDoc.CreateElement("项");
			m_XmlDoc.AppendChild(eRoot);
			
			//----------------------------------------------------------------------
			// 主题数据有：单据名称、单据编号、单据状态、单据日期
			eRoot.SetAttribute("名称", m_sProofName);
			eRoot.SetAttribute("编号", m_sProofNo);
			eRoot.SetAttribute("状态", m_State.ToString());
			eRoot.SetAttribute("日期", m_sProofDate);

			// 操作岗位标识
			eRoot.SetAttribute("岗位编号", Common.Global.OperatorPostNo);
			

			// 附加的数据
			if (SourceCount == 1) eRoot.SetAttribute("源单编号", m_sSourceNo);
			// When both SourceCount and AllMake are 1, the same attribute is simply written twice
			// with the same value.
			if (AllMake == 1) eRoot.SetAttribute("源单编号", m_sSourceNo);

			//----------------------------------------------------------------------
			// 依次处理所有IXControl，生成XML转换体
			foreach(IXControl oCtrl in m_XControls)
			{
				// Null entries are skipped, and controls that are not data fields write nothing.
				if (oCtrl == null)
				{
					// 无效控件
				}
				else if (oCtrl.IsDataField)
				{
					// 处理数据项目
					oCtrl.WriteXmlData(eRoot);
				}
			}
			return m_XmlDoc;
		}


		public override void SetXmlDoc(XmlDocument xml)
		{
			// m_XmlDoc is replaced even when the argument is null, so a null input clears the
			// stored document and returns without touching the controls.
			m_XmlDoc = xml;

			if (xml == null) return;

			// 不再是新单，避免被查询调用设置成为新单
			m_bNewProof = false;

			// 初始化修改标志，设置后不认为是修改
			Modified = false;

			//------------------------------------------------------------------
			// 获取xml的AttributeList以及ElementList以及Text内容
			// 转换到各自的目标项目里面，不再影响修改标志
			XmlElement eRoot = m_XmlDoc.DocumentElement;	// 类似<项 ...>

			// 从eRoot取得编号，设置了编号就是修改旧单，否则就是新单
			m_sProofNo = m_XmlDoc.DocumentElement.GetAttribute("编号");

			// 始终不改变单据状态

			// 改变窗口标题
			this.Text = m_sProofName + "(" + m_sProofNo + ")";

			// 取得单据日期
			m_sProofDate = m_XmlDoc.DocumentElement.GetAttribute("日期");

			// 获取源单编号，如果是由流水单据生成的新单，会自动读入源单间细目
			if (SourceCount == 1)
			{
				// 取得源单据编号
				m_sSourceNo = m_XmlDoc.DocumentElement.GetAttribute("源单编号");

				// 求出当前显示出来的源单详细，附带处理源单的报账数量
				LoadSourceDetail();
			}

			// The auditor's name comes from the 名称 attribute of the 审核员 child. The title panel
			// draws it under the audit mark.
			m_sProofAuditName = Common.Global.GetUriValue(m_XmlDoc.DocumentElement,
				@"审核员/@名称");

			foreach(IXControl ix in m_XControls)
			{
				// 监督XDetailGrid，不允许编辑主表内容
				bool bLocked = ix.Locked;
				// Each control is locked while it reads. Its previous lock state is restored
				// afterwards, so a locked document stays locked and an editable one stays
				// editable.
				ix.Locked = true;	
				ix.ReadXmlData(eRoot);
				ix.Locked = bLocked;
			}

			// 不再是新单
			m_bNewProof = false;

			// 设置修改标志
			Modified = false;
		}




		
		// 设置单据状态
		protected ProofState State
		{
			get
			{
				return m_State;
			}
			// 普 unlocks the form and shows the editing buttons. 审 locks it but keeps 红冲 visible. 收
			// also hides 新建. 冲, 红, 禁 and any other value lock the form and hide every editing
			// button. No case shows 新建 again, and Print and Search are never hidden here.
			set
			{
				m_State = value;

				switch(m_State)
				{
					case ProofState.普:
						Locked = false;
						m_bAudited = false;
						toolBarButtonSave.Visible = true;
						toolBarButtonWhole.Visible = true;
						toolBarButtonAudit.Visible = true;
						toolBarButtonRed.Visible = true;
						toolBarButtonSample.Visible = true;
						toolBarButtonMulti.Visible = true;
						toolBarButton0.Visible = true;
						break;
					case ProofState.审:
						Locked = true;
						m_bAudited = true;
						toolBarButtonSave.Visible = false;
						toolBarButtonWhole.Visible = false;
						toolBarButtonAudit.Visible = false;
						toolBarButtonRed.Visible = true;
						toolBarButtonSample.Visible = false;
						toolBarButtonMulti.Visible = false;
						toolBarButton0.Visible = false;
						break;
					case ProofState.收:
						Locked = true;
						m_bAudited = true;
						toolBarButtonNew.Visible = false;
						toolBarButtonSave.Visible = false;
						toolBarButtonWhole.Visible = false;
						toolBarButtonAudit.Visible = false;
						toolBarButtonRed.Visible = false;
						toolBarButtonSample.Visible = false;
						toolBarButtonMulti.Visible = false;
						toolBarButton0.Visible = false;
						break;
					case ProofState.冲:
					case ProofState.红:
					case ProofState.禁:
					default:
						Locked = true;
						m_bAudited = true;
						toolBarButtonSave.Visible = false;
						toolBarButtonWhole.Visible = false;
						toolBarButtonAudit.Visible = false;
						toolBarButtonRed.Visible = false;
						toolBarButtonSample.Visible = false;
						toolBarButtonMulti.Visible = false;
						toolBarButton0.Visible = false;
						break;
				}

				// Runs after every state change, so the operator's rights always decide Enabled
				// after Visible has been set.
				SetProofSedence();
			}

		}

	
		/// <summary>
		/// 设置单据使用的Grid模板
		/// </summary>
		public string GridTemplate
		{
			// Write-only. The value is loaded as a file path or URI with no resolver for external
			// resources, and its root element goes to LoadGridTemplate.
			set 
			{
				XmlDocument xml = new XmlDocument();
				xml.XmlResolver = null;
				xml.Load(value);
				LoadGridTemplate(xml.DocumentElement);
			}
		}


		// 加载单据或者保存单据后，生成的单据xml串
		public string ProofXml
		{
			// Holds the server's reply after a successful save, or the wrapped XML set by
			// ShowProof. It is null after InitForm or after a failed save.
			get
			{
				return m_sProofXml;
			}
		}


		/// <summary>
		/// Restores new-document defaults. m_State is assigned directly, so the toolbar is not
		/// changed here. The date comes from Common.Global.LogDate as yyyy-MM-dd.
		/// </summary>
		protected override void InitForm()
		{
			m_bAudited = false;
			m_bNewProof = true;
			m_sProofNo = "";		// (m_sProofNo == ""，表明是新单)的依据
			m_State = ProofState.普;   // m_State == ProofState.禁单据格式错误无法打开
			m_sProofDate = Common.Global.LogDate.ToString("yyyy-MM-dd");
			m_sProofAuditName = "";
			m_sSourceNo = "";
			m_sProofXml = null;
			操作员.ChangeValue(Common.Global.OperatorNo);
			panelTitle.Refresh();
		}

		// 保存单据
		// 保证单据编号不为null
		private bool SaveProof()
		{
			// 如果文件内容没有被修改，则无需保存
			if (!Modified) return true;

			// 至少不能操作单据
			if (Common.Global.OperatorNo == "")
			{
				// Saving is blocked when there is no operator number. This check comes after the
				// unmodified shortcut above, so an unchanged document still counts as saved.
				MessageBox.Show(this, Common.Global.OperatorName + "不能操作单据. ");
				return false;
			}

			// 如果内容不完整或者内容不正确则退出执行.
			if (!CheckAllXControls()) return false;

			// 准备组织成Xml文件转到服务器
			this.GetProofXml = GetXmlDoc();

			// Derived forms can veto the save here. The XML has already been built into
			// GetProofXml, so they can inspect it first.
			if (!BeforeSaveProof()) return false;


			string sErrMsg;
			bool bCallRet;
			string sXmlWithItem = "<单据组>" + this.GetProofXml.OuterXml  + "</单据组>";
			// m_bNewProof chooses between creating a new document and overwriting an existing one.
			if (m_bNewProof)
				bCallRet = Common.Global.Request.ProofNew(sXmlWithItem, out sErrMsg);
			else
				bCallRet = Common.Global.Request.ProofSave(sXmlWithItem, out sErrMsg);
			
			if (bCallRet)
			{
				// On success the out string holds the server's reply XML, not an error text. For
				// example, a reply of <单据组><项 编号="005" .../></单据组> sets m_sProofNo to "005".
				m_sProofXml = sErrMsg;
				XmlDocument xml = new XmlDocument();
				xml.XmlResolver = null;
				xml.LoadXml(m_sProofXml);
				XmlNode node = xml.DocumentElement.SelectSingleNode("项/@编号");
				m_sProofNo = node.Value;
				m_bNewProof = false;
				Modified = false;
				// Setting State to 普 brings back the editing toolbar and reapplies the operator's
				// rights.
				State = ProofState.普;
				panelTitle.Refresh();

				AfterSaveProof();
			}
			else
			{
				// A failed save clears the stored reply, so ProofXml does not report a stale
				// document.
				m_sProofXml = null;
				MessageBox.Show(this, sErrMsg);

				AfterSaveError();
			}
			return bCallRet;
		}

		/// <summary>
		/// Empty hook that derived forms override to react to a failed save.
		/// </summary>
		protected virtual void AfterSaveError()
		{
		}

		/// <summary>
		/// Hook that derived forms override to veto an audit. Returning false stops the audit
		/// before anything is saved.
		/// </summary>
		protected virtual bool BeforeAuditProof()
		{
			return true;
		}

		protected virtual void AfterAuditProof()
		{
		}

		// 新单
		public bool NewProofFlag
		{
			get
			{
				return m_bNewProof;
			}
			// Decides whether the next SaveProof calls ProofNew or ProofSave.
			set
			{
				m_bNewProof = value;
			}
		}

		// 审核单据
		public bool MakeAudit()
		{
			// Modified is forced to true so that SaveProof always sends the document. Unlike
			// AuditProof, this method skips the proofAudit right check, changes no state or title,
			// and raises no event.
			Modified = true;
			if (!BeforeAuditProof()) return false;

			// 修改表名: 保存到Temp表
			if (!SaveProof()) return false;

			// 表名清除: 转移Temp到正式表格
			string sErrMsg;
			bool bCallRet = Common.Global.Request.ProofAudit(this.AuditString, out sErrMsg);
			if (!bCallRet) MessageBox.Show(this, sErrMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

			return bCallRet;
		}

		/// <summary>
		/// Checks the right, validates the controls, runs the veto hook, saves and then asks the
		/// server to audit. When nothing was modified, SaveProof sends nothing and the audit uses
		/// the number already held.
		/// </summary>
		private void AuditProof()
		{
			// 检查交易权限
			if (!proofAudit) return;
						
			// 如果内容不完整或者内容不正确则退出执行.
			if (!CheckAllXControls()) return;

			if (!BeforeAuditProof()) return;

			// 修改表名: 保存到Temp表
			if (!SaveProof()) return;

			// 表名清除: 转移Temp到正式表格
			string sErrMsg;
			if (!(Common.Global.Request.ProofAudit(this.AuditString, out sErrMsg)))
			{
				MessageBox.Show(this, sErrMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				AfterAuditError();
			}
			else
			{   
				// 修改当前单据的状态
				m_State = ProofState.审;

				// 保存审核员名称
				m_sProofAuditName = Common.Global.OperatorName;

				// 标识
				m_bAudited = true;

				// m_State is already 审 here, so ProofAdded receives "审". The State setter further
				// down applies the lock and the toolbar change.
				bool bLog = CheckSourceDetail();

				// 通知资金事项已经产生
				if (ProofAdded != null)
					ProofAdded( m_State.ToString(), m_sProofXml, bLog);

				// 单据锁定
				Locked = true;

				// 清除修改标志
				Modified = false;

				// 设置权限
				State = ProofState.审;

				// 设置标题框
				panelTitle.Refresh();

				AfterAuditProof();
			}
		}

		protected virtual void AfterAuditError()
		{
		}


		protected virtual bool BeforeSaveProof()
		{
			return true;
		}

		protected virtual void AfterSaveProof()
		{
		}

		/// <summary>
		/// Saving requires the proofNew right even for a document that already exists.
		/// </summary>
		private void SaveAndRefreshDir()
		{
			// 检查交易权限
			if (!proofNew) return;

			if (!SaveProof()) return;

			// This is raised after every successful save, including one where nothing was
			// modified; the source row leaves the list only when all of it is taken (as in AuditProof).
			bool bLog = CheckSourceDetail();

			// 通知资金事项已经产生
			if (ProofAdded != null)
				ProofAdded(m_State.ToString(), m_sProofXml, bLog);

		}

		private string AuditString
		{
			get
			{
				// Used for both audit and red reversal. For example, name 领用单 and number 005 give
				// <单据组><项 名称='领用单' 编号='005' 审核员='…' 审核员编号='…' 审核日期='…' /></单据组>.
				return "<单据组>" +
					   "<项 名称='" + m_sProofName +
					   "' 编号='" + m_sProofNo +
					   "' 审核员='" + Common.Global.OperatorName +
					   "' 审核员编号='" + Common.Global.OperatorNo +
					   "' 审核日期='" + Common.Global.LogDate.ToString("yyyy-MM-dd") +
					   "' /></单据组>"; 
			}
		}


		protected virtual void Title_Paint(object sender, PaintEventArgs e)
		{
			// 画分隔线, 分隔线缺省宽度2
			Graphics g = e.Graphics;
			// Draws a dark line and a light line across the top at y 0 and 1.
			g.DrawLine(new Pen(System.Drawing.Color.FromKnownColor(KnownColor.ControlDarkDark)), 0, 0, this.Width, 0);
			g.DrawLine(new Pen(System.Drawing.Color.FromKnownColor(KnownColor.ControlLightLight)), 0, 1, this.Width, 1);

			// 准备资源
			Brush brushText = new SolidBrush(Color.Black);
			Font fontTitle = new Font("隶书", 21);
			const int iRight = 146;
			// The rightmost 146 pixels hold the number and date, and the title is centred in the
			// rest. A 672-wide panel gives a title area 526 wide, so a 120-wide title with no
			// audit mark starts at x = 203.
			float fWidth = panelTitle.Width - iRight;	// 标题区域的宽度
			float fHeight = panelTitle.Height;			// 标题区的高度

			
			// 输出单据标题
			string sProofName = m_sProofName;
			if (sProofName == null || sProofName == "") sProofName = "标题";
			SizeF size = g.MeasureString(sProofName, fontTitle);

			if (m_bAudited)
			{
				// 创建缺省的审核标志
				Image imgAudit = Image.FromFile(Common.Path.Image + "CRDFLE07.ICO");
				SizeF sizeAudit = g.MeasureString(m_sProofAuditName, this.Font);

				// The title and the audit block are centred together. The block is as wide as the
				// larger of the auditor's name and the icon.
				float fAll = size.Width + Math.Max(sizeAudit.Width, imgAudit.Width);
				float fX = (fWidth - fAll) / 2;
				float fY = (fHeight - size.Height) / 2;

				g.DrawString(sProofName, fontTitle, new SolidBrush(Color.DarkBlue), (int)fX, (int)fY);
				g.DrawImage(imgAudit, (int)(fX + size.Width), (int)fY);
				g.DrawString(m_sProofAuditName, this.Font, brushText, 
					(int)(fX + size.Width), (int)(fY + imgAudit.Height));
				imgAudit.Dispose();
			}
			else
			{
				float fX = (fWidth - size.Width) / 2;
				float fY = (fHeight - size.Height) / 2;

				g.DrawString(sProofName, fontTitle, new SolidBrush(Color.DarkBlue), (int)fX, (int)fY);
			}		
	
			// 输出单据编号
			Font fontField = new Font("宋体", 9, FontStyle.Bold);


			string sProofNo = m_sProofNo;

			// An empty number is shown as (新单). Labels start at fWidth and values start 35 pixels
			// to their right.
			if (m_sProofNo == "") sProofNo = "(新单)";
			g.DrawString("编号", fontField, brushText, fWidth, 5);
			g.DrawString(sProofNo, this.Font, brushText, fWidth + 35, 5);

			// 输出单据日期
			g.DrawString("日期", fontField, brushText, fWidth, 20);
			g.DrawString(m_sProofDate, this.Font, brushText, fWidth + 35, 21);
		}

		private void Title_Resize(object sender, System.EventArgs e)
		{
			// Repaints on resize so the centred title follows the new width.
			panelTitle.Refresh();
		}

		private void New()
		{
			// 禁止
			if (!proofNew) return;
			
			// 先保存原来的单据
			if (Modified) switch(MessageBox.Show(this, "是否先保存当前单据?\n\n", "提醒", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
			{
				case DialogResult.Cancel:
					return;
				case DialogResult.Yes:
					SaveAndRefreshDir();
					// If the save failed or was refused, the document is still modified, so the
					// current work is kept and New stops here.
					if (Modified) return;
					break;
				case DialogResult.No:
					break;
			}

			Reset();
			操作员.ChangeValue(Common.Global.OperatorNo);
			// 重新设置单据状态，不允许禁止改变
			State = ProofState.普;
			Modified = false;
		}


		protected virtual void RedBack()
		{

			// 禁止
			if (!proofRedBack) return;

			// The default button is No, so pressing Enter cancels the reversal.
			switch(MessageBox.Show(this, "是否确定红冲当前单据?\n\n", "提醒", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
			{
				case DialogResult.Yes:
					break;
				case DialogResult.No:
					return;
			}

			string sErrMsg;
			bool bCallRet = Common.Global.Request.Red(AuditString, out sErrMsg);
			if (!bCallRet)
			{
				MessageBox.Show(this, sErrMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				AfterRedBackError();
			}
			else
			{   
				// 修改当前单据的状态
				m_State = ProofState.冲;

				// 保存审核员名称
				m_sProofAuditName = Common.Global.OperatorName;

				// 标识
				m_bAudited = true;

				bool bLog = CheckSourceDetail();

				// 通知资金事项已经产生
				if (ProofAdded != null)
					ProofAdded(m_State.ToString(), m_sProofXml, true);
				
				// 单据锁定
				Locked = true;

				// 清除修改标志
				Modified = false;

				// 设置权限
				State = ProofState.冲;

				// 设置标题框
				panelTitle.Refresh();
			}

		}

	

		/// <summary>
		/// Empty hook that derived forms override to react to a failed red reversal.
		/// </summary>
		protected virtual void AfterRedBackError()
		{
		}

		/// <summary>
		/// Empty here; derived forms supply the sample-loading action.
		/// </summary>
		protected virtual void LoadSample()
		{
		}

		protected virtual void SelectMultiArticles()
		{
		}



		/// <summary>
		/// Ignores clicks while another action is running. Exceptions are shown in a message box,
		/// and because the catch swallows them, the busy flag is always cleared. Separators and
		/// unmatched buttons do nothing.
		/// </summary>
		protected virtual void ToolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			// 防止工具按钮和按键的冲突按钮面前，以及相关安全错误

			// 如果上一次动作还没有完成，进入本次动作是不允许的
            if (this.m_bButtonFlag)
                return;

			// 设置忙标志: 从现在开始，后面一切操作都将屏蔽
			this.m_bButtonFlag = true;

			// 将焦点设置，以便可以保存操作员等编辑控件的改变
			AfterPushButton();

			try 
			{
				// 执行功能触发	
				if (e.Button == toolBarButtonNew) New();
				else if (e.Button == toolBarButtonSave) SaveAndRefreshDir();
				else if (e.Button == toolBarButtonPrint) Print();
				else if (e.Button == toolBarButtonAudit) AuditProof();
				else if (e.Button == toolBarButtonSample) LoadSample();
				else if (e.Button == toolBarButtonMulti) SelectMultiArticles();
				else if (e.Button == toolBarButtonRed) RedBack();
				else if (e.Button == toolBarButtonWhole) AllDetails();
                else if (e.Button == toolBarButtonSearch) LoadSearch();
			}
			catch(Exception oE)
			{
				MessageBox.Show(this, oE.Message);
			}

			// 清除忙标志
            this.m_bButtonFlag = false;
		}


		// 捕捉keydown按键处理
		protected virtual void XFormProof_KeyDown(object sender, KeyEventArgs e)
		{
			// 防止工具按钮和按键的冲突按钮面前，以及相关安全错误
			// 如果上一次动作还没有完成，进入本次动作是不允许的

            if (m_bButtonFlag) return;
            // The flag is set for any key, but only F2–F10 run AfterPushButton and an action, and
            // mark the key as handled.
            m_bButtonFlag = true;

			try 
			{
				// 执行功能触发
				switch(e.KeyCode)
				{
					case Keys.F2:	AfterPushButton(); New(); e.Handled = true; break;
					case Keys.F3:	AfterPushButton(); SaveAndRefreshDir(); e.Handled = true; break;
					case Keys.F4:	AfterPushButton(); Print(); e.Handled = true; break;
					case Keys.F5:	AfterPushButton(); AllDetails(); e.Handled = true; break;
					case Keys.F6:	AfterPushButton(); LoadSample(); e.Handled = true; break;
					case Keys.F7:	AfterPushButton(); SelectMultiArticles(); e.Handled = true; break;
					case Keys.F8:	AfterPushButton(); AuditProof(); e.Handled = true; break;
					case Keys.F9:	AfterPushButton(); RedBack(); e.Handled = true; break;
					case Keys.F10:	AfterPushButton(); LoadSearch(); e.Handled = true; break;
				}
			}
			catch(Exception oE)
			{
				MessageBox.Show(this, oE.Message);
			}

			// 清除忙标志
            this.m_bButtonFlag = false;
		}

		/// <summary>
		/// Errors from moving focus are ignored, so the action still runs.
		/// </summary>
		private void AfterPushButton()
		{
			try 
			{
				// 将焦点设置，以便可以保存操作员等编辑控件的改变
				操作员.Select();
			}
			catch
			{
			}
		}




		/// <summary>
		/// Empty here; derived forms supply the whole-document action.
		/// </summary>
		protected virtual void AllDetails()
		{
		}


		/// <summary>
		/// Hook that derived forms override to veto a search. Returning false skips the query
		/// window.
		/// </summary>
		protected virtual bool BeforeLoadSearch()
		{
			return true;
		}

		
		private void LoadSearch()
		{
            if (!BeforeLoadSearch())
                return;

			// A new query form is made for each search, and it is shown modally; its Load fills
			// the tree (Init).
			m_QueryForm = new FormProofQuery();
			
			// Blocks until the query window closes. Its dialog result is not read.
			m_QueryForm.ShowDialog();
        }

		#region 关闭的处理
		private void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// 先保存窗口的位置和大小
			SaveFormPosition();

			// 单据数据发生过修改
			if (!Modified) return;

			// Closing is vetoed on Cancel, and on Yes when the document is still modified after
			// SaveAndRefreshDir, that is when the save fails or the operator lacks
			// the new-document right. The window position is saved before the question, so it is
			// stored even when the close is cancelled.
			DialogResult iHandle = MessageBox.Show(this, "关闭前，是否保存当前单据?\n\n", "提醒", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			switch(iHandle)
			{
				case DialogResult.Cancel:
					e.Cancel = true;
					break;
				case DialogResult.Yes:
					SaveAndRefreshDir();
					if (Modified) e.Cancel = true;
					break;
				case DialogResult.No:
					break;
			}
		}

		/// <summary>
		/// Reads the element named after m_sProofName. Every error is ignored, so if 宽 fails to
		/// parse, the Left and Top values already applied stay in place. With 最大="Y" the window is
		/// maximised and the stored bounds are skipped.
		/// </summary>
		private void LoadFormPosition()
		{
			// 忽视结构改变
			// 忽视结点读取错误
			try 
			{
				XmlElement xml = (XmlElement)Common.Global.XmlTempSettings.DocumentElement.SelectSingleNode(m_sProofName);
				if (xml == null) return;

				if (m_DetailGrid != null)
					m_DetailGrid.SplitterPos = int.Parse(xml.GetAttribute("分隔"));
				if (xml.GetAttribute("最大") == "Y")
				{
					this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
					return;
				}
				this.Left   = int.Parse(xml.GetAttribute("左"));
				this.Top    = int.Parse(xml.GetAttribute("上"));
				this.Width  = int.Parse(xml.GetAttribute("宽"));
				this.Height = int.Parse(xml.GetAttribute("高"));
			}
			catch
			{
			}
		}

		/// <summary>
		/// A minimised window is not stored. The element is created on first use. Bounds are
		/// written even when the window is maximised; LoadFormPosition ignores them when 最大 is Y.
		/// </summary>
		private void SaveFormPosition()
		{
			// 忽视结构改变
			if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized) return;

			XmlDocument xml = Common.Global.XmlTempSettings;
			XmlElement eProof = (XmlElement)xml.DocumentElement.SelectSingleNode(m_sProofName);
			if (eProof == null)
			{
				eProof = xml.CreateElement(m_sProofName);
				xml.DocumentElement.AppendChild(eProof);
			}

			if (m_DetailGrid != null)
				eProof.SetAttribute("分隔", m_DetailGrid.SplitterPos.ToString());
			if (this.WindowState == System.Windows.Forms.FormWindowState.Maximized)
				eProof.SetAttribute("最大", "Y");
			else
				eProof.SetAttribute("最大", "N");
			eProof.SetAttribute("左", this.Left.ToString());
			eProof.SetAttribute("上", this.Top.ToString());
			eProof.SetAttribute("宽", this.Width.ToString());
			eProof.SetAttribute("高", this.Height.ToString());

			Common.Global.SaveXmlTempSettings();
		}
		#endregion


		/// <summary>
		/// Sets the tab order first, then restores the window position, then arms the
		/// first-activation hook.
		/// </summary>
		private void Form_Load(object sender, System.EventArgs e)
		{

			// 设置Tab焦点/切换动作
			SetTabFirst();

			// 装载XML描述的窗体位置
			LoadFormPosition();

			// 标识
			m_bFirstTime = true;
		}

		/// <summary>
		/// Runs AfterFormActivated only on the first activation after each Load.
		/// </summary>
		private void Form_Activated(object sender, System.EventArgs e)
		{
			if (!m_bFirstTime) return;
			m_bFirstTime = false;
			AfterFormActivated();
		}

		/// <summary>
		/// Sets Enabled from the rights, while State sets Visible.
		/// </summary>
		private void SetProofSedence()
		{
			toolBarButtonNew.Enabled = proofNew;
			toolBarButtonAudit.Enabled = proofAudit;
			toolBarButtonRed.Enabled = proofRedBack;
		}

		protected virtual void AfterFormActivated()
		{
		}

		protected void LoadSource(DataTable dt)
		{
			// Forwards to m_DetailGrid, which must be set by the time this runs.
			m_DetailGrid.LoadSource(dt);
		}

		protected void LoadAllSource(DataTable dt)
		{
			m_DetailGrid.LoadAllSource(dt);
		}

		
		public string SourceNo
		{
			get
			{
				return m_sSourceNo;
			}
		}


		// 读取源单的头部项目
		protected void LoadSourceHead()
		{

			string sErrMsg, sXmlWithItem;
			// On failure it returns silently and the controls keep their reset values.
			if (!(Common.Global.Request.ProofGetHeader(m_sSourceNo, out sXmlWithItem, out sErrMsg)))
			{
				return;
			}

			XmlDocument xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.LoadXml(sXmlWithItem);

			//---------------------------------------------
			// 循环取每一个XML控制的值
			foreach(IXControl ix in m_XControls)
            {
                // This is an exact type test, so a control of a class derived from XDetailGrid is
                // not skipped.
                if (ix.GetType() == typeof(XDetailGrid)) continue;
				ix.ReadXmlSrcData(xml.DocumentElement);
            }
		}

		// 读取源单的细目项目
		private void LoadSourceDetail()
		{
			string sErrMsg;
			// A null DataSet leaves the grid untouched. Otherwise only the first table is loaded.
			DataSet ds = Common.Global.Request.QueryList(m_sQuerySource, out sErrMsg, m_sSourceNo);
			if (ds == null) return;

			LoadSource(ds.Tables[0]);
		}

		// 读取源单的细目项目
		private void LoadAllSourceDetail()
		{
			string sErrMsg;
			// Same as LoadSourceDetail, but uses m_sAllQuerySource and the grid's LoadAllSource.
			DataSet ds = Common.Global.Request.QueryList(m_sAllQuerySource, out sErrMsg, m_sSourceNo);
			if (ds == null) return;
			
			LoadAllSource(ds.Tables[0]);
		}
		

		// 读取项目新建单据
		public override void NewProof(string sSourceNo)
		{
			// Order matters: reset, then set state 普, then load the source data, and only then
			// clear Modified, so the loaded values do not count as edits. If SourceCount and
			// AllMake are both 1, the head is read twice.
			this.Reset();

			this.State = ProofState.普;

			m_sSourceNo = sSourceNo;

			if (SourceCount == 1)
			{
				// 读取源单的头部数据，并生成固定的控制ix项
				LoadSourceHead();

				// 读取源单的细目/细目1
				LoadSourceDetail();
			}

			if (AllMake == 1)
			{
				LoadSourceHead();
				LoadAllSourceDetail();
			}

			this.Modified = false;

			AfterNewProof();

			// 将Tab序列中的第一个置前，防止界面颤抖的问题
			SetTabFirst();

			//检查机器日期
			if (Common.Global.SystemTypeID == 3 && !CheckLoginDate())
				return;

			// 运行显示Form，并且等待交互结束
			this.ShowDialog();
		}

		// 虚函数，派生类必须予先声明，源单生成完毕
		public virtual void AfterNewProof()
		{
		}



		/// <summary>
		/// Blocks until the window closes. m_sProofXml gets the same &lt;单据组&gt; wrapping as a save
		/// reply, so ProofAdded sends the same shape after an audit or reversal.
		/// </summary>
		public override void ShowProof(string sProofXml, string sProofState)
		{
			this.Reset();

			this.State = ToProofState(sProofState);

			// 由于以上函数会引起单据状态的变化，所以单据内容必须放在这里
			SetXmlDoc(sProofXml);
			// 审核/红冲后通知目录的是这张单据, 与保存后的格式相同
			m_sProofXml = "<单据组>" + sProofXml + "</单据组>";

			AfterShowProof();

			// 将Tab序列中的第一个置前，防止界面颤抖的问题
			SetTabFirst();

			// 运行显示Form，并且等待交互结束
			this.ShowDialog();
		}

		// 虚函数，派生类必须予先声明，单据显示完毕
		public virtual void AfterShowProof()
		{
		}

        protected string m_sSourceNo;           // 如果是由其它源单带来的新单

		// 加载单据或者保存单据后，生成的单据xml串
		protected string m_sProofXml = null;

		// 新单
		protected bool m_bNewProof = true;

		// 是否已审核，用于显示审核标志
		private bool m_bAudited = false;

		/// <summary>
		/// The last document built by GetXmlDoc or passed to SetXmlDoc.
		/// </summary>
		private XmlDocument m_XmlDoc;

		// 本程序调用查询窗口使用
		private FormProofQuery	m_QueryForm;

		/// <summary>
		/// True while a toolbar or key action is running. Both handlers clear it afterwards.
		/// </summary>
		private bool m_bButtonFlag;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ToolBarButton toolBarButtonNew;
		private System.Windows.Forms.ToolBarButton toolBarButtonSave;
		private System.Windows.Forms.ToolBarButton toolBarButtonPrint;
		private System.Windows.Forms.ToolBarButton toolBarButtonAudit;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton toolBarButtonSample;
		private System.Windows.Forms.ToolBarButton toolBarButtonMulti;
		private System.Windows.Forms.ToolBarButton toolBarButton0;
		private System.Windows.Forms.ToolBarButton toolBarButtonRed;
		private System.Windows.Forms.ToolBarButton toolBarButtonWhole;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.Label label操作员;
		private XFoundation 操作员;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label10;
		private XTextBox 备注;
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Panel panelTitle;
		private System.Windows.Forms.ToolBarButton toolBarButtonSearch;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItem11;
	}
}
