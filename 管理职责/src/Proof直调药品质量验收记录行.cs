/*
 * A WinForms data-entry row for a drug direct-transfer quality acceptance record, built on the
 * XFormInputRowNQ base. InitializeComponent creates and lays out the labels and data-field
 * controls. The constructor then links the product-code lookup to its unit box and read-only
 * detail labels, and links each staff lookup to its name label. When the row closes, the hidden
 * row-number box is stamped with the base row index before the base close logic runs.
 */
using XControls;

namespace 管理职责
{
	/// <summary>
	/// Proof直调药品质量验收记录行 的摘要说明。
	/// </summary>
	public class Proof直调药品质量验收记录行 : XControls.XFormInputRowNQ
	{
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private XControls.XNumberBox 行号;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label8;
		private XControls.XTextBox 备注;
		private XControls.XTextBox 通用名称;
		private XControls.XValidDate 验收日期;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private XControls.XLabel 剂型;
		private XControls.XComboBox 单位;
		private XControls.XLabel 规格;
		private XControls.XLabel 名称;
		private XControls.XFoundation 编号;
		private System.Windows.Forms.Label label15;
		private XControls.XNumberBox 直调数量;
		private System.Windows.Forms.Label label16;
		private XControls.XLabel 生产厂商;
		private XControls.XTextBox 发货单位;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private XControls.XValidDate 失效期;
		private XControls.XTextBox 批号;
		private System.Windows.Forms.Label label5;
		private XControls.XTextBox 调入单位;
		private System.Windows.Forms.Label label6;
		private XControls.XTextBox 验收地点;
		private XControls.XTextBox 验收结论;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label18;
		private XControls.XTextBox 质量状况;
		private System.Windows.Forms.Label label7;
		private XControls.XLabel 验收员名称;
		private XControls.XFoundation 验收员;
		private System.Windows.Forms.Label label17;
		private XControls.XLabel 责任人名称;
		private XControls.XFoundation 责任人;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof直调药品质量验收记录行()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// This must run after InitializeComponent, because 编号 and 单位 are still null before
			// then; the last three slots are passed as null.
			base.SetArticleCalc( 编号, 单位, null, null, null );
			// Each detail label is registered on 编号 under a field-name key; 名称, 规格, 剂型 and 生产厂商
			// are read-only XLabel controls.
			编号.RelatedItems.Add( "名称", 名称 );
			编号.RelatedItems.Add( "规格", 规格 );
			编号.RelatedItems.Add( "剂型", 剂型 );
			编号.RelatedItems.Add( "生产厂商", 生产厂商 );
			// Both staff lookups register their name label under the same key "名称" that 编号 uses
			// for the product name.
			验收员.RelatedItems.Add( "名称", 验收员名称 );
			责任人.RelatedItems.Add( "名称", 责任人名称 );
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.SuspendLayout();
			this.label2 = new System.Windows.Forms.Label();
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point( 208, 8 );
			this.label2.Size = new System.Drawing.Size( 54, 14 );
			this.label2.Name = "label2";
			this.label2.TabIndex = 10002;
			this.label2.Text = "通用名称";
			this.通用名称 = new XControls.XTextBox();
			this.通用名称.IsDataField = true;
			this.通用名称.Location = new System.Drawing.Point( 264, 8 );
			this.通用名称.MaxLength = 32767;
			this.通用名称.Modified = false;
			this.通用名称.Multiline = false;
			this.通用名称.MustFill = false;
			this.通用名称.Name = "通用名称";
			this.通用名称.ReadOnly = false;
			this.通用名称.Size = new System.Drawing.Size( 136, 21 );
			this.通用名称.SourceUri = "";
			this.通用名称.TabIndex = 1;
			this.通用名称.Value = "";
			this.label4 = new System.Windows.Forms.Label();
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point( 208, 128 );
			this.label4.Size = new System.Drawing.Size( 54, 14 );
			this.label4.Name = "label4";
			this.label4.TabIndex = 10011;
			this.label4.Text = "发货单位";
			this.发货单位 = new XControls.XTextBox();
			this.发货单位.IsDataField = true;
			this.发货单位.Location = new System.Drawing.Point( 264, 128 );
			this.发货单位.MaxLength = 32767;
			this.发货单位.Modified = false;
			this.发货单位.Multiline = false;
			this.发货单位.MustFill = false;
			this.发货单位.Name = "发货单位";
			this.发货单位.ReadOnly = false;
			this.发货单位.Size = new System.Drawing.Size( 136, 21 );
			this.发货单位.SourceUri = "";
			this.发货单位.TabIndex = 11;
			this.发货单位.Value = "";
			this.行号 = new XControls.XNumberBox();
			this.行号.Decimals = 0;
			this.行号.IsDataField = true;
			this.行号.IsNumber = true;
			this.行号.Location = new System.Drawing.Point( 408, 336 );
			this.行号.MaxLength = 32767;
			this.行号.Modified = true;
			this.行号.Multiline = false;
			this.行号.MustFill = false;
			this.行号.Name = "行号";
			this.行号.ReadOnly = false;
			this.行号.Size = new System.Drawing.Size( 40, 21 );
			this.行号.SourceUri = "";
			this.行号.TabIndex = 10118;
			this.行号.TabStop = false;
			this.行号.Value = new decimal(new int[] {
															   0,
															   0,
															   0,
															   0});
			this.行号.Visible = false;
			this.label12 = new System.Windows.Forms.Label();
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point( 6, 8 );
			this.label12.Size = new System.Drawing.Size( 54, 14 );
			this.label12.Name = "label12";
			this.label12.TabIndex = 10125;
			this.label12.Text = "验收日期";
			this.验收日期 = new XControls.XValidDate();
			this.验收日期.IsDataField = true;
			this.验收日期.Location = new System.Drawing.Point( 64, 8 );
			this.验收日期.MaxLength = 32767;
			this.验收日期.Modified = true;
			this.验收日期.Multiline = false;
			this.验收日期.MustFill = false;
			this.验收日期.Name = "验收日期";
			this.验收日期.ReadOnly = false;
			this.验收日期.Size = new System.Drawing.Size( 136, 21 );
			this.验收日期.SourceUri = "";
			this.验收日期.TabIndex = 0;
			this.验收日期.Value = "9999-01-01";
			this.label8 = new System.Windows.Forms.Label();
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point( 5, 224 );
			this.label8.Size = new System.Drawing.Size( 54, 14 );
			this.label8.Name = "label8";
			this.label8.TabIndex = 10132;
			this.label8.Text = "备　　注";
			this.备注 = new XControls.XTextBox();
			this.备注.IsDataField = true;
			this.备注.Location = new System.Drawing.Point( 64, 224 );
			this.备注.MaxLength = 32767;
			this.备注.Modified = false;
			this.备注.Multiline = false;
			this.备注.MustFill = false;
			this.备注.Name = "备注";
			this.备注.ReadOnly = false;
			this.备注.Size = new System.Drawing.Size( 336, 21 );
			this.备注.SourceUri = "";
			this.备注.TabIndex = 18;
			this.备注.Value = "";
			this.label9 = new System.Windows.Forms.Label();
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point( 208, 56 );
			this.label9.Size = new System.Drawing.Size( 54, 14 );
			this.label9.Name = "label9";
			this.label9.TabIndex = 10140;
			this.label9.Text = "剂    型";
			this.label10 = new System.Windows.Forms.Label();
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point( 8, 80 );
			this.label10.Size = new System.Drawing.Size( 54, 14 );
			this.label10.Name = "label10";
			this.label10.TabIndex = 10142;
			this.label10.Text = "单　　位";
			this.label11 = new System.Windows.Forms.Label();
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point( 8, 56 );
			this.label11.Size = new System.Drawing.Size( 54, 14 );
			this.label11.Name = "label11";
			this.label11.TabIndex = 10138;
			this.label11.Text = "规　　格";
			this.label13 = new System.Windows.Forms.Label();
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font( "宋体", 9F );
			this.label13.Location = new System.Drawing.Point( 208, 32 );
			this.label13.Size = new System.Drawing.Size( 54, 14 );
			this.label13.Name = "label13";
			this.label13.TabIndex = 10136;
			this.label13.Text = "商品名称";
			this.label14 = new System.Windows.Forms.Label();
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point( 8, 32 );
			this.label14.Size = new System.Drawing.Size( 54, 14 );
			this.label14.Name = "label14";
			this.label14.TabIndex = 10133;
			this.label14.Text = "商品编号";
			this.剂型 = new XControls.XLabel();
			this.剂型.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.剂型.IsDataField = true;
			this.剂型.Location = new System.Drawing.Point( 264, 56 );
			this.剂型.Modified = false;
			this.剂型.MustFill = false;
			this.剂型.Name = "剂型";
			this.剂型.Size = new System.Drawing.Size( 136, 21 );
			this.剂型.SourceUri = "";
			this.剂型.TabIndex = 5;
			this.剂型.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.剂型.Value = "";
			this.单位 = new XControls.XComboBox();
			this.单位.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.单位.IsDataField = true;
			this.单位.Location = new System.Drawing.Point( 64, 80 );
			this.单位.Modified = false;
			this.单位.MustFill = true;
			this.单位.Name = "单位";
			this.单位.ReadOnly = false;
			this.单位.SelectedIndex = -1;
			this.单位.SelectedItem = ((object)(null));
			this.单位.Size = new System.Drawing.Size( 136, 21 );
			this.单位.SourceUri = "";
			this.单位.TabIndex = 6;
			this.单位.Value = "";
			this.规格 = new XControls.XLabel();
			this.规格.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.规格.IsDataField = true;
			this.规格.Location = new System.Drawing.Point( 64, 56 );
			this.规格.Modified = false;
			this.规格.MustFill = false;
			this.规格.Name = "规格";
			this.规格.Size = new System.Drawing.Size( 136, 21 );
			this.规格.SourceUri = "";
			this.规格.TabIndex = 4;
			this.规格.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.规格.Value = "";
			this.名称 = new XControls.XLabel();
			this.名称.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.名称.IsDataField = true;
			this.名称.Location = new System.Drawing.Point( 264, 32 );
			this.名称.Modified = false;
			this.名称.MustFill = false;
			this.名称.Name = "名称";
			this.名称.Size = new System.Drawing.Size( 136, 21 );
			this.名称.SourceUri = "";
			this.名称.TabIndex = 3;
			this.名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.名称.Value = "";
			this.编号 = new XControls.XFoundation();
			this.编号.BackColor = System.Drawing.SystemColors.Window;
			this.编号.CanEdit = true;
			this.编号.FoundationType = "商品";
			this.编号.IsDataField = true;
			this.编号.Location = new System.Drawing.Point( 64, 32 );
			this.编号.Modified = true;
			this.编号.MustFill = true;
			this.编号.MustSelect = false;
			this.编号.Name = "编号";
			this.编号.ReadOnly = false;
			this.编号.SelectFilter = " 禁止 = \'N\'";
			this.编号.Size = new System.Drawing.Size( 136, 21 );
			this.编号.SourceUri = "";
			this.编号.TabIndex = 2;
			this.编号.Value = "";
			this.label15 = new System.Windows.Forms.Label();
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point( 8, 104 );
			this.label15.Size = new System.Drawing.Size( 54, 14 );
			this.label15.Name = "label15";
			this.label15.TabIndex = 10144;
			this.label15.Text = "直调数量";
			this.直调数量 = new XControls.XNumberBox();
			this.直调数量.Decimals = 2;
			this.直调数量.IsDataField = true;
			this.直调数量.IsNumber = true;
			this.直调数量.Location = new System.Drawing.Point( 64, 104 );
			this.直调数量.MaxLength = 32767;
			this.直调数量.Modified = true;
			this.直调数量.Multiline = false;
			this.直调数量.MustFill = true;
			this.直调数量.Name = "直调数量";
			this.直调数量.ReadOnly = false;
			this.直调数量.Size = new System.Drawing.Size( 136, 21 );
			this.直调数量.SourceUri = "";
			this.直调数量.TabIndex = 8;
			this.直调数量.Value = new decimal(new int[] {
														   0,
														   0,
														   0,
														   0});
			this.label16 = new System.Windows.Forms.Label();
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point( 208, 80 );
			this.label16.Size = new System.Drawing.Size( 54, 14 );
			this.label16.Name = "label16";
			this.label16.TabIndex = 10145;
			this.label16.Text = "生产企业";
			this.生产厂商 = new XControls.XLabel();
			this.生产厂商.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.生产厂商.IsDataField = true;
			this.生产厂商.Location = new System.Drawing.Point( 264, 80 );
			this.生产厂商.Modified = false;
			this.生产厂商.MustFill = false;
			this.生产厂商.Name = "生产厂商";
			this.生产厂商.Size = new System.Drawing.Size( 136, 21 );
			this.生产厂商.SourceUri = "";
			this.生产厂商.TabIndex = 7;
			this.生产厂商.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.生产厂商.Value = "";
			this.label1 = new System.Windows.Forms.Label();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point( 8, 128 );
			this.label1.Size = new System.Drawing.Size( 54, 14 );
			this.label1.Name = "label1";
			this.label1.TabIndex = 10150;
			this.label1.Text = "有效期至";
			this.label3 = new System.Windows.Forms.Label();
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point( 208, 104 );
			this.label3.Size = new System.Drawing.Size( 54, 14 );
			this.label3.Name = "label3";
			this.label3.TabIndex = 10149;
			this.label3.Text = "批　　号";
			this.失效期 = new XControls.XValidDate();
			this.失效期.IsDataField = true;
			this.失效期.Location = new System.Drawing.Point( 64, 128 );
			this.失效期.MaxLength = 32767;
			this.失效期.Modified = true;
			this.失效期.Multiline = false;
			this.失效期.MustFill = false;
			this.失效期.Name = "失效期";
			this.失效期.ReadOnly = false;
			this.失效期.Size = new System.Drawing.Size( 136, 21 );
			this.失效期.SourceUri = "";
			this.失效期.TabIndex = 10;
			this.失效期.Value = "9999-01-01";
			this.批号 = new XControls.XTextBox();
			this.批号.IsDataField = true;
			this.批号.Location = new System.Drawing.Point( 264, 104 );
			this.批号.MaxLength = 32767;
			this.批号.Modified = false;
			this.批号.Multiline = false;
			this.批号.MustFill = false;
			this.批号.Name = "批号";
			this.批号.ReadOnly = false;
			this.批号.Size = new System.Drawing.Size( 136, 21 );
			this.批号.SourceUri = "";
			this.批号.TabIndex = 9;
			this.批号.Value = "";
			this.label5 = new System.Windows.Forms.Label();
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point( 8, 152 );
			this.label5.Size = new System.Drawing.Size( 54, 14 );
			this.label5.Name = "label5";
			this.label5.TabIndex = 10152;
			this.label5.Text = "调入单位";
			this.调入单位 = new XControls.XTextBox();
			this.调入单位.IsDataField = true;
			this.调入单位.Location = new System.Drawing.Point( 64, 152 );
			this.调入单位.MaxLength = 32767;
			this.调入单位.Modified = false;
			this.调入单位.Multiline = false;
			this.调入单位.MustFill = false;
			this.调入单位.Name = "调入单位";
			this.调入单位.ReadOnly = false;
			this.调入单位.Size = new System.Drawing.Size( 136, 21 );
			this.调入单位.SourceUri = "";
			this.调入单位.TabIndex = 12;
			this.调入单位.Value = "";
			this.label6 = new System.Windows.Forms.Label();
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point( 208, 152 );
			this.label6.Size = new System.Drawing.Size( 54, 14 );
			this.label6.Name = "label6";
			this.label6.TabIndex = 10154;
			this.label6.Text = "验收地点";
			this.验收地点 = new XControls.XTextBox();
			this.验收地点.IsDataField = true;
			this.验收地点.Location = new System.Drawing.Point( 264, 152 );
			this.验收地点.MaxLength = 32767;
			this.验收地点.Modified = false;
			this.验收地点.Multiline = false;
			this.验收地点.MustFill = false;
			this.验收地点.Name = "验收地点";
			this.验收地点.ReadOnly = false;
			this.验收地点.Size = new System.Drawing.Size( 136, 21 );
			this.验收地点.SourceUri = "";
			this.验收地点.TabIndex = 13;
			this.验收地点.Value = "";
			this.验收结论 = new XControls.XTextBox();
			this.验收结论.IsDataField = true;
			this.验收结论.Location = new System.Drawing.Point( 264, 176 );
			this.验收结论.MaxLength = 32767;
			this.验收结论.Modified = false;
			this.验收结论.Multiline = false;
			this.验收结论.MustFill = false;
			this.验收结论.Name = "验收结论";
			this.验收结论.ReadOnly = false;
			this.验收结论.Size = new System.Drawing.Size( 136, 21 );
			this.验收结论.SourceUri = "";
			this.验收结论.TabIndex = 15;
			this.验收结论.Value = "";
			this.label24 = new System.Windows.Forms.Label();
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point( 8, 176 );
			this.label24.Size = new System.Drawing.Size( 54, 14 );
			this.label24.Name = "label24";
			this.label24.TabIndex = 10158;
			this.label24.Text = "质量状况";
			this.label18 = new System.Windows.Forms.Label();
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point( 208, 176 );
			this.label18.Size = new System.Drawing.Size( 54, 14 );
			this.label18.Name = "label18";
			this.label18.TabIndex = 10157;
			this.label18.Text = "验收结论";
			this.质量状况 = new XControls.XTextBox();
			this.质量状况.IsDataField = true;
			this.质量状况.Location = new System.Drawing.Point( 64, 176 );
			this.质量状况.MaxLength = 32767;
			this.质量状况.Modified = false;
			this.质量状况.Multiline = false;
			this.质量状况.MustFill = false;
			this.质量状况.Name = "质量状况";
			this.质量状况.ReadOnly = false;
			this.质量状况.Size = new System.Drawing.Size( 136, 21 );
			this.质量状况.SourceUri = "";
			this.质量状况.TabIndex = 14;
			this.质量状况.Value = "";
			this.label7 = new System.Windows.Forms.Label();
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point( 8, 200 );
			this.label7.Size = new System.Drawing.Size( 54, 14 );
			this.label7.Name = "label7";
			this.label7.TabIndex = 10160;
			this.label7.Text = "验 收 员";
			this.验收员名称 = new XControls.XLabel();
			this.验收员名称.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.验收员名称.IsDataField = true;
			this.验收员名称.Location = new System.Drawing.Point( 128, 200 );
			this.验收员名称.Modified = false;
			this.验收员名称.MustFill = false;
			this.验收员名称.Name = "验收员名称";
			this.验收员名称.Size = new System.Drawing.Size( 72, 21 );
			this.验收员名称.SourceUri = "";
			this.验收员名称.TabIndex = 10161;
			this.验收员名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.验收员名称.Value = "";
			this.验收员 = new XControls.XFoundation();
			this.验收员.CanEdit = true;
			this.验收员.FoundationType = "职员";
			this.验收员.IsDataField = true;
			this.验收员.Location = new System.Drawing.Point( 64, 200 );
			this.验收员.Modified = true;
			this.验收员.MustFill = true;
			this.验收员.MustSelect = false;
			this.验收员.Name = "验收员";
			this.验收员.ReadOnly = false;
			this.验收员.SelectFilter = " 禁止 = \'N\'";
			this.验收员.Size = new System.Drawing.Size( 64, 21 );
			this.验收员.SourceUri = "";
			this.验收员.TabIndex = 16;
			this.验收员.Value = "";
			this.label17 = new System.Windows.Forms.Label();
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point( 200, 200 );
			this.label17.Size = new System.Drawing.Size( 66, 14 );
			this.label17.Name = "label17";
			this.label17.TabIndex = 10163;
			this.label17.Text = "直调责任人";
			this.责任人名称 = new XControls.XLabel();
			this.责任人名称.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.责任人名称.IsDataField = true;
			this.责任人名称.Location = new System.Drawing.Point( 328, 200 );
			this.责任人名称.Modified = false;
			this.责任人名称.MustFill = false;
			this.责任人名称.Name = "责任人名称";
			this.责任人名称.Size = new System.Drawing.Size( 72, 21 );
			this.责任人名称.SourceUri = "";
			this.责任人名称.TabIndex = 10164;
			this.责任人名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.责任人名称.Value = "";
			this.责任人 = new XControls.XFoundation();
			this.责任人.CanEdit = true;
			this.责任人.FoundationType = "职员";
			this.责任人.IsDataField = true;
			this.责任人.Location = new System.Drawing.Point( 264, 200 );
			this.责任人.Modified = true;
			this.责任人.MustFill = true;
			this.责任人.MustSelect = false;
			this.责任人.Name = "责任人";
			this.责任人.ReadOnly = false;
			this.责任人.SelectFilter = " 禁止 = \'N\'";
			this.责任人.Size = new System.Drawing.Size( 64, 21 );
			this.责任人.SourceUri = "";
			this.责任人.TabIndex = 17;
			this.责任人.Value = "";
			this.AutoScaleBaseSize = new System.Drawing.Size( 6, 14 );
			this.ClientSize = new System.Drawing.Size( 410, 287 );
			this.Controls.AddRange( new System.Windows.Forms.Control[] {
																		   this.label17,
																		   this.责任人名称,
																		   this.责任人,
																		   this.label7,
																		   this.验收员名称,
																		   this.验收员,
																		   this.验收结论,
																		   this.label24,
																		   this.label18,
																		   this.质量状况,
																		   this.label6,
																		   this.验收地点,
																		   this.label5,
																		   this.调入单位,
																		   this.label1,
																		   this.label3,
																		   this.失效期,
																		   this.批号,
																		   this.label16,
																		   this.生产厂商,
																		   this.label15,
																		   this.直调数量,
																		   this.label9,
																		   this.label10,
																		   this.label11,
																		   this.label13,
																		   this.label14,
																		   this.剂型,
																		   this.单位,
																		   this.规格,
																		   this.名称,
																		   this.编号,
																		   this.label8,
																		   this.label12,
																		   this.label4,
																		   this.label2,
																		   this.备注,
																		   this.验收日期,
																		   this.行号,
																		   this.发货单位,
																		   this.通用名称});
			this.Name = "Proof直调药品质量验收记录行";
			this.Text = "Proof直调药品质量验收记录行";
			this.ResumeLayout(false);

		}
		#endregion
		public override void CloseForm(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// 行号 is hidden and out of the tab order, so apart from its initial 0 it is set only
			// here, from the base DesRowIndex. This happens before base.CloseForm runs.
			行号.Text = this.DesRowIndex.ToString();

			base.CloseForm (sender, e);
		}
	}
}
