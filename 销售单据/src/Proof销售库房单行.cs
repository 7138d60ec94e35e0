/*
 * A sales warehouse bill line entry form: the user picks a product, unit, shelf and batch, and the
 * price, discount, quantity, amount and tax fields are kept consistent with each other. The
 * constructor hands the product, unit, tax-inclusive price, quantity and amount controls to the
 * base class's linked calculation. Unit, price and discount edits recompute the discounted
 * tax-inclusive price, and the base class's price, quantity and amount hooks call CalcTax to split
 * the amount. The m_bFirst flag is false only between Load and Closed, so no repricing happens
 * while a stored row is read in.
 */
namespace 销售单据
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using XControls;
	using Common;

	/// <summary>
	/// Proof销售库房单行 的摘要说明。
	/// </summary>
	public class Proof销售库房单行 : XFormInputRowNQ
	{
		private System.Windows.Forms.Label label1;
		private XControls.XFoundation 编号;
		private System.Windows.Forms.Label label2;
		private XControls.XLabel 名称;
		private System.Windows.Forms.Label label3;
		private XControls.XLabel 规格;
		private System.Windows.Forms.Label label4;
		private XControls.XLabel 产地;
		private System.Windows.Forms.Label label5;
		private XControls.XComboBox 单位;
		private System.Windows.Forms.Label label6;
		private XControls.XNumberBox 税率;
		private System.Windows.Forms.Label label7;
		private XControls.XShelf 货位;
		private System.Windows.Forms.Label label8;
		private XControls.XTextBox 批号;
		private System.Windows.Forms.Label label9;
		private XControls.XValidDate 失效期;
		private System.Windows.Forms.Label label10;
		private XControls.XNumberBox 零售价;
		private System.Windows.Forms.Label label11;
		private XControls.XNumberBox 单价;
		private System.Windows.Forms.Label label12;
		private XControls.XNumberBox 折扣率;
		private System.Windows.Forms.Label label13;
		private XControls.XNumberBox 数量;
		private System.Windows.Forms.Label label14;
		private XControls.XNumberBox 含税单价;
		private System.Windows.Forms.Label label15;
		private XControls.XNumberBox 金额;
		private System.Windows.Forms.Label label16;
		private XControls.XNumberBox 不含税单价;
		private System.Windows.Forms.Label label17;
		private XControls.XNumberBox 货款;
		private System.Windows.Forms.Label label18;
		private XControls.XNumberBox 税额;
		private System.Windows.Forms.Label label19;
		private XControls.XTextBox 说明;
		private XControls.XNumberBox 折前含税金额;
		private XControls.XNumberBox 折前除税单价;
		private XControls.XNumberBox 折前除税金额;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof销售库房单行()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// 商品、单位、含税单价、数量和金额的联动计算
			SetArticleCalc(this.编号, this.单位, this.含税单价, this.数量, this.金额);
			// The tax rate box is read-only, so this link to the product is the only way it gets
			// filled.
			this.编号.RelatedItems.Add("名称", this.名称);
			this.编号.RelatedItems.Add("规格", this.规格);
			this.编号.RelatedItems.Add("产地", this.产地);
			this.编号.RelatedItems.Add("税率", this.税率);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			this.编号 = new XControls.XFoundation();
			this.label2 = new System.Windows.Forms.Label();
			this.名称 = new XControls.XLabel();
			this.label3 = new System.Windows.Forms.Label();
			this.规格 = new XControls.XLabel();
			this.label4 = new System.Windows.Forms.Label();
			this.产地 = new XControls.XLabel();
			this.label5 = new System.Windows.Forms.Label();
			this.单位 = new XControls.XComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.税率 = new XControls.XNumberBox();
			this.label7 = new System.Windows.Forms.Label();
			this.货位 = new XControls.XShelf();
			this.label8 = new System.Windows.Forms.Label();
			this.批号 = new XControls.XTextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.失效期 = new XControls.XValidDate();
			this.label10 = new System.Windows.Forms.Label();
			this.零售价 = new XControls.XNumberBox();
			this.label11 = new System.Windows.Forms.Label();
			this.单价 = new XControls.XNumberBox();
			this.label12 = new System.Windows.Forms.Label();
			this.折扣率 = new XControls.XNumberBox();
			this.label13 = new System.Windows.Forms.Label();
			this.数量 = new XControls.XNumberBox();
			this.label14 = new System.Windows.Forms.Label();
			this.含税单价 = new XControls.XNumberBox();
			this.label15 = new System.Windows.Forms.Label();
			this.金额 = new XControls.XNumberBox();
			this.label16 = new System.Windows.Forms.Label();
			this.不含税单价 = new XControls.XNumberBox();
			this.label17 = new System.Windows.Forms.Label();
			this.货款 = new XControls.XNumberBox();
			this.label18 = new System.Windows.Forms.Label();
			this.税额 = new XControls.XNumberBox();
			this.label19 = new System.Windows.Forms.Label();
			this.说明 = new XControls.XTextBox();
			this.折前含税金额 = new XControls.XNumberBox();
			this.折前除税单价 = new XControls.XNumberBox();
			this.折前除税金额 = new XControls.XNumberBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 14);
			this.label1.TabIndex = 10001;
			this.label1.Text = "商品编号";
			// 
			// 编号
			// 
			this.编号.CanEdit = true;
			this.编号.FoundationType = "商品";
			this.编号.IsDataField = true;
			this.编号.Location = new System.Drawing.Point(64, 8);
			this.编号.Modified = true;
			this.编号.MustFill = true;
			this.编号.MustSelect = false;
			this.编号.Name = "编号";
			this.编号.ReadOnly = false;
			this.编号.SelectFilter = " 禁止 = \'N\'";
			this.编号.Size = new System.Drawing.Size(136, 21);
			this.编号.SourceUri = "";
			this.编号.TabIndex = 0;
			this.编号.Value = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(208, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 10002;
			this.label2.Text = "商品名称";
			// 
			// 名称
			// 
			this.名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.名称.IsDataField = true;
			this.名称.Location = new System.Drawing.Point(264, 8);
			this.名称.Modified = false;
			this.名称.MustFill = false;
			this.名称.Name = "名称";
			this.名称.Size = new System.Drawing.Size(136, 21);
			this.名称.SourceUri = "";
			this.名称.TabIndex = 1;
			this.名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.名称.Value = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 32);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 10003;
			this.label3.Text = "规　　格";
			// 
			// 规格
			// 
			this.规格.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.规格.IsDataField = true;
			this.规格.Location = new System.Drawing.Point(64, 32);
			this.规格.Modified = false;
			this.规格.MustFill = false;
			this.规格.Name = "规格";
			this.规格.Size = new System.Drawing.Size(136, 21);
			this.规格.SourceUri = "";
			this.规格.TabIndex = 2;
			this.规格.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.规格.Value = "";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(208, 32);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10004;
			this.label4.Text = "产　　地";
			// 
			// 产地
			// 
			this.产地.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.产地.IsDataField = true;
			this.产地.Location = new System.Drawing.Point(264, 32);
			this.产地.Modified = false;
			this.产地.MustFill = false;
			this.产地.Name = "产地";
			this.产地.Size = new System.Drawing.Size(136, 21);
			this.产地.SourceUri = "";
			this.产地.TabIndex = 3;
			this.产地.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.产地.Value = "";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 56);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 10005;
			this.label5.Text = "单　　位";
			// 
			// 单位
			// 
			this.单位.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.单位.IsDataField = true;
			this.单位.Location = new System.Drawing.Point(64, 56);
			this.单位.Modified = false;
			this.单位.MustFill = true;
			this.单位.Name = "单位";
			this.单位.ReadOnly = false;
			this.单位.SelectedIndex = -1;
			this.单位.SelectedItem = null;
			this.单位.Size = new System.Drawing.Size(136, 21);
			this.单位.SourceUri = "";
			this.单位.TabIndex = 4;
			this.单位.Value = "";
			this.单位.Changed += new XControls.ChangedDelegate(this.单位_Changed);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(208, 56);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 14);
			this.label6.TabIndex = 10006;
			this.label6.Text = "税　　率";
			// 
			// 税率
			// 
			this.税率.Decimals = 2;
			this.税率.IsDataField = true;
			this.税率.IsNumber = true;
			this.税率.Location = new System.Drawing.Point(264, 56);
			this.税率.MaxLength = 32767;
			this.税率.Modified = true;
			this.税率.Multiline = false;
			this.税率.MustFill = false;
			this.税率.Name = "税率";
			this.税率.ReadOnly = true;
			this.税率.Size = new System.Drawing.Size(136, 21);
			this.税率.SourceUri = "";
			this.税率.TabIndex = 5;
			this.税率.TabStop = false;
			this.税率.Value = new decimal(new int[] {
																		0,
																		0,
																		0,
																		0});
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 80);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 14);
			this.label7.TabIndex = 10007;
			this.label7.Text = "货　　位";
			// 
			// 货位
			// 
			this.货位.ArticleNo = null;
			this.货位.ArticleUnit = null;
			this.货位.CanEdit = true;
			this.货位.IsDataField = true;
			this.货位.Location = new System.Drawing.Point(64, 80);
			this.货位.MastSelect = false;
			this.货位.Modified = true;
			this.货位.MustFill = true;
			this.货位.MustSelect = false;
			this.货位.Name = "货位";
			this.货位.ReadOnly = false;
			this.货位.Size = new System.Drawing.Size(136, 21);
			this.货位.SourceUri = "";
			this.货位.TabIndex = 6;
			this.货位.Value = "";
			this.货位.Changed += new XControls.ChangedDelegate(this.货位_Changed);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(208, 80);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 10008;
			this.label8.Text = "批　　号";
			// 
			// 批号
			// 
			this.批号.IsDataField = true;
			this.批号.Location = new System.Drawing.Point(264, 80);
			this.批号.MaxLength = 32767;
			this.批号.Modified = false;
			this.批号.Multiline = false;
			this.批号.MustFill = false;
			this.批号.Name = "批号";
			this.批号.ReadOnly = false;
			this.批号.Size = new System.Drawing.Size(136, 21);
			this.批号.SourceUri = "";
			this.批号.TabIndex = 7;
			this.批号.Value = "";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(8, 104);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(54, 14);
			this.label9.TabIndex = 10009;
			this.label9.Text = "失 效 期";
			// 
			// 失效期
			// 
			this.失效期.IsDataField = true;
			this.失效期.Location = new System.Drawing.Point(64, 104);
			this.失效期.MaxLength = 32767;
			this.失效期.Modified = true;
			this.失效期.Multiline = false;
			this.失效期.MustFill = false;
			this.失效期.Name = "失效期";
			this.失效期.ReadOnly = false;
			this.失效期.Size = new System.Drawing.Size(136, 21);
			this.失效期.SourceUri = "";
			this.失效期.TabIndex = 8;
			this.失效期.Value = "9999-01-01";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(208, 104);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(54, 14);
			this.label10.TabIndex = 10010;
			this.label10.Text = "零 售 价";
			// 
			// 零售价
			// 
			this.零售价.Decimals = 4;
			this.零售价.IsDataField = true;
			this.零售价.IsNumber = true;
			this.零售价.Location = new System.Drawing.Point(264, 104);
			this.零售价.MaxLength = 32767;
			this.零售价.Modified = true;
			this.零售价.Multiline = false;
			this.零售价.MustFill = false;
			this.零售价.Name = "零售价";
			this.零售价.ReadOnly = true;
			this.零售价.Size = new System.Drawing.Size(136, 21);
			this.零售价.SourceUri = "";
			this.零售价.TabIndex = 9;
			this.零售价.TabStop = false;
			this.零售价.Value = new decimal(new int[] {
																		0,
																		0,
																		0,
																		0});
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(8, 128);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(54, 14);
			this.label11.TabIndex = 10011;
			this.label11.Text = "单　　价";
			// 
			// 单价
			// 
			this.单价.Decimals = 4;
			this.单价.IsDataField = true;
			this.单价.IsNumber = true;
			this.单价.Location = new System.Drawing.Point(64, 128);
			this.单价.MaxLength = 32767;
			this.单价.Modified = true;
			this.单价.Multiline = false;
			this.单价.MustFill = false;
			this.单价.Name = "单价";
			this.单价.ReadOnly = false;
			this.单价.Size = new System.Drawing.Size(136, 21);
			this.单价.SourceUri = "";
			this.单价.TabIndex = 10;
			this.单价.Value = new decimal(new int[] {
																		0,
																		0,
																		0,
																		0});
			this.单价.Changed += new XControls.ChangedDelegate(this.单价_Changed);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(208, 128);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(54, 14);
			this.label12.TabIndex = 10012;
			this.label12.Text = "折 扣 率";
			// 
			// 折扣率
			// 
			this.折扣率.Decimals = 2;
			this.折扣率.IsDataField = true;
			this.折扣率.IsNumber = true;
			this.折扣率.Location = new System.Drawing.Point(264, 128);
			this.折扣率.MaxLength = 32767;
			this.折扣率.Modified = true;
			this.折扣率.Multiline = false;
			this.折扣率.MustFill = false;
			this.折扣率.Name = "折扣率";
			this.折扣率.ReadOnly = false;
			this.折扣率.Size = new System.Drawing.Size(136, 21);
			this.折扣率.SourceUri = "";
			this.折扣率.TabIndex = 11;
			this.折扣率.Value = new decimal(new int[] {
																		0,
																		0,
																		0,
																		0});
			this.折扣率.Changed += new XControls.ChangedDelegate(this.折扣率_Changed);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(8, 152);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(54, 14);
			this.label13.TabIndex = 10013;
			this.label13.Text = "数　　量";
			// 
			// 数量
			// 
			this.数量.Decimals = 2;
			this.数量.IsDataField = true;
			this.数量.IsNumber = true;
			this.数量.Location = new System.Drawing.Point(64, 152);
			this.数量.MaxLength = 32767;
			this.数量.Modified = true;
			this.数量.Multiline = false;
			this.数量.MustFill = true;
			this.数量.Name = "数量";
			this.数量.ReadOnly = false;
			this.数量.Size = new System.Drawing.Size(136, 21);
			this.数量.SourceUri = "";
			this.数量.TabIndex = 12;
			this.数量.Value = new decimal(new int[] {
																		0,
																		0,
																		0,
																		0});
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(208, 152);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(54, 14);
			this.label14.TabIndex = 10014;
			this.label14.Text = "含税单价";
			// 
			// 含税单价
			// 
			this.含税单价.Decimals = 4;
			this.含税单价.IsDataField = true;
			this.含税单价.IsNumber = true;
			this.含税单价.Location = new System.Drawing.Point(264, 152);
			this.含税单价.MaxLength = 32767;
			this.含税单价.Modified = true;
			this.含税单价.Multiline = false;
			this.含税单价.MustFill = false;
			this.含税单价.Name = "含税单价";
			this.含税单价.ReadOnly = false;
			this.含税单价.Size = new System.Drawing.Size(136, 21);
			this.含税单价.SourceUri = "";
			this.含税单价.TabIndex = 13;
			this.含税单价.Value = new decimal(new int[] {
																		0,
																		0,
																		0,
																		0});
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(8, 176);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(54, 14);
			this.label15.TabIndex = 10015;
			this.label15.Text = "金　　额";
			// 
			// 金额
			// 
			this.金额.Decimals = 2;
			this.金额.IsDataField = true;
			this.金额.IsNumber = true;
			this.金额.Location = new System.Drawing.Point(64, 176);
			this.金额.MaxLength = 32767;
			this.金额.Modified = true;
			this.金额.Multiline = false;
			this.金额.MustFill = false;
			this.金额.Name = "金额";
			this.金额.ReadOnly = false;
			this.金额.Size = new System.Drawing.Size(136, 21);
			this.金额.SourceUri = "";
			this.金额.TabIndex = 14;
			this.金额.Value = new decimal(new int[] {
																		0,
																		0,
																		0,
																		0});
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(208, 176);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(54, 14);
			this.label16.TabIndex = 10016;
			this.label16.Text = "不含税价";
			// 
			// 不含税单价
			// 
			this.不含税单价.Decimals = 4;
			this.不含税单价.IsDataField = true;
			this.不含税单价.IsNumber = true;
			this.不含税单价.Location = new System.Drawing.Point(264, 176);
			this.不含税单价.MaxLength = 32767;
			this.不含税单价.Modified = true;
			this.不含税单价.Multiline = false;
			this.不含税单价.MustFill = false;
			this.不含税单价.Name = "不含税单价";
			this.不含税单价.ReadOnly = true;
			this.不含税单价.Size = new System.Drawing.Size(136, 21);
			this.不含税单价.SourceUri = "";
			this.不含税单价.TabIndex = 15;
			this.不含税单价.TabStop = false;
			this.不含税单价.Value = new decimal(new int[] {
																		0,
																		0,
																		0,
																		0});
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(8, 200);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(54, 14);
			this.label17.TabIndex = 10017;
			this.label17.Text = "货　　款";
			// 
			// 货款
			// 
			this.货款.Decimals = 2;
			this.货款.IsDataField = true;
			this.货款.IsNumber = true;
			this.货款.Location = new System.Drawing.Point(64, 200);
			this.货款.MaxLength = 32767;
			this.货款.Modified = true;
			this.货款.Multiline = false;
			this.货款.MustFill = false;
			this.货款.Name = "货款";
			this.货款.ReadOnly = true;
			this.货款.Size = new System.Drawing.Size(136, 21);
			this.货款.SourceUri = "";
			this.货款.TabIndex = 16;
			this.货款.TabStop = false;
			this.货款.Value = new decimal(new int[] {
																		0,
																		0,
																		0,
																		0});
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(208, 200);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(54, 14);
			this.label18.TabIndex = 10018;
			this.label18.Text = "税　　额";
			// 
			// 税额
			// 
			this.税额.Decimals = 2;
			this.税额.IsDataField = true;
			this.税额.IsNumber = true;
			this.税额.Location = new System.Drawing.Point(264, 200);
			this.税额.MaxLength = 32767;
			this.税额.Modified = true;
			this.税额.Multiline = false;
			this.税额.MustFill = false;
			this.税额.Name = "税额";
			this.税额.ReadOnly = true;
			this.税额.Size = new System.Drawing.Size(136, 21);
			this.税额.SourceUri = "";
			this.税额.TabIndex = 17;
			this.税额.TabStop = false;
			this.税额.Value = new decimal(new int[] {
																		0,
																		0,
																		0,
																		0});
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(8, 224);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(54, 14);
			this.label19.TabIndex = 10019;
			this.label19.Text = "说　　明";
			// 
			// 说明
			// 
			this.说明.IsDataField = true;
			this.说明.Location = new System.Drawing.Point(64, 224);
			this.说明.MaxLength = 32767;
			this.说明.Modified = false;
			this.说明.Multiline = false;
			this.说明.MustFill = false;
			this.说明.Name = "说明";
			this.说明.ReadOnly = false;
			this.说明.Size = new System.Drawing.Size(136, 21);
			this.说明.SourceUri = "";
			this.说明.TabIndex = 18;
			this.说明.Value = "";
			// 
			// 折前含税金额
			// 
			this.折前含税金额.Decimals = 2;
			this.折前含税金额.IsDataField = true;
			this.折前含税金额.IsNumber = true;
			this.折前含税金额.Location = new System.Drawing.Point(264, 224);
			this.折前含税金额.MaxLength = 32767;
			this.折前含税金额.Modified = true;
			this.折前含税金额.Multiline = false;
			this.折前含税金额.MustFill = false;
			this.折前含税金额.Name = "折前含税金额";
			this.折前含税金额.ReadOnly = false;
			this.折前含税金额.Size = new System.Drawing.Size(136, 21);
			this.折前含税金额.SourceUri = "";
			this.折前含税金额.TabIndex = 19;
			this.折前含税金额.Value = new decimal(new int[] {
																		0,
																		0,
																		0,
																		0});
			this.折前含税金额.Visible = false;
			// 
			// 折前除税单价
			// 
			this.折前除税单价.Decimals = 4;
			this.折前除税单价.IsDataField = true;
			this.折前除税单价.IsNumber = true;
			this.折前除税单价.Location = new System.Drawing.Point(264, 224);
			this.折前除税单价.MaxLength = 32767;
			this.折前除税单价.Modified = true;
			this.折前除税单价.Multiline = false;
			this.折前除税单价.MustFill = false;
			this.折前除税单价.Name = "折前除税单价";
			this.折前除税单价.ReadOnly = false;
			this.折前除税单价.Size = new System.Drawing.Size(136, 21);
			this.折前除税单价.SourceUri = "";
			this.折前除税单价.TabIndex = 20;
			this.折前除税单价.Value = new decimal(new int[] {
																		0,
																		0,
																		0,
																		0});
			this.折前除税单价.Visible = false;
			// 
			// 折前除税金额
			// 
			this.折前除税金额.Decimals = 2;
			this.折前除税金额.IsDataField = true;
			this.折前除税金额.IsNumber = true;
			this.折前除税金额.Location = new System.Drawing.Point(264, 224);
			this.折前除税金额.MaxLength = 32767;
			this.折前除税金额.Modified = true;
			this.折前除税金额.Multiline = false;
			this.折前除税金额.MustFill = false;
			this.折前除税金额.Name = "折前除税金额";
			this.折前除税金额.ReadOnly = false;
			this.折前除税金额.Size = new System.Drawing.Size(136, 21);
			this.折前除税金额.SourceUri = "";
			this.折前除税金额.TabIndex = 21;
			this.折前除税金额.Value = new decimal(new int[] {
																		0,
																		0,
																		0,
																		0});
			this.折前除税金额.Visible = false;
			// 
			// Proof销售库房单行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(410, 296);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																	  this.折前除税金额,
																	  this.折前除税单价,
																	  this.折前含税金额,
																	  this.说明,
																	  this.label19,
																	  this.税额,
																	  this.label18,
																	  this.货款,
																	  this.label17,
																	  this.不含税单价,
																	  this.label16,
																	  this.金额,
																	  this.label15,
																	  this.含税单价,
																	  this.label14,
																	  this.数量,
																	  this.label13,
																	  this.折扣率,
																	  this.label12,
																	  this.单价,
																	  this.label11,
																	  this.零售价,
																	  this.label10,
																	  this.失效期,
																	  this.label9,
																	  this.批号,
																	  this.label8,
																	  this.货位,
																	  this.label7,
																	  this.税率,
																	  this.label6,
																	  this.单位,
																	  this.label5,
																	  this.产地,
																	  this.label4,
																	  this.规格,
																	  this.label3,
																	  this.名称,
																	  this.label2,
																	  this.编号,
																	  this.label1});
			this.Name = "Proof销售库房单行";
			this.Text = "Proof销售库房单行";
			this.Load += new System.EventHandler(this.Proof销售库房单行_Load);
			this.Closed += new System.EventHandler(this.Proof销售库房单行_Closed);
			this.ResumeLayout(false);

		}
		#endregion

		// 窗口显示之前(读入行的内容时)不按默认价格取价
		private bool m_bFirst = true;

		private void Proof销售库房单行_Load(object sender, System.EventArgs e)
		{
			// From now on unit, price and discount edits reprice the row; values read in before
			// the window showed keep their stored prices.
			m_bFirst = false;
		}

		private void Proof销售库房单行_Closed(object sender, System.EventArgs e)
		{
			// Resetting to true means that when this form instance reads in another row, it again
			// skips repricing until Load.
			m_bFirst = true;
		}

		// 商品改变时，同步货位控件的商品编号
		protected override void ArticleChanged(IXControl ctrl)
		{
			base.ArticleChanged(ctrl);
			// Keeps the shelf control's product and unit in step with the row.
			this.货位.ArticleNo = this.编号.Value.ToString();
			this.货位.ArticleUnit = this.单位.Text;
		}

		/// <summary>
		/// 新选商品: 单价取主单的默认价格, 含税单价是折扣后的单价
		/// </summary>
		protected override decimal GetPrice()
		{
			// A zero discount rate counts as no discount, so a price of 12.5 stays 12.5 instead of
			// becoming 0.
			if ((decimal)this.折扣率.Value == 0)
				this.折扣率.Value = 100m;
			this.单价.Value = DefaultPrice();
			this.零售价.Value = GetUnitPrice("零售价", this.单位.Text);
			return DiscountPrice();
		}

		/// <summary>
		/// 主单默认价格的单价: 上次销价是这个客商上次买这个商品的单价, 没有时用批发价
		/// </summary>
		private decimal DefaultPrice()
		{
			string sPriceType = GetMainValue("默认价格").ToString();
			if (sPriceType == "上次销价")
			{
				// Looked up by product code, the main bill's merchant and unit. A result of 0
				// means no earlier sale was found, so the wholesale price is used instead.
				decimal dPrice = Common.Price.GetWithClient("上次销价", this.编号.Text, GetMainValue("商户").ToString(), this.单位.Text);
				if (dPrice != 0)
					return dPrice;
				sPriceType = "批发价";
			}
			return GetUnitPrice(sPriceType, this.单位.Text);
		}

		private decimal DiscountPrice()
		{
			// The discount rate is a percentage: price 20 at rate 85 gives 20 × 85 / 100 = 17,
			// rounded to PriceDecimals.
			return Common.Global.Round((decimal)this.单价.Value * (decimal)this.折扣率.Value / 100, Common.Global.PriceDecimals);
		}

		private void 单位_Changed(IXControl ctrl)
		{
			// Skipped while a row is being read in, so the stored price is not overwritten.
			if (m_bFirst) return;
			this.货位.ArticleUnit = this.单位.Text;
			this.含税单价.ChangeValue(GetPrice());
		}

		private void 货位_Changed(IXControl ctrl)
		{
			// The batch number and expiry date are taken from the chosen shelf entry. This handler
			// is not gated by m_bFirst.
			this.批号.Value = this.货位.PropertyString("批号");
			this.失效期.Value = this.货位.PropertyString("失效期");
		}

		private void 单价_Changed(IXControl ctrl)
		{
			if (m_bFirst) return;
			this.含税单价.ChangeValue(DiscountPrice());
		}

		private void 折扣率_Changed(IXControl ctrl)
		{
			if (m_bFirst) return;
			this.含税单价.ChangeValue(DiscountPrice());
		}

		protected override void PriceChanged(IXControl ctrl)
		{
			// The base handler runs first, so CalcTax reads whatever values it has updated.
			base.PriceChanged(ctrl);
			CalcTax();
		}

		protected override void QuantityChanged(IXControl ctrl)
		{
			base.QuantityChanged(ctrl);
			CalcTax();
		}

		protected override void AmountChanged(IXControl ctrl)
		{
			base.AmountChanged(ctrl);
			CalcTax();
		}

		/// <summary>
		/// 由金额(含税)分出货款和税额, 并计算折前的金额和除税单价
		/// </summary>
		private void CalcTax()
		{
			// The tax rate is a percentage, so 13 gives a divisor of 1.13.
			decimal dRate = 1 + (decimal)this.税率.Value / 100;
			decimal dQuantity = (decimal)this.数量.Value;
			decimal dAmount = (decimal)this.金额.Value;
			// For an amount of 113 at 13%, the goods value is 100.00 and the tax is 13.00. Because
			// tax is taken as the remainder, goods plus tax always equals the amount exactly,
			// whatever the rounding.
			this.货款.Value = Common.Global.Round(dAmount / dRate, Common.Global.AmountDecimals);
			this.税额.Value = dAmount - (decimal)this.货款.Value;
			this.不含税单价.Value = Common.Global.Round((decimal)this.含税单价.Value / dRate, Common.Global.PriceDecimals);
			// The pre-discount figures use the undiscounted unit price, not the tax-inclusive one;
			// for example, price 20 and quantity 3 give 60.
			this.折前含税金额.Value = Common.Global.Round((decimal)this.单价.Value * dQuantity, Common.Global.AmountDecimals);
			this.折前除税单价.Value = Common.Global.Round((decimal)this.单价.Value / dRate, Common.Global.PriceDecimals);
			// This is built from the already rounded ex-tax price, so it can differ slightly from
			// the pre-discount amount divided by the rate.
			this.折前除税金额.Value = Common.Global.Round((decimal)this.折前除税单价.Value * dQuantity, Common.Global.AmountDecimals);
		}
	}
}
