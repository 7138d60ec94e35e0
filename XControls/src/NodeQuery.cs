/*
 * Builds the query tree from a list fetched from the server. 级别 elements become folder nodes and 项
 * elements become query nodes. A query is kept only if its name is found in Global.QueryCredence,
 * which is looked up by primary key. The instance whose CreateNode is called sets the image
 * indices, which are static and shared by every instance. The nested NodeQuery instances then
 * reuse those indices. Panel shows a folder panel for an instance without a query name, otherwise
 * a new query panel for the stored element.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.Drawing;
using Common;

namespace XControls
{
	public class NodeQuery : IXNode
	{
		private const string csTableName = "查询列表";

		public NodeQuery()
		{
		}
		/// <summary>
		/// Used for leaf nodes; m_sQueryName then becomes the Title and switches Panel to the query
		/// panel.
		/// </summary>
		public NodeQuery(string sQueryName, XmlElement elQuery)
		{
			m_sQueryName = sQueryName;
			m_ElQuery = elQuery;
		}
		/// <summary>
		/// Image indices must be set before InitQueryTree, since CreateTreeNode reads the static
		/// fields. Server, XML or image-list failures are shown in a message box and give a null
		/// node.
		/// </summary>
		public TreeNode CreateNode(XmlElement el, ImageList treeViewImageList)
		{
			try
			{
				m_nImageIndex = AddFolderImage(treeViewImageList,el.GetAttribute("图标"));
				m_nSelectedImageIndex = m_nImageIndex;
				m_nQueryImageIndex = AddImage(treeViewImageList,el.GetAttribute("查询图标"));
				return InitQueryTree();
			}
			catch(Exception ex)
			{
				MessageBox.Show("建立查询节点时发生错误:"+ex.Message);
				return null;
			}
		}
		#region CreateTree
		public TreeNode InitQueryTree()
		{
			string sError;
			// The error text from the request is not checked, so an unusable reply fails in
			// LoadXml and is reported by CreateNode's catch.
			string sXml = Global.Request.LoadSvrXmlFuncFileContent("QuerysList",out sError);
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(sXml);
			TreeNode treeFolder = CreateTreeNode(doc.DocumentElement);
			// Opens the first child of the root so one level of queries is visible at start.
			if (treeFolder.Nodes.Count > 0) treeFolder.Nodes[0].Expand();
			return treeFolder;
		}
		/// <summary>
		/// Recursive. Folders are always kept, even when all their children were dropped.
		/// Unpermitted or unknown items return null and are skipped by the caller. If QueryCredence
		/// is null, every query is dropped.
		/// </summary>
		private TreeNode CreateTreeNode(XmlElement elNode)
		{
			string sName = elNode.GetAttribute("名称");
			TreeNode node = new TreeNode(sName);
			if (elNode.Name=="级别")
			{
				TreeNode childNode;
				foreach(XmlNode el in elNode.ChildNodes)
				{
					if (el.NodeType != XmlNodeType.Element)
						continue;
					childNode = CreateTreeNode((XmlElement)el);
					if (childNode!=null)
						node.Nodes.Add(childNode);
				}
				node.Tag = new NodeFolder();
				node.ImageIndex = m_nImageIndex;
				node.SelectedImageIndex = m_nSelectedImageIndex;
			}
			else if (elNode.Name=="项")
			{
				DataTable tb=null;
				tb = Global.QueryCredence;
				if (tb!=null)
				{
					// Rows.Find searches the primary key, so the table must have one keyed on the
					// query name.
					if (tb.Rows.Find(sName)!=null)
					{
						node.Tag = new NodeQuery(sName, elNode);
						node.ImageIndex = m_nQueryImageIndex;
						node.SelectedImageIndex = m_nQueryImageIndex;
					}
					else
						node = null;
				}
				else
					node = null;
			}
			else
				return null;
			return node;
		}
		#endregion
		private static int m_nImageIndex;
		private static int m_nSelectedImageIndex;
		private int AddFolderImage(ImageList imageList, string sIconFile)
		{
			try 
			{
				return imageList.Images.Add(Image.FromFile(Common.Path.Image + sIconFile),imageList.TransparentColor);
			}
			catch 
			{
				return 1;
			}
		}
		private static int m_nQueryImageIndex;
		private int AddImage(ImageList imageList, string sIconFile)
		{
			try 
			{
				return imageList.Images.Add(Image.FromFile(Common.Path.Image + sIconFile),imageList.TransparentColor);
			}
			catch 
			{
				return 3;
			}
		}
		/// <summary>
		/// Builds a new panel on every read rather than caching one.
		/// </summary>
		public Control Panel
		{
			get
			{
				if (m_sQueryName==null)
					return new XFolderPanel();
				return new XQueryPanel(m_ElQuery);
			}
		}

		#region Expand
		public void Expand(TreeNode node)
		{
		}
		#endregion
		public ToolBar ToolBar
		{
			get
			{
				return null;
			}
		}

		public void Selected(TreeNode node)
		{
		}

		private string m_sQueryName;
		private XmlElement m_ElQuery;

		#region IXNode 成员

		public string Title
		{
			get
			{
				return m_sQueryName;
			}
		}

		#endregion

		#region IXNode 成员

		public string FootNote
		{
			get
			{
				return "查询";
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
