/*
 * A detail-row input form for a stock transfer line that chains its controls so picking one value
 * fills others. The constructor links the article lookup to the quantity logic and to three
 * read-only labels. As the user edits, the article number and unit text are copied into the
 * outbound shelf picker. Choosing an outbound shelf copies its batch number and expiry back into
 * the row, and its unit as well when it has one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using XControls;

namespace 库存单据
{
	/// <summary>
	/// Proof移库单行 的摘要说明。
	/// </summary>
	public class Proof移库单行 : XControls.XFormInputRowNQ
	{
		private System.Windows.Forms.Label label1;
		private XControls.XFoundation 编号;
		private System.Windows.Forms.Label label2;
		private XControls.XLabel 名称;
		private System.Windows.Forms.Label label3;
		private XControls.XLabel 规格;
		private System.Windows.Forms.Label label4;
		private XControls.XLabel 产地;
		private System.Windows.Forms.Label label5;
		private XControls.XComboBox 单位;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Outbound shelf picker; its ArticleNo and ArticleUnit start as null and are set only by
		/// the article and unit handlers below.
		/// </summary>
		private XControls.XShelf 出库货位;
		private System.Windows.Forms.Label label7;
		private XControls.XTextBox 批号;
		private System.Windows.Forms.Label label8;
		private XControls.XValidDate 失效期;
		private System.Windows.Forms.Label label9;
		/// <summary>
		/// The inbound shelf is a plain text box, so it is typed in and no handler fills it.
		/// </summary>
		private XControls.XTextBox 入库货位;
		private System.Windows.Forms.Label label10;
		private XControls.XNumberBox 数量;
		private System.Windows.Forms.Label label11;
		private XControls.XTextBox 说明;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof移库单行()
		{
			//
			// Windows Form 设计器支持所必需的
			//
			InitializeComponent();

			// Called after InitializeComponent because the controls passed in must already exist;
			// null is passed in the second and fourth positions.
			this.SetArticleCalc(this.编号, this.单位, null, this.数量, null);

			// Registers the name, spec and origin labels under these keys as related items of the
			// article lookup.
			this.编号.RelatedItems.Add("名称", 名称);
			this.编号.RelatedItems.Add("规格", 规格);
			this.编号.RelatedItems.Add("产地", 产地);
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
			this.名称 = new XControls.XLabel();
			this.label3 = new System.Windows.Forms.Label();
			this.规格 = new XControls.XLabel();
			this.label4 = new System.Windows.Forms.Label();
			this.产地 = new XControls.XLabel();
			this.label5 = new System.Windows.Forms.Label();
			this.单位 = new XControls.XComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.出库货位 = new XControls.XShelf();
			this.label7 = new System.Windows.Forms.Label();
			this.批号 = new XControls.XTextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.失效期 = new XControls.XValidDate();
			this.label9 = new System.Windows.Forms.Label();
			this.入库货位 = new XControls.XTextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.数量 = new XControls.XNumberBox();
			this.label11 = new System.Windows.Forms.Label();
			this.说明 = new XControls.XTextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 14);
			this.label1.TabIndex = 20;
			this.label1.Text = "商品编号";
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
			this.编号.Size = new System.Drawing.Size(136, 21);
			this.编号.SourceUri = "";
			this.编号.TabIndex = 0;
			this.编号.Value = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(205, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 21;
			this.label2.Text = "商品名称";
			// 
			// 名称
			// 
			this.名称.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.名称.IsDataField = true;
			this.名称.Location = new System.Drawing.Point(264, 8);
			this.名称.Modified = false;
			this.名称.MustFill = false;
			this.名称.Name = "名称";
			this.名称.Size = new System.Drawing.Size(136, 21);
			this.名称.SourceUri = "";
			this.名称.TabIndex = 101;
			this.名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.名称.Value = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 32);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 22;
			this.label3.Text = "规    格";
			// 
			// 规格
			// 
			this.规格.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.规格.IsDataField = true;
			this.规格.Location = new System.Drawing.Point(64, 32);
			this.规格.Modified = false;
			this.规格.MustFill = false;
			this.规格.Name = "规格";
			this.规格.Size = new System.Drawing.Size(136, 21);
			this.规格.SourceUri = "";
			this.规格.TabIndex = 102;
			this.规格.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.规格.Value = "";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(205, 32);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 23;
			this.label4.Text = "产　　地";
			// 
			// 产地
			// 
			this.产地.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.产地.IsDataField = true;
			this.产地.Location = new System.Drawing.Point(264, 32);
			this.产地.Modified = false;
			this.产地.MustFill = false;
			this.产地.Name = "产地";
			this.产地.Size = new System.Drawing.Size(136, 21);
			this.产地.SourceUri = "";
			this.产地.TabIndex = 103;
			this.产地.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.产地.Value = "";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 56);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 24;
			this.label5.Text = "单    位";
			// 
			// 单位
			// 
			this.单位.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.单位.IsDataField = true;
			this.单位.Location = new System.Drawing.Point(64, 56);
			this.单位.Modified = false;
			this.单位.MustFill = true;
			this.单位.Name = "单位";
			this.单位.ReadOnly = false;
			this.单位.SelectedIndex = -1;
			this.单位.SelectedItem = null;
			this.单位.Size = new System.Drawing.Size(136, 21);
			this.单位.SourceUri = "";
			this.单位.TabIndex = 1;
			this.单位.Value = "";
			this.单位.Changed += new ChangedDelegate(this.单位_Changed);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(205, 56);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 14);
			this.label6.TabIndex = 25;
			this.label6.Text = "出库货位";
			// 
			// 出库货位
			// 
			this.出库货位.ArticleNo = null;
			this.出库货位.ArticleUnit = null;
			this.出库货位.CanEdit = true;
			this.出库货位.IsDataField = true;
			this.出库货位.Location = new System.Drawing.Point(264, 56);
			this.出库货位.MastSelect = false;
			this.出库货位.Modified = true;
			this.出库货位.MustFill = true;
			this.出库货位.MustSelect = true;
			this.出库货位.Name = "出库货位";
			this.出库货位.ReadOnly = false;
			this.出库货位.Size = new System.Drawing.Size(136, 21);
			this.出库货位.SourceUri = "";
			this.出库货位.TabIndex = 2;
			this.出库货位.Value = "";
			this.出库货位.Changed += new ChangedDelegate(this.出库货位_Changed);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 80);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 14);
			this.label7.TabIndex = 26;
			this.label7.Text = "批    号";
			// 
			// 批号
			// 
			this.批号.IsDataField = true;
			this.批号.Location = new System.Drawing.Point(64, 80);
			this.批号.MaxLength = 32767;
			this.批号.Modified = false;
			this.批号.Multiline = false;
			this.批号.MustFill = false;
			this.批号.Name = "批号";
			this.批号.ReadOnly = false;
			this.批号.Size = new System.Drawing.Size(136, 21);
			this.批号.SourceUri = "";
			this.批号.TabIndex = 3;
			this.批号.Value = "";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(205, 80);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 27;
			this.label8.Text = "失 效 期";
			// 
			// 失效期
			// 
			this.失效期.IsDataField = true;
			this.失效期.Location = new System.Drawing.Point(264, 80);
			this.失效期.MaxLength = 32767;
			this.失效期.Modified = true;
			this.失效期.Multiline = false;
			this.失效期.MustFill = false;
			this.失效期.Name = "失效期";
			this.失效期.ReadOnly = false;
			this.失效期.Size = new System.Drawing.Size(136, 21);
			this.失效期.SourceUri = "";
			this.失效期.TabIndex = 4;
			this.失效期.Value = "9999-01-01";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(8, 104);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(54, 14);
			this.label9.TabIndex = 28;
			this.label9.Text = "入库货位";
			// 
			// 入库货位
			// 
			this.入库货位.IsDataField = true;
			this.入库货位.Location = new System.Drawing.Point(64, 104);
			this.入库货位.MaxLength = 32767;
			this.入库货位.Modified = false;
			this.入库货位.Multiline = false;
			this.入库货位.MustFill = true;
			this.入库货位.Name = "入库货位";
			this.入库货位.ReadOnly = false;
			this.入库货位.Size = new System.Drawing.Size(136, 21);
			this.入库货位.SourceUri = "";
			this.入库货位.TabIndex = 5;
			this.入库货位.Value = "";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(205, 104);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(54, 14);
			this.label10.TabIndex = 29;
			this.label10.Text = "数    量";
			// 
			// 数量
			// 
			this.数量.Decimals = 2;
			this.数量.IsDataField = true;
			this.数量.IsNumber = true;
			this.数量.Location = new System.Drawing.Point(264, 104);
			this.数量.MaxLength = 32767;
			this.数量.Modified = true;
			this.数量.Multiline = false;
			this.数量.MustFill = true;
			this.数量.Name = "数量";
			this.数量.ReadOnly = false;
			this.数量.Size = new System.Drawing.Size(136, 21);
			this.数量.SourceUri = "";
			this.数量.TabIndex = 6;
			this.数量.Value = new System.Decimal(new int[] {
												   0,
												   0,
												   0,
												   0
												   });
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(8, 128);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(54, 14);
			this.label11.TabIndex = 30;
			this.label11.Text = "说    明";
			// 
			// 说明
			// 
			this.说明.IsDataField = true;
			this.说明.Location = new System.Drawing.Point(64, 128);
			this.说明.MaxLength = 32767;
			this.说明.Modified = false;
			this.说明.Multiline = false;
			this.说明.MustFill = false;
			this.说明.Name = "说明";
			this.说明.ReadOnly = false;
			this.说明.Size = new System.Drawing.Size(136, 21);
			this.说明.SourceUri = "";
			this.说明.TabIndex = 7;
			this.说明.Value = "";
			// 
			// Proof移库单行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(402, 191);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																	  this.label1,
																	  this.label2,
																	  this.label3,
																	  this.label4,
																	  this.label5,
																	  this.label6,
																	  this.label7,
																	  this.label8,
																	  this.label9,
																	  this.label10,
																	  this.label11,
																	  this.说明,
																	  this.数量,
																	  this.入库货位,
																	  this.失效期,
																	  this.批号,
																	  this.出库货位,
																	  this.单位,
																	  this.产地,
																	  this.规格,
																	  this.名称,
																	  this.编号});
			this.Name = "Proof移库单行";
			this.Text = "Proof移库单行";
			this.ResumeLayout(false);

		}
		#endregion

		// 商品改变时，同步货位控件的商品编号
		protected override void ArticleChanged(IXControl ctrl)
		{
			base.ArticleChanged(ctrl);
			// The base handling runs before the shelf picker is given the current article number
			// as a string.
			this.出库货位.ArticleNo = this.编号.Value.ToString();
		}

		private void 单位_Changed(IXControl ctrl)
		{
			// Copies the displayed Text of the unit combo, not its Value.
			this.出库货位.ArticleUnit = this.单位.Text;
		}

		// 选中的货位带出批号、失效期和库存的单位
		private void 出库货位_Changed(IXControl ctrl)
		{
			this.批号.Value = this.出库货位.Property("批号");
			this.失效期.Value = this.出库货位.Property("失效期");
			// Batch and expiry are always overwritten, but the unit changes only when the shelf's
			// unit is non-empty, so a shelf with no unit leaves the user's choice in place.
			if (this.出库货位.PropertyString("单位") != "")
				this.单位.Value = this.出库货位.Property("单位");
		}
	}
}
