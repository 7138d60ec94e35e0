/*
 * Defines one input row of the near-expiry drug sales-push table as a set of labelled controls.
 * The product code picker fills the name, spec and maker labels and is linked to the unit list.
 * Quantity and batch number must be filled, and the expiry date starts at Global.LogDate. When a
 * product is chosen, ArticleChanged lets the base row react first and then sets the unit to the
 * product's 默认单位 property.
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
	/// 近效期药品催销表行
	/// </summary>
	public class Proof近效期药品催销表行 : XFormInputRowNQ
	{
		private System.Windows.Forms.Label label1;
		private XControls.XFoundation 编号;
		private System.Windows.Forms.Label label2;
		private XControls.XLabel 名称;
		private System.Windows.Forms.Label label3;
		private XControls.XLabel 规格;
		private System.Windows.Forms.Label label4;
		private XControls.XLabel 生产厂商;
		private System.Windows.Forms.Label label5;
		private XControls.XComboBox 单位;
		private System.Windows.Forms.Label label6;
		private XControls.XNumberBox 数量;
		private System.Windows.Forms.Label label7;
		private XControls.XTextBox 批号;
		private System.Windows.Forms.Label label8;
		private XControls.XDateTimePicker 失效期;
		private System.Windows.Forms.Label label9;
		private XControls.XTextBox 存放地点;
		private System.Windows.Forms.Label label10;
		private XControls.XTextBox 催销措施;
		private System.Windows.Forms.Label label11;
		private XControls.XTextBox 备注;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof近效期药品催销表行()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Links the product picker 编号 with the unit list 单位 in the base row and passes null
			// for the other three slots; this runs after InitializeComponent because the controls
			// must exist first.
			this.SetArticleCalc(this.编号, this.单位, null, null, null);
			// Each key pairs a product field name with the label that shows it.
			this.编号.RelatedItems.Add("名称", this.名称);
			this.编号.RelatedItems.Add("规格", this.规格);
			this.编号.RelatedItems.Add("生产厂商", this.生产厂商);
			this.失效期.Value = Global.LogDate;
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
			this.生产厂商 = new XControls.XLabel();
			this.label5 = new System.Windows.Forms.Label();
			this.单位 = new XControls.XComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.数量 = new XControls.XNumberBox();
			this.label7 = new System.Windows.Forms.Label();
			this.批号 = new XControls.XTextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.失效期 = new XControls.XDateTimePicker();
			this.label9 = new System.Windows.Forms.Label();
			this.存放地点 = new XControls.XTextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.催销措施 = new XControls.XTextBox();
			this.label11 = new System.Windows.Forms.Label();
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
			this.label1.Text = "商品编号";
			// 
			// 编号
			// 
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
			this.编号.Size = new System.Drawing.Size(144, 21);
			this.编号.SourceUri = "";
			this.编号.TabIndex = 0;
			this.编号.Value = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 36);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 10002;
			this.label2.Text = "品    名";
			// 
			// 名称
			// 
			this.名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.名称.IsDataField = true;
			this.名称.Location = new System.Drawing.Point(64, 32);
			this.名称.Modified = false;
			this.名称.MustFill = false;
			this.名称.Name = "名称";
			this.名称.Size = new System.Drawing.Size(144, 21);
			this.名称.SourceUri = "";
			this.名称.TabIndex = 10003;
			this.名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.名称.Value = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 60);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 10004;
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
			this.规格.Size = new System.Drawing.Size(144, 21);
			this.规格.SourceUri = "";
			this.规格.TabIndex = 10005;
			this.规格.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.规格.Value = "";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 84);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10006;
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
			this.生产厂商.Size = new System.Drawing.Size(144, 21);
			this.生产厂商.SourceUri = "";
			this.生产厂商.TabIndex = 10007;
			this.生产厂商.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.生产厂商.Value = "";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 108);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 10008;
			this.label5.Text = "单    位";
			// 
			// 单位
			// 
			this.单位.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.单位.IsDataField = true;
			this.单位.Location = new System.Drawing.Point(64, 104);
			this.单位.Modified = false;
			this.单位.MustFill = false;
			this.单位.Name = "单位";
			this.单位.ReadOnly = false;
			this.单位.SelectedIndex = -1;
			this.单位.SelectedItem = null;
			this.单位.Size = new System.Drawing.Size(144, 21);
			this.单位.SourceUri = "";
			this.单位.TabIndex = 1;
			this.单位.Value = "";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 132);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 14);
			this.label6.TabIndex = 10009;
			this.label6.Text = "数    量";
			// 
			// 数量
			// 
			this.数量.Decimals = 2;
			this.数量.IsDataField = true;
			this.数量.IsNumber = true;
			this.数量.Location = new System.Drawing.Point(64, 128);
			this.数量.MaxLength = 32767;
			this.数量.Modified = true;
			this.数量.Multiline = false;
			this.数量.MustFill = true;
			this.数量.Name = "数量";
			this.数量.ReadOnly = false;
			this.数量.Size = new System.Drawing.Size(144, 21);
			this.数量.SourceUri = "";
			this.数量.TabIndex = 2;
			this.数量.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 156);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 14);
			this.label7.TabIndex = 10010;
			this.label7.Text = "批    号";
			// 
			// 批号
			// 
			this.批号.IsDataField = true;
			this.批号.Location = new System.Drawing.Point(64, 152);
			this.批号.MaxLength = 32767;
			this.批号.Modified = false;
			this.批号.Multiline = false;
			this.批号.MustFill = true;
			this.批号.Name = "批号";
			this.批号.ReadOnly = false;
			this.批号.Size = new System.Drawing.Size(144, 21);
			this.批号.SourceUri = "";
			this.批号.TabIndex = 3;
			this.批号.Value = "";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(8, 180);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 10011;
			this.label8.Text = "有效期至";
			// 
			// 失效期
			// 
			this.失效期.CustomFormat = "yyyy-MM-dd";
			this.失效期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Short;
			this.失效期.IsDataField = true;
			this.失效期.Location = new System.Drawing.Point(64, 176);
			this.失效期.Modified = false;
			this.失效期.MustFill = false;
			this.失效期.Name = "失效期";
			this.失效期.ReadOnly = false;
			this.失效期.Size = new System.Drawing.Size(144, 21);
			this.失效期.SourceUri = "";
			this.失效期.TabIndex = 4;
			this.失效期.Value = new System.DateTime(2002, 1, 28, 0, 0, 0, 0);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(8, 204);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(54, 14);
			this.label9.TabIndex = 10012;
			this.label9.Text = "存放地点";
			// 
			// 存放地点
			// 
			this.存放地点.IsDataField = true;
			this.存放地点.Location = new System.Drawing.Point(64, 200);
			this.存放地点.MaxLength = 32767;
			this.存放地点.Modified = false;
			this.存放地点.Multiline = false;
			this.存放地点.MustFill = false;
			this.存放地点.Name = "存放地点";
			this.存放地点.ReadOnly = false;
			this.存放地点.Size = new System.Drawing.Size(144, 21);
			this.存放地点.SourceUri = "";
			this.存放地点.TabIndex = 5;
			this.存放地点.Value = "";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(8, 228);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(54, 14);
			this.label10.TabIndex = 10013;
			this.label10.Text = "催销措施";
			// 
			// 催销措施
			// 
			this.催销措施.IsDataField = true;
			this.催销措施.Location = new System.Drawing.Point(64, 224);
			this.催销措施.MaxLength = 32767;
			this.催销措施.Modified = false;
			this.催销措施.Multiline = false;
			this.催销措施.MustFill = false;
			this.催销措施.Name = "催销措施";
			this.催销措施.ReadOnly = false;
			this.催销措施.Size = new System.Drawing.Size(144, 21);
			this.催销措施.SourceUri = "";
			this.催销措施.TabIndex = 6;
			this.催销措施.Value = "";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(8, 252);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(54, 14);
			this.label11.TabIndex = 10014;
			this.label11.Text = "备    注";
			// 
			// 备注
			// 
			this.备注.IsDataField = true;
			this.备注.Location = new System.Drawing.Point(64, 248);
			this.备注.MaxLength = 32767;
			this.备注.Modified = false;
			this.备注.Multiline = false;
			this.备注.MustFill = false;
			this.备注.Name = "备注";
			this.备注.ReadOnly = false;
			this.备注.Size = new System.Drawing.Size(144, 21);
			this.备注.SourceUri = "";
			this.备注.TabIndex = 7;
			this.备注.Value = "";
			// 
			// Proof近效期药品催销表行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(232, 320);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.备注,
			this.label11,
			this.催销措施,
			this.label10,
			this.存放地点,
			this.label9,
			this.失效期,
			this.label8,
			this.批号,
			this.label7,
			this.数量,
			this.label6,
			this.单位,
			this.label5,
			this.生产厂商,
			this.label4,
			this.规格,
			this.label3,
			this.名称,
			this.label2,
			this.编号,
			this.label1});
			this.Name = "Proof近效期药品催销表行";
			this.Text = "Proof近效期药品催销表行";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 选定商品后, 单位取商品的默认单位
		/// </summary>
		protected override void ArticleChanged(IXControl ctrl)
		{
			// The base call comes first, so the default unit written below is the last value 单位
			// gets here; Convert.ToString turns a null property into an empty string.
			base.ArticleChanged(ctrl);
			this.单位.Value = Convert.ToString(this.编号.Property("默认单位"));
		}

	}
}
