/*
 * Header form of a staff training assessment record, holding a number, a fill-in date, four staff
 * pickers each paired with a name label, and a detail grid whose rows are edited in Proof员工培训考核表行.
 * The constructor wires the grid's row form and the picker labels after InitializeComponent,
 * because that method assigns the grid's RowForm as null. Red-reversal is refused with a message
 * and never reaches the base class.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using XControls;

namespace 人员培训
{
    /// <summary>
    /// Proof员工培训考核表 的摘要说明。
    /// </summary>
    public class Proof员工培训考核表 : XFormProof
    {
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label 负责人名称;
        private XControls.XFoundation 负责人;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label 负责人1名称;
        private XControls.XFoundation 负责人1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label 负责人2名称;
        private XControls.XFoundation 负责人2;
        private System.Windows.Forms.Label l;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label 填表人名称;
        private XControls.XFoundation 填表人;
        private XControls.XDetailGrid 明细;
        private XControls.XTextBox 自编号;
        private XControls.XDateTimePicker 填表日期;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        public Proof员工培训考核表()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // This must follow InitializeComponent, which sets RowForm = null; afterwards each
            // detail row is edited in a Proof员工培训考核表行.
            this.明细.RowForm = new Proof员工培训考核表行();
            // Each staff picker gets the label beside it, registered under the key "名称" in its
            // RelatedItems.
            this.填表人.RelatedItems.Add("名称", this.填表人名称);
            this.负责人.RelatedItems.Add("名称", this.负责人名称);
            this.负责人1.RelatedItems.Add("名称", this.负责人1名称);
            this.负责人2.RelatedItems.Add("名称", this.负责人2名称);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are freed only on explicit disposal, and the base class is
            // disposed in both cases.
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof员工培训考核表));
            this.明细 = new XControls.XDetailGrid();
            this.label13 = new System.Windows.Forms.Label();
            this.负责人名称 = new System.Windows.Forms.Label();
            this.负责人 = new XControls.XFoundation();
            this.label2 = new System.Windows.Forms.Label();
            this.负责人1名称 = new System.Windows.Forms.Label();
            this.负责人1 = new XControls.XFoundation();
            this.label3 = new System.Windows.Forms.Label();
            this.负责人2名称 = new System.Windows.Forms.Label();
            this.负责人2 = new XControls.XFoundation();
            this.l = new System.Windows.Forms.Label();
            this.自编号 = new XControls.XTextBox();
            this.填表日期 = new XControls.XDateTimePicker();
            this.label15 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.填表人名称 = new System.Windows.Forms.Label();
            this.填表人 = new XControls.XFoundation();
            this.SuspendLayout();
            // 
            // 明细
            // 
            this.明细.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.明细.CanDelete = true;
            this.明细.CaseLeft = false;
            this.明细.IsCouple = false;
            this.明细.IsDataField = true;
            this.明细.Location = new System.Drawing.Point(0, 152);
            this.明细.Modified = false;
            this.明细.MustFill = false;
            this.明细.Name = "明细";
            this.明细.RedBack = false;
            this.明细.RelatedItems = ((System.Collections.Hashtable)(resources.GetObject("明细.RelatedItems")));
            this.明细.RowForm = null;
            this.明细.Size = new System.Drawing.Size(672, 184);
            this.明细.SourceUri = null;
            this.明细.SplitterPos = 63;
            this.明细.TabIndex = 27;
            this.明细.Value = null;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 96);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(54, 14);
            this.label13.TabIndex = 10008;
            this.label13.Text = "主管领导";
            // 
            // 负责人名称
            // 
            this.负责人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.负责人名称.Location = new System.Drawing.Point(184, 96);
            this.负责人名称.Name = "负责人名称";
            this.负责人名称.Size = new System.Drawing.Size(120, 21);
            this.负责人名称.TabIndex = 10010;
            // 
            // 负责人
            // 
            this.负责人.CanEdit = true;
            this.负责人.FoundationType = "职员";
            this.负责人.IsDataField = true;
            this.负责人.Location = new System.Drawing.Point(88, 96);
            this.负责人.Modified = true;
            this.负责人.MustFill = true;
            this.负责人.MustSelect = false;
            this.负责人.Name = "负责人";
            this.负责人.ReadOnly = false;
            this.负责人.SelectFilter = " 禁止 = \'N\'";
            this.负责人.Size = new System.Drawing.Size(96, 21);
            this.负责人.SourceUri = "";
            this.负责人.TabIndex = 2;
            this.负责人.Value = "";
            this.负责人.Load += new System.EventHandler(this.f_Load);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(344, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 14);
            this.label2.TabIndex = 10012;
            this.label2.Text = "人力资源部";
            // 
            // 负责人1名称
            // 
            this.负责人1名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.负责人1名称.Location = new System.Drawing.Point(512, 96);
            this.负责人1名称.Name = "负责人1名称";
            this.负责人1名称.Size = new System.Drawing.Size(152, 21);
            this.负责人1名称.TabIndex = 10013;
            // 
            // 负责人1
            // 
            this.负责人1.CanEdit = true;
            this.负责人1.FoundationType = "职员";
            this.负责人1.IsDataField = true;
            this.负责人1.Location = new System.Drawing.Point(416, 96);
            this.负责人1.Modified = true;
            this.负责人1.MustFill = true;
            this.负责人1.MustSelect = false;
            this.负责人1.Name = "负责人1";
            this.负责人1.ReadOnly = false;
            this.负责人1.SelectFilter = " 禁止 = \'N\'";
            this.负责人1.Size = new System.Drawing.Size(96, 21);
            this.负责人1.SourceUri = "";
            this.负责人1.TabIndex = 3;
            this.负责人1.Value = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 14);
            this.label3.TabIndex = 10015;
            this.label3.Text = "质量管理部";
            // 
            // 负责人2名称
            // 
            this.负责人2名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.负责人2名称.Location = new System.Drawing.Point(184, 120);
            this.负责人2名称.Name = "负责人2名称";
            this.负责人2名称.Size = new System.Drawing.Size(120, 21);
            this.负责人2名称.TabIndex = 10016;
            // 
            // 负责人2
            // 
            this.负责人2.CanEdit = true;
            this.负责人2.FoundationType = "职员";
            this.负责人2.IsDataField = true;
            this.负责人2.Location = new System.Drawing.Point(88, 120);
            this.负责人2.Modified = true;
            this.负责人2.MustFill = true;
            this.负责人2.MustSelect = false;
            this.负责人2.Name = "负责人2";
            this.负责人2.ReadOnly = false;
            this.负责人2.SelectFilter = " 禁止 = \'N\'";
            this.负责人2.Size = new System.Drawing.Size(96, 21);
            this.负责人2.SourceUri = "";
            this.负责人2.TabIndex = 4;
            this.负责人2.Value = "";
            // 
            // l
            // 
            this.l.AutoSize = true;
            this.l.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0x86)));
            this.l.Location = new System.Drawing.Point(16, 72);
            this.l.Name = "l";
            this.l.Size = new System.Drawing.Size(54, 14);
            this.l.TabIndex = 10085;
            this.l.Text = "编    号";
            // 
            // 自编号
            // 
            this.自编号.IsDataField = true;
            this.自编号.Location = new System.Drawing.Point(88, 72);
            this.自编号.MaxLength = 32767;
            this.自编号.Modified = false;
            this.自编号.Multiline = false;
            this.自编号.MustFill = false;
            this.自编号.Name = "自编号";
            this.自编号.ReadOnly = false;
            this.自编号.Size = new System.Drawing.Size(216, 21);
            this.自编号.SourceUri = "";
            this.自编号.TabIndex = 0;
            this.自编号.Value = "";
            // 
            // 填表日期
            // 
            this.填表日期.CustomFormat = "yyyy-MM-dd";
            this.填表日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
            this.填表日期.IsDataField = true;
            this.填表日期.Location = new System.Drawing.Point(416, 72);
            this.填表日期.Modified = false;
            this.填表日期.MustFill = false;
            this.填表日期.Name = "填表日期";
            this.填表日期.ReadOnly = false;
            this.填表日期.Size = new System.Drawing.Size(248, 21);
            this.填表日期.SourceUri = "";
            this.填表日期.TabIndex = 1;
            this.填表日期.Value = new System.DateTime(2002, 1, 25, 0, 0, 0, 0);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(344, 72);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(54, 14);
            this.label15.TabIndex = 10089;
            this.label15.Text = "填表日期";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(344, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 14);
            this.label4.TabIndex = 10091;
            this.label4.Text = "填 表 人";
            // 
            // 填表人名称
            // 
            this.填表人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.填表人名称.Location = new System.Drawing.Point(512, 120);
            this.填表人名称.Name = "填表人名称";
            this.填表人名称.Size = new System.Drawing.Size(152, 21);
            this.填表人名称.TabIndex = 10092;
            // 
            // 填表人
            // 
            this.填表人.CanEdit = true;
            this.填表人.FoundationType = "职员";
            this.填表人.IsDataField = true;
            this.填表人.Location = new System.Drawing.Point(416, 120);
            this.填表人.Modified = true;
            this.填表人.MustFill = true;
            this.填表人.MustSelect = false;
            this.填表人.Name = "填表人";
            this.填表人.ReadOnly = false;
            this.填表人.SelectFilter = " 禁止 = \'N\'";
            this.填表人.Size = new System.Drawing.Size(96, 21);
            this.填表人.SourceUri = "";
            this.填表人.TabIndex = 5;
            this.填表人.Value = "";
            // 
            // Proof员工培训考核表
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(672, 373);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                        this.label4,
                        this.label15,
                        this.l,
                        this.label3,
                        this.label2,
                        this.label13,
                        this.填表人名称,
                        this.填表人,
                        this.填表日期,
                        this.自编号,
                        this.负责人2名称,
                        this.负责人2,
                        this.负责人1名称,
                        this.负责人1,
                        this.负责人名称,
                        this.负责人,
                        this.明细});
            this.Name = "Proof员工培训考核表";
            this.Text = "Proof员工培训考核表";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 红冲逻辑
        /// </summary>
        protected override void RedBack()
        {
            // This only informs the user and does not call base.RedBack, so this form never runs
            // the base reversal logic.
            MessageBox.Show(this, "此单据不允许红冲!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void f_Load(object sender, EventArgs e)
        {

        }
    }
}
