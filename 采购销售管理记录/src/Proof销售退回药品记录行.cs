/*
 * Defines a row-entry form for one sales-return line. Most fields are read-only labels or locked
 * boxes, so only 退货原因, 处理结果 and 备注 take typing. The constructor links the hidden 编号 lookup to the
 * price and amount controls and to the labels it fills.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using XControls;

namespace 采购销售管理记录
{
	/// <summary>
	/// Proof销售退回药品记录行 的摘要说明。
	/// </summary>
	public class Proof销售退回药品记录行 : XControls.XFormInputRowNQ
	{
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private XControls.XTextBox 处理结果;
		private XControls.XTextBox 退货原因;
		private XControls.XNumberBox 数量;
		private XControls.XComboBox 单位;
		private XControls.XLabel 规格;
		private XControls.XTextBox 备注;
		private System.Windows.Forms.Label label19;
		private XControls.XLabel 通用名;
		private System.Windows.Forms.Label label12;
		private XControls.XLabel 剂型;
		private System.Windows.Forms.Label label17;
		private XControls.XLabel 商品名称;
		private XControls.XFoundation 编号;
		private XControls.XLabel 退货单位;
		private XControls.XDateTimePicker 退货日期;
		private XControls.XLabel 批号;
		private System.Windows.Forms.Label label18;
		private XControls.XNumberBox 单价;
		private System.Windows.Forms.Label label20;
		private XControls.XNumberBox 金额;
		private XControls.XLabel 源单ID;
		private System.ComponentModel.Container components = null;

		public Proof销售退回药品记录行()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// Passes these five controls to the base class's article calculation; this must run
			// after InitializeComponent, because the fields are null before it.
			base.SetArticleCalc(编号 , 单位 , 单价 , 数量 , 金额); 
			// These keyed entries tie the visible labels to the hidden 编号 control, which sits at
			// the same location as 商品名称.
			编号.RelatedItems.Add("名称" , 商品名称);
			编号.RelatedItems.Add("规格" , 规格);
			编号.RelatedItems.Add("通用名" , 通用名);
			编号.RelatedItems.Add("剂型" , 剂型);
		}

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

		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.处理结果 = new XControls.XTextBox();
			this.退货原因 = new XControls.XTextBox();
			this.数量 = new XControls.XNumberBox();
			this.单位 = new XControls.XComboBox();
			this.规格 = new XControls.XLabel();
			this.商品名称 = new XControls.XLabel();
			this.编号 = new XControls.XFoundation();
			this.退货单位 = new XControls.XLabel();
			this.退货日期 = new XControls.XDateTimePicker();
			this.备注 = new XControls.XTextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.通用名 = new XControls.XLabel();
			this.label12 = new System.Windows.Forms.Label();
			this.剂型 = new XControls.XLabel();
			this.label17 = new System.Windows.Forms.Label();
			this.批号 = new XControls.XLabel();
			this.label18 = new System.Windows.Forms.Label();
			this.单价 = new XControls.XNumberBox();
			this.label20 = new System.Windows.Forms.Label();
			this.金额 = new XControls.XNumberBox();
			this.源单ID = new XControls.XLabel();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(208, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 1;
			this.label2.Text = "退货单位";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 32);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 2;
			this.label3.Text = "商品名称";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(208, 56);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 3;
			this.label4.Text = "规    格";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 80);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 4;
			this.label5.Text = "单    位";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 104);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 14);
			this.label6.TabIndex = 5;
			this.label6.Text = "数    量";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(208, 80);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 7;
			this.label8.Text = "批    号";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(8, 152);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(54, 14);
			this.label10.TabIndex = 9;
			this.label10.Text = "处理结果";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(208, 128);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(54, 14);
			this.label13.TabIndex = 12;
			this.label13.Text = "退货原因";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(208, 152);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(54, 14);
			this.label14.TabIndex = 13;
			this.label14.Text = "备    注";
			// 
			// 处理结果
			// 
			this.处理结果.IsDataField = true;
			this.处理结果.Location = new System.Drawing.Point(64, 152);
			this.处理结果.MaxLength = 32767;
			this.处理结果.Modified = false;
			this.处理结果.Multiline = false;
			this.处理结果.MustFill = false;
			this.处理结果.Name = "处理结果";
			this.处理结果.ReadOnly = false;
			this.处理结果.Size = new System.Drawing.Size(136, 21);
			this.处理结果.SourceUri = "";
			this.处理结果.TabIndex = 1;
			this.处理结果.Value = "";
			// 
			// 退货原因
			// 
			this.退货原因.IsDataField = true;
			this.退货原因.Location = new System.Drawing.Point(264, 128);
			this.退货原因.MaxLength = 32767;
			this.退货原因.Modified = false;
			this.退货原因.Multiline = false;
			this.退货原因.MustFill = false;
			this.退货原因.Name = "退货原因";
			this.退货原因.ReadOnly = false;
			this.退货原因.Size = new System.Drawing.Size(136, 21);
			this.退货原因.SourceUri = "";
			this.退货原因.TabIndex = 0;
			this.退货原因.Value = "";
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
			this.数量.MustFill = false;
			this.数量.Name = "数量";
			this.数量.ReadOnly = true;
			this.数量.Size = new System.Drawing.Size(136, 21);
			this.数量.SourceUri = "";
			this.数量.TabIndex = 10038;
			this.数量.TabStop = false;
			this.数量.Value = new decimal(0);
			// 
			// 单位
			// 
			this.单位.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.单位.IsDataField = true;
			this.单位.Location = new System.Drawing.Point(64, 80);
			this.单位.Modified = false;
			this.单位.MustFill = false;
			this.单位.Name = "单位";
			this.单位.ReadOnly = true;
			this.单位.SelectedIndex = -1;
			this.单位.SelectedItem = null;
			this.单位.Size = new System.Drawing.Size(136, 21);
			this.单位.SourceUri = "";
			this.单位.TabIndex = 10037;
			this.单位.TabStop = false;
			this.单位.Value = "";
			// 
			// 规格
			// 
			this.规格.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.规格.IsDataField = true;
			this.规格.Location = new System.Drawing.Point(264, 56);
			this.规格.Modified = false;
			this.规格.MustFill = false;
			this.规格.Name = "规格";
			this.规格.Size = new System.Drawing.Size(136, 21);
			this.规格.SourceUri = "";
			this.规格.TabIndex = 10036;
			this.规格.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.规格.Value = "";
			// 
			// 商品名称
			// 
			this.商品名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.商品名称.IsDataField = true;
			this.商品名称.Location = new System.Drawing.Point(64, 32);
			this.商品名称.Modified = false;
			this.商品名称.MustFill = false;
			this.商品名称.Name = "商品名称";
			this.商品名称.Size = new System.Drawing.Size(136, 21);
			this.商品名称.SourceUri = "";
			this.商品名称.TabIndex = 10035;
			this.商品名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.商品名称.Value = "";
			// 
			// 编号
			// 
			this.编号.CanEdit = true;
			this.编号.FoundationType = "商品";
			this.编号.IsDataField = true;
			this.编号.Location = new System.Drawing.Point(64, 32);
			this.编号.Modified = true;
			this.编号.MustFill = false;
			this.编号.MustSelect = false;
			this.编号.Name = "编号";
			this.编号.ReadOnly = true;
			this.编号.SelectFilter = " 禁止 = 'N'";
			this.编号.Size = new System.Drawing.Size(48, 21);
			this.编号.SourceUri = "";
			this.编号.TabIndex = 10034;
			this.编号.TabStop = false;
			this.编号.Value = "";
			this.编号.Visible = false;
			// 
			// 退货单位
			// 
			this.退货单位.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.退货单位.IsDataField = true;
			this.退货单位.Location = new System.Drawing.Point(264, 8);
			this.退货单位.Modified = false;
			this.退货单位.MustFill = false;
			this.退货单位.Name = "退货单位";
			this.退货单位.Size = new System.Drawing.Size(136, 21);
			this.退货单位.SourceUri = "";
			this.退货单位.TabIndex = 10033;
			this.退货单位.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.退货单位.Value = "";
			// 
			// 退货日期
			// 
			this.退货日期.CustomFormat = "yyyy-MM-dd";
			this.退货日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Short;
			this.退货日期.IsDataField = true;
			this.退货日期.Location = new System.Drawing.Point(64, 8);
			this.退货日期.Modified = false;
			this.退货日期.MustFill = false;
			this.退货日期.Name = "退货日期";
			this.退货日期.ReadOnly = true;
			this.退货日期.Size = new System.Drawing.Size(136, 21);
			this.退货日期.SourceUri = "";
			this.退货日期.TabIndex = 10031;
			this.退货日期.TabStop = false;
			this.退货日期.Value = new System.DateTime(2002, 2, 26, 0, 0, 0, 0);
			// 
			// 备注
			// 
			this.备注.IsDataField = true;
			this.备注.Location = new System.Drawing.Point(264, 152);
			this.备注.MaxLength = 32767;
			this.备注.Modified = false;
			this.备注.Multiline = false;
			this.备注.MustFill = false;
			this.备注.Name = "备注";
			this.备注.ReadOnly = false;
			this.备注.Size = new System.Drawing.Size(136, 21);
			this.备注.SourceUri = "";
			this.备注.TabIndex = 2;
			this.备注.Value = "";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(208, 32);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(54, 14);
			this.label19.TabIndex = 10067;
			this.label19.Text = "通 用 名";
			// 
			// 通用名
			// 
			this.通用名.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.通用名.IsDataField = true;
			this.通用名.Location = new System.Drawing.Point(264, 32);
			this.通用名.Modified = false;
			this.通用名.MustFill = false;
			this.通用名.Name = "通用名";
			this.通用名.Size = new System.Drawing.Size(136, 21);
			this.通用名.SourceUri = "";
			this.通用名.TabIndex = 10068;
			this.通用名.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.通用名.Value = "";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(8, 8);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(54, 14);
			this.label12.TabIndex = 11;
			this.label12.Text = "退货日期";
			// 
			// 剂型
			// 
			this.剂型.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.剂型.IsDataField = true;
			this.剂型.Location = new System.Drawing.Point(64, 56);
			this.剂型.Modified = false;
			this.剂型.MustFill = false;
			this.剂型.Name = "剂型";
			this.剂型.Size = new System.Drawing.Size(136, 21);
			this.剂型.SourceUri = "";
			this.剂型.TabIndex = 10129;
			this.剂型.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.剂型.Value = "";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(8, 56);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(54, 14);
			this.label17.TabIndex = 10128;
			this.label17.Text = "剂    型";
			// 
			// 批号
			// 
			this.批号.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.批号.IsDataField = true;
			this.批号.Location = new System.Drawing.Point(264, 80);
			this.批号.Modified = false;
			this.批号.MustFill = false;
			this.批号.Name = "批号";
			this.批号.Size = new System.Drawing.Size(136, 21);
			this.批号.SourceUri = "";
			this.批号.TabIndex = 10132;
			this.批号.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.批号.Value = "";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(208, 104);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(54, 14);
			this.label18.TabIndex = 10133;
			this.label18.Text = "单    价";
			// 
			// 单价
			// 
			this.单价.Decimals = 4;
			this.单价.IsDataField = true;
			this.单价.IsNumber = true;
			this.单价.Location = new System.Drawing.Point(264, 104);
			this.单价.MaxLength = 32767;
			this.单价.Modified = true;
			this.单价.Multiline = false;
			this.单价.MustFill = false;
			this.单价.Name = "单价";
			this.单价.ReadOnly = true;
			this.单价.Size = new System.Drawing.Size(136, 21);
			this.单价.SourceUri = "";
			this.单价.TabIndex = 10134;
			this.单价.TabStop = false;
			this.单价.Value = new decimal(0);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(8, 128);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(54, 14);
			this.label20.TabIndex = 10135;
			this.label20.Text = "金额合计";
			// 
			// 金额
			// 
			this.金额.Decimals = 2;
			this.金额.IsDataField = true;
			this.金额.IsNumber = true;
			this.金额.Location = new System.Drawing.Point(64, 128);
			this.金额.MaxLength = 32767;
			this.金额.Modified = true;
			this.金额.Multiline = false;
			this.金额.MustFill = false;
			this.金额.Name = "金额";
			this.金额.ReadOnly = true;
			this.金额.Size = new System.Drawing.Size(136, 21);
			this.金额.SourceUri = "";
			this.金额.TabIndex = 10136;
			this.金额.TabStop = false;
			this.金额.Value = new decimal(0);
			// 
			// 源单ID
			// 
			this.源单ID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.源单ID.IsDataField = true;
			this.源单ID.Location = new System.Drawing.Point(208, 184);
			this.源单ID.Modified = false;
			this.源单ID.MustFill = false;
			this.源单ID.Name = "源单ID";
			this.源单ID.Size = new System.Drawing.Size(32, 21);
			this.源单ID.SourceUri = "";
			this.源单ID.TabIndex = 10137;
			this.源单ID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.源单ID.Value = "";
			this.源单ID.Visible = false;
			// 
			// Proof销售退回药品记录行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(410, 215);
			this.Controls.Add(this.源单ID);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.金额);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.单价);
			this.Controls.Add(this.批号);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.剂型);
			this.Controls.Add(this.通用名);
			this.Controls.Add(this.备注);
			this.Controls.Add(this.处理结果);
			this.Controls.Add(this.退货原因);
			this.Controls.Add(this.数量);
			this.Controls.Add(this.单位);
			this.Controls.Add(this.规格);
			this.Controls.Add(this.商品名称);
			this.Controls.Add(this.编号);
			this.Controls.Add(this.退货单位);
			this.Controls.Add(this.退货日期);
			this.Name = "Proof销售退回药品记录行";
			this.Text = "Proof销售退回药品记录行";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
