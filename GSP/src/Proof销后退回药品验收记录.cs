/*
 * A document form with a 自编号 text box above a 明细 grid. The constructor lays out the controls, then
 * attaches a Proof销后退回药品验收记录行 row form to the grid. The RedBack override refuses the operation
 * with an information notice.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using XControls;

namespace GSP
{
	/// <summary>
	/// 销后退回药品验收记录单据。
	/// </summary>
	public class Proof销后退回药品验收记录 : XControls.XFormProof
	{
		private XControls.XDetailGrid 明细;
		private System.Windows.Forms.Label label2;
		private XControls.XTextBox 自编号;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof销后退回药品验收记录()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Must come after InitializeComponent, which sets RowForm to null.
			明细.RowForm = new Proof销后退回药品验收记录行();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.明细 = new XControls.XDetailGrid();
			this.label2 = new System.Windows.Forms.Label();
			this.自编号 = new XControls.XTextBox( );
			this.SuspendLayout();
			// 
			// 明细
			// 
			this.明细.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.明细.CanDelete = true;
			this.明细.CaseLeft = false;
			this.明细.IsCouple = true;
			this.明细.IsDataField = true;
			this.明细.Location = new System.Drawing.Point(8, 96);
			this.明细.Modified = false;
			this.明细.MustFill = false;
			this.明细.Name = "明细";
			this.明细.RedBack = false;
			this.明细.RelatedItems = null;
			this.明细.RowForm = null;
			this.明细.Size = new System.Drawing.Size(656, 240);
			this.明细.SourceUri = null;
			this.明细.SplitterPos = 41;
			this.明细.TabIndex = 1;
			this.明细.Value = null;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(42, 16);
			this.label2.TabIndex = 10002;
			this.label2.Text = "自编号";
			// 
			// 自编号
			// 
			this.自编号.IsDataField = true;
			this.自编号.Location = new System.Drawing.Point(56, 72);
			this.自编号.MaxLength = 32767;
			this.自编号.Modified = false;
			this.自编号.Multiline = false;
			this.自编号.MustFill = false;
			this.自编号.Name = "自编号";
			this.自编号.ReadOnly = false;
			this.自编号.Size = new System.Drawing.Size(152, 21);
			this.自编号.SourceUri = "";
			this.自编号.TabIndex = 0;
			this.自编号.Value = "";
			// 
			// Proof销后退回药品验收记录
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(672, 373);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label2,
																		  this.自编号,
																		  this.明细});
			this.Name = "Proof销后退回药品验收记录";
			this.Text = "Proof销后退回药品验收记录";
			this.ResumeLayout(false);
		}
		#endregion
		protected override void RedBack()
		{
			// Only shows the notice and returns; base RedBack is never called here.
			System.Windows.Forms.MessageBox.Show(this,"此单据不允许红冲!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
			return ;			
		}
	}
}
