/*
 * Builds a tree node from an XML element, using its title attribute for the text and its icon
 * attribute for the image. The node's Tag holds this handler. Every instance shares one static
 * XFolderPanel, and the Panel, ToolBar and NodeMenu properties all return that panel or parts of
 * it. The expand, select and right-click hooks do nothing.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Xml;

namespace XControls
{
	public class NodeFolder: IXNode
	{
		private string m_sTitle;
		private static XFolderPanel m_Panel = new XFolderPanel();
	
		public TreeNode CreateNode(XmlElement el, System.Windows.Forms.ImageList treeViewImageList) 
		{
			TreeNode node = new TreeNode();   
			node.Text = el.GetAttribute("标题");
			node.ImageIndex = AddImage(treeViewImageList,el.GetAttribute("图标"));
			node.SelectedImageIndex = node.ImageIndex;
			
			node.Tag = this;
			// The title is overwritten on each call, so Title returns the title of the most
			// recently created node.
			m_sTitle = el.GetAttribute("标题");
			return node;
		}

		private int AddImage(ImageList imageList,string sIconFile) 
		{
			try{				
				return imageList.Images.Add(Image.FromFile(Common.Path.Image + sIconFile),imageList.TransparentColor);
			}catch{
				// If the icon file fails to load, image index 1 is used instead.
				return 1;
			}
		}

		public Control Panel 
		{
			get 
			{
				return m_Panel;
			}
		}
	
		public ToolBar ToolBar
		{
			get 
			{
				return m_Panel.GetToolBar();
			}
		}
	
		public void  Expand(TreeNode node)
		{

		}

		public void Selected(TreeNode node)
		{
		}

		public string Title 
		{
			get 
			{
				return m_sTitle;
			}
		}

		public string FootNote
		{
			get 
			{
				return "项目组";
			}
		}

		public ContextMenu NodeMenu 
		{
			get 
			{
				return m_Panel.ContextMenu;
			}
		}
	
		public void RightClick(TreeNode node)
		{
		}
	
	}
}
