/*
 * Defines one input row of a sales ledger, with one row for each sale. The sale date starts at
 * Global.LogDate. The buyer and the salesperson are picked by code, and each shows its name in the
 * label beside it. Buyer and quantity must be filled. Unlike the product rows, the unit here is
 * free text and is not tied to any product picker.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using XControls;
using Common;

namespace 台帐人事其它管理记录
{
	/// <summary>
	/// 销售记录台账行: 台账表头的商品每一次销售
	/// </summary>
	public class Proof销售记录台账行 : XFormInputRowNQ
	{
		private System.Windows.Forms.Label label1;
		private XControls.XDateTimePicker 日期;
		private System.Windows.Forms.Label label2;
		private XControls.XFoundation 购货单位;
		private XControls.XLabel 购货单位名称;
		private System.Windows.Forms.Label label3;
		private XControls.XTextBox 批号;
		private System.Windows.Forms.Label label4;
		private XControls.XTextBox 单位;
		private System.Windows.Forms.Label label5;
		private XControls.XNumberBox 数量;
		private System.Windows.Forms.Label label6;
		private XControls.XFoundation 销售员;
		private XControls.XLabel 销售员名称;
		private System.Windows.Forms.Label label7;
		private XControls.XTextBox 备注;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof销售记录台账行()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Overwrites the fixed date set during layout, so a new row defaults to the log date.
			this.日期.Value = Global.LogDate;
			this.购货单位.RelatedItems.Add("名称", this.购货单位名称);
			this.销售员.RelatedItems.Add("名称", this.销售员名称);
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
			this.购货单位 = new XControls.XFoundation();
			this.购货单位名称 = new XControls.XLabel();
			this.label3 = new System.Windows.Forms.Label();
			this.批号 = new XControls.XTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.单位 = new XControls.XTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.数量 = new XControls.XNumberBox();
			this.label6 = new System.Windows.Forms.Label();
			this.销售员 = new XControls.XFoundation();
			this.销售员名称 = new XControls.XLabel();
			this.label7 = new System.Windows.Forms.Label();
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
			this.label1.Text = "销售日期";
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
			this.label2.Text = "购货单位";
			// 
			// 购货单位
			// 
			this.购货单位.CanEdit = true;
			this.购货单位.FoundationType = "客商";
			this.购货单位.IsDataField = true;
			this.购货单位.Location = new System.Drawing.Point(64, 32);
			this.购货单位.Modified = true;
			this.购货单位.MustFill = true;
			this.购货单位.MustSelect = false;
			this.购货单位.Name = "购货单位";
			this.购货单位.ReadOnly = false;
			this.购货单位.SelectFilter = " 禁止 = \'N\'";
			this.购货单位.Size = new System.Drawing.Size(48, 21);
			this.购货单位.SourceUri = "";
			this.购货单位.TabIndex = 1;
			this.购货单位.Value = "";
			// 
			// 购货单位名称
			// 
			this.购货单位名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.购货单位名称.IsDataField = true;
			this.购货单位名称.Location = new System.Drawing.Point(112, 32);
			this.购货单位名称.Modified = false;
			this.购货单位名称.MustFill = false;
			this.购货单位名称.Name = "购货单位名称";
			this.购货单位名称.Size = new System.Drawing.Size(96, 21);
			this.购货单位名称.SourceUri = "";
			this.购货单位名称.TabIndex = 10003;
			this.购货单位名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.购货单位名称.Value = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 60);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 10004;
			this.label3.Text = "批    号";
			// 
			// 批号
			// 
			this.批号.IsDataField = true;
			this.批号.Location = new System.Drawing.Point(64, 56);
			this.批号.MaxLength = 32767;
			this.批号.Modified = false;
			this.批号.Multiline = false;
			this.批号.MustFill = false;
			this.批号.Name = "批号";
			this.批号.ReadOnly = false;
			this.批号.Size = new System.Drawing.Size(144, 21);
			this.批号.SourceUri = "";
			this.批号.TabIndex = 2;
			this.批号.Value = "";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 84);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10005;
			this.label4.Text = "单    位";
			// 
			// 单位
			// 
			this.单位.IsDataField = true;
			this.单位.Location = new System.Drawing.Point(64, 80);
			this.单位.MaxLength = 32767;
			this.单位.Modified = false;
			this.单位.Multiline = false;
			this.单位.MustFill = false;
			this.单位.Name = "单位";
			this.单位.ReadOnly = false;
			this.单位.Size = new System.Drawing.Size(144, 21);
			this.单位.SourceUri = "";
			this.单位.TabIndex = 3;
			this.单位.Value = "";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 108);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 10006;
			this.label5.Text = "数    量";
			// 
			// 数量
			// 
			this.数量.Decimals = 2;
			this.数量.IsDataField = true;
			this.数量.IsNumber = true;
			this.数量.Location = new System.Drawing.Point(64, 104);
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
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 132);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 14);
			this.label6.TabIndex = 10007;
			this.label6.Text = "销 售 员";
			// 
			// 销售员
			// 
			this.销售员.CanEdit = true;
			this.销售员.FoundationType = "职员";
			this.销售员.IsDataField = true;
			this.销售员.Location = new System.Drawing.Point(64, 128);
			this.销售员.Modified = true;
			this.销售员.MustFill = false;
			this.销售员.MustSelect = false;
			this.销售员.Name = "销售员";
			this.销售员.ReadOnly = false;
			this.销售员.SelectFilter = " 禁止 = \'N\'";
			this.销售员.Size = new System.Drawing.Size(48, 21);
			this.销售员.SourceUri = "";
			this.销售员.TabIndex = 5;
			this.销售员.Value = "";
			// 
			// 销售员名称
			// 
			this.销售员名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.销售员名称.IsDataField = true;
			this.销售员名称.Location = new System.Drawing.Point(112, 128);
			this.销售员名称.Modified = false;
			this.销售员名称.MustFill = false;
			this.销售员名称.Name = "销售员名称";
			this.销售员名称.Size = new System.Drawing.Size(96, 21);
			this.销售员名称.SourceUri = "";
			this.销售员名称.TabIndex = 10008;
			this.销售员名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.销售员名称.Value = "";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 156);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 14);
			this.label7.TabIndex = 10009;
			this.label7.Text = "备    注";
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
			this.备注.Size = new System.Drawing.Size(144, 21);
			this.备注.SourceUri = "";
			this.备注.TabIndex = 6;
			this.备注.Value = "";
			// 
			// Proof销售记录台账行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(232, 224);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.备注,
			this.label7,
			this.销售员名称,
			this.销售员,
			this.label6,
			this.数量,
			this.label5,
			this.单位,
			this.label4,
			this.批号,
			this.label3,
			this.购货单位名称,
			this.购货单位,
			this.label2,
			this.日期,
			this.label1});
			this.Name = "Proof销售记录台账行";
			this.Text = "Proof销售记录台账行";
			this.ResumeLayout(false);

		}
		#endregion

	}
}
