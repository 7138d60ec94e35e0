/*
 * Provides the entry form for one detail row: appointment date, department, post, reason for the
 * post change, the training answer, remarks, and a hidden row number. Department and post are
 * marked MustFill. When the form closes, CloseForm writes the grid's row index into the hidden row
 * number, so that number comes from the row's position and not from user input.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using XControls;

namespace 人员培训
{
	/// <summary>
	/// 员工个人培训教育档案附本的明细行录入窗体。
	/// </summary>
	public class Proof员工个人培训教育档案附本行 : XControls.XFormInputRowNQ
	{
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Hidden and skipped by Tab, with zero decimals. Its starting value is 0, and only
		/// CloseForm sets it.
		/// </summary>
		private XControls.XNumberBox 行号;
		private System.Windows.Forms.Label label8;
		private XControls.XTextBox 备注;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label16;
		private XControls.XValidDate 任职时间;
		private XControls.XTextBox 工作部门;
		private XControls.XTextBox 任职岗位;
		private System.Windows.Forms.Label label1;
		private XControls.XTextBox 岗位调整原因;
		private XControls.XTextBox 岗位培训;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof员工个人培训教育档案附本行()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

		}

		/// <summary> 清理所有正在使用的资源。</summary>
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label4 = new System.Windows.Forms.Label();
			this.工作部门 = new XControls.XTextBox();
			this.行号 = new XControls.XNumberBox();
			this.label8 = new System.Windows.Forms.Label();
			this.备注 = new XControls.XTextBox();
			this.任职时间 = new XControls.XValidDate();
			this.label15 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.岗位调整原因 = new XControls.XTextBox();
			this.任职岗位 = new XControls.XTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.岗位培训 = new XControls.XTextBox();
			this.SuspendLayout();
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 32);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10011;
			this.label4.Text = "工作部门";
			// 
			// 工作部门
			// 
			this.工作部门.IsDataField = true;
			this.工作部门.Location = new System.Drawing.Point(64, 32);
			this.工作部门.MaxLength = 32767;
			this.工作部门.Modified = false;
			this.工作部门.Multiline = false;
			this.工作部门.MustFill = true;
			this.工作部门.Name = "工作部门";
			this.工作部门.ReadOnly = false;
			this.工作部门.Size = new System.Drawing.Size(144, 21);
			this.工作部门.SourceUri = "";
			this.工作部门.TabIndex = 1;
			this.工作部门.Value = "";
			// 
			// 行号
			// 
			this.行号.Decimals = 0;
			this.行号.IsDataField = true;
			this.行号.IsNumber = true;
			this.行号.Location = new System.Drawing.Point(368, 352);
			this.行号.MaxLength = 32767;
			this.行号.Modified = true;
			this.行号.Multiline = false;
			this.行号.MustFill = false;
			this.行号.Name = "行号";
			this.行号.ReadOnly = false;
			this.行号.Size = new System.Drawing.Size(40, 21);
			this.行号.SourceUri = "";
			this.行号.TabIndex = 10118;
			this.行号.TabStop = false;
			this.行号.Value = new decimal(new int[] {
														0,
														0,
														0,
														0});
			this.行号.Visible = false;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(8, 128);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 10132;
			this.label8.Text = "备　　注";
			// 
			// 备注
			// 
			this.备注.IsDataField = true;
			this.备注.Location = new System.Drawing.Point(64, 128);
			this.备注.MaxLength = 32767;
			this.备注.Modified = false;
			this.备注.Multiline = false;
			this.备注.MustFill = false;
			this.备注.Name = "备注";
			this.备注.ReadOnly = false;
			this.备注.Size = new System.Drawing.Size(144, 21);
			this.备注.SourceUri = "";
			this.备注.TabIndex = 5;
			this.备注.Value = "";
			// 
			// 任职时间
			// 
			this.任职时间.IsDataField = true;
			this.任职时间.Location = new System.Drawing.Point(64, 8);
			this.任职时间.MaxLength = 32767;
			this.任职时间.Modified = true;
			this.任职时间.Multiline = false;
			this.任职时间.MustFill = false;
			this.任职时间.Name = "任职时间";
			this.任职时间.ReadOnly = false;
			this.任职时间.Size = new System.Drawing.Size(144, 21);
			this.任职时间.SourceUri = "";
			this.任职时间.TabIndex = 0;
			this.任职时间.Value = "9999-01-01";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(8, 8);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(54, 14);
			this.label15.TabIndex = 10155;
			this.label15.Text = "任职时间";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(8, 56);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(54, 14);
			this.label13.TabIndex = 10157;
			this.label13.Text = "任职岗位";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(9, 80);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(79, 14);
			this.label16.TabIndex = 10161;
			this.label16.Text = "岗位调整原因";
			// 
			// 岗位调整原因
			// 
			this.岗位调整原因.IsDataField = true;
			this.岗位调整原因.Location = new System.Drawing.Point(88, 80);
			this.岗位调整原因.MaxLength = 32767;
			this.岗位调整原因.Modified = false;
			this.岗位调整原因.Multiline = false;
			this.岗位调整原因.MustFill = false;
			this.岗位调整原因.Name = "岗位调整原因";
			this.岗位调整原因.ReadOnly = false;
			this.岗位调整原因.Size = new System.Drawing.Size(120, 21);
			this.岗位调整原因.SourceUri = "";
			this.岗位调整原因.TabIndex = 3;
			this.岗位调整原因.Value = "";
			// 
			// 任职岗位
			// 
			this.任职岗位.IsDataField = true;
			this.任职岗位.Location = new System.Drawing.Point(64, 56);
			this.任职岗位.MaxLength = 32767;
			this.任职岗位.Modified = false;
			this.任职岗位.Multiline = false;
			this.任职岗位.MustFill = true;
			this.任职岗位.Name = "任职岗位";
			this.任职岗位.ReadOnly = false;
			this.任职岗位.Size = new System.Drawing.Size(144, 21);
			this.任职岗位.SourceUri = "";
			this.任职岗位.TabIndex = 2;
			this.任职岗位.Value = "";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 104);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(103, 14);
			this.label1.TabIndex = 10166;
			this.label1.Text = "是否接受岗位培训";
			// 
			// 岗位培训
			// 
			this.岗位培训.IsDataField = true;
			this.岗位培训.Location = new System.Drawing.Point(112, 104);
			this.岗位培训.MaxLength = 32767;
			this.岗位培训.Modified = false;
			this.岗位培训.Multiline = false;
			this.岗位培训.MustFill = false;
			this.岗位培训.Name = "岗位培训";
			this.岗位培训.ReadOnly = false;
			this.岗位培训.Size = new System.Drawing.Size(96, 21);
			this.岗位培训.SourceUri = "";
			this.岗位培训.TabIndex = 4;
			this.岗位培训.Value = "";
			// 
			// Proof员工个人培训教育档案附本行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(218, 199);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.岗位培训);
			this.Controls.Add(this.任职岗位);
			this.Controls.Add(this.岗位调整原因);
			this.Controls.Add(this.任职时间);
			this.Controls.Add(this.备注);
			this.Controls.Add(this.行号);
			this.Controls.Add(this.工作部门);
			this.Name = "Proof员工个人培训教育档案附本行";
			this.Text = "Proof员工个人培训教育档案行";
			this.ResumeLayout(false);

		}
		#endregion

		public override void CloseForm(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// This runs before base.CloseForm, so the row index is already in the field when the
			// base close logic runs.
			this.行号.Text = this.DesRowIndex.ToString();
		
			base.CloseForm (sender, e);
		}
	}
}
