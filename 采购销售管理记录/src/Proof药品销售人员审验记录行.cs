/*
 * Builds a fixed-layout row of labelled input fields: a date, two staff lookups each paired with a
 * name box, and text boxes for unit, ID number, authorisation, licence, business licence, sales
 * items and remarks. After the designer layout, the constructor attaches each lookup to its
 * display controls through RelatedItems.
 */
#pragma warning disable 0168

using System;
using System.Windows.Forms;
using System.Drawing;

namespace 采购销售管理记录
{
	/// <summary>
	/// Proof药品销售人员审验记录行 的摘要说明。
	/// </summary>
	public class Proof药品销售人员审验记录行 : XControls.XFormInputRowNQ
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label lable;
		private XControls.XDateTimePicker 日期;
		private XControls.XFoundation 审查人;
		private XControls.XLabel 审查人名称;
		private XControls.XFoundation 姓名;
		private XControls.XLabel 名称;
		private XControls.XTextBox 身份证号;
		private XControls.XTextBox 委托授权书;
		private XControls.XTextBox 营业执照;
		private XControls.XTextBox 销售品种;
		private XControls.XTextBox 备注;
		private System.Windows.Forms.Label lable0;
		private XControls.XTextBox 单位;
		private System.Windows.Forms.Label lable5;
		private XControls.XTextBox 许可证;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof药品销售人员审验记录行()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// The ID box is read-only and out of the tab order, so users do not type into it; it
			// is registered here under the key 身份证号码.
			姓名.RelatedItems.Add("名称", this.名称);
			姓名.RelatedItems.Add("身份证号码", this.身份证号);

			// The reviewer lookup gets only a name link and no ID field.
			审查人.RelatedItems.Add("名称", this.审查人名称);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is released only when disposing is true, but the base call runs in
			// both cases.
			if( disposing )
			{
				if(components != null)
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lable0 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lable5 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.lable = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.日期 = new XControls.XDateTimePicker();
			this.审查人 = new XControls.XFoundation();
			this.审查人名称 = new XControls.XLabel();
			this.姓名 = new XControls.XFoundation();
			this.名称 = new XControls.XLabel();
			this.身份证号 = new XControls.XTextBox();
			this.委托授权书 = new XControls.XTextBox();
			this.许可证 = new XControls.XTextBox();
			this.营业执照 = new XControls.XTextBox();
			this.销售品种 = new XControls.XTextBox();
			this.备注 = new XControls.XTextBox();
			this.单位 = new XControls.XTextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 14);
			this.label1.TabIndex = 10001;
			this.label1.Text = "日    期";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 10002;
			this.label2.Text = "姓    名";
			// 
			// lable0
			// 
			this.lable0.AutoSize = true;
			this.lable0.Location = new System.Drawing.Point(8, 56);
			this.lable0.Name = "lable0";
			this.lable0.Size = new System.Drawing.Size(54, 14);
			this.lable0.TabIndex = 10003;
			this.lable0.Text = "单    位";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 80);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10004;
			this.label4.Text = "身份证号";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(0, 104);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(66, 14);
			this.label5.TabIndex = 10005;
			this.label5.Text = "委托授权书";
			// 
			// lable5
			// 
			this.lable5.AutoSize = true;
			this.lable5.Location = new System.Drawing.Point(8, 128);
			this.lable5.Name = "lable5";
			this.lable5.Size = new System.Drawing.Size(54, 14);
			this.lable5.TabIndex = 10006;
			this.lable5.Text = "许 可 证";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 152);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 14);
			this.label7.TabIndex = 10007;
			this.label7.Text = "营业执照";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(8, 176);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 10008;
			this.label8.Text = "销售品种";
			// 
			// lable
			// 
			this.lable.AutoSize = true;
			this.lable.Location = new System.Drawing.Point(8, 200);
			this.lable.Name = "lable";
			this.lable.Size = new System.Drawing.Size(54, 14);
			this.lable.TabIndex = 10009;
			this.lable.Text = "审 查 人";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(8, 224);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(54, 14);
			this.label10.TabIndex = 10010;
			this.label10.Text = "备    注";
			// 
			// 日期
			// 
			this.日期.IsDataField = true;
			this.日期.Location = new System.Drawing.Point(64, 8);
			this.日期.Modified = false;
			this.日期.MustFill = false;
			this.日期.Name = "日期";
			this.日期.ReadOnly = false;
			this.日期.Size = new System.Drawing.Size(144, 21);
			this.日期.SourceUri = "";
			this.日期.TabIndex = 0;
			this.日期.Value = new System.DateTime(2002, 1, 28, 0, 0, 0, 0);
			// 
			// 审查人
			// 
			this.审查人.CanEdit = true;
			this.审查人.FoundationType = "职员";
			this.审查人.IsDataField = true;
			this.审查人.Location = new System.Drawing.Point(64, 200);
			this.审查人.Modified = true;
			this.审查人.MustFill = true;
			this.审查人.MustSelect = false;
			this.审查人.Name = "审查人";
			this.审查人.ReadOnly = false;
			this.审查人.Size = new System.Drawing.Size(56, 21);
			this.审查人.SourceUri = "";
			this.审查人.TabIndex = 8;
			this.审查人.Value = "";
			// 
			// 审查人名称
			// 
			this.审查人名称.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.审查人名称.IsDataField = true;
			this.审查人名称.Location = new System.Drawing.Point(120, 200);
			this.审查人名称.Modified = false;
			this.审查人名称.MustFill = false;
			this.审查人名称.Name = "审查人名称";
			this.审查人名称.Size = new System.Drawing.Size(88, 21);
			this.审查人名称.SourceUri = "";
			this.审查人名称.TabIndex = 10014;
			this.审查人名称.Value = "";
			// 
			// 姓名
			// 
			this.姓名.CanEdit = true;
			this.姓名.FoundationType = "职员";
			this.姓名.IsDataField = true;
			this.姓名.Location = new System.Drawing.Point(64, 32);
			this.姓名.Modified = true;
			this.姓名.MustFill = true;
			this.姓名.MustSelect = false;
			this.姓名.Name = "姓名";
			this.姓名.ReadOnly = false;
			this.姓名.Size = new System.Drawing.Size(56, 21);
			this.姓名.SourceUri = "";
			this.姓名.TabIndex = 1;
			this.姓名.Value = "";
			// 
			// 名称
			// 
			this.名称.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.名称.IsDataField = true;
			this.名称.Location = new System.Drawing.Point(120, 32);
			this.名称.Modified = false;
			this.名称.MustFill = false;
			this.名称.Name = "名称";
			this.名称.Size = new System.Drawing.Size(88, 21);
			this.名称.SourceUri = "";
			this.名称.TabIndex = 10016;
			this.名称.Value = "";
			// 
			// 身份证号
			// 
			this.身份证号.IsDataField = true;
			this.身份证号.Location = new System.Drawing.Point(64, 80);
			this.身份证号.MaxLength = 32767;
			this.身份证号.Modified = false;
			this.身份证号.Multiline = false;
			this.身份证号.MustFill = false;
			this.身份证号.Name = "身份证号";
			this.身份证号.ReadOnly = true;
			this.身份证号.Size = new System.Drawing.Size(144, 21);
			this.身份证号.SourceUri = "";
			this.身份证号.TabIndex = 3;
			this.身份证号.TabStop = false;
			this.身份证号.Value = "";
			// 
			// 委托授权书
			// 
			this.委托授权书.IsDataField = true;
			this.委托授权书.Location = new System.Drawing.Point(64, 104);
			this.委托授权书.MaxLength = 32767;
			this.委托授权书.Modified = false;
			this.委托授权书.Multiline = false;
			this.委托授权书.MustFill = true;
			this.委托授权书.Name = "委托授权书";
			this.委托授权书.ReadOnly = false;
			this.委托授权书.Size = new System.Drawing.Size(144, 21);
			this.委托授权书.SourceUri = "";
			this.委托授权书.TabIndex = 4;
			this.委托授权书.Value = "";
			// 
			// 许可证
			// 
			this.许可证.IsDataField = true;
			this.许可证.Location = new System.Drawing.Point(64, 128);
			this.许可证.MaxLength = 32767;
			this.许可证.Modified = false;
			this.许可证.Multiline = false;
			this.许可证.MustFill = true;
			this.许可证.Name = "许可证";
			this.许可证.ReadOnly = false;
			this.许可证.Size = new System.Drawing.Size(144, 21);
			this.许可证.SourceUri = "";
			this.许可证.TabIndex = 5;
			this.许可证.Value = "";
			// 
			// 营业执照
			// 
			this.营业执照.IsDataField = true;
			this.营业执照.Location = new System.Drawing.Point(64, 152);
			this.营业执照.MaxLength = 32767;
			this.营业执照.Modified = false;
			this.营业执照.Multiline = false;
			this.营业执照.MustFill = true;
			this.营业执照.Name = "营业执照";
			this.营业执照.ReadOnly = false;
			this.营业执照.Size = new System.Drawing.Size(144, 21);
			this.营业执照.SourceUri = "";
			this.营业执照.TabIndex = 6;
			this.营业执照.Value = "";
			// 
			// 销售品种
			// 
			this.销售品种.IsDataField = true;
			this.销售品种.Location = new System.Drawing.Point(64, 176);
			this.销售品种.MaxLength = 32767;
			this.销售品种.Modified = false;
			this.销售品种.Multiline = false;
			this.销售品种.MustFill = true;
			this.销售品种.Name = "销售品种";
			this.销售品种.ReadOnly = false;
			this.销售品种.Size = new System.Drawing.Size(144, 21);
			this.销售品种.SourceUri = "";
			this.销售品种.TabIndex = 7;
			this.销售品种.Value = "";
			// 
			// 备注
			// 
			this.备注.IsDataField = true;
			this.备注.Location = new System.Drawing.Point(64, 224);
			this.备注.MaxLength = 32767;
			this.备注.Modified = false;
			this.备注.Multiline = false;
			this.备注.MustFill = false;
			this.备注.Name = "备注";
			this.备注.ReadOnly = false;
			this.备注.Size = new System.Drawing.Size(144, 21);
			this.备注.SourceUri = "";
			this.备注.TabIndex = 9;
			this.备注.Value = "";
			// 
			// 单位
			// 
			this.单位.IsDataField = true;
			this.单位.Location = new System.Drawing.Point(64, 56);
			this.单位.MaxLength = 32767;
			this.单位.Modified = false;
			this.单位.Multiline = false;
			this.单位.MustFill = true;
			this.单位.Name = "单位";
			this.单位.ReadOnly = false;
			this.单位.Size = new System.Drawing.Size(144, 21);
			this.单位.SourceUri = "";
			this.单位.TabIndex = 2;
			this.单位.Value = "";
			// 
			// Proof药品销售人员审验记录行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(218, 295);
			this.Controls.Add(this.单位);
			this.Controls.Add(this.备注);
			this.Controls.Add(this.销售品种);
			this.Controls.Add(this.营业执照);
			this.Controls.Add(this.许可证);
			this.Controls.Add(this.委托授权书);
			this.Controls.Add(this.身份证号);
			this.Controls.Add(this.名称);
			this.Controls.Add(this.姓名);
			this.Controls.Add(this.审查人名称);
			this.Controls.Add(this.审查人);
			this.Controls.Add(this.日期);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.lable);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.lable5);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lable0);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "Proof药品销售人员审验记录行";
			this.Text = "Proof药品销售人员审验记录行";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
