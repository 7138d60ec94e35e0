/*
 * A read-only form row that shows one drug purchase record. The constructor registers display
 * fields as related items of the hidden 品名 product selector, and passes the product, unit, price,
 * quantity and amount controls to the base class. On load, the uniform sale price is filled in
 * from a price query. It uses the product and unit values present at that moment.
 */
namespace 采购销售管理记录
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using XControls;
	using FirstManage;

	/// <summary>
	/// Proof药品购进记录行 的摘要说明。
	/// </summary>
	public class Proof药品购进记录行 : XFormInputRowNQ
	{
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label11;
		private XDateTimePicker 购货日期;
		/// <summary>
		/// Hidden, and placed at the same spot as 名称. Its value is the product key used by the
		/// load-time price lookup.
		/// </summary>
		private XFoundation 品名;
		private XLabel 名称;
		private XLabel 规格;
		private XComboBox 单位;
		private XLabel 供货单位;
		private XTextBox 备注;
		private XTextBox 生产厂商;
		private Label label12;
		private XTextBox 剂型;
		private Label label23;
		private XNumberBox 有效期;
		private Label label13;
		private XLabel 通用名;
		private XNumberBox 数量;
		private Label label6;
		private Label label10;
		private XLabel 业务人员;
		private XTextBox 批准文号;
		private Label label14;
		private XNumberBox 单价;
		private Label label15;
		private XNumberBox 金额;
		private Label label16;
		private XNumberBox 统一售价;
		
		public Proof药品购进记录行()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// InitializeComponent must run first, because these calls use the controls it creates.
			SetArticleCalc(this.品名,this.单位,this.单价,this.数量,this.金额);
			this.品名.RelatedItems.Add("名称",this.名称);
			this.品名.RelatedItems.Add("批准文号",this.批准文号);
			this.品名.RelatedItems.Add("有效期",this.有效期);
			this.品名.RelatedItems.Add("剂型",this.剂型);
			this.品名.RelatedItems.Add("生产厂商",this.生产厂商);
			this.品名.RelatedItems.Add("规格",this.规格);
			this.品名.RelatedItems.Add("通用名",this.通用名);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only when disposing is true. base.Dispose runs in both
			// cases.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.购货日期 = new XControls.XDateTimePicker();
			this.品名 = new XControls.XFoundation();
			this.名称 = new XControls.XLabel();
			this.规格 = new XControls.XLabel();
			this.单位 = new XControls.XComboBox();
			this.数量 = new XControls.XNumberBox();
			this.供货单位 = new XControls.XLabel();
			this.备注 = new XControls.XTextBox();
			this.生产厂商 = new XControls.XTextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.剂型 = new XControls.XTextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.有效期 = new XControls.XNumberBox();
			this.label13 = new System.Windows.Forms.Label();
			this.通用名 = new XControls.XLabel();
			this.label6 = new System.Windows.Forms.Label();
			this.业务人员 = new XControls.XLabel();
			this.label10 = new System.Windows.Forms.Label();
			this.批准文号 = new XControls.XTextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.单价 = new XControls.XNumberBox();
			this.label15 = new System.Windows.Forms.Label();
			this.金额 = new XControls.XNumberBox();
			this.label16 = new System.Windows.Forms.Label();
			this.统一售价 = new XControls.XNumberBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 14);
			this.label1.TabIndex = 10001;
			this.label1.Text = "购货日期";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 10002;
			this.label2.Text = "品    名";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 10003;
			this.label3.Text = "规    格";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 80);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10004;
			this.label4.Text = "数    量";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(208, 56);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 10005;
			this.label5.Text = "单    位";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(208, 80);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 10008;
			this.label8.Text = "生产厂商";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(8, 104);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(54, 14);
			this.label9.TabIndex = 10009;
			this.label9.Text = "供货单位";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(208, 176);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(54, 14);
			this.label11.TabIndex = 10011;
			this.label11.Text = "备    注";
			// 
			// 购货日期
			// 
			this.购货日期.CustomFormat = "yyyy-MM-dd";
			this.购货日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Short;
			this.购货日期.IsDataField = true;
			this.购货日期.Location = new System.Drawing.Point(64, 8);
			this.购货日期.Modified = false;
			this.购货日期.MustFill = false;
			this.购货日期.Name = "购货日期";
			this.购货日期.ReadOnly = true;
			this.购货日期.Size = new System.Drawing.Size(136, 21);
			this.购货日期.SourceUri = "";
			this.购货日期.TabIndex = 0;
			this.购货日期.TabStop = false;
			this.购货日期.Value = new System.DateTime(2002, 2, 27, 0, 0, 0, 0);
			// 
			// 品名
			// 
			this.品名.CanEdit = true;
			this.品名.FoundationType = "商品";
			this.品名.IsDataField = true;
			this.品名.Location = new System.Drawing.Point(64, 32);
			this.品名.Modified = true;
			this.品名.MustFill = false;
			this.品名.MustSelect = false;
			this.品名.Name = "品名";
			this.品名.ReadOnly = true;
			this.品名.SelectFilter = " 禁止 = \'N\'";
			this.品名.Size = new System.Drawing.Size(40, 21);
			this.品名.SourceUri = "";
			this.品名.TabIndex = 1;
			this.品名.TabStop = false;
			this.品名.Value = "";
			this.品名.Visible = false;
			// 
			// 名称
			// 
			this.名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.名称.IsDataField = true;
			this.名称.Location = new System.Drawing.Point(64, 32);
			this.名称.Modified = false;
			this.名称.MustFill = false;
			this.名称.Name = "名称";
			this.名称.Size = new System.Drawing.Size(136, 21);
			this.名称.SourceUri = "";
			this.名称.TabIndex = 10015;
			this.名称.Value = "";
			// 
			// 规格
			// 
			this.规格.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.规格.IsDataField = true;
			this.规格.Location = new System.Drawing.Point(64, 56);
			this.规格.Modified = false;
			this.规格.MustFill = false;
			this.规格.Name = "规格";
			this.规格.Size = new System.Drawing.Size(136, 21);
			this.规格.SourceUri = "";
			this.规格.TabIndex = 2;
			this.规格.Value = "";
			// 
			// 单位
			// 
			this.单位.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.单位.IsDataField = true;
			this.单位.Location = new System.Drawing.Point(264, 56);
			this.单位.Modified = false;
			this.单位.MustFill = false;
			this.单位.Name = "单位";
			this.单位.ReadOnly = true;
			this.单位.SelectedIndex = -1;
			this.单位.SelectedItem = null;
			this.单位.Size = new System.Drawing.Size(136, 21);
			this.单位.SourceUri = "";
			this.单位.TabIndex = 4;
			this.单位.TabStop = false;
			this.单位.Value = "";
			// 
			// 数量
			// 
			this.数量.Decimals = 2;
			this.数量.IsDataField = true;
			this.数量.IsNumber = true;
			this.数量.Location = new System.Drawing.Point(64, 80);
			this.数量.MaxLength = 32767;
			this.数量.Modified = true;
			this.数量.Multiline = false;
			this.数量.MustFill = false;
			this.数量.Name = "数量";
			this.数量.ReadOnly = true;
			this.数量.Size = new System.Drawing.Size(136, 21);
			this.数量.SourceUri = "";
			this.数量.TabIndex = 5;
			this.数量.TabStop = false;
			this.数量.Value = new decimal(new int[] {
															0,
															0,
															0,
															0});
			// 
			// 供货单位
			// 
			this.供货单位.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.供货单位.IsDataField = true;
			this.供货单位.Location = new System.Drawing.Point(64, 104);
			this.供货单位.Modified = false;
			this.供货单位.MustFill = false;
			this.供货单位.Name = "供货单位";
			this.供货单位.Size = new System.Drawing.Size(136, 21);
			this.供货单位.SourceUri = "";
			this.供货单位.TabIndex = 11;
			this.供货单位.Value = "";
			// 
			// 备注
			// 
			this.备注.IsDataField = true;
			this.备注.Location = new System.Drawing.Point(264, 176);
			this.备注.MaxLength = 32767;
			this.备注.Modified = false;
			this.备注.Multiline = false;
			this.备注.MustFill = false;
			this.备注.Name = "备注";
			this.备注.ReadOnly = false;
			this.备注.Size = new System.Drawing.Size(136, 21);
			this.备注.SourceUri = "";
			this.备注.TabIndex = 0;
			this.备注.Value = "";
			// 
			// 生产厂商
			// 
			this.生产厂商.IsDataField = true;
			this.生产厂商.Location = new System.Drawing.Point(264, 80);
			this.生产厂商.MaxLength = 32767;
			this.生产厂商.Modified = false;
			this.生产厂商.Multiline = false;
			this.生产厂商.MustFill = true;
			this.生产厂商.Name = "生产厂商";
			this.生产厂商.ReadOnly = true;
			this.生产厂商.Size = new System.Drawing.Size(136, 21);
			this.生产厂商.SourceUri = "";
			this.生产厂商.TabIndex = 10;
			this.生产厂商.TabStop = false;
			this.生产厂商.Value = "";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(208, 32);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(54, 14);
			this.label12.TabIndex = 10024;
			this.label12.Text = "剂    型";
			// 
			// 剂型
			// 
			this.剂型.IsDataField = true;
			this.剂型.Location = new System.Drawing.Point(264, 32);
			this.剂型.MaxLength = 32767;
			this.剂型.Modified = false;
			this.剂型.Multiline = false;
			this.剂型.MustFill = false;
			this.剂型.Name = "剂型";
			this.剂型.ReadOnly = true;
			this.剂型.Size = new System.Drawing.Size(136, 21);
			this.剂型.SourceUri = "";
			this.剂型.TabIndex = 3;
			this.剂型.TabStop = false;
			this.剂型.Value = "";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(8, 128);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(54, 14);
			this.label23.TabIndex = 10089;
			this.label23.Text = "有 效 期";
			// 
			// 有效期
			// 
			this.有效期.Decimals = 0;
			this.有效期.IsDataField = true;
			this.有效期.IsNumber = true;
			this.有效期.Location = new System.Drawing.Point(64, 128);
			this.有效期.MaxLength = 32767;
			this.有效期.Modified = true;
			this.有效期.Multiline = false;
			this.有效期.MustFill = true;
			this.有效期.Name = "有效期";
			this.有效期.ReadOnly = true;
			this.有效期.Size = new System.Drawing.Size(136, 21);
			this.有效期.SourceUri = "";
			this.有效期.TabIndex = 1;
			this.有效期.TabStop = false;
			this.有效期.Value = new decimal(new int[] {
														  0,
														  0,
														  0,
														  0});
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(208, 8);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(54, 14);
			this.label13.TabIndex = 10092;
			this.label13.Text = "通 用 名";
			// 
			// 通用名
			// 
			this.通用名.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.通用名.IsDataField = true;
			this.通用名.Location = new System.Drawing.Point(264, 8);
			this.通用名.Modified = false;
			this.通用名.MustFill = false;
			this.通用名.Name = "通用名";
			this.通用名.Size = new System.Drawing.Size(136, 21);
			this.通用名.SourceUri = "";
			this.通用名.TabIndex = 10093;
			this.通用名.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.通用名.Value = "";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 176);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 14);
			this.label6.TabIndex = 10123;
			this.label6.Text = "业务人员";
			// 
			// 业务人员
			// 
			this.业务人员.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.业务人员.IsDataField = true;
			this.业务人员.Location = new System.Drawing.Point(64, 176);
			this.业务人员.Modified = false;
			this.业务人员.MustFill = false;
			this.业务人员.Name = "业务人员";
			this.业务人员.Size = new System.Drawing.Size(136, 21);
			this.业务人员.SourceUri = "";
			this.业务人员.TabIndex = 10122;
			this.业务人员.Value = "";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(208, 104);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(54, 14);
			this.label10.TabIndex = 10127;
			this.label10.Text = "批准文号";
			// 
			// 批准文号
			// 
			this.批准文号.IsDataField = true;
			this.批准文号.Location = new System.Drawing.Point(264, 104);
			this.批准文号.MaxLength = 32767;
			this.批准文号.Modified = false;
			this.批准文号.Multiline = false;
			this.批准文号.MustFill = false;
			this.批准文号.Name = "批准文号";
			this.批准文号.ReadOnly = true;
			this.批准文号.Size = new System.Drawing.Size(136, 21);
			this.批准文号.SourceUri = "";
			this.批准文号.TabIndex = 10126;
			this.批准文号.TabStop = false;
			this.批准文号.Value = "";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(208, 128);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(54, 14);
			this.label14.TabIndex = 10129;
			this.label14.Text = "进    价";
			// 
			// 单价
			// 
			this.单价.Decimals = 4;
			this.单价.IsDataField = true;
			this.单价.IsNumber = true;
			this.单价.Location = new System.Drawing.Point(264, 128);
			this.单价.MaxLength = 32767;
			this.单价.Modified = true;
			this.单价.Multiline = false;
			this.单价.MustFill = false;
			this.单价.Name = "单价";
			this.单价.ReadOnly = true;
			this.单价.Size = new System.Drawing.Size(136, 21);
			this.单价.SourceUri = "";
			this.单价.TabIndex = 10128;
			this.单价.TabStop = false;
			this.单价.Value = new decimal(new int[] {
														0,
														0,
														0,
														0});
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(8, 152);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(54, 14);
			this.label15.TabIndex = 10131;
			this.label15.Text = "进价合计";
			// 
			// 金额
			// 
			this.金额.Decimals = 2;
			this.金额.IsDataField = true;
			this.金额.IsNumber = true;
			this.金额.Location = new System.Drawing.Point(64, 152);
			this.金额.MaxLength = 32767;
			this.金额.Modified = true;
			this.金额.Multiline = false;
			this.金额.MustFill = false;
			this.金额.Name = "金额";
			this.金额.ReadOnly = true;
			this.金额.Size = new System.Drawing.Size(136, 21);
			this.金额.SourceUri = "";
			this.金额.TabIndex = 10130;
			this.金额.TabStop = false;
			this.金额.Value = new decimal(new int[] {
														0,
														0,
														0,
														0});
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(208, 152);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(54, 14);
			this.label16.TabIndex = 10133;
			this.label16.Text = "统一售价";
			// 
			// 统一售价
			// 
			this.统一售价.Decimals = 4;
			this.统一售价.IsDataField = true;
			this.统一售价.IsNumber = true;
			this.统一售价.Location = new System.Drawing.Point(264, 152);
			this.统一售价.MaxLength = 32767;
			this.统一售价.Modified = true;
			this.统一售价.Multiline = false;
			this.统一售价.MustFill = false;
			this.统一售价.Name = "统一售价";
			this.统一售价.ReadOnly = true;
			this.统一售价.Size = new System.Drawing.Size(136, 21);
			this.统一售价.SourceUri = "";
			this.统一售价.TabIndex = 10132;
			this.统一售价.TabStop = false;
			this.统一售价.Value = new decimal(new int[] {
															0,
															0,
															0,
															0});
			// 
			// Proof药品购进记录行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(410, 239);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label16,
																		  this.统一售价,
																		  this.label15,
																		  this.金额,
																		  this.label14,
																		  this.单价,
																		  this.label10,
																		  this.批准文号,
																		  this.label6,
																		  this.业务人员,
																		  this.label13,
																		  this.label23,
																		  this.label12,
																		  this.label11,
																		  this.label9,
																		  this.label8,
																		  this.label5,
																		  this.label4,
																		  this.label3,
																		  this.label2,
																		  this.label1,
																		  this.通用名,
																		  this.有效期,
																		  this.剂型,
																		  this.生产厂商,
																		  this.备注,
																		  this.供货单位,
																		  this.数量,
																		  this.单位,
																		  this.规格,
																		  this.名称,
																		  this.品名,
																		  this.购货日期});
			this.Name = "Proof药品购进记录行";
			this.Text = "Proof药品购进记录行";
			this.Load += new System.EventHandler(this.Proof药品购进记录行_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void Proof药品购进记录行_Load(object sender, System.EventArgs e)
		{
			// 品名.Value must not be null here, or ToString throws. The date passed is
			// Common.Global.LogDateString.
			this.统一售价.Value=FirstManage.Manage.GetDecimal("商品价格查询","批发价",Common.Global.LogDateString,this.品名.Value.ToString(),this.单位.Text);
		}
	}
}
