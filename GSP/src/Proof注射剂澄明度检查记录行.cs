/*
 * Windows Forms input row for a GSP injection clarity inspection record, built on XFormInputRowNQ.
 * After InitializeComponent lays out the controls, the constructor hands the product code and unit
 * box to SetArticleCalc and defaults the date. It then registers the name, generic name, spec and
 * maker labels as related items of the product code, and the inspector name label as a related
 * item of the inspector code. ArticleChanged sets the unit from the chosen product.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using XControls;
using Common;

namespace GSP
{
	/// <summary>
	/// 注射剂澄明度检查记录行
	/// </summary>
	public class Proof注射剂澄明度检查记录行 : XFormInputRowNQ
	{
		private System.Windows.Forms.Label label1;
		private XControls.XDateTimePicker 日期;
		private System.Windows.Forms.Label label2;
		private XControls.XFoundation 商品编号;
		private System.Windows.Forms.Label label3;
		private XControls.XLabel 名称;
		private System.Windows.Forms.Label label4;
		private XControls.XLabel 通用名;
		private System.Windows.Forms.Label label5;
		private XControls.XLabel 规格;
		private System.Windows.Forms.Label label6;
		private XControls.XLabel 生产企业;
		private System.Windows.Forms.Label label7;
		private XControls.XComboBox 单位;
		private System.Windows.Forms.Label label8;
		private XControls.XTextBox 批号;
		private System.Windows.Forms.Label label9;
		private XControls.XNumberBox 数量;
		private System.Windows.Forms.Label label10;
		private XControls.XNumberBox 不合格数;
		private System.Windows.Forms.Label label11;
		private XControls.XTextBox 检查结果;
		private System.Windows.Forms.Label label12;
		private XControls.XFoundation 检查人;
		private XControls.XLabel 检查人名称;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof注射剂澄明度检查记录行()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Passes only the product code and unit controls; the remaining three arguments are
			// null.
			this.SetArticleCalc(this.商品编号, this.单位, null, null, null);
			// Replaces the fixed designer date with Global.LogDate, which works because
			// InitializeComponent ran just before.
			this.日期.Value = Global.LogDate;
			this.商品编号.RelatedItems.Add("名称", this.名称);
			this.商品编号.RelatedItems.Add("通用名", this.通用名);
			this.商品编号.RelatedItems.Add("规格", this.规格);
			// Keyed 生产厂商 although the label control is named 生产企业.
			this.商品编号.RelatedItems.Add("生产厂商", this.生产企业);
			this.检查人.RelatedItems.Add("名称", this.检查人名称);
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
			this.日期 = new XControls.XDateTimePicker();
			this.label2 = new System.Windows.Forms.Label();
			this.商品编号 = new XControls.XFoundation();
			this.label3 = new System.Windows.Forms.Label();
			this.名称 = new XControls.XLabel();
			this.label4 = new System.Windows.Forms.Label();
			this.通用名 = new XControls.XLabel();
			this.label5 = new System.Windows.Forms.Label();
			this.规格 = new XControls.XLabel();
			this.label6 = new System.Windows.Forms.Label();
			this.生产企业 = new XControls.XLabel();
			this.label7 = new System.Windows.Forms.Label();
			this.单位 = new XControls.XComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.批号 = new XControls.XTextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.数量 = new XControls.XNumberBox();
			this.label10 = new System.Windows.Forms.Label();
			this.不合格数 = new XControls.XNumberBox();
			this.label11 = new System.Windows.Forms.Label();
			this.检查结果 = new XControls.XTextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.检查人 = new XControls.XFoundation();
			this.检查人名称 = new XControls.XLabel();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 14);
			this.label1.TabIndex = 10001;
			this.label1.Text = "日    期";
			// 
			// 日期
			// 
			this.日期.CustomFormat = "yyyy-MM-dd";
			this.日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Short;
			this.日期.IsDataField = true;
			this.日期.Location = new System.Drawing.Point(64, 8);
			this.日期.Modified = false;
			this.日期.MustFill = false;
			this.日期.Name = "日期";
			this.日期.ReadOnly = false;
			this.日期.Size = new System.Drawing.Size(144, 21);
			this.日期.SourceUri = "";
			this.日期.TabIndex = 0;
			this.日期.Value = new System.DateTime(2002, 1, 28, 0, 0, 0, 0);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 36);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 10002;
			this.label2.Text = "商品编号";
			// 
			// 商品编号
			// 
			this.商品编号.CanEdit = true;
			this.商品编号.FoundationType = "商品";
			this.商品编号.IsDataField = true;
			this.商品编号.Location = new System.Drawing.Point(64, 32);
			this.商品编号.Modified = true;
			this.商品编号.MustFill = true;
			this.商品编号.MustSelect = false;
			this.商品编号.Name = "商品编号";
			this.商品编号.ReadOnly = false;
			this.商品编号.SelectFilter = " 禁止 = \'N\'";
			this.商品编号.Size = new System.Drawing.Size(144, 21);
			this.商品编号.SourceUri = "";
			this.商品编号.TabIndex = 1;
			this.商品编号.Value = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 60);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 10003;
			this.label3.Text = "品    名";
			// 
			// 名称
			// 
			this.名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.名称.IsDataField = true;
			this.名称.Location = new System.Drawing.Point(64, 56);
			this.名称.Modified = false;
			this.名称.MustFill = false;
			this.名称.Name = "名称";
			this.名称.Size = new System.Drawing.Size(144, 21);
			this.名称.SourceUri = "";
			this.名称.TabIndex = 10004;
			this.名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.名称.Value = "";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 84);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10005;
			this.label4.Text = "通 用 名";
			// 
			// 通用名
			// 
			this.通用名.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.通用名.IsDataField = true;
			this.通用名.Location = new System.Drawing.Point(64, 80);
			this.通用名.Modified = false;
			this.通用名.MustFill = false;
			this.通用名.Name = "通用名";
			this.通用名.Size = new System.Drawing.Size(144, 21);
			this.通用名.SourceUri = "";
			this.通用名.TabIndex = 10006;
			this.通用名.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.通用名.Value = "";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 108);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 10007;
			this.label5.Text = "规    格";
			// 
			// 规格
			// 
			this.规格.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.规格.IsDataField = true;
			this.规格.Location = new System.Drawing.Point(64, 104);
			this.规格.Modified = false;
			this.规格.MustFill = false;
			this.规格.Name = "规格";
			this.规格.Size = new System.Drawing.Size(144, 21);
			this.规格.SourceUri = "";
			this.规格.TabIndex = 10008;
			this.规格.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.规格.Value = "";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 132);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 14);
			this.label6.TabIndex = 10009;
			this.label6.Text = "生产企业";
			// 
			// 生产企业
			// 
			this.生产企业.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.生产企业.IsDataField = true;
			this.生产企业.Location = new System.Drawing.Point(64, 128);
			this.生产企业.Modified = false;
			this.生产企业.MustFill = false;
			this.生产企业.Name = "生产企业";
			this.生产企业.Size = new System.Drawing.Size(144, 21);
			this.生产企业.SourceUri = "";
			this.生产企业.TabIndex = 10010;
			this.生产企业.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.生产企业.Value = "";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 156);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 14);
			this.label7.TabIndex = 10011;
			this.label7.Text = "单    位";
			// 
			// 单位
			// 
			this.单位.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.单位.IsDataField = true;
			this.单位.Location = new System.Drawing.Point(64, 152);
			this.单位.Modified = false;
			this.单位.MustFill = false;
			this.单位.Name = "单位";
			this.单位.ReadOnly = false;
			this.单位.SelectedIndex = -1;
			this.单位.SelectedItem = null;
			this.单位.Size = new System.Drawing.Size(144, 21);
			this.单位.SourceUri = "";
			this.单位.TabIndex = 2;
			this.单位.Value = "";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(8, 180);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 10012;
			this.label8.Text = "批    号";
			// 
			// 批号
			// 
			this.批号.IsDataField = true;
			this.批号.Location = new System.Drawing.Point(64, 176);
			this.批号.MaxLength = 32767;
			this.批号.Modified = false;
			this.批号.Multiline = false;
			this.批号.MustFill = true;
			this.批号.Name = "批号";
			this.批号.ReadOnly = false;
			this.批号.Size = new System.Drawing.Size(144, 21);
			this.批号.SourceUri = "";
			this.批号.TabIndex = 3;
			this.批号.Value = "";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(8, 204);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(54, 14);
			this.label9.TabIndex = 10013;
			this.label9.Text = "检查数量";
			// 
			// 数量
			// 
			this.数量.Decimals = 2;
			this.数量.IsDataField = true;
			this.数量.IsNumber = true;
			this.数量.Location = new System.Drawing.Point(64, 200);
			this.数量.MaxLength = 32767;
			this.数量.Modified = true;
			this.数量.Multiline = false;
			this.数量.MustFill = true;
			this.数量.Name = "数量";
			this.数量.ReadOnly = false;
			this.数量.Size = new System.Drawing.Size(144, 21);
			this.数量.SourceUri = "";
			this.数量.TabIndex = 4;
			this.数量.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(8, 228);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(54, 14);
			this.label10.TabIndex = 10014;
			this.label10.Text = "不合格数";
			// 
			// 不合格数
			// 
			this.不合格数.Decimals = 2;
			this.不合格数.IsDataField = true;
			this.不合格数.IsNumber = true;
			this.不合格数.Location = new System.Drawing.Point(64, 224);
			this.不合格数.MaxLength = 32767;
			this.不合格数.Modified = true;
			this.不合格数.Multiline = false;
			this.不合格数.MustFill = false;
			this.不合格数.Name = "不合格数";
			this.不合格数.ReadOnly = false;
			this.不合格数.Size = new System.Drawing.Size(144, 21);
			this.不合格数.SourceUri = "";
			this.不合格数.TabIndex = 5;
			this.不合格数.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(8, 252);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(54, 14);
			this.label11.TabIndex = 10015;
			this.label11.Text = "检查结果";
			// 
			// 检查结果
			// 
			this.检查结果.IsDataField = true;
			this.检查结果.Location = new System.Drawing.Point(64, 248);
			this.检查结果.MaxLength = 32767;
			this.检查结果.Modified = false;
			this.检查结果.Multiline = false;
			this.检查结果.MustFill = true;
			this.检查结果.Name = "检查结果";
			this.检查结果.ReadOnly = false;
			this.检查结果.Size = new System.Drawing.Size(144, 21);
			this.检查结果.SourceUri = "";
			this.检查结果.TabIndex = 6;
			this.检查结果.Value = "";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(8, 276);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(54, 14);
			this.label12.TabIndex = 10016;
			this.label12.Text = "检 查 人";
			// 
			// 检查人
			// 
			this.检查人.CanEdit = true;
			this.检查人.FoundationType = "职员";
			this.检查人.IsDataField = true;
			this.检查人.Location = new System.Drawing.Point(64, 272);
			this.检查人.Modified = true;
			this.检查人.MustFill = true;
			this.检查人.MustSelect = false;
			this.检查人.Name = "检查人";
			this.检查人.ReadOnly = false;
			this.检查人.SelectFilter = " 禁止 = \'N\'";
			this.检查人.Size = new System.Drawing.Size(48, 21);
			this.检查人.SourceUri = "";
			this.检查人.TabIndex = 7;
			this.检查人.Value = "";
			// 
			// 检查人名称
			// 
			this.检查人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.检查人名称.IsDataField = true;
			this.检查人名称.Location = new System.Drawing.Point(112, 272);
			this.检查人名称.Modified = false;
			this.检查人名称.MustFill = false;
			this.检查人名称.Name = "检查人名称";
			this.检查人名称.Size = new System.Drawing.Size(96, 21);
			this.检查人名称.SourceUri = "";
			this.检查人名称.TabIndex = 10017;
			this.检查人名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.检查人名称.Value = "";
			// 
			// Proof注射剂澄明度检查记录行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(232, 344);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.检查人名称,
			this.检查人,
			this.label12,
			this.检查结果,
			this.label11,
			this.不合格数,
			this.label10,
			this.数量,
			this.label9,
			this.批号,
			this.label8,
			this.单位,
			this.label7,
			this.生产企业,
			this.label6,
			this.规格,
			this.label5,
			this.通用名,
			this.label4,
			this.名称,
			this.label3,
			this.商品编号,
			this.label2,
			this.日期,
			this.label1});
			this.Name = "Proof注射剂澄明度检查记录行";
			this.Text = "Proof注射剂澄明度检查记录行";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 选定商品后, 单位取商品的默认单位
		/// </summary>
		protected override void ArticleChanged(IXControl ctrl)
		{
			base.ArticleChanged(ctrl);
			// Runs after the base handler; a null 默认单位 becomes an empty string through
			// Convert.ToString.
			this.单位.Value = Convert.ToString(this.商品编号.Property("默认单位"));
		}

	}
}
