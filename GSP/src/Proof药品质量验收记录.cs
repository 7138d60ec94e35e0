/*
 * A proof form built on XFormProof that holds one detail grid anchored to all four edges; the
 * constructor builds the controls and then gives the grid its row form, and the red-back action
 * only shows a notice.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using Common;
using XControls;

namespace GSP
{
	/// <summary>
	/// ProofForm。
	/// </summary>
	public class Proof药品质量验收记录 : XFormProof
	{
		#region 部件说明
		#region 自定义控件
		private XControls.XDetailGrid 明细;
		#endregion 自定义控件
		#endregion 部件说明

		/// <summary> 
		/// 必须的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region 构造方法
		/// <summary>
		/// 单据构造方法
		/// </summary>
		public Proof药品质量验收记录()
		{
			InitializeComponent();
			// This must follow InitializeComponent, which creates the grid and sets RowForm to
			// null; an earlier assignment would fail or be overwritten.
			明细.RowForm = new Proof药品质量验收记录行();
		}
		#endregion 构造方法

		#region 清理资源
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
		#endregion

		#region 设计器生成代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof药品质量验收记录));
			this.明细 = new XControls.XDetailGrid();
			this.SuspendLayout();
			// 
			// 明细
			// 
			this.明细.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.明细.IsCouple = true;
			this.明细.IsDataField = true;
			this.明细.Location = new System.Drawing.Point(8, 72);
			this.明细.Modified = false;
			this.明细.MustFill = false;
			this.明细.Name = "明细";
			this.明细.RedBack = false;
			this.明细.RelatedItems = ((System.Collections.Hashtable)(resources.GetObject("明细.RelatedItems")));
			this.明细.RowForm = null;
			this.明细.Size = new System.Drawing.Size(576, 248);
			this.明细.SourceUri = null;
			this.明细.SplitterPos = 41;
			this.明细.TabIndex = 27;
			this.明细.Value = null;
			// 
			// Proof药品质量验收记录
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(592, 353);
			this.Controls.Add(this.明细);
			this.Name = "Proof药品质量验收记录";
			this.Text = "Proof药品质量验收记录";
			this.ResumeLayout(false);
		}
		#endregion 设计器生成代码
		#region 虚拟方法
		/// <summary>
		/// 红冲 派生时需要做初始化处理
		/// </summary>
		protected override void RedBack()
		{
			// The method returns whatever button is pressed, so the base red-back is never run.
			if(MessageBox.Show(this, "此单据不允许红冲!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
				return;
		}
		#endregion
	}
}
