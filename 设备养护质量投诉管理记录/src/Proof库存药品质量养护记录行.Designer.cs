using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using XControls;

namespace 设备养护质量投诉管理记录 {
	/// <summary>
    /// 库存药品质量检查记录录入细单
	/// </summary>
    public class Proof库存药品质量养护记录行 : XFormInputRowNQ {
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label12;
		private XLabel 规格;
		private XTextBox 备注;
		private XValidDate 失效期;
		private XFoundation 编号;
		private System.Windows.Forms.Label label11;
		private XDateTimePicker 日期;
		private System.Windows.Forms.Label label14;
		private XShelf 货位;
		private Label label13;
		private XLabel 通用名;
		private Label label15;
		private XLabel 生产企业;
		private Label label16;
		private Label label17;
		private XLabel 批准文号;
		private XTextBox 批号;
		private XTextBox 质量情况;
		private XTextBox 养护措施;
		private XTextBox 处理结果;
		private Container components = null;
		private XNumberBox 数量;
		private XLabel 行号;
        private XComboBox 单位;
        private XLabel 商品名称;

        /// <summary>
        /// 库存药品质量检查记录录入细单
        /// </summary>
        public Proof库存药品质量养护记录行() {
			InitializeComponent();
            
            // 初始整个单据界面的内容计算
            this.SetArticleCalc(this.编号, this.单位, null, this.数量, null);

            this.编号.RelatedItems.Add("名称", this.商品名称);
            this.编号.RelatedItems.Add("规格", this.规格);
            this.编号.RelatedItems.Add("通用名", this.通用名);
            this.编号.RelatedItems.Add("生产厂商", this.生产企业);
            this.编号.RelatedItems.Add("批准文号", this.批准文号);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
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
		private void InitializeComponent() {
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
			this.日期 = new XControls.XDateTimePicker();
			this.编号 = new XControls.XFoundation();
			this.商品名称 = new XControls.XLabel();
			this.规格 = new XControls.XLabel();
			this.批号 = new XControls.XTextBox();
			this.质量情况 = new XControls.XTextBox();
			this.养护措施 = new XControls.XTextBox();
			this.处理结果 = new XControls.XTextBox();
			this.备注 = new XControls.XTextBox();
			this.失效期 = new XControls.XValidDate();
			this.label11 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.货位 = new XControls.XShelf();
			this.label13 = new System.Windows.Forms.Label();
			this.通用名 = new XControls.XLabel();
			this.label15 = new System.Windows.Forms.Label();
			this.生产企业 = new XControls.XLabel();
			this.label16 = new System.Windows.Forms.Label();
			this.单位 = new XControls.XComboBox();
			this.label17 = new System.Windows.Forms.Label();
			this.批准文号 = new XControls.XLabel();
			this.数量 = new XControls.XNumberBox();
			this.行号 = new XControls.XLabel();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 14);
			this.label1.TabIndex = 10001;
			this.label1.Text = "检查日期";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 10002;
			this.label2.Text = "商品名称";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 10003;
			this.label3.Text = "规    格";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(208, 128);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 10004;
			this.label4.Text = "数    量";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(208, 104);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 14);
			this.label5.TabIndex = 10005;
			this.label5.Text = "批    号";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 128);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 14);
			this.label6.TabIndex = 10006;
			this.label6.Text = "有效期至";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 152);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 14);
			this.label7.TabIndex = 10007;
			this.label7.Text = "质量情况";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(208, 152);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 14);
			this.label8.TabIndex = 10008;
			this.label8.Text = "养护措施";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(8, 176);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(54, 14);
			this.label9.TabIndex = 10009;
			this.label9.Text = "处理结果";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(208, 176);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(54, 14);
			this.label10.TabIndex = 10010;
			this.label10.Text = "备    注";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(48, 352);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(48, 14);
			this.label12.TabIndex = 10012;
			this.label12.Text = "label12";
			// 
			// 日期
			// 
			this.日期.CustomFormat = "yyyy-MM-dd";
			this.日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
			this.日期.IsDataField = true;
			this.日期.Location = new System.Drawing.Point(64, 8);
			this.日期.Modified = false;
			this.日期.MustFill = false;
			this.日期.Name = "日期";
			this.日期.ReadOnly = false;
			this.日期.Size = new System.Drawing.Size(136, 21);
			this.日期.SourceUri = "";
			this.日期.TabIndex = 0;
			this.日期.Value = new System.DateTime(2002, 1, 25, 0, 0, 0, 0);
			// 
			// 编号
			// 
			this.编号.CanEdit = true;
			this.编号.FoundationType = "商品";
			this.编号.IsDataField = true;
			this.编号.Location = new System.Drawing.Point(264, 8);
			this.编号.Modified = true;
			this.编号.MustFill = false;
			this.编号.MustSelect = false;
			this.编号.Name = "编号";
			this.编号.ReadOnly = false;
			this.编号.SelectFilter = " 禁止 = \'N\'";
			this.编号.Size = new System.Drawing.Size(136, 21);
			this.编号.SourceUri = "";
			this.编号.TabIndex = 1;
			this.编号.Value = "";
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
			this.商品名称.TabIndex = 10015;
			this.商品名称.Value = "";
			// 
			// 规格
			// 
			this.规格.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.规格.IsDataField = true;
			this.规格.Location = new System.Drawing.Point(64, 56);
			this.规格.Modified = false;
			this.规格.MustFill = false;
			this.规格.Name = "规格";
			this.规格.Size = new System.Drawing.Size(136, 21);
			this.规格.SourceUri = "";
			this.规格.TabIndex = 10016;
			this.规格.Value = "";
			// 
			// 批号
			// 
			this.批号.IsDataField = true;
			this.批号.Location = new System.Drawing.Point(264, 104);
			this.批号.MaxLength = 32767;
			this.批号.Modified = false;
			this.批号.Multiline = false;
			this.批号.MustFill = false;
			this.批号.Name = "批号";
			this.批号.ReadOnly = false;
			this.批号.Size = new System.Drawing.Size(136, 21);
			this.批号.SourceUri = "";
			this.批号.TabIndex = 4;
			this.批号.Value = "";
			// 
			// 质量情况
			// 
			this.质量情况.IsDataField = true;
			this.质量情况.Location = new System.Drawing.Point(64, 152);
			this.质量情况.MaxLength = 32767;
			this.质量情况.Modified = false;
			this.质量情况.Multiline = false;
			this.质量情况.MustFill = false;
			this.质量情况.Name = "质量情况";
			this.质量情况.ReadOnly = false;
			this.质量情况.Size = new System.Drawing.Size(136, 21);
			this.质量情况.SourceUri = "";
			this.质量情况.TabIndex = 7;
			this.质量情况.Value = "";
			// 
			// 养护措施
			// 
			this.养护措施.IsDataField = true;
			this.养护措施.Location = new System.Drawing.Point(264, 152);
			this.养护措施.MaxLength = 32767;
			this.养护措施.Modified = false;
			this.养护措施.Multiline = false;
			this.养护措施.MustFill = false;
			this.养护措施.Name = "养护措施";
			this.养护措施.ReadOnly = false;
			this.养护措施.Size = new System.Drawing.Size(136, 21);
			this.养护措施.SourceUri = "";
			this.养护措施.TabIndex = 8;
			this.养护措施.Value = "";
			// 
			// 处理结果
			// 
			this.处理结果.IsDataField = true;
			this.处理结果.Location = new System.Drawing.Point(64, 176);
			this.处理结果.MaxLength = 32767;
			this.处理结果.Modified = false;
			this.处理结果.Multiline = false;
			this.处理结果.MustFill = false;
			this.处理结果.Name = "处理结果";
			this.处理结果.ReadOnly = false;
			this.处理结果.Size = new System.Drawing.Size(136, 21);
			this.处理结果.SourceUri = "";
			this.处理结果.TabIndex = 9;
			this.处理结果.Value = "";
			// 
			// 备注
			// 
			this.备注.IsDataField = true;
			this.备注.Location = new System.Drawing.Point(264, 176);
			this.备注.MaxLength = 32767;
			this.备注.Modified = false;
			this.备注.Multiline = false;
			this.备注.MustFill = false;
			this.备注.Name = "备注";
			this.备注.ReadOnly = false;
			this.备注.Size = new System.Drawing.Size(136, 21);
			this.备注.SourceUri = "";
			this.备注.TabIndex = 10;
			this.备注.Value = "";
			// 
			// 失效期
			// 
			this.失效期.IsDataField = true;
			this.失效期.Location = new System.Drawing.Point(64, 128);
			this.失效期.MaxLength = 32767;
			this.失效期.Modified = true;
			this.失效期.Multiline = false;
			this.失效期.MustFill = false;
			this.失效期.Name = "失效期";
			this.失效期.ReadOnly = false;
			this.失效期.Size = new System.Drawing.Size(136, 21);
			this.失效期.SourceUri = "";
			this.失效期.TabIndex = 5;
			this.失效期.Value = "9999-01-01";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(208, 8);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(54, 14);
			this.label11.TabIndex = 10017;
			this.label11.Text = "编    号";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(8, 104);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(54, 14);
			this.label14.TabIndex = 10021;
			this.label14.Text = "货　　位";
			// 
			// 货位
			// 
			this.货位.ArticleNo = null;
			this.货位.ArticleUnit = null;
			this.货位.CanEdit = true;
			this.货位.IsDataField = true;
			this.货位.Location = new System.Drawing.Point(64, 104);
			this.货位.MastSelect = false;
			this.货位.Modified = true;
			this.货位.MustFill = true;
			this.货位.MustSelect = true;
			this.货位.Name = "货位";
			this.货位.ReadOnly = false;
			this.货位.Size = new System.Drawing.Size(136, 21);
			this.货位.SourceUri = "";
			this.货位.TabIndex = 3;
			this.货位.Value = "";
            this.货位.Changed += new XControls.ChangedDelegate(this.货位_Changed);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(208, 32);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(54, 14);
			this.label13.TabIndex = 10022;
			this.label13.Text = "通 用 名";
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
			this.通用名.TabIndex = 10023;
			this.通用名.Value = "";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(208, 56);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(54, 14);
			this.label15.TabIndex = 10024;
			this.label15.Text = "生产企业";
			// 
			// 生产企业
			// 
			this.生产企业.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.生产企业.IsDataField = true;
			this.生产企业.Location = new System.Drawing.Point(264, 56);
			this.生产企业.Modified = false;
			this.生产企业.MustFill = false;
			this.生产企业.Name = "生产企业";
			this.生产企业.Size = new System.Drawing.Size(136, 21);
			this.生产企业.SourceUri = "";
			this.生产企业.TabIndex = 10025;
			this.生产企业.Value = "";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(208, 80);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(54, 14);
			this.label16.TabIndex = 10026;
			this.label16.Text = "单　　位";
			// 
			// 单位
			// 
			this.单位.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.单位.IsDataField = true;
			this.单位.Location = new System.Drawing.Point(264, 80);
			this.单位.Modified = false;
			this.单位.MustFill = true;
			this.单位.Name = "单位";
			this.单位.ReadOnly = false;
			this.单位.SelectedIndex = -1;
			this.单位.SelectedItem = null;
			this.单位.Size = new System.Drawing.Size(136, 21);
			this.单位.SourceUri = "";
			this.单位.TabIndex = 2;
			this.单位.Value = "";
            this.单位.Changed += new XControls.ChangedDelegate(this.单位_Changed);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(8, 80);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(54, 14);
			this.label17.TabIndex = 10028;
			this.label17.Text = "批准文号";
			// 
			// 批准文号
			// 
			this.批准文号.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.批准文号.IsDataField = true;
			this.批准文号.Location = new System.Drawing.Point(64, 80);
			this.批准文号.Modified = false;
			this.批准文号.MustFill = false;
			this.批准文号.Name = "批准文号";
			this.批准文号.Size = new System.Drawing.Size(136, 21);
			this.批准文号.SourceUri = "";
			this.批准文号.TabIndex = 10029;
			this.批准文号.Value = "";
			// 
			// 数量
			// 
			this.数量.Decimals = 2;
			this.数量.IsDataField = true;
			this.数量.IsNumber = true;
			this.数量.Location = new System.Drawing.Point(264, 128);
			this.数量.MaxLength = 32767;
			this.数量.Modified = true;
			this.数量.Multiline = false;
			this.数量.MustFill = true;
			this.数量.Name = "数量";
			this.数量.ReadOnly = false;
			this.数量.Size = new System.Drawing.Size(136, 21);
			this.数量.SourceUri = "";
			this.数量.TabIndex = 6;
			this.数量.Value = 0M;
			// 
			// 行号
			// 
			this.行号.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.行号.IsDataField = true;
			this.行号.Location = new System.Drawing.Point(184, 208);
			this.行号.Modified = false;
			this.行号.MustFill = false;
			this.行号.Name = "行号";
			this.行号.Size = new System.Drawing.Size(40, 21);
			this.行号.SourceUri = "";
			this.行号.TabIndex = 10031;
			this.行号.Value = "";
			this.行号.Visible = false;
			// 
			// Proof库存药品质量养护记录行
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(410, 239);
			this.Controls.Add(this.行号);
			this.Controls.Add(this.数量);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.批准文号);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.单位);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.生产企业);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.通用名);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.货位);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.失效期);
			this.Controls.Add(this.备注);
			this.Controls.Add(this.处理结果);
			this.Controls.Add(this.养护措施);
			this.Controls.Add(this.质量情况);
			this.Controls.Add(this.批号);
			this.Controls.Add(this.规格);
			this.Controls.Add(this.商品名称);
			this.Controls.Add(this.编号);
			this.Controls.Add(this.日期);
			this.Name = "Proof库存药品质量养护记录行";
			this.Text = "Proof库存药品质量养护记录行";
			this.ResumeLayout(false);

		}
		#endregion

        // 商品改变时，同步货位控件的商品编号
        protected override void ArticleChanged(XControls.IXControl ctrl) {
            base.ArticleChanged(ctrl);
            this.货位.ArticleNo = this.编号.Value.ToString();
        }

        // 当单位控件改变时
        private void 单位_Changed(IXControl ctrl) {
            this.货位.ArticleUnit = this.单位.Text;
        }

        private void 货位_Changed(XControls.IXControl ctrl) {
            this.批号.Value = this.货位.Property("批号");
            this.失效期.Value = this.货位.Property("失效期");
        }

		public override void CloseForm(object sender, System.ComponentModel.CancelEventArgs e) {
			this.行号.Text = DesRowIndex.ToString();
			base.CloseForm(sender, e);
		}
	}
}
