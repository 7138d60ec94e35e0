/*
 * Provides a store-information entry dialog built on XFormFoundation. InitializeComponent lays out
 * the input controls, most of them marked MustFill. InitForm then sets defaults, fills the
 * chain-type and accounting drop-downs with fixed choices, loads the store-category drop-down from
 * the store table, and finally clears the modified flag. The three overridden type properties
 * label this record as a 门店 under the 商户 foundation type. When the login-account toolbar button is
 * pressed, the record is saved and then FormNewBranchUser opens, keyed by ClassNo plus
 * FoundationNo.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using XControls;
using Common;
namespace 基础信息
{
	//商户基本资料输入对话框
	public  class FormBranch : XFormFoundation
	{
		/// <summary>
		/// Input controls have IsDataField set in InitializeComponent; the Label fields only show
		/// captions beside them.
		/// </summary>
		private XControls.XDateTimePicker 开业日期;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label9;
		private XControls.XTextBox 备注;
		private System.Windows.Forms.Label label2;
		private XControls.XTextBox 电话;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		private XControls.XTextBox 送货地;
		private XControls.XTextBox 邮编;
		private XControls.XTextBox 地址;
		private XControls.XTextBox 税号;
		private XControls.XTextBox 账号;
		private XControls.XTextBox 开户行;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label werer;
		private System.Windows.Forms.Label we;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label16;
		private XControls.XTextBox 门店经理;
		private System.Windows.Forms.Label label3;
		private XControls.XComboBox 连锁类别;
		private XControls.XNumberBox 营业面积;
		private XControls.XNumberBox 职员人数;
		private XControls.XComboBox 核算方式;
		private XControls.XNumberBox 回款期限;
		private XControls.XNumberBox 回款限额;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label17;
		private XControls.XComboBox 门店类别;


		private System.ComponentModel.IContainer components = null;


		public FormBranch()
		{
			InitializeComponent();
			// The account button is shown only when the operator number is empty.
			if (Global.OperatorNo=="")
			{
				toolBarButtonUser.Visible = true;
			}
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.开业日期 = new XControls.XDateTimePicker();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.备注 = new XControls.XTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.电话 = new XControls.XTextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.送货地 = new XControls.XTextBox();
			this.邮编 = new XControls.XTextBox();
			this.地址 = new XControls.XTextBox();
			this.税号 = new XControls.XTextBox();
			this.账号 = new XControls.XTextBox();
			this.开户行 = new XControls.XTextBox();
			this.门店经理 = new XControls.XTextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.werer = new System.Windows.Forms.Label();
			this.we = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.连锁类别 = new XControls.XComboBox();
			this.营业面积 = new XControls.XNumberBox();
			this.职员人数 = new XControls.XNumberBox();
			this.核算方式 = new XControls.XComboBox();
			this.回款期限 = new XControls.XNumberBox();
			this.回款限额 = new XControls.XNumberBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.门店类别 = new XControls.XComboBox();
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
			// 开业日期
			// 
			this.开业日期.CustomFormat = "yyyy-MM-dd";
			this.开业日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.开业日期.IsDataField = true;
			this.开业日期.Location = new System.Drawing.Point(64, 216);
			this.开业日期.Modified = false;
			this.开业日期.MustFill = true;
			this.开业日期.Name = "开业日期";
			this.开业日期.ReadOnly = false;
			this.开业日期.Size = new System.Drawing.Size(144, 21);
			this.开业日期.SourceUri = "";
			this.开业日期.TabIndex = 17;
			this.开业日期.Value = new System.DateTime(2002, 2, 3, 0, 0, 0, 0);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.label13.Location = new System.Drawing.Point(216, 216);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(54, 14);
			this.label13.TabIndex = 31;
			this.label13.Text = "营业面积";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.label14.Location = new System.Drawing.Point(8, 216);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(54, 14);
			this.label14.TabIndex = 29;
			this.label14.Text = "开业日期";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.label15.Location = new System.Drawing.Point(472, 216);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(54, 14);
			this.label15.TabIndex = 33;
			this.label15.Text = "职员人数";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(376, 264);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(54, 14);
			this.label9.TabIndex = 41;
			this.label9.Text = "备\u3000\u3000注";
			// 
			// 备注
			// 
			this.备注.IsDataField = true;
			this.备注.Location = new System.Drawing.Point(432, 264);
			this.备注.MaxLength = 32767;
			this.备注.Modified = false;
			this.备注.Multiline = false;
			this.备注.MustFill = false;
			this.备注.Name = "备注";
			this.备注.ReadOnly = false;
			this.备注.Size = new System.Drawing.Size(192, 21);
			this.备注.SourceUri = "";
			this.备注.TabIndex = 25;
			this.备注.Value = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.label2.Location = new System.Drawing.Point(8, 192);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 19;
			this.label2.Text = "电\u3000\u3000话";
			// 
			// 电话
			// 
			this.电话.IsDataField = true;
			this.电话.Location = new System.Drawing.Point(64, 192);
			this.电话.MaxLength = 32767;
			this.电话.Modified = false;
			this.电话.Multiline = false;
			this.电话.MustFill = true;
			this.电话.Name = "电话";
			this.电话.ReadOnly = false;
			this.电话.Size = new System.Drawing.Size(144, 21);
			this.电话.SourceUri = "";
			this.电话.TabIndex = 14;
			this.电话.Value = "";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.label11.Location = new System.Drawing.Point(472, 192);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(54, 14);
			this.label11.TabIndex = 23;
			this.label11.Text = "邮\u3000\u3000编";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.label27.Location = new System.Drawing.Point(8, 168);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(54, 14);
			this.label27.TabIndex = 15;
			this.label27.Text = "账\u3000\u3000号";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.label28.Location = new System.Drawing.Point(8, 144);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(54, 14);
			this.label28.TabIndex = 9;
			this.label28.Text = "门店经理";
			// 
			// 送货地
			// 
			this.送货地.IsDataField = true;
			this.送货地.Location = new System.Drawing.Point(432, 240);
			this.送货地.MaxLength = 32767;
			this.送货地.Modified = false;
			this.送货地.Multiline = false;
			this.送货地.MustFill = true;
			this.送货地.Name = "送货地";
			this.送货地.ReadOnly = false;
			this.送货地.Size = new System.Drawing.Size(192, 21);
			this.送货地.SourceUri = "";
			this.送货地.TabIndex = 22;
			this.送货地.Value = "";
			// 
			// 邮编
			// 
			this.邮编.IsDataField = true;
			this.邮编.Location = new System.Drawing.Point(528, 192);
			this.邮编.MaxLength = 32767;
			this.邮编.Modified = false;
			this.邮编.Multiline = false;
			this.邮编.MustFill = true;
			this.邮编.Name = "邮编";
			this.邮编.ReadOnly = false;
			this.邮编.Size = new System.Drawing.Size(96, 21);
			this.邮编.SourceUri = "";
			this.邮编.TabIndex = 16;
			this.邮编.Value = "";
			// 
			// 地址
			// 
			this.地址.IsDataField = true;
			this.地址.Location = new System.Drawing.Point(272, 192);
			this.地址.MaxLength = 32767;
			this.地址.Modified = false;
			this.地址.Multiline = false;
			this.地址.MustFill = true;
			this.地址.Name = "地址";
			this.地址.ReadOnly = false;
			this.地址.Size = new System.Drawing.Size(192, 21);
			this.地址.SourceUri = "";
			this.地址.TabIndex = 15;
			this.地址.Value = "";
			// 
			// 税号
			// 
			this.税号.IsDataField = true;
			this.税号.Location = new System.Drawing.Point(376, 168);
			this.税号.MaxLength = 32767;
			this.税号.Modified = false;
			this.税号.Multiline = false;
			this.税号.MustFill = true;
			this.税号.Name = "税号";
			this.税号.ReadOnly = false;
			this.税号.Size = new System.Drawing.Size(248, 21);
			this.税号.SourceUri = "";
			this.税号.TabIndex = 13;
			this.税号.Value = "";
			// 
			// 账号
			// 
			this.账号.IsDataField = true;
			this.账号.Location = new System.Drawing.Point(64, 168);
			this.账号.MaxLength = 32767;
			this.账号.Modified = false;
			this.账号.Multiline = false;
			this.账号.MustFill = true;
			this.账号.Name = "账号";
			this.账号.ReadOnly = false;
			this.账号.Size = new System.Drawing.Size(248, 21);
			this.账号.SourceUri = "";
			this.账号.TabIndex = 12;
			this.账号.Value = "";
			// 
			// 开户行
			// 
			this.开户行.IsDataField = true;
			this.开户行.Location = new System.Drawing.Point(376, 144);
			this.开户行.MaxLength = 32767;
			this.开户行.Modified = false;
			this.开户行.Multiline = false;
			this.开户行.MustFill = true;
			this.开户行.Name = "开户行";
			this.开户行.ReadOnly = false;
			this.开户行.Size = new System.Drawing.Size(248, 21);
			this.开户行.SourceUri = "";
			this.开户行.TabIndex = 11;
			this.开户行.Value = "";
			// 
			// 门店经理
			// 
			this.门店经理.IsDataField = true;
			this.门店经理.Location = new System.Drawing.Point(64, 144);
			this.门店经理.MaxLength = 32767;
			this.门店经理.Modified = false;
			this.门店经理.Multiline = false;
			this.门店经理.MustFill = true;
			this.门店经理.Name = "门店经理";
			this.门店经理.ReadOnly = false;
			this.门店经理.Size = new System.Drawing.Size(80, 21);
			this.门店经理.SourceUri = "";
			this.门店经理.TabIndex = 9;
			this.门店经理.Value = "";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.label24.Location = new System.Drawing.Point(320, 144);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(54, 14);
			this.label24.TabIndex = 13;
			this.label24.Text = "开 户 行";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.label12.Location = new System.Drawing.Point(216, 192);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(54, 14);
			this.label12.TabIndex = 25;
			this.label12.Text = "地\u3000\u3000址";
			// 
			// werer
			// 
			this.werer.AutoSize = true;
			this.werer.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.werer.Location = new System.Drawing.Point(376, 240);
			this.werer.Name = "werer";
			this.werer.Size = new System.Drawing.Size(54, 14);
			this.werer.TabIndex = 35;
			this.werer.Text = "送 货 地";
			// 
			// we
			// 
			this.we.AutoSize = true;
			this.we.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.we.Location = new System.Drawing.Point(320, 168);
			this.we.Name = "we";
			this.we.Size = new System.Drawing.Size(54, 14);
			this.we.TabIndex = 17;
			this.we.Text = "税\u3000\u3000号";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.label10.Location = new System.Drawing.Point(8, 240);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(54, 14);
			this.label10.TabIndex = 37;
			this.label10.Text = "回款期限";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.label16.Location = new System.Drawing.Point(8, 264);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(54, 14);
			this.label16.TabIndex = 39;
			this.label16.Text = "核算方式";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(152, 144);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 11;
			this.label3.Text = "连锁类别";
			// 
			// 连锁类别
			// 
			this.连锁类别.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.连锁类别.IsDataField = true;
			this.连锁类别.Location = new System.Drawing.Point(208, 144);
			this.连锁类别.Modified = false;
			this.连锁类别.MustFill = true;
			this.连锁类别.Name = "连锁类别";
			this.连锁类别.ReadOnly = false;
			this.连锁类别.SelectedIndex = -1;
			this.连锁类别.SelectedItem = null;
			this.连锁类别.Size = new System.Drawing.Size(104, 20);
			this.连锁类别.SourceUri = "";
			this.连锁类别.TabIndex = 10;
			this.连锁类别.Value = "";
			// 
			// 营业面积
			// 
			this.营业面积.Decimals = 2;
			this.营业面积.IsDataField = true;
			this.营业面积.IsNumber = true;
			this.营业面积.Location = new System.Drawing.Point(272, 216);
			this.营业面积.MaxLength = 32767;
			this.营业面积.Modified = true;
			this.营业面积.Multiline = false;
			this.营业面积.MustFill = true;
			this.营业面积.Name = "营业面积";
			this.营业面积.ReadOnly = false;
			this.营业面积.Size = new System.Drawing.Size(192, 21);
			this.营业面积.SourceUri = "";
			this.营业面积.TabIndex = 18;
			this.营业面积.Value = new decimal(new int[] {
															0,
															0,
															0,
															0});
			// 
			// 职员人数
			// 
			this.职员人数.Decimals = 0;
			this.职员人数.IsDataField = true;
			this.职员人数.IsNumber = true;
			this.职员人数.Location = new System.Drawing.Point(528, 216);
			this.职员人数.MaxLength = 32767;
			this.职员人数.Modified = true;
			this.职员人数.Multiline = false;
			this.职员人数.MustFill = true;
			this.职员人数.Name = "职员人数";
			this.职员人数.ReadOnly = false;
			this.职员人数.Size = new System.Drawing.Size(96, 21);
			this.职员人数.SourceUri = "";
			this.职员人数.TabIndex = 19;
			this.职员人数.Value = new decimal(new int[] {
															0,
															0,
															0,
															0});
			// 
			// 核算方式
			// 
			this.核算方式.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.核算方式.IsDataField = true;
			this.核算方式.Location = new System.Drawing.Point(64, 264);
			this.核算方式.Modified = false;
			this.核算方式.MustFill = true;
			this.核算方式.Name = "核算方式";
			this.核算方式.ReadOnly = false;
			this.核算方式.SelectedIndex = -1;
			this.核算方式.SelectedItem = null;
			this.核算方式.Size = new System.Drawing.Size(96, 20);
			this.核算方式.SourceUri = "";
			this.核算方式.TabIndex = 23;
			this.核算方式.Value = "";
			// 
			// 回款期限
			// 
			this.回款期限.Decimals = 0;
			this.回款期限.IsDataField = true;
			this.回款期限.IsNumber = true;
			this.回款期限.Location = new System.Drawing.Point(64, 240);
			this.回款期限.MaxLength = 32767;
			this.回款期限.Modified = true;
			this.回款期限.Multiline = false;
			this.回款期限.MustFill = true;
			this.回款期限.Name = "回款期限";
			this.回款期限.ReadOnly = false;
			this.回款期限.Size = new System.Drawing.Size(96, 21);
			this.回款期限.SourceUri = "";
			this.回款期限.TabIndex = 20;
			this.回款期限.Value = new decimal(new int[] {
															0,
															0,
															0,
															0});
			// 
			// 回款限额
			// 
			this.回款限额.Decimals = 0;
			this.回款限额.IsDataField = true;
			this.回款限额.IsNumber = true;
			this.回款限额.Location = new System.Drawing.Point(272, 240);
			this.回款限额.MaxLength = 32767;
			this.回款限额.Modified = true;
			this.回款限额.Multiline = false;
			this.回款限额.MustFill = true;
			this.回款限额.Name = "回款限额";
			this.回款限额.ReadOnly = false;
			this.回款限额.Size = new System.Drawing.Size(96, 21);
			this.回款限额.SourceUri = "";
			this.回款限额.TabIndex = 21;
			this.回款限额.Value = new decimal(new int[] {
															0,
															0,
															0,
															0});
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.label1.Location = new System.Drawing.Point(216, 240);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 14);
			this.label1.TabIndex = 10003;
			this.label1.Text = "回款限额";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.label4.Location = new System.Drawing.Point(168, 240);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(17, 14);
			this.label4.TabIndex = 10005;
			this.label4.Text = "天";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(216, 266);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(54, 14);
			this.label17.TabIndex = 10007;
			this.label17.Text = "门店类别";
			// 
			// 门店类别
			// 
			this.门店类别.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.门店类别.IsDataField = true;
			this.门店类别.Location = new System.Drawing.Point(272, 264);
			this.门店类别.Modified = false;
			this.门店类别.MustFill = true;
			this.门店类别.Name = "门店类别";
			this.门店类别.ReadOnly = false;
			this.门店类别.SelectedIndex = -1;
			this.门店类别.SelectedItem = null;
			this.门店类别.Size = new System.Drawing.Size(96, 20);
			this.门店类别.SourceUri = "";
			this.门店类别.TabIndex = 24;
			this.门店类别.Value = "";
			// 
			// FormBranch
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(634, 319);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.门店类别);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.回款限额);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.回款期限);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label27);
			this.Controls.Add(this.label28);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.werer);
			this.Controls.Add(this.toolBar);
			this.Controls.Add(this.label24);
			this.Controls.Add(this.we);
			this.Controls.Add(this.核算方式);
			this.Controls.Add(this.职员人数);
			this.Controls.Add(this.营业面积);
			this.Controls.Add(this.连锁类别);
			this.Controls.Add(this.开业日期);
			this.Controls.Add(this.备注);
			this.Controls.Add(this.电话);
			this.Controls.Add(this.送货地);
			this.Controls.Add(this.邮编);
			this.Controls.Add(this.地址);
			this.Controls.Add(this.税号);
			this.Controls.Add(this.账号);
			this.Controls.Add(this.开户行);
			this.Controls.Add(this.门店经理);
			this.Name = "FormBranch";
			this.Text = "基础信息";
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Runs base.InitForm first, so the defaults set below override anything the base form or
		/// the designer put in these controls.
		/// </summary>
		protected override void InitForm()
		{
			base.InitForm();

			// Replaces the fixed designer date with today, so a new record opens dated to the
			// current day.
			开业日期.Value = System.DateTime.Today;
			连锁类别.Items.Clear();
			连锁类别.Items.Add("直营店");
			连锁类别.Items.Add("加盟店");
			连锁类别.Items.Add("自由连锁店");
			连锁类别.Items.Add("分支机构");
			// Defaults to the first chain type; the list is rebuilt each time the form is
			// initialised.
			连锁类别.SelectedIndex = 0;

			核算方式.Items.Clear();
			核算方式.Items.Add("是");
			核算方式.Items.Add("否");
			核算方式.SelectedIndex = 0;

            // The store-category box uses the DropDown style, so after this load the user can
            // still type a category that is not in the list.
            AddBranchClass();

			// Clears the flag after the defaults above are filled in, so a freshly opened form
			// does not count as edited.
			Modified = false;
		}

        /// <summary>
        /// 获得门店分类
        /// </summary>
        private void AddBranchClass()
        {
            // Lists the store categories already used in the store table, once each and sorted, so
            // the drop-down offers existing values while still allowing new text.
            string strSql = "select 门店类别 from 门店信息 group by 门店类别 order by 门店类别";
            string strError = null;
            
            DataSet ds = Global.Request.ExecuteSQLQuery(strSql, out strError);
            // On a failed query or no rows the drop-down keeps whatever items it had and no item
            // is selected.
            if (ds == null) return;

            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count <= 0) return;

            门店类别.Items.Clear();
            // Each cell value is added as a raw object, and the first row is selected; because of
            // the ORDER BY, that is the lowest category.
            foreach (DataRow row in dt.Rows) 门店类别.Items.Add(row["门店类别"]);
            门店类别.SelectedIndex = 0;
        }
		/// <summary>
		/// This property and the two below return constant strings: class 门店, subtype 门店, type 商户.
		/// </summary>
		public override string ClassType
		{
			get
			{
				return ("门店");
			}
		}
		public override string FoundationSubType
		{
			get
			{
				return("门店");
			}
		}
		public override string FoundationType
		{
			get
			{
				return("商户");
			}
		}
		
		//工具栏按钮操作
		protected override void ToolButtonPressed(string sButtonName)
		{
			// Only the login-account button is handled here; other names fall through with no
			// action.
			if (sButtonName == "登录账号") UserProperty();
		}
		//操作员密码设置对话框显示
		private void UserProperty()
		{
			// Saves first so the record has a number; if none results, no account dialog is
			// opened.
			SaveData();
			// A null number after SaveData means the save did not produce a record, so no account
			// is created.
			if (FoundationNo == null) return;
			
			FormNewBranchUser pf = new FormNewBranchUser();
			// The account key is the class number followed by the store number, joined with no
			// separator.
			pf.BranchNo = ClassNo + FoundationNo;			

			// The dialog is modal and owned by this form, so this call blocks until the user
			// closes it.
			pf.ShowDialog(this);		
		}
	}
}
