/*
 * Builds a fixed-size WinForms slip on top of XControls.XFormProof. InitializeComponent creates
 * and places every control and hooks the product control's Changed event, and the constructor then
 * links lookup controls to the boxes and labels they fill. Choosing a product drives the header:
 * linked boxes receive its details, and 品名规格_Changed copies its default unit into 单位. The class
 * itself adds only two behaviours, refusing red-reversal and updating the unit.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GSP {
    /// <summary>
    /// A quality-information feedback slip. Each stage (reporter, department, quality section,
    /// related department, result) pairs a must-fill opinion box with a must-fill staff code and a
    /// date.
    /// </summary>
    public class Proof质量信息反馈单:XControls.XFormProof {
        /// <summary>
        /// Quantity box that takes numbers with two decimals and starts at zero; it is not marked
        /// MustFill, unlike the opinion boxes.
        /// </summary>
        private XControls.XNumberBox 数量;
        private XControls.XTextBox 生产厂名;
        private XControls.XTextBox 反馈部门;
        private System.Windows.Forms.Label 来货单位名称;
        /// <summary>
        /// Supplier lookup: its FoundationType is 供应商, while the five staff lookups use 职员, and all
        /// share the filter 禁止 = 'N'.
        /// </summary>
        private XControls.XFoundation 来货单位;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lable0;
        private System.Windows.Forms.Label lable;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label 批文;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private XControls.XTextBox 质量情况及班组意见;
        private XControls.XTextBox 所在部门意见;
        private XControls.XTextBox 质管科意见;
        private XControls.XTextBox 有关部门意见;
        private XControls.XTextBox 处理结果;
        private XControls.XTextBox 信息级别;
        private System.Windows.Forms.Label 反馈人名称;
        private System.Windows.Forms.Label 质管科名称;
        private System.Windows.Forms.Label 经办人2名称;
        private System.Windows.Forms.Label 经办人1名称;
        private System.Windows.Forms.Label 经办人名称;
        private System.Windows.Forms.Label 品名规格名称;
        /// <summary>
        /// The five staff code lookups are all MustFill, so each stage needs a staff code as well
        /// as its opinion text.
        /// </summary>
        private XControls.XFoundation 经办人2;
        private XControls.XFoundation 经办人1;
        private XControls.XFoundation 经办人;
        private XControls.XFoundation 质管科;
        private XControls.XFoundation 反馈人;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lables;
        /// <summary>
        /// The date pickers sit one row under their staff code: 日期0 with 反馈人, 日期1 with 经办人, 日期2
        /// with 经办人1, 日期3 with 经办人2 and 日期4 with 质管科. None of them is MustFill.
        /// </summary>
        private XControls.XDateTimePicker 日期1;
        private XControls.XDateTimePicker 日期2;
        private XControls.XDateTimePicker 日期4;
        private XControls.XDateTimePicker 日期3;
        private XControls.XDateTimePicker 日期0;
        /// <summary>
        /// Product lookup using ChainStyle 两个字段; its Changed event goes to 品名规格_Changed.
        /// </summary>
        private XControls.XArticle 品名规格;
        /// <summary>
        /// Unit list in DropDownList style, starting with no item selected (SelectedIndex -1).
        /// </summary>
        private XControls.XComboBox 单位;
        private XControls.XTextBox 批号;
        private System.Windows.Forms.Label lable100;
        private System.Windows.Forms.Label label31;
		private XControls.XTextBox 通用名;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// InitializeComponent must run first, because the control fields stay null until it
        /// creates them and each RelatedItems.Add below would fail on a null control.
        /// </summary>
        public Proof质量信息反馈单() {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
			// The keys passed to RelatedItems name properties of the chosen product. When 品名规格
			// changes, the manufacturer, name and common-name boxes fill from them. Those boxes
			// are read-only, so this is the only way they get a value.
			品名规格.RelatedItems.Add("生产厂商",生产厂名);
			品名规格.RelatedItems.Add("名称",品名规格名称);
			品名规格.RelatedItems.Add("通用名",通用名);
			// Binds the unit list to the product control. 单位 is a drop-down list, so it can only
			// hold units that this link supplies.
			品名规格.SetUnit(单位);
			// Each staff or supplier code control shows its looked-up name in the label next to
			// it. The labels are display only and do not have IsDataField set.
			来货单位.RelatedItems.Add("名称",来货单位名称);
			反馈人.RelatedItems.Add("名称",反馈人名称);
			经办人.RelatedItems.Add("名称",经办人名称);
			经办人1.RelatedItems.Add("名称",经办人1名称);
			经办人2.RelatedItems.Add("名称",经办人2名称);
			质管科.RelatedItems.Add("名称",质管科名称);
        }
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing ) {
            // InitializeComponent never assigns components, so it stays null here and the null
            // check is what keeps this call from failing.
            if( disposing ) {
                if (components != null) {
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
            this.数量 = new XControls.XNumberBox();
            this.质量情况及班组意见 = new XControls.XTextBox();
            this.所在部门意见 = new XControls.XTextBox();
            this.质管科意见 = new XControls.XTextBox();
            this.有关部门意见 = new XControls.XTextBox();
            this.处理结果 = new XControls.XTextBox();
            this.批号 = new XControls.XTextBox();
            this.信息级别 = new XControls.XTextBox();
            this.生产厂名 = new XControls.XTextBox();
            this.反馈部门 = new XControls.XTextBox();
            this.反馈人名称 = new System.Windows.Forms.Label();
            this.质管科名称 = new System.Windows.Forms.Label();
            this.经办人2名称 = new System.Windows.Forms.Label();
            this.经办人1名称 = new System.Windows.Forms.Label();
            this.经办人名称 = new System.Windows.Forms.Label();
            this.来货单位名称 = new System.Windows.Forms.Label();
            this.品名规格名称 = new System.Windows.Forms.Label();
            this.经办人2 = new XControls.XFoundation();
            this.经办人1 = new XControls.XFoundation();
            this.经办人 = new XControls.XFoundation();
            this.质管科 = new XControls.XFoundation();
            this.反馈人 = new XControls.XFoundation();
            this.来货单位 = new XControls.XFoundation();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lable0 = new System.Windows.Forms.Label();
            this.lable = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lable100 = new System.Windows.Forms.Label();
            this.批文 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.单位 = new XControls.XComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lables = new System.Windows.Forms.Label();
            this.日期1 = new XControls.XDateTimePicker();
            this.日期2 = new XControls.XDateTimePicker();
            this.日期0 = new XControls.XDateTimePicker();
            this.日期4 = new XControls.XDateTimePicker();
            this.日期3 = new XControls.XDateTimePicker();
            this.品名规格 = new XControls.XArticle();
            this.label31 = new System.Windows.Forms.Label();
            this.通用名 = new XControls.XTextBox();
            this.SuspendLayout();
            // 
            // 数量
            // 
            this.数量.Decimals = 2;
            this.数量.IsDataField = true;
            this.数量.IsNumber = true;
            this.数量.Location = new System.Drawing.Point(64, 96);
            this.数量.MaxLength = 32767;
            this.数量.Modified = true;
            this.数量.Multiline = false;
            this.数量.MustFill = false;
            this.数量.Name = "数量";
            this.数量.ReadOnly = false;
            this.数量.Size = new System.Drawing.Size(152, 21);
            this.数量.SourceUri = "";
            this.数量.TabIndex = 3;
            this.数量.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // 质量情况及班组意见
            // 
            this.质量情况及班组意见.IsDataField = true;
            this.质量情况及班组意见.Location = new System.Drawing.Point(8, 160);
            this.质量情况及班组意见.MaxLength = 32767;
            this.质量情况及班组意见.Modified = false;
            this.质量情况及班组意见.Multiline = true;
            this.质量情况及班组意见.MustFill = true;
            this.质量情况及班组意见.Name = "质量情况及班组意见";
            this.质量情况及班组意见.ReadOnly = false;
            this.质量情况及班组意见.Size = new System.Drawing.Size(448, 48);
            this.质量情况及班组意见.SourceUri = "";
            this.质量情况及班组意见.TabIndex = 8;
            this.质量情况及班组意见.Value = "";
            // 
            // 所在部门意见
            // 
            this.所在部门意见.IsDataField = true;
            this.所在部门意见.Location = new System.Drawing.Point(8, 232);
            this.所在部门意见.MaxLength = 32767;
            this.所在部门意见.Modified = false;
            this.所在部门意见.Multiline = true;
            this.所在部门意见.MustFill = true;
            this.所在部门意见.Name = "所在部门意见";
            this.所在部门意见.ReadOnly = false;
            this.所在部门意见.Size = new System.Drawing.Size(448, 48);
            this.所在部门意见.SourceUri = "";
            this.所在部门意见.TabIndex = 11;
            this.所在部门意见.Value = "";
            // 
            // 质管科意见
            // 
            this.质管科意见.IsDataField = true;
            this.质管科意见.Location = new System.Drawing.Point(8, 304);
            this.质管科意见.MaxLength = 32767;
            this.质管科意见.Modified = false;
            this.质管科意见.Multiline = true;
            this.质管科意见.MustFill = true;
            this.质管科意见.Name = "质管科意见";
            this.质管科意见.ReadOnly = false;
            this.质管科意见.Size = new System.Drawing.Size(448, 48);
            this.质管科意见.SourceUri = "";
            this.质管科意见.TabIndex = 14;
            this.质管科意见.Value = "";
            // 
            // 有关部门意见
            // 
            this.有关部门意见.IsDataField = true;
            this.有关部门意见.Location = new System.Drawing.Point(8, 376);
            this.有关部门意见.MaxLength = 32767;
            this.有关部门意见.Modified = false;
            this.有关部门意见.Multiline = true;
            this.有关部门意见.MustFill = true;
            this.有关部门意见.Name = "有关部门意见";
            this.有关部门意见.ReadOnly = false;
            this.有关部门意见.Size = new System.Drawing.Size(448, 48);
            this.有关部门意见.SourceUri = "";
            this.有关部门意见.TabIndex = 17;
            this.有关部门意见.Value = "";
            // 
            // 处理结果
            // 
            this.处理结果.IsDataField = true;
            this.处理结果.Location = new System.Drawing.Point(8, 448);
            this.处理结果.MaxLength = 32767;
            this.处理结果.Modified = false;
            this.处理结果.Multiline = true;
            this.处理结果.MustFill = true;
            this.处理结果.Name = "处理结果";
            this.处理结果.ReadOnly = false;
            this.处理结果.Size = new System.Drawing.Size(448, 48);
            this.处理结果.SourceUri = "";
            this.处理结果.TabIndex = 20;
            this.处理结果.Value = "";
            // 
            // 批号
            // 
            this.批号.IsDataField = true;
            this.批号.Location = new System.Drawing.Point(64, 120);
            this.批号.MaxLength = 32767;
            this.批号.Modified = false;
            this.批号.Multiline = false;
            this.批号.MustFill = false;
            this.批号.Name = "批号";
            this.批号.ReadOnly = false;
            this.批号.Size = new System.Drawing.Size(152, 21);
            this.批号.SourceUri = "";
            this.批号.TabIndex = 6;
            this.批号.Value = "";
            // 
            // 信息级别
            // 
            this.信息级别.IsDataField = true;
            this.信息级别.Location = new System.Drawing.Point(280, 72);
            this.信息级别.MaxLength = 32767;
            this.信息级别.Modified = false;
            this.信息级别.Multiline = false;
            this.信息级别.MustFill = false;
            this.信息级别.Name = "信息级别";
            this.信息级别.ReadOnly = false;
            this.信息级别.Size = new System.Drawing.Size(152, 21);
            this.信息级别.SourceUri = "";
            this.信息级别.TabIndex = 1;
            this.信息级别.Value = "";
            // 
            // 生产厂名
            // 
            this.生产厂名.IsDataField = true;
            this.生产厂名.Location = new System.Drawing.Point(496, 96);
            this.生产厂名.MaxLength = 32767;
            this.生产厂名.Modified = false;
            this.生产厂名.Multiline = false;
            this.生产厂名.MustFill = false;
            this.生产厂名.Name = "生产厂名";
            this.生产厂名.ReadOnly = true;
            this.生产厂名.Size = new System.Drawing.Size(160, 21);
            this.生产厂名.SourceUri = "";
            this.生产厂名.TabIndex = 5;
            this.生产厂名.TabStop = false;
            this.生产厂名.Value = "";
            // 
            // 反馈部门
            // 
            this.反馈部门.IsDataField = true;
            this.反馈部门.Location = new System.Drawing.Point(64, 72);
            this.反馈部门.MaxLength = 32767;
            this.反馈部门.Modified = false;
            this.反馈部门.Multiline = false;
            this.反馈部门.MustFill = true;
            this.反馈部门.Name = "反馈部门";
            this.反馈部门.ReadOnly = false;
            this.反馈部门.Size = new System.Drawing.Size(152, 21);
            this.反馈部门.SourceUri = "";
            this.反馈部门.TabIndex = 0;
            this.反馈部门.Value = "";
            // 
            // 反馈人名称
            // 
            this.反馈人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.反馈人名称.Location = new System.Drawing.Point(568, 160);
            this.反馈人名称.Name = "反馈人名称";
            this.反馈人名称.Size = new System.Drawing.Size(88, 21);
            this.反馈人名称.TabIndex = 127;
            // 
            // 质管科名称
            // 
            this.质管科名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.质管科名称.Location = new System.Drawing.Point(568, 448);
            this.质管科名称.Name = "质管科名称";
            this.质管科名称.Size = new System.Drawing.Size(88, 21);
            this.质管科名称.TabIndex = 126;
            // 
            // 经办人2名称
            // 
            this.经办人2名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.经办人2名称.Location = new System.Drawing.Point(568, 376);
            this.经办人2名称.Name = "经办人2名称";
            this.经办人2名称.Size = new System.Drawing.Size(88, 21);
            this.经办人2名称.TabIndex = 125;
            // 
            // 经办人1名称
            // 
            this.经办人1名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.经办人1名称.Location = new System.Drawing.Point(568, 304);
            this.经办人1名称.Name = "经办人1名称";
            this.经办人1名称.Size = new System.Drawing.Size(88, 21);
            this.经办人1名称.TabIndex = 124;
            // 
            // 经办人名称
            // 
            this.经办人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.经办人名称.Location = new System.Drawing.Point(568, 232);
            this.经办人名称.Name = "经办人名称";
            this.经办人名称.Size = new System.Drawing.Size(88, 21);
            this.经办人名称.TabIndex = 123;
            // 
            // 来货单位名称
            // 
            this.来货单位名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.来货单位名称.Location = new System.Drawing.Point(328, 120);
            this.来货单位名称.Name = "来货单位名称";
            this.来货单位名称.Size = new System.Drawing.Size(104, 21);
            this.来货单位名称.TabIndex = 121;
            // 
            // 品名规格名称
            // 
            this.品名规格名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.品名规格名称.Location = new System.Drawing.Point(552, 72);
            this.品名规格名称.Name = "品名规格名称";
            this.品名规格名称.Size = new System.Drawing.Size(104, 21);
            this.品名规格名称.TabIndex = 120;
            // 
            // 经办人2
            // 
            this.经办人2.CanEdit = true;
            this.经办人2.FoundationType = "职员";
            this.经办人2.IsDataField = true;
            this.经办人2.Location = new System.Drawing.Point(520, 376);
            this.经办人2.Modified = true;
            this.经办人2.MustFill = true;
            this.经办人2.MustSelect = false;
            this.经办人2.Name = "经办人2";
            this.经办人2.ReadOnly = false;
            this.经办人2.SelectFilter = " 禁止 = \'N\'";
            this.经办人2.Size = new System.Drawing.Size(48, 21);
            this.经办人2.SourceUri = "";
            this.经办人2.TabIndex = 18;
            this.经办人2.Value = "";
            // 
            // 经办人1
            // 
            this.经办人1.CanEdit = true;
            this.经办人1.FoundationType = "职员";
            this.经办人1.IsDataField = true;
            this.经办人1.Location = new System.Drawing.Point(520, 304);
            this.经办人1.Modified = true;
            this.经办人1.MustFill = true;
            this.经办人1.MustSelect = false;
            this.经办人1.Name = "经办人1";
            this.经办人1.ReadOnly = false;
            this.经办人1.SelectFilter = " 禁止 = \'N\'";
            this.经办人1.Size = new System.Drawing.Size(48, 21);
            this.经办人1.SourceUri = "";
            this.经办人1.TabIndex = 15;
            this.经办人1.Value = "";
            // 
            // 经办人
            // 
            this.经办人.CanEdit = true;
            this.经办人.FoundationType = "职员";
            this.经办人.IsDataField = true;
            this.经办人.Location = new System.Drawing.Point(520, 232);
            this.经办人.Modified = true;
            this.经办人.MustFill = true;
            this.经办人.MustSelect = false;
            this.经办人.Name = "经办人";
            this.经办人.ReadOnly = false;
            this.经办人.SelectFilter = " 禁止 = \'N\'";
            this.经办人.Size = new System.Drawing.Size(48, 21);
            this.经办人.SourceUri = "";
            this.经办人.TabIndex = 12;
            this.经办人.Value = "";
            // 
            // 质管科
            // 
            this.质管科.CanEdit = true;
            this.质管科.FoundationType = "职员";
            this.质管科.IsDataField = true;
            this.质管科.Location = new System.Drawing.Point(520, 448);
            this.质管科.Modified = true;
            this.质管科.MustFill = true;
            this.质管科.MustSelect = false;
            this.质管科.Name = "质管科";
            this.质管科.ReadOnly = false;
            this.质管科.SelectFilter = " 禁止 = \'N\'";
            this.质管科.Size = new System.Drawing.Size(48, 21);
            this.质管科.SourceUri = "";
            this.质管科.TabIndex = 21;
            this.质管科.Value = "";
            // 
            // 反馈人
            // 
            this.反馈人.CanEdit = true;
            this.反馈人.FoundationType = "职员";
            this.反馈人.IsDataField = true;
            this.反馈人.Location = new System.Drawing.Point(520, 160);
            this.反馈人.Modified = true;
            this.反馈人.MustFill = true;
            this.反馈人.MustSelect = false;
            this.反馈人.Name = "反馈人";
            this.反馈人.ReadOnly = false;
            this.反馈人.SelectFilter = " 禁止 = \'N\'";
            this.反馈人.Size = new System.Drawing.Size(48, 21);
            this.反馈人.SourceUri = "";
            this.反馈人.TabIndex = 9;
            this.反馈人.Value = "";
            // 
            // 来货单位
            // 
            this.来货单位.CanEdit = true;
            this.来货单位.FoundationType = "供应商";
            this.来货单位.IsDataField = true;
            this.来货单位.Location = new System.Drawing.Point(280, 120);
            this.来货单位.Modified = true;
            this.来货单位.MustFill = true;
            this.来货单位.MustSelect = false;
            this.来货单位.Name = "来货单位";
            this.来货单位.ReadOnly = false;
            this.来货单位.SelectFilter = " 禁止 = \'N\'";
            this.来货单位.Size = new System.Drawing.Size(48, 21);
            this.来货单位.SourceUri = "";
            this.来货单位.TabIndex = 7;
            this.来货单位.Value = "";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(464, 256);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(54, 14);
            this.label26.TabIndex = 108;
            this.label26.Text = "日   期 ";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(464, 232);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(54, 14);
            this.label25.TabIndex = 107;
            this.label25.Text = "经 办 人";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(464, 472);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(54, 14);
            this.label24.TabIndex = 106;
            this.label24.Text = "日   期 ";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(464, 448);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(54, 14);
            this.label23.TabIndex = 105;
            this.label23.Text = "质 管 科";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(464, 376);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(54, 14);
            this.label22.TabIndex = 104;
            this.label22.Text = "经 办 人";
            // 
            // lable0
            // 
            this.lable0.AutoSize = true;
            this.lable0.Location = new System.Drawing.Point(464, 328);
            this.lable0.Name = "lable0";
            this.lable0.Size = new System.Drawing.Size(54, 14);
            this.lable0.TabIndex = 103;
            this.lable0.Text = "日   期 ";
            // 
            // lable
            // 
            this.lable.AutoSize = true;
            this.lable.Location = new System.Drawing.Point(464, 304);
            this.lable.Name = "lable";
            this.lable.Size = new System.Drawing.Size(54, 14);
            this.lable.TabIndex = 102;
            this.lable.Text = "经 办 人";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(464, 160);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(54, 14);
            this.label18.TabIndex = 101;
            this.label18.Text = "反 馈 人";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(464, 184);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(54, 14);
            this.label17.TabIndex = 100;
            this.label17.Text = "日   期 ";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 432);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(54, 14);
            this.label16.TabIndex = 99;
            this.label16.Text = "处理结果";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 360);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(79, 14);
            this.label15.TabIndex = 98;
            this.label15.Text = "有关部门意见";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 288);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(66, 14);
            this.label14.TabIndex = 97;
            this.label14.Text = "质管科意见";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 216);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(79, 14);
            this.label13.TabIndex = 96;
            this.label13.Text = "所在部门意见";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 144);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(116, 14);
            this.label12.TabIndex = 95;
            this.label12.Text = "质量情况及班组意见";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(224, 96);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 14);
            this.label11.TabIndex = 94;
            this.label11.Text = "单    位";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 96);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 14);
            this.label9.TabIndex = 93;
            this.label9.Text = "数    量";
            // 
            // lable100
            // 
            this.lable100.AutoSize = true;
            this.lable100.Location = new System.Drawing.Point(8, 120);
            this.lable100.Name = "lable100";
            this.lable100.Size = new System.Drawing.Size(54, 14);
            this.lable100.TabIndex = 91;
            this.lable100.Text = "批    号";
            // 
            // 批文
            // 
            this.批文.AutoSize = true;
            this.批文.Location = new System.Drawing.Point(224, 72);
            this.批文.Name = "批文";
            this.批文.Size = new System.Drawing.Size(54, 14);
            this.批文.TabIndex = 90;
            this.批文.Text = "信息级别";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(440, 72);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 14);
            this.label5.TabIndex = 89;
            this.label5.Text = "品名规格";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(440, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 14);
            this.label4.TabIndex = 88;
            this.label4.Text = "生产厂名";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(224, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 14);
            this.label3.TabIndex = 87;
            this.label3.Text = "来货单位";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 14);
            this.label2.TabIndex = 86;
            this.label2.Text = "反馈部门";
            // 
            // 单位
            // 
            this.单位.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.单位.IsDataField = true;
            this.单位.Location = new System.Drawing.Point(280, 96);
            this.单位.Modified = false;
            this.单位.MustFill = false;
            this.单位.Name = "单位";
            this.单位.ReadOnly = false;
            this.单位.SelectedIndex = -1;
            this.单位.SelectedItem = null;
            this.单位.Size = new System.Drawing.Size(152, 21);
            this.单位.SourceUri = "";
            this.单位.TabIndex = 4;
            this.单位.Value = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 504);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(301, 14);
            this.label6.TabIndex = 143;
            this.label6.Text = "抄送部门：全质办、质管科、储运科、业务科、零售科";
            // 
            // lables
            // 
            this.lables.AutoSize = true;
            this.lables.Location = new System.Drawing.Point(464, 400);
            this.lables.Name = "lables";
            this.lables.Size = new System.Drawing.Size(54, 14);
            this.lables.TabIndex = 144;
            this.lables.Text = "日   期 ";
            // 
            // 日期1
            // 
            this.日期1.CustomFormat = "yyyy-MM-dd";
            this.日期1.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
            this.日期1.IsDataField = true;
            this.日期1.Location = new System.Drawing.Point(520, 256);
            this.日期1.Modified = false;
            this.日期1.MustFill = false;
            this.日期1.Name = "日期1";
            this.日期1.ReadOnly = false;
            this.日期1.Size = new System.Drawing.Size(136, 21);
            this.日期1.SourceUri = "";
            this.日期1.TabIndex = 13;
            this.日期1.Value = new System.DateTime(2002, 1, 29, 0, 0, 0, 0);
            // 
            // 日期2
            // 
            this.日期2.CustomFormat = "yyyy-MM-dd";
            this.日期2.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
            this.日期2.IsDataField = true;
            this.日期2.Location = new System.Drawing.Point(520, 328);
            this.日期2.Modified = false;
            this.日期2.MustFill = false;
            this.日期2.Name = "日期2";
            this.日期2.ReadOnly = false;
            this.日期2.Size = new System.Drawing.Size(136, 21);
            this.日期2.SourceUri = "";
            this.日期2.TabIndex = 16;
            this.日期2.Value = new System.DateTime(2002, 1, 29, 0, 0, 0, 0);
            // 
            // 日期0
            // 
            this.日期0.CustomFormat = "yyyy-MM-dd";
            this.日期0.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
            this.日期0.IsDataField = true;
            this.日期0.Location = new System.Drawing.Point(520, 184);
            this.日期0.Modified = false;
            this.日期0.MustFill = false;
            this.日期0.Name = "日期0";
            this.日期0.ReadOnly = false;
            this.日期0.Size = new System.Drawing.Size(136, 21);
            this.日期0.SourceUri = "";
            this.日期0.TabIndex = 10;
            this.日期0.Value = new System.DateTime(2002, 1, 29, 0, 0, 0, 0);
            // 
            // 日期4
            // 
            this.日期4.CustomFormat = "yyyy-MM-dd";
            this.日期4.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
            this.日期4.IsDataField = true;
            this.日期4.Location = new System.Drawing.Point(520, 472);
            this.日期4.Modified = false;
            this.日期4.MustFill = false;
            this.日期4.Name = "日期4";
            this.日期4.ReadOnly = false;
            this.日期4.Size = new System.Drawing.Size(136, 21);
            this.日期4.SourceUri = "";
            this.日期4.TabIndex = 22;
            this.日期4.Value = new System.DateTime(2002, 1, 29, 0, 0, 0, 0);
            // 
            // 日期3
            // 
            this.日期3.CustomFormat = "yyyy-MM-dd";
            this.日期3.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
            this.日期3.IsDataField = true;
            this.日期3.Location = new System.Drawing.Point(520, 400);
            this.日期3.Modified = false;
            this.日期3.MustFill = false;
            this.日期3.Name = "日期3";
            this.日期3.ReadOnly = false;
            this.日期3.Size = new System.Drawing.Size(136, 21);
            this.日期3.SourceUri = "";
            this.日期3.TabIndex = 19;
            this.日期3.Value = new System.DateTime(2002, 1, 29, 0, 0, 0, 0);
            // 
            // 品名规格
            // 
            this.品名规格.CanEdit = true;
            this.品名规格.ChainStyle = Common.ChainStyle.两个字段;
            this.品名规格.FoundationType = "商品";
            this.品名规格.IsDataField = true;
            this.品名规格.Location = new System.Drawing.Point(496, 72);
            this.品名规格.Modified = true;
            this.品名规格.MustFill = false;
            this.品名规格.MustSelect = false;
            this.品名规格.Name = "品名规格";
            this.品名规格.ReadOnly = false;
            this.品名规格.SelectFilter = " 禁止 = \'N\'";
            this.品名规格.Size = new System.Drawing.Size(56, 21);
            this.品名规格.SourceUri = "";
            this.品名规格.TabIndex = 2;
            this.品名规格.Value = "";
            this.品名规格.Changed += new XControls.ChangedDelegate(this.品名规格_Changed);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(440, 120);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(54, 14);
            this.label31.TabIndex = 10057;
            this.label31.Text = "通 用 名";
            // 
            // 通用名
            // 
            this.通用名.IsDataField = true;
            this.通用名.Location = new System.Drawing.Point(496, 120);
            this.通用名.MaxLength = 32767;
            this.通用名.Modified = false;
            this.通用名.Multiline = false;
            this.通用名.MustFill = false;
            this.通用名.Name = "通用名";
            this.通用名.ReadOnly = true;
            this.通用名.Size = new System.Drawing.Size(160, 21);
            this.通用名.SourceUri = "";
            this.通用名.TabIndex = 10056;
            this.通用名.TabStop = false;
            this.通用名.Value = "";
            // 
            // Proof质量信息反馈单
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(682, 535);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label31,
            this.通用名,
            this.品名规格,
            this.lables,
            this.label6,
            this.label26,
            this.label25,
            this.label24,
            this.label23,
            this.label22,
            this.lable0,
            this.lable,
            this.label18,
            this.label17,
            this.label16,
            this.label15,
            this.label14,
            this.label13,
            this.label12,
            this.label11,
            this.label9,
            this.lable100,
            this.批文,
            this.label5,
            this.label4,
            this.label3,
            this.label2,
            this.日期3,
            this.日期4,
            this.日期0,
            this.日期2,
            this.日期1,
            this.单位,
            this.数量,
            this.质量情况及班组意见,
            this.所在部门意见,
            this.质管科意见,
            this.有关部门意见,
            this.处理结果,
            this.批号,
            this.信息级别,
            this.生产厂名,
            this.反馈部门,
            this.反馈人名称,
            this.质管科名称,
            this.经办人2名称,
            this.经办人1名称,
            this.经办人名称,
            this.来货单位名称,
            this.品名规格名称,
            this.经办人2,
            this.经办人1,
            this.经办人,
            this.质管科,
            this.反馈人,
            this.来货单位});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Proof质量信息反馈单";
            this.Text = "Proof质量信息反馈单";
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Red-reversal is refused for this slip type: the override only shows a notice and never
        /// calls the base implementation, so no reversing entry is made.
        /// </summary>
        protected override void RedBack()
        {
            // Passing this as owner ties the notice to this form.
            MessageBox.Show(this, "此单据不允许红冲!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

		/// <summary>
		/// Convert.ToString turns a null property into an empty string, so a product with no 默认单位
		/// sets 单位.Value to "" rather than throwing.
		/// </summary>
		private void 品名规格_Changed(XControls.IXControl ctrl) {
			// Runs on every product change and overwrites any unit already picked, so the unit
			// always follows the newly chosen product's default unit.
			单位.Value = Convert.ToString(品名规格.Property("默认单位"));
		}
    }
}
