/*
 * A document form with a number box in its header and a detail grid below it, anchored to all four
 * edges. After designer setup, the constructor gives the grid its row-entry form. The base RedBack
 * hook is overridden so that this document only shows an information message.
 */
namespace 管理职责
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using XControls;

	/// <summary>
	/// 养护设备检修维护记录 的摘要说明。
	/// </summary>
	public class Proof养护设备检修维护记录 : XControls.XFormProof
	{
		private XControls.XDetailGrid 明细;
		private System.Windows.Forms.Label l;
		private XControls.XTextBox 自编号;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof养护设备检修维护记录() : base()
		{
			InitializeComponent();

			// InitializeComponent sets RowForm to null, so this must come after it or the grid has
			// no row editor.
			明细.RowForm=new Proof养护设备检修维护记录行();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof养护设备检修维护记录));
			this.明细 = new XControls.XDetailGrid();
			this.l = new System.Windows.Forms.Label();
			this.自编号 = new XControls.XTextBox();
			this.SuspendLayout();
			// 
			// 明细
			// 
			this.明细.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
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
			this.明细.Size = new System.Drawing.Size(672, 224);
			this.明细.SourceUri = null;
			this.明细.SplitterPos = 52;
			this.明细.TabIndex = 1;
			this.明细.Value = null;
			// 
			// l
			// 
			this.l.AutoSize = true;
			this.l.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.l.Location = new System.Drawing.Point(8, 80);
			this.l.Name = "l";
			this.l.Size = new System.Drawing.Size(54, 14);
			this.l.TabIndex = 10089;
			this.l.Text = "编    号";
			// 
			// 自编号
			// 
			this.自编号.IsDataField = true;
			this.自编号.Location = new System.Drawing.Point(72, 80);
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
			// Proof养护设备检修维护记录
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(672, 373);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.l,
                this.自编号,
                this.明细
            });
            this.Name = "Proof养护设备检修维护记录";
            this.Text = "Proof养护设备检修维护记录";
            this.ResumeLayout(false);

        }

        #endregion

        protected override void RedBack()
        {
            MessageBox.Show(this, "此单据不允许红冲!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
