/*
 * Draws a square button showing an X, with a raised bevel on mouse enter and a sunken bevel on
 * mouse down. Paint draws only the X; the bevels are drawn straight onto the control outside
 * Paint, so any repaint wipes them, and leaving invalidates and repaints to erase the bevel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Design
{
	public class HideButton : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public HideButton()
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
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// HideButton
			// 
			this.Name = "HideButton";
			this.Resize += new System.EventHandler(this.HideButton_Resize);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.HideButton_Paint);
			this.MouseEnter += new System.EventHandler(this.HideButton_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.HideButton_MouseLeave);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HideButton_MouseDown);
				}
		#endregion

		private void HideButton_MouseEnter(object sender, System.EventArgs e)
		{
			Graphics g=this.CreateGraphics();
			// Width-1 and Height-1 keep Right and Bottom on the last visible pixel; for a 20×20
			// control the frame runs from 0 to 19.
			Rectangle rc=new Rectangle(0,0,this.Width-1,this.Height-1);
			g.DrawLine(SystemPens.ControlLightLight,rc.Left,rc.Top,rc.Right,rc.Top);
			g.DrawLine(SystemPens.ControlDarkDark,rc.Right,rc.Top-1,rc.Right,rc.Bottom);

			g.DrawLine(SystemPens.ControlDarkDark,rc.Right,rc.Bottom,rc.Left,rc.Bottom);
			g.DrawLine(SystemPens.ControlLightLight,rc.Left,rc.Bottom-1,rc.Left,rc.Top);

			g.Dispose();
		}

		private void HideButton_MouseLeave(object sender, System.EventArgs e)
		{
			this.Invalidate();
			// Update repaints at once, so the bevel disappears as soon as the mouse leaves.
			this.Update();
		}

		private void HideButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Graphics g=this.CreateGraphics();
			Rectangle rc=new Rectangle(0,0,this.Width-1,this.Height-1);
			g.DrawLine(SystemPens.ControlDarkDark,rc.Left,rc.Top,rc.Right,rc.Top);
			g.DrawLine(SystemPens.ControlLightLight,rc.Right,rc.Top-1,rc.Right,rc.Bottom);

			g.DrawLine(SystemPens.ControlLightLight,rc.Right,rc.Bottom,rc.Left,rc.Bottom);
			g.DrawLine(SystemPens.ControlDarkDark,rc.Left,rc.Bottom-1,rc.Left,rc.Top);
			g.Dispose();
		}

		private void HideButton_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics g=e.Graphics;
			Rectangle rc=new Rectangle(0,0,this.Width-1,this.Height-1);
			// Shrinking by 5 on each side insets the X; a 20-pixel control gives an X running from
			// 5 to 14.
			rc.Inflate(-5,-5);
			g.DrawLine(SystemPens.ControlDarkDark,rc.Left,rc.Top,rc.Right,rc.Bottom);
			g.DrawLine(SystemPens.ControlDarkDark,rc.Left,rc.Bottom,rc.Right,rc.Top);
		}

		private void HideButton_Resize(object sender, System.EventArgs e)
		{
			// Width follows height, so the control stays square.
			this.Width=this.Height;
		}
	}
}
