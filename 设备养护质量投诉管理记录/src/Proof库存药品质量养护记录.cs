/*
 * A WinForms document form built on XFormProof, with header fields 自编号, 检查日期 and a 职员 picker 养护员
 * above a detail grid 明细. InitForm puts Common.Global.LogDate into the check date, and RedBack
 * only shows a notice.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using XControls;
using Common;

namespace 设备养护质量投诉管理记录
{
	/// <summary>
	/// Proof库存药品质量养护记录 的摘要说明。
	/// </summary>
	public class Proof库存药品质量养护记录 : XFormProof
	{
		private XControls.XDetailGrid 明细;
		private System.Windows.Forms.Label label2;
		private XNumberBox xNumberBox1;
		private XDateTimePicker 检查日期;
		private System.Windows.Forms.Label label4;
		private XTextBox 自编号;
		private System.Windows.Forms.Label label3;
		private XLabel 养护员名称;
		private XFoundation 养护员;

		private System.ComponentModel.Container components = null;

		public Proof库存药品质量养护记录()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Each row of 明细 is edited through a Proof库存药品质量养护记录行 form, set after
			// InitializeComponent because the designer leaves RowForm null.
			明细.RowForm = new Proof库存药品质量养护记录行();
			// Registers the 养护员名称 label under the key "名称" in the picker's RelatedItems.
			养护员.RelatedItems.Add("名称",this.养护员名称);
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof库存药品质量养护记录));
			this.明细 = new XControls.XDetailGrid();
			this.label2 = new System.Windows.Forms.Label();
			this.检查日期 = new XControls.XDateTimePicker();
			this.xNumberBox1 = new XControls.XNumberBox();
			this.label4 = new System.Windows.Forms.Label();
			this.自编号 = new XControls.XTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.养护员名称 = new XControls.XLabel();
			this.养护员 = new XControls.XFoundation();
			this.SuspendLayout();
			// 
			// 明细
			// 
			this.明细.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.明细.CanDelete = true;
			this.明细.CaseLeft = false;
			this.明细.IsCouple = false;
			this.明细.IsDataField = true;
			this.明细.Location = new System.Drawing.Point(0, 96);
			this.明细.Modified = false;
			this.明细.MustFill = false;
			this.明细.Name = "明细";
			this.明细.RedBack = false;
			this.明细.RelatedItems = ((System.Collections.Hashtable)(resources.GetObject("明细.RelatedItems")));
			this.明细.RowForm = null;
			this.明细.Size = new System.Drawing.Size(672, 240);
			this.明细.SourceUri = null;
			this.明细.SplitterPos = 47;
			this.明细.TabIndex = 3;
			this.明细.Value = null;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(184, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 10001;
			this.label2.Text = "检查日期";
			// 
			// 检查日期
			// 
			this.检查日期.CustomFormat = "yyyy-MM-dd";
			this.检查日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.检查日期.IsDataField = true;
			this.检查日期.Location = new System.Drawing.Point(240, 72);
			this.检查日期.Modified = false;
			this.检查日期.MustFill = false;
			this.检查日期.Name = "检查日期";
			this.检查日期.ReadOnly = false;
			this.检查日期.Size = new System.Drawing.Size(120, 21);
			this.检查日期.SourceUri = "";
			this.检查日期.TabIndex = 1;
			this.检查日期.Value = new System.DateTime(2002, 3, 21, 0, 0, 0, 0);
			// 
			// xNumberBox1
			// 
			this.xNumberBox1.Decimals = ((System.Byte)(2));
			this.xNumberBox1.IsDataField = true;
			this.xNumberBox1.IsNumber = true;
			this.xNumberBox1.MaxLength = 32767;
			this.xNumberBox1.Modified = true;
			this.xNumberBox1.Multiline = false;
			this.xNumberBox1.MustFill = false;
			this.xNumberBox1.Name = "xNumberBox1";
			this.xNumberBox1.ReadOnly = false;
			this.xNumberBox1.Size = new System.Drawing.Size(136, 21);
			this.xNumberBox1.SourceUri = "";
			this.xNumberBox1.TabIndex = 10003;
			this.xNumberBox1.Value = new System.Decimal(new int[] {0, 0, 0, 0});
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 72);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10006;
			this.label4.Text = "自 编 号";
			// 
			// 自编号
			// 
			this.自编号.IsDataField = true;
			this.自编号.Location = new System.Drawing.Point(64, 72);
			this.自编号.MaxLength = 32767;
			this.自编号.Modified = false;
			this.自编号.Multiline = false;
			this.自编号.MustFill = false;
			this.自编号.Name = "自编号";
			this.自编号.ReadOnly = false;
			this.自编号.Size = new System.Drawing.Size(112, 21);
			this.自编号.SourceUri = "";
			this.自编号.TabIndex = 0;
			this.自编号.Value = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(368, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(42, 14);
			this.label3.TabIndex = 10093;
			this.label3.Text = "养护员";
			// 
			// 养护员名称
			// 
			this.养护员名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.养护员名称.IsDataField = true;
			this.养护员名称.Location = new System.Drawing.Point(504, 72);
			this.养护员名称.Modified = false;
			this.养护员名称.MustFill = false;
			this.养护员名称.Name = "养护员名称";
			this.养护员名称.Size = new System.Drawing.Size(112, 21);
			this.养护员名称.SourceUri = "";
			this.养护员名称.TabIndex = 10094;
			this.养护员名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.养护员名称.Value = "";
			// 
			// 养护员
			// 
			this.养护员.CanEdit = true;
			this.养护员.FoundationType = "职员";
			this.养护员.IsDataField = true;
			this.养护员.Location = new System.Drawing.Point(416, 72);
			this.养护员.Modified = true;
			this.养护员.MustFill = true;
			this.养护员.MustSelect = false;
			this.养护员.Name = "养护员";
			this.养护员.ReadOnly = false;
			this.养护员.SelectFilter = " 禁止 = \'N\'";
			this.养护员.Size = new System.Drawing.Size(88, 21);
			this.养护员.SourceUri = "";
			this.养护员.TabIndex = 2;
			this.养护员.Value = "";
			// 
			// Proof库存药品质量养护记录
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(672, 373);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label3,
																		  this.养护员名称,
																		  this.养护员,
																		  this.label4,
																		  this.自编号,
																		  this.label2,
																		  this.xNumberBox1,
																		  this.检查日期,
																		  this.明细});
			this.Name = "Proof库存药品质量养护记录";
			this.Text = "Proof库存药品质量养护记录";
			this.ResumeLayout(false);
		}
		#endregion

		protected override void InitForm()
		{
			// Base initialization runs first, so the check date set next overrides the designer's
			// fixed date.
			base.InitForm();
			this.检查日期.Value = Common.Global.LogDate;
		}

		protected override void RedBack()
		{
			// Red reversal is refused: only an information box is shown and base.RedBack is never
			// called.
			MessageBox.Show(this,"此单据不允许红冲!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}
	}
}
