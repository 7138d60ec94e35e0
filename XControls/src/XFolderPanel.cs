/*
 * A user control that shows a one-button toolbar over a white background with a shared image drawn
 * on every paint, and routes that button's click by its caption to the global help call.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace XControls
{
	public class XFolderPanel : System.Windows.Forms.UserControl
	{
		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary> 
		/// Clean up any resources being used.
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
		#endregion
		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// Static, so the file is read once, on first use of the class, and every instance draws
		/// the same image.
		/// </summary>
		private static Image m_DesktopImage = Image.FromFile(Common.Path.Image + "桌面页面1.jpg");
		System.Windows.Forms.ToolBar toolBarFolder;
		System.Windows.Forms.ToolBarButton toolBarButtonHelp;
		private System.Windows.Forms.ContextMenu contextMenuClass;
		private System.Windows.Forms.ImageList imageList;
		#endregion
		public XFolderPanel()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(XFolderPanel));
			this.toolBarFolder = new System.Windows.Forms.ToolBar();
			this.toolBarButtonHelp = new System.Windows.Forms.ToolBarButton();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.contextMenuClass = new System.Windows.Forms.ContextMenu();

			this.SuspendLayout();
			// 
			// toolBarFolder
			//
			this.toolBarFolder.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBarFolder.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
							 this.toolBarButtonHelp});
			this.toolBarFolder.ButtonSize = new System.Drawing.Size(93, 0);
			this.toolBarFolder.DropDownArrows = true;
			this.toolBarFolder.ImageList = this.imageList;
			this.toolBarFolder.Name = "toolBarFolder";
			this.toolBarFolder.ShowToolTips = true;
			this.toolBarFolder.Size = new System.Drawing.Size(504, 25);
			this.toolBarFolder.TabIndex = 1;
			this.toolBarFolder.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBarFolder.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarFolder_ButtonClick);
			// 
			// toolBarButtonHelp
			// 
			this.toolBarButtonHelp.ImageIndex = 1;
			this.toolBarButtonHelp.Text = "帮助";
			// 
			// imageList
			//
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			
			// 
			// XFolderPanel
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
							  this.toolBarFolder});
			this.Name = "XFolderPanel";
			this.Size = new System.Drawing.Size(504, 256);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Control_Paint);
			this.ResumeLayout(false);
		}

		public ToolBar GetToolBar()
		{
			return this.toolBarFolder;
		}
		private void Control_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// The oversized white fill clears the whole client area; the image is then drawn
			// unscaled from the top-left corner.
			e.Graphics.FillRectangle(new SolidBrush(Color.White), 0,0,10000,10000);
			e.Graphics.DrawImage(m_DesktopImage,0,0);
		}
		private void toolBarFolder_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Matching is by caption text, so the case label must equal the Text set on
			// toolBarButtonHelp.
			string cString = e.Button.Text;
			{
				switch(cString)
				{
					case "帮助":
						Common.Global.SysHelp();
						break;
				}
			}
		}
	}
}
