/*
 * A row-entry form for one line of an after-sale drug quality tracking document. It has fields for
 * ship date, product, batch, quantity, problem, handling result, responsible person and remarks.
 * The constructor ties the product and responsible-person lookup boxes to display labels through
 * RelatedItems, keyed by name. On close, the hidden row-number box takes DesRowIndex before the
 * base close logic runs.
 */
namespace 管理职责
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using XControls;

	/// <summary>
	/// 售后药品质量问题追踪行 的摘要说明。
	/// </summary>
	public class Proof售后药品质量问题追踪行 : XFormInputRowNQ
	{
		private System.Windows.Forms.Label label4;
		private XNumberBox 行号;
		private System.Windows.Forms.Label label8;
		private XTextBox 备注;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private XLabel 剂型;
		private XLabel 规格;
		private XLabel 名称;
		private XFoundation 编号;
		private System.Windows.Forms.Label label16;
		private XLabel 生产厂商;
		private System.Windows.Forms.Label label3;
		private XTextBox 批号;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label17;
		private XLabel 责任人名称;
		private XFoundation 责任人;
		private System.Windows.Forms.Label label10;
		private XTextBox 购货企业;
		private System.Windows.Forms.Label label15;
		private XNumberBox 原发货数量;
		private XTextBox 质量问题;
		private XTextBox 处理结果;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label2;
		private XValidDate 发货日期;
		private XTextBox 通用名称;
		private System.Windows.Forms.Label label1;
		private XValidDate 处理时间;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof售后药品质量问题追踪行()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// This must run after InitializeComponent, which creates the label controls registered
			// here under their keys.
			this.编号.RelatedItems.Add("名称",名称);
			this.编号.RelatedItems.Add("规格",规格);
			this.编号.RelatedItems.Add("剂型",剂型);
            this.编号.RelatedItems.Add("生产厂商", 生产厂商);
            // The 职员 lookup reuses the 名称 key, but in its own RelatedItems table, so it does not
            // clash with the product entry.
            this.责任人.RelatedItems.Add("名称", 责任人名称);
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label4 = new System.Windows.Forms.Label();
			this.质量问题 = new XControls.XTextBox();
			this.行号 = new XControls.XNumberBox();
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
			this.label16 = new System.Windows.Forms.Label();
			this.生产厂商 = new XControls.XLabel();
			this.label3 = new System.Windows.Forms.Label();
			this.批号 = new XControls.XTextBox();
			this.处理结果 = new XControls.XTextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.责任人名称 = new XControls.XLabel();
			this.责任人 = new XControls.XFoundation();
			this.label10 = new System.Windows.Forms.Label();
			this.购货企业 = new XControls.XTextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.原发货数量 = new XControls.XNumberBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.发货日期 = new XControls.XValidDate();
			this.通用名称 = new XControls.XTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.处理时间 = new XControls.XValidDate();
			this.SuspendLayout();
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 128);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10011;
			this.label4.Text = "质量问题";
			// 
			// 质量问题
			// 
			this.质量问题.IsDataField = true;
			this.质量问题.Location = new System.Drawing.Point(64, 128);
			this.质量问题.MaxLength = 32767;
			this.质量问题.Modified = false;
			this.质量问题.Multiline = false;
			this.质量问题.MustFill = false;
			this.质量问题.Name = "质量问题";
			this.质量问题.ReadOnly = false;
			this.质量问题.Size = new System.Drawing.Size(136, 21);
			this.质量问题.SourceUri = "";
			this.质量问题.TabIndex = 9;
			this.质量问题.Value = "";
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
			this.行号.Value = new System.Decimal(new int[] {
																	  0,
																	  0,
																	  0,
																	  0});
			this.行号.Visible = false;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(5, 176);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 10132;
			this.label8.Text = "备　　注";
			// 
			// 备注
			// 
			this.备注.IsDataField = true;
			this.备注.Location = new System.Drawing.Point(64, 176);
			this.备注.MaxLength = 32767;
			this.备注.Modified = false;
			this.备注.Multiline = false;
			this.备注.MustFill = false;
			this.备注.Name = "备注";
			this.备注.ReadOnly = false;
			this.备注.Size = new System.Drawing.Size(336, 21);
			this.备注.SourceUri = "";
			this.备注.TabIndex = 13;
			this.备注.Value = "";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(208, 56);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(54, 14);
			this.label9.TabIndex = 4;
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
			this.剂型.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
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
			this.规格.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.规格.IsDataField = true;
			this.规格.Location = new System.Drawing.Point(64, 56);
			this.规格.Modified = false;
			this.规格.MustFill = false;
			this.规格.Name = "规格";
			this.规格.Size = new System.Drawing.Size(136, 21);
			this.规格.SourceUri = "";
			this.规格.TabIndex = 3;
			this.规格.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.规格.Value = "";
			// 
			// 名称
			// 
			this.名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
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
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(208, 80);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(54, 14);
			this.label16.TabIndex = 10145;
			this.label16.Text = "生产企业";
			// 
			// 生产厂商
			// 
			this.生产厂商.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.生产厂商.IsDataField = true;
			this.生产厂商.Location = new System.Drawing.Point(264, 80);
			this.生产厂商.Modified = false;
			this.生产厂商.MustFill = false;
			this.生产厂商.Name = "生产厂商";
			this.生产厂商.Size = new System.Drawing.Size(136, 21);
			this.生产厂商.SourceUri = "";
			this.生产厂商.TabIndex = 7;
			this.生产厂商.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.生产厂商.Value = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 10149;
			this.label3.Text = "批\uE5E5\uE5E5号";
			// 
			// 批号
			// 
			this.批号.IsDataField = true;
			this.批号.Location = new System.Drawing.Point(64, 80);
			this.批号.MaxLength = 32767;
			this.批号.Modified = false;
			this.批号.Multiline = false;
			this.批号.MustFill = false;
			this.批号.Name = "批号";
			this.批号.ReadOnly = false;
			this.批号.Size = new System.Drawing.Size(136, 21);
			this.批号.SourceUri = "";
			this.批号.TabIndex = 6;
			this.批号.Value = "";
			// 
			// 处理结果
			// 
			this.处理结果.IsDataField = true;
			this.处理结果.Location = new System.Drawing.Point(64, 152);
			this.处理结果.MaxLength = 32767;
			this.处理结果.Modified = false;
			this.处理结果.Multiline = false;
			this.处理结果.MustFill = false;
			this.处理结果.Name = "处理结果";
			this.处理结果.ReadOnly = false;
			this.处理结果.Size = new System.Drawing.Size(136, 21);
			this.处理结果.SourceUri = "";
			this.处理结果.TabIndex = 11;
			this.处理结果.Value = "";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(8, 152);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(54, 14);
			this.label18.TabIndex = 10157;
			this.label18.Text = "处理结果";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(200, 152);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(54, 14);
			this.label17.TabIndex = 10163;
			this.label17.Text = "责 任 人";
			// 
			// 责任人名称
			// 
			this.责任人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.责任人名称.IsDataField = true;
			this.责任人名称.Location = new System.Drawing.Point(328, 152);
			this.责任人名称.Modified = false;
			this.责任人名称.MustFill = false;
			this.责任人名称.Name = "责任人名称";
			this.责任人名称.Size = new System.Drawing.Size(72, 21);
			this.责任人名称.SourceUri = "";
			this.责任人名称.TabIndex = 10164;
			this.责任人名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.责任人名称.Value = "";
			// 
			// 责任人
			// 
			this.责任人.CanEdit = true;
			this.责任人.FoundationType = "职员";
			this.责任人.IsDataField = true;
			this.责任人.Location = new System.Drawing.Point(264, 152);
			this.责任人.Modified = true;
			this.责任人.MustFill = true;
			this.责任人.MustSelect = false;
			this.责任人.Name = "责任人";
			this.责任人.ReadOnly = false;
			this.责任人.SelectFilter = " 禁止 = \'N\'";
			this.责任人.Size = new System.Drawing.Size(64, 21);
			this.责任人.SourceUri = "";
			this.责任人.TabIndex = 12;
			this.责任人.Value = "";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(208, 104);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(54, 14);
			this.label10.TabIndex = 10166;
			this.label10.Text = "购货企业";
			// 
			// 购货企业
			// 
			this.购货企业.IsDataField = true;
			this.购货企业.Location = new System.Drawing.Point(264, 104);
			this.购货企业.MaxLength = 32767;
			this.购货企业.Modified = false;
			this.购货企业.Multiline = false;
			this.购货企业.MustFill = false;
			this.购货企业.Name = "购货企业";
			this.购货企业.ReadOnly = false;
			this.购货企业.Size = new System.Drawing.Size(136, 21);
			this.购货企业.SourceUri = "";
			this.购货企业.TabIndex = 8;
			this.购货企业.Value = "";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(0, 104);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(66, 14);
			this.label15.TabIndex = 10168;
			this.label15.Text = "原发货数量";
			// 
			// 原发货数量
			// 
			this.原发货数量.Decimals = 2;
			this.原发货数量.IsDataField = true;
			this.原发货数量.IsNumber = true;
			this.原发货数量.Location = new System.Drawing.Point(64, 104);
			this.原发货数量.MaxLength = 32767;
			this.原发货数量.Modified = true;
			this.原发货数量.Multiline = false;
			this.原发货数量.MustFill = true;
			this.原发货数量.Name = "原发货数量";
			this.原发货数量.ReadOnly = false;
			this.原发货数量.Size = new System.Drawing.Size(136, 21);
			this.原发货数量.SourceUri = "";
			this.原发货数量.TabIndex = 7;
			this.原发货数量.Value = new System.Decimal(new int[] {
																	   0,
																	   0,
																	   0,
																	   0});
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(6, 8);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(54, 14);
			this.label12.TabIndex = 10172;
			this.label12.Text = "发货日期";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(208, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 10171;
			this.label2.Text = "通用名称";
			// 
			// 发货日期
			// 
			this.发货日期.IsDataField = true;
			this.发货日期.Location = new System.Drawing.Point(64, 8);
			this.发货日期.MaxLength = 32767;
			this.发货日期.Modified = true;
			this.发货日期.Multiline = false;
			this.发货日期.MustFill = false;
			this.发货日期.Name = "发货日期";
			this.发货日期.ReadOnly = false;
			this.发货日期.Size = new System.Drawing.Size(136, 21);
			this.发货日期.SourceUri = "";
			this.发货日期.TabIndex = 0;
			this.发货日期.Value = "9999-01-01";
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
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(208, 128);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 14);
			this.label1.TabIndex = 10174;
			this.label1.Text = "处理时间";
			// 
			// 处理时间
			// 
			this.处理时间.IsDataField = true;
			this.处理时间.Location = new System.Drawing.Point(264, 128);
			this.处理时间.MaxLength = 32767;
			this.处理时间.Modified = true;
			this.处理时间.Multiline = false;
			this.处理时间.MustFill = false;
			this.处理时间.Name = "处理时间";
			this.处理时间.ReadOnly = false;
			this.处理时间.Size = new System.Drawing.Size(136, 21);
			this.处理时间.SourceUri = "";
			this.处理时间.TabIndex = 10;
			this.处理时间.Value = "9999-01-01";
			// 
			// Proof售后药品质量问题追踪行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(410, 247);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label1,
																		  this.处理时间,
																		  this.label12,
																		  this.label2,
																		  this.发货日期,
																		  this.通用名称,
																		  this.label15,
																		  this.原发货数量,
																		  this.label10,
																		  this.购货企业,
																		  this.label17,
																		  this.责任人名称,
																		  this.责任人,
																		  this.处理结果,
																		  this.label18,
																		  this.label3,
																		  this.批号,
																		  this.label16,
																		  this.生产厂商,
																		  this.label9,
																		  this.label11,
																		  this.label13,
																		  this.label14,
																		  this.剂型,
																		  this.规格,
																		  this.名称,
																		  this.编号,
																		  this.label8,
																		  this.label4,
																		  this.备注,
																		  this.行号,
																		  this.质量问题});
			this.Name = "Proof售后药品质量问题追踪行";
			this.Text = "Proof售后药品质量问题追踪行";
			this.ResumeLayout(false);

		}
		#endregion

		public override void CloseForm(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// This is set before base.CloseForm, so the hidden, non-tab-stop 行号 box already holds
			// DesRowIndex as text when the base logic runs.
			this.行号.Text = DesRowIndex.ToString();
			base.CloseForm (sender, e);
		}
	}
}
