/*
 * Lays out one data-entry row on the XFormInputRowNQ base, with twelve labels and thirteen X
 * controls, each flagged IsDataField. The constructor builds the controls and then links 品名 to 单位
 * and to three display controls, so that picking a product fills those controls and resets 单位.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using XControls;

namespace 台帐人事其它管理记录
{
	/// <summary>
	/// Proof未退货药品行
	/// </summary>
	public class Proof未退货药品台账行 : XFormInputRowNQ
	{
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label7;
		private Label label8;
		private Label label9;
		private Label label10;
		private Label label12;
		private Label label13;
		private XDateTimePicker 日期;
		/// <summary>
		/// Required lookup of type 商品 whose choices are limited by the filter 禁止 = 'N'.
		/// </summary>
		private XFoundation 品名;
		private XLabel 品名名称;
		private XLabel 规格;
		/// <summary>
		/// DropDownList style, so only listed units can be chosen, and it starts with nothing
		/// selected.
		/// </summary>
		private XComboBox 单位;
		/// <summary>
		/// Required, shows two decimal places and starts at zero.
		/// </summary>
		private XNumberBox 件数;
		private XTextBox 备注;
		private XTextBox 处理结果;
		private XTextBox 质量验收结果;
		private XTextBox 退货原因;
		private XTextBox 生产批号;
		private XTextBox 生产企业;
		private XControls.XDateTimePicker 经办日期;

		/// <summary>
		/// 必要的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof未退货药品台账行()
		{
			// Must run before the wiring below, because SetArticleCalc and RelatedItems use the 品名
			// and 单位 instances created here and would otherwise receive null.
			InitializeComponent();
			// Registers 品名 and 单位 with the base so that choosing a product triggers ArticleChanged
			// below; the remaining slots are left null.
			this.SetArticleCalc(this.品名, this.单位, null, null, null);
			// Keys are the product properties copied into each related control when a product is
			// picked; 生产企业 is read-only and filled only this way.
			this.品名.RelatedItems.Add("名称",this.品名名称);
			this.品名.RelatedItems.Add("生产厂商",this.生产企业);
			this.品名.RelatedItems.Add("规格",this.规格);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal, while the base call runs
			// in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.日期 = new XControls.XDateTimePicker();
			this.品名 = new XControls.XFoundation();
			this.品名名称 = new XControls.XLabel();
			this.规格 = new XControls.XLabel();
			this.单位 = new XControls.XComboBox();
			this.件数 = new XControls.XNumberBox();
			this.备注 = new XControls.XTextBox();
			this.处理结果 = new XControls.XTextBox();
			this.质量验收结果 = new XControls.XTextBox();
			this.退货原因 = new XControls.XTextBox();
			this.生产批号 = new XControls.XTextBox();
			this.生产企业 = new XControls.XTextBox();
			this.经办日期 = new XControls.XDateTimePicker();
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
			this.label2.Text = "品    名";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 10003;
			this.label3.Text = "单    位";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 128);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10004;
			this.label4.Text = "件    数";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 104);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 10005;
			this.label5.Text = "生产批号";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 176);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 14);
			this.label6.TabIndex = 10006;
			this.label6.Text = "退货原因";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(0, 200);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(79, 14);
			this.label7.TabIndex = 10007;
			this.label7.Text = "质量验收结果";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(8, 248);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 10008;
			this.label8.Text = "处理结果";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(8, 224);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(54, 14);
			this.label9.TabIndex = 10009;
			this.label9.Text = "经办日期";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(8, 272);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(54, 14);
			this.label10.TabIndex = 10010;
			this.label10.Text = "备    注";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(8, 56);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(54, 14);
			this.label12.TabIndex = 10012;
			this.label12.Text = "规    格";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(8, 152);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(54, 14);
			this.label13.TabIndex = 10013;
			this.label13.Text = "生产企业";
			// 
			// 日期
			// 
			this.日期.IsDataField = true;
			this.日期.Location = new System.Drawing.Point(80, 8);
			this.日期.Modified = false;
			this.日期.MustFill = false;
			this.日期.Name = "日期";
			this.日期.ReadOnly = false;
			this.日期.Size = new System.Drawing.Size(144, 21);
			this.日期.SourceUri = "";
			this.日期.TabIndex = 0;
			this.日期.Value = new System.DateTime(2002, 1, 30, 0, 0, 0, 0);
			// 
			// 品名
			// 
			this.品名.CanEdit = true;
			this.品名.FoundationType = "商品";
			this.品名.IsDataField = true;
			this.品名.Location = new System.Drawing.Point(80, 32);
			this.品名.Modified = true;
			this.品名.MustFill = true;
			this.品名.MustSelect = false;
			this.品名.Name = "品名";
			this.品名.ReadOnly = false;
			this.品名.SelectFilter = " 禁止 = 'N'";
			this.品名.Size = new System.Drawing.Size(48, 21);
			this.品名.SourceUri = "";
			this.品名.TabIndex = 1;
			this.品名.Value = "";
			// 
			// 品名名称
			// 
			this.品名名称.BorderStyle = BorderStyle.Fixed3D;
			this.品名名称.IsDataField = true;
			this.品名名称.Location = new System.Drawing.Point(128, 32);
			this.品名名称.Modified = false;
			this.品名名称.MustFill = false;
			this.品名名称.Name = "品名名称";
			this.品名名称.Size = new System.Drawing.Size(96, 21);
			this.品名名称.SourceUri = "";
			this.品名名称.TabIndex = 10016;
			this.品名名称.TextAlign = ContentAlignment.MiddleLeft;
			this.品名名称.Value = "";
			// 
			// 规格
			// 
			this.规格.BorderStyle = BorderStyle.Fixed3D;
			this.规格.IsDataField = true;
			this.规格.Location = new System.Drawing.Point(80, 56);
			this.规格.Modified = false;
			this.规格.MustFill = false;
			this.规格.Name = "规格";
			this.规格.Size = new System.Drawing.Size(144, 21);
			this.规格.SourceUri = "";
			this.规格.TabIndex = 10017;
			this.规格.TextAlign = ContentAlignment.MiddleLeft;
			this.规格.Value = "";
			// 
			// 单位
			// 
			this.单位.DropDownStyle = ComboBoxStyle.DropDownList;
			this.单位.IsDataField = true;
			this.单位.Location = new System.Drawing.Point(80, 80);
			this.单位.Modified = false;
			this.单位.MustFill = false;
			this.单位.Name = "单位";
			this.单位.ReadOnly = false;
			this.单位.SelectedIndex = -1;
			this.单位.SelectedItem = null;
			this.单位.Size = new System.Drawing.Size(144, 21);
			this.单位.SourceUri = "";
			this.单位.TabIndex = 2;
			this.单位.Value = "";
			// 
			// 件数
			// 
			this.件数.Decimals = 2;
			this.件数.IsDataField = true;
			this.件数.IsNumber = true;
			this.件数.Location = new System.Drawing.Point(80, 128);
			this.件数.MaxLength = 32767;
			this.件数.Modified = true;
			this.件数.Multiline = false;
			this.件数.MustFill = true;
			this.件数.Name = "件数";
			this.件数.ReadOnly = false;
			this.件数.Size = new System.Drawing.Size(144, 21);
			this.件数.SourceUri = "";
			this.件数.TabIndex = 4;
			this.件数.Value = new decimal(new int[] {
																																	0,
																																	0,
																																	0,
																																	0});
			// 
			// 备注
			// 
			this.备注.IsDataField = true;
			this.备注.Location = new System.Drawing.Point(80, 272);
			this.备注.MaxLength = 32767;
			this.备注.Modified = false;
			this.备注.Multiline = false;
			this.备注.MustFill = false;
			this.备注.Name = "备注";
			this.备注.ReadOnly = false;
			this.备注.Size = new System.Drawing.Size(144, 21);
			this.备注.SourceUri = "";
			this.备注.TabIndex = 10;
			this.备注.Value = "";
			// 
			// 处理结果
			// 
			this.处理结果.IsDataField = true;
			this.处理结果.Location = new System.Drawing.Point(80, 248);
			this.处理结果.MaxLength = 32767;
			this.处理结果.Modified = false;
			this.处理结果.Multiline = false;
			this.处理结果.MustFill = true;
			this.处理结果.Name = "处理结果";
			this.处理结果.ReadOnly = false;
			this.处理结果.Size = new System.Drawing.Size(144, 21);
			this.处理结果.SourceUri = "";
			this.处理结果.TabIndex = 9;
			this.处理结果.Value = "";
			// 
			// 质量验收结果
			// 
			this.质量验收结果.IsDataField = true;
			this.质量验收结果.Location = new System.Drawing.Point(80, 200);
			this.质量验收结果.MaxLength = 32767;
			this.质量验收结果.Modified = false;
			this.质量验收结果.Multiline = false;
			this.质量验收结果.MustFill = true;
			this.质量验收结果.Name = "质量验收结果";
			this.质量验收结果.ReadOnly = false;
			this.质量验收结果.Size = new System.Drawing.Size(144, 21);
			this.质量验收结果.SourceUri = "";
			this.质量验收结果.TabIndex = 7;
			this.质量验收结果.Value = "";
			// 
			// 退货原因
			// 
			this.退货原因.IsDataField = true;
			this.退货原因.Location = new System.Drawing.Point(80, 176);
			this.退货原因.MaxLength = 32767;
			this.退货原因.Modified = false;
			this.退货原因.Multiline = false;
			this.退货原因.MustFill = true;
			this.退货原因.Name = "退货原因";
			this.退货原因.ReadOnly = false;
			this.退货原因.Size = new System.Drawing.Size(144, 21);
			this.退货原因.SourceUri = "";
			this.退货原因.TabIndex = 6;
			this.退货原因.Value = "";
			// 
			// 生产批号
			// 
			this.生产批号.IsDataField = true;
			this.生产批号.Location = new System.Drawing.Point(80, 104);
			this.生产批号.MaxLength = 32767;
			this.生产批号.Modified = false;
			this.生产批号.Multiline = false;
			this.生产批号.MustFill = true;
			this.生产批号.Name = "生产批号";
			this.生产批号.ReadOnly = false;
			this.生产批号.Size = new System.Drawing.Size(144, 21);
			this.生产批号.SourceUri = "";
			this.生产批号.TabIndex = 3;
			this.生产批号.Value = "";
			// 
			// 生产企业
			// 
			this.生产企业.IsDataField = true;
			this.生产企业.Location = new System.Drawing.Point(80, 152);
			this.生产企业.MaxLength = 32767;
			this.生产企业.Modified = false;
			this.生产企业.Multiline = false;
			this.生产企业.MustFill = false;
			this.生产企业.Name = "生产企业";
			this.生产企业.ReadOnly = true;
			this.生产企业.Size = new System.Drawing.Size(144, 21);
			this.生产企业.SourceUri = "";
			this.生产企业.TabIndex = 5;
			this.生产企业.TabStop = false;
			this.生产企业.Value = "";
			// 
			// 经办日期
			// 
			this.经办日期.IsDataField = true;
			this.经办日期.Location = new System.Drawing.Point(80, 224);
			this.经办日期.Modified = false;
			this.经办日期.MustFill = false;
			this.经办日期.Name = "经办日期";
			this.经办日期.ReadOnly = false;
			this.经办日期.Size = new System.Drawing.Size(144, 21);
			this.经办日期.SourceUri = "";
			this.经办日期.TabIndex = 8;
			this.经办日期.Value = new System.DateTime(2002, 1, 30, 0, 0, 0, 0);
			// 
			// Proof未退货药品台账行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(234, 343);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                    this.label13,
                                    this.label12,
                                    this.label10,
                                    this.label9,
                                    this.label8,
                                    this.label7,
                                    this.label6,
                                    this.label5,
                                    this.label4,
                                    this.label3,
                                    this.label2,
                                    this.label1,
                                    this.经办日期,
                                    this.生产企业,
                                    this.生产批号,
                                    this.退货原因,
                                    this.质量验收结果,
                                    this.处理结果,
                                    this.备注,
                                    this.件数,
                                    this.单位,
                                    this.规格,
                                    this.品名名称,
                                    this.品名,
                                    this.日期});
			this.Name = "Proof未退货药品台账行";
			this.Text = "Proof未退货药品台账行";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs after each product selection: the base first fills the related controls, then the
		/// unit is reset to the product's default.
		/// </summary>
		protected override void ArticleChanged(IXControl ctrl)
		{
			base.ArticleChanged (ctrl);
			// Overwrites any unit the user picked earlier; the unit is left empty if the product has no
			// 默认单位 value.
			this.单位.Value = Convert.ToString(this.品名.Property("默认单位"));
		}
	}
}
