/*
 * Document form built around one detail grid, 明细, anchored on all four sides so it resizes with
 * the form, whose rows are edited through a Proof培训年度计划行 form. RedBack is overridden to only show
 * an information message.
 */
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using XControls;
using Common;

namespace 设备养护质量投诉管理记录
{
	public class Proof培训年度计划 : XFormProof
	{
		private XDetailGrid 明细;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Proof培训年度计划()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// Set here because InitializeComponent leaves RowForm null.
			明细.RowForm = new 设备养护质量投诉管理记录.Proof培训年度计划行();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof培训年度计划));
            this.明细 = new XControls.XDetailGrid();
            this.SuspendLayout();
            // 
            // 明细
            // 
            this.明细.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.明细.IsCouple = false;
            this.明细.Location = new System.Drawing.Point(0, 72);
            this.明细.Modified = false;
            this.明细.Name = "明细";
            this.明细.RelatedItems = ((System.Collections.Hashtable)(resources.GetObject("明细.RelatedItems")));
            this.明细.RowForm = null;
            this.明细.Size = new System.Drawing.Size(592, 264);
            this.明细.TabIndex = 27;
            this.明细.Value = null;
            // 
            // Proof培训年度计划
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(592, 373);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.明细});
            this.Name = "Proof培训年度计划";
            this.Text = "Proof培训年度计划";
            this.ResumeLayout(false);

		}
		#endregion

		protected override void RedBack()
		{
			MessageBox.Show(this,"此单据不允许红冲!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}
	}
}
