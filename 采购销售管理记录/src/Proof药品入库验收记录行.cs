/*
 * Lays out one medicine receipt-inspection row as a column of captioned input controls. The
 * constructor builds the controls, then links the lookups 品名 and 验收员 to labels that show fields of
 * the chosen entry. 失效期 is derived by adding the whole-month count in 有效期 to 生产日期.
 */
namespace 采购销售管理记录
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using XControls;
/// <summary>
/// 药品入库验收记录行
/// </summary>
	public class Proof药品入库验收记录行 : XFormInputRowNQ
	{
		/// <summary>
		/// label1 to label14, label16 and label33 are captions only; the X controls below carry the
		/// data.
		/// </summary>
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private XTextBox 供货单位;
		private XFoundation 品名;
		private XLabel 名称;
		private XLabel 规格;
		private XLabel 剂型;
		private XLabel 批准文号;
		private XLabel 生产厂商;
		private XNumberBox 数量;
		private XTextBox 批号;
		private XDateTimePicker 到货日期;
		private XFoundation 验收员;
		private XLabel 验收员名称;
		private XTextBox 质量状况;
		private XTextBox 验收结论;
		private XValidDate 失效期;
		private System.Windows.Forms.Label label33;
		private XDateTimePicker 生产日期;
		private System.Windows.Forms.Label label16;
		/// <summary>
		/// 有效期 is read as a whole number of months and is the only control set to MustFill.
		/// </summary>
		private XTextBox 有效期;
		private System.Windows.Forms.Label label14;
		private XLabel 通用名;
		private Container components = null;

		public Proof药品入库验收记录行()
		{
			// Must run first, because the RelatedItems calls below use 品名 and 验收员, which it
			// creates.
			InitializeComponent();
			// Choosing a product in 品名 fills these display labels; each key pairs a field of the
			// selected product with the label that shows it, so the key text must stay unchanged.
			this.品名.RelatedItems.Add("名称",this.名称);
			this.品名.RelatedItems.Add("规格",this.规格);
			this.品名.RelatedItems.Add("通用名",this.通用名);
			this.品名.RelatedItems.Add("剂型",this.剂型);
			this.品名.RelatedItems.Add("批准文号",this.批准文号);
			this.品名.RelatedItems.Add("生产厂商",this.生产厂商);
			// Each lookup has its own map, so the key "名称" can point to a different label here.
			this.验收员.RelatedItems.Add("名称",this.验收员名称);
		}

		/// <summary>
		/// Releases the designer container first, then lets the base form release its own controls.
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.供货单位 = new XControls.XTextBox();
			this.品名 = new XControls.XFoundation();
			this.名称 = new XControls.XLabel();
			this.规格 = new XControls.XLabel();
			this.剂型 = new XControls.XLabel();
			this.批准文号 = new XControls.XLabel();
			this.生产厂商 = new XControls.XLabel();
			this.数量 = new XControls.XNumberBox();
			this.批号 = new XControls.XTextBox();
			this.到货日期 = new XControls.XDateTimePicker();
			this.验收员 = new XControls.XFoundation();
			this.验收员名称 = new XControls.XLabel();
			this.质量状况 = new XControls.XTextBox();
			this.验收结论 = new XControls.XTextBox();
			this.失效期 = new XControls.XValidDate();
			this.label33 = new System.Windows.Forms.Label();
			this.生产日期 = new XControls.XDateTimePicker();
			this.label16 = new System.Windows.Forms.Label();
			this.有效期 = new XControls.XTextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.通用名 = new XControls.XLabel();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 14);
			this.label1.TabIndex = 10002;
			this.label1.Text = "供货单位";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 176);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 10003;
			this.label2.Text = "数    量";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 32);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 10004;
			this.label3.Text = "品    名";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 344);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10005;
			this.label4.Text = "到货日期";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 104);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 10006;
			this.label5.Text = "剂    型";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 80);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 14);
			this.label6.TabIndex = 10007;
			this.label6.Text = "规    格";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 128);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 14);
			this.label7.TabIndex = 10008;
			this.label7.Text = "批准文号";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(8, 200);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 10009;
			this.label8.Text = "批    号";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(8, 152);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(54, 14);
			this.label9.TabIndex = 10010;
			this.label9.Text = "生产厂商";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(8, 272);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(54, 14);
			this.label10.TabIndex = 10011;
			this.label10.Text = "有效期至";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(8, 296);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(54, 14);
			this.label11.TabIndex = 10012;
			this.label11.Text = "质量状况";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(8, 320);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(54, 14);
			this.label12.TabIndex = 10013;
			this.label12.Text = "验收结论";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(8, 368);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(54, 14);
			this.label13.TabIndex = 10014;
			this.label13.Text = "验 收 员";
			// 
			// 供货单位
			// 
			this.供货单位.IsDataField = true;
			this.供货单位.Location = new System.Drawing.Point(64, 8);
			this.供货单位.MaxLength = 32767;
			this.供货单位.Modified = false;
			this.供货单位.Multiline = false;
			this.供货单位.MustFill = false;
			this.供货单位.Name = "供货单位";
			this.供货单位.ReadOnly = false;
			this.供货单位.Size = new System.Drawing.Size(136, 21);
			this.供货单位.SourceUri = "";
			this.供货单位.TabIndex = 10015;
			this.供货单位.Value = "";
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
			this.品名.ReadOnly = false;
			this.品名.SelectFilter = " 禁止 = \'N\'";
			this.品名.Size = new System.Drawing.Size(56, 21);
			this.品名.SourceUri = "";
			this.品名.TabIndex = 10016;
			this.品名.Value = "";
			// 
			// 名称
			// 
			this.名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.名称.IsDataField = true;
			this.名称.Location = new System.Drawing.Point(120, 32);
			this.名称.Modified = false;
			this.名称.MustFill = false;
			this.名称.Name = "名称";
			this.名称.Size = new System.Drawing.Size(80, 21);
			this.名称.SourceUri = "";
			this.名称.TabIndex = 10017;
			this.名称.Value = "";
			// 
			// 规格
			// 
			this.规格.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.规格.IsDataField = true;
			this.规格.Location = new System.Drawing.Point(64, 80);
			this.规格.Modified = false;
			this.规格.MustFill = false;
			this.规格.Name = "规格";
			this.规格.Size = new System.Drawing.Size(136, 21);
			this.规格.SourceUri = "";
			this.规格.TabIndex = 10018;
			this.规格.Value = "";
			// 
			// 剂型
			// 
			this.剂型.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.剂型.IsDataField = true;
			this.剂型.Location = new System.Drawing.Point(64, 104);
			this.剂型.Modified = false;
			this.剂型.MustFill = false;
			this.剂型.Name = "剂型";
			this.剂型.Size = new System.Drawing.Size(136, 21);
			this.剂型.SourceUri = "";
			this.剂型.TabIndex = 10019;
			this.剂型.Value = "";
			// 
			// 批准文号
			// 
			this.批准文号.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.批准文号.IsDataField = true;
			this.批准文号.Location = new System.Drawing.Point(64, 128);
			this.批准文号.Modified = false;
			this.批准文号.MustFill = false;
			this.批准文号.Name = "批准文号";
			this.批准文号.Size = new System.Drawing.Size(136, 21);
			this.批准文号.SourceUri = "";
			this.批准文号.TabIndex = 10020;
			this.批准文号.Value = "";
			// 
			// 生产厂商
			// 
			this.生产厂商.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.生产厂商.IsDataField = true;
			this.生产厂商.Location = new System.Drawing.Point(64, 152);
			this.生产厂商.Modified = false;
			this.生产厂商.MustFill = false;
			this.生产厂商.Name = "生产厂商";
			this.生产厂商.Size = new System.Drawing.Size(136, 21);
			this.生产厂商.SourceUri = "";
			this.生产厂商.TabIndex = 10021;
			this.生产厂商.Value = "";
			// 
			// 数量
			// 
			this.数量.Decimals = 2;
			this.数量.IsDataField = true;
			this.数量.IsNumber = true;
			this.数量.Location = new System.Drawing.Point(64, 176);
			this.数量.MaxLength = 32767;
			this.数量.Modified = true;
			this.数量.Multiline = false;
			this.数量.MustFill = false;
			this.数量.Name = "数量";
			this.数量.ReadOnly = false;
			this.数量.Size = new System.Drawing.Size(136, 21);
			this.数量.SourceUri = "";
			this.数量.TabIndex = 10022;
			this.数量.Value = new System.Decimal(new System.Int32[] {
																	   0,
																	   0,
																	   0,
																	   0});
			// 
			// 批号
			// 
			this.批号.IsDataField = true;
			this.批号.Location = new System.Drawing.Point(64, 200);
			this.批号.MaxLength = 32767;
			this.批号.Modified = false;
			this.批号.Multiline = false;
			this.批号.MustFill = false;
			this.批号.Name = "批号";
			this.批号.ReadOnly = false;
			this.批号.Size = new System.Drawing.Size(136, 21);
			this.批号.SourceUri = "";
			this.批号.TabIndex = 10023;
			this.批号.Value = "";
			// 
			// 到货日期
			// 
			this.到货日期.CustomFormat = "yyyy-MM-dd";
			this.到货日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.到货日期.IsDataField = true;
			this.到货日期.Location = new System.Drawing.Point(64, 344);
			this.到货日期.Modified = false;
			this.到货日期.MustFill = false;
			this.到货日期.Name = "到货日期";
			this.到货日期.ReadOnly = false;
			this.到货日期.Size = new System.Drawing.Size(136, 21);
			this.到货日期.SourceUri = "";
			this.到货日期.TabIndex = 10024;
			this.到货日期.Value = new System.DateTime(2002, 4, 18, 0, 0, 0, 0);
			// 
			// 验收员
			// 
			this.验收员.CanEdit = true;
			this.验收员.FoundationType = "职员";
			this.验收员.IsDataField = true;
			this.验收员.Location = new System.Drawing.Point(64, 368);
			this.验收员.Modified = true;
			this.验收员.MustFill = false;
			this.验收员.MustSelect = false;
			this.验收员.Name = "验收员";
			this.验收员.ReadOnly = false;
			this.验收员.SelectFilter = " 禁止 = \'N\'";
			this.验收员.Size = new System.Drawing.Size(56, 21);
			this.验收员.SourceUri = "";
			this.验收员.TabIndex = 10025;
			this.验收员.Value = "";
			// 
			// 验收员名称
			// 
			this.验收员名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.验收员名称.IsDataField = true;
			this.验收员名称.Location = new System.Drawing.Point(120, 368);
			this.验收员名称.Modified = false;
			this.验收员名称.MustFill = false;
			this.验收员名称.Name = "验收员名称";
			this.验收员名称.Size = new System.Drawing.Size(80, 21);
			this.验收员名称.SourceUri = "";
			this.验收员名称.TabIndex = 10026;
			this.验收员名称.Value = "";
			// 
			// 质量状况
			// 
			this.质量状况.IsDataField = true;
			this.质量状况.Location = new System.Drawing.Point(64, 296);
			this.质量状况.MaxLength = 32767;
			this.质量状况.Modified = false;
			this.质量状况.Multiline = false;
			this.质量状况.MustFill = false;
			this.质量状况.Name = "质量状况";
			this.质量状况.ReadOnly = false;
			this.质量状况.Size = new System.Drawing.Size(136, 21);
			this.质量状况.SourceUri = "";
			this.质量状况.TabIndex = 10027;
			this.质量状况.Value = "";
			// 
			// 验收结论
			// 
			this.验收结论.IsDataField = true;
			this.验收结论.Location = new System.Drawing.Point(64, 320);
			this.验收结论.MaxLength = 32767;
			this.验收结论.Modified = false;
			this.验收结论.Multiline = false;
			this.验收结论.MustFill = false;
			this.验收结论.Name = "验收结论";
			this.验收结论.ReadOnly = false;
			this.验收结论.Size = new System.Drawing.Size(136, 21);
			this.验收结论.SourceUri = "";
			this.验收结论.TabIndex = 10028;
			this.验收结论.Value = "";
			// 
			// 失效期
			// 
			this.失效期.IsDataField = true;
			this.失效期.Location = new System.Drawing.Point(64, 272);
			this.失效期.MaxLength = 32767;
			this.失效期.Modified = true;
			this.失效期.Multiline = false;
			this.失效期.MustFill = false;
			this.失效期.Name = "失效期";
			this.失效期.ReadOnly = false;
			this.失效期.Size = new System.Drawing.Size(136, 21);
			this.失效期.SourceUri = "";
			this.失效期.TabIndex = 10029;
			this.失效期.Value = "9999-01-01";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(8, 224);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(54, 14);
			this.label33.TabIndex = 10034;
			this.label33.Text = "生产日期";
			// 
			// 生产日期
			// 
			this.生产日期.CustomFormat = "yyyy-MM-dd";
			this.生产日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.生产日期.IsDataField = true;
			this.生产日期.Location = new System.Drawing.Point(64, 224);
			this.生产日期.Modified = false;
			this.生产日期.MustFill = false;
			this.生产日期.Name = "生产日期";
			this.生产日期.ReadOnly = false;
			this.生产日期.Size = new System.Drawing.Size(136, 21);
			this.生产日期.SourceUri = "";
			this.生产日期.TabIndex = 10033;
			this.生产日期.Value = new System.DateTime(2002, 2, 27, 0, 0, 0, 0);
			//
			// label16
			//
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(8, 248);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(54, 14);
			this.label16.TabIndex = 10032;
			this.label16.Text = "有 效 期";
			// 
			// 有效期
			// 
			this.有效期.IsDataField = true;
			this.有效期.Location = new System.Drawing.Point(64, 248);
			this.有效期.MaxLength = 32767;
			this.有效期.Modified = false;
			this.有效期.Multiline = false;
			this.有效期.MustFill = true;
			this.有效期.Name = "有效期";
			this.有效期.ReadOnly = false;
			this.有效期.Size = new System.Drawing.Size(136, 21);
			this.有效期.SourceUri = "";
			this.有效期.TabIndex = 10031;
			this.有效期.Value = "";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(8, 56);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(54, 14);
			this.label14.TabIndex = 10094;
			this.label14.Text = "通 用 名";
			// 
			// 通用名
			// 
			this.通用名.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.通用名.IsDataField = true;
			this.通用名.Location = new System.Drawing.Point(64, 56);
			this.通用名.Modified = false;
			this.通用名.MustFill = false;
			this.通用名.Name = "通用名";
			this.通用名.Size = new System.Drawing.Size(136, 21);
			this.通用名.SourceUri = "";
			this.通用名.TabIndex = 10095;
			this.通用名.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.通用名.Value = "";
			// 
			// Proof药品入库验收记录行
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(210, 439);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		   this.label14,
																		   this.通用名,
																		   this.label33,
																		   this.label16,
																		   this.label13,
																		   this.label12,
																		   this.label11,
																		   this.label10,
																		   this.label9,
																		   this.label8,
																		   this.label7,
																		   this.label6,
																		   this.label5,
																		   this.label4,
																		   this.label3,
																		   this.label2,
																		   this.label1,
																		   this.生产日期,
																		   this.有效期,
																		   this.失效期,
																		   this.验收结论,
																		   this.质量状况,
																		   this.验收员名称,
																		   this.验收员,
																		   this.到货日期,
																		   this.批号,
																		   this.数量,
																		   this.生产厂商,
																		   this.批准文号,
																		   this.剂型,
																		   this.规格,
																		   this.名称,
																		   this.品名,
																		   this.供货单位});
			this.Name = "Proof药品入库验收记录行";
			this.Text = "Proof药品入库验收记录行";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Each time the production date is validated, 失效期 is recomputed from 生产日期 and 有效期.
		/// </summary>
		private void 生产日期_Validated(object sender, System.EventArgs e)
		{
			calcAmount();
		}

		private void 有效期_Validated(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Overwrites 失效期 with the computed result, so anything typed into it before is replaced.
		/// </summary>
		private void calcAmount()
		{
			int months;
			// Example: 生产日期 2002-02-27 with 有效期 "24" gives 2004-02-27. AddMonths clamps to the
			// month's end, so 2002-01-31 plus 1 gives 2002-02-28. Non-integer text fails TryParse
			// and leaves 失效期 unchanged.
			if (Int32.TryParse(Convert.ToString(this.有效期.Value), out months))
				this.失效期.Value = Convert.ToDateTime(this.生产日期.Value).AddMonths(months).ToString("yyyy-MM-dd");
		}

	}
}
