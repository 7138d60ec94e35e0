/*
 * Input form for one detail row of a drug quality query record. The designer code lays out
 * labelled fields. The constructor binds the product lookup 编号 and the staff lookup 查询人 to the
 * read-only labels that show their details. CloseForm stamps the hidden row number just before the
 * base close logic runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using XControls;

namespace 管理职责
{
	/// <summary>
	/// 药品质量查询记录的明细行: 商品, 批号, 查询内容和结果, 查询人。
	/// </summary>
	public class Proof药品质量查询记录行 : XControls.XFormInputRowNQ
	{
		private System.Windows.Forms.Label label1;
		private XControls.XFoundation 编号;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private XControls.XLabel 规格;
		private System.Windows.Forms.Label label4;
		private XControls.XLabel 生产厂商;
		private XControls.XLabel 名称;
		private System.Windows.Forms.Label label5;
		private XControls.XTextBox 批号;
		private System.Windows.Forms.Label label6;
		private XControls.XValidDate 查询日期;
		private System.Windows.Forms.Label label7;
		private XControls.XTextBox 查询内容;
		private System.Windows.Forms.Label label8;
		private XControls.XTextBox 查询结果;
		private System.Windows.Forms.Label label9;
		private XControls.XFoundation 查询人;
		private XControls.XLabel 查询人名称;
		private XControls.XNumberBox 行号;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof药品质量查询记录行()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// This has to run after InitializeComponent, because 编号 is still null before then;
			// only the first argument is given and the other four are null.
			base.SetArticleCalc(this.编号,null,null,null,null);
			// Each key pairs the product lookup with a read-only label (MustFill false) that is
			// filled from the chosen product rather than typed by the user.
			this.编号.RelatedItems.Add("规格", this.规格);
			this.编号.RelatedItems.Add("生产厂商", this.生产厂商);
			this.编号.RelatedItems.Add("名称", this.名称);
			// The key "名称" is also used on 编号, so keys only need to be unique within one lookup
			// control.
			this.查询人.RelatedItems.Add("名称", this.查询人名称);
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
			this.编号 = new XControls.XFoundation();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.规格 = new XControls.XLabel();
			this.label4 = new System.Windows.Forms.Label();
			this.生产厂商 = new XControls.XLabel();
			this.名称 = new XControls.XLabel();
			this.label5 = new System.Windows.Forms.Label();
			this.批号 = new XControls.XTextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.查询日期 = new XControls.XValidDate();
			this.label7 = new System.Windows.Forms.Label();
			this.查询内容 = new XControls.XTextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.查询结果 = new XControls.XTextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.查询人 = new XControls.XFoundation();
			this.查询人名称 = new XControls.XLabel();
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
			this.label1.Text = "商品编号";
			// 
			// 编号
			// 
			this.编号.CanEdit = true;
			this.编号.FoundationType = "商品";
			this.编号.IsDataField = true;
			this.编号.Location = new System.Drawing.Point(64, 8);
			this.编号.Modified = false;
			this.编号.MustFill = true;
			this.编号.MustSelect = false;
			this.编号.Name = "编号";
			this.编号.ReadOnly = false;
			this.编号.SelectFilter = " 禁止 = \'N\'";
			this.编号.Size = new System.Drawing.Size(168, 21);
			this.编号.SourceUri = "";
			this.编号.TabIndex = 0;
			this.编号.Value = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 10103;
			this.label2.Text = "商品名称";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 10104;
			this.label3.Text = "规    格";
			// 
			// 规格
			// 
			this.规格.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.规格.IsDataField = true;
			this.规格.Location = new System.Drawing.Point(64, 56);
			this.规格.Modified = false;
			this.规格.MustFill = false;
			this.规格.Name = "规格";
			this.规格.Size = new System.Drawing.Size(168, 21);
			this.规格.SourceUri = "";
			this.规格.TabIndex = 10356;
			this.规格.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.规格.Value = "";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 80);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10105;
			this.label4.Text = "生产厂商";
			// 
			// 生产厂商
			// 
			this.生产厂商.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.生产厂商.IsDataField = true;
			this.生产厂商.Location = new System.Drawing.Point(64, 80);
			this.生产厂商.Modified = false;
			this.生产厂商.MustFill = false;
			this.生产厂商.Name = "生产厂商";
			this.生产厂商.Size = new System.Drawing.Size(168, 21);
			this.生产厂商.SourceUri = "";
			this.生产厂商.TabIndex = 10380;
			this.生产厂商.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.生产厂商.Value = "";
			// 
			// 名称
			// 
			this.名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.名称.IsDataField = true;
			this.名称.Location = new System.Drawing.Point(64, 32);
			this.名称.Modified = false;
			this.名称.MustFill = false;
			this.名称.Name = "名称";
			this.名称.Size = new System.Drawing.Size(168, 21);
			this.名称.SourceUri = "";
			this.名称.TabIndex = 10201;
			this.名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.名称.Value = "";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 104);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 10106;
			this.label5.Text = "批    号";
			// 
			// 批号
			// 
			this.批号.IsDataField = true;
			this.批号.Location = new System.Drawing.Point(64, 104);
			this.批号.MaxLength = 32767;
			this.批号.Modified = false;
			this.批号.Multiline = false;
			this.批号.MustFill = false;
			this.批号.Name = "批号";
			this.批号.ReadOnly = false;
			this.批号.Size = new System.Drawing.Size(168, 21);
			this.批号.SourceUri = "";
			this.批号.TabIndex = 1;
			this.批号.Value = "";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 128);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 14);
			this.label6.TabIndex = 10107;
			this.label6.Text = "查询日期";
			// 
			// 查询日期
			// 
			this.查询日期.IsDataField = true;
			this.查询日期.Location = new System.Drawing.Point(64, 128);
			this.查询日期.MaxLength = 32767;
			this.查询日期.Modified = false;
			this.查询日期.Multiline = false;
			this.查询日期.MustFill = false;
			this.查询日期.Name = "查询日期";
			this.查询日期.ReadOnly = false;
			this.查询日期.Size = new System.Drawing.Size(168, 21);
			this.查询日期.SourceUri = "";
			this.查询日期.TabIndex = 2;
			this.查询日期.Value = "";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 152);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 14);
			this.label7.TabIndex = 10108;
			this.label7.Text = "查询内容";
			// 
			// 查询内容
			// 
			this.查询内容.IsDataField = true;
			this.查询内容.Location = new System.Drawing.Point(64, 152);
			this.查询内容.MaxLength = 32767;
			this.查询内容.Modified = false;
			this.查询内容.Multiline = false;
			this.查询内容.MustFill = false;
			this.查询内容.Name = "查询内容";
			this.查询内容.ReadOnly = false;
			this.查询内容.Size = new System.Drawing.Size(168, 21);
			this.查询内容.SourceUri = "";
			this.查询内容.TabIndex = 3;
			this.查询内容.Value = "";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(8, 176);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 10109;
			this.label8.Text = "查询结果";
			// 
			// 查询结果
			// 
			this.查询结果.IsDataField = true;
			this.查询结果.Location = new System.Drawing.Point(64, 176);
			this.查询结果.MaxLength = 32767;
			this.查询结果.Modified = false;
			this.查询结果.Multiline = false;
			this.查询结果.MustFill = false;
			this.查询结果.Name = "查询结果";
			this.查询结果.ReadOnly = false;
			this.查询结果.Size = new System.Drawing.Size(168, 21);
			this.查询结果.SourceUri = "";
			this.查询结果.TabIndex = 4;
			this.查询结果.Value = "";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(8, 200);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(54, 14);
			this.label9.TabIndex = 10110;
			this.label9.Text = "查 询 人";
			// 
			// 查询人
			// 
			this.查询人.CanEdit = true;
			this.查询人.FoundationType = "职员";
			this.查询人.IsDataField = true;
			this.查询人.Location = new System.Drawing.Point(64, 200);
			this.查询人.Modified = false;
			this.查询人.MustFill = true;
			this.查询人.MustSelect = false;
			this.查询人.Name = "查询人";
			this.查询人.ReadOnly = false;
			this.查询人.SelectFilter = " 禁止 = \'N\'";
			this.查询人.Size = new System.Drawing.Size(72, 21);
			this.查询人.SourceUri = "";
			this.查询人.TabIndex = 5;
			this.查询人.Value = "";
			// 
			// 查询人名称
			// 
			this.查询人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.查询人名称.IsDataField = true;
			this.查询人名称.Location = new System.Drawing.Point(144, 200);
			this.查询人名称.Modified = false;
			this.查询人名称.MustFill = false;
			this.查询人名称.Name = "查询人名称";
			this.查询人名称.Size = new System.Drawing.Size(88, 21);
			this.查询人名称.SourceUri = "";
			this.查询人名称.TabIndex = 10206;
			this.查询人名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.查询人名称.Value = "";
			// 
			// 行号
			// 
			this.行号.Decimals = 0;
			this.行号.IsDataField = true;
			this.行号.IsNumber = true;
			this.行号.Location = new System.Drawing.Point(192, 224);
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
			// Proof药品质量查询记录行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(242, 280);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.label1,
			this.编号,
			this.label2,
			this.label3,
			this.规格,
			this.label4,
			this.生产厂商,
			this.名称,
			this.label5,
			this.批号,
			this.label6,
			this.查询日期,
			this.label7,
			this.查询内容,
			this.label8,
			this.查询结果,
			this.label9,
			this.查询人,
			this.查询人名称,
			this.行号});
			this.Name = "Proof药品质量查询记录行";
			this.Text = "Proof药品质量查询记录行";
			this.ResumeLayout(false);

		}
		#endregion

		public override void CloseForm(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// 行号不可见, 关闭前写入本行在明细中的位置
			this.行号.Text = this.DesRowIndex.ToString();
			// The index is written before base.CloseForm, so the base close sees this row's
			// current position rather than the designer's initial value of 0.
			base.CloseForm(sender, e);
		}
	}
}
