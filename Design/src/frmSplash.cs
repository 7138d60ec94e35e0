/*
 * A borderless white 320×120 window, centred on screen and kept off the taskbar, whose only
 * content is a large centred title label filling it. It has no logic beyond designer setup.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Design
{
	/// <summary>
	/// 启动画面: 登录期间显示。
	/// </summary>
	public class frmSplash : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelTitle;
		private System.ComponentModel.Container components = null;

		public frmSplash()
		{
			// Windows 窗体设计器支持所必需的
			InitializeComponent();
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
		private void InitializeComponent()
		{
			this.labelTitle = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelTitle.Font = new System.Drawing.Font("宋体", 18F);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.TabIndex = 0;
			this.labelTitle.Text = "报表设计器";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// frmSplash
			// 
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(320, 120);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.labelTitle});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmSplash";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "报表设计器";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
