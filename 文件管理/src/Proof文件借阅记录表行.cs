/*
 * A detail-row input form for a file borrowing record, with a hidden row-number box. The borrower
 * lookup is linked to a label that shows the borrower's name. On close, the row's position is
 * written into the hidden box before the base close handling runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using XControls;

namespace 文件管理
{
	/// <summary>
	/// 文件借阅记录表的明细行: 文件, 借阅人, 借阅和归还日期。
	/// </summary>
	public class Proof文件借阅记录表行 : XControls.XFormInputRowNQ
	{
		private System.Windows.Forms.Label label1;
		private XControls.XTextBox 文件名称;
		private System.Windows.Forms.Label label2;
		private XControls.XTextBox 编号;
		private System.Windows.Forms.Label label3;
		private XControls.XFoundation 借阅人;
		private XControls.XLabel 借阅人名称;
		private System.Windows.Forms.Label label4;
		private XControls.XValidDate 借阅日期;
		private System.Windows.Forms.Label label5;
		private XControls.XNumberBox 份数;
		private System.Windows.Forms.Label label6;
		private XControls.XValidDate 归还日期;
		private System.Windows.Forms.Label label7;
		private XControls.XTextBox 备注;
		/// <summary>
		/// Hidden and skipped by Tab; only CloseForm sets it, from DesRowIndex.
		/// </summary>
		private XControls.XNumberBox 行号;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof文件借阅记录表行()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Runs after InitializeComponent so both controls exist, and links the borrower lookup
			// to the name label under the key 名称.
			this.借阅人.RelatedItems.Add("名称", this.借阅人名称);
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
			this.文件名称 = new XControls.XTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.编号 = new XControls.XTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.借阅人 = new XControls.XFoundation();
			this.借阅人名称 = new XControls.XLabel();
			this.label4 = new System.Windows.Forms.Label();
			this.借阅日期 = new XControls.XValidDate();
			this.label5 = new System.Windows.Forms.Label();
			this.份数 = new XControls.XNumberBox();
			this.label6 = new System.Windows.Forms.Label();
			this.归还日期 = new XControls.XValidDate();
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
			this.label1.Text = "文件名称";
			// 
			// 文件名称
			// 
			this.文件名称.IsDataField = true;
			this.文件名称.Location = new System.Drawing.Point(64, 8);
			this.文件名称.MaxLength = 32767;
			this.文件名称.Modified = false;
			this.文件名称.Multiline = false;
			this.文件名称.MustFill = false;
			this.文件名称.Name = "文件名称";
			this.文件名称.ReadOnly = false;
			this.文件名称.Size = new System.Drawing.Size(168, 21);
			this.文件名称.SourceUri = "";
			this.文件名称.TabIndex = 0;
			this.文件名称.Value = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 10103;
			this.label2.Text = "编    号";
			// 
			// 编号
			// 
			this.编号.IsDataField = true;
			this.编号.Location = new System.Drawing.Point(64, 32);
			this.编号.MaxLength = 32767;
			this.编号.Modified = false;
			this.编号.Multiline = false;
			this.编号.MustFill = false;
			this.编号.Name = "编号";
			this.编号.ReadOnly = false;
			this.编号.Size = new System.Drawing.Size(168, 21);
			this.编号.SourceUri = "";
			this.编号.TabIndex = 1;
			this.编号.Value = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 10104;
			this.label3.Text = "借 阅 人";
			// 
			// 借阅人
			// 
			this.借阅人.CanEdit = true;
			this.借阅人.FoundationType = "职员";
			this.借阅人.IsDataField = true;
			this.借阅人.Location = new System.Drawing.Point(64, 56);
			this.借阅人.Modified = false;
			this.借阅人.MustFill = true;
			this.借阅人.MustSelect = false;
			this.借阅人.Name = "借阅人";
			this.借阅人.ReadOnly = false;
			this.借阅人.SelectFilter = " 禁止 = \'N\'";
			this.借阅人.Size = new System.Drawing.Size(72, 21);
			this.借阅人.SourceUri = "";
			this.借阅人.TabIndex = 2;
			this.借阅人.Value = "";
			// 
			// 借阅人名称
			// 
			this.借阅人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.借阅人名称.IsDataField = true;
			this.借阅人名称.Location = new System.Drawing.Point(144, 56);
			this.借阅人名称.Modified = false;
			this.借阅人名称.MustFill = false;
			this.借阅人名称.Name = "借阅人名称";
			this.借阅人名称.Size = new System.Drawing.Size(88, 21);
			this.借阅人名称.SourceUri = "";
			this.借阅人名称.TabIndex = 10203;
			this.借阅人名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.借阅人名称.Value = "";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 80);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10105;
			this.label4.Text = "借阅日期";
			// 
			// 借阅日期
			// 
			this.借阅日期.IsDataField = true;
			this.借阅日期.Location = new System.Drawing.Point(64, 80);
			this.借阅日期.MaxLength = 32767;
			this.借阅日期.Modified = false;
			this.借阅日期.Multiline = false;
			this.借阅日期.MustFill = false;
			this.借阅日期.Name = "借阅日期";
			this.借阅日期.ReadOnly = false;
			this.借阅日期.Size = new System.Drawing.Size(168, 21);
			this.借阅日期.SourceUri = "";
			this.借阅日期.TabIndex = 3;
			this.借阅日期.Value = "";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 104);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 10106;
			this.label5.Text = "份    数";
			// 
			// 份数
			// 
			this.份数.Decimals = 0;
			this.份数.IsDataField = true;
			this.份数.IsNumber = true;
			this.份数.Location = new System.Drawing.Point(64, 104);
			this.份数.MaxLength = 32767;
			this.份数.Modified = false;
			this.份数.Multiline = false;
			this.份数.MustFill = false;
			this.份数.Name = "份数";
			this.份数.ReadOnly = false;
			this.份数.Size = new System.Drawing.Size(168, 21);
			this.份数.SourceUri = "";
			this.份数.TabIndex = 4;
			this.份数.Value = ((System.Decimal)(0));
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 128);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 14);
			this.label6.TabIndex = 10107;
			this.label6.Text = "归还日期";
			// 
			// 归还日期
			// 
			this.归还日期.IsDataField = true;
			this.归还日期.Location = new System.Drawing.Point(64, 128);
			this.归还日期.MaxLength = 32767;
			this.归还日期.Modified = false;
			this.归还日期.Multiline = false;
			this.归还日期.MustFill = false;
			this.归还日期.Name = "归还日期";
			this.归还日期.ReadOnly = false;
			this.归还日期.Size = new System.Drawing.Size(168, 21);
			this.归还日期.SourceUri = "";
			this.归还日期.TabIndex = 5;
			this.归还日期.Value = "";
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
			// Proof文件借阅记录表行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(242, 232);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.label1,
			this.文件名称,
			this.label2,
			this.编号,
			this.label3,
			this.借阅人,
			this.借阅人名称,
			this.label4,
			this.借阅日期,
			this.label5,
			this.份数,
			this.label6,
			this.归还日期,
			this.label7,
			this.备注,
			this.行号});
			this.Name = "Proof文件借阅记录表行";
			this.Text = "Proof文件借阅记录表行";
			this.ResumeLayout(false);

		}
		#endregion

		public override void CloseForm(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// 行号不可见, 关闭前写入本行在明细中的位置
			this.行号.Text = this.DesRowIndex.ToString();
			// 行号 is written before this call, so the number is already set when the base close
			// handling runs, even if that handling later cancels through e.
			base.CloseForm(sender, e);
		}
	}
}
