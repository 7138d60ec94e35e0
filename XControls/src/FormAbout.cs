/*
 * An about dialog whose link label opens a web address in the default handler and whose picture
 * closes the form when clicked; Dispose releases the designer component container.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace XControls
{
	/// <summary>
	/// FormAbout 的摘要说明。
	/// </summary>
	public partial class FormAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.LinkLabel linkLabel1;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormAbout()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Registers a link starting at character 0 with length 100, so it covers the label
			// text from its start.
			linkLabel1.Links.Add(0,100, "http://www.vendor.example");
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on explicit disposal, not during finalization.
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
		private void linkLabel1_LinkClicked(object sender,System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.vendor.example"); 
		}

		private System.Windows.Forms.PictureBox pictureBox1;

		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
			// Clicking the picture dismisses the dialog.
			Close();
		}
		#endregion
	}
}
