/*
 * Defines an input form for one detail row, with a product picker, dates, batch number, quantity
 * and text fields. The constructor ties the name, specification, dosage-form and manufacturer
 * labels to the picker as related items. When the form closes, the hidden row-number box gets the
 * row index, and then the base close logic runs.
 */
#region

using System.Windows.Forms;

namespace 管理职责
{
	public class Proof药品验收入库通知单行 : XControls.XFormInputRowNQ
	{
		private Label label2;
		private Label label4;
		private XControls.XNumberBox 行号;
		private Label label12;
		private Label label8;
		private XControls.XTextBox 备注;
        private XControls.XTextBox 通用名称;
        private XControls.XValidDate 验收日期;
        private Label label9;
		private Label label11;
		private Label label13;
		private Label label14;
		private XControls.XLabel 剂型;
		private XControls.XLabel 规格;
		private XControls.XLabel 名称;
		private XControls.XFoundation 编号;
		private Label label15;
        private Label label16;
        private XControls.XLabel 生产厂商;
        private Label label1;
        private Label label3;
        private XControls.XValidDate 失效期;
        private XControls.XTextBox 批号;
        private XControls.XTextBox 供货企业;
        private XControls.XNumberBox 数量;
        private Label label5;
        private XControls.XValidDate 到货日期;

        private System.ComponentModel.Container components = null;

		public Proof药品验收入库通知单行()
		{
			InitializeComponent();
			// Only the product picker is passed here, and the other four arguments are null.
			this.SetArticleCalc(this.编号,null,null,null,null);
			// Each key is the same string as the label's Name, which pairs a field name with the
			// label that shows it.
			this.编号.RelatedItems.Add("名称",this.名称);
			this.编号.RelatedItems.Add("规格",this.规格);
			this.编号.RelatedItems.Add("剂型",this.剂型);
            this.编号.RelatedItems.Add("生产厂商",this.生产厂商);
		}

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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.通用名称 = new XControls.XTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.供货企业 = new XControls.XTextBox();
            this.行号 = new XControls.XNumberBox();
            this.label12 = new System.Windows.Forms.Label();
            this.验收日期 = new XControls.XValidDate();
            this.label8 = new System.Windows.Forms.Label();
            this.备注 = new XControls.XTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.剂型 = new XControls.XLabel();
            this.规格 = new XControls.XLabel();
            this.名称 = new XControls.XLabel();
            this.编号 = new XControls.XFoundation();
            this.label15 = new System.Windows.Forms.Label();
            this.数量 = new XControls.XNumberBox();
            this.label16 = new System.Windows.Forms.Label();
            this.生产厂商 = new XControls.XLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.失效期 = new XControls.XValidDate();
            this.批号 = new XControls.XTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.到货日期 = new XControls.XValidDate();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(208, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 14);
            this.label2.TabIndex = 10002;
            this.label2.Text = "通用名称";
            // 
            // 通用名称
            // 
            this.通用名称.IsDataField = true;
            this.通用名称.Location = new System.Drawing.Point(264, 8);
            this.通用名称.MaxLength = 32767;
            this.通用名称.Modified = false;
            this.通用名称.Multiline = false;
            this.通用名称.MustFill = false;
            this.通用名称.Name = "通用名称";
            this.通用名称.ReadOnly = false;
            this.通用名称.Size = new System.Drawing.Size(136, 21);
            this.通用名称.SourceUri = "";
            this.通用名称.TabIndex = 1;
            this.通用名称.Value = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 14);
            this.label4.TabIndex = 10011;
            this.label4.Text = "供货企业";
            // 
            // 供货企业
            // 
            this.供货企业.IsDataField = true;
            this.供货企业.Location = new System.Drawing.Point(64, 128);
            this.供货企业.MaxLength = 32767;
            this.供货企业.Modified = false;
            this.供货企业.Multiline = false;
            this.供货企业.MustFill = false;
            this.供货企业.Name = "供货企业";
            this.供货企业.ReadOnly = false;
            this.供货企业.Size = new System.Drawing.Size(136, 21);
            this.供货企业.SourceUri = "";
            this.供货企业.TabIndex = 6;
            this.供货企业.Value = "";
            // 
            // 行号
            // 
            this.行号.Decimals = 0;
            this.行号.IsDataField = true;
            this.行号.IsNumber = true;
            this.行号.Location = new System.Drawing.Point(408, 336);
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
            this.行号.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.行号.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(54, 14);
            this.label12.TabIndex = 10125;
            this.label12.Text = "验收日期";
            // 
            // 验收日期
            // 
            this.验收日期.IsDataField = true;
            this.验收日期.Location = new System.Drawing.Point(64, 8);
            this.验收日期.MaxLength = 32767;
            this.验收日期.Modified = true;
            this.验收日期.Multiline = false;
            this.验收日期.MustFill = false;
            this.验收日期.Name = "验收日期";
            this.验收日期.ReadOnly = false;
            this.验收日期.Size = new System.Drawing.Size(136, 21);
            this.验收日期.SourceUri = "";
            this.验收日期.TabIndex = 0;
            this.验收日期.Value = "9999-01-01";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 152);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 14);
            this.label8.TabIndex = 8;
            this.label8.Text = "备　　注";
            // 
            // 备注
            // 
            this.备注.IsDataField = true;
            this.备注.Location = new System.Drawing.Point(64, 152);
            this.备注.MaxLength = 32767;
            this.备注.Modified = false;
            this.备注.Multiline = false;
            this.备注.MustFill = false;
            this.备注.Name = "备注";
            this.备注.ReadOnly = false;
            this.备注.Size = new System.Drawing.Size(336, 21);
            this.备注.SourceUri = "";
            this.备注.TabIndex = 9;
            this.备注.Value = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(208, 56);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 14);
            this.label9.TabIndex = 10140;
            this.label9.Text = "剂    型";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 56);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 14);
            this.label11.TabIndex = 10138;
            this.label11.Text = "规\uE5E5\uE5E5格";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 9F);
            this.label13.Location = new System.Drawing.Point(208, 32);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(54, 14);
            this.label13.TabIndex = 10136;
            this.label13.Text = "商品名称";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 32);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(54, 14);
            this.label14.TabIndex = 10133;
            this.label14.Text = "商品编号";
            // 
            // 剂型
            // 
            this.剂型.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.剂型.IsDataField = true;
            this.剂型.Location = new System.Drawing.Point(264, 56);
            this.剂型.Modified = false;
            this.剂型.MustFill = false;
            this.剂型.Name = "剂型";
            this.剂型.Size = new System.Drawing.Size(136, 21);
            this.剂型.SourceUri = "";
            this.剂型.TabIndex = 5;
            this.剂型.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.剂型.Value = "";
            // 
            // 规格
            // 
            this.规格.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.规格.IsDataField = true;
            this.规格.Location = new System.Drawing.Point(64, 56);
            this.规格.Modified = false;
            this.规格.MustFill = false;
            this.规格.Name = "规格";
            this.规格.Size = new System.Drawing.Size(136, 21);
            this.规格.SourceUri = "";
            this.规格.TabIndex = 4;
            this.规格.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.规格.Value = "";
            // 
            // 名称
            // 
            this.名称.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.名称.IsDataField = true;
            this.名称.Location = new System.Drawing.Point(264, 32);
            this.名称.Modified = false;
            this.名称.MustFill = false;
            this.名称.Name = "名称";
            this.名称.Size = new System.Drawing.Size(136, 21);
            this.名称.SourceUri = "";
            this.名称.TabIndex = 3;
            this.名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.名称.Value = "";
            // 
            // 编号
            // 
            this.编号.BackColor = System.Drawing.SystemColors.Window;
            this.编号.CanEdit = true;
            this.编号.FoundationType = "商品";
            this.编号.IsDataField = true;
            this.编号.Location = new System.Drawing.Point(64, 32);
            this.编号.Modified = true;
            this.编号.MustFill = true;
            this.编号.MustSelect = false;
            this.编号.Name = "编号";
            this.编号.ReadOnly = false;
            this.编号.SelectFilter = " 禁止 = \'N\'";
            this.编号.Size = new System.Drawing.Size(136, 21);
            this.编号.SourceUri = "";
            this.编号.TabIndex = 2;
            this.编号.Value = "";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(208, 80);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(54, 14);
            this.label15.TabIndex = 10144;
            this.label15.Text = "数    量";
            // 
            // 数量
            // 
            this.数量.Decimals = 2;
            this.数量.IsDataField = true;
            this.数量.IsNumber = true;
            this.数量.Location = new System.Drawing.Point(264, 80);
            this.数量.MaxLength = 32767;
            this.数量.Modified = true;
            this.数量.Multiline = false;
            this.数量.MustFill = true;
            this.数量.Name = "数量";
            this.数量.ReadOnly = false;
            this.数量.Size = new System.Drawing.Size(136, 21);
            this.数量.SourceUri = "";
            this.数量.TabIndex = 3;
            this.数量.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 80);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(54, 14);
            this.label16.TabIndex = 10145;
            this.label16.Text = "生产企业";
            // 
            // 生产厂商
            // 
            this.生产厂商.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.生产厂商.IsDataField = true;
            this.生产厂商.Location = new System.Drawing.Point(64, 80);
            this.生产厂商.Modified = false;
            this.生产厂商.MustFill = false;
            this.生产厂商.Name = "生产厂商";
            this.生产厂商.Size = new System.Drawing.Size(136, 21);
            this.生产厂商.SourceUri = "";
            this.生产厂商.TabIndex = 7;
            this.生产厂商.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.生产厂商.Value = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 14);
            this.label1.TabIndex = 10150;
            this.label1.Text = "有效期至";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(208, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 14);
            this.label3.TabIndex = 10149;
            this.label3.Text = "批\uE5E5\uE5E5号";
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
            this.失效期.TabIndex = 4;
            this.失效期.Value = "9999-01-01";
            // 
            // 批号
            // 
            this.批号.IsDataField = true;
            this.批号.Location = new System.Drawing.Point(264, 104);
            this.批号.MaxLength = 32767;
            this.批号.Modified = false;
            this.批号.Multiline = false;
            this.批号.MustFill = false;
            this.批号.Name = "批号";
            this.批号.ReadOnly = false;
            this.批号.Size = new System.Drawing.Size(136, 21);
            this.批号.SourceUri = "";
            this.批号.TabIndex = 5;
            this.批号.Value = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(208, 128);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 14);
            this.label5.TabIndex = 10152;
            this.label5.Text = "到货日期";
            // 
            // 到货日期
            // 
            this.到货日期.IsDataField = true;
            this.到货日期.Location = new System.Drawing.Point(264, 128);
            this.到货日期.MaxLength = 32767;
            this.到货日期.Modified = true;
            this.到货日期.Multiline = false;
            this.到货日期.MustFill = false;
            this.到货日期.Name = "到货日期";
            this.到货日期.ReadOnly = false;
            this.到货日期.Size = new System.Drawing.Size(136, 21);
            this.到货日期.SourceUri = "";
            this.到货日期.TabIndex = 7;
            this.到货日期.Value = "9999-01-01";
            // 
            // Proof药品验收入库通知单行
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(410, 223);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.到货日期);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.失效期);
            this.Controls.Add(this.批号);
            this.Controls.Add(this.生产厂商);
            this.Controls.Add(this.数量);
            this.Controls.Add(this.剂型);
            this.Controls.Add(this.规格);
            this.Controls.Add(this.名称);
            this.Controls.Add(this.编号);
            this.Controls.Add(this.备注);
            this.Controls.Add(this.验收日期);
            this.Controls.Add(this.行号);
            this.Controls.Add(this.供货企业);
            this.Controls.Add(this.通用名称);
            this.Name = "Proof药品验收入库通知单行";
            this.Text = "Proof药品验收入库通知单行";
            this.ResumeLayout(false);

		}
		#endregion
        /// <summary>
        /// The hidden 行号 box is not a tab stop and is filled from DesRowIndex before the base close
        /// runs, so it already holds the row number at that point. For example, DesRowIndex 3 gives
        /// Text "3".
        /// </summary>
        public override void CloseForm(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.行号.Text = this.DesRowIndex.ToString();
            base.CloseForm(sender, e);
        }
    }
}

#endregion
