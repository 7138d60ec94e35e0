/*
 * A WinForms entry form for a drug quality recheck notice, built on XFormProof. The constructor
 * lays out the controls, then registers display controls under keys such as 名称 and 规格 in the
 * RelatedItems of the 品名 and 养护员 lookups. Red reversal is replaced by a notice.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using XControls;

namespace GSP
{
	public class Proof药品质量复查通知单:XFormProof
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
		private XControls.XFoundation 品名;
		private XControls.XFoundation 养护员;
		private System.Windows.Forms.Label 品名名称;
		private System.Windows.Forms.Label 养护员名称;
		private XControls.XTextBox 质管部门;
		private XControls.XTextBox 质量问题;
		private XControls.XTextBox 存放地点;
		private XControls.XTextBox 生产企业;
		private XControls.XTextBox 生产批号;
		private XControls.XNumberBox 数量;
		private XControls.XTextBox 复查结果;
		private XControls.XDateTimePicker 日期1;
		private XControls.XDateTimePicker 日期0;
		private XControls.XValidDate 失效期;
		private XControls.XLabel 规格;
		private System.Windows.Forms.Label label31;
		private XControls.XTextBox 通用名;
		private System.ComponentModel.Container components = null;

		public Proof药品质量复查通知单()
		{
			// Must run first, because the fields passed to RelatedItems.Add are null until
			// InitializeComponent creates them.
			InitializeComponent();
			this.品名.RelatedItems.Add("名称",this.品名名称);
			this.品名.RelatedItems.Add("规格",this.规格);
			this.品名.RelatedItems.Add("通用名",this.通用名);
			// 生产企业 and 通用名 are read-only and skip tab stops, so users cannot type into them
			// directly.
			this.品名.RelatedItems.Add("生产厂商",this.生产企业);

			this.养护员.RelatedItems.Add("名称",this.养护员名称);
		}

		protected override void  Dispose( bool disposing )
		{
			if(disposing)
			{
				if( components != null ) components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent() {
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
			this.品名 = new XControls.XFoundation();
			this.养护员 = new XControls.XFoundation();
			this.品名名称 = new System.Windows.Forms.Label();
			this.养护员名称 = new System.Windows.Forms.Label();
			this.质管部门 = new XControls.XTextBox();
			this.质量问题 = new XControls.XTextBox();
			this.存放地点 = new XControls.XTextBox();
			this.生产企业 = new XControls.XTextBox();
			this.生产批号 = new XControls.XTextBox();
			this.数量 = new XControls.XNumberBox();
			this.复查结果 = new XControls.XTextBox();
			this.日期0 = new XControls.XDateTimePicker();
			this.日期1 = new XControls.XDateTimePicker();
			this.失效期 = new XControls.XValidDate();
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
			this.label3.Location = new System.Drawing.Point(240, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 28;
			this.label3.Text = "规    格";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(472, 72);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 29;
			this.label4.Text = "生产企业";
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
			this.label6.Location = new System.Drawing.Point(240, 96);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 14);
			this.label6.TabIndex = 31;
			this.label6.Text = "数    量";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 120);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 14);
			this.label7.TabIndex = 32;
			this.label7.Text = "有效期至";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(8, 144);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 33;
			this.label8.Text = "质量问题";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(472, 96);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(54, 14);
			this.label9.TabIndex = 34;
			this.label9.Text = "存放地点";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(448, 184);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(54, 14);
			this.label11.TabIndex = 35;
			this.label11.Text = "养 护 员";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(448, 304);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(54, 14);
			this.label12.TabIndex = 36;
			this.label12.Text = "日    期";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(448, 280);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(54, 14);
			this.label13.TabIndex = 37;
			this.label13.Text = "质管部门";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(8, 240);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(54, 14);
			this.label14.TabIndex = 38;
			this.label14.Text = "复查结果";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(448, 208);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(54, 14);
			this.label15.TabIndex = 39;
			this.label15.Text = "日    期";
			// 
			// 品名
			// 
			this.品名.CanEdit = true;
			this.品名.FoundationType = "商品";
			this.品名.IsDataField = true;
			this.品名.Location = new System.Drawing.Point(64, 72);
			this.品名.Modified = true;
			this.品名.MustFill = true;
			this.品名.MustSelect = false;
			this.品名.Name = "品名";
			this.品名.ReadOnly = false;
			this.品名.SelectFilter = " 禁止 = 'N'";
			this.品名.Size = new System.Drawing.Size(56, 21);
			this.品名.SourceUri = "";
			this.品名.TabIndex = 0;
			this.品名.Value = "";
			// 
			// 养护员
			// 
			this.养护员.CanEdit = true;
			this.养护员.FoundationType = "职员";
			this.养护员.IsDataField = true;
			this.养护员.Location = new System.Drawing.Point(504, 184);
			this.养护员.Modified = true;
			this.养护员.MustFill = true;
			this.养护员.MustSelect = false;
			this.养护员.Name = "养护员";
			this.养护员.ReadOnly = false;
			this.养护员.SelectFilter = " 禁止 = 'N'";
			this.养护员.Size = new System.Drawing.Size(48, 21);
			this.养护员.SourceUri = "";
			this.养护员.TabIndex = 7;
			this.养护员.Value = "";
			// 
			// 品名名称
			// 
			this.品名名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.品名名称.Location = new System.Drawing.Point(120, 72);
			this.品名名称.Name = "品名名称";
			this.品名名称.Size = new System.Drawing.Size(96, 21);
			this.品名名称.TabIndex = 42;
			// 
			// 养护员名称
			// 
			this.养护员名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.养护员名称.Location = new System.Drawing.Point(552, 184);
			this.养护员名称.Name = "养护员名称";
			this.养护员名称.Size = new System.Drawing.Size(88, 21);
			this.养护员名称.TabIndex = 44;
			// 
			// 质管部门
			// 
			this.质管部门.IsDataField = true;
			this.质管部门.Location = new System.Drawing.Point(504, 280);
			this.质管部门.MaxLength = 32767;
			this.质管部门.Modified = false;
			this.质管部门.Multiline = false;
			this.质管部门.MustFill = true;
			this.质管部门.Name = "质管部门";
			this.质管部门.ReadOnly = false;
			this.质管部门.Size = new System.Drawing.Size(136, 21);
			this.质管部门.SourceUri = "";
			this.质管部门.TabIndex = 10;
			this.质管部门.Value = "";
			// 
			// 质量问题
			// 
			this.质量问题.IsDataField = true;
			this.质量问题.Location = new System.Drawing.Point(8, 160);
			this.质量问题.MaxLength = 32767;
			this.质量问题.Modified = false;
			this.质量问题.Multiline = true;
			this.质量问题.MustFill = true;
			this.质量问题.Name = "质量问题";
			this.质量问题.ReadOnly = false;
			this.质量问题.Size = new System.Drawing.Size(432, 72);
			this.质量问题.SourceUri = "";
			this.质量问题.TabIndex = 6;
			this.质量问题.Value = "";
			// 
			// 存放地点
			// 
			this.存放地点.IsDataField = true;
			this.存放地点.Location = new System.Drawing.Point(528, 96);
			this.存放地点.MaxLength = 32767;
			this.存放地点.Modified = false;
			this.存放地点.Multiline = false;
			this.存放地点.MustFill = true;
			this.存放地点.Name = "存放地点";
			this.存放地点.ReadOnly = false;
			this.存放地点.Size = new System.Drawing.Size(144, 21);
			this.存放地点.SourceUri = "";
			this.存放地点.TabIndex = 4;
			this.存放地点.Value = "";
			// 
			// 生产企业
			// 
			this.生产企业.IsDataField = true;
			this.生产企业.Location = new System.Drawing.Point(528, 72);
			this.生产企业.MaxLength = 32767;
			this.生产企业.Modified = false;
			this.生产企业.Multiline = false;
			this.生产企业.MustFill = false;
			this.生产企业.Name = "生产企业";
			this.生产企业.ReadOnly = true;
			this.生产企业.Size = new System.Drawing.Size(144, 21);
			this.生产企业.SourceUri = "";
			this.生产企业.TabIndex = 1;
			this.生产企业.TabStop = false;
			this.生产企业.Value = "";
			// 
			// 生产批号
			// 
			this.生产批号.IsDataField = true;
			this.生产批号.Location = new System.Drawing.Point(64, 96);
			this.生产批号.MaxLength = 32767;
			this.生产批号.Modified = false;
			this.生产批号.Multiline = false;
			this.生产批号.MustFill = false;
			this.生产批号.Name = "生产批号";
			this.生产批号.ReadOnly = false;
			this.生产批号.Size = new System.Drawing.Size(152, 21);
			this.生产批号.SourceUri = "";
			this.生产批号.TabIndex = 2;
			this.生产批号.Value = "";
			// 
			// 数量
			// 
			this.数量.Decimals = 2;
			this.数量.IsDataField = true;
			this.数量.IsNumber = true;
			this.数量.Location = new System.Drawing.Point(296, 96);
			this.数量.MaxLength = 32767;
			this.数量.Modified = true;
			this.数量.Multiline = false;
			this.数量.MustFill = true;
			this.数量.Name = "数量";
			this.数量.ReadOnly = false;
			this.数量.Size = new System.Drawing.Size(152, 21);
			this.数量.SourceUri = "";
			this.数量.TabIndex = 3;
			this.数量.Value = new decimal(new int[] {
														0,
														0,
														0,
														0});
			// 
			// 复查结果
			// 
			this.复查结果.IsDataField = true;
			this.复查结果.Location = new System.Drawing.Point(8, 256);
			this.复查结果.MaxLength = 32767;
			this.复查结果.Modified = false;
			this.复查结果.Multiline = true;
			this.复查结果.MustFill = true;
			this.复查结果.Name = "复查结果";
			this.复查结果.ReadOnly = false;
			this.复查结果.Size = new System.Drawing.Size(432, 72);
			this.复查结果.SourceUri = "";
			this.复查结果.TabIndex = 9;
			this.复查结果.Value = "";
			// 
			// 日期0
			// 
			this.日期0.CustomFormat = "yyyy-MM-dd";
			this.日期0.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.日期0.IsDataField = true;
			this.日期0.Location = new System.Drawing.Point(504, 208);
			this.日期0.Modified = false;
			this.日期0.MustFill = false;
			this.日期0.Name = "日期0";
			this.日期0.ReadOnly = false;
			this.日期0.Size = new System.Drawing.Size(136, 21);
			this.日期0.SourceUri = "";
			this.日期0.TabIndex = 8;
			this.日期0.Value = new System.DateTime(2002, 1, 29, 0, 0, 0, 0);
			// 
			// 日期1
			// 
			this.日期1.CustomFormat = "yyyy-MM-dd";
			this.日期1.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.日期1.IsDataField = true;
			this.日期1.Location = new System.Drawing.Point(504, 304);
			this.日期1.Modified = false;
			this.日期1.MustFill = false;
			this.日期1.Name = "日期1";
			this.日期1.ReadOnly = false;
			this.日期1.Size = new System.Drawing.Size(136, 21);
			this.日期1.SourceUri = "";
			this.日期1.TabIndex = 11;
			this.日期1.Value = new System.DateTime(2002, 1, 29, 0, 0, 0, 0);
			// 
			// 失效期
			// 
			this.失效期.IsDataField = true;
			this.失效期.Location = new System.Drawing.Point(64, 120);
			this.失效期.MaxLength = 32767;
			this.失效期.Modified = true;
			this.失效期.Multiline = false;
			this.失效期.MustFill = false;
			this.失效期.Name = "失效期";
			this.失效期.ReadOnly = false;
			this.失效期.Size = new System.Drawing.Size(152, 21);
			this.失效期.SourceUri = "";
			this.失效期.TabIndex = 5;
			this.失效期.Value = "9999-01-01";
			// 
			// 规格
			// 
			this.规格.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.规格.IsDataField = true;
			this.规格.Location = new System.Drawing.Point(296, 72);
			this.规格.Modified = false;
			this.规格.MustFill = false;
			this.规格.Name = "规格";
			this.规格.Size = new System.Drawing.Size(152, 21);
			this.规格.SourceUri = "";
			this.规格.TabIndex = 10002;
			this.规格.Value = "";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(240, 120);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(54, 14);
			this.label31.TabIndex = 10055;
			this.label31.Text = "通 用 名";
			// 
			// 通用名
			// 
			this.通用名.IsDataField = true;
			this.通用名.Location = new System.Drawing.Point(296, 120);
			this.通用名.MaxLength = 32767;
			this.通用名.Modified = false;
			this.通用名.Multiline = false;
			this.通用名.MustFill = false;
			this.通用名.Name = "通用名";
			this.通用名.ReadOnly = true;
			this.通用名.Size = new System.Drawing.Size(152, 21);
			this.通用名.SourceUri = "";
			this.通用名.TabIndex = 10054;
			this.通用名.TabStop = false;
			this.通用名.Value = "";
			// 
			// Proof药品质量复查通知单
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(682, 369);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label31,
																		  this.通用名,
																		  this.规格,
																		  this.label15,
																		  this.label14,
																		  this.label13,
																		  this.label12,
																		  this.label11,
																		  this.label9,
																		  this.label8,
																		  this.label7,
																		  this.label6,
																		  this.label5,
																		  this.label4,
																		  this.label3,
																		  this.label2,
																		  this.失效期,
																		  this.日期1,
																		  this.日期0,
																		  this.复查结果,
																		  this.数量,
																		  this.生产批号,
																		  this.生产企业,
																		  this.存放地点,
																		  this.质量问题,
																		  this.质管部门,
																		  this.养护员名称,
																		  this.品名名称,
																		  this.养护员,
																		  this.品名});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "Proof药品质量复查通知单";
			this.Text = "Proof药品质量复查通知单";
			this.ResumeLayout(false);

		}

	    #region override 增加的功能函数，红冲功能屏蔽
	    /// <summary>
	    /// Overrides without calling the base, so the base red reversal never runs for this form.
	    /// </summary>
	    protected override void RedBack()
	    {
	        MessageBox.Show(this, "此单据不允许红冲!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
	    }
	    #endregion
	}
}
