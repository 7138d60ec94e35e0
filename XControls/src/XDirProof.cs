/*
 * Shows two grids and lets the user browse, open, create, delete and print proofs. The top grid
 * (dataGrid1) lists source rows from a template query, and the bottom grid (dataGrid) lists proofs
 * from a date window. LoadTemplate must run first: it reads the template XML, chooses whether the
 * top grid shows, builds the bottom grid's table style, and loads an XFormBase subclass from a DLL
 * by reflection, passing it the operator's permission flags. RefreshDir sends an XML query to
 * ProofDir and fills m_DirTable by evaluating each column's "uri" XPath against the XML returned
 * for each proof. Double-clicks and the new buttons hand work to m_Form; while it runs, its
 * ProofAdded event updates m_DirTable and can remove the used source row from the top grid.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.Reflection;
using System.IO;

namespace XControls
{
	/// <summary>
	/// Fields such as m_XmlTemplate, m_TableStyle and m_sQuery, and the ParseTableStyle and
	/// GetTableStyle helpers, are not declared here and come from the XDir base chain.
	/// </summary>
	public class XDirProof : XDir
	{
		private Splitter splitter1;
		private DataGrid dataGrid1;
		private DataGrid dataGrid;
		private Panel panelTop;
		private Panel panelBottom;
		private Label label3;
		private Button buttonNew;
		private Label label2;
		private Label label1;
		private DateTimePicker dateTimePicker1;
		private Panel panelTopHeader;
		private Panel panelBottomHeader;
		private ContextMenu contextMenu;
		private MenuItem menuItemDeleteProof;
		private const string csColumnNameState = "状态";
		/// <summary>
		/// Name of the number column, which is m_DirTable's primary key and the attribute
		/// EditDirRow uses to match returned proofs to existing rows.
		/// </summary>
		private const string csColumnNameNo = "编号";
		/// <summary>
		/// Rebuilt by each RefreshDir and set to null by RefreshGrid; ProofAdded does nothing while
		/// it is null.
		/// </summary>
		DataTable m_DirTable=null;
		/// <summary>
		/// The four permission flags below hold 0 or 1; SetProofCredence sets them and LoadTemplate
		/// passes them to m_Form.ProofSedence.
		/// </summary>
		private byte proofNew;
		private byte proofSee;
		private byte proofAudit;
		private byte proofRedBack;
		/// <summary>
		/// Query skeleton reloaded by each RefreshDir, so the elements appended to it never pile up
		/// across refreshes.
		/// </summary>
		private const string csQuery = "<单据查询条件> <单据类型 类型='' 子类='' /> </单据查询条件>";
		/// <summary>
		/// Column of the top grid whose value OrgProofNo returns as the source number for a new
		/// proof.
		/// </summary>
		private string m_sSourceNoColumnName;
		private XmlDocument m_Query=null;
		private TextBox textBoxSearch;
		private TextBox textBoxSearch1;
		private Button buttonSearch;
		private Button buttonSearch1;
		private Button button1;
		/// <summary>
		/// The last filter texts applied to the top and bottom grids; a search is skipped when the
		/// trimmed text equals them.
		/// </summary>
		private string m_sFilter="";
		private string m_sFilter1="";
		private Button buttonRefresh;
		/// <summary>
		/// 0 makes SetQueryDate write a 日期 element and 1 a 接收日期 element; set from the template's 目录
		/// 类型 attribute.
		/// </summary>
		private int m_nTimeFlag=0;
		private string m_sOrgProofNo;
		private Button buttonRefresh1;
		/// <summary>
		/// Stays null when the template names no DLL or the class is missing or not an XFormBase
		/// subclass; opening and creating proofs then do nothing.
		/// </summary>
		private XFormBase m_Form=null;
		private bool m_bNewButtonVisible=true;
		private MenuItem menuItemPrint;
		//===================================================================
		//===================================================================
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Index in the top grid's view of the row read by the last NewProof; ProofAdded deletes
		/// that row and sets this back to -1.
		/// </summary>
		int m_nOrgIndex=-1;
		//===================================================================
		//===================================================================
		bool m_bProcessFlag=false;
		#region 窗体显示
		private bool m_bShowOrgGrid=true;
		#endregion

		//===================================================================
		public XDirProof()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_Query=new XmlDocument();
			// The designer puts the control names into the boxes; clearing them keeps a first
			// Leave from filtering on that text.
			textBoxSearch.Text = "";
			textBoxSearch1.Text = "";
			m_sFilter="";
			m_sFilter1="";
		}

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


		private void InitializeComponent()
		{
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.dataGrid1 = new System.Windows.Forms.DataGrid();
			this.dataGrid = new System.Windows.Forms.DataGrid();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItemDeleteProof = new System.Windows.Forms.MenuItem();
			this.menuItemPrint = new System.Windows.Forms.MenuItem();
			this.panelTop = new System.Windows.Forms.Panel();
			this.panelTopHeader = new System.Windows.Forms.Panel();
			this.buttonRefresh = new System.Windows.Forms.Button();
			this.buttonSearch = new System.Windows.Forms.Button();
			this.textBoxSearch = new System.Windows.Forms.TextBox();
			this.buttonNew = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.panelBottomHeader = new System.Windows.Forms.Panel();
			this.buttonRefresh1 = new System.Windows.Forms.Button();
			this.buttonSearch1 = new System.Windows.Forms.Button();
			this.textBoxSearch1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			this.panelTop.SuspendLayout();
			this.panelTopHeader.SuspendLayout();
			this.panelBottom.SuspendLayout();
			this.panelBottomHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 168);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(496, 8);
			this.splitter1.TabIndex = 3;
			this.splitter1.TabStop = false;
			// 
			// dataGrid1
			// 
			this.dataGrid1.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGrid1.CaptionVisible = false;
			this.dataGrid1.DataMember = "";
			this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid1.Location = new System.Drawing.Point(0, 32);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.Size = new System.Drawing.Size(496, 136);
			this.dataGrid1.TabIndex = 4;
			this.dataGrid1.DoubleClick += new System.EventHandler(this.SrcDataGrid_DoubleClick);
			// 
			// dataGrid
			// 
			this.dataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGrid.CaptionVisible = false;
			this.dataGrid.ContextMenu = this.contextMenu;
			this.dataGrid.DataMember = "";
			this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid.Location = new System.Drawing.Point(0, 40);
			this.dataGrid.Name = "dataGrid";
			this.dataGrid.Size = new System.Drawing.Size(496, 176);
			this.dataGrid.TabIndex = 10;
			this.dataGrid.DoubleClick += new System.EventHandler(this.dataGrid_DoubleClick);
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.menuItemDeleteProof,
																						this.menuItemPrint});
			// 
			// menuItemDeleteProof
			// 
			this.menuItemDeleteProof.Index = 0;
			this.menuItemDeleteProof.Text = "删除单据";
			this.menuItemDeleteProof.Click += new System.EventHandler(this.menuItemDeleteProof_Click);
			// 
			// menuItemPrint
			// 
			this.menuItemPrint.Index = 1;
			this.menuItemPrint.Text = "打印单据";
			this.menuItemPrint.Click += new System.EventHandler(this.menuItemPrint_Click);
			// 
			// panelTop
			// 
			this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.dataGrid1,
																				   this.panelTopHeader});
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(496, 168);
			this.panelTop.TabIndex = 6;
			this.panelTop.SizeChanged += new System.EventHandler(this.panelTop_SizeChanged);
			// 
			// panelTopHeader
			// 
			this.panelTopHeader.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.buttonRefresh,
																						 this.buttonSearch,
																						 this.textBoxSearch,
																						 this.buttonNew,
																						 this.label3});
			this.panelTopHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTopHeader.Name = "panelTopHeader";
			this.panelTopHeader.Size = new System.Drawing.Size(496, 32);
			this.panelTopHeader.TabIndex = 16;
			// 
			// buttonRefresh
			// 
			this.buttonRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonRefresh.ForeColor = System.Drawing.SystemColors.WindowText;
			this.buttonRefresh.Location = new System.Drawing.Point(351, 4);
			this.buttonRefresh.Name = "buttonRefresh";
			this.buttonRefresh.Size = new System.Drawing.Size(66, 24);
			this.buttonRefresh.TabIndex = 20;
			this.buttonRefresh.Text = "刷新单据";
			this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
			// 
			// buttonSearch
			// 
			this.buttonSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSearch.ForeColor = System.Drawing.SystemColors.WindowText;
			this.buttonSearch.Location = new System.Drawing.Point(78, 5);
			this.buttonSearch.Name = "buttonSearch";
			this.buttonSearch.Size = new System.Drawing.Size(39, 24);
			this.buttonSearch.TabIndex = 19;
			this.buttonSearch.Text = "查询";
			this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
			// 
			// textBoxSearch
			// 
			this.textBoxSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxSearch.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.textBoxSearch.Location = new System.Drawing.Point(119, 5);
			this.textBoxSearch.Name = "textBoxSearch";
			this.textBoxSearch.Size = new System.Drawing.Size(90, 23);
			this.textBoxSearch.TabIndex = 18;
			this.textBoxSearch.Text = "textBoxSearch";
			this.textBoxSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.XDirProof_KeyDown);
			this.textBoxSearch.Leave += new System.EventHandler(this.textBoxSearch_Leave);
			// 
			// buttonNew
			// 
			this.buttonNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonNew.ForeColor = System.Drawing.SystemColors.WindowText;
			this.buttonNew.Location = new System.Drawing.Point(422, 4);
			this.buttonNew.Name = "buttonNew";
			this.buttonNew.Size = new System.Drawing.Size(66, 24);
			this.buttonNew.TabIndex = 15;
			this.buttonNew.Text = "新开单据";
			this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label3.Location = new System.Drawing.Point(8, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(66, 14);
			this.label3.TabIndex = 15;
			this.label3.Text = "待处理单据";
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.dataGrid,
																					  this.panelBottomHeader});
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBottom.Location = new System.Drawing.Point(0, 168);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(496, 216);
			this.panelBottom.TabIndex = 7;
			// 
			// panelBottomHeader
			// 
			this.panelBottomHeader.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.buttonRefresh1,
																							 this.buttonSearch1,
																							 this.textBoxSearch1,
																							 this.button1,
																							 this.label2,
																							 this.label1,
																							 this.dateTimePicker1});
			this.panelBottomHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottomHeader.Name = "panelBottomHeader";
			this.panelBottomHeader.Size = new System.Drawing.Size(496, 40);
			this.panelBottomHeader.TabIndex = 12;
			// 
			// buttonRefresh1
			// 
			this.buttonRefresh1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonRefresh1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonRefresh1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.buttonRefresh1.Location = new System.Drawing.Point(351, 12);
			this.buttonRefresh1.Name = "buttonRefresh1";
			this.buttonRefresh1.Size = new System.Drawing.Size(66, 24);
			this.buttonRefresh1.TabIndex = 22;
			this.buttonRefresh1.Text = "刷新单据";
			this.buttonRefresh1.Click += new System.EventHandler(this.buttonRefresh_Click);
			// 
			// buttonSearch1
			// 
			this.buttonSearch1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSearch1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.buttonSearch1.Location = new System.Drawing.Point(69, 11);
			this.buttonSearch1.Name = "buttonSearch1";
			this.buttonSearch1.Size = new System.Drawing.Size(39, 24);
			this.buttonSearch1.TabIndex = 21;
			this.buttonSearch1.Text = "查询";
			this.buttonSearch1.Click += new System.EventHandler(this.buttonSearch1_Click);
			// 
			// textBoxSearch1
			// 
			this.textBoxSearch1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxSearch1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.textBoxSearch1.Location = new System.Drawing.Point(111, 11);
			this.textBoxSearch1.Name = "textBoxSearch1";
			this.textBoxSearch1.Size = new System.Drawing.Size(90, 23);
			this.textBoxSearch1.TabIndex = 20;
			this.textBoxSearch1.Text = "textBoxSearch1";
			this.textBoxSearch1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.XDirProof_KeyDown);
			this.textBoxSearch1.Leave += new System.EventHandler(this.textBoxSearch1_Leave);
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.button1.Location = new System.Drawing.Point(422, 12);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(66, 24);
			this.button1.TabIndex = 16;
			this.button1.Text = "新开单据";
			this.button1.Click += new System.EventHandler(this.buttonNew_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label2.Location = new System.Drawing.Point(8, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 14;
			this.label2.Text = "完成单据";
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(207, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 14);
			this.label1.TabIndex = 13;
			this.label1.Text = "日期";
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dateTimePicker1.CustomFormat = "yyyy-MM-dd";
			this.dateTimePicker1.Location = new System.Drawing.Point(239, 12);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.Size = new System.Drawing.Size(108, 21);
			this.dateTimePicker1.TabIndex = 12;
			this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
			// 
			// XDirProof
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.splitter1,
																		  this.panelBottom,
																		  this.panelTop});
			this.Name = "XDirProof";
			this.Load += new System.EventHandler(this.Control_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.XDirProof_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			this.panelTop.ResumeLayout(false);
			this.panelTopHeader.ResumeLayout(false);
			this.panelBottom.ResumeLayout(false);
			this.panelBottomHeader.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		//=====================================================
		//=====================================================
		public ToolBar GetToolBar()
		{
			return null;
		}

		/// <summary>
		/// Unbinds both grids and drops the table, so ProofAdded is ignored until RefreshDir builds
		/// a new one.
		/// </summary>
		public void RefreshGrid()
		{
            this.dataGrid.DataSource = null;
            this.dataGrid1.DataSource = null;
            m_DirTable = null;
		}
		// 为模板中的目录元素配置“状态”列，并根据目录的类型属性
		// 决定按日期还是按接收日期查询。
		private void AddStateColumnXmlElement(XmlElement xmlTemplate)
		{
			XmlElement elDir=(XmlElement)xmlTemplate.SelectSingleNode("目录");
			string sType = elDir.GetAttribute("类型");
			if (sType.Trim() == "接收日期")
				m_nTimeFlag = 1;
			else
				m_nTimeFlag = 0;
			// The time flag is set before this check, so calling again on the same template still
			// updates it but adds no second state column.
			if (elDir.SelectSingleNode("列[@名='"+csColumnNameState+"']")!=null)
				return;
			XmlElement elState=xmlTemplate.OwnerDocument.CreateElement("列");
			elState.SetAttribute("名",csColumnNameState);
			elState.SetAttribute("标题",csColumnNameState);
			elState.SetAttribute("宽","50");
			// Placed first so DirTable and the table style list it first; it has no uri attribute,
			// so SetDirDataRow fills it with the proof state.
			elDir.InsertBefore(elState,elDir.FirstChild);
		}
		private void ParseQuery(XmlElement xmlTemplate,string sQueryType)
		{
			XmlNode node=xmlTemplate.SelectSingleNode(sQueryType);
			// The ShowOrgGrid setter also shows or hides the top panel, splitter and the matching
			// header buttons.
			ShowOrgGrid=(node!=null);
			if (node==null)
				return;
			this.ShowOrgGrid=true;
			XmlElement el=(XmlElement)node;
			// Passed unchanged to QueryList by RefreshOrgDir.
			m_sQuery=el.GetAttribute("目录查询");
			m_sSourceNoColumnName=el.GetAttribute(csColumnNameNo);
		}
		private void NoNewButton()
		{
			buttonNew.Visible=m_bNewButtonVisible;
			button1.Visible=m_bNewButtonVisible;
		}
		public override void LoadTemplate(XmlElement xmlTemplate,string sProofName)
		{
			m_XmlTemplate=xmlTemplate;
			if (xmlTemplate == null)
				return;
			// Any value other than "N", including a missing attribute, keeps the new buttons
			// visible.
			m_bNewButtonVisible=(xmlTemplate.GetAttribute("新开单")!="N");
			this.NoNewButton();
			//-------------------------------------------------
			this.ParseQuery(xmlTemplate,"查询");
			if (!ShowOrgGrid)
				ParseQuery(xmlTemplate,"整单处理");
			//-------------------------------------------------
			this.AddStateColumnXmlElement(xmlTemplate);
			// Parsed after the state column is inserted so that column gets a style too.
			m_TableStyle=ParseTableStyle(xmlTemplate.SelectNodes("目录/列"));
			dataGrid.TableStyles.Clear();
			dataGrid.TableStyles.Add(m_TableStyle);

			// Cleared first so a template without a DLL keeps no form left from an earlier
			// template.
			m_Form=null;
			string sDll=xmlTemplate.GetAttribute("DLL");
			if (sDll=="")
				return;
			// The DLL attribute is appended directly to Common.Path.AppRun with no separator
			// added.
			Assembly myDll=Assembly.LoadFrom(Common.Path.AppRun + sDll);
			if (myDll==null)
			{
				MessageBox.Show(sDll+"不存在.");
				return;
			}
			string sClass=xmlTemplate.GetAttribute("Class");
			Object obj=myDll.CreateInstance(sClass);
			if (obj==null)
			{
				MessageBox.Show(sDll+"模块中的"+sClass+"类不存在.");
				return;
			}
			// IsSubclassOf is false for XFormBase itself, so only derived classes are accepted;
			// anything else leaves m_Form null without a message.
			if (!obj.GetType().IsSubclassOf(typeof(XFormBase)))
			{
				return;
			}
			m_Form=(XFormBase)obj;
			m_Form.LoadGridTemplate(xmlTemplate);
			SetProofCredence(sProofName);
			m_Form.ProofSedence(proofSee, proofNew, proofAudit, proofRedBack);
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. a'b
		/// becomes a''b; null is returned as is.
		/// </summary>
		private static string SqlText(string sValue)
		{
			if (sValue==null)
				return sValue;
			return sValue.Replace("'","''");
		}

		private void SetProofCredence(string sProofName)
		{
			// All flags start at 0, so a failed or empty lookup leaves every permission denied.
			proofNew = 0;
			proofSee = 0;
			proofAudit = 0;
			proofRedBack = 0;

			string sErrInfo;
			// SystemTypeID 2 reads the post's row and an XML 权限 value with Y attributes; otherwise
			// GetNameUserCredence returns byte columns, and with several rows the last row's
			// values are kept.
			if (Common.Global.SystemTypeID == 2)
			{
				DataSet ds=Common.Global.Request.ExecuteSQLQuery("Select * From 岗位权限_单据 Where 编号='"+SqlText(Common.Global.OperatorPostNo)
					+"' And 名称='"+SqlText(sProofName)+"'",
					out sErrInfo);
				if (ds != null && ds.Tables[0].Rows.Count > 0)
				{
					XmlDocument xmlCredence;
					DataRow dr=ds.Tables[0].Rows[0];//假设只能返回一条记录
					try
					{
						xmlCredence = new XmlDocument();
						// If 权限 is not well-formed XML, LoadXml throws before any flag is set and
						// the catch leaves all four at 0.
						xmlCredence.LoadXml(dr["权限"].ToString());
						if (xmlCredence.DocumentElement.GetAttribute("查看") == "Y")
							proofSee = 1;
						if (xmlCredence.DocumentElement.GetAttribute("编辑") == "Y")
							proofNew = 1;
						if (xmlCredence.DocumentElement.GetAttribute("审核") == "Y")
							proofAudit = 1;
						if (xmlCredence.DocumentElement.GetAttribute("红冲") == "Y")
							proofRedBack = 1;
					}
					catch
					{}
				}
			}
			else
			{ 
				DataSet ds=Common.Global.Request.GetNameUserCredence("单据",sProofName,Common.Global.OperatorNo,out sErrInfo);
				if (ds != null)
				{
					foreach(DataRow dr in ds.Tables[0].Rows)
					{
						// These unboxing casts need the columns to hold byte values; another
						// numeric type throws InvalidCastException.
						proofSee = (byte)dr["查看"];
						proofNew = (byte)dr["新建"];
						proofAudit = (byte)dr["审核"];
						proofRedBack =(byte)dr["红冲"];
					}
				}
			}
			if (proofNew == 0)
			{
				buttonNew.Enabled = false;
				button1.Enabled = false;
			}
			else
			{
				buttonNew.Enabled = true;
				button1.Enabled = true;
			}
		}
		//========================================================
		//========================================================
		private static string DateString(DateTime date)
		{
			// Parts are not zero-padded, so month 3 and day 5 give year-3-5.
			return date.Year.ToString()+"-"+date.Month.ToString()+"-"+date.Day.ToString();
		}
		private void SetQueryDate(DateTime date)
		{
			string sTag;
			if (m_nTimeFlag==0)
				sTag="日期";
			else
				sTag="接收日期";
			XmlElement el=m_Query.CreateElement(sTag);
			m_Query.DocumentElement.AppendChild(el);
			// With DateBetween 2 and the picker on day 10, 开始 is day 8 and 结束 is day 13.
			el.SetAttribute("开始",DateString(date.AddDays(-Common.Global.DateBetween)));
			el.SetAttribute("结束",DateString(date.AddDays(1+Common.Global.DateBetween)));
		}
		private void SetQueryType()
		{
			if (m_XmlTemplate==null)
				return;
			// Relies on the 单据类型 element in csQuery; its 类型 and 子类 stay empty and only 名称 is
			// added.
			XmlNode node=m_Query.DocumentElement.SelectSingleNode("单据类型");
			XmlElement el=(XmlElement)node;
			string sName=m_XmlTemplate.GetAttribute("名称");
			el.SetAttribute("名称",sName);
		}
		private void SetQueryStaff()
		{
			XmlElement el=m_Query.CreateElement("操作员");
			m_Query.DocumentElement.AppendChild(el);
			el.SetAttribute(csColumnNameNo,Common.Global.OperatorNo);
			el.SetAttribute("姓名",Common.Global.OperatorName);
			if (Common.Global.SystemTypeID == 2)
			{
				string PostClassNo = Common.Global.OperatorPostClassNo;
				// A non-empty post class number gets a trailing %, e.g. 03 becomes 03%; an empty
				// one stays empty.
				if (PostClassNo != "")
					PostClassNo = PostClassNo+"%";
                el.SetAttribute("岗位编号", PostClassNo);
			}
		}
		public void RefreshDir()
		{
			if (m_XmlTemplate==null)
				return;
			// The skeleton must be reloaded before the date, type and staff elements are appended
			// to it.
			m_Query.LoadXml(csQuery);
			SetQueryDate(dateTimePicker1.Value);
			SetQueryType();
			if (Common.Global.SystemTypeID == 2)
				SetQueryStaff();
			string sErrInfo;
			int nRowCount;
			DataSet ds=Common.Global.Request.ProofDir(m_Query.OuterXml,5000, out nRowCount, out sErrInfo);
			// A new table each time, so rows added earlier by ProofAdded are replaced by what the
			// server returns now.
			m_DirTable=DirTable(m_XmlTemplate.SelectNodes("目录/列"));
			// On failure the message is shown but the grid is still bound, to an empty table.
			if (ds!=null)
				SetDirTable(m_DirTable,ds.Tables[0]);
			else
				MessageBox.Show(sErrInfo);
			// The style is named after the table before the binding, which picks the style by name
			// (Mono does not pick it up when the name is set afterwards).
			m_TableStyle.MappingName=m_DirTable.TableName;
			dataGrid.SetDataBinding(m_DirTable.DefaultView,null);
			m_DirTable.DefaultView.AllowEdit=true;
			m_DirTable.DefaultView.AllowNew=false;
			m_DirTable.DefaultView.AllowDelete=false;
			// The view filter is live, so rows later put in state 删 by ProofAdded disappear too.
			m_DirTable.DefaultView.RowFilter="状态<>'删'";
		}
		private void RefreshOrgDir()
		{
			// Called only from the refresh buttons, so the top grid fills only when one is
			// clicked.
			if (!this.ShowOrgGrid)
				return;
			string sErrInfo;
			DataSet ds=Common.Global.Request.QueryList(m_sQuery,out sErrInfo,Common.Global.OperatorNo,Common.Global.OperatorPostClassNo);
			// On failure the previous binding is left in place.
			if (ds==null)
				return;
			DataTable dt=ds.Tables[0];

			dataGrid1.TableStyles.Clear();
			dataGrid1.TableStyles.Add(GetTableStyle(dt));

			dataGrid1.SetDataBinding(dt.DefaultView,null);
			dt.DefaultView.AllowEdit=false;
			dt.DefaultView.AllowNew=false;
			dt.DefaultView.AllowDelete=false;
		}
		private DataTable DirTable(XmlNodeList nodes)
		{
			DataTable dt = new DataTable("目录");
			DataColumn dc;
			foreach(XmlNode node in nodes)
			{
				XmlElement el=(XmlElement)node;
				string sColumnName=el.GetAttribute("名");
				// Columns.Add(name) makes string columns, so every m_DirTable value is text.
				dc = dt.Columns.Add(sColumnName);
				dc.ExtendedProperties["uri"] = el.GetAttribute("uri");
			}
			// The template's 目录 columns must include the number column, since Rows.Find in
			// EditDirRow depends on this key.
			dt.PrimaryKey = new DataColumn[] { dt.Columns[csColumnNameNo] };
			return dt;
		}
		private void SetDirTable(DataTable dtDir,DataTable dtData)
		{
			DataRow dr;
			foreach(DataRow drData in dtData.Rows)
			{
				XmlDocument xmlTemplate = new XmlDocument();
				// Each returned row carries the proof's XML in 目录 and its state in 状态.
				xmlTemplate.LoadXml((string)drData["目录"]);
				dr=dtDir.NewRow();
				SetDirDataRow(dr,(string)drData[csColumnNameState],xmlTemplate.DocumentElement);
				dtDir.Rows.Add(dr);
			}
		}

		private void SetDirDataRow(DataRow dr,string sProofState,XmlElement el)
		{
			foreach(DataColumn dc in dr.Table.Columns)
			{
				string sUri=(string)dc.ExtendedProperties["uri"];
				// Every column without a uri takes the state, not only the state column.
				if (sUri==""|| sUri==null)
				{
					dr[dc]=sProofState;
					continue;
				}
				XmlNode node=el.SelectSingleNode(sUri);
				// An absent node leaves the cell untouched: DBNull on a new row, the old value on
				// an existing one.
				if (node==null)
				{
					continue;
				}
				// XmlNode.Value is null for elements, so uri paths should select attributes or
				// text nodes.
				dr[dc]=node.Value;
			}
		}

		private void DateChanged(object sender, System.EventArgs e)
		{
			RefreshDir();
		}
		private string SelectedProofNo
		{
			get
			{
				DataView dv=(DataView)m_DirTable.DefaultView;
				// CurrentRowIndex indexes the bound DefaultView, so it follows the view's filtered
				// order.
				int nIndex=dataGrid.CurrentRowIndex;
				string sProofNo=dv[nIndex][csColumnNameNo].ToString();
				return sProofNo;
			}
		}
		private string SelectedProofState
		{
			get
			{
				DataView dv=(DataView)m_DirTable.DefaultView;
				int nIndex=dataGrid.CurrentRowIndex;
				return (string)dv[nIndex][csColumnNameState];
			}
		}
		private void ShowDetail(DataView dv,int nIndex)
		{
			if (m_bProcessFlag)
				return;
			if (nIndex<0)
				return;
			if (m_Form==null)
				return;
			// Cleared after the catch, so an exception from the form does not leave the guard set.
			m_bProcessFlag=true;
			try
			{
				m_Form.Owner=ParentForm;
				string sErrInfo;
				string sProofXml;
				string sProofNo=dv[nIndex][csColumnNameNo].ToString();
				if (Common.Global.Request.ProofGet(
					sProofNo,
					out sProofXml,
					out sErrInfo))
				{
					string sProofState=(string)dv[nIndex][csColumnNameState];
					// The handler is attached only while ShowProof runs, so only changes made
					// during that call reach the directory.
					m_Form.ProofAdded+=new ProofAddedDelegate(this.ProofAdded);
					m_Form.ShowProof(sProofXml,sProofState);
					m_Form.ProofAdded-=new ProofAddedDelegate(this.ProofAdded);
				}
				else
					MessageBox.Show(this,"获取单据时出现错误: "+sErrInfo);
			}
			catch (Exception err)
			{
				MessageBox.Show(this,"显示单据时出现错误: "+err.Message);
			}
			m_bProcessFlag=false;
		}
		//===========================================
		private void AddDirRow(string sProofState,XmlElement el)
		{
			DataRow dr=m_DirTable.NewRow();
			dr[csColumnNameState]=sProofState;
			foreach(DataColumn dc in m_DirTable.Columns)
			{
				string sUri=dc.ExtendedProperties["uri"].ToString();
				if (sUri=="")
					continue;
				XmlNode node=el.SelectSingleNode(sUri);
				if (node==null)
				{
					continue;
				}
				dr[dc]=node.Value;
			}
			// Mono's DataGrid locks its current cell for good when the first row comes into a list
			// that takes no new rows, so new rows are allowed while it comes in (as in ProofAdded).
			m_DirTable.DefaultView.AllowNew=true;
			m_DirTable.Rows.Add(dr);
			m_DirTable.DefaultView.AllowNew=false;
		}
		private void EditDirRow(string sProofState,XmlElement el)
		{
			// Numbers not in the table are appended through AddDirRow; known ones are updated in
			// place by SetDirDataRow.
			string sIndex=el.GetAttribute(csColumnNameNo);
			DataRow dr=m_DirTable.Rows.Find(sIndex);
			if (dr==null)
			{
				AddDirRow(sProofState,el);
				return;
			}
			SetDirDataRow(dr,sProofState,el);
		}

		private void buttonNew_Click(object sender, System.EventArgs e)
		{
			NewProof(false);
		}
		private void ProofAdded(string sProofState,string sProofXml,bool bDelFlag)
		{
			if (m_DirTable==null) 
				return;
			if (sProofXml==null||sProofXml=="")
				return;
			XmlDocument docAdd = new XmlDocument();
			try
			{
				docAdd.LoadXml(sProofXml);
			}
			catch
			{
				return;
			}
			// Each element child of the root describes one proof; whitespace and comment nodes are
			// skipped, and invalid XML is ignored.
			foreach(XmlNode node in docAdd.DocumentElement.ChildNodes)
			{
				if (node.NodeType!=XmlNodeType.Element)
					continue;
				EditDirRow(sProofState,(XmlElement)node);
			}
			if (!m_bShowOrgGrid)
				return;
			// Only a true bDelFlag removes the source row recorded by NewProof from the top grid.
			if (!bDelFlag)
				return;
			DataView dv=(DataView)dataGrid1.DataSource;
			// The source row is removed once: saving and then auditing both report it used up.
			if (dv==null || m_nOrgIndex<0)
				return;
			dv.AllowDelete=true;
			// Mono's DataGrid locks its current cell for good when its last row goes from a list
			// that takes no new rows, so new rows are allowed while the row goes.
			dv.AllowNew=true;
			DataRowView drv=dv[m_nOrgIndex];
			drv.Delete();
			// AcceptChanges removes the deleted row from the table instead of leaving it marked
			// deleted.
			dv.Table.AcceptChanges();
			dv.AllowNew=false;
			m_nOrgIndex=-1;
			dv.AllowDelete=false;
		}
		private void Control_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Setting the date fires ValueChanged and so RefreshDir, which returns early if no
				// template is loaded.
				dateTimePicker1.Value=Common.Global.LogDate;
				XmlDocument docSettings=Common.Global.XmlTempSettings;
				XmlElement el=(XmlElement)docSettings.DocumentElement.SelectSingleNode("目录窗口竖分隔");
				if (el==null)
				{
					// A new element has no 比率, so int.Parse throws and the catch keeps the
					// designer's split.
					el=docSettings.CreateElement("目录窗口竖分隔");
					docSettings.DocumentElement.AppendChild(el);
				}
				int nPercent=int.Parse(el.GetAttribute("比率"));
				if (nPercent<10)
					nPercent=10;
				if (nPercent>90)
					nPercent=90;
				// E.g. 40 with a control height of 400 gives a split position of 160; values are
				// clamped to 10 to 90 first.
				splitter1.SplitPosition=nPercent*Height/100;
				NoNewButton();
			}
			catch
			{
			}
		}

		private void dataGrid_DoubleClick(object sender, System.EventArgs e)
		{
			if (dataGrid.CurrentRowIndex<0)
				return;
			ShowDetail((DataView)m_DirTable.DefaultView,dataGrid.CurrentRowIndex);
		}

		private void SrcDataGrid_DoubleClick(object sender, System.EventArgs e)
		{
			this.NewProof(true);
		}
		//==========================================
		private string OrgProofNo
		{
			get
			{
				if (!m_bShowOrgGrid)
					return "";
				// The getter also stores the current row in m_nOrgIndex, which ProofAdded later
				// uses; NewProof must read it before showing the form.
				m_nOrgIndex=dataGrid1.CurrentRowIndex;
				if (m_nOrgIndex<0)
					return "";
				DataView dv=(DataView)dataGrid1.DataSource;
				if (dv==null)
					return "";
				return dv[m_nOrgIndex][m_sSourceNoColumnName].ToString();
			}
		}
		private void NewProof(bool srcFlag)
		{
			if (m_bProcessFlag)
				return;
			if (m_Form==null)
				return;
			m_sOrgProofNo=OrgProofNo;
			//无论是否强制整单处理，新开单据都需要选择另一个页面
			if (this.m_bShowOrgGrid)
				if (m_sOrgProofNo==null || m_sOrgProofNo.Trim().Length==0)
					return;
			m_bProcessFlag=true;
			try
			{
				m_Form.Owner=ParentForm;
				m_Form.ProofAdded+=new ProofAddedDelegate(this.ProofAdded);
				m_Form.NewProof(m_sOrgProofNo);
				m_Form.ProofAdded-=new ProofAddedDelegate(this.ProofAdded);
				// Resetting to LogDate fires RefreshDir only if the picker's value actually
				// changes.
				dateTimePicker1.Value=Common.Global.LogDate;
			}
			catch (Exception err)
			{
				MessageBox.Show(this,err.Message);
			}
			m_bProcessFlag=false;
		}
		private bool ShowOrgGrid
		{
			get
			{
				return m_bShowOrgGrid;
			}
			set
			{
				m_bShowOrgGrid=value;
				panelTop.Visible=value;
				splitter1.Visible=value;
				// When the top panel is hidden its header goes with it, so button1 and
				// buttonRefresh1 in the bottom header take over.
				button1.Visible=this.m_bNewButtonVisible && (!value);
				buttonNew.Visible =this.m_bNewButtonVisible && value;
				buttonRefresh1.Visible =!value;
			}
		}

		private void dateTimePicker1_ValueChanged(object sender, System.EventArgs e)
		{
			RefreshDir();
		}
		private void panelTop_SizeChanged(object sender, System.EventArgs e)
		{
			// A zero height would give a zero split position, so the resize is ignored then.
			if (Height==0)
				return;
			XmlDocument docSettings=Common.Global.XmlTempSettings;
			XmlElement el=(XmlElement)docSettings.DocumentElement.SelectSingleNode("目录窗口竖分隔");
			if (el!=null)
			{
				if (panelTop.Height>0)
				{
					// Integer division: a top of 150 and bottom of 250 give 15000/400 = 37; the
					// result is saved for Control_Load to read.
					int nPercent=(panelTop.Height*100) / (panelTop.Height+panelBottom.Height);
					if (nPercent<10)
						nPercent=10;
					if (nPercent>90)
						nPercent=90;
					splitter1.SplitPosition=nPercent*Height/100;
					el.SetAttribute("比率",nPercent.ToString());
				}
			}
		}

		private void menuItemDeleteProof_Click(object sender, System.EventArgs e)
		{
			if (dataGrid.CurrentRowIndex<0)
				return;
			string sState=SelectedProofState;
			// Proofs in state 审 or 收 are refused before asking; the confirmation then defaults to
			// its second button.
			if (sState=="审" || sState=="收")
			{
				MessageBox.Show(FindForm(),"此单据不能删除.");
				return;
			}
			DialogResult dr=MessageBox.Show(this,"是否确定删除当前单据?\n\n","提醒",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
			switch (dr)
			{
				case DialogResult.Yes:
					break;
				default:
					return;
			}
			//------------------------------------------------------
			string sErrInfo;
			XmlDocument docProof=new XmlDocument();
			// The delete request is a 单据组 holding one 项 that carries the proof number.
			docProof.LoadXml("<单据组><项/></单据组>");
			XmlElement elProof=(XmlElement)docProof.DocumentElement.FirstChild;
			string sProofNo=SelectedProofNo;
			elProof.SetAttribute(csColumnNameNo,sProofNo);
			if (!Common.Global.Request.ProofDelete(docProof.OuterXml,out sErrInfo))
				MessageBox.Show(FindForm(),sErrInfo);
			else
			{
				//视情况决定是否执行删除Sql
				if (m_XmlTemplate!=null)
				{
					XmlElement elDel=(XmlElement)m_XmlTemplate.SelectSingleNode("删除");
					if (elDel!=null)
					{
						string sDelSql=elDel.GetAttribute("Sql");
						// {0} in the template's 删除 Sql is replaced by the quoted-escaped number;
						// the result of this second call is not checked.
						sDelSql=sDelSql.Replace("{0}",SqlText(sProofNo));
						Common.Global.Request.ExecuteSQLQuery(sDelSql,out sErrInfo);
					}
				}
				RefreshDir();
			}
		}

		private void SearchProof(DataGrid dg,string sFilter)
		{
			string strFilter="";
			char[] seps={';'};
			DataView dv=(DataView)dg.DataSource;
			// The text is split on ';' into at most 51 terms; term i applies to the grid's i-th
			// column style, so ab;;5 filters the first column, skips the second and filters the
			// third.
			string[] sIndex=sFilter.Split(seps,51);
			for (int i=0;i<sIndex.Length;i++)
			{
				if (i >= dv.Table.Columns.Count)
				{
					break;
				}

				string strKey=sIndex[i];
				if (strKey.Trim()=="")
				{
					continue;
				}
                string sColumnName = dg.TableStyles[0].GridColumnStyles[i].MappingName;
				DataColumn dc=dv.Table.Columns[sColumnName];

                if (strFilter.Trim()!="")
                    strFilter+=" And ";
                // Text and date columns match with Like '*term*'; other types compare equal to the
                // raw term.
                if (dc.DataType==typeof(System.String))
                    strFilter+=dc.ColumnName+" Like '*"+strKey.Replace("'","''")+"*' ";
                else if (dc.DataType==typeof(System.DateTime))
                    strFilter+=dc.ColumnName+" Like '*"+strKey.Replace("'","''")+"*' ";
                else
                    strFilter+=dc.ColumnName+" ="+strKey+" ";
			}
			try
			{
				dv.RowFilter=strFilter;
			}
			catch (Exception err)
			{
				// A term the RowFilter syntax rejects is reported and the previous filter stays.
				MessageBox.Show(this,err.Message);
			}
		}

		private void textBoxSearch_Leave(object sender, System.EventArgs e)
		{
			this.SearchProof1();
		}
		private void SearchProof1()
		{
			string sFilter=textBoxSearch.Text.Trim();
			// Leaving the box or pressing Enter again with the same text does not refilter.
			if (sFilter==m_sFilter)
				return;
			DataView dv=(DataView)dataGrid1.DataSource;
			if (dv==null)
				return;
			if (sFilter=="")
				dv.RowFilter="";
			else
				SearchProof(dataGrid1,sFilter);
			m_sFilter=sFilter;
			// Moves the current row to 0 when the old index is past the table's row count, then
			// focuses the grid.
			if (dataGrid1.CurrentRowIndex>=dv.Table.Rows.Count)
				dataGrid1.CurrentRowIndex=0;
			dataGrid1.Select();
		}

		private void textBoxSearch1_Leave(object sender, System.EventArgs e)
		{
			this.SearchProof2();
		}
		private void SearchProof2()
		{
			string sFilter=textBoxSearch1.Text.Trim();
			if (sFilter==m_sFilter1)
				return;
			DataView dv=(DataView)dataGrid.DataSource;
			if (dv==null)
				return;
			if (sFilter=="")
				dv.RowFilter="";
			else
				SearchProof(dataGrid,sFilter);
			m_sFilter1=sFilter;
			if (dataGrid.CurrentRowIndex>=dv.Table.Rows.Count)
				dataGrid.CurrentRowIndex=0;
			dataGrid.Select();
		}

		private void buttonSearch_Click(object sender, EventArgs e)
		{
			// Clears the top box, its filter and the stored text so the next search compares
			// against an empty string.
			textBoxSearch.Text="";
			DataView dv=(DataView)dataGrid1.DataSource;
			if (dv!=null)
				dv.RowFilter="";
			m_sFilter="";
		}

		private void buttonSearch1_Click(object sender, EventArgs e)
		{
			textBoxSearch1.Text="";
			DataView dv=(DataView)dataGrid.DataSource;
			if (dv!=null)
				dv.RowFilter="";
			m_sFilter1="";
		}

		private void XDirProof_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Enter:
					// Wired to both boxes and the control itself, so Enter applies the filter of
					// whichever box has focus.
					if (ActiveControl==textBoxSearch)
						SearchProof1();
					if (ActiveControl==textBoxSearch1)
						SearchProof2();
					break;
			}
		}

		private void buttonRefresh_Click(object sender, System.EventArgs e)
		{
			RefreshOrgDir();
			RefreshDir();
			// Both grids were reloaded unfiltered, so the boxes and stored filters are cleared to
			// match.
			textBoxSearch.Text = "";
			m_sFilter="";
			textBoxSearch1.Text = "";
			m_sFilter1="";
		}

		private void menuItemPrint_Click(object sender, System.EventArgs e)
		{
			//------------------------------------------------------------
			if (m_XmlTemplate==null)
				return;
			// May be null when the template has no 打印 element; it is passed on as is.
			XmlElement elTemplate=(XmlElement)m_XmlTemplate.SelectSingleNode("打印");
			//---------------------------------------------------------------
			DataView dv=(DataView)dataGrid.DataSource;
			if (dv == null)
				return;
			bool bNoneSelected=true;
			for (int i=0;i<dv.Count;i++)
				if (dataGrid.IsSelected(i)) bNoneSelected=false;
			for (int i=0;i<dv.Count;i++)
			{
				// With nothing selected the current row is printed, so a single row can be printed
				// without selecting it; otherwise only the selected rows are.
				if ((!dataGrid.IsSelected(i))&&!(bNoneSelected&&i==dataGrid.CurrentRowIndex))
					continue;
				DataRow dr=dv[i].Row;
				PrintProof(dr,elTemplate);
			}
		}
		private void PrintProof(DataRow mDr,XmlElement elTemplate)
		{
			try
			{
				string sErrInfo;
				string sProofXml;
				// Fetches the full proof by number and calls ShowPrintDialog once for each printed
				// row.
				string sProofNo=mDr[csColumnNameNo].ToString();
				if (Common.Global.Request.ProofGet(
					sProofNo,
					out sProofXml,
					out sErrInfo))
				{
					XmlDocument doc=new XmlDocument();
					doc.LoadXml(sProofXml);
					Common.Print.ShowPrintDialog(elTemplate, doc);
				}
				else
					MessageBox.Show(this,"获取单据时出现错误: "+sErrInfo);
			}
			catch (Exception err)
			{
				MessageBox.Show(this,"打印单据时出现错误: "+err.Message);
			}
		}
	}
}
