/*
 * Mirrors the query tree for reports. It fetches the "报表列表" XML from the server and turns 级别
 * elements into folders and 项 elements into report nodes. A report is kept only if its name is a
 * primary key in Global.ReportCredence. The root instance's CreateNode sets static image indices
 * that nested instances reuse; these are separate from NodeQuery's. Panel returns a folder panel
 * when no report name is set, otherwise a new XReportPanel for the stored element.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.Drawing;
using Common;

namespace XControls
{
	public class NodeReport : IXNode
	{
		public NodeReport()
		{
		}
		/// <summary>
		/// Creates a leaf report node. The name doubles as Title and marks the instance as a report
		/// rather than a folder.
		/// </summary>
		public NodeReport(string sQueryName, XmlElement elQuery)
		{
			m_sQueryName = sQueryName;
			m_ElQuery = elQuery;
		}
		/// <summary>
		/// Image indices are stored before InitQueryTree because the recursive builder reads them.
		/// Any failure while loading or parsing is shown and yields a null node.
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
				MessageBox.Show("建立报表节点时发生错误:"+ex.Message);
				return null;
			}
		}
		#region CreateTree
		public TreeNode InitQueryTree()
		{
            string sError;
			// sError is not examined. A bad reply surfaces as an exception from LoadXml, which
			// CreateNode catches.
			string sXml = Global.Request.LoadXmlFromServer("报表列表",out sError);
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(sXml);
			TreeNode treeFolder = CreateTreeNode(doc.DocumentElement);
			// Expands the first child of the root so the first report group is visible when the
			// tree appears.
			if (treeFolder.Nodes.Count > 0) treeFolder.Nodes[0].Expand();
			return treeFolder;
		}
		/// <summary>
		/// Recurses through folders, adding only the children that come back non-null. Folders
		/// survive even when empty. Report items survive only when ReportCredence exists and
		/// contains their name. Elements with any other name are skipped.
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
				tb = Global.ReportCredence;
				if (tb!=null)
				{
					// Rows.Find requires ReportCredence to have a primary key matching report
					// names.
					if (tb.Rows.Find(sName)!=null)
					{
						node.Tag = new NodeReport(sName, elNode);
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
		/// <summary>
		/// Returns the index of the folder icon, or 1 if the file cannot be loaded.
		/// </summary>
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
		/// <summary>
		/// Returns the index of the report icon, or 3 if the file cannot be loaded.
		/// </summary>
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
		#region IXNode 成员

		/// <summary>
		/// A fresh panel is built on every read. A null report name means this is a folder instance
		/// or the instance that built the tree.
		/// </summary>
		public Control Panel
		{
			get
			{
				if (m_sQueryName==null)
					return new XFolderPanel();
				return new XReportPanel(m_ElQuery);
			}
		}

		#endregion

		#region IXNode 成员

		public ToolBar ToolBar
		{
			get
			{
				return null;
			}
		}

		#endregion

		#region IXNode 成员

		#region Expand
		public void Expand(TreeNode node)
		{
		}
		#endregion

		#endregion
		#region IXNode 成员

		public void Selected(TreeNode node)
		{
		}
		private string m_sQueryName;

		public string Title
		{
			get
			{
				return m_sQueryName;
			}
		}

		private XmlElement m_ElQuery;

		#endregion

		#region IXNode 成员

		public string FootNote
		{
			get
			{
				return "报表";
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
