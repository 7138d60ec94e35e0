/*
 * A disabled user control draws a horizontal separator two pixels tall. Each resize keeps the
 * width but sets the height back to 2. Painting draws one dark line on the top row and one light
 * line on the second row, in system colors.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace XControls
{
	public class Line: System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;

		public Line()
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

		#region 组件设计器生成的代码

		/// <summary>  
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改  
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.Enabled = false;
			this.Name = "Line";
			this.Size = new System.Drawing.Size(240, 32);
			this.Resize += new System.EventHandler(this.Control_Resize);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Control_Paint);
		}
		#endregion

		private void Control_Resize(object sender, System.EventArgs e)
		{
			// The height is fixed at 2 so that it holds exactly the two rows that the paint
			// handler draws.
			this.Size = new Size(Size.Width, 2);
		}

		private void Control_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.DrawLine(new Pen(Color.FromKnownColor(KnownColor.ControlDark)),0,0,Width,0);
			g.DrawLine(new Pen(Color.FromKnownColor(KnownColor.ControlLightLight)),0,1,Width,1);
		}
	}
}
