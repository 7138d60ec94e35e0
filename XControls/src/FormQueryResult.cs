/*
 * Shows a DataTable in a read-only grid under a title panel and a totals line, and lets the user
 * save or print it. Callers set Title, SumFields, ParamValues and optionally PrintTemplate, then
 * assign DataTable; that setter binds the grid and builds the totals text m_sSum, which later
 * feeds both exports. Save writes either an XML document (XmlDoc) or comma-separated text. Print
 * pairs XmlDoc with a print template, either the one set by the caller or one generated from the
 * current grid column widths, and passes both to Common.Print.ShowPrintDialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Common;
using System.Xml;
using System.IO;
using System.Text;
using System.Data;

namespace XControls
{
	/// <summary>
	/// FormQueryResult 的摘要说明。
	/// </summary>
	public class FormQueryResult : Form
	{
		/// <summary>
		/// Query parameters: each child element of the root gives the screen caption (标题), the
		/// value (值) and the print caption (名称); the whole root is also copied into the saved XML.
		/// </summary>
		XmlDocument m_ParamValues = null;
		string m_sTitle;
		DateTime m_Date;
		/// <summary>
		/// Comma-separated column names to total. It must be set before DataTable is assigned,
		/// because SetSumString calls Trim on it.
		/// </summary>
		string m_sSumFields;

		private DataGrid dataGrid1;
		private ToolBar toolBar1;
		private ToolBarButton toolBarButtonSave;
		private ToolBarButton toolBarButtonPrint;
		private SaveFileDialog saveFileDialog1;
		private Panel panelTitle;
		private Label labelTitle;
		private Label label2;
		private Label labelToday;
		private Line line1;
		private Label labelSum;
		private ImageList imageList1;
		private Label lLineSum;
		private IContainer components;

		/// <summary>
		/// Totals text built by SetSumString and reused unchanged by the XML 合计 element and by the
		/// printed 报表尾 section.
		/// </summary>
		private string m_sSum = "";

		public FormQueryResult()
		{
			// Must run first: labelToday and every other control only exist after
			// InitializeComponent.
			InitializeComponent();
			m_Date = Global.LogDate;
			labelToday.Text = m_Date.ToString("yyyy年MM月dd日");

			// Null means PrintResult generates a template from the grid each time it prints.
			m_xmlPrintTemplate = null;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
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

		/// <summary>
		/// Designer layout: toolbar at the top, title panel docked under it, grid filling the
		/// middle, totals label docked at the bottom, and a row-count label that starts hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormQueryResult));
			this.dataGrid1 = new System.Windows.Forms.DataGrid();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarButtonSave = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonPrint = new System.Windows.Forms.ToolBarButton();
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
																						this.toolBarButtonPrint});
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
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(440, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 2;
			this.label2.Text = "查询日期";
			// 
			// labelToday
			// 
			this.labelToday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelToday.AutoSize = true;
			this.labelToday.Location = new System.Drawing.Point(496, 16);
			this.labelToday.Name = "labelToday";
			this.labelToday.Size = new System.Drawing.Size(29, 14);
			this.labelToday.TabIndex = 1;
			this.labelToday.Text = "日期";
			// 
			// labelTitle
			// 
			this.labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.labelTitle.Font = new System.Drawing.Font("隶书", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(440, 40);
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
			this.labelSum.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lLineSum
			// 
			this.lLineSum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lLineSum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lLineSum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lLineSum.Location = new System.Drawing.Point(1, 355);
			this.lLineSum.Name = "lLineSum";
			this.lLineSum.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lLineSum.Size = new System.Drawing.Size(128, 18);
			this.lLineSum.TabIndex = 40;
			this.lLineSum.Text = "共 0 行";
			this.lLineSum.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.lLineSum.Visible = false;
			// 
			// FormQueryResult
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
			this.Name = "FormQueryResult";
			this.Text = "查询结果";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
			this.Load += new System.EventHandler(this.Form_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			this.panelTitle.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Grows the title panel by 24 px per pair of parameters and lays them out two per row. For
		/// example, 5 parameters give (5+1)/2 = 3 rows, so 72 px more.
		/// </summary>
		public XmlDocument ParamValues
		{
			set
			{
				m_ParamValues = value;
				if (value == null)
					return;
				if (m_ParamValues.DocumentElement.ChildNodes == null)
					return;
				panelTitle.Height += (m_ParamValues.DocumentElement.ChildNodes.Count + 1) / 2 * 24;
				// y starts one row above the bottom of the title label, so the first pass through
				// the even branch puts row one at labelTitle.Height.
				int x = 8, y = labelTitle.Height - 24;
				int i = 0;
				foreach (XmlElement el in m_ParamValues.DocumentElement.ChildNodes)
				{
					// Even indexes start a new row at the left edge; odd indexes go in the right
					// half of the same row.
					if (i % 2 == 0)
					{
						y += 24;
						x = 8;
					}
					else
						x = panelTitle.Width / 2 + 8;
					AddParamLabel(x, y, el);
					i++;
				}
			}
		}

		XmlElement m_xmlPrintTemplate;
		public XmlElement PrintTemplate
		{
			set
			{
				m_xmlPrintTemplate = value;
			}
		}

		public string SumFields
		{
			set
			{
				m_sSumFields = value;
			}
		}


		/// <summary>
		/// Adds two auto-sized labels, the caption at x and its value 80 px to the right.
		/// </summary>
		void AddParamLabel(int x, int y, XmlElement el)
		{
			Label label = new Label();
			label.AutoSize = true;
			label.Left = x; label.Top = y;
			// Right-column labels keep only the Top anchor, so they are not pinned to the left
			// edge when the panel widens.
			if (x > panelTitle.Width / 2) label.Anchor = AnchorStyles.Top;
			label.Text = el.GetAttribute("标题");
			panelTitle.Controls.Add(label);
			label = new Label();
			label.AutoSize = true;
			label.Left = x + 80; label.Top = y;
			if (x > panelTitle.Width / 2) label.Anchor = AnchorStyles.Top;
			label.Text = el.GetAttribute("值");
			panelTitle.Controls.Add(label);
		}

		private void Form_Load(object sender, System.EventArgs e)
		{
			// Restores the window position through Global; Form_Closing stores it again, so the
			// form keeps its place between uses.
			Global.LoadPosition(this);
		}

		private void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Global.SavePosition(this);
		}

		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Dispatch is by button text, so these cases must match the Text values set in
			// InitializeComponent.
			switch(e.Button.Text)
			{
				case "保存": SaveResult(); break;
				case "打印": PrintResult(); break;
			}
		}
		
		public DataTable DataTable
		{
			// Returns whatever table was last bound; it is null before the setter runs.
			get { return (DataTable)dataGrid1.DataSource; }
			set
			{
				// Binding with a null data member shows the table itself; the totals are then
				// recomputed from the new rows.
				dataGrid1.SetDataBinding(value, null);
				SetSumString();
			}
		}
		
		/// <summary>
		/// Splits m_sSumFields on commas, trims each name and appends a total for every name that
		/// matches a column. For example, "A, B" where only A exists adds just "A合计：…". The label
		/// then shows the row count followed by these totals.
		/// </summary>
		private void SetSumString()
		{
			string sFields = m_sSumFields;
			// With no sum fields the label keeps its designer text and m_sSum stays as it was.
			if (sFields.Trim().Length == 0)
				return;
			int n;
			string sField;
			decimal sum;
			while (true)
			{
				n = sFields.IndexOf(',');
				// Without a comma the rest of the string is the last name; the check after the
				// total then ends the loop.
				if (n < 0)
					n = sFields.Length;
				sField = sFields.Substring(0, n).Trim();
				// -1 is the "column not found" signal from CalcColumnSum, so such names add
				// nothing.
				if ((sum = CalcColumnSum(sField)) != -1)
					m_sSum += sField + "合计：" + sum.ToString("0.00") + "　　　　";
				if (n >= sFields.Length)
					break;
				sFields = sFields.Substring(n + 1);
			}
			labelSum.Text = "共计 " + DataTable.Rows.Count + " 项  " + m_sSum + ".";
		}
		
		/// <summary>
		/// Adds up a column by parsing each cell's text as a decimal; cells that fail to parse,
		/// such as DBNull giving an empty string, count as 0.
		/// </summary>
		private decimal CalcColumnSum(string sField)
		{
			DataColumn column = Column(sField);
			if (column == null)
				return -1;
			decimal sum = 0, val;
			foreach (DataRow row in DataTable.Rows)
			{
				try
				{
					val = decimal.Parse(row[column].ToString());
				}
				catch
				{
					val = 0;
				}
				sum += val;
			}
			return sum;
		}

		/// <summary>
		/// Linear, case-sensitive match on ColumnName; null when no column has that exact name.
		/// </summary>
		private DataColumn Column(string sField)
		{
			foreach (DataColumn col in DataTable.Columns)
				if (col.ColumnName == sField)
					return col;
			return null;
		}

		/// <summary>
		/// Sets the window caption with a fixed prefix and the large heading; m_sTitle is reused as
		/// the query name in XmlDoc and as the printed report title.
		/// </summary>
		public string Title
		{
			set
			{
				m_sTitle = value;
				this.Text = "查询结果-" + m_sTitle;
				labelTitle.Text = m_sTitle;
			}
		}
                /// <summary>
                /// Builds a fresh document on each read: a root with the query name and date, the
                /// operator, an imported copy of the parameters, one 行 per row under 明细, and the
                /// totals under 合计. Its 明细/行 layout is what the generated print template's uri
                /// paths select.
                /// </summary>
                private XmlDocument XmlDoc
                {
                    get
                    {
                        // 建立XML文档
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml("<查询结果/>");

                        // 查询结果头
                        XmlElement root = doc.DocumentElement;
                        root.SetAttribute("查询名称", m_sTitle);
                        root.SetAttribute("查询日期", m_Date.ToString("yyyy-MM-dd"));
                        XmlElement el = doc.CreateElement("查询人");
                        el.SetAttribute("编号", Global.OperatorNo);        // 用户编号
                        el.SetAttribute("名称", Global.OperatorName);      // 用户名称
                        root.AppendChild(el);
                        if (m_ParamValues != null && m_ParamValues.DocumentElement != null)
                        {
                            // ImportNode makes a deep copy owned by this document; a node from
                            // m_ParamValues cannot be appended here directly.
                            XmlNode node = doc.ImportNode(m_ParamValues.DocumentElement, true);
                            root.AppendChild(node);
                        }

                        // 查询结果体
                        el = doc.CreateElement("明细");
                        root.AppendChild(el);
                        for (int j = 0; j < DataTable.Rows.Count; j++)
                        {
                            // Rows are read through DefaultView, so their order follows any sort
                            // applied to the view rather than the raw row order.
                            DataRow row = DataTable.DefaultView[j].Row;
                            XmlElement elRow = doc.CreateElement("行");
                            el.AppendChild(elRow);
                            foreach (DataColumn column in DataTable.Columns)
                                if (row[column].GetType() == typeof(DateTime))
                                    elRow.SetAttribute(column.ColumnName, ((DateTime)row[column]).ToString("yyyy-MM-dd"));
                                else
                                    elRow.SetAttribute(column.ColumnName, row[column].ToString().Trim());
                        }

                        // 查询结果尾，目前只处理合计列
                        el = doc.CreateElement("合计");
                        el.SetAttribute("合计项", m_sSum.Trim());       // 合计列 m_sSum 已在 SetSumString 中处理过
                        root.AppendChild(el);

                        return doc;
                    }
                }

                /// <summary>
                /// Generates a template whose page width is the sum of the column widths converted
                /// from the grid. For example, cells 90 px and 60 px wide give 30 + 20 = 50 units.
                /// With no rows each column counts as 20. m_nPageWidth must be computed before the
                /// section builders run, because they all use it.
                /// </summary>
                private XmlDocument CreatePrintTemplate
                {
                    get
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml("<打印模板 版本='1.0'/>");
                        m_nPageWidth = 0;

                        // 表格列宽
                        for (int j = 0; j < DataTable.Columns.Count; j++)
                        {
                            DataColumn column = DataTable.Columns[j];
                            int n;
                            if (DataTable.Rows.Count == 0)
                                n = 20;
                            else
                            {
                                Rectangle r = dataGrid1.GetCellBounds(0, j);
                                n = ScreenToPage(r.Width);
                            }
                            m_nPageWidth += n;
                        }

                        TemplateReportHead(doc);
                        TemplatePageHead(doc);
                        TemplateTableDetail(doc);
                        TemplatePageFoot(doc);
                        TemplateReportFoot(doc);

                        return doc;
                    }
                }
                /// <summary>
                /// Height of one printed row in template units; both the header and the detail rows
                /// use it.
                /// </summary>
                private int m_nPrintRowHeight = 6;
                /// <summary>
                /// Overwritten by CreatePrintTemplate before any section uses it.
                /// </summary>
                private int m_nPageWidth = 180;
                /// <summary>
                /// Integer division by 3, so 100 px becomes 33 units and fractions are dropped.
                /// </summary>
                private int ScreenToPage(int x) { return x / 3; }
                /// <summary>
                /// Appends a 文 element with position, size and text, and returns it so callers can
                /// add font, size, colour and alignment.
                /// </summary>
                private static XmlElement AddTextElement(XmlElement parent, int nLeft, int nTop, int nWidth, int nHeight, string sText)
                {
                    XmlElement el = parent.OwnerDocument.CreateElement("文");
                    parent.AppendChild(el);
                    el.SetAttribute("左", nLeft.ToString());
                    el.SetAttribute("上", nTop.ToString());
                    el.SetAttribute("宽", nWidth.ToString());
                    el.SetAttribute("高", nHeight.ToString());
                    el.InnerText = sText;
                    return el;
                }
                /// <summary>
                /// bLine picks a horizontal (横线) or vertical (竖线) element. Left is a double so
                /// lines can sit half a unit outside a cell edge.
                /// </summary>
                private static XmlElement AddLineElement(XmlElement parent, bool bLine, double nLeft, int nTop, string nSize, int nLength)
                {
                    string tag;
                    if (bLine) tag = "横线"; else tag = "竖线";
                    XmlElement el = parent.OwnerDocument.CreateElement(tag);
                    parent.AppendChild(el);
                    el.SetAttribute("左", nLeft.ToString());
                    el.SetAttribute("上", nTop.ToString());
                    el.SetAttribute("粗", nSize.ToString());
                    el.SetAttribute("长", nLength.ToString());
                    return el;
                }

                // 报表头
                private void TemplateReportHead(XmlDocument xml)
                {
                    // Title band height; it grows below if there are parameters.
                    int nHeight = 15;
                    XmlElement parent = xml.CreateElement("报表头");
                    xml.DocumentElement.AppendChild(parent);
                    parent.SetAttribute("高", nHeight.ToString());
                    XmlElement el = AddTextElement(parent, 0, 0, m_nPageWidth, nHeight, m_sTitle);
                    el.SetAttribute("对齐", "中");
                    el.SetAttribute("字体", "宋体");
                    el.SetAttribute("大小", "21.75");
                    el.SetAttribute("颜色", "Black");
                    if (m_ParamValues == null)
                        return;
                    if (m_ParamValues.DocumentElement.ChildNodes == null)
                        return;
                    // Title plus one print row per pair of parameters plus 2. For example, 3
                    // parameters give 15 + 2*6 + 2 = 29.
                    int nTopHeight = nHeight + (m_ParamValues.DocumentElement.ChildNodes.Count + 1) / 2 * m_nPrintRowHeight + 2;
                    parent.SetAttribute("高", nTopHeight.ToString());
                    int x = 0, y = nHeight - m_nPrintRowHeight;
                    int i = 0, w = 30;
                    foreach (XmlElement el2 in m_ParamValues.DocumentElement.ChildNodes)
                    {
                        if (i % 2 == 0)
                        {
                            y += m_nPrintRowHeight;
                            x = 0;
                        }
                        else
                            x = m_nPageWidth / 2;
                        string s = el2.GetAttribute("名称");
                        int k = s.IndexOf('_');
                        // Keeps only the part before the first underscore; a name starting with
                        // '_' (k == 0) is kept whole.
                        if (k > 0) s = s.Substring(0, k);
                        el = AddTextElement(parent, x, y, w, m_nPrintRowHeight, s);
                        el.SetAttribute("字体", "宋体");
                        el.SetAttribute("大小", "10.5");
                        el.SetAttribute("颜色", "Black");
                        // The value fills the rest of its half page after the 30-unit caption.
                        el = AddTextElement(parent, x + w, y, m_nPageWidth / 2 - w, m_nPrintRowHeight, el2.GetAttribute("值"));
                        el.SetAttribute("字体", "宋体");
                        el.SetAttribute("大小", "10.5");
                        el.SetAttribute("颜色", "Black");
                        i++;
                    }
                }

                // 页头，表格列名称
                private void TemplatePageHead(XmlDocument xml)
                {
                    XmlElement parent = xml.CreateElement("表头");
                    xml.DocumentElement.AppendChild(parent);
                    parent.SetAttribute("高", m_nPrintRowHeight.ToString());
                    int x = 0;
                    // Starts half a unit left and runs one unit longer than the page, so the line
                    // covers both outer vertical lines.
                    AddLineElement(parent, true, -0.5, -1, "0.25", m_nPageWidth + 1);
                    for (int j = 0; j < DataTable.Columns.Count; j++)
                    {
                        DataColumn column = DataTable.Columns[j];
                        int n;
                        if (DataTable.Rows.Count == 0)
                            n = 20;
                        else
                        {
                            Rectangle r = dataGrid1.GetCellBounds(0, j);
                            n = ScreenToPage(r.Width);
                        }
                        AddLineElement(parent, false, x - 0.5, -1, "0.25", m_nPrintRowHeight);
                        XmlElement el = AddTextElement(parent, x, 0, n, m_nPrintRowHeight, column.ColumnName);
                        x += n;
                        el.SetAttribute("颜色", "Black");
                        el.SetAttribute("字体", "宋体");
                        el.SetAttribute("大小", "10.5");
                        el.SetAttribute("对齐", "中");
                    }
                    AddLineElement(parent, false, x + 0.5, -1, "0.25", m_nPrintRowHeight);
                    AddLineElement(parent, true, -0.5, m_nPrintRowHeight - 1, "0.25", m_nPageWidth + 1);
                }

                // 表格内容
                private void TemplateTableDetail(XmlDocument xml)
                {
                    XmlElement parent = xml.CreateElement("表体");
                    xml.DocumentElement.AppendChild(parent);
                    parent.SetAttribute("高", m_nPrintRowHeight.ToString());
                    parent.SetAttribute("uri", "//明细/行");
                    int x = 0;
                    AddLineElement(parent, true, -0.5, -1, "0.25", m_nPageWidth + 1);
                    for (int j = 0; j < DataTable.Columns.Count; j++)
                    {
                        DataColumn column = DataTable.Columns[j];
                        int n;
                        if (DataTable.Rows.Count == 0)
                            n = 20;
                        else
                        {
                            Rectangle r = dataGrid1.GetCellBounds(0, j);
                            n = ScreenToPage(r.Width);
                        }
                        AddLineElement(parent, false, x - 0.5, -1, "0.25", m_nPrintRowHeight);
                        XmlElement el = AddTextElement(parent, x, 0, n, m_nPrintRowHeight, "");
                        x += n;
                        el.SetAttribute("uri", "@" + column.ColumnName);
                        el.SetAttribute("颜色", "Black");
                        el.SetAttribute("字体", "宋体");
                        el.SetAttribute("大小", "10.5");
                        // Only decimal columns are right-aligned; every other type keeps the
                        // default alignment.
                        if (column.DataType == typeof(decimal))
                            el.SetAttribute("对齐", "右");
                    }
                    AddLineElement(parent, false, x + 0.5, -1, "0.25", m_nPrintRowHeight);
                    AddLineElement(parent, true, -0.5, m_nPrintRowHeight - 1, "0.25", m_nPageWidth + 1);
                }
                /// <summary>
                /// Emits the 报表尾 section: a band two rows high holding the m_sSum totals text
                /// right-aligned, starting half a row down.
                /// </summary>
                private void TemplatePageFoot(XmlDocument xml)
                {
                    XmlElement parent = xml.CreateElement("报表尾");
                    xml.DocumentElement.AppendChild(parent);
                    parent.SetAttribute("高", (m_nPrintRowHeight * 2).ToString());
                    XmlElement el = AddTextElement(parent, 0, m_nPrintRowHeight / 2, m_nPageWidth, m_nPrintRowHeight, m_sSum);
                    el.SetAttribute("对齐", "右");
                }

                /// <summary>
                /// Emits the 页脚 section: a right-aligned empty text whose uri is a '#'-prefixed
                /// string rather than an '@' column path.
                /// </summary>
                private void TemplateReportFoot(XmlDocument xml)
                {
                    XmlElement parent = xml.CreateElement("页脚");
                    xml.DocumentElement.AppendChild(parent);
                    parent.SetAttribute("高", (m_nPrintRowHeight * 2).ToString());
                    XmlElement el = AddTextElement(parent, 0, m_nPrintRowHeight / 2, m_nPageWidth, m_nPrintRowHeight, "");
                    el.SetAttribute("对齐", "右");
                    el.SetAttribute("uri", "#第N页,共M页");
                }

                /// <summary>
                /// FilterIndex is 1-based and follows the filter order: 1 writes XML, 2 and 3 both
                /// write comma-separated text. Cancelling writes nothing.
                /// </summary>
                private void SaveResult()
                {
                    saveFileDialog1.FileName = "查询结果";
                    saveFileDialog1.DefaultExt = "xml";
                    saveFileDialog1.Filter = "XML Files(*.xml)|*.xml|Excel文件(*.CSV)|*.CSV|All Files(*.*)|*.*";
                    if (saveFileDialog1.ShowDialog(this) != DialogResult.OK)
                        return;
                    switch (saveFileDialog1.FilterIndex)
                    {
                        case 1: SaveResultAsXml(saveFileDialog1.FileName); break;
                        case 2: SaveResultAsText(saveFileDialog1.FileName); break;
                        case 3: SaveResultAsText(saveFileDialog1.FileName); break;
                    }
                }

                private void SaveResultAsXml(string sFileName)
                {
                    XmlDocument doc = this.XmlDoc;
                    doc.Save(sFileName);
                }

                // 保存为文本
                private void SaveResultAsText(string sFileName)
                {
                    // FileMode.Create replaces any existing file. Encoding.Default writes in the
                    // system's ANSI code page.
                    FileStream fs = new FileStream(sFileName, FileMode.Create);
                    StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                    DataTable data = DataTable;
                    int j = 0;
                    foreach (DataColumn column in data.Columns)
                    {
                        // A comma goes before every field except the first, giving a header line
                        // of column names and then one line per row in table order.
                        if (j != 0)
                            sw.Write(",");
                        sw.Write(column.ColumnName);
                        j++;
                    }
                    sw.WriteLine();
                    foreach (DataRow row in data.Rows)
                    {
                        j = 0;
                        foreach (DataColumn column in data.Columns)
                        {
                            if (j != 0)
                                sw.Write(",");
                            if (row[column].GetType() == typeof(DateTime))
                                sw.Write(((DateTime)row[column]).ToString("yyyy-MM-dd"));
                            else
                                sw.Write(row[column].ToString().Trim());
                            j++;
                        }
                        sw.WriteLine();
                    }
                    // Closing the writer flushes the buffered text and also closes the FileStream
                    // under it.
                    sw.Close();
                }

                private void PrintResult()
                {
                    // A template set through PrintTemplate is used as given. Otherwise one is
                    // generated from the current grid widths on each print, and XmlDoc is rebuilt
                    // every time as well.
                    if (m_xmlPrintTemplate == null)
                    {
                        XmlDocument printTemplate = CreatePrintTemplate;
                        Common.Print.ShowPrintDialog(printTemplate, XmlDoc);
                    }
                    else
                        Common.Print.ShowPrintDialog(m_xmlPrintTemplate, XmlDoc);
                }
	}
}
