/*
 * A detail-row input form for a GSP self-inspection review, with five free-text fields and a
 * hidden row-number box. No lookups or links are set up. The only logic is in CloseForm, which
 * writes the row's position into the hidden box before the base close handling runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using XControls;

namespace 管理职责
{
	/// <summary>
	/// 企业实施GSP自查评审表的明细行: 检查项目, 内容, 结果和整改。
	/// </summary>
	public class Proof企业实施GSP自查评审表行 : XControls.XFormInputRowNQ
	{
		private System.Windows.Forms.Label label1;
		private XControls.XTextBox 检查项目;
		private System.Windows.Forms.Label label2;
		private XControls.XTextBox 检查内容;
		private System.Windows.Forms.Label label3;
		private XControls.XTextBox 检查结果;
		private System.Windows.Forms.Label label4;
		private XControls.XTextBox 存在问题;
		private System.Windows.Forms.Label label5;
		private XControls.XTextBox 整改措施;
		/// <summary>
		/// Hidden and skipped by Tab; it starts at 0 and only CloseForm sets it, from DesRowIndex.
		/// </summary>
		private XControls.XNumberBox 行号;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof企业实施GSP自查评审表行()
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
			this.检查项目 = new XControls.XTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.检查内容 = new XControls.XTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.检查结果 = new XControls.XTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.存在问题 = new XControls.XTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.整改措施 = new XControls.XTextBox();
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
			this.label1.Text = "检查项目";
			// 
			// 检查项目
			// 
			this.检查项目.IsDataField = true;
			this.检查项目.Location = new System.Drawing.Point(64, 8);
			this.检查项目.MaxLength = 32767;
			this.检查项目.Modified = false;
			this.检查项目.Multiline = false;
			this.检查项目.MustFill = false;
			this.检查项目.Name = "检查项目";
			this.检查项目.ReadOnly = false;
			this.检查项目.Size = new System.Drawing.Size(168, 21);
			this.检查项目.SourceUri = "";
			this.检查项目.TabIndex = 0;
			this.检查项目.Value = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 10103;
			this.label2.Text = "检查内容";
			// 
			// 检查内容
			// 
			this.检查内容.IsDataField = true;
			this.检查内容.Location = new System.Drawing.Point(64, 32);
			this.检查内容.MaxLength = 32767;
			this.检查内容.Modified = false;
			this.检查内容.Multiline = false;
			this.检查内容.MustFill = false;
			this.检查内容.Name = "检查内容";
			this.检查内容.ReadOnly = false;
			this.检查内容.Size = new System.Drawing.Size(168, 21);
			this.检查内容.SourceUri = "";
			this.检查内容.TabIndex = 1;
			this.检查内容.Value = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 10104;
			this.label3.Text = "检查结果";
			// 
			// 检查结果
			// 
			this.检查结果.IsDataField = true;
			this.检查结果.Location = new System.Drawing.Point(64, 56);
			this.检查结果.MaxLength = 32767;
			this.检查结果.Modified = false;
			this.检查结果.Multiline = false;
			this.检查结果.MustFill = false;
			this.检查结果.Name = "检查结果";
			this.检查结果.ReadOnly = false;
			this.检查结果.Size = new System.Drawing.Size(168, 21);
			this.检查结果.SourceUri = "";
			this.检查结果.TabIndex = 2;
			this.检查结果.Value = "";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 80);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10105;
			this.label4.Text = "存在问题";
			// 
			// 存在问题
			// 
			this.存在问题.IsDataField = true;
			this.存在问题.Location = new System.Drawing.Point(64, 80);
			this.存在问题.MaxLength = 32767;
			this.存在问题.Modified = false;
			this.存在问题.Multiline = false;
			this.存在问题.MustFill = false;
			this.存在问题.Name = "存在问题";
			this.存在问题.ReadOnly = false;
			this.存在问题.Size = new System.Drawing.Size(168, 21);
			this.存在问题.SourceUri = "";
			this.存在问题.TabIndex = 3;
			this.存在问题.Value = "";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 104);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 10106;
			this.label5.Text = "整改措施";
			// 
			// 整改措施
			// 
			this.整改措施.IsDataField = true;
			this.整改措施.Location = new System.Drawing.Point(64, 104);
			this.整改措施.MaxLength = 32767;
			this.整改措施.Modified = false;
			this.整改措施.Multiline = false;
			this.整改措施.MustFill = false;
			this.整改措施.Name = "整改措施";
			this.整改措施.ReadOnly = false;
			this.整改措施.Size = new System.Drawing.Size(168, 21);
			this.整改措施.SourceUri = "";
			this.整改措施.TabIndex = 4;
			this.整改措施.Value = "";
			// 
			// 行号
			// 
			this.行号.Decimals = 0;
			this.行号.IsDataField = true;
			this.行号.IsNumber = true;
			this.行号.Location = new System.Drawing.Point(192, 128);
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
			// Proof企业实施GSP自查评审表行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(242, 184);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.label1,
			this.检查项目,
			this.label2,
			this.检查内容,
			this.label3,
			this.检查结果,
			this.label4,
			this.存在问题,
			this.label5,
			this.整改措施,
			this.行号});
			this.Name = "Proof企业实施GSP自查评审表行";
			this.Text = "Proof企业实施GSP自查评审表行";
			this.ResumeLayout(false);

		}
		#endregion

		public override void CloseForm(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// 行号不可见, 关闭前写入本行在明细中的位置
			this.行号.Text = this.DesRowIndex.ToString();
			// The base close handling sees 行号 already updated, and the value is written even if
			// that handling cancels through e.
			base.CloseForm(sender, e);
		}
	}
}
