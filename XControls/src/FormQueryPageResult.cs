/*
 * Shows a paged query result in a read-only grid. Setting QueryTemplate loads an XML query
 * template that must contain a 分页查询 section, then runs a row-count query, an optional totals query
 * and the first-page query through Global.Request. Each fetched page is cached as a table named
 * "PageN" in one DataSet. The next page is requested with order-key values copied from the last
 * row of the newest page, and earlier pages are served from the cache. Save, print and the status
 * line all work on the page currently bound to the grid, with Title and ParamValues supplying
 * header text for both screen and output.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.IO;
using System.Xml;
using Common;

namespace XControls
{
	public class FormQueryPageResult : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton toolBarButtonSave;
		private System.Windows.Forms.ToolBarButton toolBarButtonPrint;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Panel panelTitle;
		private System.Windows.Forms.Label labelTitle;
		private Line line1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelToday;
		private System.Windows.Forms.Label labelSum;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Label lLineSum;
		private System.Windows.Forms.ToolBarButton toolBarButtonFirst;
		private System.Windows.Forms.ToolBarButton toolBarButtonNext;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;

		public FormQueryPageResult()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// The log date from Global is shown in the header and written as 查询日期 into the saved
			// or printed XML.
			m_Date = Global.LogDate;
			labelToday.Text = m_Date.ToString("yyyy年MM月dd日");
			// Stays true unless a query in QueryTemplate fails, in which case ReturnStr holds the
			// error text and command. Callers should check both after setting the template.
			m_bReturnFlag = true;
			m_sReturnStr = "";
			// Holds one table per fetched page, named "Page1", "Page2" and so on. Page numbers are
			// 1-based, and 0 means nothing has been loaded yet.
			m_datReport = new DataSet("报表");
			m_nCurrentPage = 0;
			m_nSelectPage = 0;
			m_nReportCount = 0;
			m_nTotalPages = 0;
			m_xmlQueryTemplate = new XmlDocument();
			// A null value here makes PrintResult build a layout from the grid's current columns.
			m_xmlPrintTemplate = null;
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



		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormQueryPageResult));
			this.dataGrid1 = new System.Windows.Forms.DataGrid();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarButtonSave = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonPrint = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonFirst = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonPrev = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonNext = new System.Windows.Forms.ToolBarButton();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.panelTitle = new System.Windows.Forms.Panel();
			this.line1 = new XControls.Line();
			this.label2 = new System.Windows.Forms.Label();
			this.labelToday = new System.Windows.Forms.Label();
			this.labelTitle = new System.Windows.Forms.Label();
			this.labelSum = new System.Windows.Forms.Label();
			this.lLineSum = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			this.panelTitle.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataGrid1
			// 
			this.dataGrid1.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGrid1.CaptionVisible = false;
			this.dataGrid1.DataMember = "";
			this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid1.Location = new System.Drawing.Point(0, 64);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.ReadOnly = true;
			this.dataGrid1.Size = new System.Drawing.Size(592, 277);
			this.dataGrid1.TabIndex = 0;
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.toolBarButtonSave,
																						this.toolBarButtonPrint,
																						this.toolBarButtonFirst,
																						this.toolBarButtonPrev,
																						this.toolBarButtonNext});
			this.toolBar1.ButtonSize = new System.Drawing.Size(51, 0);
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageList1;
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(592, 25);
			this.toolBar1.TabIndex = 1;
			this.toolBar1.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// toolBarButtonSave
			// 
			this.toolBarButtonSave.ImageIndex = 0;
			this.toolBarButtonSave.Text = "保存";
			this.toolBarButtonSave.ToolTipText = "按格式保存查询结果";
			// 
			// toolBarButtonPrint
			// 
			this.toolBarButtonPrint.ImageIndex = 1;
			this.toolBarButtonPrint.Text = "打印";
			this.toolBarButtonPrint.ToolTipText = "打印查询结果";
			// 
			// toolBarButtonFirst
			// 
			this.toolBarButtonFirst.ImageIndex = 4;
			this.toolBarButtonFirst.Text = "首页";
			this.toolBarButtonFirst.ToolTipText = "查询结果翻到第一页";
			// 
			// toolBarButtonPrev
			// 
			this.toolBarButtonPrev.ImageIndex = 5;
			this.toolBarButtonPrev.Text = "上页";
			this.toolBarButtonPrev.ToolTipText = "查询结果翻到上一页";
			// 
			// toolBarButtonNext
			// 
			this.toolBarButtonNext.ImageIndex = 6;
			this.toolBarButtonNext.Text = "下页";
			this.toolBarButtonNext.ToolTipText = "查询结果翻到下一页";
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.FileName = "doc1";
			// 
			// panelTitle
			// 
			this.panelTitle.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.line1,
																					 this.label2,
																					 this.labelToday,
																					 this.labelTitle});
			this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTitle.Location = new System.Drawing.Point(0, 25);
			this.panelTitle.Name = "panelTitle";
			this.panelTitle.Size = new System.Drawing.Size(592, 39);
			this.panelTitle.TabIndex = 3;
			// 
			// line1
			// 
			this.line1.Dock = System.Windows.Forms.DockStyle.Top;
			this.line1.Enabled = false;
			this.line1.Name = "line1";
			this.line1.Size = new System.Drawing.Size(592, 2);
			this.line1.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(440, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 2;
			this.label2.Text = "查询日期";
			// 
			// labelToday
			// 
			this.labelToday.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.labelToday.AutoSize = true;
			this.labelToday.Location = new System.Drawing.Point(496, 16);
			this.labelToday.Name = "labelToday";
			this.labelToday.Size = new System.Drawing.Size(29, 14);
			this.labelToday.TabIndex = 1;
			this.labelToday.Text = "日期";
			// 
			// labelTitle
			// 
			this.labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelTitle.Font = new System.Drawing.Font("隶书", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(432, 40);
			this.labelTitle.TabIndex = 0;
			this.labelTitle.Text = "标题";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelSum
			// 
			this.labelSum.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.labelSum.Location = new System.Drawing.Point(0, 341);
			this.labelSum.Name = "labelSum";
			this.labelSum.Size = new System.Drawing.Size(592, 32);
			this.labelSum.TabIndex = 4;
			this.labelSum.Text = "合计";
			this.labelSum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lLineSum
			// 
			this.lLineSum.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.lLineSum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lLineSum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lLineSum.Location = new System.Drawing.Point(1, 355);
			this.lLineSum.Name = "lLineSum";
			this.lLineSum.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lLineSum.Size = new System.Drawing.Size(175, 18);
			this.lLineSum.TabIndex = 40;
			this.lLineSum.Text = "共 0 行 第 1∕1 页";
			this.lLineSum.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.lLineSum.Visible = false;
			// 
			// FormQueryPageResult
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(592, 373);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lLineSum,
																		  this.dataGrid1,
																		  this.labelSum,
																		  this.panelTitle,
																		  this.toolBar1});
			this.MinimumSize = new System.Drawing.Size(600, 400);
			this.Name = "FormQueryPageResult";
			this.Text = "查询结果";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
			this.Load += new System.EventHandler(this.Form_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			this.panelTitle.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region 属性：报表的标题
		private string m_sTitle;
		/// <summary>
		/// Write-only. It sets the window caption to a prefix plus the title and fills the header
		/// label; m_sTitle is also read by the print header and XmlDoc.
		/// </summary>
		public string Title
		{
			set
			{
				m_sTitle = value;
				this.Text = "查询结果-"+m_sTitle;
				labelTitle.Text = m_sTitle;
			}
		}
		#endregion

		#region 属性：报表的参数
		private XmlDocument m_ParamValues;
		public XmlDocument ParamValues
		{
			set
			{
				m_ParamValues = value;
				if(m_ParamValues == null) return;
				if(m_ParamValues.DocumentElement.ChildNodes==null) return;
				// Grows the header by one 24-pixel row per pair of parameters. For example, 5
				// children give (5+1)/2 = 3 rows, which is 72 pixels.
				panelTitle.Height += (m_ParamValues.DocumentElement.ChildNodes.Count+1)/2*24;
				int x = 8;
				// Starts one row above the title's bottom, so the first even item's +24 places it
				// just under the title.
				int y = labelTitle.Height - 24;
				int n = 0;
				// Every child must be an element, because the foreach casts each child node to
				// XmlElement.
				foreach(XmlElement el in m_ParamValues.DocumentElement.ChildNodes)
				{
					// Even-indexed items start a new row in the left column; odd ones go in the
					// right column at half the panel width plus 8. Items 0 and 1 share the first
					// row, and items 2 and 3 sit 24 pixels lower.
					if(n%2==0)
					{
						y+=24;
						x = 8;
					}
					else
						x = panelTitle.Width / 2 + 8;
					AddParamLabel(x,y,el);
					n++;
				}
			}
		}
		#endregion

		#region 属性：报表的日期
		private DateTime m_Date;
		#endregion

		private XmlDocument m_xmlQueryTemplate;
		/// <summary>
		/// The template's 分页查询 element. Its presence is what marks the template as pageable.
		/// </summary>
		private XmlElement m_xmlPageTemplate;	//查询
		private XmlElement m_xmlPrintTemplate;	//打印格式
		private PageQuery m_pageQuery;

		private bool m_bReturnFlag;
		public bool ReturnFlag { get {return m_bReturnFlag;} }

		private string m_sReturnStr;
		public string ReturnStr { get {return m_sReturnStr;} }

		private DataSet m_datReport;

		/// <summary>
		/// Page on screen. m_nSelectPage is the highest page fetched so far, so pages
		/// 1..m_nSelectPage are cached. m_nReportCount is the total row count from the count query.
		/// </summary>
		private int m_nCurrentPage;
		private int m_nSelectPage;
		private int m_nReportCount;
		private System.Windows.Forms.ToolBarButton toolBarButtonPrev;
		/// <summary>
		/// Ceiling of row count over page size, computed in QueryTemplate.
		/// </summary>
		private int m_nTotalPages;

		#region 属性：查询结果的合计项
		private string m_sSumFields;
		public string SumFields
		{
			set { m_sSumFields = value;}
		}
		#endregion

		#region 属性：查询模板
		public string QueryTemplate
		{
			set
			{
				// Throws XmlException on malformed text. Set this only once per form, because a
				// second pass would add another "Page1" table, which the DataSet rejects.
				m_xmlQueryTemplate.LoadXml(value);
				m_xmlPageTemplate = m_xmlQueryTemplate.DocumentElement["分页查询"];
				if(m_xmlPageTemplate == null)
				{
					m_bReturnFlag = false;
					m_sReturnStr = "模板不是分页查询";
					return;
				}

				// The ORDER key parameters are appended to 参数定义 before PageQuery is built, so they
				// are part of the element it receives. SetPageParamters fills them in later.
				MakePageParamters();
				m_pageQuery = new PageQuery(m_xmlQueryTemplate.DocumentElement);

				string sError;
				string sCommand;

				// The wait cursor is shown only while the request runs, and the previous cursor is
				// put back afterwards.
				Cursor cur = Cursor.Current; 
				Cursor.Current = Cursors.WaitCursor;
				sCommand = m_pageQuery.PageCountCommandText();
				DataSet ds = Global.Request.ExecuteSQLQuery(sCommand,out sError);
				Cursor.Current = cur;
				if(ds != null)
				{
					if(ds.Tables[0].Rows.Count>0)
					{
						DataRow dr = ds.Tables[0].Rows[0];
						// The first column of the count result must be a boxed Int32, or the cast
						// throws. For example, 45 rows with a page size of 20 give 45/20 = 2 plus
						// 1 for the remainder of 5, so 3 pages. An empty result leaves both counts
						// at 0.
						m_nReportCount = (int)dr[0];
						m_nTotalPages = m_nReportCount/m_pageQuery.PageSize();
						if(m_nReportCount%m_pageQuery.PageSize()>0)
							m_nTotalPages++;
					}
				}
				else
				{
					m_bReturnFlag = false;
					m_sReturnStr = sError + "\n" + sCommand;
					return;
				}

				// The totals query is optional and is built by PageQuery from the 合计查询 element.
				// Its failure aborts before the first page is fetched.
				if(m_xmlQueryTemplate.DocumentElement["合计查询"] != null)
				{
					cur = Cursor.Current; 
					Cursor.Current = Cursors.WaitCursor;
					sCommand = m_pageQuery.MakeCommandText(m_xmlQueryTemplate.DocumentElement["合计查询"]);
					ds = Global.Request.ExecuteSQLQuery(sCommand,out sError);
					Cursor.Current = cur;
					if(ds != null)
						SetSumString(ds.Tables[0]);
					else
					{
						m_bReturnFlag = false;
						m_sReturnStr = sError + "\n" + sCommand;
						return;
					}
				}

				// The first page is copied into m_datReport as "Page1". SetPageParamters then
				// records its last row's order keys for the next page request.
				sCommand = m_pageQuery.FirstPageCommandText();
				cur = Cursor.Current; 
				Cursor.Current = Cursors.WaitCursor;
				ds = Global.Request.ExecuteSQLQuery(sCommand,out sError);
				Cursor.Current = cur;
				if(ds != null)
				{
					m_nCurrentPage = 1;
					DataTable dtable1 = ds.Tables[0].Copy();
					dtable1.TableName = "Page1";
					m_datReport.Tables.Add(dtable1);
					DataTable dt = m_datReport.Tables["Page1"];
					SetPageParamters(dt);
					dataGrid1.SetDataBinding(dt,null);
					m_nSelectPage = 1;
				}
				else
				{
					m_bReturnFlag = false;
					m_sReturnStr = sError + "\n" + sCommand;
					return;
				}
				// Must follow the binding, because SetLineSum reads the table now bound to the
				// grid.
				SetLineSum();
			}
		}

		private void MakePageParamters()
		{
			// A missing ORDER clause or one with no 参数 children throws, rather than using the
			// ReturnFlag path.
			XmlElement elOrder = (XmlElement)m_xmlPageTemplate.SelectSingleNode("ORDER");
			if(elOrder == null)
				throw new Exception("分页查询语句中ORDER子句没有定义内容");

			// Creates 参数定义 under the root when the template has none.
			XmlElement elParamters = m_xmlQueryTemplate.DocumentElement["参数定义"];
			if(elParamters == null)
				elParamters = (XmlElement)m_xmlQueryTemplate.DocumentElement.AppendChild(m_xmlQueryTemplate.CreateElement("参数定义"));

			XmlNodeList nlOrder = elOrder.SelectNodes("参数");
			if(nlOrder.Count==0)
				throw new Exception("分页查询语句中ORDER子句没有定义内容");
			// Each ORDER 参数 text names a field. For field "ID", a parameter named "ID_ORDERKEY"
			// with 类型 ORDER and 字段名 "ID" is appended.
			foreach(XmlElement el in nlOrder)
			{
				string sParamName = el.InnerText + "_ORDERKEY";
				XmlElement elParam = m_xmlQueryTemplate.CreateElement("参数");
				elParam.SetAttribute("名称",sParamName);
				elParam.SetAttribute("类型","ORDER");
				elParam.SetAttribute("字段名",el.InnerText);
				elParamters.AppendChild(elParam);
			}
		}

		/// <summary>
		/// Copies the values of the page's last row into every ORDER parameter's inner text, which
		/// is the position the next page continues from. An empty page leaves the previous values
		/// in place. Each 字段名 must be a column of the page, or the row lookup throws.
		/// </summary>
		private void SetPageParamters(DataTable dt)
		{
			if(dt.Rows.Count<=0)
				return;
			DataRow dr = dt.Rows[dt.Rows.Count-1];
			XmlElement elParamters = m_xmlQueryTemplate.DocumentElement["参数定义"];
			XmlNodeList nlParamters = elParamters.SelectNodes("参数");
			string sType;
			foreach(XmlElement el in nlParamters)
			{
				sType = el.GetAttribute("类型");
				if(sType != "ORDER")
					continue;

				string sFiled = el.GetAttribute("字段名");
				// sType is reused here to hold the field value as text; a DBNull value becomes an
				// empty string.
				sType = dr[sFiled].ToString();
				el.InnerText = sType;
			}
		}
		#endregion

		/// <summary>
		/// Adds two auto-sized labels: the 标题 attribute at x and the 值 attribute 80 pixels to its
		/// right. Right-column labels are anchored only to Top, so they are not pinned to the left
		/// edge when the panel resizes.
		/// </summary>
		private void AddParamLabel(int x,int y,XmlElement el)
		{
			//参数项标题
			Label lParamTitle = new Label();
			lParamTitle.AutoSize = true;
			lParamTitle.Left = x;
			lParamTitle.Top = y;
			if(x>panelTitle.Width/2)
				lParamTitle.Anchor = AnchorStyles.Top;
			lParamTitle.Text = el.GetAttribute("标题");
			panelTitle.Controls.Add(lParamTitle);

			//参数项值
			lParamTitle = new Label();
			lParamTitle.AutoSize = true;
			lParamTitle.Left = x+80;
			lParamTitle.Top = y;
			if(x>panelTitle.Width/2)
				lParamTitle.Anchor = AnchorStyles.Top;
			lParamTitle.Text = el.GetAttribute("值");
			panelTitle.Controls.Add(lParamTitle);
		}

		#region 窗口装载和关闭事件
		/// <summary>
		/// Passes the form to Global.LoadPosition on load; Form_Closing passes it to
		/// Global.SavePosition.
		/// </summary>
		private void Form_Load(object sender, System.EventArgs e)
		{
			Global.LoadPosition(this);
		}

		private void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Global.SavePosition(this);
		}
		#endregion


		/// <summary>
		/// Dispatches on the button caption, so changing a button's Text also requires changing the
		/// matching case here.
		/// </summary>
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(e.Button.Text)
			{
				case "保存":
					SaveResult();
					break;
				case "打印":
					PrintResult();
					break;
				case "首页":
					MoveToFirstPage();
					break;
				case "下页":
					MoveToNextPage();
					break;
				case "上页":
					MoveToPrevPage();
					break;
			}
		}

		/// <summary>
		/// Page 1 is always cached once QueryTemplate succeeds, so no query is run here.
		/// </summary>
		private void MoveToFirstPage()
		{
			if(m_nCurrentPage == 1)
				return;
			m_nCurrentPage = 1;
			GetCurrentTable();
		}

		/// <summary>
		/// Only called for page numbers that already have a cached "PageN" table.
		/// </summary>
		private void GetCurrentTable()
		{
			DataTable dt = m_datReport.Tables["Page"+m_nCurrentPage.ToString()];
			dataGrid1.SetDataBinding(dt,null);
			SetLineSum();
		}

		/// <summary>
		/// Cached pages are shown directly. A new query is sent only from the newest fetched page,
		/// because NextPageCommandText relies on the order keys stored from that page. With pages
		/// 1–3 cached, moving from page 2 shows cached page 3, while moving from page 3 fetches
		/// page 4. On failure a message box appears and the counters are unchanged.
		/// </summary>
		private void MoveToNextPage()
		{
			if(m_nCurrentPage>=m_nTotalPages)
				return;
			if(m_nCurrentPage < m_nSelectPage)
			{
				m_nCurrentPage++;
				GetCurrentTable();
			}
			else
			{
				string sError;
				string sCommand = m_pageQuery.NextPageCommandText();
				Cursor cur = Cursor.Current; 
				Cursor.Current = Cursors.WaitCursor;
				DataSet ds = Global.Request.ExecuteSQLQuery(sCommand,out sError);
				Cursor.Current = cur;
				if(ds != null)
				{
					m_nCurrentPage++;
					string sTatleName = "Page"+m_nCurrentPage.ToString();
					DataTable dtable = ds.Tables[0].Copy();
					dtable.TableName = sTatleName;
					m_datReport.Tables.Add(dtable);
					DataTable dt = m_datReport.Tables[sTatleName];
					SetPageParamters(dt);
					dataGrid1.SetDataBinding(dt,null);
					m_nSelectPage++;
					SetLineSum();
				}
				else
					MessageBox.Show(this,sError + "\r\n" + sCommand,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Earlier pages are always cached, so moving back never queries.
		/// </summary>
		private void MoveToPrevPage()
		{
			if(m_nCurrentPage == 1)
				return;
			m_nCurrentPage --;
			GetCurrentTable();
		}

		/// <summary>
		/// Save, print and the status line all read the page currently bound to the grid, not the
		/// whole result.
		/// </summary>
		public DataTable DataTable
		{
			get { return (DataTable)dataGrid1.DataSource; }
			set { dataGrid1.SetDataBinding(value,null); }
		}

		/// <summary>
		/// Produces, for example, "共 20/45 项 第 1/3 页 " followed by the totals text. Here 20 is the
		/// row count of this page and 45 is the overall count.
		/// </summary>
		private void SetLineSum()
		{
			labelSum.Text = "共 " + DataTable.Rows.Count.ToString() + "/" + m_nReportCount.ToString() +
				" 项 第 " + m_nCurrentPage.ToString() + "/" + m_nTotalPages.ToString() + " 页 " +
				m_sSum + ".";
		}

		/// <summary>
		/// Stays empty when the template has no totals query.
		/// </summary>
		string m_sSum = "";
		private void SetSumString(DataTable dt)
		{
			// Only the first row of the total query is used. Every column must parse as a decimal,
			// or decimal.Parse throws; a null total (a sum over no rows) counts as 0.
			if(dt.Rows.Count == 0)
				return;
			// A column 金额 with the value 1234.5 appends "金额：1234.50" followed by two full-width
			// spaces.
			m_sSum = " 【合计】 ";
			DataRow dr = dt.Rows[0];
			decimal dValue;
			foreach(DataColumn dc in dt.Columns)
			{
				dValue = dr[dc] == DBNull.Value ? 0 : decimal.Parse(dr[dc].ToString());
				m_sSum += dc.ColumnName + "：" + dValue.ToString("0.00") + "　　";
			}
		}

		#region 打印功能
		/// <summary>
		/// Print units: each row is 6 high. The page width is recomputed from the columns before
		/// the layout sections are built.
		/// </summary>
		int m_nPrintRowHeight = 6;
		int m_nPageWidth = 180;
		/// <summary>
		/// Sums column widths as the first row's on-screen cell width divided by 3, or 20 per
		/// column when the page has no rows. Screen widths of 75 and 120 give 25 + 40 = 65. It then
		/// appends 报表头, 表头, 表体, 报表尾 and 页脚 in that order.
		/// </summary>
		private XmlDocument CreatePrintTemplate
		{
			get
			{
				XmlDocument xml = new XmlDocument();
				xml.LoadXml("<打印模板 版本='1.0'/>");
				m_nPageWidth = 0;
				for(int i=0;i<DataTable.Columns.Count;i++)
				{
					DataColumn dc = DataTable.Columns[i];
					int w;
					if(DataTable.Rows.Count==0)
						w = 20;
					else
					{
						Rectangle rect = dataGrid1.GetCellBounds(0,i);
						w = ScreenToPage(rect.Width);
					}
					m_nPageWidth += w;
				}

				TemplateReportHead(xml);
				TemplatePageHead(xml);
				TemplateTableDetail(xml);
				TemplatePageFoot(xml);
				TemplateReportFoot(xml);

				return xml;
			}
		}

		/// <summary>
		/// Integer division, so 100 pixels becomes 33.
		/// </summary>
		private int ScreenToPage(int x)
		{
			return (int)(x/3);
		}

		/// <summary>
		/// Appends a 文 element with left, top, width and height attributes and the given text.
		/// </summary>
		private static XmlElement AddTextElement(XmlElement parent,int nLeft,int nTop,int nWidth,int nHeight,string sText)
		{
			XmlElement el = parent.OwnerDocument.CreateElement("文");
			parent.AppendChild(el);
			el.SetAttribute("左",nLeft.ToString());
			el.SetAttribute("上",nTop.ToString());
			el.SetAttribute("宽",nWidth.ToString());
			el.SetAttribute("高",nHeight.ToString());
			el.InnerText = sText;
			return el;
		}

		/// <summary>
		/// bLine selects 横线 over 竖线. The left position is a double so lines can sit half a unit off
		/// the cell edges.
		/// </summary>
		private static XmlElement AddLineElement(XmlElement parent,bool bLine,double nLeft,int nTop,string nSize,int nLength)
		{
			string sType;
			if(bLine)
				sType = "横线";
			else
				sType = "竖线";
			XmlElement el = parent.OwnerDocument.CreateElement(sType);
			parent.AppendChild(el);
			el.SetAttribute("左",nLeft.ToString());
			el.SetAttribute("上",nTop.ToString());
			el.SetAttribute("粗",nSize.ToString());
			el.SetAttribute("长",nLength.ToString());
			return el;
		}

		private void TemplateReportHead(XmlDocument xml)
		{
			int y = 15;

			XmlElement elHead = xml.CreateElement("报表头");
			xml.DocumentElement.AppendChild(elHead);
			elHead.SetAttribute("高",y.ToString());
			// 标题
			XmlElement el =  AddTextElement(elHead,0,0,m_nPageWidth,y,m_sTitle);
			el.SetAttribute("对齐","中");
			el.SetAttribute("字体","宋体");
			el.SetAttribute("大小","21.75");
			el.SetAttribute("颜色","Black");

			if(m_ParamValues == null)
				return;
			if(m_ParamValues.DocumentElement.ChildNodes==null)
				return;
			// Height is the title height plus one print row per pair of parameters plus 2. For
			// example, 5 parameters give 15 + 3*6 + 2 = 35.
			int nHeight = y + (m_ParamValues.DocumentElement.ChildNodes.Count+1)/2 * m_nPrintRowHeight + 2;
			elHead.SetAttribute("高",nHeight.ToString());
			int nLeft = 0;
			// Backed off one row so that the first even item's increment lands at 15, just below
			// the title.
			y -= m_nPrintRowHeight;
			int n=0;
			int nTitleWidth = 30;
			foreach(XmlElement el1 in m_ParamValues.DocumentElement.ChildNodes)
			{
				if(n%2==0)
				{
					y += m_nPrintRowHeight;
					nLeft = 0;
				}
				else
					nLeft = m_nPageWidth / 2;

				// The printed label comes from 名称, cut before the first underscore, while the
				// screen uses 标题. For example, "开始_日期" prints as "开始"; an underscore at index 0
				// keeps the whole name.
				string sTemp = el1.GetAttribute("名称");
				int idx = sTemp.IndexOf('_');
				if(idx > 0)
					sTemp = sTemp.Substring(0,idx);
				XmlElement el2 = AddTextElement(elHead,nLeft,y,nTitleWidth,m_nPrintRowHeight,sTemp);
				el2.SetAttribute("字体","宋体");
				el2.SetAttribute("大小","10.5");
				el2.SetAttribute("颜色","Black");
				// The value cell fills the remainder of its half-page column.
				el2 = AddTextElement(elHead,nLeft + nTitleWidth,y,m_nPageWidth / 2 - nTitleWidth,m_nPrintRowHeight,el1.GetAttribute("值"));
				el2.SetAttribute("字体","宋体");
				el2.SetAttribute("大小","10.5");
				el2.SetAttribute("颜色","Black");
				n++;
			}
		}

		private void TemplatePageHead(XmlDocument xml)
		{
			XmlElement elHead = xml.CreateElement("表头");
			xml.DocumentElement.AppendChild(elHead);
			elHead.SetAttribute("高",m_nPrintRowHeight.ToString());

			// 按列显示字段
			int nLeft = 0;
			// The rule starts 0.5 left and is 1 longer than the page, so it meets the vertical
			// lines drawn at -0.5 and at the last column edge +0.5.
			AddLineElement(elHead,true,-0.5,-1,"0.25",m_nPageWidth+1);
			// Column widths are recomputed exactly as in CreatePrintTemplate, so the cells add up
			// to m_nPageWidth.
			for(int i=0;i<DataTable.Columns.Count;i++)
			{
				DataColumn dc = DataTable.Columns[i];
				int w;
				if(DataTable.Rows.Count==0)
					w = 20;
				else
				{
					Rectangle rect = dataGrid1.GetCellBounds(0,i);
					w = ScreenToPage(rect.Width);
				}
				// Draws a vertical line at each column's left edge; the line after the loop closes
				// the right edge.
				AddLineElement(elHead,false,nLeft - 0.5,-1,"0.25",m_nPrintRowHeight);
				XmlElement el = AddTextElement(elHead,nLeft,0,w,m_nPrintRowHeight,dc.ColumnName);
				nLeft += w;
				el.SetAttribute("颜色","Black");
				el.SetAttribute("字体","宋体");
				el.SetAttribute("大小","10.5");
				el.SetAttribute("对齐","中");
			}
			AddLineElement(elHead,false,nLeft + 0.5,-1,"0.25",m_nPrintRowHeight);
			AddLineElement(elHead,true,-0.5,m_nPrintRowHeight-1,"0.25",m_nPageWidth+1);
		}

		private void TemplateTableDetail(XmlDocument xml)
		{
			XmlElement elDetail = xml.CreateElement("表体");
			xml.DocumentElement.AppendChild(elDetail);
			elDetail.SetAttribute("高",m_nPrintRowHeight.ToString());
			// The uri points at each 行 under 明细 in XmlDoc's output. Each cell's "@ColumnName" uri
			// names the row attribute holding that column's value.
			elDetail.SetAttribute("uri","//明细/行");

			// 显示按列显示字段
			int nLeft = 0;
			AddLineElement(elDetail,true,-0.5,-1,"0.25",m_nPageWidth+1);
			for(int i=0;i<DataTable.Columns.Count;i++)
			{
				DataColumn dc = DataTable.Columns[i];
				int w;
				if(DataTable.Rows.Count==0)
					w = 20;
				else
				{
					Rectangle rect = dataGrid1.GetCellBounds(0,i);
					w = ScreenToPage(rect.Width);
				}
				AddLineElement(elDetail,false,nLeft - 0.5,-1,"0.25",m_nPrintRowHeight);
				XmlElement el = AddTextElement(elDetail,nLeft,0,w,m_nPrintRowHeight,"");
				nLeft += w;
				el.SetAttribute("uri",("@" + dc.ColumnName));
				el.SetAttribute("颜色","Black");
				el.SetAttribute("字体","宋体");
				el.SetAttribute("大小","10.5");
				// Decimal columns are right-aligned; other types keep the default alignment.
				if(dc.DataType == typeof(decimal))
					el.SetAttribute("对齐","右");
			}
			AddLineElement(elDetail,false,nLeft + 0.5,-1,"0.25",m_nPrintRowHeight);
			AddLineElement(elDetail,true,-0.5,m_nPrintRowHeight-1,"0.25",m_nPageWidth+1);
		}

		private void TemplatePageFoot(XmlDocument xml)
		{
			XmlElement elFoot = xml.CreateElement("报表尾");
			xml.DocumentElement.AppendChild(elFoot);
			elFoot.SetAttribute("高",(m_nPrintRowHeight*2).ToString());
			// Prints the totals text right-aligned, half a row down in a band two rows high.
			XmlElement el = AddTextElement(elFoot,0,m_nPrintRowHeight/2,m_nPageWidth,m_nPrintRowHeight,m_sSum);
			el.SetAttribute("对齐","右");
		}

		private void TemplateReportFoot(XmlDocument xml)
		{
			XmlElement elFoot = xml.CreateElement("页脚");
			xml.DocumentElement.AppendChild(elFoot);
			elFoot.SetAttribute("高",(m_nPrintRowHeight*2).ToString());
			XmlElement el = AddTextElement(elFoot,0,m_nPrintRowHeight/2,m_nPageWidth,m_nPrintRowHeight,"");
			el.SetAttribute("对齐","右");
			el.SetAttribute("uri","#第N页,共M页");
		}
		#endregion

		#region 保存功能
		/// <summary>
		/// FilterIndex is 1-based: 1 saves XML, while 2 and 3 both save comma-separated text.
		/// </summary>
		private void SaveResult()
		{
			saveFileDialog1.FileName = "查询结果";
			saveFileDialog1.DefaultExt = "xml";
			saveFileDialog1.Filter = "XML Files(*.xml)|*.xml|文本文件(*.txt)|*.txt|All Files(*.*)|*.*";

			DialogResult ret = saveFileDialog1.ShowDialog(this);
			if(ret != DialogResult.OK)
				return;

			switch(saveFileDialog1.FilterIndex)
			{
				case 1:
					SaveResultAsXml(saveFileDialog1.FileName);
					break;
				case 2:
					SaveResultAsText(saveFileDialog1.FileName);
					break;
				case 3:
					SaveResultAsText(saveFileDialog1.FileName);
					break;
			}
		}

		private void SaveResultAsXml(string sFileName)
		{
			XmlDoc.Save(sFileName);
		}

		/// <summary>
		/// Overwrites the file using the system default encoding. It writes a header of column
		/// names, then one line per row, with dates as yyyy-MM-dd and other values trimmed.
		/// </summary>
		private void SaveResultAsText(string sFileName)
		{
			FileStream fs = new FileStream(sFileName,FileMode.Create);
			StreamWriter sw = new StreamWriter(fs,Encoding.Default);
			DataTable dt = DataTable;
			
			int n = 0;
			foreach(DataColumn dc in dt.Columns)
			{
				if(n>0)
					sw.Write(",");
				sw.Write(dc.ColumnName);
				n++;
			}
			sw.WriteLine();

			foreach(DataRow dr in dt.Rows)
			{
				n=0;
				foreach(DataColumn dc in dt.Columns)
				{
					if(n>0)
						sw.Write(",");

					if(dr[dc].GetType() == typeof(DateTime))
						sw.Write(((DateTime)dr[dc]).ToString("yyyy-MM-dd"));
					else
						sw.Write(dr[dc].ToString().Trim());
					n++;
				}
				sw.WriteLine();
			}
			sw.Close();
		}
		#endregion

		#region 打印功能
		/// <summary>
		/// A template set through PrintTemplate wins; otherwise one is built from the grid. The
		/// data is always XmlDoc for the current page.
		/// </summary>
		private void PrintResult()
		{
			if(m_xmlPrintTemplate == null)
			{
				XmlDocument xml = this.CreatePrintTemplate;
				Common.Print.ShowPrintDialog(xml,XmlDoc);
			}
			else
				Common.Print.ShowPrintDialog(m_xmlPrintTemplate,XmlDoc);
		}

		public XmlElement PrintTemplate
		{
			set { m_xmlPrintTemplate = value; }
		}

		/// <summary>
		/// Builds a fresh document on each access. It holds the title, date and operator, a copy of
		/// the parameter document, one 行 per row under 明细 with columns as attributes, and the
		/// trimmed totals text.
		/// </summary>
		private XmlDocument XmlDoc
		{
			get
			{
				XmlDocument xml = new XmlDocument();
				xml.LoadXml("<查询结果/>");

				XmlElement elResult = xml.DocumentElement;
				elResult.SetAttribute("查询名称",m_sTitle);
				elResult.SetAttribute("查询日期",m_Date.ToString("yyyy-MM-dd"));

				XmlElement elEmp = xml.CreateElement("查询人");
				elEmp.SetAttribute("编号",Global.OperatorNo);
				elEmp.SetAttribute("名称",Global.OperatorName);
				elResult.AppendChild(elEmp);

				if(m_ParamValues != null && m_ParamValues.DocumentElement != null)
				{
					// ImportNode is required because a node from another document cannot be
					// appended directly.
					XmlNode nodeNew = xml.ImportNode(m_ParamValues.DocumentElement,true);
					elResult.AppendChild(nodeNew);
				}

				elEmp = xml.CreateElement("明细");
				elResult.AppendChild(elEmp);
				for(int i=0;i<DataTable.Rows.Count;i++)
				{
					// Rows are taken through DefaultView, so the output follows any sort order
					// applied in the grid.
					DataRow dr = DataTable.DefaultView[i].Row;
					XmlElement elRow = xml.CreateElement("行");
					elEmp.AppendChild(elRow);
					foreach(DataColumn dc in DataTable.Columns)
						if(dr[dc].GetType() == typeof(DateTime))
							elRow.SetAttribute(dc.ColumnName,((DateTime)dr[dc]).ToString("yyyy-MM-dd"));
						else
							elRow.SetAttribute(dc.ColumnName,dr[dc].ToString().Trim());
				}

				elEmp = xml.CreateElement("合计");
				elEmp.SetAttribute("合计项",m_sSum.Trim());
				elResult.AppendChild(elEmp);

				return xml;
			}
		}
		#endregion
	}
}
