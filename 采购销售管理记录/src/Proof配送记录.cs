/*
 * A proof form derived from XFormProof that shows one detail grid; InitializeComponent anchors the
 * grid to all four edges so it resizes with the form, and loads its related-items table from the
 * form's resources.
 */
namespace 采购销售管理记录
{
    using System.Drawing;
    using System.Collections;
    using System.Windows.Forms;
    using System.Resources;
    using XControls;
    
    /// <summary>
	/// Summary description for Proof配送记录.
	/// </summary>
	public class Proof配送记录 : XControls.XFormProof
	{
		private XControls.XDetailGrid 明细;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof配送记录()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The field starts as null and nothing shown assigns it, so this check is what
				// keeps Dispose from calling into null.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof配送记录));
            this.明细 = new XControls.XDetailGrid();
            this.SuspendLayout();
            // 
            // 明细
            // 
            this.明细.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.明细.CaseLeft = false;
            this.明细.IsCouple = true;
            this.明细.IsDataField = true;
            this.明细.Location = new System.Drawing.Point(0, 112);
            this.明细.Modified = false;
            this.明细.MustFill = false;
            this.明细.Name = "明细";
            this.明细.RedBack = false;
            this.明细.RelatedItems = ((System.Collections.Hashtable)(resources.GetObject("明细.RelatedItems")));
            this.明细.RowForm = null;
            this.明细.Size = new System.Drawing.Size(656, 208);
            this.明细.SourceUri = null;
            this.明细.SplitterPos = 61;
            this.明细.TabIndex = 10001;
            this.明细.Value = null;
            // 
            // Proof配送记录
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(656, 353);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.明细});
            this.Name = "Proof配送记录";
            this.Text = "Proof配送记录";
            this.ResumeLayout(false);

        }
		#endregion
	}
}
