/*
 * Runs a query window whose left pane holds a tree built from the desktop XML and whose right pane
 * shows the selected node's panel. Loading restores the window position and the left pane's width
 * as a percentage kept in the temporary settings XML, then builds the tree; the Closing handler
 * writes both back. Tree node tags carry IXNode objects, and the tree handlers pass selection,
 * expansion and mouse presses to them.
 */
using System;
using System.Windows.Forms;
using System.Media;
using System.Xml;
using System.Data.SqlClient;
using Common;

namespace XControls
{
	/// <summary>
	/// FormProofQuery 的摘要说明。
	/// </summary>
	public partial class  FormProofQuery : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelLeft;
		private System.Windows.Forms.TreeView treeView;
		private System.Windows.Forms.Label labelTreeTitle;
		private System.Windows.Forms.Panel panelRight;
		private System.Windows.Forms.Button buttonCancel;
		System.Windows.Forms.Control m_Panel = null;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormProofQuery()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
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

		private void FormProofQuery_Load(object sender, System.EventArgs e)
		{
			Common.Global.LoadPosition(this);

			XmlDocument xmlSettings = Global.XmlTempSettings;
			XmlElement xeSplitBar = (XmlElement)xmlSettings.DocumentElement.SelectSingleNode("查询窗口横分隔");
			if (xeSplitBar != null)
			{
				try
				{
					// The stored value is a percentage of form width clamped to 10 to 90; e.g. 30
					// on an 800-pixel form gives 240. A value that fails to parse is ignored and
					// the pane keeps its width.
					int Rate = int.Parse (xeSplitBar.GetAttribute ("比率"));
					if (Rate <10)
						Rate = 10;
					if (Rate > 90)
						Rate = 90;
					panelLeft.Width = Rate * this.Width /100;
				}
				catch
				{
				}
			}
			else
				panelLeft.Width = this.Width /5;

			this.Init ();
		}

		public void Init()
		{
			System.Windows.Forms.Application.DoEvents();
			this.InitTree();
			System.Windows.Forms.Application.DoEvents();
		}

		private void FrmMainClose()
		{
			Common.Global.SavePosition (this);
			// A zero width would divide by zero in the ratio below, so nothing more is saved then.
			if (this.Width == 0)
				return;
			XmlDocument xmlSettings = Global.XmlTempSettings;
			XmlElement xeSplitBar = (XmlElement)xmlSettings.DocumentElement.SelectSingleNode("查询窗口横分隔");

			if (xeSplitBar == null)
			{
				xeSplitBar = xmlSettings.CreateElement ("查询窗口横分隔");
				xmlSettings.DocumentElement.AppendChild (xeSplitBar);
			}
			// Same percentage the load handler reads, e.g. a 240-pixel pane on an 800-pixel form
			// stores 30.
			int splitBarRate = this.panelLeft.Width  * 100/ this.Width;
			if (splitBarRate < 10)
				splitBarRate = 10;
			if (splitBarRate > 90)
				splitBarRate = 90;

			xeSplitBar.SetAttribute ("比率", splitBarRate.ToString());

			Global.SaveXmlTempSettings();
		}

		private void FormProofQuery_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			FrmMainClose();
		}


		private void InitTree()
		{
			treeView.Nodes.Clear();
			XmlDocument xmlDeskTop = new XmlDocument ();
			// Reloading the OuterXml gives DesktopXml a separate copy rather than
			// Global.XmlDeskTop itself.
			xmlDeskTop.LoadXml (Global.XmlDeskTop.OuterXml);
			XmlDocument xmlTree = DesktopCredence.DesktopXml (xmlDeskTop);
			TreeNode tn = this.InitTreeNode (xmlTree.DocumentElement);
			if (tn == null)
				return;
            treeView.Nodes.Add(tn);
			tn.Expand();

			foreach (TreeNode node in tn.Nodes)
				node.Expand ();

            treeView.SelectedNode = tn;
			this.RemoveNullFolder (tn);
		}

		private void RemoveNullFolder(TreeNode node)
		{
			if (node == null)
				return;
			TreeNode subNode , nextNode;
			subNode = node.FirstNode;
			for (; subNode != null; subNode = nextNode)
			{
				// The next sibling is taken before the current node may be removed, so the walk
				// continues past removals.
				nextNode = subNode.NextNode ;
				if (subNode.Tag == null)
				{
					continue;
				}

				// Only tags of exactly type NodeFolder are pruned; a folder goes when empty or
				// when all its children were pruned, e.g. one holding only an empty folder.
				if (subNode.Tag.GetType () != typeof (NodeFolder ))
				{
					continue;
				}

				if (subNode.Nodes.Count > 0)
				{
					this.RemoveNullFolder (subNode);
					if (subNode.Nodes.Count == 0)
						node.Nodes.Remove (subNode);
				}
				else
					node.Nodes.Remove (subNode);
			}
		}

		private TreeNode InitTreeNode(XmlElement el)
		{
            // With TestUseFlag set to Y no node is built, so InitTree leaves the tree empty.
            if (Global.TestUseFlag == "Y")
                return null;
            IXNode nodeO = null;
            // An empty or 文件夹 module makes a folder, 查询 makes a query node only when OperatorNo is
            // not empty, and any other value drops the element and its whole subtree.
            switch (el.GetAttribute("模块"))
            {
                case "":
                case "文件夹":
                    nodeO = new NodeFolder();
                    break;
                case "查询":
                    if(Global.OperatorNo != "")
                        nodeO = new NodeQuery();
                    break;
            }
			if (nodeO == null)
				return null;
			TreeNode tnFolder = nodeO.CreateNode (el, treeView.ImageList);
			if (tnFolder == null)
				return null;
			XmlNodeList nodeLst = el.SelectNodes ("项");
			foreach (XmlNode node in nodeLst)
			{
				TreeNode tn = this.InitTreeNode ((XmlElement)node);
				if (tn == null)
					continue;
				int offset = tnFolder.Nodes.Add (tn);
			}
			if (tnFolder != null)
				return tnFolder;
			else
				return null;
		}

		private void treeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			object o = e.Node.Tag ;
			if (o == null)
				return ;
			// Tags are accepted only if their type implements an interface named IXNode.
			if (o.GetType ().GetInterface ("IXNode") == null)
				return ;

			IXNode node = (IXNode )o;

			node.RightClick (e.Node );

			Cursor currentCursor = Cursor.Current ;
			Cursor.Current = Cursors.WaitCursor;

            m_Panel = node.Panel;

			panelRight.Controls.Clear();
			if (m_Panel != null)
			{
				// A fill placeholder is added before m_Panel and removed at index 0 after
				// node.Selected runs, so m_Panel ends as the right pane's only child.
				System.Windows.Forms.Panel pnTemp = new Panel ();
				pnTemp.Dock = DockStyle.Fill;
				panelRight.Controls.Add (pnTemp);
				m_Panel.Dock = DockStyle.Fill;
				panelRight.Controls.Add (m_Panel);
				node.Selected (e.Node);
				panelRight.Controls.RemoveAt (0);
			}
			try
			{
				Cursor.Current = currentCursor;
			}
			catch{}
		}

		private void treeView_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			object o = e.Node.Tag ;
			if (o == null)
				return ;
			if (o.GetType ().GetInterface ("IXNode") == null)
				return ;
			IXNode node = (IXNode )o;

			Cursor currentCursor = Cursor.Current ;
			Cursor.Current = Cursors.WaitCursor;
			node.Expand (e.Node );
			try
			{
				Cursor.Current = currentCursor;
			}
			catch{}
		}

		private void treeView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The menu is reset on every mouse press and set to the pressed node's NodeMenu, so
			// pressing empty space leaves no context menu.
			treeView.ContextMenu =null;
			TreeNode tn = treeView.GetNodeAt (e.X , e.Y );
			if (tn == null)
				return ;
			IXNode node = (IXNode)tn.Tag ;
			if (node != null)
			{
				treeView.ContextMenu = node.NodeMenu;
			  	node.RightClick (tn);
			}
		}
	}
}
