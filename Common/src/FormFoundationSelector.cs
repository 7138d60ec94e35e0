/*
 * Picks one record from the cached table of a foundation type. The caller sets FoundationType and
 * an optional SelectFilter, then InputText, which fills the list. After that the caller can check
 * ItemCount, and it either shows the form or calls CloseSelectForm to take the first row without
 * showing it. Each text change rebuilds a DataView from the typed text combined with SelectFilter.
 * The chosen number comes back through BaseNo.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Common
{
	/// <summary>
	/// 从基础信息缓存中选择一条记录: 按输入的编号、名称或助记码过滤
	/// </summary>
	public class FormFoundationSelector : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox textBox;
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ColumnHeader columnNo;
		private System.Windows.Forms.ColumnHeader columnName;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.Container components = null;

		private string m_sFoundationType = "";
		private ChainStyle m_ChainStyle = ChainStyle.Default;
		private string m_sSelectFilter = "";
		private string m_sBaseNo = "";
		private DataView m_View = null;

		public FormFoundationSelector()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.textBox = new System.Windows.Forms.TextBox();
			this.listView = new System.Windows.Forms.ListView();
			this.columnNo = new System.Windows.Forms.ColumnHeader();
			this.columnName = new System.Windows.Forms.ColumnHeader();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBox
			// 
			this.textBox.Location = new System.Drawing.Point(8, 8);
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(376, 21);
			this.textBox.TabIndex = 0;
			this.textBox.Text = "";
			this.textBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// listView
			// 
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					   this.columnNo,
																					   this.columnName});
			this.listView.FullRowSelect = true;
			this.listView.HideSelection = false;
			this.listView.Location = new System.Drawing.Point(8, 36);
			this.listView.MultiSelect = false;
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(376, 260);
			this.listView.TabIndex = 1;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.DoubleClick += new System.EventHandler(this.buttonOK_Click);
			// 
			// columnNo
			// 
			this.columnNo.Text = "编号";
			this.columnNo.Width = 120;
			// 
			// columnName
			// 
			this.columnName.Text = "名称";
			this.columnName.Width = 230;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(200, 304);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(88, 24);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "确定";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(296, 304);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 24);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "取消";
			// 
			// FormFoundationSelector
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(392, 336);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.buttonCancel,
																		  this.buttonOK,
																		  this.listView,
																		  this.textBox});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormFoundationSelector";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "选择";
			this.ResumeLayout(false);

		}
		#endregion

		public string FoundationType
		{
			set
			{
				m_sFoundationType = value;
				Text = "选择" + value;
			}
		}

		public ChainStyle ChainStyle
		{
			set { m_ChainStyle = value; }
		}

		public string SelectFilter
		{
			set { m_sSelectFilter = value; }
		}

		/// <summary>
		/// Filter reads the table of m_sFoundationType, so FoundationType must be set before this.
		/// </summary>
		public string InputText
		{
			set
			{
				textBox.Text = value;
				Filter();
			}
		}

		public int ItemCount
		{
			get { return listView.Items.Count; }
		}

		public string BaseNo
		{
			get { return m_sBaseNo; }
		}

		/// <summary>
		/// 只有一条符合时直接取这一条, 不显示窗口。
		/// </summary>
		public void CloseSelectForm()
		{
			// With an empty list, BaseNo stays empty.
			if (listView.Items.Count > 0)
				m_sBaseNo = listView.Items[0].Text;
			Close();
		}

		private void Filter()
		{
			DataTable table = Foundation.GetTable(m_sFoundationType);
			string sText = textBox.Text.Trim().Replace("'", "''");
			string sTextFilter = "";
			if (sText != "")
			{
				// For input A1 the text filter becomes (编号 like 'A1%' or 名称 like '%A1%' or 助记码
				// like 'A1%'), with the 名称 and 助记码 parts only when the table has those columns.
				sTextFilter = "(编号 like '" + sText + "%'";
				if (table.Columns.Contains("名称"))
					sTextFilter += " or 名称 like '%" + sText + "%'";
				if (table.Columns.Contains("助记码"))
					sTextFilter += " or 助记码 like '" + sText + "%'";
				sTextFilter += ")";
			}
			string sFilter = sTextFilter;
			if (m_sSelectFilter != null && m_sSelectFilter.Trim() != "")
				sFilter = sFilter == "" ? m_sSelectFilter : sFilter + " and (" + m_sSelectFilter + ")";
			m_View = new DataView(table);
			try
			{
				m_View.RowFilter = sFilter;
			}
			catch (EvaluateException)
			{
				// 记录中没有过滤条件用到的列时只按输入的文字过滤
				m_View.RowFilter = sTextFilter;
			}
			listView.BeginUpdate();
			listView.Items.Clear();
			foreach (DataRowView row in m_View)
			{
				ListViewItem item = new ListViewItem(row["编号"].ToString());
				item.SubItems.Add(table.Columns.Contains("名称") ? row["名称"].ToString() : "");
				listView.Items.Add(item);
			}
			listView.EndUpdate();
			// The top match is preselected, so Enter through AcceptButton accepts it at once.
			if (listView.Items.Count > 0)
				listView.Items[0].Selected = true;
		}

		private void textBox_TextChanged(object sender, System.EventArgs e)
		{
			// This stops TextChanged from filtering before a foundation type is known.
			if (m_sFoundationType != "")
				Filter();
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if (listView.SelectedItems.Count == 0)
				return;
			m_sBaseNo = listView.SelectedItems[0].Text;
			DialogResult = DialogResult.OK;
		}
	}
}
