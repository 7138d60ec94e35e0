/*
 * A form for editing one member's record. InitForm clears the dates and dropdowns and unlocks the
 * card-number box. When focus leaves that box, the typed text is cut at the first '=' and looked
 * up with the "修改会员信息" query. Every field is then filled from the first returned row and the card
 * box is locked. The constructor links the staff picker to its name label, and requests to reverse
 * the entry are refused.
 */
namespace 会员管理
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using Common;
	using XControls;

	/// <summary>
	/// Summary description for Proof.
	/// </summary>
	public class Proof修改会员信息 : XControls.XFormProof
	{
		private System.Windows.Forms.Label label28;
		private XControls.XTextBox 单位地址;
		private System.Windows.Forms.Label label27;
		private XControls.XTextBox 单位邮编;
		private System.Windows.Forms.Label label26;
		private XControls.XTextBox 单位电话;
		private System.Windows.Forms.Label label25;
		private XControls.XTextBox 单位名称;
		private System.Windows.Forms.Label label24;
		private XControls.XTextBox 联系人地址;
		private System.Windows.Forms.Label label23;
		private XControls.XTextBox 联系人电话;
		private System.Windows.Forms.Label label22;
		private XControls.XTextBox 联系地址;
		private System.Windows.Forms.Label label20;
		private XControls.XTextBox 邮编;
		private XControls.XTextBox 联系电话;
		private System.Windows.Forms.Label label18;
		private XControls.XTextBox 职务;
		private System.Windows.Forms.Label label17;
		private XControls.XTextBox 职业;
		private System.Windows.Forms.Label label16;
		private XControls.XDateTimePicker 生效日期;
		private System.Windows.Forms.Label label14;
		private XControls.XDateTimePicker 发卡日期;
		private System.Windows.Forms.Label label13;
		private XControls.XTextBox 身份证号;
		private System.Windows.Forms.Label label11;
		private XControls.XComboBox 性别;
		private System.Windows.Forms.Label label8;
		private XControls.XComboBox 会员状态;
		private System.Windows.Forms.Label label6;
		private XControls.XTextBox 会员名称;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Shows the operator's name, which InitForm copies from Global.OperatorName each time the
		/// form is initialised.
		/// </summary>
		private XControls.XLabel 操作员名称;
		private System.Windows.Forms.Label label2;
		private XControls.XTextBox 原卡号;
		private System.Windows.Forms.Label label12;
		private XControls.XLabel 营业员;
		/// <summary>
		/// Staff picker of FoundationType 职员, filtered to rows where 禁止 = 'N'. The constructor's
		/// RelatedItems entry ties it to the 营业员 label.
		/// </summary>
		private XControls.XFoundation 编号;
		private System.Windows.Forms.Label label30;
		private XControls.XTextBox 药物过敏史;
		private System.Windows.Forms.Label label4;
		private XControls.XTextBox 简要病史或消费原因;
		/// <summary>
		/// The only control with MustFill set; its Leave handler drives the member lookup.
		/// </summary>
		private XControls.XTextBox 会员卡编号;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label21;
		private XControls.XTextBox 联系人;
		private System.Windows.Forms.Label label9;
		private XControls.XDateTimePicker 出生日期;
		private System.Windows.Forms.Label label29;
		/// <summary>
		/// 原始金额 stays editable. 本月金额 is read-only, is skipped by Tab, and is filled only by the
		/// lookup.
		/// </summary>
		private XControls.XTextBox 原始金额;
		private XControls.XTextBox 本月金额;
		private System.Windows.Forms.Label label3;
		private XControls.XTextBox 推荐人;
        private Label label19;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof修改会员信息()
		{
            // In design mode, this call is required for Windows Forms designer support.
            this.InitializeComponent();

			// Links the staff-number picker to the 营业员 label under the key "名称", so choosing a
			// number can fill in the name beside it.
			this.编号.RelatedItems.Add( "名称", this.营业员 );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container's components are released only on explicit disposal; the base call
			// runs in both cases.
			if ( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// This entry cannot be reversed, so the request is refused with a message.
		/// </summary>
		protected override void RedBack()
		{
			System.Windows.Forms.MessageBox.Show("此单不允许红冲!");
		}

		protected override void InitForm()
		{
			// Runs after the base setup. It resets all three dates to today and refills the
			// dropdown lists so their items are not doubled.
			base.InitForm();
			this.出生日期.Value = DateTime.Today;
			this.发卡日期.Value = DateTime.Today;
			this.生效日期.Value = DateTime.Today;

			this.性别.Items.Clear();
			this.性别.Items.Add("男");
			this.性别.Items.Add("女");

			this.会员状态.Items.Clear();
			this.会员状态.Items.Add("正在启用");
			this.会员状态.Items.Add("已删除");
			this.会员状态.Items.Add("暂时冻结");

			// The operator name is re-read from Global on every InitForm rather than kept from an
			// earlier load.
			this.操作员名称.Text = Global.OperatorName;
			// This reopens the card box for a new lookup after an earlier successful load has
			// locked it.
			this.会员卡编号.ReadOnly = false;
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label28 = new System.Windows.Forms.Label();
            this.单位地址 = new XControls.XTextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.单位邮编 = new XControls.XTextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.单位电话 = new XControls.XTextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.单位名称 = new XControls.XTextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.联系人地址 = new XControls.XTextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.联系人电话 = new XControls.XTextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.联系地址 = new XControls.XTextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.邮编 = new XControls.XTextBox();
            this.联系电话 = new XControls.XTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.职务 = new XControls.XTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.职业 = new XControls.XTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.生效日期 = new XControls.XDateTimePicker();
            this.label14 = new System.Windows.Forms.Label();
            this.发卡日期 = new XControls.XDateTimePicker();
            this.label13 = new System.Windows.Forms.Label();
            this.身份证号 = new XControls.XTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.性别 = new XControls.XComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.会员状态 = new XControls.XComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.会员名称 = new XControls.XTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.操作员名称 = new XControls.XLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.原卡号 = new XControls.XTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.营业员 = new XControls.XLabel();
            this.编号 = new XControls.XFoundation();
            this.label30 = new System.Windows.Forms.Label();
            this.药物过敏史 = new XControls.XTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.简要病史或消费原因 = new XControls.XTextBox();
            this.会员卡编号 = new XControls.XTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.联系人 = new XControls.XTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.出生日期 = new XControls.XDateTimePicker();
            this.label29 = new System.Windows.Forms.Label();
            this.原始金额 = new XControls.XTextBox();
            this.本月金额 = new XControls.XTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.推荐人 = new XControls.XTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(222, 72);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(54, 14);
            this.label28.TabIndex = 3;
            this.label28.Text = "营 业 员";
            // 
            // 单位地址
            // 
            this.单位地址.IsDataField = true;
            this.单位地址.Location = new System.Drawing.Point(504, 248);
            this.单位地址.MaxLength = 32767;
            this.单位地址.Modified = false;
            this.单位地址.Multiline = false;
            this.单位地址.MustFill = false;
            this.单位地址.Name = "单位地址";
            this.单位地址.ReadOnly = false;
            this.单位地址.Size = new System.Drawing.Size(148, 21);
            this.单位地址.SourceUri = "";
            this.单位地址.TabIndex = 21;
            this.单位地址.Value = "";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(443, 251);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(54, 14);
            this.label27.TabIndex = 38;
            this.label27.Text = "单位地址";
            // 
            // 单位邮编
            // 
            this.单位邮编.IsDataField = true;
            this.单位邮编.Location = new System.Drawing.Point(503, 220);
            this.单位邮编.MaxLength = 32767;
            this.单位邮编.Modified = false;
            this.单位邮编.Multiline = false;
            this.单位邮编.MustFill = false;
            this.单位邮编.Name = "单位邮编";
            this.单位邮编.ReadOnly = false;
            this.单位邮编.Size = new System.Drawing.Size(149, 21);
            this.单位邮编.SourceUri = "";
            this.单位邮编.TabIndex = 20;
            this.单位邮编.Value = "";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(443, 223);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(54, 14);
            this.label26.TabIndex = 52;
            this.label26.Text = "单位邮编";
            // 
            // 单位电话
            // 
            this.单位电话.IsDataField = true;
            this.单位电话.Location = new System.Drawing.Point(283, 246);
            this.单位电话.MaxLength = 32767;
            this.单位电话.Modified = false;
            this.单位电话.Multiline = false;
            this.单位电话.MustFill = false;
            this.单位电话.Name = "单位电话";
            this.单位电话.ReadOnly = false;
            this.单位电话.Size = new System.Drawing.Size(144, 21);
            this.单位电话.SourceUri = "";
            this.单位电话.TabIndex = 14;
            this.单位电话.Value = "";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(222, 249);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(54, 14);
            this.label25.TabIndex = 36;
            this.label25.Text = "单位电话";
            // 
            // 单位名称
            // 
            this.单位名称.IsDataField = true;
            this.单位名称.Location = new System.Drawing.Point(78, 248);
            this.单位名称.MaxLength = 32767;
            this.单位名称.Modified = false;
            this.单位名称.Multiline = false;
            this.单位名称.MustFill = false;
            this.单位名称.Name = "单位名称";
            this.单位名称.ReadOnly = false;
            this.单位名称.Size = new System.Drawing.Size(136, 21);
            this.单位名称.SourceUri = "";
            this.单位名称.TabIndex = 7;
            this.单位名称.Value = "";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(15, 251);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(54, 14);
            this.label24.TabIndex = 22;
            this.label24.Text = "单位名称";
            // 
            // 联系人地址
            // 
            this.联系人地址.IsDataField = true;
            this.联系人地址.Location = new System.Drawing.Point(503, 194);
            this.联系人地址.MaxLength = 32767;
            this.联系人地址.Modified = false;
            this.联系人地址.Multiline = false;
            this.联系人地址.MustFill = false;
            this.联系人地址.Name = "联系人地址";
            this.联系人地址.ReadOnly = false;
            this.联系人地址.Size = new System.Drawing.Size(149, 21);
            this.联系人地址.SourceUri = "";
            this.联系人地址.TabIndex = 19;
            this.联系人地址.Value = "";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(431, 197);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(66, 14);
            this.label23.TabIndex = 50;
            this.label23.Text = "联系人地址";
            // 
            // 联系人电话
            // 
            this.联系人电话.IsDataField = true;
            this.联系人电话.Location = new System.Drawing.Point(283, 220);
            this.联系人电话.MaxLength = 32767;
            this.联系人电话.Modified = false;
            this.联系人电话.Multiline = false;
            this.联系人电话.MustFill = false;
            this.联系人电话.Name = "联系人电话";
            this.联系人电话.ReadOnly = false;
            this.联系人电话.Size = new System.Drawing.Size(144, 21);
            this.联系人电话.SourceUri = "";
            this.联系人电话.TabIndex = 13;
            this.联系人电话.Value = "";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(210, 223);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(66, 14);
            this.label22.TabIndex = 34;
            this.label22.Text = "联系人电话";
            // 
            // 联系地址
            // 
            this.联系地址.IsDataField = true;
            this.联系地址.Location = new System.Drawing.Point(503, 168);
            this.联系地址.MaxLength = 32767;
            this.联系地址.Modified = false;
            this.联系地址.Multiline = false;
            this.联系地址.MustFill = false;
            this.联系地址.Name = "联系地址";
            this.联系地址.ReadOnly = false;
            this.联系地址.Size = new System.Drawing.Size(149, 21);
            this.联系地址.SourceUri = "";
            this.联系地址.TabIndex = 18;
            this.联系地址.Value = "";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(443, 171);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(54, 14);
            this.label20.TabIndex = 48;
            this.label20.Text = "联系地址";
            // 
            // 邮编
            // 
            this.邮编.IsDataField = true;
            this.邮编.Location = new System.Drawing.Point(283, 194);
            this.邮编.MaxLength = 32767;
            this.邮编.Modified = false;
            this.邮编.Multiline = false;
            this.邮编.MustFill = false;
            this.邮编.Name = "邮编";
            this.邮编.ReadOnly = false;
            this.邮编.Size = new System.Drawing.Size(144, 21);
            this.邮编.SourceUri = "";
            this.邮编.TabIndex = 12;
            this.邮编.Value = "";
            // 
            // 联系电话
            // 
            this.联系电话.IsDataField = true;
            this.联系电话.Location = new System.Drawing.Point(78, 196);
            this.联系电话.MaxLength = 32767;
            this.联系电话.Modified = false;
            this.联系电话.Multiline = false;
            this.联系电话.MustFill = false;
            this.联系电话.Name = "联系电话";
            this.联系电话.ReadOnly = false;
            this.联系电话.Size = new System.Drawing.Size(136, 21);
            this.联系电话.SourceUri = "";
            this.联系电话.TabIndex = 5;
            this.联系电话.Value = "";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(15, 199);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(54, 14);
            this.label18.TabIndex = 18;
            this.label18.Text = "联系电话";
            // 
            // 职务
            // 
            this.职务.IsDataField = true;
            this.职务.Location = new System.Drawing.Point(503, 141);
            this.职务.MaxLength = 32767;
            this.职务.Modified = false;
            this.职务.Multiline = false;
            this.职务.MustFill = false;
            this.职务.Name = "职务";
            this.职务.ReadOnly = false;
            this.职务.Size = new System.Drawing.Size(149, 22);
            this.职务.SourceUri = "";
            this.职务.TabIndex = 17;
            this.职务.Value = "";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(443, 145);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(54, 14);
            this.label17.TabIndex = 46;
            this.label17.Text = "职    务";
            // 
            // 职业
            // 
            this.职业.IsDataField = true;
            this.职业.Location = new System.Drawing.Point(283, 168);
            this.职业.MaxLength = 32767;
            this.职业.Modified = false;
            this.职业.Multiline = false;
            this.职业.MustFill = false;
            this.职业.Name = "职业";
            this.职业.ReadOnly = false;
            this.职业.Size = new System.Drawing.Size(144, 21);
            this.职业.SourceUri = "";
            this.职业.TabIndex = 11;
            this.职业.Value = "";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(222, 171);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(54, 14);
            this.label16.TabIndex = 30;
            this.label16.Text = "职    业";
            // 
            // 生效日期
            // 
            this.生效日期.CustomFormat = "yyyy-MM-dd";
            this.生效日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Short;
            this.生效日期.IsDataField = true;
            this.生效日期.Location = new System.Drawing.Point(283, 116);
            this.生效日期.Modified = false;
            this.生效日期.MustFill = false;
            this.生效日期.Name = "生效日期";
            this.生效日期.ReadOnly = false;
            this.生效日期.Size = new System.Drawing.Size(144, 21);
            this.生效日期.SourceUri = "";
            this.生效日期.TabIndex = 9;
            this.生效日期.Value = new System.DateTime(2002, 6, 3, 0, 0, 0, 0);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(222, 119);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(54, 14);
            this.label14.TabIndex = 26;
            this.label14.Text = "生效日期";
            // 
            // 发卡日期
            // 
            this.发卡日期.CustomFormat = "yyyy-MM-dd";
            this.发卡日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Short;
            this.发卡日期.IsDataField = true;
            this.发卡日期.Location = new System.Drawing.Point(311, 312);
            this.发卡日期.Modified = false;
            this.发卡日期.MustFill = false;
            this.发卡日期.Name = "发卡日期";
            this.发卡日期.ReadOnly = false;
            this.发卡日期.Size = new System.Drawing.Size(143, 21);
            this.发卡日期.SourceUri = "";
            this.发卡日期.TabIndex = 10;
            this.发卡日期.Value = new System.DateTime(2002, 6, 3, 0, 0, 0, 0);
            this.发卡日期.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(229, 315);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(54, 14);
            this.label13.TabIndex = 28;
            this.label13.Text = "发卡日期";
            this.label13.Visible = false;
            // 
            // 身份证号
            // 
            this.身份证号.IsDataField = true;
            this.身份证号.Location = new System.Drawing.Point(503, 116);
            this.身份证号.MaxLength = 32767;
            this.身份证号.Modified = false;
            this.身份证号.Multiline = false;
            this.身份证号.MustFill = false;
            this.身份证号.Name = "身份证号";
            this.身份证号.ReadOnly = false;
            this.身份证号.Size = new System.Drawing.Size(149, 21);
            this.身份证号.SourceUri = "";
            this.身份证号.TabIndex = 16;
            this.身份证号.Value = "";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(431, 119);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(66, 14);
            this.label11.TabIndex = 44;
            this.label11.Text = "身份证编号";
            // 
            // 性别
            // 
            this.性别.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.性别.IsDataField = true;
            this.性别.Location = new System.Drawing.Point(77, 147);
            this.性别.Modified = false;
            this.性别.MustFill = false;
            this.性别.Name = "性别";
            this.性别.ReadOnly = false;
            this.性别.SelectedIndex = -1;
            this.性别.SelectedItem = null;
            this.性别.Size = new System.Drawing.Size(136, 21);
            this.性别.SourceUri = "";
            this.性别.TabIndex = 3;
            this.性别.Value = "";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 150);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 14);
            this.label8.TabIndex = 12;
            this.label8.Text = "性    别";
            // 
            // 会员状态
            // 
            this.会员状态.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.会员状态.IsDataField = true;
            this.会员状态.Location = new System.Drawing.Point(504, 94);
            this.会员状态.Modified = false;
            this.会员状态.MustFill = false;
            this.会员状态.Name = "会员状态";
            this.会员状态.ReadOnly = false;
            this.会员状态.SelectedIndex = -1;
            this.会员状态.SelectedItem = null;
            this.会员状态.Size = new System.Drawing.Size(149, 21);
            this.会员状态.SourceUri = "";
            this.会员状态.TabIndex = 15;
            this.会员状态.Value = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(443, 98);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 14);
            this.label6.TabIndex = 40;
            this.label6.Text = "会员状态";
            // 
            // 会员名称
            // 
            this.会员名称.IsDataField = true;
            this.会员名称.Location = new System.Drawing.Point(77, 121);
            this.会员名称.MaxLength = 32767;
            this.会员名称.Modified = false;
            this.会员名称.Multiline = false;
            this.会员名称.MustFill = false;
            this.会员名称.Name = "会员名称";
            this.会员名称.ReadOnly = false;
            this.会员名称.Size = new System.Drawing.Size(136, 21);
            this.会员名称.SourceUri = "";
            this.会员名称.TabIndex = 2;
            this.会员名称.Value = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 124);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 14);
            this.label5.TabIndex = 10;
            this.label5.Text = "会员名称";
            // 
            // 操作员名称
            // 
            this.操作员名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.操作员名称.IsDataField = true;
            this.操作员名称.Location = new System.Drawing.Point(77, 69);
            this.操作员名称.Modified = false;
            this.操作员名称.MustFill = false;
            this.操作员名称.Name = "操作员名称";
            this.操作员名称.Size = new System.Drawing.Size(136, 21);
            this.操作员名称.SourceUri = "";
            this.操作员名称.TabIndex = 2;
            this.操作员名称.Value = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "操 作 员";
            // 
            // 原卡号
            // 
            this.原卡号.IsDataField = true;
            this.原卡号.Location = new System.Drawing.Point(504, 69);
            this.原卡号.MaxLength = 32767;
            this.原卡号.Modified = false;
            this.原卡号.Multiline = false;
            this.原卡号.MustFill = false;
            this.原卡号.Name = "原卡号";
            this.原卡号.ReadOnly = true;
            this.原卡号.Size = new System.Drawing.Size(149, 21);
            this.原卡号.SourceUri = "";
            this.原卡号.TabIndex = 7;
            this.原卡号.TabStop = false;
            this.原卡号.Value = "";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(443, 72);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(54, 14);
            this.label12.TabIndex = 6;
            this.label12.Text = "原 卡 号";
            // 
            // 营业员
            // 
            this.营业员.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.营业员.IsDataField = true;
            this.营业员.Location = new System.Drawing.Point(353, 69);
            this.营业员.Modified = false;
            this.营业员.MustFill = false;
            this.营业员.Name = "营业员";
            this.营业员.Size = new System.Drawing.Size(76, 21);
            this.营业员.SourceUri = "";
            this.营业员.TabIndex = 5;
            this.营业员.Value = "";
            // 
            // 编号
            // 
            this.编号.CanEdit = true;
            this.编号.FoundationType = "职员";
            this.编号.IsDataField = true;
            this.编号.Location = new System.Drawing.Point(285, 69);
            this.编号.Modified = true;
            this.编号.MustFill = false;
            this.编号.MustSelect = false;
            this.编号.Name = "编号";
            this.编号.ReadOnly = false;
            this.编号.SelectFilter = " 禁止 = \'N\'";
            this.编号.Size = new System.Drawing.Size(70, 21);
            this.编号.SourceUri = "";
            this.编号.TabIndex = 0;
            this.编号.Value = "";
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(2, 346);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(67, 13);
            this.label30.TabIndex = 56;
            this.label30.Text = "药物过敏史";
            // 
            // 药物过敏史
            // 
            this.药物过敏史.IsDataField = true;
            this.药物过敏史.Location = new System.Drawing.Point(77, 354);
            this.药物过敏史.MaxLength = 32767;
            this.药物过敏史.Modified = false;
            this.药物过敏史.Multiline = true;
            this.药物过敏史.MustFill = false;
            this.药物过敏史.Name = "药物过敏史";
            this.药物过敏史.ReadOnly = false;
            this.药物过敏史.Size = new System.Drawing.Size(578, 69);
            this.药物过敏史.SourceUri = "";
            this.药物过敏史.TabIndex = 23;
            this.药物过敏史.Value = "";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(3, 275);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 28);
            this.label4.TabIndex = 54;
            this.label4.Text = "简要病史或消费原因";
            // 
            // 简要病史或消费原因
            // 
            this.简要病史或消费原因.IsDataField = true;
            this.简要病史或消费原因.Location = new System.Drawing.Point(77, 274);
            this.简要病史或消费原因.MaxLength = 32767;
            this.简要病史或消费原因.Modified = false;
            this.简要病史或消费原因.Multiline = true;
            this.简要病史或消费原因.MustFill = false;
            this.简要病史或消费原因.Name = "简要病史或消费原因";
            this.简要病史或消费原因.ReadOnly = false;
            this.简要病史或消费原因.Size = new System.Drawing.Size(577, 72);
            this.简要病史或消费原因.SourceUri = "";
            this.简要病史或消费原因.TabIndex = 22;
            this.简要病史或消费原因.Value = "";
            // 
            // 会员卡编号
            // 
            this.会员卡编号.IsDataField = true;
            this.会员卡编号.Location = new System.Drawing.Point(77, 95);
            this.会员卡编号.MaxLength = 32767;
            this.会员卡编号.Modified = false;
            this.会员卡编号.Multiline = false;
            this.会员卡编号.MustFill = true;
            this.会员卡编号.Name = "会员卡编号";
            this.会员卡编号.ReadOnly = false;
            this.会员卡编号.Size = new System.Drawing.Size(136, 21);
            this.会员卡编号.SourceUri = "";
            this.会员卡编号.TabIndex = 1;
            this.会员卡编号.Value = "";
            this.会员卡编号.Leave += new System.EventHandler(this.会员卡编号_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 98);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 14);
            this.label7.TabIndex = 8;
            this.label7.Text = "会员卡编号";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(15, 225);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(54, 14);
            this.label21.TabIndex = 20;
            this.label21.Text = "联 系 人";
            // 
            // 联系人
            // 
            this.联系人.IsDataField = true;
            this.联系人.Location = new System.Drawing.Point(78, 222);
            this.联系人.MaxLength = 32767;
            this.联系人.Modified = false;
            this.联系人.Multiline = false;
            this.联系人.MustFill = false;
            this.联系人.Name = "联系人";
            this.联系人.ReadOnly = false;
            this.联系人.Size = new System.Drawing.Size(136, 21);
            this.联系人.SourceUri = "";
            this.联系人.TabIndex = 6;
            this.联系人.Value = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 172);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 14);
            this.label9.TabIndex = 16;
            this.label9.Text = "出生日期";
            // 
            // 出生日期
            // 
            this.出生日期.CustomFormat = "yyyy-MM-dd";
            this.出生日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Short;
            this.出生日期.IsDataField = true;
            this.出生日期.Location = new System.Drawing.Point(78, 169);
            this.出生日期.Modified = false;
            this.出生日期.MustFill = false;
            this.出生日期.Name = "出生日期";
            this.出生日期.ReadOnly = false;
            this.出生日期.Size = new System.Drawing.Size(134, 21);
            this.出生日期.SourceUri = "";
            this.出生日期.TabIndex = 4;
            this.出生日期.Value = new System.DateTime(2002, 6, 3, 0, 0, 0, 0);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(222, 95);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(54, 14);
            this.label29.TabIndex = 10001;
            this.label29.Text = "原始金额";
            // 
            // 原始金额
            // 
            this.原始金额.IsDataField = true;
            this.原始金额.Location = new System.Drawing.Point(284, 92);
            this.原始金额.MaxLength = 32767;
            this.原始金额.Modified = false;
            this.原始金额.Multiline = false;
            this.原始金额.MustFill = false;
            this.原始金额.Name = "原始金额";
            this.原始金额.ReadOnly = false;
            this.原始金额.Size = new System.Drawing.Size(88, 21);
            this.原始金额.SourceUri = "";
            this.原始金额.TabIndex = 8;
            this.原始金额.Value = "";
            // 
            // 本月金额
            // 
            this.本月金额.IsDataField = true;
            this.本月金额.Location = new System.Drawing.Point(374, 93);
            this.本月金额.MaxLength = 32767;
            this.本月金额.Modified = false;
            this.本月金额.Multiline = false;
            this.本月金额.MustFill = false;
            this.本月金额.Name = "本月金额";
            this.本月金额.ReadOnly = true;
            this.本月金额.Size = new System.Drawing.Size(55, 21);
            this.本月金额.SourceUri = "";
            this.本月金额.TabIndex = 10003;
            this.本月金额.TabStop = false;
            this.本月金额.Value = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(222, 141);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 14);
            this.label3.TabIndex = 10004;
            this.label3.Text = "推 荐 人";
            // 
            // 推荐人
            // 
            this.推荐人.IsDataField = true;
            this.推荐人.Location = new System.Drawing.Point(284, 141);
            this.推荐人.MaxLength = 32767;
            this.推荐人.Modified = false;
            this.推荐人.Multiline = false;
            this.推荐人.MustFill = false;
            this.推荐人.Name = "推荐人";
            this.推荐人.ReadOnly = false;
            this.推荐人.Size = new System.Drawing.Size(143, 21);
            this.推荐人.SourceUri = "";
            this.推荐人.TabIndex = 10;
            this.推荐人.Value = "";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(234, 196);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(42, 14);
            this.label19.TabIndex = 10005;
            this.label19.Text = "E-Mail";
            // 
            // Proof修改会员信息
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(674, 457);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label19,
            this.label3,
            this.推荐人,
            this.label29,
            this.label9,
            this.label21,
            this.label7,
            this.label12,
            this.label28,
            this.label27,
            this.label26,
            this.label24,
            this.label22,
            this.label20,
            this.label18,
            this.label16,
            this.label6,
            this.label5,
            this.label2,
            this.label25,
            this.label23,
            this.label17,
            this.label14,
            this.label11,
            this.label8,
            this.本月金额,
            this.原始金额,
            this.出生日期,
            this.联系人,
            this.会员卡编号,
            this.label30,
            this.药物过敏史,
            this.label4,
            this.营业员,
            this.编号,
            this.原卡号,
            this.单位地址,
            this.单位邮编,
            this.单位电话,
            this.单位名称,
            this.联系人地址,
            this.联系人电话,
            this.联系地址,
            this.邮编,
            this.联系电话,
            this.职务,
            this.职业,
            this.生效日期,
            this.发卡日期,
            this.身份证号,
            this.性别,
            this.会员状态,
            this.会员名称,
            this.操作员名称,
            this.label13,
            this.简要病史或消费原因});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(680, 480);
            this.Name = "Proof修改会员信息";
            this.Text = "Proof修改会员信息";
            this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Runs when focus leaves the card-number box. Once the form is in the Modified state the
		/// lookup is skipped, so edits already made are not overwritten by a fresh load.
		/// </summary>
		private void 会员卡编号_Leave(object sender, System.EventArgs e)
		{
            if( State == ProofState.Modified )
                return;

			string myStr = this.会员卡编号.Text;
			// Keeps only the text before the first '='. For example "A1234=99" becomes "A1234";
			// input with no '=' is kept whole.
			int myLen = myStr.IndexOf("=");
			if( myLen < 0 )
				myLen = myStr.Length;
			// For "A1234=99", IndexOf gives 5 and Remove(5, 3) drops "=99". With no '=', myLen
			// equals the length and Remove(len, 0) returns the text unchanged.
			string myStr1 = myStr.Remove(myLen, myStr.Length-myLen);

			this.会员卡编号.Text = myStr1;

			string myError = null;
			// The query is keyed on the trimmed card number, which is why the box is rewritten
			// first. Only the first returned row is used.
			DataSet ds = Global.Request.QueryList("修改会员信息", out myError, this.会员卡编号.Text);
			// When no member matches, focus goes back to the card box and the form keeps whatever
			// values it already shows.
			if( ds == null || ds.Tables[0].Rows.Count <= 0 )
			{
				MessageBox.Show("无此会员编号,请重新输入!");
				// Select puts focus back in the card box, so moving away again fires this handler
				// once more.
				this.会员卡编号.Select();
				return;
			}
			DataRow dr = ds.Tables[0].Rows[0];
			// The number is taken back from the stored record, so what the box shows is the value
			// held for the member.
			this.会员卡编号.Text = dr["会员卡编号"].ToString();			
			// The staff number and name are both written straight from the row rather than filled
			// in through the picker's linked label.
			this.编号.Text = dr["营业员编号"].ToString();
			this.营业员.Text = dr["营业员"].ToString();			
			this.原卡号.Text = dr["原卡号"].ToString();
			// The raw 金额 field object is passed to Value instead of a string, unlike the other
			// boxes, which get ToString text.
			this.原始金额.Value = dr["金额"];
			this.本月金额.Text = dr["本月金额"].ToString();
			this.推荐人.Text = dr["推荐人"].ToString();

			this.会员名称.Text = dr["会员名称"].ToString();
			// 会员状态 is set through Value and 性别 through Text. Both dropdowns hold only the items
			// InitForm added to them.
			this.会员状态.Value = dr["会员状态"].ToString();
			this.身份证号.Text = dr["身份证号"].ToString();
			this.性别.Text = dr["性别"].ToString();
			// An empty (DBNull) date field is shown as today's date, the same default InitForm
			// gives.
			this.出生日期.Value = Convert.IsDBNull(dr["出生日期"]) ? DateTime.Today : Convert.ToDateTime(dr["出生日期"]);
			this.发卡日期.Value = Convert.IsDBNull(dr["发卡日期"]) ? DateTime.Today : Convert.ToDateTime(dr["发卡日期"]);
			this.职业.Text = dr["职业"].ToString();
			this.生效日期.Value = Convert.IsDBNull(dr["生效日期"]) ? DateTime.Today : Convert.ToDateTime(dr["生效日期"]);
			this.职务.Text = dr["职务"].ToString();
			this.联系电话.Text = dr["联系电话"].ToString();
			this.邮编.Text = dr["邮编"].ToString();
			this.联系地址.Text = dr["联系地址"].ToString();
			// The contact-person box is filled from the column 主要联系人, whose name differs from the
			// control's name.
			this.联系人.Text = dr["主要联系人"].ToString();
			this.联系人电话.Text = dr["联系人电话"].ToString();
			this.联系人地址.Text = dr["联系人地址"].ToString();
			this.单位名称.Text = dr["单位名称"].ToString();
			this.单位电话.Text = dr["单位电话"].ToString();
			this.单位邮编.Text = dr["单位邮编"].ToString();
			this.单位地址.Text = dr["单位地址"].ToString();
			this.简要病史或消费原因.Text = dr["简要病史或消费原因"].ToString();
			this.药物过敏史.Text = dr["药物过敏史"].ToString();
			// The card box is locked once a record has loaded, so later edits save against this
			// member. InitForm unlocks it again.
			this.会员卡编号.ReadOnly = true;
		}
	}
}
