/*
 * Form for one inspection document, built on XFormProof. Its header holds an inspector lookup with
 * a name label, a text field and an inspection date, and a detail grid sits below. The constructor
 * runs the designer setup first, then wires the grid and the lookup; red reversal is refused.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using XControls;

namespace 管理职责 {
    /// <summary>
    /// 单据界面
    /// </summary>
    public class Proof企业实施GSP自查评审表 : XFormProof {
        /// <summary>
        /// Detail grid whose rows are edited through the row form assigned in the constructor.
        /// </summary>
        private XDetailGrid 明细;
        private Label label2;
        private Label label13;
        private Label 检查人名称;
        private XFoundation 检查人;
        /// <summary>
        /// Despite its name, this field sits beside the label reading 检查部门.
        /// </summary>
        private XTextBox 企业质量目标;
        private XDateTimePicker 检查时间;
        private Label label15;
        /// <summary>
        /// designer's component container
        /// </summary>
        private System.ComponentModel.Container components = null;
        public Proof企业实施GSP自查评审表() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Must come after InitializeComponent, which creates 明细 and leaves its RowForm null.
            明细.RowForm = new Proof企业实施GSP自查评审表行();
            // Stores the name label in the lookup's RelatedItems under the key 名称.
            检查人.RelatedItems.Add("名称", 检查人名称);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(管理职责.Proof企业实施GSP自查评审表));
            this.明细 = new XControls.XDetailGrid();
            this.label2 = new System.Windows.Forms.Label();
            this.检查人名称 = new System.Windows.Forms.Label();
            this.检查人 = new XControls.XFoundation();
            this.label13 = new System.Windows.Forms.Label();
            this.企业质量目标 = new XControls.XTextBox();
            this.检查时间 = new XControls.XDateTimePicker();
            this.label15 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // 明细
            // 
            this.明细.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            this.明细.CanDelete = true;
            this.明细.CaseLeft = false;
            this.明细.IsCouple = false;
            this.明细.IsDataField = true;
            this.明细.Location = new System.Drawing.Point(0, 136);
            this.明细.Modified = false;
            this.明细.MustFill = false;
            this.明细.Name = "明细";
            this.明细.RedBack = false;
            this.明细.RelatedItems = ((System.Collections.Hashtable)(resources.GetObject("明细.RelatedItems")));
            this.明细.RowForm = null;
            this.明细.Size = new System.Drawing.Size(672, 200);
            this.明细.SourceUri = null;
            this.明细.SplitterPos = 61;
            this.明细.TabIndex = 27;
            this.明细.Value = null;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(344, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 14);
            this.label2.TabIndex = 10012;
            this.label2.Text = "检 查 人";
            // 
            // 检查人名称
            // 
            this.检查人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.检查人名称.Location = new System.Drawing.Point(504, 80);
            this.检查人名称.Name = "检查人名称";
            this.检查人名称.Size = new System.Drawing.Size(152, 21);
            this.检查人名称.TabIndex = 10013;
            // 
            // 检查人
            // 
            this.检查人.CanEdit = true;
            this.检查人.FoundationType = "职员";
            this.检查人.IsDataField = true;
            this.检查人.Location = new System.Drawing.Point(408, 80);
            this.检查人.Modified = true;
            this.检查人.MustFill = true;
            this.检查人.MustSelect = false;
            this.检查人.Name = "检查人";
            this.检查人.ReadOnly = false;
            this.检查人.SelectFilter = " 禁止 = \'N\'";
            this.检查人.Size = new System.Drawing.Size(96, 21);
            this.检查人.SourceUri = "";
            this.检查人.TabIndex = 1;
            this.检查人.Value = "";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 80);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(54, 14);
            this.label13.TabIndex = 10008;
            this.label13.Text = "检查部门";
            // 
            // 企业质量目标
            // 
            this.企业质量目标.IsDataField = true;
            this.企业质量目标.Location = new System.Drawing.Point(80, 80);
            this.企业质量目标.MaxLength = 32767;
            this.企业质量目标.Modified = false;
            this.企业质量目标.Multiline = false;
            this.企业质量目标.MustFill = false;
            this.企业质量目标.Name = "企业质量目标";
            this.企业质量目标.ReadOnly = false;
            this.企业质量目标.Size = new System.Drawing.Size(216, 21);
            this.企业质量目标.SourceUri = "";
            this.企业质量目标.TabIndex = 0;
            this.企业质量目标.Value = "";
            // 
            // 检查时间
            // 
            this.检查时间.CustomFormat = "yyyy-MM-dd";
            this.检查时间.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
            this.检查时间.IsDataField = true;
            this.检查时间.Location = new System.Drawing.Point(80, 108);
            this.检查时间.Modified = false;
            this.检查时间.MustFill = false;
            this.检查时间.Name = "检查时间";
            this.检查时间.ReadOnly = false;
            this.检查时间.Size = new System.Drawing.Size(216, 21);
            this.检查时间.SourceUri = "";
            this.检查时间.TabIndex = 2;
            this.检查时间.Value = new System.DateTime(2002, 1, 25, 0, 0, 0, 0);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(15, 108);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(54, 14);
            this.label15.TabIndex = 10077;
            this.label15.Text = "检查时间";
            // 
            // Proof企业实施GSP自查评审表
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(672, 373);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label15,
            this.label2,
            this.label13,
            this.检查时间,
            this.企业质量目标,
            this.检查人名称,
            this.检查人,
            this.明细});
            this.Name = "Proof企业实施GSP自查评审表";
            this.Text = "Proof企业实施GSP自查评审表";
            this.ResumeLayout(false);

        }
        #endregion

        ///<summary>
        ///此单据是否可以红冲
        ///</summary>
        protected override void RedBack() {
            // base.RedBack is not called, so showing this notice is all that happens.
            MessageBox.Show(this, "此单据不允许红冲!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
