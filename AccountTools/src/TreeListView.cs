/*
 * A Windows Forms user control that shows folders from an XML document as a tree on the left and,
 * on the right, a detail list of the queries in the selected folder. The constructor builds the
 * controls, adds the list columns and loads the document. Each nested 级别 element becomes a tree
 * node whose Tag holds that element. Selecting a node fills the list from the element's 项
 * children, and each list item's Tag holds its own element. Right-clicking a node stores it as the
 * target of the context-menu commands, and renames, deletes and drag-drops change the tree and the
 * XML together.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

namespace AccountTools
{
	public class TreeListView : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel panelLeft;
		private System.Windows.Forms.TreeView treeView;
		private System.Windows.Forms.Splitter splitter;
		private System.Windows.Forms.ListView listView;
		protected internal System.Windows.Forms.ToolBar toolBar;
		/// <summary>
		/// Node under the last right-click, or null when that click missed every node. Only
		/// TreeView_MouseDown sets it, and each menu command resets it to null.
		/// </summary>
		private System.Windows.Forms.TreeNode m_CurrentNode;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ContextMenu contextMenuTree;
		private System.Windows.Forms.MenuItem menuItemNewFolder;
		private System.Windows.Forms.MenuItem menuItemDeleteFolder;
		private System.Windows.Forms.MenuItem menuItemEditFolder;
		private System.Windows.Forms.ToolBarButton toolBarButtonFile;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton toolBarButtonAdd;
		private System.Windows.Forms.ToolBarButton toolBarButtonEdit;
		private System.Windows.Forms.ToolBarButton toolBarButtonDelete;
		protected System.Windows.Forms.ContextMenu contextMenuFile;
		private System.ComponentModel.IContainer components;

		#region 构造
		public TreeListView()
		{
			// 该调用是 Windows.Forms 设计器所必需的。
			InitializeComponent();

			m_CurrentNode = null;
			// Columns must exist before LoadTreeNodes, because selecting the first node fires
			// AfterSelect, and that handler returns early while the list has no columns.
			InitListViewColumns();

			XmlDocument doc = new XmlDocument();
			// The document is read only here. Every later edit changes this in-memory XmlDocument,
			// reached through the Tags of tree nodes and list items.
			doc.Load(@"d:\welratia.net\Data\全部查询_用户甲.xml");
			LoadTreeNodes(doc);
		}
		#endregion

		#region Dispose
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TreeListView));
			this.panelLeft = new System.Windows.Forms.Panel();
			this.treeView = new System.Windows.Forms.TreeView();
			this.contextMenuTree = new System.Windows.Forms.ContextMenu();
			this.menuItemNewFolder = new System.Windows.Forms.MenuItem();
			this.menuItemDeleteFolder = new System.Windows.Forms.MenuItem();
			this.menuItemEditFolder = new System.Windows.Forms.MenuItem();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.splitter = new System.Windows.Forms.Splitter();
			this.listView = new System.Windows.Forms.ListView();
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.toolBarButtonFile = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonAdd = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonEdit = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonDelete = new System.Windows.Forms.ToolBarButton();
			this.contextMenuFile = new System.Windows.Forms.ContextMenu();
			this.panelLeft.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelLeft
			// 
			this.panelLeft.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.treeView});
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.Location = new System.Drawing.Point(0, 25);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(168, 279);
			this.panelLeft.TabIndex = 0;
			// 
			// treeView
			// 
			this.treeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.treeView.ContextMenu = this.contextMenuTree;
			this.treeView.ImageList = this.imageList;
			this.treeView.LabelEdit = true;
			this.treeView.Location = new System.Drawing.Point(0, 24);
			this.treeView.Name = "treeView";
			this.treeView.SelectedImageIndex = 1;
			this.treeView.ShowRootLines = false;
			this.treeView.Size = new System.Drawing.Size(168, 255);
			this.treeView.TabIndex = 0;
			this.treeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TreeView_MouseDown);
			this.treeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TreeView_MouseUp);
			this.treeView.DragOver += new System.Windows.Forms.DragEventHandler(this.TreeView_DragOver);
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterSelect);
			this.treeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.TreeView_AfterLabelEdit);
			this.treeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.TreeView_DragEnter);
			this.treeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.TreeView_DragDrop);
			// 
			// contextMenuTree
			// 
			this.contextMenuTree.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItemNewFolder,
																							this.menuItemDeleteFolder,
																							this.menuItemEditFolder});
			// 
			// menuItemNewFolder
			// 
			this.menuItemNewFolder.Index = 0;
			this.menuItemNewFolder.Text = "新增文件夹(&N)";
			this.menuItemNewFolder.Click += new System.EventHandler(this.menuItemNewFolder_Click);
			// 
			// menuItemDeleteFolder
			// 
			this.menuItemDeleteFolder.Index = 1;
			this.menuItemDeleteFolder.Text = "删除文件夹(&D)";
			this.menuItemDeleteFolder.Click += new System.EventHandler(this.menuItemDeleteFolder_Click);
			// 
			// menuItemEditFolder
			// 
			this.menuItemEditFolder.Index = 2;
			this.menuItemEditFolder.Text = "编辑名称(&E)";
			this.menuItemEditFolder.Click += new System.EventHandler(this.menuItemEditFolder_Click);
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// splitter
			// 
			this.splitter.Location = new System.Drawing.Point(168, 25);
			this.splitter.Name = "splitter";
			this.splitter.Size = new System.Drawing.Size(3, 279);
			this.splitter.TabIndex = 1;
			this.splitter.TabStop = false;
			// 
			// listView
			// 
			this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView.Location = new System.Drawing.Point(171, 25);
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(285, 279);
			this.listView.SmallImageList = this.imageList;
			this.listView.TabIndex = 2;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListView_MouseDown);
			// 
			// toolBar
			// 
			this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.toolBarButtonFile,
																					   this.toolBarButton1,
																					   this.toolBarButtonAdd,
																					   this.toolBarButtonEdit,
																					   this.toolBarButtonDelete});
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imageList;
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(456, 25);
			this.toolBar.TabIndex = 3;
			this.toolBar.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			// 
			// toolBarButtonFile
			// 
			this.toolBarButtonFile.ImageIndex = 0;
			this.toolBarButtonFile.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.toolBarButtonFile.Text = "文件";
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.ImageIndex = 4;
			this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButtonAdd
			// 
			this.toolBarButtonAdd.ImageIndex = 2;
			this.toolBarButtonAdd.Text = "新建";
			// 
			// toolBarButtonEdit
			// 
			this.toolBarButtonEdit.ImageIndex = 1;
			this.toolBarButtonEdit.Text = "编辑";
			// 
			// toolBarButtonDelete
			// 
			this.toolBarButtonDelete.ImageIndex = 3;
			this.toolBarButtonDelete.Text = "删除";
			// 
			// TreeListView
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.listView,
																		  this.splitter,
																		  this.panelLeft,
																		  this.toolBar});
			this.Name = "TreeListView";
			this.Size = new System.Drawing.Size(456, 304);
			this.panelLeft.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Methods
		/// <summary>
		/// Rebuilds the tree from scratch. Setting SelectedNode fires AfterSelect, which fills the
		/// list with the root folder's queries.
		/// </summary>
		private void LoadTreeNodes(XmlDocument xml)
		{
			treeView.Nodes.Clear();
			LoadChildNodes(treeView.Nodes, xml.DocumentElement);
			// This assumes the document element is named 级别. LoadChildNodes then adds exactly one
			// root node, so Nodes[0] exists.
			treeView.Nodes[0].Expand();
			treeView.SelectedNode = treeView.Nodes[0];
		}

		private void LoadChildNodes(TreeNodeCollection treeNodes, XmlElement elNode)
		{
			// Elements with any other name are skipped along with their whole subtree.
			if (elNode.Name != "级别") return;

			string text = elNode.GetAttribute("名称");
			TreeNode node = treeNodes.Add(text);
			node.Tag = elNode;

			// SelectNodes("级别") matches only direct children, so tree depth follows XML nesting.
			// For example, a root with two 级别 children that each hold one more gives five nodes.
			foreach (XmlNode el in elNode.SelectNodes("级别"))
			{
				if (el.NodeType != XmlNodeType.Element) continue;
				LoadChildNodes(node.Nodes, (XmlElement)el);
			}
		}
		#endregion

		#region 树选择改变事件
		/// <summary>
		/// The list is rebuilt on every selection, so it never shows items from a previously
		/// selected folder.
		/// </summary>
		private void TreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			listView.Items.Clear();
			// Queries are only listed once InitListViewColumns has added the columns.
			if (listView.Columns.Count == 0) return; 
			
			// A folder created from the menu has no Tag until its first accepted rename, so
			// nothing is listed for it.
			XmlElement elFolder = (XmlElement)e.Node.Tag;
			if (elFolder == null) return;

			// Only direct 项 children are listed. Queries in subfolders appear only when that
			// subfolder is selected.
			foreach (XmlNode el in elFolder.SelectNodes("项"))
			{
				XmlElement elQuery = (XmlElement)el;

				ListViewItem li = new ListViewItem();
				// Index 2 in the shared imageList, the same image that the 新建 toolbar button uses.
				li.ImageIndex = 2;
				li.Tag = elQuery;
				SetListViewItem(li, elQuery);

				listView.Items.Add(li);
			}
		}

		/// <summary>
		/// Subitems are added in the same order as the columns in InitListViewColumns. An override
		/// of one needs a matching override of the other.
		/// </summary>
		protected virtual void SetListViewItem(ListViewItem li, XmlElement el)
		{
			li.Text = el.GetAttribute("名称");
			// GetAttribute returns an empty string for a missing attribute, so a query without a
			// size shows just 字节.
			li.SubItems.Add(el.GetAttribute("大小") + "字节");
			li.SubItems.Add(el.GetAttribute("查询表"));
			li.SubItems.Add(el.GetAttribute("修改时间"));
		}
		#endregion

		#region ListView
		/// <summary>
		/// Virtual so a derived control can change the columns, together with SetListViewItem.
		/// </summary>
		protected virtual void InitListViewColumns()
		{
			listView.Columns.Add("名称", 100, HorizontalAlignment.Left);
			listView.Columns.Add("大小", 100, HorizontalAlignment.Right);
			listView.Columns.Add("查询表", 100, HorizontalAlignment.Left);
			listView.Columns.Add("修改时间", 100, HorizontalAlignment.Left);
		}
		#endregion

		#region contextMenuTree
		private void menuItemNewFolder_Click(object sender, System.EventArgs e)
		{
 			if (m_CurrentNode == null) return;

			// The new node has no Tag, so it exists only in the tree until AfterLabelEdit accepts
			// a name for it.
			TreeNode newNode = new TreeNode("新建级别");
			m_CurrentNode.Nodes.Add(newNode);
			m_CurrentNode.Expand();
			newNode.BeginEdit();
			// The target is cleared after use, so each menu command needs a fresh right-click on a
			// node.
			m_CurrentNode = null;
		}

		private void menuItemDeleteFolder_Click(object sender, System.EventArgs e)
		{
			if (m_CurrentNode == null) return;

			// No and Cancel both leave the folder in place, but the target is still cleared below.
			DialogResult result = MessageBox.Show(FindForm(), "删除级别将会删除级别下的所有内容.\n真的要删除吗?", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (result == DialogResult.Yes)
			{
				XmlElement elFolder = (XmlElement)m_CurrentNode.Tag;
				// Removing the element also removes its whole subtree, including every query and
				// subfolder inside it. A tagless, still-unnamed folder has no XML to remove.
				if (elFolder != null) elFolder.ParentNode.RemoveChild(elFolder);
				m_CurrentNode.Remove();
			}

			m_CurrentNode = null;
		}

		private void menuItemEditFolder_Click(object sender, System.EventArgs e)
		{
			if (m_CurrentNode == null) return;
			m_CurrentNode.BeginEdit();
			m_CurrentNode = null;
		}

		private void TreeView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				// GetNodeAt returns null for a click on empty space. In that case bRoot is false
				// and both items stay enabled, but every menu handler returns early on a null
				// target.
				m_CurrentNode = treeView.GetNodeAt(e.X, e.Y);
				// The root node can never be deleted or renamed from the menu.
				bool bRoot = (m_CurrentNode == treeView.Nodes[0]);
				menuItemDeleteFolder.Enabled = !bRoot;
				menuItemEditFolder.Enabled = !bRoot;
			}
		}

		private void TreeView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		private void TreeView_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
			try
			{
				// Label is null when the edit was cancelled or left unchanged.
				if (e.Label == null) return;
				if (e.Label.Length == 0) throw new Exception("级别名称不能为空");
				// Renaming to the same text is accepted without a duplicate check, since the node
				// itself would match.
				if (e.Label == e.Node.Text) return;

				// Uniqueness is checked against the parent's XML children, not the tree nodes, so
				// an unnamed sibling that has no element yet is never counted.
				XmlElement elParent = (XmlElement)e.Node.Parent.Tag;
				foreach (XmlNode sibling in elParent.SelectNodes("级别"))
				{
					if (sibling is XmlElement && ((XmlElement)sibling).GetAttribute("名称") == e.Label) throw new Exception("级别不能重名");
				}

				e.Node.Text = e.Label;
				
				XmlElement elFolder = (XmlElement)e.Node.Tag;
				// A folder node added by menuItemNewFolder_Click gets its XML element only when
				// its first name is accepted. A cancelled first edit leaves it without one.
				if (elFolder == null)
				{
					// The new element is appended after all existing children of the parent, and
					// its name is set by the line below.
					elFolder = elParent.OwnerDocument.CreateElement("级别");
					elParent.AppendChild(elFolder);
					e.Node.Tag = elFolder;
				}

				elFolder.SetAttribute("名称", e.Label);
			}
			catch(Exception ex)
			{
				// The rejected label is discarded and editing reopens, so the user must enter a
				// valid name or cancel.
				e.CancelEdit = true;
				MessageBox.Show(FindForm(), ex.Message, "出错", MessageBoxButtons.OK, MessageBoxIcon.Error);
				e.Node.BeginEdit();
			}
		}
		#endregion

		#region DragDrop
		private void ListView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ListView listView = (ListView)sender;
			// GetItemAt takes client coordinates, which MouseEventArgs already supplies. The drop
			// handler, by contrast, must convert.
			ListViewItem li = listView.GetItemAt(e.X, e.Y);
			if (li == null) return;
			// A drag starts only from an item that is already selected, and it carries the whole
			// selection, not just the pressed item.
			if (!li.Selected) return;

			// Dropping on the tree is enabled only once a drag has started from the list.
			treeView.AllowDrop = true;
			// DoDragDrop returns only when the drop completes or is cancelled. AllowDrop stays
			// true afterwards.
			listView.DoDragDrop(listView.SelectedItems, DragDropEffects.Move);
		}

		private void TreeView_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Every drag that enters the tree is offered Move, whatever data it carries. With the
			// effect left at None, DragDrop would never fire.
			e.Effect = DragDropEffects.Move;
		}

		private void TreeView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			TreeView treeView = (TreeView)sender;
			// DragEventArgs gives screen coordinates, so they must be converted before the hit
			// test.
			TreeNode node = treeView.GetNodeAt(treeView.PointToClient(new Point(e.X, e.Y)));
			ListView.SelectedListViewItemCollection items = 
				(ListView.SelectedListViewItemCollection)e.Data.GetData(typeof(ListView.SelectedListViewItemCollection));
			
			// A drop on empty space, or on a folder that has no XML element yet, does nothing, and
			// the list items stay where they are.
			if (node == null || node.Tag == null) return;
			
			foreach(ListViewItem li in items)
			{
				XmlElement elQuery = (XmlElement)li.Tag;
				XmlElement elFolder = (XmlElement)node.Tag;
				// AppendChild on a node already in the document first removes it from its old
				// parent, so the query moves rather than being copied.
				elFolder.AppendChild(elQuery);
				li.Remove();
			}
		}
		private void TreeView_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
		}
		#endregion
	}
}
