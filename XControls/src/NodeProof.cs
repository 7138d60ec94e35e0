/*
 * Binds tree nodes to one panel shared by every NodeProof, since m_Dir is static. Each node keeps
 * its own template file path, read from the "模版" attribute. On selection it loads that template
 * into the shared panel and refreshes the grid. All nodes also share the toolbar the panel hands
 * out.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;
using System.Drawing;
using Common;

namespace XControls
{
	public class NodeProof : IXNode
	{
		/// <summary>
		/// Static, so selecting any node of this kind reconfigures the same panel instance. The
		/// previous node's template is replaced.
		/// </summary>
		static XDirProof m_Dir = new XDirProof();
		private XmlDocument m_XmlTemplate = null;
		private string m_sTemplateFile;

		#region CreateNode
		public TreeNode CreateNode(XmlElement el, ImageList treeViewImageList)
		{
			Debug.Assert(el!=null);
			Debug.Assert(treeViewImageList!=null);
			try
			{
				TreeNode node = new TreeNode();
				node.Text  = el.GetAttribute("标题");
				node.ImageIndex = AddImage(treeViewImageList,el.GetAttribute("图标"));
				node.SelectedImageIndex = node.ImageIndex;
				node.Tag = this;
				m_sTitle = el.GetAttribute("标题");
				m_ToolBar = m_Dir.GetToolBar();
				// Only the path is stored here. The file itself is read by Selected on first
				// selection.
				m_sTemplateFile = Common.Path.Template + el.GetAttribute("模版");
				return node;
			}

			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
				return null;
			}
		}
		/// <summary>
		/// Returns the index of the added icon, or 2 if the file cannot be loaded.
		/// </summary>
		private int AddImage(ImageList imageList, string sIconFile)
		{
			try 
			{
				return imageList.Images.Add(Image.FromFile(Common.Path.Image + sIconFile),imageList.TransparentColor);
			}
			catch 
			{
				return 2;
			}
		}
		#endregion
		#region IXNode
		public Control Panel
		{
			get
			{
				return m_Dir;
			}
		}
		private ToolBar m_ToolBar;
		public ToolBar ToolBar
		{
			get
			{
				return m_ToolBar;
			}
		}

		#region Expand
		public void Expand(TreeNode node)
		{
		}
		#endregion
		#region Selected
		/// <summary>
		/// The template file is loaded on first selection and then kept. If loading fails,
		/// m_XmlTemplate is reset to null, so a later selection retries.
		/// </summary>
		public void Selected(TreeNode node)
		{
			if (m_XmlTemplate==null) 
			{
				try
				{
					m_XmlTemplate = new XmlDocument();
					m_XmlTemplate.Load(m_sTemplateFile);
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message);
					m_XmlTemplate = null;
				}
			}
			// If the template failed to load, null is passed for the template element and the grid
			// is still refreshed.
			m_Dir.LoadTemplate(m_XmlTemplate == null ? null : m_XmlTemplate.DocumentElement, node.Text);
			m_Dir.RefreshGrid();
		}
		#endregion

		private string m_sTitle; 
		public string Title
		{
			get 
			{
				return m_sTitle;
			}
		}
		#endregion

		#region IXNode 成员

		public string FootNote
		{
			get
			{
				return "单据";
			}
		}

		#endregion
		#region IXMenu 成员

		public ContextMenu NodeMenu
		{
			get
			{
				return null;
			}
		}

		public void RightClick(TreeNode node)
		{
		}
		#endregion
	}
}
