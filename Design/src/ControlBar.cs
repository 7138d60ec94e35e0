/*
 * A 150×20 strip where the caption label fills whatever width the 20×20 hide button, docked right,
 * leaves. The button's MouseUp is passed on as HideButtonMouseUp. Caption reads and writes the
 * label text directly, so the bar keeps no state of its own.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Design
{
	/// <summary>
	/// 侧面板(报表模板树、元素属性)顶上的标题条: 左边是标题, 右边是隐藏按钮。
	/// </summary>
	public class ControlBar : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lblCaption;
		private HideButton hideButton1;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// 在隐藏按钮上放开鼠标时发生。
		/// </summary>
		public event MouseEventHandler HideButtonMouseUp;

		public ControlBar()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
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

		#region 组件设计器生成的代码
		private void InitializeComponent()
		{
			this.lblCaption = new System.Windows.Forms.Label();
			this.hideButton1 = new HideButton();
			this.SuspendLayout();
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.TabIndex = 0;
			this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// hideButton1
			// 
			this.hideButton1.Dock = System.Windows.Forms.DockStyle.Right;
			this.hideButton1.Name = "hideButton1";
			this.hideButton1.Size = new System.Drawing.Size(20, 20);
			this.hideButton1.TabIndex = 1;
			this.hideButton1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.hideButton1_MouseUp);
			// 
			// ControlBar
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblCaption,
																		  this.hideButton1});
			this.Name = "ControlBar";
			this.Size = new System.Drawing.Size(150, 20);
			this.ResumeLayout(false);
		}
		#endregion

		public string Caption
		{
			get
			{
				return this.lblCaption.Text;
			}
			set
			{
				this.lblCaption.Text = value;
			}
		}

		/// <summary>
		/// Re-raises the event with the bar as sender, so handlers never see the inner button. With
		/// no subscriber the null check makes a click do nothing.
		/// </summary>
		private void hideButton1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (HideButtonMouseUp != null)
				HideButtonMouseUp(this, e);
		}
	}
}
