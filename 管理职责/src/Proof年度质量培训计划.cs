/*
 * Annual training plan document form on XFormProof. It has three staff lookups of type 职员,
 * labelled 审批人, 人力资源部 and 质量管理部, each paired with a name label, above a detail grid. After the
 * designer setup, the constructor gives the grid its row form and gives each lookup its label; red
 * reversal is refused.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using XControls;

namespace 管理职责 {
    ///<summary>
    ///单据界面
    ///</summary>
    public class Proof年度质量培训计划 : XFormProof {
        private XDetailGrid 明细;
        private Label label13;
        private Label 审批人名称;
        private XFoundation 审批人;
        private Label label2;
        private Label label3;
        /// <summary>
        /// Name label for 负责人, the lookup placed beside the 人力资源部 label.
        /// </summary>
        private Label 负责人名称;
        private XFoundation 负责人;
        /// <summary>
        /// Name label for 负责人1, the lookup placed beside the 质量管理部 label.
        /// </summary>
        private Label 负责人1名称;
        private XFoundation 负责人1;
        /// <summary>
        /// designer's component container
        /// </summary>
        private System.ComponentModel.Container components = null;
        public Proof年度质量培训计划() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Must come after InitializeComponent, which creates 明细 and sets RowForm to null.
            明细.RowForm = new Proof年度质量培训计划行();
            // Each lookup gets its own label under the same key 名称, so the three pairings stay
            // separate.
            审批人.RelatedItems.Add("名称", 审批人名称);
            负责人.RelatedItems.Add("名称", 负责人名称);
            负责人1.RelatedItems.Add("名称", 负责人1名称);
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(管理职责.Proof年度质量培训计划));
            this.明细 = new XControls.XDetailGrid();
            this.label13 = new System.Windows.Forms.Label();
            this.审批人名称 = new System.Windows.Forms.Label();
            this.审批人 = new XControls.XFoundation();
            this.label2 = new System.Windows.Forms.Label();
            this.负责人名称 = new System.Windows.Forms.Label();
            this.负责人 = new XControls.XFoundation();
            this.label3 = new System.Windows.Forms.Label();
            this.负责人1名称 = new System.Windows.Forms.Label();
            this.负责人1 = new XControls.XFoundation();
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
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 80);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(66, 14);
            this.label13.TabIndex = 10008;
            this.label13.Text = "审　批　人";
            // 
            // 审批人名称
            // 
            this.审批人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.审批人名称.Location = new System.Drawing.Point(184, 80);
            this.审批人名称.Name = "审批人名称";
            this.审批人名称.Size = new System.Drawing.Size(120, 21);
            this.审批人名称.TabIndex = 10010;
            // 
            // 审批人
            // 
            this.审批人.CanEdit = true;
            this.审批人.FoundationType = "职员";
            this.审批人.IsDataField = true;
            this.审批人.Location = new System.Drawing.Point(88, 80);
            this.审批人.Modified = true;
            this.审批人.MustFill = true;
            this.审批人.MustSelect = false;
            this.审批人.Name = "审批人";
            this.审批人.ReadOnly = false;
            this.审批人.SelectFilter = " 禁止 = \'N\'";
            this.审批人.Size = new System.Drawing.Size(96, 21);
            this.审批人.SourceUri = "";
            this.审批人.TabIndex = 0;
            this.审批人.Value = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(344, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 14);
            this.label2.TabIndex = 10012;
            this.label2.Text = "人力资源部";
            // 
            // 负责人名称
            // 
            this.负责人名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.负责人名称.Location = new System.Drawing.Point(512, 80);
            this.负责人名称.Name = "负责人名称";
            this.负责人名称.Size = new System.Drawing.Size(152, 21);
            this.负责人名称.TabIndex = 10013;
            // 
            // 负责人
            // 
            this.负责人.CanEdit = true;
            this.负责人.FoundationType = "职员";
            this.负责人.IsDataField = true;
            this.负责人.Location = new System.Drawing.Point(416, 80);
            this.负责人.Modified = true;
            this.负责人.MustFill = true;
            this.负责人.MustSelect = false;
            this.负责人.Name = "负责人";
            this.负责人.ReadOnly = false;
            this.负责人.SelectFilter = " 禁止 = \'N\'";
            this.负责人.Size = new System.Drawing.Size(96, 21);
            this.负责人.SourceUri = "";
            this.负责人.TabIndex = 1;
            this.负责人.Value = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 14);
            this.label3.TabIndex = 10015;
            this.label3.Text = "质量管理部";
            // 
            // 负责人1名称
            // 
            this.负责人1名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.负责人1名称.Location = new System.Drawing.Point(184, 104);
            this.负责人1名称.Name = "负责人1名称";
            this.负责人1名称.Size = new System.Drawing.Size(120, 21);
            this.负责人1名称.TabIndex = 10016;
            // 
            // 负责人1
            // 
            this.负责人1.CanEdit = true;
            this.负责人1.FoundationType = "职员";
            this.负责人1.IsDataField = true;
            this.负责人1.Location = new System.Drawing.Point(88, 104);
            this.负责人1.Modified = true;
            this.负责人1.MustFill = true;
            this.负责人1.MustSelect = false;
            this.负责人1.Name = "负责人1";
            this.负责人1.ReadOnly = false;
            this.负责人1.SelectFilter = " 禁止 = \'N\'";
            this.负责人1.Size = new System.Drawing.Size(96, 21);
            this.负责人1.SourceUri = "";
            this.负责人1.TabIndex = 2;
            this.负责人1.Value = "";
            // 
            // Proof年度质量培训计划
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(672, 373);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label3,
            this.label2,
            this.label13,
            this.负责人1名称,
            this.负责人1,
            this.负责人名称,
            this.负责人,
            this.审批人名称,
            this.审批人,
            this.明细});
            this.Name = "Proof年度质量培训计划";
            this.Text = "Proof年度质量培训计划";
            this.ResumeLayout(false);

        }
        #endregion

        ///<summary>
        ///此单据是否可以红冲
        ///</summary>
        protected override void RedBack() {
            // base.RedBack is not called, so only this notice runs.
            MessageBox.Show(this, "此单据不允许红冲!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

}
