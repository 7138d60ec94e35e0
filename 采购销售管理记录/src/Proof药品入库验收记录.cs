/*
 * Builds an inbound drug acceptance proof form with a single detail grid that fills the window.
 * The constructor creates the grid and then gives it a row editor. RedBack is overridden so the
 * form refuses that action.
 */
namespace 采购销售管理记录
{
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Resources;
	using XControls;
/// <summary>
/// 药品入库验收记录
/// </summary>
	public class Proof药品入库验收记录 : XFormProof
	{
		private Container components = null;
		public Proof药品入库验收记录()
		{
			InitializeComponent();
			// This must come after InitializeComponent, which creates 明细 and sets its RowForm to
			// null; before that call 明细 is still null.
			this.明细.RowForm = new Proof药品入库验收记录行();
		}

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

		private XDetailGrid 明细;
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof药品入库验收记录));
			this.明细 = new XControls.XDetailGrid();
			this.SuspendLayout();
			// 
			// 明细
			// 
			this.明细.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.明细.CaseLeft = false;
			this.明细.IsCouple = true;
			this.明细.IsDataField = true;
			this.明细.Location = new System.Drawing.Point(0, 72);
			this.明细.Modified = false;
			this.明细.MustFill = false;
			this.明细.Name = "明细";
			this.明细.RedBack = false;
			this.明细.RelatedItems = ((System.Collections.Hashtable)(resources.GetObject("明细.RelatedItems")));
			this.明细.RowForm = null;
			this.明细.Size = new System.Drawing.Size(592, 248);
			this.明细.SourceUri = null;
			this.明细.SplitterPos = 51;
			this.明细.TabIndex = 10001;
			this.明细.Value = null;
			// 
			// Proof药品入库验收记录
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(592, 353);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.明细});
			this.Name = "Proof药品入库验收记录";
			this.Text = "Proof药品入库验收记录";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Does not call the base RedBack; it only shows an information box saying this record
		/// cannot be red-reversed.
		/// </summary>
		protected override void RedBack()
		{
			MessageBox.Show(this,"此单据不允许红冲!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}

	}
}
