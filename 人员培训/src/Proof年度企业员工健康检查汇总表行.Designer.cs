using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using XControls;

namespace 人员培训
{
	public class Proof年度企业员工健康检查汇总表行 : XControls.XFormInputRowNQ
	{
		private System.Windows.Forms.Label label4;
		private XControls.XNumberBox 行号;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label2;
		private XControls.XFoundation 职员;
		private System.Windows.Forms.Label label1;
		private XControls.XLabel 性别;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private XControls.XLabel 工作时间;
		private XControls.XLabel 职员名称;
		private System.Windows.Forms.Label label12;
		private XControls.XLabel 出生;
		private System.Windows.Forms.Label label10;
		private XControls.XTextBox 检查项目;
		private XControls.XTextBox 采取措施;
		private System.Windows.Forms.Label label5;
		private XControls.XValidDate 检查日期;
		private System.Windows.Forms.Label label11;
		private XControls.XTextBox 检查机构;
		private System.Windows.Forms.Label label15;
		private XControls.XTextBox 检查结果;
		private XControls.XFoundation 岗位编号;
		private XControls.XTextBox 岗位名称;
		private System.Windows.Forms.Label label3;
		private XControls.XTextBox 备注;
		/// <summary>
		/// 设计必需的变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof年度企业员工健康检查汇总表行()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			职员.RelatedItems.Add("名称", 职员名称);
			职员.RelatedItems.Add("工作时间", 工作时间);
			职员.RelatedItems.Add("性别", 性别);
			职员.RelatedItems.Add("出生", 出生);
			职员.RelatedItems.Add("岗位编号", 岗位编号);
			岗位编号.RelatedItems.Add("名称", 岗位名称);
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
			this.label4 = new System.Windows.Forms.Label();
			this.检查项目 = new XControls.XTextBox();
			this.行号 = new XControls.XNumberBox();
			this.label8 = new System.Windows.Forms.Label();
			this.采取措施 = new XControls.XTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.职员 = new XControls.XFoundation();
			this.工作时间 = new XControls.XLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.出生 = new XControls.XLabel();
			this.性别 = new XControls.XLabel();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.职员名称 = new XControls.XLabel();
			this.label12 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.检查日期 = new XControls.XValidDate();
			this.label11 = new System.Windows.Forms.Label();
			this.检查机构 = new XControls.XTextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.检查结果 = new XControls.XTextBox();
			this.岗位编号 = new XControls.XFoundation();
			this.岗位名称 = new XControls.XTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.备注 = new XControls.XTextBox();
			this.SuspendLayout();
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 104);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10011;
			this.label4.Text = "检查项目";
			// 
			// 检查项目
			// 
			this.检查项目.IsDataField = true;
			this.检查项目.Location = new System.Drawing.Point(64, 104);
			this.检查项目.MaxLength = 32767;
			this.检查项目.Modified = false;
			this.检查项目.Multiline = false;
			this.检查项目.MustFill = false;
			this.检查项目.Name = "检查项目";
			this.检查项目.ReadOnly = false;
			this.检查项目.Size = new System.Drawing.Size(144, 21);
			this.检查项目.SourceUri = "";
			this.检查项目.TabIndex = 3;
			this.检查项目.Value = "";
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
			this.行号.Value = new System.Decimal(new int[] {
																										 0,
																										 0,
																										 0,
																										 0});
			this.行号.Visible = false;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(4, 128);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 10132;
			this.label8.Text = "采取措施";
			// 
			// 采取措施
			// 
			this.采取措施.IsDataField = true;
			this.采取措施.Location = new System.Drawing.Point(64, 128);
			this.采取措施.MaxLength = 32767;
			this.采取措施.Modified = false;
			this.采取措施.Multiline = false;
			this.采取措施.MustFill = false;
			this.采取措施.Name = "采取措施";
			this.采取措施.ReadOnly = false;
			this.采取措施.Size = new System.Drawing.Size(144, 21);
			this.采取措施.SourceUri = "";
			this.采取措施.TabIndex = 5;
			this.采取措施.Value = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 10134;
			this.label2.Text = "职员编号";
			// 
			// 职员
			// 
			this.职员.CanEdit = true;
			this.职员.FoundationType = "职员";
			this.职员.IsDataField = true;
			this.职员.Location = new System.Drawing.Point(64, 8);
			this.职员.Modified = true;
			this.职员.MustFill = true;
			this.职员.MustSelect = false;
			this.职员.Name = "职员";
			this.职员.ReadOnly = false;
			this.职员.SelectFilter = " 禁止 = \'N\'";
			this.职员.Size = new System.Drawing.Size(144, 21);
			this.职员.SourceUri = "";
			this.职员.TabIndex = 0;
			this.职员.Value = "";
			// 
			// 工作时间
			// 
			this.工作时间.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.工作时间.IsDataField = true;
			this.工作时间.Location = new System.Drawing.Point(64, 32);
			this.工作时间.Modified = false;
			this.工作时间.MustFill = false;
			this.工作时间.Name = "工作时间";
			this.工作时间.Size = new System.Drawing.Size(144, 21);
			this.工作时间.SourceUri = "";
			this.工作时间.TabIndex = 10140;
			this.工作时间.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.工作时间.Value = "";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 14);
			this.label1.TabIndex = 10138;
			this.label1.Text = "任职时间";
			// 
			// 出生
			// 
			this.出生.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.出生.IsDataField = true;
			this.出生.Location = new System.Drawing.Point(280, 56);
			this.出生.Modified = false;
			this.出生.MustFill = false;
			this.出生.Name = "出生";
			this.出生.Size = new System.Drawing.Size(152, 21);
			this.出生.SourceUri = "";
			this.出生.TabIndex = 10145;
			this.出生.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.出生.Value = "";
			// 
			// 性别
			// 
			this.性别.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.性别.IsDataField = true;
			this.性别.Location = new System.Drawing.Point(280, 32);
			this.性别.Modified = false;
			this.性别.MustFill = false;
			this.性别.Name = "性别";
			this.性别.Size = new System.Drawing.Size(152, 21);
			this.性别.SourceUri = "";
			this.性别.TabIndex = 10144;
			this.性别.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.性别.Value = "";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(224, 56);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 14);
			this.label6.TabIndex = 10143;
			this.label6.Text = "出    生";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(224, 32);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 14);
			this.label7.TabIndex = 10142;
			this.label7.Text = "性    别";
			// 
			// 职员名称
			// 
			this.职员名称.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.职员名称.IsDataField = true;
			this.职员名称.Location = new System.Drawing.Point(280, 8);
			this.职员名称.Modified = false;
			this.职员名称.MustFill = false;
			this.职员名称.Name = "职员名称";
			this.职员名称.Size = new System.Drawing.Size(152, 21);
			this.职员名称.SourceUri = "";
			this.职员名称.TabIndex = 10153;
			this.职员名称.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.职员名称.Value = "";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(224, 8);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(54, 14);
			this.label12.TabIndex = 10152;
			this.label12.Text = "职员名称";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(6, 56);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(54, 14);
			this.label10.TabIndex = 10146;
			this.label10.Text = "岗    位";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 80);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 10166;
			this.label5.Text = "检查日期";
			// 
			// 检查日期
			// 
			this.检查日期.IsDataField = true;
			this.检查日期.Location = new System.Drawing.Point(64, 80);
			this.检查日期.MaxLength = 32767;
			this.检查日期.Modified = true;
			this.检查日期.Multiline = false;
			this.检查日期.MustFill = false;
			this.检查日期.Name = "检查日期";
			this.检查日期.ReadOnly = false;
			this.检查日期.Size = new System.Drawing.Size(144, 21);
			this.检查日期.SourceUri = "";
			this.检查日期.TabIndex = 1;
			this.检查日期.Value = "9999-01-01";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(224, 80);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(54, 14);
			this.label11.TabIndex = 10168;
			this.label11.Text = "检查机构";
			// 
			// 检查机构
			// 
			this.检查机构.IsDataField = true;
			this.检查机构.Location = new System.Drawing.Point(280, 80);
			this.检查机构.MaxLength = 32767;
			this.检查机构.Modified = false;
			this.检查机构.Multiline = false;
			this.检查机构.MustFill = false;
			this.检查机构.Name = "检查机构";
			this.检查机构.ReadOnly = false;
			this.检查机构.Size = new System.Drawing.Size(152, 21);
			this.检查机构.SourceUri = "";
			this.检查机构.TabIndex = 2;
			this.检查机构.Value = "";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(224, 104);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(54, 14);
			this.label15.TabIndex = 10170;
			this.label15.Text = "检查结果";
			// 
			// 检查结果
			// 
			this.检查结果.IsDataField = true;
			this.检查结果.Location = new System.Drawing.Point(280, 104);
			this.检查结果.MaxLength = 32767;
			this.检查结果.Modified = false;
			this.检查结果.Multiline = false;
			this.检查结果.MustFill = false;
			this.检查结果.Name = "检查结果";
			this.检查结果.ReadOnly = false;
			this.检查结果.Size = new System.Drawing.Size(152, 21);
			this.检查结果.SourceUri = "";
			this.检查结果.TabIndex = 4;
			this.检查结果.Value = "";
			// 
			// 岗位编号
			// 
			this.岗位编号.CanEdit = true;
			this.岗位编号.FoundationType = "岗位";
			this.岗位编号.IsDataField = true;
			this.岗位编号.Location = new System.Drawing.Point(64, 56);
			this.岗位编号.Modified = true;
			this.岗位编号.MustFill = false;
			this.岗位编号.MustSelect = false;
			this.岗位编号.Name = "岗位编号";
			this.岗位编号.ReadOnly = true;
			this.岗位编号.SelectFilter = " 禁止 = \'N\'";
			this.岗位编号.Size = new System.Drawing.Size(80, 21);
			this.岗位编号.SourceUri = "";
			this.岗位编号.TabIndex = 10171;
			this.岗位编号.TabStop = false;
			this.岗位编号.Value = "";
			// 
			// 岗位名称
			// 
			this.岗位名称.IsDataField = true;
			this.岗位名称.Location = new System.Drawing.Point(144, 56);
			this.岗位名称.MaxLength = 20;
			this.岗位名称.Modified = false;
			this.岗位名称.Multiline = false;
			this.岗位名称.MustFill = true;
			this.岗位名称.Name = "岗位名称";
			this.岗位名称.ReadOnly = true;
			this.岗位名称.Size = new System.Drawing.Size(64, 21);
			this.岗位名称.SourceUri = "";
			this.岗位名称.TabIndex = 10173;
			this.岗位名称.TabStop = false;
			this.岗位名称.Value = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(224, 128);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 10175;
			this.label3.Text = "备    注";
			// 
			// 备注
			// 
			this.备注.IsDataField = true;
			this.备注.Location = new System.Drawing.Point(280, 128);
			this.备注.MaxLength = 32767;
			this.备注.Modified = false;
			this.备注.Multiline = false;
			this.备注.MustFill = false;
			this.备注.Name = "备注";
			this.备注.ReadOnly = false;
			this.备注.Size = new System.Drawing.Size(152, 21);
			this.备注.SourceUri = "";
			this.备注.TabIndex = 6;
			this.备注.Value = "";
			// 
			// Proof年度企业员工健康检查汇总表行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(442, 199);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																this.label3,
																																this.备注,
																																this.岗位编号,
																																this.岗位名称,
																																this.label15,
																																this.检查结果,
																																this.label11,
																																this.检查机构,
																																this.label5,
																																this.检查日期,
																																this.label12,
																																this.label10,
																																this.label6,
																																this.label7,
																																this.label1,
																																this.label2,
																																this.label8,
																																this.label4,
																																this.职员名称,
																																this.出生,
																																this.性别,
																																this.工作时间,
																																this.职员,
																																this.采取措施,
																																this.行号,
																																this.检查项目});
			this.Name = "Proof年度企业员工健康检查汇总表行";
			this.Text = "Proof年度企业员工健康检查汇总表行";
			this.ResumeLayout(false);

		}
		#endregion

		public override void CloseForm(object sender, System.ComponentModel.CancelEventArgs e)
		{
			行号.Text = this.DesRowIndex.ToString();
			base.CloseForm (sender, e);
		}
	}
}
