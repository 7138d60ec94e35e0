/*
 * Input form for one invoice detail row. The document number, product code, name and unit are
 * shown as read-only labels. Quantity, unit price and amount are required number boxes, and the
 * constructor passes them to the base SetArticleCalc. The first two arguments are null because
 * this row has no lookup control.
 */
namespace 结算单据
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using XControls;

	/// <summary>
	/// Proof发票管理行 发票的明细行: 一张应收或应付单据的一个商品行和开票数量
	/// </summary>
	public class Proof发票管理行 : XFormInputRowNQ
	{
		private System.Windows.Forms.Label label1;
		private XControls.XLabel 单据编号;
		private System.Windows.Forms.Label label2;
		private XControls.XLabel 编号;
		private System.Windows.Forms.Label label3;
		private XControls.XLabel 名称;
		private System.Windows.Forms.Label label4;
		private XControls.XLabel 单位;
		private System.Windows.Forms.Label label5;
		private XControls.XNumberBox 数量;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Unit price keeps 4 decimals, while quantity and amount keep 2.
		/// </summary>
		private XControls.XNumberBox 单价;
		private System.Windows.Forms.Label label7;
		private XControls.XNumberBox 金额;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof发票管理行()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// 开票数量, 单价和金额互算
			SetArticleCalc(null, null, this.单价, this.数量, this.金额);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is null unless the designer adds non-visual components, so it is only
				// disposed when present.
				if( components != null )
					components.Dispose();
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
			this.label1 = new System.Windows.Forms.Label();
			this.单据编号 = new XControls.XLabel();
			this.label2 = new System.Windows.Forms.Label();
			this.编号 = new XControls.XLabel();
			this.label3 = new System.Windows.Forms.Label();
			this.名称 = new XControls.XLabel();
			this.label4 = new System.Windows.Forms.Label();
			this.单位 = new XControls.XLabel();
			this.label5 = new System.Windows.Forms.Label();
			this.数量 = new XControls.XNumberBox();
			this.label6 = new System.Windows.Forms.Label();
			this.单价 = new XControls.XNumberBox();
			this.label7 = new System.Windows.Forms.Label();
			this.金额 = new XControls.XNumberBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 14);
			this.label1.TabIndex = 10001;
			this.label1.Text = "单据编号";
			// 
			// 单据编号
			// 
			this.单据编号.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.单据编号.IsDataField = true;
			this.单据编号.Location = new System.Drawing.Point(80, 8);
			this.单据编号.Modified = false;
			this.单据编号.MustFill = false;
			this.单据编号.Name = "单据编号";
			this.单据编号.Size = new System.Drawing.Size(112, 21);
			this.单据编号.SourceUri = "";
			this.单据编号.TabIndex = 10101;
			this.单据编号.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.单据编号.Value = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 35);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 14);
			this.label2.TabIndex = 10002;
			this.label2.Text = "商品编号";
			// 
			// 编号
			// 
			this.编号.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.编号.IsDataField = true;
			this.编号.Location = new System.Drawing.Point(80, 32);
			this.编号.Modified = false;
			this.编号.MustFill = false;
			this.编号.Name = "编号";
			this.编号.Size = new System.Drawing.Size(112, 21);
			this.编号.SourceUri = "";
			this.编号.TabIndex = 10102;
			this.编号.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.编号.Value = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 59);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 14);
			this.label3.TabIndex = 10003;
			this.label3.Text = "商品名称";
			// 
			// 名称
			// 
			this.名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.名称.IsDataField = true;
			this.名称.Location = new System.Drawing.Point(80, 56);
			this.名称.Modified = false;
			this.名称.MustFill = false;
			this.名称.Name = "名称";
			this.名称.Size = new System.Drawing.Size(112, 21);
			this.名称.SourceUri = "";
			this.名称.TabIndex = 10103;
			this.名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.名称.Value = "";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 83);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(24, 14);
			this.label4.TabIndex = 10004;
			this.label4.Text = "单位";
			// 
			// 单位
			// 
			this.单位.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.单位.IsDataField = true;
			this.单位.Location = new System.Drawing.Point(80, 80);
			this.单位.Modified = false;
			this.单位.MustFill = false;
			this.单位.Name = "单位";
			this.单位.Size = new System.Drawing.Size(112, 21);
			this.单位.SourceUri = "";
			this.单位.TabIndex = 10104;
			this.单位.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.单位.Value = "";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 107);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(48, 14);
			this.label5.TabIndex = 10005;
			this.label5.Text = "开票数量";
			// 
			// 数量
			// 
			this.数量.Decimals = 2;
			this.数量.IsDataField = true;
			this.数量.IsNumber = true;
			this.数量.Location = new System.Drawing.Point(80, 104);
			this.数量.MaxLength = 32767;
			this.数量.Modified = false;
			this.数量.Multiline = false;
			this.数量.MustFill = true;
			this.数量.Name = "数量";
			this.数量.ReadOnly = false;
			this.数量.Size = new System.Drawing.Size(112, 21);
			this.数量.SourceUri = "";
			this.数量.TabIndex = 0;
			this.数量.Value = 0m;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 131);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(24, 14);
			this.label6.TabIndex = 10006;
			this.label6.Text = "单价";
			// 
			// 单价
			// 
			this.单价.Decimals = 4;
			this.单价.IsDataField = true;
			this.单价.IsNumber = true;
			this.单价.Location = new System.Drawing.Point(80, 128);
			this.单价.MaxLength = 32767;
			this.单价.Modified = false;
			this.单价.Multiline = false;
			this.单价.MustFill = true;
			this.单价.Name = "单价";
			this.单价.ReadOnly = false;
			this.单价.Size = new System.Drawing.Size(112, 21);
			this.单价.SourceUri = "";
			this.单价.TabIndex = 1;
			this.单价.Value = 0m;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 155);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(24, 14);
			this.label7.TabIndex = 10007;
			this.label7.Text = "金额";
			// 
			// 金额
			// 
			this.金额.Decimals = 2;
			this.金额.IsDataField = true;
			this.金额.IsNumber = true;
			this.金额.Location = new System.Drawing.Point(80, 152);
			this.金额.MaxLength = 32767;
			this.金额.Modified = false;
			this.金额.Multiline = false;
			this.金额.MustFill = true;
			this.金额.Name = "金额";
			this.金额.ReadOnly = false;
			this.金额.Size = new System.Drawing.Size(112, 21);
			this.金额.SourceUri = "";
			this.金额.TabIndex = 2;
			this.金额.Value = 0m;
			// 
			// Proof发票管理行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(208, 224);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.单据编号);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.编号);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.名称);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.单位);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.数量);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.单价);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.金额);
			this.Name = "Proof发票管理行";
			this.Text = "Proof发票管理行";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
