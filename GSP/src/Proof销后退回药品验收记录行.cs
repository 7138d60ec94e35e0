/*
 * Builds a form row for the acceptance record of returned drugs, with lookup pickers for the
 * product, the returning party and the inspector, read-only labels that show details of the picked
 * product and party, and free-text inspection fields. The constructor creates the controls first
 * and only then wires the pickers to the labels they fill.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using XControls;

namespace GSP
{
    public class Proof销后退回药品验收记录行 : XFormInputRowNQ
    {
        #region XForm内容
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label13;
        private XComboBox 单位;
        private XLabel 规格;
        private XNumberBox 数量;
        private XValidDate 失效期;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private XTextBox 批号;
        private Label label20;
        private XLabel 通用名;
        private XTextBox 说明;
        private Label label21;
        private XTextBox 质量状况;
        private XTextBox 验收结论;
        private XDateTimePicker 验收日期;
        private XLabel 剂型;
        private XLabel 批准文号;
        private XLabel 生产企业;
        private XFoundation 退回单位;
        private XLabel 退回单位名称;
        private Label label1;
        private XTextBox 退回原因;
        private XLabel 验收人名称;
        private XFoundation 验收人;
        private XFoundation 编号;
        private XLabel 商品名称;
        #endregion

        #region 构造&析构
        public Proof销后退回药品验收记录行()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because 编号, 单位 and 数量 are still null before it
            // runs; the two null arguments leave those slots unbound.
            SetArticleCalc(编号, 单位, (XNumberBox)null, 数量, (XNumberBox)null);

            // Each key names a field of the chosen 编号 record and pairs it with the label that
            // displays it.
            编号.RelatedItems.Add("名称", 商品名称);
            编号.RelatedItems.Add("规格", 规格);
            编号.RelatedItems.Add("通用名", 通用名);
            编号.RelatedItems.Add("剂型", 剂型);
            编号.RelatedItems.Add("生产厂商", 生产企业);
            编号.RelatedItems.Add("批准文号", 批准文号);
            退回单位.RelatedItems.Add("名称", 退回单位名称);
            验收人.RelatedItems.Add("名称", 验收人名称);
        }        
        #endregion

        /// <summary>
        /// Nothing is added to this container here, so the null check in Dispose guards it.
        /// </summary>
        private System.ComponentModel.Container components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }


        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Product, batch, quantity and returning-party controls are read-only and skipped by Tab,
        /// so typing goes to the date, reason and inspection fields.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.单位 = new XControls.XComboBox();
            this.编号 = new XControls.XFoundation();
            this.规格 = new XControls.XLabel();
            this.退回单位名称 = new XControls.XLabel();
            this.数量 = new XControls.XNumberBox();
            this.质量状况 = new XControls.XTextBox();
            this.商品名称 = new XControls.XLabel();
            this.失效期 = new XControls.XValidDate();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.批号 = new XControls.XTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.验收结论 = new XControls.XTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.通用名 = new XControls.XLabel();
            this.说明 = new XControls.XTextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.验收日期 = new XControls.XDateTimePicker();
            this.剂型 = new XControls.XLabel();
            this.批准文号 = new XControls.XLabel();
            this.生产企业 = new XControls.XLabel();
            this.退回单位 = new XControls.XFoundation();
            this.label1 = new System.Windows.Forms.Label();
            this.退回原因 = new XControls.XTextBox();
            this.验收人名称 = new XControls.XLabel();
            this.验收人 = new XControls.XFoundation();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 14);
            this.label2.TabIndex = 4;
            this.label2.Text = "商品名称";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 14);
            this.label3.TabIndex = 13;
            this.label3.Text = "退回单位";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 14);
            this.label4.TabIndex = 21;
            this.label4.Text = "验收日期";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 14);
            this.label5.TabIndex = 29;
            this.label5.Text = "批准文号";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 176);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 14);
            this.label7.TabIndex = 37;
            this.label7.Text = "质量状况";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 56);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 14);
            this.label8.TabIndex = 2;
            this.label8.Text = "规    格";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(224, 56);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 14);
            this.label9.TabIndex = 7;
            this.label9.Text = "单    位";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(224, 152);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(54, 14);
            this.label10.TabIndex = 17;
            this.label10.Text = "退回数量";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(224, 104);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 14);
            this.label11.TabIndex = 19;
            this.label11.Text = "有效期至";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 200);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(54, 14);
            this.label13.TabIndex = 31;
            this.label13.Text = "验 收 人";
            // 
            // 单位
            // 
            this.单位.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.单位.IsDataField = true;
            this.单位.Location = new System.Drawing.Point(280, 56);
            this.单位.Modified = false;
            this.单位.MustFill = false;
            this.单位.Name = "单位";
            this.单位.ReadOnly = true;
            this.单位.SelectedIndex = -1;
            this.单位.SelectedItem = null;
            this.单位.Size = new System.Drawing.Size(152, 21);
            this.单位.SourceUri = "";
            this.单位.TabIndex = 2;
            this.单位.TabStop = false;
            this.单位.Value = "";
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
            this.编号.SelectFilter = " 禁止 = \'N\'";
            this.编号.Size = new System.Drawing.Size(72, 21);
            this.编号.SourceUri = "";
            this.编号.TabIndex = 1;
            this.编号.TabStop = false;
            this.编号.Value = "";
            // 
            // 规格
            // 
            this.规格.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.规格.IsDataField = true;
            this.规格.Location = new System.Drawing.Point(64, 56);
            this.规格.Modified = false;
            this.规格.MustFill = false;
            this.规格.Name = "规格";
            this.规格.Size = new System.Drawing.Size(152, 21);
            this.规格.SourceUri = "";
            this.规格.TabIndex = 3;
            this.规格.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.规格.Value = "";
            // 
            // 退回单位名称
            // 
            this.退回单位名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.退回单位名称.IsDataField = true;
            this.退回单位名称.Location = new System.Drawing.Point(216, 128);
            this.退回单位名称.Modified = false;
            this.退回单位名称.MustFill = false;
            this.退回单位名称.Name = "退回单位名称";
            this.退回单位名称.Size = new System.Drawing.Size(216, 21);
            this.退回单位名称.SourceUri = "";
            this.退回单位名称.TabIndex = 14;
            this.退回单位名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.退回单位名称.Value = "";
            // 
            // 数量
            // 
            this.数量.Decimals = 2;
            this.数量.IsDataField = true;
            this.数量.IsNumber = true;
            this.数量.Location = new System.Drawing.Point(280, 152);
            this.数量.MaxLength = 32767;
            this.数量.Modified = true;
            this.数量.Multiline = false;
            this.数量.MustFill = false;
            this.数量.Name = "数量";
            this.数量.ReadOnly = true;
            this.数量.Size = new System.Drawing.Size(152, 21);
            this.数量.SourceUri = "";
            this.数量.TabIndex = 7;
            this.数量.TabStop = false;
            this.数量.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // 质量状况
            // 
            this.质量状况.IsDataField = true;
            this.质量状况.Location = new System.Drawing.Point(64, 176);
            this.质量状况.MaxLength = 32767;
            this.质量状况.Modified = false;
            this.质量状况.Multiline = false;
            this.质量状况.MustFill = false;
            this.质量状况.Name = "质量状况";
            this.质量状况.ReadOnly = false;
            this.质量状况.Size = new System.Drawing.Size(152, 21);
            this.质量状况.SourceUri = "";
            this.质量状况.TabIndex = 8;
            this.质量状况.Value = "";
            // 
            // 商品名称
            // 
            this.商品名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.商品名称.IsDataField = true;
            this.商品名称.Location = new System.Drawing.Point(136, 32);
            this.商品名称.Modified = false;
            this.商品名称.MustFill = false;
            this.商品名称.Name = "商品名称";
            this.商品名称.Size = new System.Drawing.Size(80, 21);
            this.商品名称.SourceUri = "";
            this.商品名称.TabIndex = 6;
            this.商品名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.商品名称.Value = "";
            // 
            // 失效期
            // 
            this.失效期.IsDataField = true;
            this.失效期.Location = new System.Drawing.Point(280, 104);
            this.失效期.MaxLength = 32767;
            this.失效期.Modified = true;
            this.失效期.Multiline = false;
            this.失效期.MustFill = false;
            this.失效期.Name = "失效期";
            this.失效期.ReadOnly = true;
            this.失效期.Size = new System.Drawing.Size(152, 21);
            this.失效期.SourceUri = "";
            this.失效期.TabIndex = 4;
            this.失效期.TabStop = false;
            this.失效期.Value = "9999-01-01";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(224, 32);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(54, 14);
            this.label14.TabIndex = 11;
            this.label14.Text = "剂    型";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 104);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(54, 14);
            this.label15.TabIndex = 27;
            this.label15.Text = "批    号";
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
            this.批号.ReadOnly = true;
            this.批号.Size = new System.Drawing.Size(152, 21);
            this.批号.SourceUri = "";
            this.批号.TabIndex = 3;
            this.批号.TabStop = false;
            this.批号.Value = "";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(224, 176);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(54, 14);
            this.label16.TabIndex = 41;
            this.label16.Text = "验收结论";
            // 
            // 验收结论
            // 
            this.验收结论.IsDataField = true;
            this.验收结论.Location = new System.Drawing.Point(280, 176);
            this.验收结论.MaxLength = 32767;
            this.验收结论.Modified = false;
            this.验收结论.Multiline = false;
            this.验收结论.MustFill = false;
            this.验收结论.Name = "验收结论";
            this.验收结论.ReadOnly = false;
            this.验收结论.Size = new System.Drawing.Size(152, 21);
            this.验收结论.SourceUri = "";
            this.验收结论.TabIndex = 9;
            this.验收结论.Value = "";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(224, 80);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(54, 14);
            this.label17.TabIndex = 25;
            this.label17.Text = "生产企业";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(224, 8);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(54, 14);
            this.label20.TabIndex = 9;
            this.label20.Text = "通 用 名";
            // 
            // 通用名
            // 
            this.通用名.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.通用名.IsDataField = true;
            this.通用名.Location = new System.Drawing.Point(280, 8);
            this.通用名.Modified = false;
            this.通用名.MustFill = false;
            this.通用名.Name = "通用名";
            this.通用名.Size = new System.Drawing.Size(152, 21);
            this.通用名.SourceUri = "";
            this.通用名.TabIndex = 10;
            this.通用名.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.通用名.Value = "";
            // 
            // 说明
            // 
            this.说明.IsDataField = true;
            this.说明.Location = new System.Drawing.Point(280, 200);
            this.说明.MaxLength = 32767;
            this.说明.Modified = false;
            this.说明.Multiline = false;
            this.说明.MustFill = false;
            this.说明.Name = "说明";
            this.说明.ReadOnly = false;
            this.说明.Size = new System.Drawing.Size(152, 21);
            this.说明.SourceUri = "";
            this.说明.TabIndex = 11;
            this.说明.Value = "";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(224, 200);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(54, 14);
            this.label21.TabIndex = 43;
            this.label21.Text = "备\u3000\u3000注";
            // 
            // 验收日期
            // 
            this.验收日期.CustomFormat = "yyyy-MM-dd";
            this.验收日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
            this.验收日期.IsDataField = true;
            this.验收日期.Location = new System.Drawing.Point(64, 8);
            this.验收日期.Modified = false;
            this.验收日期.MustFill = false;
            this.验收日期.Name = "验收日期";
            this.验收日期.ReadOnly = false;
            this.验收日期.Size = new System.Drawing.Size(152, 22);
            this.验收日期.SourceUri = "";
            this.验收日期.TabIndex = 0;
            this.验收日期.Value = new System.DateTime(2002, 2, 25, 0, 0, 0, 0);
            // 
            // 剂型
            // 
            this.剂型.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.剂型.IsDataField = true;
            this.剂型.Location = new System.Drawing.Point(280, 32);
            this.剂型.Modified = false;
            this.剂型.MustFill = false;
            this.剂型.Name = "剂型";
            this.剂型.Size = new System.Drawing.Size(152, 21);
            this.剂型.SourceUri = "";
            this.剂型.TabIndex = 10005;
            this.剂型.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.剂型.Value = "";
            // 
            // 批准文号
            // 
            this.批准文号.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.批准文号.IsDataField = true;
            this.批准文号.Location = new System.Drawing.Point(64, 80);
            this.批准文号.Modified = false;
            this.批准文号.MustFill = false;
            this.批准文号.Name = "批准文号";
            this.批准文号.Size = new System.Drawing.Size(152, 21);
            this.批准文号.SourceUri = "";
            this.批准文号.TabIndex = 10006;
            this.批准文号.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.批准文号.Value = "";
            // 
            // 生产企业
            // 
            this.生产企业.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.生产企业.IsDataField = true;
            this.生产企业.Location = new System.Drawing.Point(280, 80);
            this.生产企业.Modified = false;
            this.生产企业.MustFill = false;
            this.生产企业.Name = "生产企业";
            this.生产企业.Size = new System.Drawing.Size(152, 21);
            this.生产企业.SourceUri = "";
            this.生产企业.TabIndex = 10007;
            this.生产企业.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.生产企业.Value = "";
            // 
            // 退回单位
            // 
            this.退回单位.CanEdit = true;
            this.退回单位.FoundationType = "客商";
            this.退回单位.IsDataField = true;
            this.退回单位.Location = new System.Drawing.Point(64, 128);
            this.退回单位.Modified = true;
            this.退回单位.MustFill = false;
            this.退回单位.MustSelect = false;
            this.退回单位.Name = "退回单位";
            this.退回单位.ReadOnly = true;
            this.退回单位.SelectFilter = " 禁止 = \'N\'";
            this.退回单位.Size = new System.Drawing.Size(152, 21);
            this.退回单位.SourceUri = "";
            this.退回单位.TabIndex = 5;
            this.退回单位.TabStop = false;
            this.退回单位.Value = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 152);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 14);
            this.label1.TabIndex = 10010;
            this.label1.Text = "退回原因";
            // 
            // 退回原因
            // 
            this.退回原因.IsDataField = true;
            this.退回原因.Location = new System.Drawing.Point(64, 152);
            this.退回原因.MaxLength = 32767;
            this.退回原因.Modified = false;
            this.退回原因.Multiline = false;
            this.退回原因.MustFill = false;
            this.退回原因.Name = "退回原因";
            this.退回原因.ReadOnly = false;
            this.退回原因.Size = new System.Drawing.Size(152, 21);
            this.退回原因.SourceUri = "";
            this.退回原因.TabIndex = 6;
            this.退回原因.Value = "";
            // 
            // 验收人名称
            // 
            this.验收人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.验收人名称.IsDataField = true;
            this.验收人名称.Location = new System.Drawing.Point(136, 200);
            this.验收人名称.Modified = false;
            this.验收人名称.MustFill = false;
            this.验收人名称.Name = "验收人名称";
            this.验收人名称.Size = new System.Drawing.Size(80, 21);
            this.验收人名称.SourceUri = "";
            this.验收人名称.TabIndex = 10012;
            this.验收人名称.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.验收人名称.Value = "";
            // 
            // 验收人
            // 
            this.验收人.CanEdit = true;
            this.验收人.FoundationType = "职员";
            this.验收人.IsDataField = true;
            this.验收人.Location = new System.Drawing.Point(64, 200);
            this.验收人.Modified = true;
            this.验收人.MustFill = false;
            this.验收人.MustSelect = false;
            this.验收人.Name = "验收人";
            this.验收人.ReadOnly = false;
            this.验收人.SelectFilter = " 禁止 = \'N\'";
            this.验收人.Size = new System.Drawing.Size(72, 21);
            this.验收人.SourceUri = "";
            this.验收人.TabIndex = 10;
            this.验收人.Value = "";
            // 
            // Proof销后退回药品验收记录行
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(434, 263);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label1,
            this.label21,
            this.label20,
            this.label17,
            this.label16,
            this.label15,
            this.label14,
            this.label13,
            this.label11,
            this.label10,
            this.label9,
            this.label8,
            this.label7,
            this.label5,
            this.label4,
            this.label3,
            this.label2,
            this.验收人名称,
            this.验收人,
            this.退回原因,
            this.退回单位,
            this.生产企业,
            this.批准文号,
            this.剂型,
            this.验收日期,
            this.说明,
            this.通用名,
            this.验收结论,
            this.批号,
            this.失效期,
            this.商品名称,
            this.质量状况,
            this.数量,
            this.退回单位名称,
            this.规格,
            this.编号,
            this.单位});
            this.Name = "Proof销后退回药品验收记录行";
            this.Text = "Proof销后退回药品验收记录行";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
