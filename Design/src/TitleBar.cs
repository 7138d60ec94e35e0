/*
 * Builds a caption strip fixed at 20 pixels tall. An optional square head button sits on the left,
 * a back button spans the remaining width, and a picture and a caption label sit over it. The
 * resize handler enforces the height and positions the parts according to showHead. IsShowHead
 * updates that flag and calls OnResize. TitleBackColor paints the label, the back button and the
 * picture together.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Design
{
	/// <summary>
	/// TitleBar 的摘要说明。
	/// </summary>
	public partial class TitleBar : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Button btnHead;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lblCaption;
		private System.ComponentModel.Container components = null;
		private bool showHead = true;
		public TitleBar()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
			btnHead.Height = 20 ;
			btnHead.Width = 20;
			btnBack.Height = 20;
			lblCaption.Height =16;
			pictureBox1.Height =16;
			// Starts the flag from the button's visibility as set up by InitializeComponent.
			showHead = btnHead.Visible;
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
		private void TitleBar_Resize(object sender, System.EventArgs e)
		{
			// Keeps the strip 20 pixels tall whatever height the parent sets. Section's ViewHeight
			// adds this same 20.
			this.Height = 20;
			btnHead.Top = 0;
			btnHead.Left  =0;
			if(showHead )
			{
				// With a 20-wide head button and a 200-wide bar, the back button starts at 20 and
				// is 180 wide.
				btnBack.Left = btnHead.Right ;
				btnBack.Width = this.Width - btnHead.Right;
				pictureBox1.Left = btnHead.Right ;

			}
			else
			{
				btnBack.Left = 0;
				btnBack.Width = this.Width;
				pictureBox1.Left = 0;
			}
			btnBack.Top = 0;
			pictureBox1.Top = btnBack.Top +2 ;
			lblCaption.Top = btnBack.Top + 2 ;
			// The caption always follows the picture, so it moves left when the head button is
			// hidden.
			lblCaption.Left = pictureBox1.Right;
		}
		#endregion
		public string Title
		{
			get
			{
				return this.lblCaption.Text;
			}
			set
			{
				this.lblCaption.Text = value ;

			}
		}
		public System.Drawing.Color TitleForeColor
		{
			get
			{
				return this.lblCaption.ForeColor ;
			}
			set
			{
				this.lblCaption.ForeColor = value;
			}

		}
		public System.Drawing.Color TitleBackColor
		{
			set
			{
				this.lblCaption.BackColor = value;
				this.btnBack.BackColor = value;
				this.pictureBox1.BackColor = value;
			}
		}

		public bool IsShowHead
		{
			get
			{
				return btnHead.Visible;
			}
			set
			{
				this.btnHead.Visible = value ;
				// The flag must be set before OnResize so that the relayout uses the new value.
				showHead = value;
				this.OnResize(new EventArgs());
			}
		}
	}
}
