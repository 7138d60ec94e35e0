/*
 * Defines a document form with a number text box and a detail grid whose rows are edited in a
 * separate row form. InitializeComponent lays out the controls, and then the constructor attaches
 * the row form to the grid. The reversal action is overridden so that it only shows a notice.
 */
#region

using System;

namespace 管理职责
{
    public class Proof药品质量查询记录 : XControls.XFormProof
    {
        private XControls.XDetailGrid 明细;
        private System.Windows.Forms.Label l;
        private XControls.XTextBox 自编号;

        private System.ComponentModel.Container components = null;

        public Proof药品质量查询记录()
        {
            InitializeComponent();
            // This must come after InitializeComponent, because the grid does not exist before
            // then and InitializeComponent leaves RowForm null.
            this.明细.RowForm = (XControls.XFormInputRow)new Proof药品质量查询记录行();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // components is never assigned in this class, so this check normally skips the
                // call.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof药品质量查询记录));
            this.明细 = new XControls.XDetailGrid();
            this.l = new System.Windows.Forms.Label();
            this.自编号 = new XControls.XTextBox();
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
            this.明细.Location = new System.Drawing.Point(0, 104);
            this.明细.Modified = false;
            this.明细.MustFill = false;
            this.明细.Name = "明细";
            this.明细.RedBack = false;
            this.明细.RelatedItems = ((System.Collections.Hashtable)(resources.GetObject("明细.RelatedItems")));
            this.明细.RowForm = null;
            this.明细.Size = new System.Drawing.Size(672, 232);
            this.明细.SourceUri = null;
            this.明细.SplitterPos = 52;
            this.明细.TabIndex = 27;
            this.明细.Value = null;
            // 
            // l
            // 
            this.l.AutoSize = true;
            this.l.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.l.Location = new System.Drawing.Point(8, 72);
            this.l.Name = "l";
            this.l.Size = new System.Drawing.Size(54, 14);
            this.l.TabIndex = 10089;
            this.l.Text = "编    号";
            // 
            // 自编号
            // 
            this.自编号.IsDataField = true;
            this.自编号.Location = new System.Drawing.Point(72, 72);
            this.自编号.MaxLength = 32767;
            this.自编号.Modified = false;
            this.自编号.Multiline = false;
            this.自编号.MustFill = false;
            this.自编号.Name = "自编号";
            this.自编号.ReadOnly = false;
            this.自编号.Size = new System.Drawing.Size(216, 21);
            this.自编号.SourceUri = "";
            this.自编号.TabIndex = 10088;
            this.自编号.Value = "";
            // 
            // Proof药品质量查询记录
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(672, 373);
            this.Controls.Add(this.l);
            this.Controls.Add(this.自编号);
            this.Controls.Add(this.明细);
            this.Name = "Proof药品质量查询记录";
            this.Text = "Proof药品质量查询记录";
            this.ResumeLayout(false);

        }
        #endregion

        #region 对象实现
        /// <summary>
        /// Replaces the base reversal with an informational message box, and nothing else is done.
        /// </summary>
        protected override void RedBack()
        {
            System.Windows.Forms.MessageBox.Show(this, "此单据不允许红冲!","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Asterisk);
        } //RedBack
        #endregion
    }
}
#endregion
