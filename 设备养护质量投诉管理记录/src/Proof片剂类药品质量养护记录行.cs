/*
 * Builds one read-only inventory row for an XFormInputRowNQ form. Eleven XLabel display fields,
 * from row number to storage location, each sit beside a caption. They are followed by four
 * editable XTextBox fields. Every field is marked IsDataField, and 质量情况 is the only one marked
 * MustFill. The four text boxes carry tab indexes 0 to 3, ahead of the 10001-and-up indexes given
 * to every caption and display field.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using XControls;
using Common;

namespace 设备养护质量投诉管理记录
{
	/// <summary>
	/// 片剂类药品质量养护记录行: 按养护日期载入的库存一行
	/// </summary>
	public class Proof片剂类药品质量养护记录行 : XFormInputRowNQ
	{
		private System.Windows.Forms.Label label1;
		private XControls.XLabel 行号;
		private System.Windows.Forms.Label label2;
		private XControls.XLabel 编号;
		private System.Windows.Forms.Label label3;
		private XControls.XLabel 名称;
		private System.Windows.Forms.Label label4;
		private XControls.XLabel 规格;
		private System.Windows.Forms.Label label5;
		private XControls.XLabel 生产厂商;
		private System.Windows.Forms.Label label6;
		private XControls.XLabel 单位;
		private System.Windows.Forms.Label label7;
		private XControls.XLabel 数量;
		private System.Windows.Forms.Label label8;
		private XControls.XLabel 批号;
		private System.Windows.Forms.Label label9;
		private XControls.XLabel 失效期;
		private System.Windows.Forms.Label label10;
		private XControls.XLabel 生产日期;
		private System.Windows.Forms.Label label11;
		private XControls.XLabel 货位;
		private System.Windows.Forms.Label label12;
		private XControls.XTextBox 质量情况;
		private System.Windows.Forms.Label label13;
		private XControls.XTextBox 养护措施;
		private System.Windows.Forms.Label label14;
		private XControls.XTextBox 处理结果;
		private System.Windows.Forms.Label label15;
		private XControls.XTextBox 备注;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The constructor only builds the designer layout and wires no calculations or
		/// related-item links.
		/// </summary>
		public Proof片剂类药品质量养护记录行()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is false, managed objects are left alone and only the base cleanup
			// runs.
			if( disposing )
			{
				// components stays null unless the designer adds container-owned parts, so this
				// check keeps Dispose from throwing.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base class always runs its cleanup, so the child controls added in
			// InitializeComponent are released even when components is null.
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
			this.行号 = new XControls.XLabel();
			this.label2 = new System.Windows.Forms.Label();
			this.编号 = new XControls.XLabel();
			this.label3 = new System.Windows.Forms.Label();
			this.名称 = new XControls.XLabel();
			this.label4 = new System.Windows.Forms.Label();
			this.规格 = new XControls.XLabel();
			this.label5 = new System.Windows.Forms.Label();
			this.生产厂商 = new XControls.XLabel();
			this.label6 = new System.Windows.Forms.Label();
			this.单位 = new XControls.XLabel();
			this.label7 = new System.Windows.Forms.Label();
			this.数量 = new XControls.XLabel();
			this.label8 = new System.Windows.Forms.Label();
			this.批号 = new XControls.XLabel();
			this.label9 = new System.Windows.Forms.Label();
			this.失效期 = new XControls.XLabel();
			this.label10 = new System.Windows.Forms.Label();
			this.生产日期 = new XControls.XLabel();
			this.label11 = new System.Windows.Forms.Label();
			this.货位 = new XControls.XLabel();
			this.label12 = new System.Windows.Forms.Label();
			this.质量情况 = new XControls.XTextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.养护措施 = new XControls.XTextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.处理结果 = new XControls.XTextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.备注 = new XControls.XTextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 14);
			this.label1.TabIndex = 10001;
			this.label1.Text = "行    号";
			// 
			// 行号
			// 
			this.行号.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.行号.IsDataField = true;
			this.行号.Location = new System.Drawing.Point(64, 8);
			this.行号.Modified = false;
			this.行号.MustFill = false;
			this.行号.Name = "行号";
			this.行号.Size = new System.Drawing.Size(144, 21);
			this.行号.SourceUri = "";
			this.行号.TabIndex = 10002;
			this.行号.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.行号.Value = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 36);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 10003;
			this.label2.Text = "商品编号";
			// 
			// 编号
			// 
			this.编号.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.编号.IsDataField = true;
			this.编号.Location = new System.Drawing.Point(64, 32);
			this.编号.Modified = false;
			this.编号.MustFill = false;
			this.编号.Name = "编号";
			this.编号.Size = new System.Drawing.Size(144, 21);
			this.编号.SourceUri = "";
			this.编号.TabIndex = 10004;
			this.编号.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.编号.Value = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 60);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 10005;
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
			this.名称.TabIndex = 10006;
			this.名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.名称.Value = "";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 84);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10007;
			this.label4.Text = "规    格";
			// 
			// 规格
			// 
			this.规格.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.规格.IsDataField = true;
			this.规格.Location = new System.Drawing.Point(64, 80);
			this.规格.Modified = false;
			this.规格.MustFill = false;
			this.规格.Name = "规格";
			this.规格.Size = new System.Drawing.Size(144, 21);
			this.规格.SourceUri = "";
			this.规格.TabIndex = 10008;
			this.规格.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.规格.Value = "";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 108);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 10009;
			this.label5.Text = "生产厂商";
			// 
			// 生产厂商
			// 
			this.生产厂商.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.生产厂商.IsDataField = true;
			this.生产厂商.Location = new System.Drawing.Point(64, 104);
			this.生产厂商.Modified = false;
			this.生产厂商.MustFill = false;
			this.生产厂商.Name = "生产厂商";
			this.生产厂商.Size = new System.Drawing.Size(144, 21);
			this.生产厂商.SourceUri = "";
			this.生产厂商.TabIndex = 10010;
			this.生产厂商.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.生产厂商.Value = "";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 132);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 14);
			this.label6.TabIndex = 10011;
			this.label6.Text = "单    位";
			// 
			// 单位
			// 
			this.单位.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.单位.IsDataField = true;
			this.单位.Location = new System.Drawing.Point(64, 128);
			this.单位.Modified = false;
			this.单位.MustFill = false;
			this.单位.Name = "单位";
			this.单位.Size = new System.Drawing.Size(144, 21);
			this.单位.SourceUri = "";
			this.单位.TabIndex = 10012;
			this.单位.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.单位.Value = "";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 156);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 14);
			this.label7.TabIndex = 10013;
			this.label7.Text = "数    量";
			// 
			// 数量
			// 
			this.数量.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.数量.IsDataField = true;
			this.数量.Location = new System.Drawing.Point(64, 152);
			this.数量.Modified = false;
			this.数量.MustFill = false;
			this.数量.Name = "数量";
			this.数量.Size = new System.Drawing.Size(144, 21);
			this.数量.SourceUri = "";
			this.数量.TabIndex = 10014;
			this.数量.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.数量.Value = "";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(8, 180);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 10015;
			this.label8.Text = "批    号";
			// 
			// 批号
			// 
			this.批号.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.批号.IsDataField = true;
			this.批号.Location = new System.Drawing.Point(64, 176);
			this.批号.Modified = false;
			this.批号.MustFill = false;
			this.批号.Name = "批号";
			this.批号.Size = new System.Drawing.Size(144, 21);
			this.批号.SourceUri = "";
			this.批号.TabIndex = 10016;
			this.批号.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.批号.Value = "";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(8, 204);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(54, 14);
			this.label9.TabIndex = 10017;
			this.label9.Text = "有效期至";
			// 
			// 失效期
			// 
			this.失效期.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.失效期.IsDataField = true;
			this.失效期.Location = new System.Drawing.Point(64, 200);
			this.失效期.Modified = false;
			this.失效期.MustFill = false;
			this.失效期.Name = "失效期";
			this.失效期.Size = new System.Drawing.Size(144, 21);
			this.失效期.SourceUri = "";
			this.失效期.TabIndex = 10018;
			this.失效期.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.失效期.Value = "";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(8, 228);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(54, 14);
			this.label10.TabIndex = 10019;
			this.label10.Text = "生产日期";
			// 
			// 生产日期
			// 
			this.生产日期.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.生产日期.IsDataField = true;
			this.生产日期.Location = new System.Drawing.Point(64, 224);
			this.生产日期.Modified = false;
			this.生产日期.MustFill = false;
			this.生产日期.Name = "生产日期";
			this.生产日期.Size = new System.Drawing.Size(144, 21);
			this.生产日期.SourceUri = "";
			this.生产日期.TabIndex = 10020;
			this.生产日期.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.生产日期.Value = "";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(8, 252);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(54, 14);
			this.label11.TabIndex = 10021;
			this.label11.Text = "货    位";
			// 
			// 货位
			// 
			this.货位.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.货位.IsDataField = true;
			this.货位.Location = new System.Drawing.Point(64, 248);
			this.货位.Modified = false;
			this.货位.MustFill = false;
			this.货位.Name = "货位";
			this.货位.Size = new System.Drawing.Size(144, 21);
			this.货位.SourceUri = "";
			this.货位.TabIndex = 10022;
			this.货位.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.货位.Value = "";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(8, 276);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(54, 14);
			this.label12.TabIndex = 10023;
			this.label12.Text = "质量情况";
			// 
			// 质量情况
			// 
			this.质量情况.IsDataField = true;
			this.质量情况.Location = new System.Drawing.Point(64, 272);
			this.质量情况.MaxLength = 32767;
			this.质量情况.Modified = false;
			this.质量情况.Multiline = false;
			this.质量情况.MustFill = true;
			this.质量情况.Name = "质量情况";
			this.质量情况.ReadOnly = false;
			this.质量情况.Size = new System.Drawing.Size(144, 21);
			this.质量情况.SourceUri = "";
			this.质量情况.TabIndex = 0;
			this.质量情况.Value = "";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(8, 300);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(54, 14);
			this.label13.TabIndex = 10024;
			this.label13.Text = "养护措施";
			// 
			// 养护措施
			// 
			this.养护措施.IsDataField = true;
			this.养护措施.Location = new System.Drawing.Point(64, 296);
			this.养护措施.MaxLength = 32767;
			this.养护措施.Modified = false;
			this.养护措施.Multiline = false;
			this.养护措施.MustFill = false;
			this.养护措施.Name = "养护措施";
			this.养护措施.ReadOnly = false;
			this.养护措施.Size = new System.Drawing.Size(144, 21);
			this.养护措施.SourceUri = "";
			this.养护措施.TabIndex = 1;
			this.养护措施.Value = "";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(8, 324);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(54, 14);
			this.label14.TabIndex = 10025;
			this.label14.Text = "处理结果";
			// 
			// 处理结果
			// 
			this.处理结果.IsDataField = true;
			this.处理结果.Location = new System.Drawing.Point(64, 320);
			this.处理结果.MaxLength = 32767;
			this.处理结果.Modified = false;
			this.处理结果.Multiline = false;
			this.处理结果.MustFill = false;
			this.处理结果.Name = "处理结果";
			this.处理结果.ReadOnly = false;
			this.处理结果.Size = new System.Drawing.Size(144, 21);
			this.处理结果.SourceUri = "";
			this.处理结果.TabIndex = 2;
			this.处理结果.Value = "";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(8, 348);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(54, 14);
			this.label15.TabIndex = 10026;
			this.label15.Text = "备    注";
			// 
			// 备注
			// 
			this.备注.IsDataField = true;
			this.备注.Location = new System.Drawing.Point(64, 344);
			this.备注.MaxLength = 32767;
			this.备注.Modified = false;
			this.备注.Multiline = false;
			this.备注.MustFill = false;
			this.备注.Name = "备注";
			this.备注.ReadOnly = false;
			this.备注.Size = new System.Drawing.Size(144, 21);
			this.备注.SourceUri = "";
			this.备注.TabIndex = 3;
			this.备注.Value = "";
			// 
			// Proof片剂类药品质量养护记录行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(232, 416);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.备注,
			this.label15,
			this.处理结果,
			this.label14,
			this.养护措施,
			this.label13,
			this.质量情况,
			this.label12,
			this.货位,
			this.label11,
			this.生产日期,
			this.label10,
			this.失效期,
			this.label9,
			this.批号,
			this.label8,
			this.数量,
			this.label7,
			this.单位,
			this.label6,
			this.生产厂商,
			this.label5,
			this.规格,
			this.label4,
			this.名称,
			this.label3,
			this.编号,
			this.label2,
			this.行号,
			this.label1});
			this.Name = "Proof片剂类药品质量养护记录行";
			this.Text = "Proof片剂类药品质量养护记录行";
			this.ResumeLayout(false);

		}
		#endregion

	}
}
