/*
 * Row input form for one specimen ledger line, with a goods picker, collector and maker staff
 * pickers, and text and date fields. The constructor links each picker to the label beside it, and
 * CloseForm stores the row's index in a hidden number box before closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using XControls;

namespace 管理职责
{
	public class Proof中药标本台账行 : XControls.XFormInputRowNQ
	{
		private System.Windows.Forms.Label label4;
		private XControls.XNumberBox 行号;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private XControls.XLabel 名称;
		private XControls.XFoundation 编号;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label2;
		private XControls.XTextBox 生产区域;
		private XControls.XTextBox 药用部位;
		private XControls.XTextBox 采集地点;
		private XControls.XValidDate 采集时间;
		private System.Windows.Forms.Label label7;
		private XControls.XLabel 采集人名称;
		private XControls.XFoundation 采集人;
		private System.Windows.Forms.Label label1;
		private XControls.XLabel 制作人名称;
		private XControls.XFoundation 制作人;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof中药标本台账行()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            // Passes the goods picker to the base SetArticleCalc with the other four arguments
            // null; it relies on the controls InitializeComponent just created.
            base.SetArticleCalc(this.编号,null,null,null,null);
            // Maps the key 名称 in each picker's RelatedItems to the name label placed beside it.
            this.编号.RelatedItems.Add("名称", this.名称);
            this.采集人.RelatedItems.Add("名称", this.采集人名称);
            this.制作人.RelatedItems.Add("名称", this.制作人名称);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.label4 = new System.Windows.Forms.Label();
			this.生产区域 = new XControls.XTextBox();
			this.行号 = new XControls.XNumberBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.名称 = new XControls.XLabel();
			this.编号 = new XControls.XFoundation();
			this.label5 = new System.Windows.Forms.Label();
			this.药用部位 = new XControls.XTextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.采集地点 = new XControls.XTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.采集时间 = new XControls.XValidDate();
			this.label7 = new System.Windows.Forms.Label();
			this.采集人名称 = new XControls.XLabel();
			this.采集人 = new XControls.XFoundation();
			this.label1 = new System.Windows.Forms.Label();
			this.制作人名称 = new XControls.XLabel();
			this.制作人 = new XControls.XFoundation();
			this.SuspendLayout();
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 104);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10011;
			this.label4.Text = "生产区域";
			// 
			// 生产区域
			// 
			this.生产区域.IsDataField = true;
			this.生产区域.Location = new System.Drawing.Point(64, 104);
			this.生产区域.MaxLength = 32767;
			this.生产区域.Modified = false;
			this.生产区域.Multiline = false;
			this.生产区域.MustFill = false;
			this.生产区域.Name = "生产区域";
			this.生产区域.ReadOnly = false;
			this.生产区域.Size = new System.Drawing.Size(168, 21);
			this.生产区域.SourceUri = "";
			this.生产区域.TabIndex = 4;
			this.生产区域.Value = "";
			// 
			// 行号
			// 
			this.行号.Decimals = 0;
			this.行号.IsDataField = true;
			this.行号.IsNumber = true;
			this.行号.Location = new System.Drawing.Point(408, 336);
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
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));
			this.label13.Location = new System.Drawing.Point(8, 32);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(54, 14);
			this.label13.TabIndex = 10136;
			this.label13.Text = "商品名称";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(8, 8);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(54, 14);
			this.label14.TabIndex = 10133;
			this.label14.Text = "商品编号";
			// 
			// 名称
			// 
			this.名称.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.名称.IsDataField = true;
			this.名称.Location = new System.Drawing.Point(64, 32);
			this.名称.Modified = false;
			this.名称.MustFill = false;
			this.名称.Name = "名称";
			this.名称.Size = new System.Drawing.Size(168, 21);
			this.名称.SourceUri = "";
			this.名称.TabIndex = 3;
			this.名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.名称.Value = "";
			// 
			// 编号
			// 
			this.编号.BackColor = System.Drawing.SystemColors.Window;
			this.编号.CanEdit = true;
			this.编号.FoundationType = "商品";
			this.编号.IsDataField = true;
			this.编号.Location = new System.Drawing.Point(64, 8);
			this.编号.Modified = true;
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
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 56);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 10152;
			this.label5.Text = "药用部位";
			// 
			// 药用部位
			// 
			this.药用部位.IsDataField = true;
			this.药用部位.Location = new System.Drawing.Point(64, 56);
			this.药用部位.MaxLength = 32767;
			this.药用部位.Modified = false;
			this.药用部位.Multiline = false;
			this.药用部位.MustFill = false;
			this.药用部位.Name = "药用部位";
			this.药用部位.ReadOnly = false;
			this.药用部位.Size = new System.Drawing.Size(168, 21);
			this.药用部位.SourceUri = "";
			this.药用部位.TabIndex = 7;
			this.药用部位.Value = "";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 80);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 14);
			this.label6.TabIndex = 10154;
			this.label6.Text = "采集地点";
			// 
			// 采集地点
			// 
			this.采集地点.IsDataField = true;
			this.采集地点.Location = new System.Drawing.Point(64, 80);
			this.采集地点.MaxLength = 32767;
			this.采集地点.Modified = false;
			this.采集地点.Multiline = false;
			this.采集地点.MustFill = false;
			this.采集地点.Name = "采集地点";
			this.采集地点.ReadOnly = false;
			this.采集地点.Size = new System.Drawing.Size(168, 21);
			this.采集地点.SourceUri = "";
			this.采集地点.TabIndex = 9;
			this.采集地点.Value = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 128);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 10166;
			this.label2.Text = "采集时间";
			// 
			// 采集时间
			// 
			this.采集时间.IsDataField = true;
			this.采集时间.Location = new System.Drawing.Point(64, 128);
			this.采集时间.MaxLength = 32767;
			this.采集时间.Modified = true;
			this.采集时间.Multiline = false;
			this.采集时间.MustFill = false;
			this.采集时间.Name = "采集时间";
			this.采集时间.ReadOnly = false;
			this.采集时间.Size = new System.Drawing.Size(168, 21);
			this.采集时间.SourceUri = "";
			this.采集时间.TabIndex = 6;
			this.采集时间.Value = "9999-01-01";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 152);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 14);
			this.label7.TabIndex = 10168;
			this.label7.Text = "采 集 人";
			// 
			// 采集人名称
			// 
			this.采集人名称.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.采集人名称.IsDataField = true;
			this.采集人名称.Location = new System.Drawing.Point(144, 152);
			this.采集人名称.Modified = false;
			this.采集人名称.MustFill = false;
			this.采集人名称.Name = "采集人名称";
			this.采集人名称.Size = new System.Drawing.Size(88, 21);
			this.采集人名称.SourceUri = "";
			this.采集人名称.TabIndex = 10169;
			this.采集人名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.采集人名称.Value = "";
			// 
			// 采集人
			// 
			this.采集人.CanEdit = true;
			this.采集人.FoundationType = "职员";
			this.采集人.IsDataField = true;
			this.采集人.Location = new System.Drawing.Point(64, 152);
			this.采集人.Modified = true;
			this.采集人.MustFill = true;
			this.采集人.MustSelect = false;
			this.采集人.Name = "采集人";
			this.采集人.ReadOnly = false;
			this.采集人.SelectFilter = " 禁止 = \'N\'";
			this.采集人.Size = new System.Drawing.Size(80, 21);
			this.采集人.SourceUri = "";
			this.采集人.TabIndex = 10167;
			this.采集人.Value = "";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 176);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 14);
			this.label1.TabIndex = 10171;
			this.label1.Text = "制 作 人";
			// 
			// 制作人名称
			// 
			this.制作人名称.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.制作人名称.IsDataField = true;
			this.制作人名称.Location = new System.Drawing.Point(144, 176);
			this.制作人名称.Modified = false;
			this.制作人名称.MustFill = false;
			this.制作人名称.Name = "制作人名称";
			this.制作人名称.Size = new System.Drawing.Size(88, 21);
			this.制作人名称.SourceUri = "";
			this.制作人名称.TabIndex = 10172;
			this.制作人名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.制作人名称.Value = "";
			// 
			// 制作人
			// 
			this.制作人.CanEdit = true;
			this.制作人.FoundationType = "职员";
			this.制作人.IsDataField = true;
			this.制作人.Location = new System.Drawing.Point(64, 176);
			this.制作人.Modified = true;
			this.制作人.MustFill = true;
			this.制作人.MustSelect = false;
			this.制作人.Name = "制作人";
			this.制作人.ReadOnly = false;
			this.制作人.SelectFilter = " 禁止 = \'N\'";
			this.制作人.Size = new System.Drawing.Size(80, 21);
			this.制作人.SourceUri = "";
			this.制作人.TabIndex = 10170;
			this.制作人.Value = "";
			// 
			// Proof中药标本台账行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(242, 247);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label1,
																		  this.制作人名称,
																		  this.制作人,
																		  this.label7,
																		  this.采集人名称,
																		  this.采集人,
																		  this.label2,
																		  this.采集时间,
																		  this.label6,
																		  this.采集地点,
																		  this.label5,
																		  this.药用部位,
																		  this.label13,
																		  this.label14,
																		  this.名称,
																		  this.编号,
																		  this.label4,
																		  this.行号,
																		  this.生产区域});
			this.Name = "Proof中药标本台账行";
			this.Text = "Proof中药标本台账行";
			this.ResumeLayout(false);

		}
		#endregion

        public override void CloseForm(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // 行号 is hidden and skipped by Tab, so the row index is written here, before
            // base.CloseForm runs.
            this.行号.Text = this.DesRowIndex.ToString();
            base.CloseForm(sender,e);
        }

	}
}
