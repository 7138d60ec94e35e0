/*
 * Provides the entry form for one line of an employee's training record. The employee picker
 * offers only employee records where 禁止 = 'N'. When an employee is chosen, the picker fills the
 * read-only labels for name, department, start date, sex, birth, post and title. The clerk types
 * the job number, training number, topic, date, hours, teaching method, assessment method, score
 * and remark. The picker, job number, training number, topic and hours must be filled. When the
 * form closes, the hidden row number takes the destination row index before the base close runs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;



namespace 人员培训
{
	/// <summary>
	/// Proof员工个人培训教育档案行 的摘要说明。
	/// </summary>
	public class Proof员工个人培训教育档案行 : XControls.XFormInputRowNQ
	{
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Holds a whole number (zero decimals) and starts at 0. It is invisible and skipped by
		/// Tab, so the user never edits it.
		/// </summary>
		private XControls.XNumberBox 行号;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label8;
		private XControls.XTextBox 备注;		
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Its Value is the employee key. The labels listed in the constructor are filled from the
		/// selected record, not typed.
		/// </summary>
		private XControls.XFoundation 职员;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private XControls.XLabel 性别;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private XControls.XLabel 部门;
		private XControls.XLabel 工作时间;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private XControls.XLabel 职务;
		private XControls.XTextBox 工号;
		private XControls.XTextBox 培训编号;
		private XControls.XTextBox 考核主题;
		private XControls.XLabel 职称;
		private System.Windows.Forms.Label label11;
		private XControls.XLabel 职员名称;
		private System.Windows.Forms.Label label12;
		/// <summary>
		/// Starts with the value "9999-01-01" and Modified set to true. Unlike the other data
		/// fields, it need not be filled.
		/// </summary>
		private XControls.XValidDate 培训时间;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private XControls.XTextBox 授课方式;
		private System.Windows.Forms.Label label16;
		private XControls.XTextBox 考核方式;
		private System.Windows.Forms.Label label17;
		private XControls.XTextBox 考核成绩;
		private XControls.XLabel 出生;
		private XControls.XTextBox 课时;
		
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Row form for one training record; a clerk picks an employee and enters course, hours,
		/// methods and score, and the hidden 行号 field carries the row position back to the detail
		/// grid.
		/// </summary>
		public Proof员工个人培训教育档案行()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Each key names a column of the 职员 foundation record; on selection its value fills
			// the paired read-only label, so the keys must match those column names exactly.
			this.职员.RelatedItems.Add("名称",this.职员名称);
			this.职员.RelatedItems.Add("部门",this.部门);
			this.职员.RelatedItems.Add("工作时间",this.工作时间);
			this.职员.RelatedItems.Add("性别",this.性别);
			this.职员.RelatedItems.Add("出生",this.出生);
			this.职员.RelatedItems.Add("职务",this.职务);
			this.职员.RelatedItems.Add("职称",this.职称);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is false the call comes from the finalizer, so the managed components
			// are left alone.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			// Runs in both cases, so the base form always releases its own resources.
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
			this.培训编号 = new XControls.XTextBox();
			this.行号 = new XControls.XNumberBox();
			this.label5 = new System.Windows.Forms.Label();
			this.考核主题 = new XControls.XTextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.备注 = new XControls.XTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.职员 = new XControls.XFoundation();
			this.部门 = new XControls.XLabel();
			this.工作时间 = new XControls.XLabel();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.出生 = new XControls.XLabel();
			this.性别 = new XControls.XLabel();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.职务 = new XControls.XLabel();
			this.工号 = new XControls.XTextBox();
			this.职称 = new XControls.XLabel();
			this.label11 = new System.Windows.Forms.Label();
			this.职员名称 = new XControls.XLabel();
			this.label12 = new System.Windows.Forms.Label();
			this.培训时间 = new XControls.XValidDate();
			this.label15 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.授课方式 = new XControls.XTextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.考核方式 = new XControls.XTextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.考核成绩 = new XControls.XTextBox();
			this.课时 = new XControls.XTextBox();
			this.SuspendLayout();
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 128);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10011;
			this.label4.Text = "培训编号";
			// 
			// 培训编号
			// 
			this.培训编号.IsDataField = true;
			this.培训编号.Location = new System.Drawing.Point(64, 128);
			this.培训编号.MaxLength = 32767;
			this.培训编号.Modified = false;
			this.培训编号.Multiline = false;
			this.培训编号.MustFill = true;
			this.培训编号.Name = "培训编号";
			this.培训编号.ReadOnly = false;
			this.培训编号.Size = new System.Drawing.Size(144, 21);
			this.培训编号.SourceUri = "";
			this.培训编号.TabIndex = 3;
			this.培训编号.Value = "";
			// 
			// 行号
			// 
			this.行号.Decimals = ((System.Byte)(0));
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
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(224, 104);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 10124;
			this.label5.Text = "考核主题";
			// 
			// 考核主题
			// 
			this.考核主题.IsDataField = true;
			this.考核主题.Location = new System.Drawing.Point(280, 104);
			this.考核主题.MaxLength = 32767;
			this.考核主题.Modified = false;
			this.考核主题.Multiline = false;
			this.考核主题.MustFill = true;
			this.考核主题.Name = "考核主题";
			this.考核主题.ReadOnly = false;
			this.考核主题.Size = new System.Drawing.Size(152, 21);
			this.考核主题.SourceUri = "";
			this.考核主题.TabIndex = 2;
			this.考核主题.Value = "";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(4, 200);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 10132;
			this.label8.Text = "备　　注";
			// 
			// 备注
			// 
			this.备注.IsDataField = true;
			this.备注.Location = new System.Drawing.Point(64, 200);
			this.备注.MaxLength = 32767;
			this.备注.Modified = false;
			this.备注.Multiline = false;
			this.备注.MustFill = false;
			this.备注.Name = "备注";
			this.备注.ReadOnly = false;
			this.备注.Size = new System.Drawing.Size(368, 21);
			this.备注.SourceUri = "";
			this.备注.TabIndex = 9;
			this.备注.Value = "";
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
			// 部门
			// 
			this.部门.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.部门.IsDataField = true;
			this.部门.Location = new System.Drawing.Point(64, 56);
			this.部门.Modified = false;
			this.部门.MustFill = false;
			this.部门.Name = "部门";
			this.部门.Size = new System.Drawing.Size(144, 21);
			this.部门.SourceUri = "";
			this.部门.TabIndex = 10141;
			this.部门.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.部门.Value = "";
			// 
			// 工作时间
			// 
			this.工作时间.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.工作时间.IsDataField = true;
			this.工作时间.Location = new System.Drawing.Point(64, 32);
			this.工作时间.Modified = false;
			this.工作时间.MustFill = false;
			this.工作时间.Name = "工作时间";
			this.工作时间.Size = new System.Drawing.Size(144, 21);
			this.工作时间.SourceUri = "";
			this.工作时间.TabIndex = 10140;
			this.工作时间.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.工作时间.Value = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 10139;
			this.label3.Text = "部    门";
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
			this.出生.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.出生.IsDataField = true;
			this.出生.Location = new System.Drawing.Point(280, 56);
			this.出生.Modified = false;
			this.出生.MustFill = false;
			this.出生.Name = "出生";
			this.出生.Size = new System.Drawing.Size(152, 21);
			this.出生.SourceUri = "";
			this.出生.TabIndex = 10145;
			this.出生.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.出生.Value = "";
			// 
			// 性别
			// 
			this.性别.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.性别.IsDataField = true;
			this.性别.Location = new System.Drawing.Point(280, 32);
			this.性别.Modified = false;
			this.性别.MustFill = false;
			this.性别.Name = "性别";
			this.性别.Size = new System.Drawing.Size(152, 21);
			this.性别.SourceUri = "";
			this.性别.TabIndex = 10144;
			this.性别.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 104);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(54, 14);
			this.label9.TabIndex = 10147;
			this.label9.Text = "工    号";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(6, 80);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(54, 14);
			this.label10.TabIndex = 10146;
			this.label10.Text = "职    位";
			// 
			// 职务
			// 
			this.职务.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.职务.IsDataField = true;
			this.职务.Location = new System.Drawing.Point(64, 80);
			this.职务.Modified = false;
			this.职务.MustFill = false;
			this.职务.Name = "职务";
			this.职务.Size = new System.Drawing.Size(144, 21);
			this.职务.SourceUri = "";
			this.职务.TabIndex = 10148;
			this.职务.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.职务.Value = "";
			// 
			// 工号
			// 
			this.工号.IsDataField = true;
			this.工号.Location = new System.Drawing.Point(64, 104);
			this.工号.MaxLength = 32767;
			this.工号.Modified = false;
			this.工号.Multiline = false;
			this.工号.MustFill = true;
			this.工号.Name = "工号";
			this.工号.ReadOnly = false;
			this.工号.Size = new System.Drawing.Size(144, 21);
			this.工号.SourceUri = "";
			this.工号.TabIndex = 1;
			this.工号.Value = "";
			// 
			// 职称
			// 
			this.职称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.职称.IsDataField = true;
			this.职称.Location = new System.Drawing.Point(280, 80);
			this.职称.Modified = false;
			this.职称.MustFill = false;
			this.职称.Name = "职称";
			this.职称.Size = new System.Drawing.Size(152, 21);
			this.职称.SourceUri = "";
			this.职称.TabIndex = 10151;
			this.职称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.职称.Value = "";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(224, 80);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(54, 14);
			this.label11.TabIndex = 10150;
			this.label11.Text = "职    称";
			// 
			// 职员名称
			// 
			this.职员名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.职员名称.IsDataField = true;
			this.职员名称.Location = new System.Drawing.Point(280, 8);
			this.职员名称.Modified = false;
			this.职员名称.MustFill = false;
			this.职员名称.Name = "职员名称";
			this.职员名称.Size = new System.Drawing.Size(152, 21);
			this.职员名称.SourceUri = "";
			this.职员名称.TabIndex = 10153;
			this.职员名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			// 培训时间
			// 
			this.培训时间.IsDataField = true;
			this.培训时间.Location = new System.Drawing.Point(280, 128);
			this.培训时间.MaxLength = 32767;
			this.培训时间.Modified = true;
			this.培训时间.Multiline = false;
			this.培训时间.MustFill = false;
			this.培训时间.Name = "培训时间";
			this.培训时间.ReadOnly = false;
			this.培训时间.Size = new System.Drawing.Size(152, 21);
			this.培训时间.SourceUri = "";
			this.培训时间.TabIndex = 4;
			this.培训时间.Value = "9999-01-01";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(224, 128);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(54, 14);
			this.label15.TabIndex = 10155;
			this.label15.Text = "培训时间";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(6, 152);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(54, 14);
			this.label13.TabIndex = 10157;
			this.label13.Text = "课    时";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(222, 152);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(54, 14);
			this.label14.TabIndex = 10159;
			this.label14.Text = "授课方式";
			// 
			// 授课方式
			// 
			this.授课方式.IsDataField = true;
			this.授课方式.Location = new System.Drawing.Point(280, 152);
			this.授课方式.MaxLength = 32767;
			this.授课方式.Modified = false;
			this.授课方式.Multiline = false;
			this.授课方式.MustFill = false;
			this.授课方式.Name = "授课方式";
			this.授课方式.ReadOnly = false;
			this.授课方式.Size = new System.Drawing.Size(152, 21);
			this.授课方式.SourceUri = "";
			this.授课方式.TabIndex = 6;
			this.授课方式.Value = "";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(5, 176);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(54, 14);
			this.label16.TabIndex = 10161;
			this.label16.Text = "考核方式";
			// 
			// 考核方式
			// 
			this.考核方式.IsDataField = true;
			this.考核方式.Location = new System.Drawing.Point(64, 176);
			this.考核方式.MaxLength = 32767;
			this.考核方式.Modified = false;
			this.考核方式.Multiline = false;
			this.考核方式.MustFill = false;
			this.考核方式.Name = "考核方式";
			this.考核方式.ReadOnly = false;
			this.考核方式.Size = new System.Drawing.Size(144, 21);
			this.考核方式.SourceUri = "";
			this.考核方式.TabIndex = 7;
			this.考核方式.Value = "";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(222, 176);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(54, 14);
			this.label17.TabIndex = 10163;
			this.label17.Text = "考核成绩";
			// 
			// 考核成绩
			// 
			this.考核成绩.IsDataField = true;
			this.考核成绩.Location = new System.Drawing.Point(280, 176);
			this.考核成绩.MaxLength = 32767;
			this.考核成绩.Modified = false;
			this.考核成绩.Multiline = false;
			this.考核成绩.MustFill = false;
			this.考核成绩.Name = "考核成绩";
			this.考核成绩.ReadOnly = false;
			this.考核成绩.Size = new System.Drawing.Size(152, 21);
			this.考核成绩.SourceUri = "";
			this.考核成绩.TabIndex = 8;
			this.考核成绩.Value = "";
			// 
			// 课时
			// 
			this.课时.IsDataField = true;
			this.课时.Location = new System.Drawing.Point(64, 152);
			this.课时.MaxLength = 32767;
			this.课时.Modified = false;
			this.课时.Multiline = false;
			this.课时.MustFill = true;
			this.课时.Name = "课时";
			this.课时.ReadOnly = false;
			this.课时.Size = new System.Drawing.Size(144, 21);
			this.课时.SourceUri = "";
			this.课时.TabIndex = 5;
			this.课时.Value = "";
			// 
			// Proof员工个人培训教育档案行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(442, 271);
			this.Controls.Add(this.课时);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.考核成绩);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.考核方式);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.授课方式);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.培训时间);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.职员名称);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.职称);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.工号);
			this.Controls.Add(this.职务);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.出生);
			this.Controls.Add(this.性别);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.部门);
			this.Controls.Add(this.工作时间);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.职员);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.备注);
			this.Controls.Add(this.考核主题);
			this.Controls.Add(this.行号);
			this.Controls.Add(this.培训编号);
			this.Name = "Proof员工个人培训教育档案行";
			this.Text = "Proof员工个人培训教育档案行";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 行号 is hidden and not a tab stop, so this is the only place its value is set.
		/// </summary>
		public override void CloseForm(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The row index is written before base.CloseForm so that it is saved with the other
			// data fields of this row.
			this.行号.Text = this.DesRowIndex.ToString();
			// The same event arguments are handed on unchanged.
			base.CloseForm (sender, e);
		}
	}
}
