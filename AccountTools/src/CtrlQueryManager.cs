/*
 * A WinForms panel for editing a tree of query categories held in one XmlDocument, where nested 级别
 * elements are the categories and their 项 children are the queries. RefreshView rebuilds the tree
 * from the document, and selecting a tree node fills the list with that category's queries. Each
 * edit finds its XML element by turning the selected node's FullPath back into a chain of 名称
 * lookups, then changes the XML and the visible controls together. The document comes from the
 * server at construction or from a local file; m_sFileName records which, and m_bModified decides
 * whether leaving the control prompts to save.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using XControls;
using Common;

namespace AccountTools
{
	public class CtrlQueryManager : System.Windows.Forms.UserControl, IXPanel
	{
		private System.Windows.Forms.ColumnHeader columnHeaderName;
		private System.Windows.Forms.ColumnHeader columnHeaderSize;
		private System.Windows.Forms.ColumnHeader columnHeaderView;
		private System.Windows.Forms.ColumnHeader columnHeaderTime;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ToolBarButton toolBarButtonNew;
		private System.Windows.Forms.MenuItem menuItemDeleteClass;
		private System.Windows.Forms.ToolBarButton toolBarButtonDelete;
		private System.Windows.Forms.MenuItem menuItemEditClass;
		private System.Windows.Forms.ToolBarButton toolBarButtonClass;
		private System.Windows.Forms.ToolBarButton toolBarButtonEdit;
		private System.Windows.Forms.ContextMenu contextMenuClass;
		private System.Windows.Forms.MenuItem menuItemNewClass;
		private System.Windows.Forms.Panel panelContent;
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panelLeft;
		private System.Windows.Forms.TreeView treeView;
		private System.Windows.Forms.Panel panelClassTitle;
		private System.Windows.Forms.Label labelClassTitle;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.Label label1;
		private XControls.Line line1;

		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.ToolBarButton toolBarButtonFile;
		private System.Windows.Forms.ContextMenu contextMenuFile;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.MenuItem menuItemLoadServerFile;
		private System.Windows.Forms.MenuItem menuItemSaveServerFile;
		private System.Windows.Forms.MenuItem menuItemOpenLocalFile;
		private System.Windows.Forms.MenuItem menuItemSaveLocalFile;

		/// <summary>
		/// The category tree being edited. Every load replaces the whole document, so element
		/// references taken before a load do not belong to it afterwards.
		/// </summary>
		private XmlDocument m_XmlDir;
		// 文件名=null表示服务器端的文件
		private string m_sFileName;
		// 文件修改标记
		private bool	m_bModified;


		public CtrlQueryManager()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Runs after InitializeComponent because loading fills treeView, which must exist by
			// then.
			Init();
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

		#region Component Designer generated code
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CtrlQueryManager));
			this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderSize = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderView = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderTime = new System.Windows.Forms.ColumnHeader();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.toolBarButtonNew = new System.Windows.Forms.ToolBarButton();
			this.menuItemDeleteClass = new System.Windows.Forms.MenuItem();
			this.toolBarButtonDelete = new System.Windows.Forms.ToolBarButton();
			this.menuItemEditClass = new System.Windows.Forms.MenuItem();
			this.toolBarButtonClass = new System.Windows.Forms.ToolBarButton();
			this.contextMenuClass = new System.Windows.Forms.ContextMenu();
			this.menuItemNewClass = new System.Windows.Forms.MenuItem();
			this.toolBarButtonEdit = new System.Windows.Forms.ToolBarButton();
			this.panelContent = new System.Windows.Forms.Panel();
			this.listView = new System.Windows.Forms.ListView();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.treeView = new System.Windows.Forms.TreeView();
			this.panelClassTitle = new System.Windows.Forms.Panel();
			this.labelClassTitle = new System.Windows.Forms.Label();
			this.line1 = new XControls.Line();
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonFile = new System.Windows.Forms.ToolBarButton();
			this.contextMenuFile = new System.Windows.Forms.ContextMenu();
			this.menuItemLoadServerFile = new System.Windows.Forms.MenuItem();
			this.menuItemSaveServerFile = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItemOpenLocalFile = new System.Windows.Forms.MenuItem();
			this.menuItemSaveLocalFile = new System.Windows.Forms.MenuItem();
			this.label1 = new System.Windows.Forms.Label();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.panelContent.SuspendLayout();
			this.panelLeft.SuspendLayout();
			this.panelClassTitle.SuspendLayout();
			this.SuspendLayout();
			// 
			// columnHeaderName
			// 
			this.columnHeaderName.Text = "名称";
			this.columnHeaderName.Width = 156;
			// 
			// columnHeaderSize
			// 
			this.columnHeaderSize.Text = "大小";
			this.columnHeaderSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeaderView
			// 
			this.columnHeaderView.Text = "查询表";
			this.columnHeaderView.Width = 100;
			// 
			// columnHeaderTime
			// 
			this.columnHeaderTime.Text = "修改时间";
			this.columnHeaderTime.Width = 98;
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// toolBarButtonNew
			// 
			this.toolBarButtonNew.ImageIndex = 1;
			this.toolBarButtonNew.Text = "新增";
			// 
			// menuItemDeleteClass
			// 
			this.menuItemDeleteClass.Index = 1;
			this.menuItemDeleteClass.Text = "删除级别";
			this.menuItemDeleteClass.Click += new System.EventHandler(this.menuItemDeleteClass_Click);
			// 
			// toolBarButtonDelete
			// 
			this.toolBarButtonDelete.ImageIndex = 3;
			this.toolBarButtonDelete.Text = "删除";
			// 
			// menuItemEditClass
			// 
			this.menuItemEditClass.Index = 2;
			this.menuItemEditClass.Text = "编辑级别";
			this.menuItemEditClass.Click += new System.EventHandler(this.menuItemEditClass_Click);
			// 
			// toolBarButtonClass
			// 
			this.toolBarButtonClass.DropDownMenu = this.contextMenuClass;
			this.toolBarButtonClass.ImageIndex = 0;
			this.toolBarButtonClass.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.toolBarButtonClass.Text = "级别";
			// 
			// contextMenuClass
			// 
			this.contextMenuClass.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.menuItemNewClass,
																							 this.menuItemDeleteClass,
																							 this.menuItemEditClass});
			// 
			// menuItemNewClass
			// 
			this.menuItemNewClass.Index = 0;
			this.menuItemNewClass.Text = "新级别";
			this.menuItemNewClass.Click += new System.EventHandler(this.menuItemNewClass_Click);
			// 
			// toolBarButtonEdit
			// 
			this.toolBarButtonEdit.ImageIndex = 2;
			this.toolBarButtonEdit.Text = "编辑";
			// 
			// panelContent
			// 
			this.panelContent.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.listView,
																					   this.splitter1,
																					   this.panelLeft});
			this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContent.Location = new System.Drawing.Point(0, 65);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(680, 359);
			this.panelContent.TabIndex = 3;
			// 
			// listView
			// 
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					   this.columnHeaderName,
																					   this.columnHeaderSize,
																					   this.columnHeaderView,
																					   this.columnHeaderTime});
			this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView.Location = new System.Drawing.Point(212, 0);
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(468, 359);
			this.listView.SmallImageList = this.imageList;
			this.listView.TabIndex = 2;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.ItemActivate += new System.EventHandler(this.ListView_ItemActivate);
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(208, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(4, 359);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// panelLeft
			// 
			this.panelLeft.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.treeView,
																					this.panelClassTitle});
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(208, 359);
			this.panelLeft.TabIndex = 0;
			// 
			// treeView
			// 
			this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView.HideSelection = false;
			this.treeView.HotTracking = true;
			this.treeView.ImageList = this.imageList;
			this.treeView.Location = new System.Drawing.Point(0, 24);
			this.treeView.Name = "treeView";
			this.treeView.PathSeparator = "\u0001";
			this.treeView.SelectedImageIndex = 1;
			this.treeView.ShowRootLines = false;
			this.treeView.Size = new System.Drawing.Size(208, 335);
			this.treeView.TabIndex = 1;
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterSelect);
			// 
			// panelClassTitle
			// 
			this.panelClassTitle.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.labelClassTitle,
																						  this.line1});
			this.panelClassTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelClassTitle.Name = "panelClassTitle";
			this.panelClassTitle.Size = new System.Drawing.Size(208, 24);
			this.panelClassTitle.TabIndex = 0;
			// 
			// labelClassTitle
			// 
			this.labelClassTitle.AutoSize = true;
			this.labelClassTitle.Location = new System.Drawing.Point(8, 6);
			this.labelClassTitle.Name = "labelClassTitle";
			this.labelClassTitle.Size = new System.Drawing.Size(54, 14);
			this.labelClassTitle.TabIndex = 0;
			this.labelClassTitle.Text = "查询级别";
			// 
			// line1
			// 
			this.line1.Dock = System.Windows.Forms.DockStyle.Top;
			this.line1.Enabled = false;
			this.line1.Name = "line1";
			this.line1.Size = new System.Drawing.Size(208, 2);
			this.line1.TabIndex = 5;
			// 
			// toolBar
			// 
			this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.toolBarButtonClass,
																					   this.toolBarButton2,
																					   this.toolBarButtonNew,
																					   this.toolBarButtonEdit,
																					   this.toolBarButtonDelete,
																					   this.toolBarButton1,
																					   this.toolBarButtonFile});
			this.toolBar.ButtonSize = new System.Drawing.Size(75, 0);
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imageList;
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(680, 25);
			this.toolBar.TabIndex = 2;
			this.toolBar.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButtonFile
			// 
			this.toolBarButtonFile.DropDownMenu = this.contextMenuFile;
			this.toolBarButtonFile.ImageIndex = 4;
			this.toolBarButtonFile.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.toolBarButtonFile.Text = "文件";
			// 
			// contextMenuFile
			// 
			this.contextMenuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItemLoadServerFile,
																							this.menuItemSaveServerFile,
																							this.menuItem3,
																							this.menuItemOpenLocalFile,
																							this.menuItemSaveLocalFile});
			// 
			// menuItemLoadServerFile
			// 
			this.menuItemLoadServerFile.Index = 0;
			this.menuItemLoadServerFile.Text = "从服务器读取文件";
			this.menuItemLoadServerFile.Click += new System.EventHandler(this.menuItemLoadServerFile_Click);
			// 
			// menuItemSaveServerFile
			// 
			this.menuItemSaveServerFile.Index = 1;
			this.menuItemSaveServerFile.Text = "保存到服务器";
			this.menuItemSaveServerFile.Click += new System.EventHandler(this.menuItemSaveServerFile_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 2;
			this.menuItem3.Text = "-";
			// 
			// menuItemOpenLocalFile
			// 
			this.menuItemOpenLocalFile.Index = 3;
			this.menuItemOpenLocalFile.Text = "打开本地文件...";
			this.menuItemOpenLocalFile.Click += new System.EventHandler(this.menuItemOpenLocalFile_Click);
			// 
			// menuItemSaveLocalFile
			// 
			this.menuItemSaveLocalFile.Index = 4;
			this.menuItemSaveLocalFile.Text = "保存本地文件...";
			this.menuItemSaveLocalFile.Click += new System.EventHandler(this.menuItemSaveLocalFile_Click);
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Font = new System.Drawing.Font("隶书", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label1.Location = new System.Drawing.Point(0, 25);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(680, 40);
			this.label1.TabIndex = 4;
			this.label1.Text = "查询设计管理器";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.FileName = "doc1";
			// 
			// CtrlQueryManager
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelContent,
																		  this.label1,
																		  this.toolBar});
			this.Name = "CtrlQueryManager";
			this.Size = new System.Drawing.Size(680, 424);
			this.Leave += new System.EventHandler(this.Control_Leave);
			this.panelContent.ResumeLayout(false);
			this.panelLeft.ResumeLayout(false);
			this.panelClassTitle.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Passes true so a failed server load at construction shows no message box and falls back
		/// to an empty root category.
		/// </summary>
		private void Init()
		{
			m_sFileName = null;
			m_bModified = false;
			LoadServerFile(true);
		}

		/// <summary>
		/// Builds a tree node from each 级别 element's 名称 attribute and recurses into its 级别
		/// children, so a node's FullPath mirrors the chain of 名称 values. Two sibling categories
		/// with the same 名称 yield the same path, so FindXmlNode cannot tell them apart.
		/// </summary>
		private void LoadChildNodes( TreeNodeCollection treeNodes, XmlElement elNode )
		{
			// Any element that is not 级别 adds nothing; a root with another name leaves the tree
			// empty.
			if (elNode.Name != "级别")	return;
			string sClassName = elNode.GetAttribute("名称");
			TreeNode newNode = treeNodes.Add(sClassName);
			
			foreach( XmlNode subNode in elNode.SelectNodes("级别") )
			{
				if ( subNode.NodeType != XmlNodeType.Element)	continue;
				LoadChildNodes( newNode.Nodes, (XmlElement)subNode );
			}
		}

		/// <summary>
		/// The rectangle is two pixels taller than the panel, so the bottom etched edge falls
		/// outside it and only the top and sides show.
		/// </summary>
		private void panelClassTitle_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			ControlPaint.DrawBorder3D(
				e.Graphics, 0, 0, panelClassTitle.Width, panelClassTitle.Height+2, Border3DStyle.Etched);
		}

		/// <summary>
		/// Forces a repaint so the border follows the new size.
		/// </summary>
		private void panelClassTitle_Resize(object sender, System.EventArgs e)
		{
			panelClassTitle.Invalidate();
		}

		/// <summary>
		/// Turns a tree path back into the matching 级别 element, or null when the path no longer
		/// fits the document.
		/// </summary>
		private XmlNode FindXmlNode( string sFullPath )
		{
			string sPathSep = treeView.PathSeparator;
			int iNextPath = 0;
			XmlNode node = m_XmlDir;
			while( true )
			{
				// The separator is the tree's own PathSeparator (U+0001, which no XML name can
				// hold), so FullPath from any node can be split here.
				int iNextLastPath = sFullPath.IndexOf(sPathSep, iNextPath, StringComparison.Ordinal);
				string sClassName;
				if (iNextLastPath < 0)
					sClassName = sFullPath.Substring(iNextPath);
				else sClassName = sFullPath.Substring(iNextPath, iNextLastPath-iNextPath);
				// Each path segment is matched against the 名称 attribute of a child 级别, starting
				// from the document itself, so the first segment matches the root. For example,
				// "全部查询/A/B" (joined by the separator) takes three lookups. Null is returned as
				// soon as any segment has no match.
				node = CtrlReportManager.SelectByName(node, "级别", sClassName);
				if (node == null)	return null;
				if (iNextLastPath < 0)	break;
				iNextPath = iNextLastPath+1;
			}

			return node;
		}

		/// <summary>
		/// Clears the list first so rows from the previously selected category never remain. Only
		/// direct 项 children are listed; queries in subcategories appear only when that subcategory
		/// is selected.
		/// </summary>
		private void TreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			listView.Items.Clear();
			XmlNode node = FindXmlNode(e.Node.FullPath);

			foreach( XmlNode query in node.SelectNodes("项")  )
			{
				XmlElement elQuery = (XmlElement)query;
				ListViewItem item = new ListViewItem();
				item.Text = elQuery.GetAttribute("名称");
				item.ImageIndex = 2;
				item.SubItems.Add( elQuery.GetAttribute("大小")+"字节" );
				item.SubItems.Add( elQuery.GetAttribute("查询表") );
				item.SubItems.Add( elQuery.GetAttribute("修改时间") );
				listView.Items.Add(item);
			}
		}

		private void ListView_ItemActivate(object sender, System.EventArgs e)
		{
			EditQuery();
		}
		/// <summary>
		/// Routes by the button's Text, so changing a caption in the designer silently breaks its
		/// action. The 级别 and 文件 drop-downs and the separators match no case; their menus handle
		/// them.
		/// </summary>
		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch( e.Button.Text )
			{
				case "新增":
					AddQuery();
					break;
				case "编辑":
					EditQuery();
					break;
				case "删除":
					DeleteQuery();
					break;
			}
		}

		/// <summary>
		/// Writes the whole document to QuerysList.xml under the data path, regardless of
		/// m_sFileName and without clearing m_bModified.
		/// </summary>
		private void SaveQuery()
		{
			m_XmlDir.Save( Common.Path.Data + "QuerysList.xml" );
		}

		/// <summary>
		/// Shows the designer before touching anything, so a cancelled dialog leaves the document
		/// unchanged.
		/// </summary>
		private void AddQuery()
		{
			FormQueryDesigner dlgQueryDesigner= new FormQueryDesigner(m_XmlDir, null);
			if (dlgQueryDesigner.ShowDialog() != DialogResult.OK)	return;

			XmlElement elClass = (XmlElement)FindXmlNode(treeView.SelectedNode.FullPath);
			if (elClass == null)	return;

			// ImportNode copies the element into m_XmlDir; appending a node owned by the
			// designer's own document would throw.
			XmlElement elQuery = (XmlElement)
				elClass.AppendChild( m_XmlDir.ImportNode(dlgQueryDesigner.QueryTemplate.DocumentElement, true) );

			string sQueryTitle = elQuery.GetAttribute("标题");
			// Counts two bytes per UTF-16 character: an OuterXml of 150 characters is shown as
			// 300字节. The size and time go only into the new list row; the element is appended as
			// the designer returned it.
			int iContentSize = elQuery.OuterXml.Length*2;
			string sView = elQuery.GetAttribute("查询表");
			string sModifiedTime = Common.Global.LogDate.ToString("yyyy-MM-dd hh:mm:ss");

			// 更新视图
			ListViewItem item = new ListViewItem();
			item.Text = sQueryTitle;
			item.ImageIndex = 2;
			item.SubItems.Add(iContentSize.ToString()+"字节");
			item.SubItems.Add( sView );
			item.SubItems.Add( sModifiedTime );
			listView.Items.Add(item);

			m_bModified = true;
		}

		/// <summary>
		/// Returns without change when no list row is selected or no query in the selected category
		/// has that name.
		/// </summary>
		private void EditQuery()
		{
			if (listView.SelectedItems.Count == 0)	return;

			XmlElement elClass = (XmlElement)FindXmlNode(treeView.SelectedNode.FullPath);

			// 装入现有设置进行编辑
			ListViewItem item = listView.SelectedItems[0];
			// The query is matched by 名称 among the selected category's own queries.
			XmlElement elQuery = CtrlReportManager.SelectByName(elClass, "项", item.Text);
			if (elQuery == null)	return;

			FormQueryDesigner dlgQueryDesigner = new FormQueryDesigner(m_XmlDir, elQuery.OuterXml);
			if (dlgQueryDesigner.ShowDialog() != DialogResult.OK)   return;
			
			// 替换现在的节点为修改过的节点(先删除再添加)
			XmlElement elNewQuery = dlgQueryDesigner.QueryTemplate.DocumentElement;
			XmlElement elQueryClone = (XmlElement)m_XmlDir.ImportNode(elNewQuery, true);
			// Appending the edited copy before removing the old element means the edited query
			// moves to the end of its category's children.
			elClass.AppendChild(elQueryClone);
			elClass.RemoveChild(elQuery);

			m_bModified = true;
		}
		/// <summary>
		/// Asks for confirmation before any lookup; the query is removed from the XML through its
		/// parent and then its row is dropped from the list.
		/// </summary>
		private void DeleteQuery()
		{
			if (listView.SelectedItems.Count == 0)	return;

			ListViewItem item = listView.SelectedItems[0];
			if (MessageBox.Show(this, "查询被删除后, 将无法恢复。\n\n真的要删除吗?", "删除",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)	
				return;

			XmlNode nodeClass = FindXmlNode(treeView.SelectedNode.FullPath);
			if (nodeClass == null)	return;
			XmlElement elQuery = CtrlReportManager.SelectByName(nodeClass, "项", item.Text);
			if (elQuery == null)	return;
			elQuery.ParentNode.RemoveChild(elQuery);
			listView.Items.Remove(item);

			m_bModified = true;
		}

		/// <summary>
		/// Reads a local file into a separate document and, after confirmation, sends it to the
		/// server; m_XmlDir is replaced only when the server accepts it.
		/// </summary>
		private void ImportQuery()
		{
			openFileDialog.DefaultExt = "xml";
			if (openFileDialog.ShowDialog(this.FindForm()) != DialogResult.OK) return;
			string szFileName = openFileDialog.FileName;
			if (szFileName=="")	return;
			XmlDocument xmlDir = new XmlDocument();
			// With no resolver, loading does not fetch external DTDs or entities.
			xmlDir.XmlResolver = null;
			try	{ xmlDir.Load(szFileName); }
			catch( Exception ) { MessageBox.Show(this.FindForm(),"装入文件"+szFileName+"时出现错误."); return; }

			if (MessageBox.Show(this.FindForm(), "导入的查询将覆盖系统原来的所有查询. \n"+
				"真的要导入吗?", "提问",	MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes )	return;

			string szError;
			if ( !Global.Request.SaveXmlToServer("QuerysList", xmlDir.OuterXml, out szError ) )
				MessageBox.Show( this.FindForm(), szError, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error );
			else m_XmlDir = xmlDir;
		}

		/// <summary>
		/// Appends the new 级别 under the selected category in both the XML and the tree, keeping the
		/// two in step so later FullPath lookups find it.
		/// </summary>
		private void menuItemNewClass_Click(object sender, System.EventArgs e)
		{
			FormNewQueryClass dlgNewClass = new FormNewQueryClass();
			if (dlgNewClass.ShowDialog(this) != DialogResult.OK)	return;
			
			XmlElement elClass = (XmlElement)FindXmlNode(treeView.SelectedNode.FullPath);
			if (elClass == null)	return;
			XmlElement newClassEl = elClass.OwnerDocument.CreateElement("级别");
			newClassEl.SetAttribute("名称", dlgNewClass.ClassName);
			elClass.AppendChild(newClassEl);
			m_bModified = true;

			treeView.SelectedNode.Nodes.Add(dlgNewClass.ClassName);
			treeView.SelectedNode.Expand();
		}

		private void menuItemDeleteClass_Click(object sender, System.EventArgs e)
		{
			if (treeView.SelectedNode == null)	return;
			// The second button (No) is the default, so pressing Enter does not delete.
			DialogResult result = MessageBox.Show(this.FindForm(), "删除本级别将同时删除级别下定义的所有查询.\n真的要删除吗?", "提醒",
				MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
			if (result != DialogResult.Yes)	return;
			// The lookup has to use the path before the tree node is removed, since the selection
			// changes afterwards.
			XmlElement elClass = (XmlElement)FindXmlNode(treeView.SelectedNode.FullPath);
			if (elClass == null)	return;
			// The tree node is removed first; the XML element is then removed, or emptied when it
			// is the root.
			treeView.SelectedNode.Remove();
			// The root's parent is the Document itself; RemoveAll clears its children and
			// attributes, including 名称.
			if (elClass.ParentNode.NodeType == XmlNodeType.Document)
				elClass.RemoveAll();
			else
				elClass.ParentNode.RemoveChild(elClass);
			m_bModified = true;
		}

		private void menuItemEditClass_Click(object sender, System.EventArgs e)
		{
			FormNewQueryClass dlgNewClass = new FormNewQueryClass();
			dlgNewClass.Title = "修改级别名称";
			dlgNewClass.ClassName = treeView.SelectedNode.Text;
			if (dlgNewClass.ShowDialog(this) != DialogResult.OK)	return;
			
			// The lookup runs before the tree node is renamed, because FullPath must still carry
			// the old name that the XML holds. Once both are renamed, descendant paths carry the
			// new name too.
			XmlElement elClass = (XmlElement)FindXmlNode(treeView.SelectedNode.FullPath);
			if (elClass == null)	return;
			elClass.SetAttribute("名称", dlgNewClass.ClassName );
			m_bModified = true;

			treeView.SelectedNode.Text = dlgNewClass.ClassName;
		}

		public ToolBar ToolBar
		{
			get { return toolBar; }
		}
		/// <summary>
		/// Reports every key as not handled.
		/// </summary>
		public bool KeyPressed( KeyPressEventArgs e )
		{
			return false;
		}

		private void Control_Leave(object sender, System.EventArgs e)
		{
			// The prompt appears only when a query or a category was added, changed or deleted
			// since the flag was cleared.
			if (!m_bModified)	return;
			if (MessageBox.Show(FindForm(), "文件还未保存.\n保存吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) 
				!= DialogResult.Yes) return;

			// The origin of the document decides the target: a null name saves to the server,
			// otherwise the local file is overwritten in place with no dialog.
			if (m_sFileName == null )	menuItemSaveServerFile_Click(null, null);
			else m_XmlDir.Save(m_sFileName);
		}

		private void menuItemLoadServerFile_Click(object sender, System.EventArgs e)
		{
			LoadServerFile(false);
		}

		/// <summary>
		/// Replaces the content with a single empty root category named 全部查询, which then becomes
		/// the first segment of every FullPath.
		/// </summary>
		private void InitQueryListXml()
		{
			m_XmlDir.LoadXml("<级别 名称='全部查询'/>");
		}

		/// <summary>
		/// Resets m_sFileName to null so later saves go to the server. Empty content, or a root not
		/// named 级别 (for example "&lt;列表/&gt;"), falls back to the empty root category.
		/// </summary>
		private void LoadServerFile(bool bHideError)
		{
			m_XmlDir = new XmlDocument();
			m_sFileName = null;
			m_XmlDir.XmlResolver = null;
			string sError;
			string sXmlContent = Global.Request.LoadSvrXmlFuncFileContent("QuerysList", out sError);
			if( sXmlContent == null || sXmlContent == "")
			{
				// A failed load is shown unless bHideError asks otherwise.
				if (!bHideError && sError != null && sError != "")
					MessageBox.Show( FindForm(), sError, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error );
				InitQueryListXml();
			}
			else 
			{
				m_XmlDir.LoadXml(sXmlContent);
				if (m_XmlDir.DocumentElement.Name != "级别")
					InitQueryListXml();
			}

			RefreshView();
		}

		private void menuItemSaveServerFile_Click(object sender, System.EventArgs e)
		{
			// Confirmation is asked only when the current document came from a local file; a
			// server-loaded document is saved without asking. m_bModified is cleared only when the
			// server reports success.
			if (m_sFileName != null &&
				MessageBox.Show(FindForm(), "查询文件保存到服务器将覆盖系统原来的所有查询. \n"+
				"真的要保存吗?", "提问",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes )	return;

			string szError;
			if ( !Global.Request.SaveSvrXmlFuncFileContent( "QuerysList", m_XmlDir.OuterXml, out szError ) )
				MessageBox.Show( FindForm(), szError, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error );
			else m_bModified = false;
		}

		private void menuItemOpenLocalFile_Click(object sender, System.EventArgs e)
		{
			// Starts the dialog in the application's data directory.
			openFileDialog.InitialDirectory = Common.Path.Data;
			openFileDialog.DefaultExt = "xml";
			if (openFileDialog.ShowDialog(this.FindForm()) != DialogResult.OK)
				return;
			string szFileName = openFileDialog.FileName;
			if (szFileName=="")	return;
			// Loaded into a new document, so a file that does not parse leaves the open set and
			// its file name as they were.
			XmlDocument xmlDir = new XmlDocument();
			xmlDir.XmlResolver = null;
			try	{ xmlDir.Load(szFileName); }
			catch( Exception ) { MessageBox.Show(this.FindForm(),"装入文件"+szFileName+"时出现错误."); return; }
			// Records the file name so that saving locally, or the save prompt on leaving, writes
			// back to this file.
			m_XmlDir = xmlDir;
			m_sFileName = szFileName;
			RefreshView();
		}

		private void menuItemSaveLocalFile_Click(object sender, System.EventArgs e)
		{
			// A document opened from a local file is saved to that file without a dialog; a server
			// document asks for a name.
			string szFileName = m_sFileName;
			if (szFileName == null)
			{
				saveFileDialog.InitialDirectory = Common.Path.Data;
				saveFileDialog.FileName = szFileName;
				saveFileDialog.DefaultExt = "xml";
				if (saveFileDialog.ShowDialog(this.FindForm()) != DialogResult.OK)
					return;
				szFileName = saveFileDialog.FileName;
			}
			if (szFileName=="")	return;
			m_XmlDir.Save(szFileName);
			m_bModified = false;
		}

		/// <summary>
		/// Rebuilds the tree from the root element. Selecting the root raises AfterSelect, which
		/// fills the list with its queries; an empty tree leaves the list as it was.
		/// </summary>
		private void RefreshView()
		{
			treeView.Nodes.Clear();
			LoadChildNodes(treeView.Nodes, m_XmlDir.DocumentElement);
			if (treeView.Nodes.Count == 0)	return;
			treeView.Nodes[0].Expand();
			treeView.SelectedNode = treeView.Nodes[0];
		}
	}
}
