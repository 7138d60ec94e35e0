/*
 * Edits one 项 element of a query list in a modal dialog. The constructor copies its attributes and
 * child texts into the boxes and a parameter grid, buttonOK_Click writes them back into the same
 * XmlDocument, and the caller takes it from QueryTemplate. Children not handled here survive,
 * because only the edited attributes and the sql, 说明 and 参数集 children are replaced. The static
 * helpers in the shared region also serve FormTxtReportDesigner, so changes there affect both
 * dialogs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Common;

namespace AccountTools
{
	/// <summary>
	/// 查询设计: 编辑查询列表中的一个"项"(标题, 查询表, 合计字段, 查询条件, 参数集, sql, 说明)。
	/// 项中其它的内容(打印等)保持不变。
	/// </summary>
	public class FormQueryDesigner : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.TextBox textBoxTitle;
		private System.Windows.Forms.Label labelView;
		private System.Windows.Forms.TextBox textBoxView;
		private System.Windows.Forms.Label labelSumFields;
		private System.Windows.Forms.TextBox textBoxSumFields;
		private System.Windows.Forms.Label labelWhere;
		private System.Windows.Forms.TextBox textBoxWhere;
		private System.Windows.Forms.Label labelRemark;
		private System.Windows.Forms.TextBox textBoxRemark;
		private System.Windows.Forms.Label labelParams;
		private System.Windows.Forms.DataGrid dataGridParams;
		private System.Windows.Forms.Label labelSql;
		private System.Windows.Forms.TextBox textBoxSql;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.Container components = null;

		private XmlDocument m_XmlDir;
		private XmlDocument m_QueryTemplate;
		private DataTable m_Params;

		/// <summary>
		/// xmlDir: 整个查询列表(查名称重复); sQueryXml: 要修改的项, null表示新建
		/// </summary>
		public FormQueryDesigner(XmlDocument xmlDir, string sQueryXml)
		{
			InitializeComponent();

			m_XmlDir = xmlDir;
			m_QueryTemplate = new XmlDocument();
			// With no item given, an empty 项 is used, so every GetAttribute below returns "" and
			// the dialog opens blank.
			m_QueryTemplate.LoadXml(sQueryXml == null ? "<项/>" : sQueryXml);
			XmlElement elQuery = m_QueryTemplate.DocumentElement;
			textBoxTitle.Text = elQuery.GetAttribute("标题");
			textBoxView.Text = elQuery.GetAttribute("查询表");
			textBoxSumFields.Text = elQuery.GetAttribute("合计字段");
			textBoxWhere.Text = elQuery.GetAttribute("查询条件");
			textBoxRemark.Text = Global.GetUriValue(elQuery, "说明");
			// SQL line breaks are normalized to CRLF for the multiline box, without doubling
			// existing CRLF.
			textBoxSql.Text = Global.GetUriValue(elQuery, "sql").Replace("\r\n", "\n").Replace("\n", "\r\n");
			m_Params = ParamTable(elQuery);
			BindGrid(dataGridParams, m_Params, ParamWidths);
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
			this.labelSumFields = new System.Windows.Forms.Label();
			this.textBoxSumFields = new System.Windows.Forms.TextBox();
			this.labelWhere = new System.Windows.Forms.Label();
			this.textBoxWhere = new System.Windows.Forms.TextBox();
			this.labelRemark = new System.Windows.Forms.Label();
			this.textBoxRemark = new System.Windows.Forms.TextBox();
			this.labelParams = new System.Windows.Forms.Label();
			this.dataGridParams = new System.Windows.Forms.DataGrid();
			this.labelSql = new System.Windows.Forms.Label();
			this.textBoxSql = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGridParams)).BeginInit();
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
			// labelSumFields
			// 
			this.labelSumFields.AutoSize = true;
			this.labelSumFields.Location = new System.Drawing.Point(12, 43);
			this.labelSumFields.Name = "labelSumFields";
			this.labelSumFields.TabIndex = 4;
			this.labelSumFields.Text = "合计字段";
			// 
			// textBoxSumFields
			// 
			this.textBoxSumFields.Location = new System.Drawing.Point(80, 40);
			this.textBoxSumFields.Name = "textBoxSumFields";
			this.textBoxSumFields.Size = new System.Drawing.Size(190, 21);
			this.textBoxSumFields.TabIndex = 5;
			this.textBoxSumFields.Text = "";
			// 
			// labelWhere
			// 
			this.labelWhere.AutoSize = true;
			this.labelWhere.Location = new System.Drawing.Point(290, 43);
			this.labelWhere.Name = "labelWhere";
			this.labelWhere.TabIndex = 6;
			this.labelWhere.Text = "查询条件";
			// 
			// textBoxWhere
			// 
			this.textBoxWhere.Location = new System.Drawing.Point(352, 40);
			this.textBoxWhere.Name = "textBoxWhere";
			this.textBoxWhere.Size = new System.Drawing.Size(190, 21);
			this.textBoxWhere.TabIndex = 7;
			this.textBoxWhere.Text = "";
			// 
			// labelRemark
			// 
			this.labelRemark.AutoSize = true;
			this.labelRemark.Location = new System.Drawing.Point(12, 71);
			this.labelRemark.Name = "labelRemark";
			this.labelRemark.TabIndex = 8;
			this.labelRemark.Text = "说明";
			// 
			// textBoxRemark
			// 
			this.textBoxRemark.Location = new System.Drawing.Point(80, 68);
			this.textBoxRemark.Name = "textBoxRemark";
			this.textBoxRemark.Size = new System.Drawing.Size(462, 21);
			this.textBoxRemark.TabIndex = 9;
			this.textBoxRemark.Text = "";
			// 
			// labelParams
			// 
			this.labelParams.AutoSize = true;
			this.labelParams.Location = new System.Drawing.Point(12, 98);
			this.labelParams.Name = "labelParams";
			this.labelParams.TabIndex = 10;
			this.labelParams.Text = "参数 (名称\"标题_类型\": 选择基础信息, \"标题_类型类别\": 选择级别; 条件: {名称}, {名称.L}, {名称.R})";
			// 
			// dataGridParams
			// 
			this.dataGridParams.CaptionVisible = false;
			this.dataGridParams.DataMember = "";
			this.dataGridParams.Location = new System.Drawing.Point(12, 116);
			this.dataGridParams.Name = "dataGridParams";
			this.dataGridParams.Size = new System.Drawing.Size(530, 150);
			this.dataGridParams.TabIndex = 11;
			// 
			// labelSql
			// 
			this.labelSql.AutoSize = true;
			this.labelSql.Location = new System.Drawing.Point(12, 274);
			this.labelSql.Name = "labelSql";
			this.labelSql.TabIndex = 12;
			this.labelSql.Text = "SQL";
			// 
			// textBoxSql
			// 
			this.textBoxSql.AcceptsReturn = true;
			this.textBoxSql.Location = new System.Drawing.Point(12, 292);
			this.textBoxSql.Multiline = true;
			this.textBoxSql.Name = "textBoxSql";
			this.textBoxSql.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxSql.Size = new System.Drawing.Size(530, 150);
			this.textBoxSql.TabIndex = 13;
			this.textBoxSql.Text = "";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(382, 452);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 14;
			this.buttonOK.Text = "确定";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(467, 452);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 15;
			this.buttonCancel.Text = "取消";
			// 
			// FormQueryDesigner
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(554, 487);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.buttonCancel,
																		  this.buttonOK,
																		  this.textBoxSql,
																		  this.labelSql,
																		  this.dataGridParams,
																		  this.labelParams,
																		  this.textBoxRemark,
																		  this.labelRemark,
																		  this.textBoxWhere,
																		  this.labelWhere,
																		  this.textBoxSumFields,
																		  this.labelSumFields,
																		  this.textBoxView,
																		  this.labelView,
																		  this.textBoxTitle,
																		  this.labelTitle});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormQueryDesigner";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "查询设计";
			((System.ComponentModel.ISupportInitialize)(this.dataGridParams)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 设计好的查询项, 文档元素为"项"
		/// </summary>
		public XmlDocument QueryTemplate
		{
			get { return m_QueryTemplate; }
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// The title is checked against the item's still-unchanged 名称 before anything is
			// written, so a rejected title leaves the document untouched.
			if (!CheckTitle(this, m_XmlDir, m_QueryTemplate.DocumentElement, textBoxTitle.Text.Trim()))
				return;
			// Commits a parameter cell still being edited, so its value is in the table SaveParams
			// reads.
			BindingContext[m_Params].EndCurrentEdit();

			XmlElement elQuery = m_QueryTemplate.DocumentElement;
			// 名称 and 标题 are kept identical; 名称 is what CheckTitle compares against.
			elQuery.SetAttribute("名称", textBoxTitle.Text.Trim());
			elQuery.SetAttribute("标题", textBoxTitle.Text.Trim());
			elQuery.SetAttribute("查询表", textBoxView.Text.Trim());
			elQuery.SetAttribute("合计字段", textBoxSumFields.Text.Trim());
			elQuery.SetAttribute("查询条件", textBoxWhere.Text.Trim());
			SaveParams(elQuery, m_Params);
			SetChildText(elQuery, "sql", textBoxSql.Text.Trim());
			SetChildText(elQuery, "说明", textBoxRemark.Text.Trim());
			DialogResult = DialogResult.OK;
		}

		#region 查询和报表设计共用
		/// <summary>
		/// 标题就是项的名称, 查询(报表)列表中按名称查找, 所以不能为空, 也不能和别的项重复
		/// </summary>
		internal static bool CheckTitle(Form form, XmlDocument xmlDir, XmlElement elItem, string sTitle)
		{
			string sError = null;
			if (sTitle == "")
				sError = "请输入标题.";
			else if (sTitle != elItem.GetAttribute("名称"))
			{
				// The duplicate scan runs only when the title differs from the item's own name, so
				// saving under an unchanged title passes. For a new item 名称 is "", so any
				// non-empty title is scanned. Renaming A to B fails when another 项 anywhere in the
				// list is named B.
				foreach (XmlElement el in xmlDir.SelectNodes("//项"))
					if (el.GetAttribute("名称") == sTitle)
						sError = "已经有名称为[" + sTitle + "]的项.";
			}
			if (sError == null)
				return true;
			MessageBox.Show(form, sError, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
			return false;
		}

		/// <summary>
		/// 参数集/参数 的表格: 区域值, 必填值为"Y"时打勾
		/// </summary>
		internal static DataTable ParamTable(XmlElement elItem)
		{
			DataTable table = new DataTable("参数");
			table.Columns.Add("名称", typeof(string));
			table.Columns.Add("标题", typeof(string));
			table.Columns.Add("值类型", typeof(string));
			table.Columns.Add("区域值", typeof(bool));
			table.Columns.Add("必填值", typeof(bool));
			table.Columns.Add("条件", typeof(string));
			table.Columns.Add("提示信息", typeof(string));
			foreach (DataColumn column in table.Columns)
				column.DefaultValue = column.DataType == typeof(bool) ? (object)false : "";
			foreach (XmlElement el in elItem.SelectNodes("参数集/参数"))
				table.Rows.Add(new object[] { el.GetAttribute("名称"), el.GetAttribute("标题"), el.GetAttribute("值类型"),
					el.GetAttribute("区域值") == "Y", el.GetAttribute("必填值") == "Y", el.GetAttribute("条件"), el.GetAttribute("提示信息") });
			return table;
		}

		/// <summary>
		/// 参数表格各列的宽度: 对话框的大小下不用横向滚动就看得到所有的列
		/// </summary>
		internal static readonly int[] ParamWidths = { 60, 60, 50, 42, 42, 110, 62 };

		/// <summary>
		/// Mono的DataGrid在空表上一开始就编辑最后的新行, 却不添加这一行(当前格移到新行时才添加):
		/// 先输入的值丢了, 复选框还写到没有的行上(出错)。所以空表先打开一个新行再绑定
		/// (文字列要有默认值"", 不然这一行显示(null), 输入的字接在它后面)。
		/// 各列按widths的宽度, 打勾的列只在打勾和不打勾之间切换(BoolColumn)。
		/// </summary>
		internal static void BindGrid(DataGrid grid, DataTable table, params int[] widths)
		{
			DataGridTableStyle ts = new DataGridTableStyle();
			ts.MappingName = table.TableName;
			for (int i = 0; i < table.Columns.Count; i++)
			{
				DataGridColumnStyle cs = table.Columns[i].DataType == typeof(bool) ? (DataGridColumnStyle)new BoolColumn() : new DataGridTextBoxColumn();
				cs.MappingName = table.Columns[i].ColumnName;
				cs.HeaderText = table.Columns[i].ColumnName;
				cs.Width = widths[i];
				ts.GridColumnStyles.Add(cs);
			}
			grid.TableStyles.Add(ts);
			// Opened before SetDataBinding so the grid binds to a view that already has an editing
			// row. That row joins table.Rows only once its edit is committed.
			if (table.Rows.Count == 0)
				table.DefaultView.AddNew();
			grid.SetDataBinding(table, null);
			foreach (DataGridColumnStyle cs in ts.GridColumnStyles)
				if (cs is BoolColumn)
					((BoolColumn)cs).EndFirstEdit();
		}

		/// <summary>
		/// 打勾的列: 不要空值(灰色), 保存时是bool。Mono的DataGridBoolColumn开始时把第0行当作正在编辑的行,
		/// 没有编辑过就按不打勾画这一行, 提交时也写成不打勾(当前格移到首列或末列时, DataGrid先让新的当前格
		/// EndEdit再Edit)。所以绑定以后先结束这个编辑(Abort第0行)。
		/// </summary>
		private class BoolColumn : DataGridBoolColumn
		{
			public BoolColumn()
			{
				AllowNull = false;
			}

			internal void EndFirstEdit()
			{
				Abort(0);
			}
		}

		internal static void SaveParams(XmlElement elItem, DataTable table)
		{
			// Passing "" replaces any existing 参数集 with an empty one, so parameters removed in the
			// grid vanish from the XML.
			XmlElement elParams = SetChildText(elItem, "参数集", "");
			foreach (DataRow row in table.Rows)
			{
				// Deleted rows are tested first, because reading a field of a deleted row throws.
				// Rows with a blank name, such as an untouched new row, are dropped.
				if (row.RowState == DataRowState.Deleted || row["名称"].ToString().Trim() == "")
					continue;
				XmlElement el = (XmlElement)elParams.AppendChild(elItem.OwnerDocument.CreateElement("参数"));
				foreach (DataColumn column in table.Columns)
				{
					// Bools become "Y" or "", and empty values are not written, so a missing
					// attribute comes back through ParamTable as "" or false. For example, 名称 日期
					// with only 区域值 ticked gives <参数 名称="日期" 区域值="Y"/>.
					string sValue = column.DataType == typeof(bool) ? ((bool)row[column] ? "Y" : "") : row[column].ToString().Trim();
					if (sValue != "")
						el.SetAttribute(column.ColumnName, sValue);
				}
			}
		}

		/// <summary>
		/// 换掉名为sName的子元素(没有就添加), 返回新的子元素
		/// </summary>
		internal static XmlElement SetChildText(XmlElement elParent, string sName, string sText)
		{
			XmlElement el = elParent.OwnerDocument.CreateElement(sName);
			if (sText != "")
				el.InnerText = sText;
			// Only the first child with this name is replaced, in the same position, and all its
			// old attributes and children are dropped. The caller fills the returned element.
			XmlNode old = elParent.SelectSingleNode(sName);
			if (old == null)
				elParent.AppendChild(el);
			else
				elParent.ReplaceChild(el, old);
			return el;
		}
		#endregion
	}
}
