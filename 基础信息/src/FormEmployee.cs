/*
 * Provides an editing form for employee records on top of the shared foundation form. The designer
 * code builds the labelled input controls and flags most of them as data fields. InitForm fills
 * the gender list and the default dates, then clears the modified flag. Pressing the login-account
 * toolbar button saves the record and opens a dialog that creates a login user for this employee.
 */
using System;

namespace 基础信息
{
	public class FormEmployee : XControls.XFormFoundation
	{
		// 系统的 Designer 变量
		private System.ComponentModel.IContainer components = null;

		private XControls.XTextBox 身份证号码;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private XControls.XDateTimePicker 出生;
		private XControls.XComboBox 性别;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label21;
		private XControls.XTextBox 邮编;
		private XControls.XTextBox 电话;
		private XControls.XTextBox Call机号;
		private XControls.XTextBox 地址;
		private XControls.XTextBox 电子邮件;
		private XControls.XTextBox 移动电话;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label9;
		private XControls.XTextBox 文化程度;
		private XControls.XTextBox 职称;
		private XControls.XDateTimePicker 工作时间;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label13;
		private XControls.XTextBox 健康状况;
		private XControls.XTextBox 工作评价;
		private XControls.XTextBox 备注;
		private XControls.XTextBox 基本工资;
		private System.Windows.Forms.Label label17;
		private XControls.XTextBox 职务;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label14;
		private XControls.XTextBox 部门;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label25;
		private XControls.XTextBox 零售最低折扣;
		private System.Windows.Forms.Label label岗位;
		private XControls.XFoundation 岗位编号;

		// 构造函数
		public FormEmployee()
		{
			// 初始化界面布局
			InitializeComponent();
			// The login-account button is shown only when the operator number is empty; otherwise
			// it keeps whatever visibility the base form gives it.
			if (Common.Global.OperatorNo == "")
				toolBarButtonUser.Visible = true;
		}

		// 按钮事件
		protected override void ToolButtonPressed(string sButtonName)
		{
			// No other button name is handled, and this override does not call the base method, so
			// every other button does nothing here.
			if (sButtonName == "登录账号")
				UserProperty();

		}

		// 初始化窗口
		protected override void InitForm()
		{
			base.InitForm();

			// Clearing the list first keeps it at exactly two entries even if InitForm runs again.
			性别.Items.Clear();
			性别.Items.Add("男");
			性别.Items.Add("女");
			// Gender starts on the first item, since the designer leaves it unselected and the
			// field must be filled.
			性别.SelectedIndex = 0;
			// Birth date defaults to 1980-01-01 and start date to today, replacing the fixed
			// designer values.
			出生.Value = new DateTime(1980, 1, 1);
			工作时间.Value = DateTime.Today;

			// The defaults set above count as edits, so the modified flag is cleared last; moving
			// this earlier would make a fresh form look unsaved.
			base.Modified = false;
		}

		private void UserProperty()
		{
			// 保存记录
			SaveData();
			// 新建操作员
			Common.FormNewUser editDialog = new Common.FormNewUser();
			// The employee number handed to the login dialog is the class number followed by the
			// record number, concatenated as strings; SaveData runs first so the dialog sees the
			// saved values.
			editDialog.EmployeeNo = base.ClassNo + base.FoundationNo;
			// The dialog is filled from the base form's current record name.
			editDialog.EmployeeName = base.FoundationName;
			// The dialog is modal and owned by this form, so UserProperty returns only after it
			// closes.
			editDialog.ShowDialog(this);
		}

		/// <summary>
		/// Both type names return the same value, so this form serves as its own class and record
		/// type.
		/// </summary>
		public override string ClassType
		{
			get
			{
				return "职员";
			}
		}

		public override string FoundationType
		{
			get
			{
				return "职员";
			}
		}

		// 清理所有正在使用的资源
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit dispose and only if the container was
			// created.
			if( disposing )
			{
				if( components != null ) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region 界面布局部分

		/// <summary>
		/// Layout is suspended while the controls are created and configured, then resumed once at
		/// the end. The fields marked MustFill are the ID number, birth date, gender, phone,
		/// department and minimum retail discount. The MaxLength values cap input, for example 18
		/// characters for the ID number and 6 for the postcode. The post picker lists post records
		/// narrowed by its SelectFilter. label24 and label20 are hidden and sit at x 648 and 776,
		/// outside the 634-pixel-wide client area.
		/// </summary>
		private void InitializeComponent()
		{
			this.身份证号码 = new XControls.XTextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.出生 = new XControls.XDateTimePicker();
			this.性别 = new XControls.XComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.邮编 = new XControls.XTextBox();
			this.电话 = new XControls.XTextBox();
			this.Call机号 = new XControls.XTextBox();
			this.地址 = new XControls.XTextBox();
			this.电子邮件 = new XControls.XTextBox();
			this.移动电话 = new XControls.XTextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.文化程度 = new XControls.XTextBox();
			this.职称 = new XControls.XTextBox();
			this.工作时间 = new XControls.XDateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.健康状况 = new XControls.XTextBox();
			this.工作评价 = new XControls.XTextBox();
			this.备注 = new XControls.XTextBox();
			this.基本工资 = new XControls.XTextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.职务 = new XControls.XTextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label14 = new System.Windows.Forms.Label();
			this.部门 = new XControls.XTextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.零售最低折扣 = new XControls.XTextBox();
			this.label岗位 = new System.Windows.Forms.Label();
			this.岗位编号 = new XControls.XFoundation();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.Visible = true;
			// 
			// toolBar
			// 
			this.toolBar.ButtonSize = new System.Drawing.Size(69, 22);
			this.toolBar.Visible = true;
			// 
			// 身份证号码
			// 
			this.身份证号码.IsDataField = true;
			this.身份证号码.Location = new System.Drawing.Point(392, 144);
			this.身份证号码.MaxLength = 18;
			this.身份证号码.Modified = false;
			this.身份证号码.Multiline = false;
			this.身份证号码.MustFill = true;
			this.身份证号码.Name = "身份证号码";
			this.身份证号码.ReadOnly = false;
			this.身份证号码.Size = new System.Drawing.Size(224, 21);
			this.身份证号码.SourceUri = "";
			this.身份证号码.TabIndex = 11;
			this.身份证号码.Value = "";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(320, 144);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(66, 14);
			this.label23.TabIndex = 15;
			this.label23.Text = "身份证号码";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(152, 144);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 12;
			this.label2.Text = "出　　生";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 144);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 14);
			this.label1.TabIndex = 10;
			this.label1.Text = "性　　别";
			// 
			// 出生
			// 
			this.出生.CustomFormat = "yyyy-MM-dd";
			this.出生.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Short;
			this.出生.IsDataField = true;
			this.出生.Location = new System.Drawing.Point(208, 144);
			this.出生.Modified = false;
			this.出生.MustFill = true;
			this.出生.Name = "出生";
			this.出生.ReadOnly = false;
			this.出生.Size = new System.Drawing.Size(104, 21);
			this.出生.SourceUri = "";
			this.出生.TabIndex = 10;
			this.出生.Value = new System.DateTime(2002, 1, 24, 0, 0, 0, 0);
			// 
			// 性别
			// 
			this.性别.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.性别.IsDataField = true;
			this.性别.Location = new System.Drawing.Point(64, 144);
			this.性别.Modified = false;
			this.性别.MustFill = true;
			this.性别.Name = "性别";
			this.性别.ReadOnly = false;
			this.性别.SelectedIndex = -1;
			this.性别.SelectedItem = null;
			this.性别.Size = new System.Drawing.Size(80, 24);
			this.性别.SourceUri = "";
			this.性别.TabIndex = 9;
			this.性别.Value = "";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(320, 168);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(304, 168);
			this.groupBox1.TabIndex = 19;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "联系方式";
			// 
			// groupBox3
			// 
			this.groupBox3.Location = new System.Drawing.Point(16, 344);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(608, 70);
			this.groupBox3.TabIndex = 28;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "其他信息";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(336, 232);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 42;
			this.label4.Text = "电子邮件";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(336, 280);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(54, 14);
			this.label11.TabIndex = 46;
			this.label11.Text = "Call机号";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(336, 256);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(54, 14);
			this.label12.TabIndex = 44;
			this.label12.Text = "邮　　编";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(336, 184);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(54, 14);
			this.label22.TabIndex = 38;
			this.label22.Text = "电　　话";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(336, 304);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(54, 14);
			this.label10.TabIndex = 48;
			this.label10.Text = "地　　址";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(336, 208);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(54, 14);
			this.label21.TabIndex = 40;
			this.label21.Text = "移动电话";
			// 
			// 邮编
			// 
			this.邮编.IsDataField = true;
			this.邮编.Location = new System.Drawing.Point(392, 256);
			this.邮编.MaxLength = 6;
			this.邮编.Modified = false;
			this.邮编.Multiline = false;
			this.邮编.MustFill = false;
			this.邮编.Name = "邮编";
			this.邮编.ReadOnly = false;
			this.邮编.Size = new System.Drawing.Size(216, 21);
			this.邮编.SourceUri = "";
			this.邮编.TabIndex = 23;
			this.邮编.Value = "";
			// 
			// 电话
			// 
			this.电话.IsDataField = true;
			this.电话.Location = new System.Drawing.Point(392, 184);
			this.电话.MaxLength = 32767;
			this.电话.Modified = false;
			this.电话.Multiline = true;
			this.电话.MustFill = true;
			this.电话.Name = "电话";
			this.电话.ReadOnly = false;
			this.电话.Size = new System.Drawing.Size(216, 21);
			this.电话.SourceUri = "";
			this.电话.TabIndex = 20;
			this.电话.Value = "";
			// 
			// Call机号
			// 
			this.Call机号.IsDataField = true;
			this.Call机号.Location = new System.Drawing.Point(392, 280);
			this.Call机号.MaxLength = 20;
			this.Call机号.Modified = false;
			this.Call机号.Multiline = false;
			this.Call机号.MustFill = false;
			this.Call机号.Name = "Call机号";
			this.Call机号.ReadOnly = false;
			this.Call机号.Size = new System.Drawing.Size(216, 21);
			this.Call机号.SourceUri = "";
			this.Call机号.TabIndex = 24;
			this.Call机号.Value = "";
			// 
			// 地址
			// 
			this.地址.IsDataField = true;
			this.地址.Location = new System.Drawing.Point(392, 304);
			this.地址.MaxLength = 50;
			this.地址.Modified = false;
			this.地址.Multiline = false;
			this.地址.MustFill = false;
			this.地址.Name = "地址";
			this.地址.ReadOnly = false;
			this.地址.Size = new System.Drawing.Size(216, 21);
			this.地址.SourceUri = "";
			this.地址.TabIndex = 25;
			this.地址.Value = "";
			// 
			// 电子邮件
			// 
			this.电子邮件.IsDataField = true;
			this.电子邮件.Location = new System.Drawing.Point(392, 232);
			this.电子邮件.MaxLength = 50;
			this.电子邮件.Modified = false;
			this.电子邮件.Multiline = false;
			this.电子邮件.MustFill = false;
			this.电子邮件.Name = "电子邮件";
			this.电子邮件.ReadOnly = false;
			this.电子邮件.Size = new System.Drawing.Size(216, 21);
			this.电子邮件.SourceUri = "";
			this.电子邮件.TabIndex = 22;
			this.电子邮件.Value = "";
			// 
			// 移动电话
			// 
			this.移动电话.IsDataField = true;
			this.移动电话.Location = new System.Drawing.Point(392, 208);
			this.移动电话.MaxLength = 15;
			this.移动电话.Modified = false;
			this.移动电话.Multiline = false;
			this.移动电话.MustFill = false;
			this.移动电话.Name = "移动电话";
			this.移动电话.ReadOnly = false;
			this.移动电话.Size = new System.Drawing.Size(216, 21);
			this.移动电话.SourceUri = "";
			this.移动电话.TabIndex = 21;
			this.移动电话.Value = "";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(24, 208);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(54, 14);
			this.label15.TabIndex = 22;
			this.label15.Text = "工作时间";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(24, 232);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(54, 14);
			this.label16.TabIndex = 24;
			this.label16.Text = "基本工资";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(24, 256);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(54, 14);
			this.label9.TabIndex = 26;
			this.label9.Text = "职　　称";
			// 
			// 文化程度
			// 
			this.文化程度.IsDataField = true;
			this.文化程度.Location = new System.Drawing.Point(216, 184);
			this.文化程度.MaxLength = 20;
			this.文化程度.Modified = false;
			this.文化程度.Multiline = false;
			this.文化程度.MustFill = false;
			this.文化程度.Name = "文化程度";
			this.文化程度.ReadOnly = false;
			this.文化程度.Size = new System.Drawing.Size(80, 21);
			this.文化程度.SourceUri = "";
			this.文化程度.TabIndex = 13;
			this.文化程度.Value = "";
			// 
			// 职称
			// 
			this.职称.IsDataField = true;
			this.职称.Location = new System.Drawing.Point(80, 256);
			this.职称.MaxLength = 50;
			this.职称.Modified = false;
			this.职称.Multiline = false;
			this.职称.MustFill = false;
			this.职称.Name = "职称";
			this.职称.ReadOnly = false;
			this.职称.Size = new System.Drawing.Size(216, 21);
			this.职称.SourceUri = "";
			this.职称.TabIndex = 16;
			this.职称.Value = "";
			// 
			// 工作时间
			// 
			this.工作时间.CustomFormat = "yyyy-MM-dd";
			this.工作时间.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Short;
			this.工作时间.IsDataField = true;
			this.工作时间.Location = new System.Drawing.Point(80, 208);
			this.工作时间.Modified = false;
			this.工作时间.MustFill = false;
			this.工作时间.Name = "工作时间";
			this.工作时间.ReadOnly = false;
			this.工作时间.Size = new System.Drawing.Size(216, 21);
			this.工作时间.SourceUri = "";
			this.工作时间.TabIndex = 14;
			this.工作时间.Value = new System.DateTime(2002, 1, 24, 0, 0, 0, 0);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(24, 384);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 55;
			this.label3.Text = "备　　注";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(24, 360);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(54, 14);
			this.label18.TabIndex = 51;
			this.label18.Text = "健康状况";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(192, 360);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(54, 14);
			this.label13.TabIndex = 53;
			this.label13.Text = "工作评价";
			// 
			// 健康状况
			// 
			this.健康状况.IsDataField = true;
			this.健康状况.Location = new System.Drawing.Point(80, 360);
			this.健康状况.MaxLength = 50;
			this.健康状况.Modified = false;
			this.健康状况.Multiline = false;
			this.健康状况.MustFill = false;
			this.健康状况.Name = "健康状况";
			this.健康状况.ReadOnly = false;
			this.健康状况.Size = new System.Drawing.Size(104, 21);
			this.健康状况.SourceUri = "";
			this.健康状况.TabIndex = 26;
			this.健康状况.Value = "";
			// 
			// 工作评价
			// 
			this.工作评价.IsDataField = true;
			this.工作评价.Location = new System.Drawing.Point(248, 360);
			this.工作评价.MaxLength = 100;
			this.工作评价.Modified = false;
			this.工作评价.Multiline = false;
			this.工作评价.MustFill = false;
			this.工作评价.Name = "工作评价";
			this.工作评价.ReadOnly = false;
			this.工作评价.Size = new System.Drawing.Size(360, 21);
			this.工作评价.SourceUri = "";
			this.工作评价.TabIndex = 27;
			this.工作评价.Value = "";
			// 
			// 备注
			// 
			this.备注.IsDataField = true;
			this.备注.Location = new System.Drawing.Point(80, 384);
			this.备注.MaxLength = 200;
			this.备注.Modified = false;
			this.备注.Multiline = false;
			this.备注.MustFill = false;
			this.备注.Name = "备注";
			this.备注.ReadOnly = false;
			this.备注.Size = new System.Drawing.Size(528, 21);
			this.备注.SourceUri = "";
			this.备注.TabIndex = 29;
			this.备注.Value = "";
			// 
			// 基本工资
			// 
			this.基本工资.IsDataField = true;
			this.基本工资.Location = new System.Drawing.Point(80, 232);
			this.基本工资.MaxLength = 50;
			this.基本工资.Modified = false;
			this.基本工资.Multiline = false;
			this.基本工资.MustFill = false;
			this.基本工资.Name = "基本工资";
			this.基本工资.ReadOnly = false;
			this.基本工资.Size = new System.Drawing.Size(216, 21);
			this.基本工资.SourceUri = "";
			this.基本工资.TabIndex = 15;
			this.基本工资.Value = "";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(24, 280);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(54, 14);
			this.label17.TabIndex = 29;
			this.label17.Text = "职　　务";
			// 
			// 职务
			// 
			this.职务.IsDataField = true;
			this.职务.Location = new System.Drawing.Point(80, 280);
			this.职务.MaxLength = 50;
			this.职务.Modified = false;
			this.职务.Multiline = false;
			this.职务.MustFill = false;
			this.职务.Name = "职务";
			this.职务.ReadOnly = false;
			this.职务.Size = new System.Drawing.Size(72, 21);
			this.职务.SourceUri = "";
			this.职务.TabIndex = 17;
			this.职务.Value = "";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label24.Location = new System.Drawing.Point(648, 208);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(66, 14);
			this.label24.TabIndex = 33;
			this.label24.Text = "最低折扣率";
			this.label24.Visible = false;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(776, 208);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(140, 14);
			this.label20.TabIndex = 36;
			this.label20.Text = "% (折扣率不能低于这个)";
			this.label20.Visible = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point(16, 168);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(288, 168);
			this.groupBox2.TabIndex = 14;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "职务信息";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(160, 184);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(54, 14);
			this.label14.TabIndex = 20;
			this.label14.Text = "文化程度";
			// 
			// 部门
			// 
			this.部门.IsDataField = true;
			this.部门.Location = new System.Drawing.Point(80, 184);
			this.部门.MaxLength = 20;
			this.部门.Modified = false;
			this.部门.Multiline = false;
			this.部门.MustFill = true;
			this.部门.Name = "部门";
			this.部门.ReadOnly = false;
			this.部门.Size = new System.Drawing.Size(72, 21);
			this.部门.SourceUri = "";
			this.部门.TabIndex = 12;
			this.部门.Value = "";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(24, 184);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(54, 14);
			this.label19.TabIndex = 18;
			this.label19.Text = "部　　门";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(24, 304);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(79, 14);
			this.label25.TabIndex = 29;
			this.label25.Text = "零售最低折扣";
			// 
			// 零售最低折扣
			// 
			this.零售最低折扣.IsDataField = true;
			this.零售最低折扣.Location = new System.Drawing.Point(112, 304);
			this.零售最低折扣.MaxLength = 50;
			this.零售最低折扣.Modified = false;
			this.零售最低折扣.Multiline = false;
			this.零售最低折扣.MustFill = true;
			this.零售最低折扣.Name = "零售最低折扣";
			this.零售最低折扣.ReadOnly = false;
			this.零售最低折扣.Size = new System.Drawing.Size(184, 21);
			this.零售最低折扣.SourceUri = "";
			this.零售最低折扣.TabIndex = 18;
			this.零售最低折扣.Value = "";
			// 
			// label岗位
			// 
			this.label岗位.AutoSize = true;
			this.label岗位.Location = new System.Drawing.Point(160, 280);
			this.label岗位.Name = "label岗位";
			this.label岗位.Size = new System.Drawing.Size(54, 14);
			this.label岗位.TabIndex = 30;
			this.label岗位.Text = "岗　　位";
			// 
			// 岗位编号
			// 
			this.岗位编号.CanEdit = true;
			this.岗位编号.FoundationType = "岗位";
			this.岗位编号.IsDataField = true;
			this.岗位编号.Location = new System.Drawing.Point(216, 280);
			this.岗位编号.MustFill = false;
			this.岗位编号.MustSelect = false;
			this.岗位编号.Name = "岗位编号";
			this.岗位编号.SelectFilter = " 禁止 = \'N\'";
			this.岗位编号.Size = new System.Drawing.Size(80, 21);
			this.岗位编号.SourceUri = "";
			this.岗位编号.TabIndex = 17;
			this.岗位编号.Value = "";
			// 
			// FormEmployee
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(634, 447);
			this.Controls.Add(this.label25);
			this.Controls.Add(this.零售最低折扣);
			this.Controls.Add(this.label岗位);
			this.Controls.Add(this.岗位编号);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.部门);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.基本工资);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.职务);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.toolBar);
			this.Controls.Add(this.label23);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label22);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.身份证号码);
			this.Controls.Add(this.出生);
			this.Controls.Add(this.性别);
			this.Controls.Add(this.文化程度);
			this.Controls.Add(this.职称);
			this.Controls.Add(this.工作时间);
			this.Controls.Add(this.邮编);
			this.Controls.Add(this.电话);
			this.Controls.Add(this.Call机号);
			this.Controls.Add(this.地址);
			this.Controls.Add(this.电子邮件);
			this.Controls.Add(this.移动电话);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.健康状况);
			this.Controls.Add(this.工作评价);
			this.Controls.Add(this.备注);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.label24);
			this.Name = "FormEmployee";
			this.Text = "基础信息";
			this.ResumeLayout(false);

		}

		#endregion
	}
}
