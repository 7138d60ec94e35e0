/*
 * A detail-row input form for a maintenance equipment use record, with a hidden row-number box.
 * The user lookup is linked to a label that shows the user's name. On close, the row's position is
 * written into the hidden box before the base close handling runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using XControls;

namespace 管理职责
{
	/// <summary>
	/// 养护设备使用记录的明细行: 设备, 使用日期, 用途, 运行情况, 使用人。
	/// </summary>
	public class Proof养护设备使用记录行 : XControls.XFormInputRowNQ
	{
		private System.Windows.Forms.Label label1;
		private XControls.XTextBox 设备编号;
		private System.Windows.Forms.Label label2;
		private XControls.XTextBox 设备名称;
		private System.Windows.Forms.Label label3;
		private XControls.XValidDate 使用日期;
		private System.Windows.Forms.Label label4;
		private XControls.XTextBox 使用原因;
		private System.Windows.Forms.Label label5;
		private XControls.XTextBox 运行情况;
		private System.Windows.Forms.Label label6;
		private XControls.XFoundation 使用人;
		private XControls.XLabel 使用人名称;
		private System.Windows.Forms.Label label7;
		private XControls.XTextBox 备注;
		/// <summary>
		/// Hidden and skipped by Tab; it starts at 0 and only CloseForm sets it, from DesRowIndex.
		/// </summary>
		private XControls.XNumberBox 行号;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof养护设备使用记录行()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Runs after InitializeComponent so both controls exist, and links the user lookup to
			// the name label under the key 名称.
			this.使用人.RelatedItems.Add("名称", this.使用人名称);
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
			this.设备编号 = new XControls.XTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.设备名称 = new XControls.XTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.使用日期 = new XControls.XValidDate();
			this.label4 = new System.Windows.Forms.Label();
			this.使用原因 = new XControls.XTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.运行情况 = new XControls.XTextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.使用人 = new XControls.XFoundation();
			this.使用人名称 = new XControls.XLabel();
			this.label7 = new System.Windows.Forms.Label();
			this.备注 = new XControls.XTextBox();
			this.行号 = new XControls.XNumberBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 14);
			this.label1.TabIndex = 10102;
			this.label1.Text = "设备编号";
			// 
			// 设备编号
			// 
			this.设备编号.IsDataField = true;
			this.设备编号.Location = new System.Drawing.Point(64, 8);
			this.设备编号.MaxLength = 32767;
			this.设备编号.Modified = false;
			this.设备编号.Multiline = false;
			this.设备编号.MustFill = false;
			this.设备编号.Name = "设备编号";
			this.设备编号.ReadOnly = false;
			this.设备编号.Size = new System.Drawing.Size(168, 21);
			this.设备编号.SourceUri = "";
			this.设备编号.TabIndex = 0;
			this.设备编号.Value = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 10103;
			this.label2.Text = "设备名称";
			// 
			// 设备名称
			// 
			this.设备名称.IsDataField = true;
			this.设备名称.Location = new System.Drawing.Point(64, 32);
			this.设备名称.MaxLength = 32767;
			this.设备名称.Modified = false;
			this.设备名称.Multiline = false;
			this.设备名称.MustFill = false;
			this.设备名称.Name = "设备名称";
			this.设备名称.ReadOnly = false;
			this.设备名称.Size = new System.Drawing.Size(168, 21);
			this.设备名称.SourceUri = "";
			this.设备名称.TabIndex = 1;
			this.设备名称.Value = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 10104;
			this.label3.Text = "使用日期";
			// 
			// 使用日期
			// 
			this.使用日期.IsDataField = true;
			this.使用日期.Location = new System.Drawing.Point(64, 56);
			this.使用日期.MaxLength = 32767;
			this.使用日期.Modified = false;
			this.使用日期.Multiline = false;
			this.使用日期.MustFill = false;
			this.使用日期.Name = "使用日期";
			this.使用日期.ReadOnly = false;
			this.使用日期.Size = new System.Drawing.Size(168, 21);
			this.使用日期.SourceUri = "";
			this.使用日期.TabIndex = 2;
			this.使用日期.Value = "";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 80);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10105;
			this.label4.Text = "使用原因";
			// 
			// 使用原因
			// 
			this.使用原因.IsDataField = true;
			this.使用原因.Location = new System.Drawing.Point(64, 80);
			this.使用原因.MaxLength = 32767;
			this.使用原因.Modified = false;
			this.使用原因.Multiline = false;
			this.使用原因.MustFill = false;
			this.使用原因.Name = "使用原因";
			this.使用原因.ReadOnly = false;
			this.使用原因.Size = new System.Drawing.Size(168, 21);
			this.使用原因.SourceUri = "";
			this.使用原因.TabIndex = 3;
			this.使用原因.Value = "";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 104);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 10106;
			this.label5.Text = "运行情况";
			// 
			// 运行情况
			// 
			this.运行情况.IsDataField = true;
			this.运行情况.Location = new System.Drawing.Point(64, 104);
			this.运行情况.MaxLength = 32767;
			this.运行情况.Modified = false;
			this.运行情况.Multiline = false;
			this.运行情况.MustFill = false;
			this.运行情况.Name = "运行情况";
			this.运行情况.ReadOnly = false;
			this.运行情况.Size = new System.Drawing.Size(168, 21);
			this.运行情况.SourceUri = "";
			this.运行情况.TabIndex = 4;
			this.运行情况.Value = "";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 128);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 14);
			this.label6.TabIndex = 10107;
			this.label6.Text = "使 用 人";
			// 
			// 使用人
			// 
			this.使用人.CanEdit = true;
			this.使用人.FoundationType = "职员";
			this.使用人.IsDataField = true;
			this.使用人.Location = new System.Drawing.Point(64, 128);
			this.使用人.Modified = false;
			this.使用人.MustFill = true;
			this.使用人.MustSelect = false;
			this.使用人.Name = "使用人";
			this.使用人.ReadOnly = false;
			this.使用人.SelectFilter = " 禁止 = \'N\'";
			this.使用人.Size = new System.Drawing.Size(72, 21);
			this.使用人.SourceUri = "";
			this.使用人.TabIndex = 5;
			this.使用人.Value = "";
			// 
			// 使用人名称
			// 
			this.使用人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.使用人名称.IsDataField = true;
			this.使用人名称.Location = new System.Drawing.Point(144, 128);
			this.使用人名称.Modified = false;
			this.使用人名称.MustFill = false;
			this.使用人名称.Name = "使用人名称";
			this.使用人名称.Size = new System.Drawing.Size(88, 21);
			this.使用人名称.SourceUri = "";
			this.使用人名称.TabIndex = 10206;
			this.使用人名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.使用人名称.Value = "";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 152);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 14);
			this.label7.TabIndex = 10108;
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
			this.备注.Size = new System.Drawing.Size(168, 21);
			this.备注.SourceUri = "";
			this.备注.TabIndex = 6;
			this.备注.Value = "";
			// 
			// 行号
			// 
			this.行号.Decimals = 0;
			this.行号.IsDataField = true;
			this.行号.IsNumber = true;
			this.行号.Location = new System.Drawing.Point(192, 176);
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
			this.行号.Value = ((System.Decimal)(0));
			this.行号.Visible = false;
			// 
			// Proof养护设备使用记录行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(242, 232);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.label1,
			this.设备编号,
			this.label2,
			this.设备名称,
			this.label3,
			this.使用日期,
			this.label4,
			this.使用原因,
			this.label5,
			this.运行情况,
			this.label6,
			this.使用人,
			this.使用人名称,
			this.label7,
			this.备注,
			this.行号});
			this.Name = "Proof养护设备使用记录行";
			this.Text = "Proof养护设备使用记录行";
			this.ResumeLayout(false);

		}
		#endregion

		public override void CloseForm(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// 行号不可见, 关闭前写入本行在明细中的位置
			this.行号.Text = this.DesRowIndex.ToString();
			// 行号 is written first, so the base close handling already sees the current row
			// position, even if it cancels through e.
			base.CloseForm(sender, e);
		}
	}
}
