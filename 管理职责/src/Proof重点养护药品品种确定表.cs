/*
 * Builds a form with 自编号, a 开始时间 to 终止时间 range and two 职员 lookups (审批人, 养护员) above a detail grid,
 * then links the grid to a row form. The constructor depends on InitializeComponent running first,
 * because it creates every control that the later lines configure. RedBack is overridden so that
 * it only shows a notice.
 */
namespace 管理职责 {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using XControls;

    public class Proof重点养护药品品种确定表 : XFormProof {
        private XDetailGrid 明细;
        private Label l;
        private XTextBox 自编号;
        private Label label15;
        private XDateTimePicker 开始时间;
        private Label label2;
        private Label 审批人名称;
        private XFoundation 审批人;
        private Label label3;
        private Label 养护员名称;
        private XFoundation 养护员;
        private XDateTimePicker 终止时间;
        private Container components;

        public Proof重点养护药品品种确定表() {
            this.InitializeComponent();
            // InitializeComponent sets RowForm to null, so this assignment must come after that
            // call or the grid is left without a row form.
            this.明细.RowForm = new Proof重点养护药品品种确定表行();
            this.审批人.RelatedItems.Add("名称", this.审批人名称);
            this.养护员.RelatedItems.Add("名称", this.养护员名称);
        }

        [DebuggerStepThrough]
        protected override void Dispose(bool disposing) {
            if ( disposing && (this.components != null) )
                this.components.Dispose();
            base.Dispose(disposing);
        }
        [DebuggerStepThrough]
        private void InitializeComponent() {
            ResourceManager resources = new ResourceManager(typeof(Proof重点养护药品品种确定表));
            this.明细 = new XDetailGrid();
            this.l = new Label();
            this.自编号 = new XTextBox();
            this.label15 = new Label();
            this.开始时间 = new XDateTimePicker();
            this.label2 = new Label();
            this.审批人名称 = new Label();
            this.审批人 = new XFoundation();
            this.label3 = new Label();
            this.养护员名称 = new Label();
            this.养护员 = new XFoundation();
            this.终止时间 = new XDateTimePicker();
            base.SuspendLayout();
            this.明细.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.明细.CanDelete = true;
            this.明细.CaseLeft = false;
            this.明细.IsCouple = false;
            this.明细.IsDataField = true;
            this.明细.Location = new Point(0, 0x80);
            this.明细.Modified = false;
            this.明细.MustFill = false;
            this.明细.Name = "明细";
            this.明细.RedBack = false;
            this.明细.RelatedItems = (Hashtable) resources.GetObject("明细.RelatedItems");
            this.明细.RowForm = null;
            this.明细.Size = new Size(0x2a0, 0xd0);
            this.明细.SourceUri = null;
            this.明细.SplitterPos = 0x37;
            this.明细.TabIndex = 1;
            this.明细.Value = null;
            this.l.AutoSize = true;
            this.l.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.l.Location = new Point(0x10, 0x48);
            this.l.Name = "l";
            this.l.Size = new Size(0x36, 14);
            this.l.TabIndex = 0x2767;
            this.l.Text = "编    号";
            this.自编号.IsDataField = true;
            this.自编号.Location = new Point(80, 0x48);
            this.自编号.MaxLength = 0x7fff;
            this.自编号.Modified = false;
            this.自编号.Multiline = false;
            this.自编号.MustFill = false;
            this.自编号.Name = "自编号";
            this.自编号.ReadOnly = false;
            this.自编号.Size = new Size(0xf8, 0x15);
            this.自编号.SourceUri = "";
            this.自编号.TabIndex = 0;
            this.自编号.Value = "";
            this.label15.AutoSize = true;
            this.label15.Location = new Point(0x158, 0x48);
            this.label15.Name = "label15";
            this.label15.Size = new Size(0x36, 14);
            this.label15.TabIndex = 0x2769;
            this.label15.Text = "时间范围";
            this.开始时间.CustomFormat = "yyyy-MM-dd";
            this.开始时间.DateTimeFormat = DateTimePickerFormat.Long;
            this.开始时间.IsDataField = true;
            this.开始时间.Location = new Point(0x198, 0x48);
            this.开始时间.Modified = false;
            this.开始时间.MustFill = false;
            this.开始时间.Name = "开始时间";
            this.开始时间.ReadOnly = false;
            this.开始时间.Size = new Size(0x70, 0x15);
            this.开始时间.SourceUri = "";
            this.开始时间.TabIndex = 0x2768;
            this.开始时间.Value = new DateTime(0x7d2, 1, 0x19, 0, 0, 0, 0);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x10, 0x60);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x36, 14);
            this.label2.TabIndex = 0x276b;
            this.label2.Text = "审 批 人";
            this.审批人名称.BorderStyle = BorderStyle.Fixed3D;
            this.审批人名称.Location = new Point(0xb0, 0x60);
            this.审批人名称.Name = "审批人名称";
            this.审批人名称.Size = new Size(0x98, 0x15);
            this.审批人名称.TabIndex = 0x276c;
            this.审批人.CanEdit = true;
            this.审批人.FoundationType = "职员";
            this.审批人.IsDataField = true;
            this.审批人.Location = new Point(80, 0x60);
            this.审批人.Modified = true;
            this.审批人.MustFill = true;
            this.审批人.MustSelect = false;
            this.审批人.Name = "审批人";
            this.审批人.ReadOnly = false;
            this.审批人.SelectFilter = " 禁止 = 'N'";
            this.审批人.Size = new Size(0x60, 0x15);
            this.审批人.SourceUri = "";
            this.审批人.TabIndex = 0x276a;
            this.审批人.Value = "";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x158, 0x60);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x36, 14);
            this.label3.TabIndex = 0x276e;
            this.label3.Text = "养 护 员";
            this.养护员名称.BorderStyle = BorderStyle.Fixed3D;
            this.养护员名称.Location = new Point(0x1f8, 0x60);
            this.养护员名称.Name = "养护员名称";
            this.养护员名称.Size = new Size(0x98, 0x15);
            this.养护员名称.TabIndex = 0x276f;
            this.养护员.CanEdit = true;
            this.养护员.FoundationType = "职员";
            this.养护员.IsDataField = true;
            this.养护员.Location = new Point(0x198, 0x60);
            this.养护员.Modified = true;
            this.养护员.MustFill = true;
            this.养护员.MustSelect = false;
            this.养护员.Name = "养护员";
            this.养护员.ReadOnly = false;
            this.养护员.SelectFilter = " 禁止 = 'N'";
            this.养护员.Size = new Size(0x60, 0x15);
            this.养护员.SourceUri = "";
            this.养护员.TabIndex = 0x276d;
            this.养护员.Value = "";
            this.终止时间.CustomFormat = "yyyy-MM-dd";
            this.终止时间.DateTimeFormat = DateTimePickerFormat.Long;
            this.终止时间.IsDataField = true;
            this.终止时间.Location = new Point(0x218, 0x48);
            this.终止时间.Modified = false;
            this.终止时间.MustFill = false;
            this.终止时间.Name = "终止时间";
            this.终止时间.ReadOnly = false;
            this.终止时间.Size = new Size(120, 0x15);
            this.终止时间.SourceUri = "";
            this.终止时间.TabIndex = 0x2770;
            this.终止时间.Value = new DateTime(0x7d2, 1, 0x19, 0, 0, 0, 0);
            this.AutoScaleBaseSize = new Size(6, 14);
            this.ClientSize = new Size(0x2a0, 0x175);
            this.Controls.Add(this.终止时间);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.养护员名称);
            this.Controls.Add(this.养护员);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.审批人名称);
            this.Controls.Add(this.审批人);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.开始时间);
            this.Controls.Add(this.l);
            this.Controls.Add(this.自编号);
            this.Controls.Add(this.明细);
            this.Name = "Proof重点养护药品品种确定表";
            this.Text = "Proof重点养护药品品种确定表";
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Only shows an information box and never calls base.RedBack.
        /// </summary>
        protected override void RedBack() {
            MessageBox.Show(this, "此单据不允许红冲!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
