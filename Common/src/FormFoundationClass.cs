/*
 * A tree dialog for picking a level of one foundation type. On Load it takes
 * Foundation.GetTreeTable, adds the rows whose 父编号 is null as roots, and recurses into each row's
 * children, ordered by 编号. The node whose number equals InputText becomes selected, so InputText
 * must be set before the form is shown. OK or a double-click copies the selected node's number
 * (kept in Tag) and name into ClassNo and ClassName.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Common
{
	/// <summary>
	/// 选择基础信息的级别
	/// </summary>
	public class FormFoundationClass : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TreeView treeView;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.Container components = null;

		private string m_sFoundationType;
		private string m_sInputText = "";
		private string m_sClassNo = "";
		private string m_sClassName = "";

		public FormFoundationClass(string sFoundationType)
		{
			InitializeComponent();
			m_sFoundationType = sFoundationType;
			Text = sFoundationType + "级别";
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
			this.treeView = new System.Windows.Forms.TreeView();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// treeView
			// 
			this.treeView.HideSelection = false;
			this.treeView.Location = new System.Drawing.Point(8, 8);
			this.treeView.Name = "treeView";
			this.treeView.Size = new System.Drawing.Size(280, 280);
			this.treeView.TabIndex = 0;
			this.treeView.DoubleClick += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(104, 296);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(88, 24);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "确定";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(200, 296);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 24);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "取消";
			// 
			// FormFoundationClass
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(296, 328);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.buttonCancel,
																		  this.buttonOK,
																		  this.treeView});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormFoundationClass";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.FormFoundationClass_Load);
			this.ResumeLayout(false);

		}
		#endregion

		// 输入的编号, 显示时选中这个级别
		public string InputText
		{
			set { m_sInputText = value; }
		}

		public string ClassNo
		{
			get { return m_sClassNo; }
		}

		public string ClassName
		{
			get { return m_sClassName; }
		}

		private void FormFoundationClass_Load(object sender, System.EventArgs e)
		{
			DataTable table = Foundation.GetTreeTable(m_sFoundationType);
			AddNodes(treeView.Nodes, table, table.Select("父编号 is NULL", "编号"));
		}

		private void AddNodes(TreeNodeCollection nodes, DataTable table, DataRow[] rows)
		{
			foreach (DataRow row in rows)
			{
				string sNo = row["编号"].ToString();
				TreeNode node = new TreeNode(row["名称"].ToString());
				node.Tag = sNo;
				nodes.Add(node);
				if (sNo == m_sInputText)
					treeView.SelectedNode = node;
				// Single quotes are doubled so a number such as A'1 still gives a valid filter,
				// 父编号='A''1'; recursion stops at rows that no row names as parent.
				AddNodes(node.Nodes, table, table.Select("父编号='" + sNo.Replace("'", "''") + "'", "编号"));
			}
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// With nothing selected the dialog stays open, and ClassNo and ClassName stay empty.
			if (treeView.SelectedNode == null)
				return;
			m_sClassNo = (string)treeView.SelectedNode.Tag;
			m_sClassName = treeView.SelectedNode.Text;
			// Setting DialogResult closes the modal form with OK.
			DialogResult = DialogResult.OK;
		}
	}
}
