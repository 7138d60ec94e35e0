/*
 * Builds an editable grid of permission flags for one named item, with one row per group or
 * employee and one check column per permission field. It fills the grid from the server and sends
 * it back on OK. The constructor fixes the order: columns first, then LoadUsers adds every row,
 * then LoadCredence ticks boxes on those rows, then the grid is bound with a style whose
 * MappingName matches the table name. Rows cannot be added or deleted in the grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Common;

namespace AccountTools
{
	/// <summary>
	/// 一个名称(基础信息、单据、查询、报表或工具)的用户权限: 每行是所有职员、一个职员级别(职员组)或一个职员,
	/// 每个权限字段一列。确定时经Purview.SaveNameCredence保存, 用户下次登录时生效。
	/// </summary>
	public class FormCredence : System.Windows.Forms.Form
	{
		private string m_sType;
		private string m_sTitle;
		private string[] m_Fields;
		private DataTable m_DataTable;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.DataGrid dataGridCredence;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonClose;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// sFields: 权限字段(Sys\权限.xml中该类型下的元素名), 与服务器权限模板的字段相同。
		/// </summary>
		public FormCredence(string sType, string sTitle, string[] sFields)
		{
			InitializeComponent();
			m_sType = sType;
			m_sTitle = sTitle;
			m_Fields = sFields;
			this.Text = sType + "权限-" + sTitle;
			labelTitle.Text = sTitle;

			m_DataTable = new DataTable("权限");
			m_DataTable.Columns.Add("类别", typeof(string));
			m_DataTable.Columns.Add("编号", typeof(string));
			m_DataTable.Columns.Add("名称", typeof(string));
			foreach (string sField in m_Fields)
				m_DataTable.Columns.Add(sField, typeof(bool)).DefaultValue = false;
			LoadUsers();
			LoadCredence();
			m_DataTable.DefaultView.AllowNew = false;
			m_DataTable.DefaultView.AllowDelete = false;
			dataGridCredence.TableStyles.Add(TableStyle());
			dataGridCredence.SetDataBinding(m_DataTable, null);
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

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.labelTitle = new System.Windows.Forms.Label();
			this.dataGridCredence = new System.Windows.Forms.DataGrid();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGridCredence)).BeginInit();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(472, 32);
			this.labelTitle.TabIndex = 0;
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dataGridCredence
			// 
			this.dataGridCredence.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridCredence.CaptionVisible = false;
			this.dataGridCredence.DataMember = "";
			this.dataGridCredence.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridCredence.Location = new System.Drawing.Point(8, 40);
			this.dataGridCredence.Name = "dataGridCredence";
			this.dataGridCredence.Size = new System.Drawing.Size(456, 288);
			this.dataGridCredence.TabIndex = 1;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Location = new System.Drawing.Point(288, 336);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(80, 24);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "确定";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(384, 336);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(80, 24);
			this.buttonClose.TabIndex = 3;
			this.buttonClose.Text = "取消";
			// 
			// FormCredence
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(472, 368);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.buttonClose,
																		  this.buttonOK,
																		  this.dataGridCredence,
																		  this.labelTitle});
			this.MinimizeBox = false;
			this.Name = "FormCredence";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "权限设置";
			((System.ComponentModel.ISupportInitialize)(this.dataGridCredence)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private DataGridTableStyle TableStyle()
		{
			DataGridTableStyle ts = new DataGridTableStyle();
			// The grid applies this style only because MappingName equals the bound table's name,
			// 权限.
			ts.MappingName = m_DataTable.TableName;
			ts.GridColumnStyles.Add(TextColumn("类别", 60));
			ts.GridColumnStyles.Add(TextColumn("编号", 80));
			ts.GridColumnStyles.Add(TextColumn("名称", 120));
			foreach (string sField in m_Fields)
			{
				DataGridBoolColumn cs = new DataGridBoolColumn();
				cs.MappingName = sField;
				cs.HeaderText = sField;
				// AllowNull false keeps each check box two-state, matching bool columns that never
				// hold null.
				cs.AllowNull = false;
				cs.Width = 40;
				ts.GridColumnStyles.Add(cs);
			}
			return ts;
		}

		private static DataGridColumnStyle TextColumn(string sName, int nWidth)
		{
			DataGridTextBoxColumn cs = new DataGridTextBoxColumn();
			cs.MappingName = sName;
			cs.HeaderText = sName;
			cs.ReadOnly = true;
			cs.Width = nWidth;
			return cs;
		}

		/// <summary>
		/// 所有职员, 职员的各个级别和各个职员, 取自本地的基础信息。
		/// </summary>
		private void LoadUsers()
		{
			// The first row stands for all employees and uses the same text as both code and name.
			m_DataTable.Rows.Add(new object[] { "职员组", "所有职员", "所有职员" });
			foreach (DataRow row in Foundation.GetTreeTable("职员").Select("", "编号"))
				m_DataTable.Rows.Add(new object[] { "职员组", row["编号"], row["名称"] });
			DataTable dt = Foundation.GetTable("职员");
			foreach (DataRow row in dt.Select("", "编号"))
				m_DataTable.Rows.Add(new object[] { "职员", row["编号"], dt.Columns.Contains("名称") ? row["名称"] : "" });
		}

		/// <summary>
		/// 服务器上已有的权限: &lt;权限&gt;下每个职员或职员组一个元素, 权限字段为Y。
		/// </summary>
		private void LoadCredence()
		{
			string sError;
			string sXml = Global.Request.GetNameCredence(m_sType, m_sTitle, out sError);
			// A null answer leaves every box unticked after the error is shown.
			if (sXml == null)
			{
				MessageBox.Show(this, sError, "错误");
				return;
			}
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(sXml);
			foreach (XmlElement el in doc.DocumentElement.SelectNodes("职员|职员组"))
			{
				foreach (DataRow row in m_DataTable.Rows)
				{
					// Rows match on both kind and code, so an employee and a group with the same
					// code stay distinct. Elements with no matching row are ignored.
					if (row["类别"].ToString() != el.Name || row["编号"].ToString() != el.GetAttribute("编号"))
						continue;
					foreach (string sField in m_Fields)
						row[sField] = el.GetAttribute(sField) == "Y";
				}
			}
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// 表格中正在编辑的单元先写回
			BindingContext[m_DataTable].EndCurrentEdit();
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<权限/>");
			XmlElement elItem = doc.CreateElement("项");
			elItem.SetAttribute("名称", m_sTitle);
			doc.DocumentElement.AppendChild(elItem);
			foreach (DataRow row in m_DataTable.Rows)
			{
				XmlElement el = doc.CreateElement(row["类别"].ToString());
				el.SetAttribute("编号", row["编号"].ToString());
				bool bAny = false;
				foreach (string sField in m_Fields)
				{
					// Unticked fields are left out, and a row with no ticked field writes no
					// element. For example, fields 查看 and 修改 with only 查看 ticked on employee 001
					// give <职员 编号="001" 查看="Y"/>.
					if (!(bool)row[sField])
						continue;
					el.SetAttribute(sField, "Y");
					bAny = true;
				}
				if (bAny)
					elItem.AppendChild(el);
			}
			string sError;
			if (!Global.Request.SaveNameCredence(m_sType, doc.OuterXml, out sError))
			{
				MessageBox.Show(this, "保存权限时发生错误: \n\n" + sError, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// The modal form closes only after a successful save; on failure it stays open with
			// the edits intact.
			DialogResult = DialogResult.OK;
		}
	}
}
