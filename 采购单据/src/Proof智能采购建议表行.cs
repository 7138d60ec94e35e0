/*
 * Edits one line of a purchase suggestion. The constructor links product, unit, purchase price,
 * quantity and amount through SetArticleCalc. It also registers related display fields, which are
 * filled from the chosen product or supplier. Choosing a new product or a different unit reprices
 * the line through GetBuyPrice. That method reads the product's stored purchase price and converts
 * it to the selected unit. m_bFirst blocks the unit-change repricing between construction and
 * Load, so a saved row's own price is not overwritten while its contents are being read in.
 */
namespace 采购单据
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using XControls;
	using Common;

	/// <summary>
	/// Proof智能采购建议表行 的摘要说明。
	/// </summary>
	public class Proof智能采购建议表行 : XFormInputRowNQ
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
		private XControls.XNumberBox 建议采购数量;
		private System.Windows.Forms.Label label8;
		private XControls.XNumberBox 进货价;
		private System.Windows.Forms.Label label9;
		private XControls.XNumberBox 金额;
		private System.Windows.Forms.Label label10;
		private XControls.XLabel GSP商品;
		private System.Windows.Forms.Label label11;
		private XControls.XFoundation 供应商编号;
		private System.Windows.Forms.Label label12;
		private XControls.XLabel 供应商名称;
		private System.Windows.Forms.Label label13;
		private XControls.XTextBox 说明;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof智能采购建议表行()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// 商品、单位、进货价、数量和金额的联动计算
			SetArticleCalc(this.编号, this.单位, this.进货价, this.建议采购数量, this.金额);
			// Each key here is paired with the control that shows that value for the selected
			// product. The key "名称" is reused on 供应商编号 below, so keys only need to be unique per
			// foundation control.
			this.编号.RelatedItems.Add("名称", this.名称);
			this.编号.RelatedItems.Add("规格", this.规格);
			this.编号.RelatedItems.Add("产地", this.产地);
			this.编号.RelatedItems.Add("税率", this.税率);
			this.编号.RelatedItems.Add("GSP商品", this.GSP商品);
			this.供应商编号.RelatedItems.Add("名称", this.供应商名称);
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
			this.建议采购数量 = new XControls.XNumberBox();
			this.label8 = new System.Windows.Forms.Label();
			this.进货价 = new XControls.XNumberBox();
			this.label9 = new System.Windows.Forms.Label();
			this.金额 = new XControls.XNumberBox();
			this.label10 = new System.Windows.Forms.Label();
			this.GSP商品 = new XControls.XLabel();
			this.label11 = new System.Windows.Forms.Label();
			this.供应商编号 = new XControls.XFoundation();
			this.label12 = new System.Windows.Forms.Label();
			this.供应商名称 = new XControls.XLabel();
			this.label13 = new System.Windows.Forms.Label();
			this.说明 = new XControls.XTextBox();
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
			this.label7.Text = "采购数量";
			// 
			// 建议采购数量
			// 
			this.建议采购数量.Decimals = 2;
			this.建议采购数量.IsDataField = true;
			this.建议采购数量.IsNumber = true;
			this.建议采购数量.Location = new System.Drawing.Point(64, 80);
			this.建议采购数量.MaxLength = 32767;
			this.建议采购数量.Modified = true;
			this.建议采购数量.Multiline = false;
			this.建议采购数量.MustFill = true;
			this.建议采购数量.Name = "建议采购数量";
			this.建议采购数量.ReadOnly = false;
			this.建议采购数量.Size = new System.Drawing.Size(136, 21);
			this.建议采购数量.SourceUri = "";
			this.建议采购数量.TabIndex = 6;
			this.建议采购数量.Value = new decimal(new int[] {
																		0,
																		0,
																		0,
																		0});
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(208, 80);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 10008;
			this.label8.Text = "进 货 价";
			// 
			// 进货价
			// 
			this.进货价.Decimals = 4;
			this.进货价.IsDataField = true;
			this.进货价.IsNumber = true;
			this.进货价.Location = new System.Drawing.Point(264, 80);
			this.进货价.MaxLength = 32767;
			this.进货价.Modified = true;
			this.进货价.Multiline = false;
			this.进货价.MustFill = false;
			this.进货价.Name = "进货价";
			this.进货价.ReadOnly = false;
			this.进货价.Size = new System.Drawing.Size(136, 21);
			this.进货价.SourceUri = "";
			this.进货价.TabIndex = 7;
			this.进货价.Value = new decimal(new int[] {
																		0,
																		0,
																		0,
																		0});
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(8, 104);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(54, 14);
			this.label9.TabIndex = 10009;
			this.label9.Text = "金　　额";
			// 
			// 金额
			// 
			this.金额.Decimals = 2;
			this.金额.IsDataField = true;
			this.金额.IsNumber = true;
			this.金额.Location = new System.Drawing.Point(64, 104);
			this.金额.MaxLength = 32767;
			this.金额.Modified = true;
			this.金额.Multiline = false;
			this.金额.MustFill = false;
			this.金额.Name = "金额";
			this.金额.ReadOnly = false;
			this.金额.Size = new System.Drawing.Size(136, 21);
			this.金额.SourceUri = "";
			this.金额.TabIndex = 8;
			this.金额.Value = new decimal(new int[] {
																		0,
																		0,
																		0,
																		0});
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(208, 104);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(54, 14);
			this.label10.TabIndex = 10010;
			this.label10.Text = "GSP商品";
			// 
			// GSP商品
			// 
			this.GSP商品.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.GSP商品.IsDataField = true;
			this.GSP商品.Location = new System.Drawing.Point(264, 104);
			this.GSP商品.Modified = false;
			this.GSP商品.MustFill = false;
			this.GSP商品.Name = "GSP商品";
			this.GSP商品.Size = new System.Drawing.Size(136, 21);
			this.GSP商品.SourceUri = "";
			this.GSP商品.TabIndex = 9;
			this.GSP商品.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.GSP商品.Value = "";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(8, 128);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(54, 14);
			this.label11.TabIndex = 10011;
			this.label11.Text = "供 应 商";
			// 
			// 供应商编号
			// 
			this.供应商编号.CanEdit = true;
			this.供应商编号.FoundationType = "客商";
			this.供应商编号.IsDataField = true;
			this.供应商编号.Location = new System.Drawing.Point(64, 128);
			this.供应商编号.Modified = true;
			this.供应商编号.MustFill = true;
			this.供应商编号.MustSelect = false;
			this.供应商编号.Name = "供应商编号";
			this.供应商编号.ReadOnly = false;
			this.供应商编号.SelectFilter = " 禁止 = \'N\'";
			this.供应商编号.Size = new System.Drawing.Size(136, 21);
			this.供应商编号.SourceUri = "";
			this.供应商编号.TabIndex = 10;
			this.供应商编号.Value = "";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(208, 128);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(54, 14);
			this.label12.TabIndex = 10012;
			this.label12.Text = "供应商名";
			// 
			// 供应商名称
			// 
			this.供应商名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.供应商名称.IsDataField = true;
			this.供应商名称.Location = new System.Drawing.Point(264, 128);
			this.供应商名称.Modified = false;
			this.供应商名称.MustFill = false;
			this.供应商名称.Name = "供应商名称";
			this.供应商名称.Size = new System.Drawing.Size(136, 21);
			this.供应商名称.SourceUri = "";
			this.供应商名称.TabIndex = 11;
			this.供应商名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.供应商名称.Value = "";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(8, 152);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(54, 14);
			this.label13.TabIndex = 10013;
			this.label13.Text = "说　　明";
			// 
			// 说明
			// 
			this.说明.IsDataField = true;
			this.说明.Location = new System.Drawing.Point(64, 152);
			this.说明.MaxLength = 32767;
			this.说明.Modified = false;
			this.说明.Multiline = false;
			this.说明.MustFill = false;
			this.说明.Name = "说明";
			this.说明.ReadOnly = false;
			this.说明.Size = new System.Drawing.Size(336, 21);
			this.说明.SourceUri = "";
			this.说明.TabIndex = 12;
			this.说明.Value = "";
			// 
			// Proof智能采购建议表行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(410, 224);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																	  this.说明,
																	  this.label13,
																	  this.供应商名称,
																	  this.label12,
																	  this.供应商编号,
																	  this.label11,
																	  this.GSP商品,
																	  this.label10,
																	  this.金额,
																	  this.label9,
																	  this.进货价,
																	  this.label8,
																	  this.建议采购数量,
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
			this.Name = "Proof智能采购建议表行";
			this.Text = "Proof智能采购建议表行";
			this.Load += new System.EventHandler(this.Proof智能采购建议表行_Load);
			this.Closed += new System.EventHandler(this.Proof智能采购建议表行_Closed);
			this.ResumeLayout(false);

		}
		#endregion

		// 窗口显示之前(读入行的内容时)不换算单位
		private bool m_bFirst = true;

		/// <summary>
		/// Once the form has loaded, the row's initial values are in place and later unit changes
		/// may reprice the line.
		/// </summary>
		private void Proof智能采购建议表行_Load(object sender, System.EventArgs e)
		{
			m_bFirst = false;
		}

		/// <summary>
		/// The flag is set back so that reading a row into this same instance again does not
		/// trigger repricing.
		/// </summary>
		private void Proof智能采购建议表行_Closed(object sender, System.EventArgs e)
		{
			m_bFirst = true;
		}

		/// <summary>
		/// 新选商品的进货价
		/// </summary>
		protected override decimal GetPrice()
		{
			// This override prices a newly chosen product in whatever unit 单位 currently shows.
			return GetBuyPrice(this.单位.Text);
		}

		private void 单位_Changed(IXControl ctrl)
		{
			// A unit set while loading keeps the stored price.
			if (m_bFirst) return;
			this.进货价.ChangeValue(GetBuyPrice(this.单位.Text));
		}

		/// <summary>
		/// 商品的进货价(默认单位)换算到所给单位, 与智能采购建议表批选时相同
		/// </summary>
		private decimal GetBuyPrice(string sUnit)
		{
			// An empty property value means the product has no stored purchase price, so the line
			// falls back to 0 instead of failing in Convert.ToDecimal.
			string sPrice = Foundation.Property("商品", this.编号.Text, "进货价");
			if (sPrice == "")
				return 0;
			// The stored price is converted from the product's default unit to sUnit, using the
			// same call as the batch selection on the suggestion table.
			return Common.Customer.Invoke.getChangeDefaultPrice("初始化", Convert.ToDecimal(sPrice), this.编号.Text, "", sUnit);
		}
	}
}
