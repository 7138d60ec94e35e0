/*
 * Builds a Windows Forms lab raw-record form on XControls.XFormProof. InitializeComponent creates
 * and lays out the labels and data-field inputs. The constructor then registers display controls
 * with the product, tester and reviewer lookup controls. RedBack is overridden so the reversal
 * action only shows a notice.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GSP
{
	/// <summary>
	/// Proof化验原始记录 的摘要说明。
	/// </summary>
	public class Proof化验原始记录 : XControls.XFormProof
	{
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		/// <summary>
		/// Bordered, non-editable display labels; the constructor registers each one under the key
		/// "名称" with its matching lookup control.
		/// </summary>
		private System.Windows.Forms.Label 品名名称;
		private System.Windows.Forms.Label 检验人名称;
		private System.Windows.Forms.Label 复核人名称;
		private XControls.XFoundation 复核人;
		private XControls.XFoundation 检验人;
		private XControls.XFoundation 品名;
		private XControls.XTextBox 结论;
		private XControls.XTextBox 检验情况;
		private XControls.XTextBox 本品按照;
		private XControls.XTextBox 检验目的;
		private XControls.XTextBox 生产企业;
		private XControls.XTextBox 送检单位;
		private XControls.XTextBox 生产批号;
		private XControls.XDateTimePicker 完成日期;
		private XControls.XDateTimePicker 收到日期;
		private XControls.XNumberBox 验品数量;
		private XControls.XLabel 规格;
        private Label label31;
        private XControls.XTextBox 通用名;
        /// <summary>
        /// 设计器变量
        /// </summary>
        private System.ComponentModel.Container components = null;

		public Proof化验原始记录()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            // These registrations need the controls created by InitializeComponent; run before it,
            // every field here is still null and Add would receive null.
            品名.RelatedItems.Add("名称", 品名名称);
            品名.RelatedItems.Add("规格", 规格);
            品名.RelatedItems.Add("通用名", 通用名);
            // 通用名 and 生产企业 are read-only with TabStop off, so users do not type into them.
            品名.RelatedItems.Add("生产厂商", 生产企业);
            检验人.RelatedItems.Add("名称", 检验人名称);
            复核人.RelatedItems.Add("名称", 复核人名称);

		}

		/// <summary>
		/// 清理所有正在使用的资源。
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
			// Base disposal runs whether disposing is true or false.
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.品名名称 = new System.Windows.Forms.Label();
            this.检验人名称 = new System.Windows.Forms.Label();
            this.复核人名称 = new System.Windows.Forms.Label();
            this.复核人 = new XControls.XFoundation();
            this.检验人 = new XControls.XFoundation();
            this.品名 = new XControls.XFoundation();
            this.结论 = new XControls.XTextBox();
            this.检验情况 = new XControls.XTextBox();
            this.本品按照 = new XControls.XTextBox();
            this.检验目的 = new XControls.XTextBox();
            this.生产企业 = new XControls.XTextBox();
            this.送检单位 = new XControls.XTextBox();
            this.生产批号 = new XControls.XTextBox();
            this.完成日期 = new XControls.XDateTimePicker();
            this.收到日期 = new XControls.XDateTimePicker();
            this.验品数量 = new XControls.XNumberBox();
            this.规格 = new XControls.XLabel();
            this.label31 = new System.Windows.Forms.Label();
            this.通用名 = new XControls.XTextBox();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 14);
            this.label2.TabIndex = 27;
            this.label2.Text = "品    名";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(256, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 14);
            this.label3.TabIndex = 28;
            this.label3.Text = "规    格";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 144);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 14);
            this.label4.TabIndex = 29;
            this.label4.Text = "验品数量";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 14);
            this.label5.TabIndex = 30;
            this.label5.Text = "生产批号";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(256, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 14);
            this.label6.TabIndex = 31;
            this.label6.Text = "送检单位";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(488, 96);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 14);
            this.label7.TabIndex = 32;
            this.label7.Text = "生产企业";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 120);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 14);
            this.label8.TabIndex = 33;
            this.label8.Text = "收到日期";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(256, 120);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 14);
            this.label9.TabIndex = 34;
            this.label9.Text = "检验目的";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(488, 120);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 14);
            this.label11.TabIndex = 35;
            this.label11.Text = "完成日期";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(256, 144);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(54, 14);
            this.label12.TabIndex = 36;
            this.label12.Text = "本品按照";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 176);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(116, 14);
            this.label13.TabIndex = 37;
            this.label13.Text = "检验情况(包括计算)";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(152, 328);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(42, 14);
            this.label14.TabIndex = 38;
            this.label14.Text = "检验人";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(360, 176);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 14);
            this.label15.TabIndex = 39;
            this.label15.Text = "结论";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(496, 328);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(42, 14);
            this.label16.TabIndex = 40;
            this.label16.Text = "复核人";
            // 
            // 品名名称
            // 
            this.品名名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.品名名称.Location = new System.Drawing.Point(120, 72);
            this.品名名称.Name = "品名名称";
            this.品名名称.Size = new System.Drawing.Size(96, 21);
            this.品名名称.TabIndex = 41;
            // 
            // 检验人名称
            // 
            this.检验人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.检验人名称.Location = new System.Drawing.Point(248, 328);
            this.检验人名称.Name = "检验人名称";
            this.检验人名称.Size = new System.Drawing.Size(100, 21);
            this.检验人名称.TabIndex = 42;
            // 
            // 复核人名称
            // 
            this.复核人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.复核人名称.Location = new System.Drawing.Point(592, 328);
            this.复核人名称.Name = "复核人名称";
            this.复核人名称.Size = new System.Drawing.Size(100, 21);
            this.复核人名称.TabIndex = 43;
            // 
            // 复核人
            // 
            this.复核人.CanEdit = true;
            this.复核人.FoundationType = "职员";
            this.复核人.IsDataField = true;
            this.复核人.Location = new System.Drawing.Point(536, 328);
            this.复核人.Modified = true;
            this.复核人.MustFill = true;
            this.复核人.MustSelect = false;
            this.复核人.Name = "复核人";
            this.复核人.ReadOnly = false;
            this.复核人.SelectFilter = " 禁止 = \'N\'";
            this.复核人.Size = new System.Drawing.Size(55, 21);
            this.复核人.SourceUri = "";
            this.复核人.TabIndex = 12;
            this.复核人.Value = "";
            // 
            // 检验人
            // 
            this.检验人.CanEdit = true;
            this.检验人.FoundationType = "职员";
            this.检验人.IsDataField = true;
            this.检验人.Location = new System.Drawing.Point(192, 328);
            this.检验人.Modified = true;
            this.检验人.MustFill = true;
            this.检验人.MustSelect = false;
            this.检验人.Name = "检验人";
            this.检验人.ReadOnly = false;
            this.检验人.SelectFilter = " 禁止 = \'N\'";
            this.检验人.Size = new System.Drawing.Size(55, 21);
            this.检验人.SourceUri = "";
            this.检验人.TabIndex = 11;
            this.检验人.Value = "";
            // 
            // 品名
            // 
            this.品名.CanEdit = true;
            this.品名.FoundationType = "商品";
            this.品名.IsDataField = true;
            this.品名.Location = new System.Drawing.Point(64, 72);
            this.品名.Modified = true;
            this.品名.MustFill = false;
            this.品名.MustSelect = true;
            this.品名.Name = "品名";
            this.品名.ReadOnly = false;
            this.品名.SelectFilter = " 禁止 = \'N\'";
            this.品名.Size = new System.Drawing.Size(55, 21);
            this.品名.SourceUri = "";
            this.品名.TabIndex = 0;
            this.品名.Value = "";
            // 
            // 结论
            // 
            this.结论.IsDataField = true;
            this.结论.Location = new System.Drawing.Point(360, 192);
            this.结论.MaxLength = 32767;
            this.结论.Modified = false;
            this.结论.Multiline = true;
            this.结论.MustFill = true;
            this.结论.Name = "结论";
            this.结论.ReadOnly = false;
            this.结论.Size = new System.Drawing.Size(336, 128);
            this.结论.SourceUri = "";
            this.结论.TabIndex = 10;
            this.结论.Value = "";
            // 
            // 检验情况
            // 
            this.检验情况.IsDataField = true;
            this.检验情况.Location = new System.Drawing.Point(8, 192);
            this.检验情况.MaxLength = 32767;
            this.检验情况.Modified = false;
            this.检验情况.Multiline = true;
            this.检验情况.MustFill = true;
            this.检验情况.Name = "检验情况";
            this.检验情况.ReadOnly = false;
            this.检验情况.Size = new System.Drawing.Size(344, 128);
            this.检验情况.SourceUri = "";
            this.检验情况.TabIndex = 9;
            this.检验情况.Value = "";
            // 
            // 本品按照
            // 
            this.本品按照.IsDataField = true;
            this.本品按照.Location = new System.Drawing.Point(312, 144);
            this.本品按照.MaxLength = 32767;
            this.本品按照.Modified = false;
            this.本品按照.Multiline = false;
            this.本品按照.MustFill = false;
            this.本品按照.Name = "本品按照";
            this.本品按照.ReadOnly = false;
            this.本品按照.Size = new System.Drawing.Size(384, 21);
            this.本品按照.SourceUri = "";
            this.本品按照.TabIndex = 8;
            this.本品按照.Value = "";
            // 
            // 检验目的
            // 
            this.检验目的.IsDataField = true;
            this.检验目的.Location = new System.Drawing.Point(312, 120);
            this.检验目的.MaxLength = 32767;
            this.检验目的.Modified = false;
            this.检验目的.Multiline = false;
            this.检验目的.MustFill = true;
            this.检验目的.Name = "检验目的";
            this.检验目的.ReadOnly = false;
            this.检验目的.Size = new System.Drawing.Size(136, 21);
            this.检验目的.SourceUri = "";
            this.检验目的.TabIndex = 6;
            this.检验目的.Value = "";
            // 
            // 生产企业
            // 
            this.生产企业.IsDataField = true;
            this.生产企业.Location = new System.Drawing.Point(544, 96);
            this.生产企业.MaxLength = 32767;
            this.生产企业.Modified = false;
            this.生产企业.Multiline = false;
            this.生产企业.MustFill = false;
            this.生产企业.Name = "生产企业";
            this.生产企业.ReadOnly = true;
            this.生产企业.Size = new System.Drawing.Size(152, 21);
            this.生产企业.SourceUri = "";
            this.生产企业.TabIndex = 4;
            this.生产企业.TabStop = false;
            this.生产企业.Value = "";
            // 
            // 送检单位
            // 
            this.送检单位.IsDataField = true;
            this.送检单位.Location = new System.Drawing.Point(312, 96);
            this.送检单位.MaxLength = 32767;
            this.送检单位.Modified = false;
            this.送检单位.Multiline = false;
            this.送检单位.MustFill = true;
            this.送检单位.Name = "送检单位";
            this.送检单位.ReadOnly = false;
            this.送检单位.Size = new System.Drawing.Size(136, 21);
            this.送检单位.SourceUri = "";
            this.送检单位.TabIndex = 3;
            this.送检单位.Value = "";
            // 
            // 生产批号
            // 
            this.生产批号.IsDataField = true;
            this.生产批号.Location = new System.Drawing.Point(64, 96);
            this.生产批号.MaxLength = 32767;
            this.生产批号.Modified = false;
            this.生产批号.Multiline = false;
            this.生产批号.MustFill = true;
            this.生产批号.Name = "生产批号";
            this.生产批号.ReadOnly = false;
            this.生产批号.Size = new System.Drawing.Size(152, 21);
            this.生产批号.SourceUri = "";
            this.生产批号.TabIndex = 2;
            this.生产批号.Value = "";
            // 
            // 完成日期
            // 
            this.完成日期.CustomFormat = "yyyy-MM-dd";
            this.完成日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Short;
            this.完成日期.IsDataField = true;
            this.完成日期.Location = new System.Drawing.Point(544, 120);
            this.完成日期.Modified = false;
            this.完成日期.MustFill = false;
            this.完成日期.Name = "完成日期";
            this.完成日期.ReadOnly = false;
            this.完成日期.Size = new System.Drawing.Size(152, 21);
            this.完成日期.SourceUri = "";
            this.完成日期.TabIndex = 7;
            this.完成日期.Value = new System.DateTime(2002, 1, 28, 0, 0, 0, 0);
            // 
            // 收到日期
            // 
            this.收到日期.CustomFormat = "yyyy-MM-dd";
            this.收到日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Short;
            this.收到日期.IsDataField = true;
            this.收到日期.Location = new System.Drawing.Point(64, 120);
            this.收到日期.Modified = false;
            this.收到日期.MustFill = false;
            this.收到日期.Name = "收到日期";
            this.收到日期.ReadOnly = false;
            this.收到日期.Size = new System.Drawing.Size(152, 21);
            this.收到日期.SourceUri = "";
            this.收到日期.TabIndex = 5;
            this.收到日期.Value = new System.DateTime(2002, 1, 28, 0, 0, 0, 0);
            // 
            // 验品数量
            // 
            this.验品数量.Decimals = 2;
            this.验品数量.IsDataField = true;
            this.验品数量.IsNumber = true;
            this.验品数量.Location = new System.Drawing.Point(64, 144);
            this.验品数量.MaxLength = 32767;
            this.验品数量.Modified = true;
            this.验品数量.Multiline = false;
            this.验品数量.MustFill = true;
            this.验品数量.Name = "验品数量";
            this.验品数量.ReadOnly = false;
            this.验品数量.Size = new System.Drawing.Size(152, 21);
            this.验品数量.SourceUri = "";
            this.验品数量.TabIndex = 1;
            this.验品数量.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // 规格
            // 
            this.规格.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.规格.IsDataField = true;
            this.规格.Location = new System.Drawing.Point(312, 72);
            this.规格.Modified = false;
            this.规格.MustFill = false;
            this.规格.Name = "规格";
            this.规格.Size = new System.Drawing.Size(136, 21);
            this.规格.SourceUri = "";
            this.规格.TabIndex = 10001;
            this.规格.Value = "";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(488, 72);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(54, 14);
            this.label31.TabIndex = 10045;
            this.label31.Text = "通 用 名";
            // 
            // 通用名
            // 
            this.通用名.IsDataField = true;
            this.通用名.Location = new System.Drawing.Point(544, 72);
            this.通用名.MaxLength = 32767;
            this.通用名.Modified = false;
            this.通用名.Multiline = false;
            this.通用名.MustFill = false;
            this.通用名.Name = "通用名";
            this.通用名.ReadOnly = true;
            this.通用名.Size = new System.Drawing.Size(152, 21);
            this.通用名.SourceUri = "";
            this.通用名.TabIndex = 10044;
            this.通用名.TabStop = false;
            this.通用名.Value = "";
            // 
            // Proof化验原始记录
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = null;
            this.ClientSize = new System.Drawing.Size(706, 387);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.通用名);
            this.Controls.Add(this.规格);
            this.Controls.Add(this.验品数量);
            this.Controls.Add(this.收到日期);
            this.Controls.Add(this.完成日期);
            this.Controls.Add(this.生产批号);
            this.Controls.Add(this.送检单位);
            this.Controls.Add(this.生产企业);
            this.Controls.Add(this.检验目的);
            this.Controls.Add(this.本品按照);
            this.Controls.Add(this.检验情况);
            this.Controls.Add(this.结论);
            this.Controls.Add(this.品名);
            this.Controls.Add(this.检验人);
            this.Controls.Add(this.复核人);
            this.Controls.Add(this.复核人名称);
            this.Controls.Add(this.检验人名称);
            this.Controls.Add(this.品名名称);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(712, 432);
            this.Name = "Proof化验原始记录";
            this.Text = "Proof化验原始记录";
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Base RedBack is never called, so only the message box appears.
		/// </summary>
		protected override void RedBack()
		{
			MessageBox.Show(this, "此单据不允许红冲!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
