/*
 * Shows a form for one 货架 record on top of XFormFoundation, with a 所处货位 combo box and a 备注 text
 * box laid out by InitializeComponent. InitForm runs the base setup, then fills the combo box with
 * the location values read from 货架信息, then sets Modified to false.
 */
using System;
using Common;
using System.Data;
using XControls;

namespace 基础信息
{
	/// <summary>
	/// FromStore 的摘要说明。
	/// </summary>
	public class FromStore : XControls.XFormFoundation
	{
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private XControls.XTextBox 备注;
		private XControls.XComboBox 所处货位;
		private System.ComponentModel.Container components = null;	//容器

		public FromStore()
		{
			//InitializeComponent()函数可设计并初始化窗体变量
			InitializeComponent();
		}

		protected override void Dispose(bool disposing )
		{
			if(disposing && components!=null) components.Dispose();
			base.Dispose( disposing );
		}

		protected override void InitForm()
		{
			//基类的初始化,给予一定的权限
			base.InitForm();

			AddBranchClass();
			
			// Runs after AddBranchClass has filled and preselected the combo box.
			Modified = false;
		}

		/// <summary>
		/// 添加所处货位，初始化combox中的值
		/// </summary>
		private void AddBranchClass()
		{
			String sError;
			// GROUP BY returns each location once, in sorted order; if the query returns null or
			// no rows, the method exits and the combo box keeps its current items.
			DataSet tmpDataSet = Global.Request.ExecuteSQLQuery("select 所处货位 from 货架信息 group by 所处货位 order by 所处货位",out sError);
			if(tmpDataSet == null) return;
			DataTable tmpTable = tmpDataSet.Tables[0];
			if(tmpTable.Rows.Count <= 0) return;
			
			所处货位.Items.Clear();
			foreach(DataRow tmpRow in tmpTable.Rows)
				所处货位.Items.Add(tmpRow["所处货位"]);

			// Preselect the first sorted location; a new location can be typed in.
			所处货位.SelectedIndex = 0;
		}

		/// <summary>
		/// 定义基础资料类型
		/// </summary>
		public override string ClassType//必须重载
		{
			get { return "货架"; }
		}

		/// <summary>
		/// 定义基础资料类型
		/// </summary>
		public override string FoundationType//必须重载
		{
			get { return "货架"; }
		}

		#region 设计代码

		private void InitializeComponent()
		{
			this.label9 = new System.Windows.Forms.Label();
			this.备注 = new XControls.XTextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.所处货位 = new XControls.XComboBox();
			this.SuspendLayout();
			// 
			// toolBar
			// 
			this.toolBar.ButtonSize = new System.Drawing.Size(69, 22);
			this.toolBar.Size = new System.Drawing.Size(626, 25);
			this.toolBar.Visible = true;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(8, 136);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(54, 14);
			this.label9.TabIndex = 10002;
			this.label9.Text = "所处仓库";
			// 
			// 备注
			// 
			this.备注.IsDataField = true;
			this.备注.Location = new System.Drawing.Point(240, 136);
			this.备注.MaxLength = 32767;
			this.备注.Modified = false;
			this.备注.Multiline = false;
			this.备注.MustFill = false;
			this.备注.Name = "备注";
			this.备注.ReadOnly = false;
			this.备注.Size = new System.Drawing.Size(384, 24);
			this.备注.SourceUri = "";
			this.备注.TabIndex = 12;
			this.备注.Value = "";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(184, 136);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(54, 14);
			this.label10.TabIndex = 11;
			this.label10.Text = "备\uE5E5\uE5E5注";
			// 
			// 所处货位
			// 
			this.所处货位.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.所处货位.IsDataField = true;
			this.所处货位.Location = new System.Drawing.Point(64, 136);
			this.所处货位.Modified = false;
			this.所处货位.MustFill = true;
			this.所处货位.Name = "所处货位";
			this.所处货位.ReadOnly = false;
			this.所处货位.SelectedIndex = -1;
			this.所处货位.SelectedItem = null;
			this.所处货位.Size = new System.Drawing.Size(112, 20);
			this.所处货位.SourceUri = "";
			this.所处货位.TabIndex = 10;
			this.所处货位.Value = "";
			// 
			// FromStore
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(626, 191);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label10,
																		  this.toolBar,
																		  this.label9,
																		  this.所处货位,
																		  this.备注});
			this.Name = "FromStore";
			this.Text = "FromStore";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
