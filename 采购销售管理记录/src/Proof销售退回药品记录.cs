/*
 * Defines a form for sales-returned drug records, holding a 自编号 text box and a 明细 detail grid
 * whose rows are edited through a Proof销售退回药品记录行 row form. Red reversal is refused with a notice.
 */
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using FirstManage;
using XControls;



namespace 采购销售管理记录
{
	/// <summary>
	/// Proof销售退回药品记录 的摘要说明。
	/// </summary>
	public class Proof销售退回药品记录 : XFormProof
	{
		private XControls.XDetailGrid 明细;
		private System.Windows.Forms.Label label2;
		private XControls.XTextBox 自编号;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		public Proof销售退回药品记录()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// This must follow InitializeComponent, which sets RowForm to null; swapping the order
			// would leave the grid without a row form.
			明细.RowForm = new Proof销售退回药品记录行();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof销售退回药品记录));
			this.明细 = new XControls.XDetailGrid();
			this.label2 = new System.Windows.Forms.Label();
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
			this.明细.IsCouple = true;
			this.明细.IsDataField = true;
			this.明细.Location = new System.Drawing.Point(0, 96);
			this.明细.Modified = false;
			this.明细.MustFill = false;
			this.明细.Name = "明细";
			this.明细.RedBack = false;
			this.明细.RelatedItems = ((System.Collections.Hashtable)(resources.GetObject("明细.RelatedItems")));
			this.明细.RowForm = null;
			this.明细.Size = new System.Drawing.Size(672, 216);
			this.明细.SourceUri = null;
			this.明细.SplitterPos = 54;
			this.明细.TabIndex = 2;
			this.明细.Value = null;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(42, 14);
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
			// Proof销售退回药品记录
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(672, 373);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label2,
																		  this.自编号,
																		  this.明细});
			this.Name = "Proof销售退回药品记录";
			this.Text = "Proof销售退回药品记录";
			this.ResumeLayout(false);

		}
		#endregion

		protected override void RedBack()
		{
			// The override only shows a notice, so a red reversal does nothing else on this form.
			MessageBox.Show(this, "此单据不允许红冲!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}


		
	}
}
