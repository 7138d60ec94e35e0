/*
 * Defines a WinForms input row for a return-inspection record, laid out as one column of captions
 * at x=8 beside input controls at x=64, each pair 24 pixels below the last. Three lookup controls,
 * for the returning party, the product and the inspector, are each linked in the constructor to
 * the read-only labels that sit beside or below them. Dispose releases the designer container, if
 * one exists, and then hands off to the base class.
 */
namespace 采购销售管理记录 {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using XControls;
    
    
    /// <summary>
    /// Summary description for Proof门店退货记录验收行.
    /// </summary>
    public class Proof门店退货记录验收行 : XControls.XFormInputRowNQ {
        /// <summary>
        /// Fields are assigned in InitializeComponent, and every one is added to Controls there; a
        /// control left out of that list is never shown.
        /// </summary>
        private System.Windows.Forms.Label label14;
        private XControls.XLabel 通用名;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Both date pickers use the yyyy-MM-dd custom format and start with a fixed design-time
        /// value, which a new row shows until something sets it.
        /// </summary>
        private XControls.XDateTimePicker 生产日期;
        /// <summary>
        /// Read-only and skipped by Tab yet marked MustFill, so its value has to come from outside
        /// the control; nothing in this class writes it after InitializeComponent.
        /// </summary>
        private XControls.XTextBox 有效期;
        /// <summary>
        /// Starts with a fixed default text and flagged as modified, unlike 有效期, which starts empty
        /// and unmodified.
        /// </summary>
        private XControls.XValidDate 失效期;
        private XControls.XTextBox 验收结论;
        private XControls.XTextBox 质量状况;
        private XControls.XLabel 验收员名称;
        private XControls.XFoundation 验收员;
        private XControls.XDateTimePicker 到货日期;
        private XControls.XTextBox 批号;
        /// <summary>
        /// Numeric box limited to two decimals, starting at zero and flagged as modified.
        /// </summary>
        private XControls.XNumberBox 数量;
        private XControls.XLabel 剂型;
        private XControls.XLabel 规格;
        private XControls.XLabel 名称;
        /// <summary>
        /// Product lookup with four related labels stacked below it, while the other two lookups
        /// have one label each beside them at x=120.
        /// </summary>
        private XControls.XFoundation 品名;
        private XControls.XLabel 客商名称;
        private XControls.XFoundation 客商;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        
        /// <summary>
        /// Builds the return-inspection row: returning party, product with its related labels,
        /// quantity, batch, dates, quality, verdict, arrival date and inspector.
        /// </summary>
        public Proof门店退货记录验收行() {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            
            // The keys match the Name values set in InitializeComponent, so 品名 can reach its four
            // read-only product labels by field name. They are added only after
            // InitializeComponent, because the labels do not exist before it runs.
            this.品名.RelatedItems.Add("名称", this.名称);
            this.品名.RelatedItems.Add("规格", this.规格);
            this.品名.RelatedItems.Add("通用名", this.通用名);
            this.品名.RelatedItems.Add("剂型", this.剂型);
            // The key 名称 is also used for 品名; here it maps to 验收员名称, and on the next line to 客商名称.
            this.验收员.RelatedItems.Add("名称", this.验收员名称);
            this.客商.RelatedItems.Add("名称", this.客商名称);
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components is only non-null if the designer adds a container, so the null check is
            // required.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // Runs even when disposing is false, so the base class gets its cleanup call on every
            // path.
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.label14 = new System.Windows.Forms.Label();
            this.通用名 = new XControls.XLabel();
            this.label33 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.生产日期 = new XControls.XDateTimePicker();
            this.有效期 = new XControls.XTextBox();
            this.失效期 = new XControls.XValidDate();
            this.验收结论 = new XControls.XTextBox();
            this.质量状况 = new XControls.XTextBox();
            this.验收员名称 = new XControls.XLabel();
            this.验收员 = new XControls.XFoundation();
            this.到货日期 = new XControls.XDateTimePicker();
            this.批号 = new XControls.XTextBox();
            this.数量 = new XControls.XNumberBox();
            this.剂型 = new XControls.XLabel();
            this.规格 = new XControls.XLabel();
            this.名称 = new XControls.XLabel();
            this.品名 = new XControls.XFoundation();
            this.客商名称 = new XControls.XLabel();
            this.客商 = new XControls.XFoundation();
            this.SuspendLayout();
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 56);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(54, 14);
            this.label14.TabIndex = 10128;
            this.label14.Text = "通 用 名";
            // 
            // 通用名
            // 
            this.通用名.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.通用名.IsDataField = true;
            this.通用名.Location = new System.Drawing.Point(64, 56);
            this.通用名.Modified = false;
            this.通用名.MustFill = false;
            this.通用名.Name = "通用名";
            this.通用名.Size = new System.Drawing.Size(136, 21);
            this.通用名.SourceUri = "";
            this.通用名.TabIndex = 10129;
            this.通用名.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.通用名.Value = "";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(8, 176);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(54, 14);
            this.label33.TabIndex = 10127;
            this.label33.Text = "生产日期";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 200);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(54, 14);
            this.label16.TabIndex = 10125;
            this.label16.Text = "有 效 期";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 320);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(54, 14);
            this.label13.TabIndex = 10108;
            this.label13.Text = "验 收 员";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 272);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(54, 14);
            this.label12.TabIndex = 10107;
            this.label12.Text = "验收结论";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 248);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 14);
            this.label11.TabIndex = 10106;
            this.label11.Text = "质量状况";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 224);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(54, 14);
            this.label10.TabIndex = 10105;
            this.label10.Text = "有效期至";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 152);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 14);
            this.label8.TabIndex = 10103;
            this.label8.Text = "批    号";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 80);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 14);
            this.label6.TabIndex = 10101;
            this.label6.Text = "规    格";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 104);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 14);
            this.label5.TabIndex = 10100;
            this.label5.Text = "剂    型";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 296);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 14);
            this.label4.TabIndex = 10099;
            this.label4.Text = "到货日期";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 14);
            this.label3.TabIndex = 10098;
            this.label3.Text = "品    名";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 128);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 14);
            this.label2.TabIndex = 10097;
            this.label2.Text = "数    量";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 14);
            this.label1.TabIndex = 10096;
            this.label1.Text = "退货单位";
            // 
            // 生产日期
            // 
            this.生产日期.CustomFormat = "yyyy-MM-dd";
            this.生产日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
            this.生产日期.IsDataField = true;
            this.生产日期.Location = new System.Drawing.Point(64, 176);
            this.生产日期.Modified = false;
            this.生产日期.MustFill = false;
            this.生产日期.Name = "生产日期";
            this.生产日期.ReadOnly = false;
            this.生产日期.Size = new System.Drawing.Size(136, 21);
            this.生产日期.SourceUri = "";
            this.生产日期.TabIndex = 10126;
            this.生产日期.Value = new System.DateTime(2002, 2, 27, 0, 0, 0, 0);
            // 
            // 有效期
            // 
            this.有效期.IsDataField = true;
            this.有效期.Location = new System.Drawing.Point(64, 200);
            this.有效期.MaxLength = 32767;
            this.有效期.Modified = false;
            this.有效期.Multiline = false;
            this.有效期.MustFill = true;
            this.有效期.Name = "有效期";
            this.有效期.ReadOnly = true;
            this.有效期.Size = new System.Drawing.Size(136, 21);
            this.有效期.SourceUri = "";
            this.有效期.TabIndex = 10124;
            this.有效期.TabStop = false;
            this.有效期.Value = "";
            // 
            // 失效期
            // 
            this.失效期.IsDataField = true;
            this.失效期.Location = new System.Drawing.Point(64, 224);
            this.失效期.MaxLength = 32767;
            this.失效期.Modified = true;
            this.失效期.Multiline = false;
            this.失效期.MustFill = false;
            this.失效期.Name = "失效期";
            this.失效期.ReadOnly = false;
            this.失效期.Size = new System.Drawing.Size(136, 21);
            this.失效期.SourceUri = "";
            this.失效期.TabIndex = 10123;
            this.失效期.Value = "9999-01-01";
            // 
            // 验收结论
            // 
            this.验收结论.IsDataField = true;
            this.验收结论.Location = new System.Drawing.Point(64, 272);
            this.验收结论.MaxLength = 32767;
            this.验收结论.Modified = false;
            this.验收结论.Multiline = false;
            this.验收结论.MustFill = false;
            this.验收结论.Name = "验收结论";
            this.验收结论.ReadOnly = false;
            this.验收结论.Size = new System.Drawing.Size(136, 21);
            this.验收结论.SourceUri = "";
            this.验收结论.TabIndex = 10122;
            this.验收结论.Value = "";
            // 
            // 质量状况
            // 
            this.质量状况.IsDataField = true;
            this.质量状况.Location = new System.Drawing.Point(64, 248);
            this.质量状况.MaxLength = 32767;
            this.质量状况.Modified = false;
            this.质量状况.Multiline = false;
            this.质量状况.MustFill = false;
            this.质量状况.Name = "质量状况";
            this.质量状况.ReadOnly = false;
            this.质量状况.Size = new System.Drawing.Size(136, 21);
            this.质量状况.SourceUri = "";
            this.质量状况.TabIndex = 10121;
            this.质量状况.Value = "";
            // 
            // 验收员名称
            // 
            this.验收员名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.验收员名称.IsDataField = true;
            this.验收员名称.Location = new System.Drawing.Point(120, 320);
            this.验收员名称.Modified = false;
            this.验收员名称.MustFill = false;
            this.验收员名称.Name = "验收员名称";
            this.验收员名称.Size = new System.Drawing.Size(80, 21);
            this.验收员名称.SourceUri = "";
            this.验收员名称.TabIndex = 10120;
            this.验收员名称.Value = "";
            // 
            // 验收员
            // 
            this.验收员.CanEdit = true;
            this.验收员.FoundationType = "职员";
            this.验收员.IsDataField = true;
            this.验收员.Location = new System.Drawing.Point(64, 320);
            this.验收员.Modified = true;
            this.验收员.MustFill = false;
            this.验收员.MustSelect = false;
            this.验收员.Name = "验收员";
            this.验收员.ReadOnly = false;
            this.验收员.SelectFilter = " 禁止 = \'N\'";
            this.验收员.Size = new System.Drawing.Size(56, 21);
            this.验收员.SourceUri = "";
            this.验收员.TabIndex = 10119;
            this.验收员.Value = "";
            // 
            // 到货日期
            // 
            this.到货日期.CustomFormat = "yyyy-MM-dd";
            this.到货日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
            this.到货日期.IsDataField = true;
            this.到货日期.Location = new System.Drawing.Point(64, 296);
            this.到货日期.Modified = false;
            this.到货日期.MustFill = false;
            this.到货日期.Name = "到货日期";
            this.到货日期.ReadOnly = false;
            this.到货日期.Size = new System.Drawing.Size(136, 21);
            this.到货日期.SourceUri = "";
            this.到货日期.TabIndex = 10118;
            this.到货日期.Value = new System.DateTime(2002, 4, 18, 0, 0, 0, 0);
            // 
            // 批号
            // 
            this.批号.IsDataField = true;
            this.批号.Location = new System.Drawing.Point(64, 152);
            this.批号.MaxLength = 32767;
            this.批号.Modified = false;
            this.批号.Multiline = false;
            this.批号.MustFill = false;
            this.批号.Name = "批号";
            this.批号.ReadOnly = false;
            this.批号.Size = new System.Drawing.Size(136, 21);
            this.批号.SourceUri = "";
            this.批号.TabIndex = 10117;
            this.批号.Value = "";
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
            this.数量.MustFill = false;
            this.数量.Name = "数量";
            this.数量.ReadOnly = false;
            this.数量.Size = new System.Drawing.Size(136, 21);
            this.数量.SourceUri = "";
            this.数量.TabIndex = 10116;
            this.数量.Value = new decimal(new int[] {
                                                        0,
                                                        0,
                                                        0,
                                                        0});
            // 
            // 剂型
            // 
            this.剂型.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.剂型.IsDataField = true;
            this.剂型.Location = new System.Drawing.Point(64, 104);
            this.剂型.Modified = false;
            this.剂型.MustFill = false;
            this.剂型.Name = "剂型";
            this.剂型.Size = new System.Drawing.Size(136, 21);
            this.剂型.SourceUri = "";
            this.剂型.TabIndex = 10113;
            this.剂型.Value = "";
            // 
            // 规格
            // 
            this.规格.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.规格.IsDataField = true;
            this.规格.Location = new System.Drawing.Point(64, 80);
            this.规格.Modified = false;
            this.规格.MustFill = false;
            this.规格.Name = "规格";
            this.规格.Size = new System.Drawing.Size(136, 21);
            this.规格.SourceUri = "";
            this.规格.TabIndex = 10112;
            this.规格.Value = "";
            // 
            // 名称
            // 
            this.名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.名称.IsDataField = true;
            this.名称.Location = new System.Drawing.Point(120, 32);
            this.名称.Modified = false;
            this.名称.MustFill = false;
            this.名称.Name = "名称";
            this.名称.Size = new System.Drawing.Size(80, 21);
            this.名称.SourceUri = "";
            this.名称.TabIndex = 10111;
            this.名称.Value = "";
            // 
            // 品名
            // 
            this.品名.CanEdit = true;
            this.品名.FoundationType = "商品";
            this.品名.IsDataField = true;
            this.品名.Location = new System.Drawing.Point(64, 32);
            this.品名.Modified = true;
            this.品名.MustFill = false;
            this.品名.MustSelect = false;
            this.品名.Name = "品名";
            this.品名.ReadOnly = false;
            this.品名.SelectFilter = " 禁止 = \'N\'";
            this.品名.Size = new System.Drawing.Size(56, 21);
            this.品名.SourceUri = "";
            this.品名.TabIndex = 10110;
            this.品名.Value = "";
            // 
            // 客商名称
            // 
            this.客商名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.客商名称.IsDataField = true;
            this.客商名称.Location = new System.Drawing.Point(120, 8);
            this.客商名称.Modified = false;
            this.客商名称.MustFill = false;
            this.客商名称.Name = "客商名称";
            this.客商名称.Size = new System.Drawing.Size(80, 21);
            this.客商名称.SourceUri = "";
            this.客商名称.TabIndex = 10131;
            this.客商名称.Value = "";
            // 
            // 客商
            // 
            this.客商.CanEdit = true;
            this.客商.FoundationType = "客商";
            this.客商.IsDataField = true;
            this.客商.Location = new System.Drawing.Point(64, 8);
            this.客商.Modified = true;
            this.客商.MustFill = false;
            this.客商.MustSelect = false;
            this.客商.Name = "客商";
            this.客商.ReadOnly = false;
            this.客商.SelectFilter = " 禁止 = \'N\'";
            this.客商.Size = new System.Drawing.Size(56, 21);
            this.客商.SourceUri = "";
            this.客商.TabIndex = 10130;
            this.客商.Value = "";
            // 
            // Proof门店退货记录验收行
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(210, 391);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.客商名称,
                                                                          this.客商,
                                                                          this.label14,
                                                                          this.通用名,
                                                                          this.label33,
                                                                          this.label16,
                                                                          this.label13,
                                                                          this.label12,
                                                                          this.label11,
                                                                          this.label10,
                                                                          this.label8,
                                                                          this.label6,
                                                                          this.label5,
                                                                          this.label4,
                                                                          this.label3,
                                                                          this.label2,
                                                                          this.label1,
                                                                          this.生产日期,
                                                                          this.有效期,
                                                                          this.失效期,
                                                                          this.验收结论,
                                                                          this.质量状况,
                                                                          this.验收员名称,
                                                                          this.验收员,
                                                                          this.到货日期,
                                                                          this.批号,
                                                                          this.数量,
                                                                          this.剂型,
                                                                          this.规格,
                                                                          this.名称,
                                                                          this.品名});
            this.Name = "Proof门店退货记录验收行";
            this.Text = "Proof门店退货记录验收行";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
