/*
 * Edits one 项 of a report list in a modal dialog, reusing the parameter grid and XML helpers of
 * FormQueryDesigner. The constructor reads the item's attributes and its 分页查询 part into text boxes
 * and three grids. buttonOK_Click writes them back: it rebuilds 分页查询 and 参数定义 from scratch and
 * replaces or removes 合计查询 and 说明, while other children of the item stay as they were.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Common;

namespace AccountTools
{
	/// <summary>
	/// 文本报表设计: 编辑报表列表中的一个"项"(标题, 查询表, 说明, 参数集, 分页查询, 合计查询)。
	/// 参数定义按参数集生成(区域值的参数为"名称.L"和"名称.R"), 项中其它的内容(打印等)保持不变。
	/// </summary>
	public class FormTxtReportDesigner : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.TextBox textBoxTitle;
		private System.Windows.Forms.Label labelView;
		private System.Windows.Forms.TextBox textBoxView;
		private System.Windows.Forms.Label labelPageSize;
		private System.Windows.Forms.TextBox textBoxPageSize;
		private System.Windows.Forms.Label labelRemark;
		private System.Windows.Forms.TextBox textBoxRemark;
		private System.Windows.Forms.Label labelParams;
		private System.Windows.Forms.DataGrid dataGridParams;
		private System.Windows.Forms.Label labelSelect;
		private System.Windows.Forms.TextBox textBoxSelect;
		private System.Windows.Forms.Label labelFrom;
		private System.Windows.Forms.TextBox textBoxFrom;
		private System.Windows.Forms.Label labelWhere;
		private System.Windows.Forms.DataGrid dataGridWhere;
		private System.Windows.Forms.Label labelOrder;
		private System.Windows.Forms.DataGrid dataGridOrder;
		private System.Windows.Forms.Label labelGroup;
		private System.Windows.Forms.TextBox textBoxGroup;
		private System.Windows.Forms.Label labelSum;
		private System.Windows.Forms.TextBox textBoxSum;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.Container components = null;

		private XmlDocument m_XmlDir;
		private XmlDocument m_QueryTemplate;
		private DataTable m_Params;
		private DataTable m_Where;
		private DataTable m_Order;

		/// <summary>
		/// xmlDir: 整个报表列表(查名称重复); sQueryXml: 要修改的项, null表示新建
		/// </summary>
		public FormTxtReportDesigner(XmlDocument xmlDir, string sQueryXml)
		{
			InitializeComponent();

			m_XmlDir = xmlDir;
			m_QueryTemplate = new XmlDocument();
			m_QueryTemplate.LoadXml(sQueryXml == null ? "<项/>" : sQueryXml);
			XmlElement elReport = m_QueryTemplate.DocumentElement;
			textBoxTitle.Text = elReport.GetAttribute("标题");
			textBoxView.Text = elReport.GetAttribute("查询表");
			textBoxRemark.Text = Global.GetUriValue(elReport, "说明");
			m_Params = FormQueryDesigner.ParamTable(elReport);
			FormQueryDesigner.BindGrid(dataGridParams, m_Params, FormQueryDesigner.ParamWidths);

			XmlElement elPage = (XmlElement)elReport.SelectSingleNode("分页查询");
			// Without a 分页查询 child, as for a new item, the page size starts at 100.
			textBoxPageSize.Text = elPage == null ? "100" : elPage.GetAttribute("页大小");
			textBoxSelect.Text = Global.GetUriValue(elPage, "SELECT");
			textBoxFrom.Text = Global.GetUriValue(elPage, "FROM");
			textBoxGroup.Text = Global.GetUriValue(elPage, "GROUP");
			textBoxSum.Text = Global.GetUriValue(elReport, "合计查询");

			m_Where = new DataTable("WHERE");
			m_Where.Columns.Add("条件", typeof(string)).DefaultValue = "";
			m_Where.Columns.Add("可选", typeof(bool)).DefaultValue = false;
			m_Order = new DataTable("ORDER");
			m_Order.Columns.Add("字段", typeof(string)).DefaultValue = "";
			m_Order.Columns.Add("降序", typeof(bool)).DefaultValue = false;
			m_Order.Columns.Add("数值", typeof(bool)).DefaultValue = false;
			if (elPage != null)
			{
				foreach (XmlElement el in elPage.SelectNodes("WHERE/参数"))
					m_Where.Rows.Add(new object[] { el.InnerText, el.GetAttribute("可选") == "Y" });
				foreach (XmlElement el in elPage.SelectNodes("ORDER/参数"))
					m_Order.Rows.Add(new object[] { el.InnerText, el.GetAttribute("序") == "降", el.GetAttribute("数值") == "Y" });
			}
			// The width lists match the two and three columns of these tables.
			FormQueryDesigner.BindGrid(dataGridWhere, m_Where, 100, 36);
			FormQueryDesigner.BindGrid(dataGridOrder, m_Order, 54, 36, 36);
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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelTitle = new System.Windows.Forms.Label();
			this.textBoxTitle = new System.Windows.Forms.TextBox();
			this.labelView = new System.Windows.Forms.Label();
			this.textBoxView = new System.Windows.Forms.TextBox();
			this.labelPageSize = new System.Windows.Forms.Label();
			this.textBoxPageSize = new System.Windows.Forms.TextBox();
			this.labelRemark = new System.Windows.Forms.Label();
			this.textBoxRemark = new System.Windows.Forms.TextBox();
			this.labelParams = new System.Windows.Forms.Label();
			this.dataGridParams = new System.Windows.Forms.DataGrid();
			this.labelSelect = new System.Windows.Forms.Label();
			this.textBoxSelect = new System.Windows.Forms.TextBox();
			this.labelFrom = new System.Windows.Forms.Label();
			this.textBoxFrom = new System.Windows.Forms.TextBox();
			this.labelWhere = new System.Windows.Forms.Label();
			this.dataGridWhere = new System.Windows.Forms.DataGrid();
			this.labelOrder = new System.Windows.Forms.Label();
			this.dataGridOrder = new System.Windows.Forms.DataGrid();
			this.labelGroup = new System.Windows.Forms.Label();
			this.textBoxGroup = new System.Windows.Forms.TextBox();
			this.labelSum = new System.Windows.Forms.Label();
			this.textBoxSum = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGridParams)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridWhere)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridOrder)).BeginInit();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.AutoSize = true;
			this.labelTitle.Location = new System.Drawing.Point(12, 15);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.TabIndex = 0;
			this.labelTitle.Text = "标题";
			// 
			// textBoxTitle
			// 
			this.textBoxTitle.Location = new System.Drawing.Point(80, 12);
			this.textBoxTitle.Name = "textBoxTitle";
			this.textBoxTitle.Size = new System.Drawing.Size(190, 21);
			this.textBoxTitle.TabIndex = 1;
			this.textBoxTitle.Text = "";
			// 
			// labelView
			// 
			this.labelView.AutoSize = true;
			this.labelView.Location = new System.Drawing.Point(290, 15);
			this.labelView.Name = "labelView";
			this.labelView.TabIndex = 2;
			this.labelView.Text = "查询表";
			// 
			// textBoxView
			// 
			this.textBoxView.Location = new System.Drawing.Point(352, 12);
			this.textBoxView.Name = "textBoxView";
			this.textBoxView.Size = new System.Drawing.Size(190, 21);
			this.textBoxView.TabIndex = 3;
			this.textBoxView.Text = "";
			// 
			// labelPageSize
			// 
			this.labelPageSize.AutoSize = true;
			this.labelPageSize.Location = new System.Drawing.Point(12, 43);
			this.labelPageSize.Name = "labelPageSize";
			this.labelPageSize.TabIndex = 4;
			this.labelPageSize.Text = "页大小";
			// 
			// textBoxPageSize
			// 
			this.textBoxPageSize.Location = new System.Drawing.Point(80, 40);
			this.textBoxPageSize.Name = "textBoxPageSize";
			this.textBoxPageSize.Size = new System.Drawing.Size(60, 21);
			this.textBoxPageSize.TabIndex = 5;
			this.textBoxPageSize.Text = "";
			// 
			// labelRemark
			// 
			this.labelRemark.AutoSize = true;
			this.labelRemark.Location = new System.Drawing.Point(150, 43);
			this.labelRemark.Name = "labelRemark";
			this.labelRemark.TabIndex = 6;
			this.labelRemark.Text = "说明";
			// 
			// textBoxRemark
			// 
			this.textBoxRemark.Location = new System.Drawing.Point(190, 40);
			this.textBoxRemark.Name = "textBoxRemark";
			this.textBoxRemark.Size = new System.Drawing.Size(352, 21);
			this.textBoxRemark.TabIndex = 7;
			this.textBoxRemark.Text = "";
			// 
			// labelParams
			// 
			this.labelParams.AutoSize = true;
			this.labelParams.Location = new System.Drawing.Point(12, 70);
			this.labelParams.Name = "labelParams";
			this.labelParams.TabIndex = 8;
			this.labelParams.Text = "参数 (名称\"标题_类型\": 选择基础信息; 语句中: {名称}, 区域值{名称.L}, {名称.R})";
			// 
			// dataGridParams
			// 
			this.dataGridParams.CaptionVisible = false;
			this.dataGridParams.DataMember = "";
			this.dataGridParams.Location = new System.Drawing.Point(12, 88);
			this.dataGridParams.Name = "dataGridParams";
			this.dataGridParams.Size = new System.Drawing.Size(530, 110);
			this.dataGridParams.TabIndex = 9;
			// 
			// labelSelect
			// 
			this.labelSelect.AutoSize = true;
			this.labelSelect.Location = new System.Drawing.Point(12, 209);
			this.labelSelect.Name = "labelSelect";
			this.labelSelect.TabIndex = 10;
			this.labelSelect.Text = "SELECT";
			// 
			// textBoxSelect
			// 
			this.textBoxSelect.Location = new System.Drawing.Point(80, 206);
			this.textBoxSelect.Multiline = true;
			this.textBoxSelect.Name = "textBoxSelect";
			this.textBoxSelect.Size = new System.Drawing.Size(462, 40);
			this.textBoxSelect.TabIndex = 11;
			this.textBoxSelect.Text = "";
			// 
			// labelFrom
			// 
			this.labelFrom.AutoSize = true;
			this.labelFrom.Location = new System.Drawing.Point(12, 257);
			this.labelFrom.Name = "labelFrom";
			this.labelFrom.TabIndex = 12;
			this.labelFrom.Text = "FROM";
			// 
			// textBoxFrom
			// 
			this.textBoxFrom.Location = new System.Drawing.Point(80, 254);
			this.textBoxFrom.Multiline = true;
			this.textBoxFrom.Name = "textBoxFrom";
			this.textBoxFrom.Size = new System.Drawing.Size(462, 40);
			this.textBoxFrom.TabIndex = 13;
			this.textBoxFrom.Text = "";
			// 
			// labelWhere
			// 
			this.labelWhere.AutoSize = true;
			this.labelWhere.Location = new System.Drawing.Point(12, 305);
			this.labelWhere.Name = "labelWhere";
			this.labelWhere.TabIndex = 14;
			this.labelWhere.Text = "WHERE";
			// 
			// dataGridWhere
			// 
			this.dataGridWhere.CaptionVisible = false;
			this.dataGridWhere.DataMember = "";
			this.dataGridWhere.Location = new System.Drawing.Point(80, 302);
			this.dataGridWhere.Name = "dataGridWhere";
			this.dataGridWhere.Size = new System.Drawing.Size(210, 100);
			this.dataGridWhere.TabIndex = 15;
			// 
			// labelOrder
			// 
			this.labelOrder.AutoSize = true;
			this.labelOrder.Location = new System.Drawing.Point(296, 305);
			this.labelOrder.Name = "labelOrder";
			this.labelOrder.TabIndex = 16;
			this.labelOrder.Text = "ORDER";
			// 
			// dataGridOrder
			// 
			this.dataGridOrder.CaptionVisible = false;
			this.dataGridOrder.DataMember = "";
			this.dataGridOrder.Location = new System.Drawing.Point(342, 302);
			this.dataGridOrder.Name = "dataGridOrder";
			this.dataGridOrder.Size = new System.Drawing.Size(200, 100);
			this.dataGridOrder.TabIndex = 17;
			// 
			// labelGroup
			// 
			this.labelGroup.AutoSize = true;
			this.labelGroup.Location = new System.Drawing.Point(12, 413);
			this.labelGroup.Name = "labelGroup";
			this.labelGroup.TabIndex = 18;
			this.labelGroup.Text = "GROUP";
			// 
			// textBoxGroup
			// 
			this.textBoxGroup.Location = new System.Drawing.Point(80, 410);
			this.textBoxGroup.Name = "textBoxGroup";
			this.textBoxGroup.Size = new System.Drawing.Size(462, 21);
			this.textBoxGroup.TabIndex = 19;
			this.textBoxGroup.Text = "";
			// 
			// labelSum
			// 
			this.labelSum.AutoSize = true;
			this.labelSum.Location = new System.Drawing.Point(12, 442);
			this.labelSum.Name = "labelSum";
			this.labelSum.TabIndex = 20;
			this.labelSum.Text = "合计查询";
			// 
			// textBoxSum
			// 
			this.textBoxSum.Location = new System.Drawing.Point(80, 439);
			this.textBoxSum.Multiline = true;
			this.textBoxSum.Name = "textBoxSum";
			this.textBoxSum.Size = new System.Drawing.Size(462, 50);
			this.textBoxSum.TabIndex = 21;
			this.textBoxSum.Text = "";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(382, 499);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 22;
			this.buttonOK.Text = "确定";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(467, 499);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 23;
			this.buttonCancel.Text = "取消";
			// 
			// FormTxtReportDesigner
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(554, 534);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.buttonCancel,
																		  this.buttonOK,
																		  this.textBoxSum,
																		  this.labelSum,
																		  this.textBoxGroup,
																		  this.labelGroup,
																		  this.dataGridOrder,
																		  this.labelOrder,
																		  this.dataGridWhere,
																		  this.labelWhere,
																		  this.textBoxFrom,
																		  this.labelFrom,
																		  this.textBoxSelect,
																		  this.labelSelect,
																		  this.dataGridParams,
																		  this.labelParams,
																		  this.textBoxRemark,
																		  this.labelRemark,
																		  this.textBoxPageSize,
																		  this.labelPageSize,
																		  this.textBoxView,
																		  this.labelView,
																		  this.textBoxTitle,
																		  this.labelTitle});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormTxtReportDesigner";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "报表设计";
			((System.ComponentModel.ISupportInitialize)(this.dataGridParams)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridWhere)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridOrder)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 设计好的报表项, 文档元素为"项"
		/// </summary>
		public XmlDocument QueryTemplate
		{
			get { return m_QueryTemplate; }
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if (!FormQueryDesigner.CheckTitle(this, m_XmlDir, m_QueryTemplate.DocumentElement, textBoxTitle.Text.Trim()))
				return;
			// All three grids commit their current cell before the tables are read below.
			BindingContext[m_Params].EndCurrentEdit();
			BindingContext[m_Where].EndCurrentEdit();
			BindingContext[m_Order].EndCurrentEdit();

			XmlElement elReport = m_QueryTemplate.DocumentElement;
			elReport.SetAttribute("名称", textBoxTitle.Text.Trim());
			elReport.SetAttribute("标题", textBoxTitle.Text.Trim());
			elReport.SetAttribute("查询表", textBoxView.Text.Trim());
			// This must run before 参数定义 is built, because that step reads the freshly written 参数集.
			FormQueryDesigner.SaveParams(elReport, m_Params);

			// 分页查询整个重新生成
			XmlElement elPage = FormQueryDesigner.SetChildText(elReport, "分页查询", "");
			// The page size is stored as typed, after trimming.
			elPage.SetAttribute("页大小", textBoxPageSize.Text.Trim());
			AddChild(elPage, "SELECT", textBoxSelect.Text.Trim());
			AddChild(elPage, "FROM", textBoxFrom.Text.Trim());
			// Select returns only current rows, so deleted rows are skipped. The WHERE element is
			// written only when some condition row remains.
			DataRow[] rows = m_Where.Select("条件 <> ''");
			XmlElement elWhere = rows.Length == 0 ? null : AddChild(elPage, "WHERE", "");
			foreach (DataRow row in rows)
			{
				XmlElement el = AddChild(elWhere, "参数", row["条件"].ToString().Trim());
				if ((bool)row["可选"])
					el.SetAttribute("可选", "Y");
			}
			if (textBoxGroup.Text.Trim() != "")
				AddChild(elPage, "GROUP", textBoxGroup.Text.Trim());
			// Unlike WHERE, an ORDER element is always written, even with no field rows.
			XmlElement elOrder = AddChild(elPage, "ORDER", "");
			foreach (DataRow row in m_Order.Select("字段 <> ''"))
			{
				XmlElement el = AddChild(elOrder, "参数", row["字段"].ToString().Trim());
				if ((bool)row["降序"])
					el.SetAttribute("序", "降");
				if ((bool)row["数值"])
					el.SetAttribute("数值", "Y");
			}

			// A blank sum query removes any existing 合计查询 instead of leaving an empty element.
			if (textBoxSum.Text.Trim() != "")
				FormQueryDesigner.SetChildText(elReport, "合计查询", textBoxSum.Text.Trim());
			else if (elReport.SelectSingleNode("合计查询") != null)
				elReport.RemoveChild(elReport.SelectSingleNode("合计查询"));

			// 参数定义: 分页查询中{名称}的值由报表参数面板填入
			XmlElement elDefine = FormQueryDesigner.SetChildText(elReport, "参数定义", "");
			foreach (XmlElement elParam in elReport.SelectNodes("参数集/参数"))
			{
				string sName = elParam.GetAttribute("名称");
				// A range parameter yields two names: 日期 with 区域值="Y" gives 日期.L and 日期.R. Any
				// other parameter gives just its own name.
				string[] names = elParam.GetAttribute("区域值") == "Y" ? new string[] { sName + ".L", sName + ".R" } : new string[] { sName };
				foreach (string s in names)
					AddChild(elDefine, "参数", "").SetAttribute("名称", s);
			}
			// An item without parameters keeps no empty 参数定义.
			if (elDefine.ChildNodes.Count == 0)
				elReport.RemoveChild(elDefine);
			// 说明 is always rewritten and becomes an empty element when the box is blank.
			FormQueryDesigner.SetChildText(elReport, "说明", textBoxRemark.Text.Trim());
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Always appends, unlike SetChildText, so it is used only to fill elements created in this
		/// method.
		/// </summary>
		private static XmlElement AddChild(XmlElement elParent, string sName, string sText)
		{
			XmlElement el = (XmlElement)elParent.AppendChild(elParent.OwnerDocument.CreateElement(sName));
			if (sText != "")
				el.InnerText = sText;
			return el;
		}
	}
}
