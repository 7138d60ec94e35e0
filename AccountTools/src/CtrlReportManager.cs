/*
 * A Windows Forms control for editing an XML catalogue of reports. Nested "级别" elements form a
 * category tree shown in the TreeView, and the "项" children of the selected category fill the
 * ListView. The shared state is the document m_XmlDir: the constructor loads it from the server,
 * and later it can be reloaded from the server or from a local file, after which RefreshView
 * rebuilds the tree. Category and report commands first find the XML element behind the selected
 * tree node through FindXmlNode, then change both the XML and the on-screen nodes and set
 * m_bModified. Leaving the control with unsaved changes offers to save them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace AccountTools
{
	/// <summary>
	/// Summary description for CtrlReportManager.
	/// </summary>
	public class CtrlReportManager : System.Windows.Forms.UserControl, XControls.IXPanel
	{
		/// <summary>
		/// The catalogue every command reads and changes; each server or local-file load replaces
		/// it with a new document.
		/// </summary>
		private System.Xml.XmlDocument		m_XmlDir;
		/// <summary>
		/// Path of the local file the catalogue was loaded from, or null when it came from the
		/// server. It decides where Control_Leave saves, whether saving to the server asks first,
		/// and whether the local save shows a dialog.
		/// </summary>
		private string						m_sFileName;
		/// <summary>
		/// Set by each change to the catalogue and cleared by Init or a successful server or local
		/// save; Control_Leave prompts only while it is true.
		/// </summary>
		private bool						m_bModified;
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
		private System.ComponentModel.IContainer components;

		public CtrlReportManager()
		{
			InitializeComponent();
			// Init comes after InitializeComponent because loading fills treeView, which must
			// already exist.
			Init();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CtrlReportManager));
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
			this.labelClassTitle.Text = "报表级别";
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
			this.label1.Text = "报表设计管理器";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.FileName = "doc1";
			// 
			// CtrlReportManager
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelContent,
																		  this.label1,
																		  this.toolBar});
			this.Name = "CtrlReportManager";
			this.Size = new System.Drawing.Size(680, 424);
			this.Load += new System.EventHandler(this.CtrlReportManager_Load);
			this.Leave += new System.EventHandler(this.Control_Leave);
			this.panelContent.ResumeLayout(false);
			this.panelLeft.ResumeLayout(false);
			this.panelClassTitle.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region ------装入查询项------

		/// <summary>
		/// Starts with no local file and no unsaved changes, then loads from the server with errors
		/// hidden, so a failed first load quietly falls back to a lone root category.
		/// </summary>
		private void Init()
		{
			m_sFileName = null;
			m_bModified = false;
			LoadServerFile(true);
		}

		/// <summary>
		/// Recursively mirrors a "级别" element and its "级别" children into tree nodes titled by each
		/// element's "名称" attribute. "项" reports are not added, and an element with any other name
		/// adds nothing, including its subtree.
		/// </summary>
		private void LoadChildNodes(System.Windows.Forms.TreeNodeCollection treeNodes, System.Xml.XmlElement elNode)
		{
			if (elNode.Name != "级别")
				return;

			string sName = elNode.GetAttribute("名称");

			TreeNode node = treeNodes.Add(sName);

			XmlNodeList childNodes = elNode.SelectNodes("级别");

			for (int i = 0; i < childNodes.Count; i++)
			{
				XmlNode childNode = childNodes[i];
				if (childNode.NodeType != System.Xml.XmlNodeType.Element)
					continue;

				LoadChildNodes(node.Nodes, (System.Xml.XmlElement)childNode);
			}
		}

		#endregion

		#region ------显示TreeView数据------

		/// <summary>
		/// Draws an etched 3D border around the title panel; the height is extended by 2 so the
		/// bottom edge falls outside the panel and only the top and sides show.
		/// </summary>
		private void panelClassTitle_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			ControlPaint.DrawBorder3D(e.Graphics, 0, 0,
				panelClassTitle.Width, panelClassTitle.Height + 2, Border3DStyle.Etched);
		}

		private void panelClassTitle_Resize(object sender, System.EventArgs e)
		{
			// The whole panel is invalidated so the border is redrawn at the new size rather than
			// only in newly exposed areas.
			panelClassTitle.Invalidate();
		}

		
		#endregion

		#region	------ 查 询 树 ------

		/// <summary>
		/// Returns the first element matched by sPath under parent whose "名称" equals sName exactly,
		/// or null. With duplicate names only the first is found, and matches that are not elements
		/// are skipped.
		/// </summary>
		internal static System.Xml.XmlElement SelectByName(System.Xml.XmlNode parent, string sPath, string sName)
		{
			foreach (System.Xml.XmlNode child in parent.SelectNodes(sPath))
			{
				System.Xml.XmlElement el = child as System.Xml.XmlElement;
				if (el != null && el.GetAttribute("名称") == sName)
					return el;
			}
			return null;
		}

		/// <summary>
		/// Walks the tree path one segment at a time, starting at the document. The first segment
		/// matches the root "级别" element itself. For example, "全部报表/A/B" (joined by the
		/// separator) resolves root, then child A, then grandchild B. Returns null as soon as any
		/// segment has no match.
		/// </summary>
		private System.Xml.XmlNode FindXmlNode(string sFullPath)
		{
			string sSep = treeView.PathSeparator;
			int iPos = 0;
			// Starting from the document lets the first segment match the root, because "级别"
			// selected on the document returns the document element when it has that name.
			XmlNode node = m_XmlDir;
			for (;;)
			{
				// The tree's PathSeparator is U+0001, which no XML name can hold.
				int iSep = sFullPath.IndexOf(sSep, iPos, StringComparison.Ordinal);
				string sName;
				if (iSep < 0)
					sName = sFullPath.Substring(iPos);
				else
					sName = sFullPath.Substring(iPos, iSep - iPos);

				node = SelectByName(node, "级别", sName);
				if (node == null)
					return null;

				if (iSep < 0)
					break;

				// The search resumes just past the one-character separator.
				iPos = iSep + 1;
			}

			return node;
		}

		/// <summary>
		/// Clears the list so rows from the previously selected category do not stay, then lists
		/// the direct "项" children of the newly selected one. Each row shows the name, the size
		/// with "字节" appended, "查询表" and "修改时间", read straight from the attributes.
		/// </summary>
		private void TreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			listView.Items.Clear();

			string sPath = e.Node.FullPath;

			XmlNode nodeClass = FindXmlNode(sPath);

			XmlNodeList items = nodeClass.SelectNodes("项");

			for (int i=0; i<items.Count; i++)
			{
				XmlElement el = (System.Xml.XmlElement)items[i];

				ListViewItem item = new ListViewItem();
				item.Text = el.GetAttribute("名称");
				item.ImageIndex = 2;
				item.SubItems.Add(el.GetAttribute("大小") + "字节");
				item.SubItems.Add(el.GetAttribute("查询表"));
				item.SubItems.Add(el.GetAttribute("修改时间"));
				
				listView.Items.Add(item);
			}
		}

		#endregion

		#region	------ 查 询 列 表 ------

		/// <summary>
		/// Activating a row opens it in the designer, the same as the edit button.
		/// </summary>
		private void ListView_ItemActivate(object sender, System.EventArgs e)
		{
			EditQuery();
		}

		#endregion

		#region	------ 显示动态ContextMenu ------

		/// <summary>
		/// Dispatches on the button caption, so changing the "新增", "编辑" or "删除" text in the
		/// designer disconnects the command. The drop-down buttons and the separators match no
		/// case; the drop-down menu items have their own Click handlers.
		/// </summary>
		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch ((e.Button.Text))
			{
				case ("新增"):	AddQuery(); break;
				case ("编辑"):	EditQuery(); break;
				case ("删除"):	DeleteQuery(); break;
			}
		}

		#endregion

		#region	------ 查 询 操 作 ------

		/// <summary>
		/// Writes the catalogue to "报表列表.xml" under Common.Path.Data.
		/// </summary>
		private void SaveQuery()
		{
			m_XmlDir.Save(Common.Path.Data + "报表列表.xml");
		}

		/// <summary>
		/// Opens the designer with no existing report. On OK, the result is added under the
		/// selected category, given a size and a time stamp, and shown as a new row.
		/// </summary>
		private void AddQuery()
		{
			FormTxtReportDesigner newQueryForm = new FormTxtReportDesigner(m_XmlDir, null);
			if (newQueryForm.ShowDialog() != DialogResult.OK)
				return;

			System.Xml.XmlElement elClass = (System.Xml.XmlElement)FindXmlNode(treeView.SelectedNode.FullPath);
			if (elClass == null)
				return;

			// ImportNode copies the template's root into m_XmlDir, because AppendChild rejects a
			// node owned by another document.
			XmlElement elResult = (System.Xml.XmlElement)elClass.AppendChild(m_XmlDir.ImportNode(
				newQueryForm.QueryTemplate.DocumentElement, true));

			// ------ 刷新查询列表 ------
			string sName = elResult.GetAttribute("标题");
			// Size is the OuterXml length times two, counting two bytes per character: a
			// 500-character element is recorded as 1000.
			int iSize = elResult.OuterXml.Length * 2;
			string sViewName = elResult.GetAttribute("查询表");
			string sTime = Common.Global.LogDate.ToString("yyyy-MM-dd hh:mm:ss");

			elResult.SetAttribute("大小", iSize.ToString());
			elResult.SetAttribute("修改时间", sTime);

			ListViewItem item = new ListViewItem();
			item.Text = sName;
			item.ImageIndex = 2;
			item.SubItems.Add(iSize.ToString() + "字节");
			item.SubItems.Add(sViewName);
			item.SubItems.Add(sTime);
			listView.Items.Add(item);

			m_bModified = true;
		}

		/// <summary>
		/// Opens the designer on the selected report's OuterXml. On OK, the designer's result
		/// replaces the old element in the XML, and the existing row is updated in place.
		/// </summary>
		private void EditQuery()
		{
			if (listView.SelectedItems.Count == 0)
				return;

			System.Xml.XmlElement elClass = (System.Xml.XmlElement)FindXmlNode(treeView.SelectedNode.FullPath);

			ListViewItem item = listView.SelectedItems[0];
			// The report is matched by display name among the selected category's own reports.
			System.Xml.XmlElement el = SelectByName(elClass, "项", item.Text);
			if (el == null)
				return;

			FormTxtReportDesigner queryForm = new FormTxtReportDesigner(m_XmlDir, el.OuterXml);
			if (queryForm.ShowDialog() != DialogResult.OK)
				return;

			XmlElement elNewQuery = queryForm.QueryTemplate.DocumentElement;

			// Appending the new element and then removing the old one moves the edited report to
			// the end of its category in the XML. The row keeps its position until the category is
			// selected again.
			XmlElement elResult = (System.Xml.XmlElement)elClass.AppendChild(m_XmlDir.ImportNode(elNewQuery, true));
			elClass.RemoveChild(el);

			m_bModified = true;

			// ---------刷新查询列表-------
			string sName = elResult.GetAttribute("标题");
			int iSize = elResult.OuterXml.Length * 2;
			string sViewName = elResult.GetAttribute("查询表");
			string sTime = Common.Global.LogDate.ToString("yyyy-MM-dd hh:mm:ss");

			elResult.SetAttribute("大小", iSize.ToString());
			elResult.SetAttribute("修改时间", sTime);

			item.Text = sName;
			item.ImageIndex = 2;
			// Sub-item indices 1 to 3 follow the column order: size, "查询表", then time.
			item.SubItems[1].Text = iSize.ToString() + "字节";
			item.SubItems[2].Text = sViewName;
			item.SubItems[3].Text = sTime;
		}

		/// <summary>
		/// Asks for confirmation before looking anything up. It then removes the selected report's
		/// element and its row; if either lookup fails, nothing is removed and m_bModified is
		/// unchanged.
		/// </summary>
		private void DeleteQuery()
		{
			if (listView.SelectedItems.Count == 0)
				return;

			ListViewItem item = listView.SelectedItems[0];

			DialogResult result = MessageBox.Show(this, "查询被删除后, 将无法恢复。\n\n真的要删除吗?",
				"删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (result != DialogResult.Yes)
				return;

			System.Xml.XmlNode nodeClass = FindXmlNode(treeView.SelectedNode.FullPath);
			if (nodeClass == null)
				return;

			System.Xml.XmlElement el = SelectByName(nodeClass, "项", item.Text);
			if (el == null)
				return;

			el.ParentNode.RemoveChild(el);
			listView.Items.Remove(item);
			m_bModified = true;
		}

		/// <summary>
		/// Parses a chosen file into a separate document. A parse failure, or a No to the overwrite
		/// question, leaves everything unchanged; m_XmlDir becomes the new document only after the
		/// upload as "报表列表" succeeds.
		/// </summary>
		private void ImportQuery()
		{
			openFileDialog.DefaultExt = "xml";
			if (openFileDialog.ShowDialog(this.FindForm()) != DialogResult.OK)
				return;

			string sFilename = openFileDialog.FileName;
			if (sFilename == "")
				return;

			System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
			try
			{
				xmlDoc.Load(sFilename);
			}
			catch
			{
				MessageBox.Show(FindForm(), "装入文件" + sFilename + "时出现错误.");
				return;
			}

			DialogResult result = MessageBox.Show(this.FindForm(), "导入的报表将覆盖系统原来的所有报表. \n真的要导入吗?",
				"提问", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
			if (result != DialogResult.Yes)
				return;

			string sError;
			if (!Common.Global.Request.SaveXmlToServer("报表列表", xmlDoc.OuterXml, out sError))
				MessageBox.Show(FindForm(), sError, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			else
				m_XmlDir = xmlDoc;
		}

		/// <summary>
		/// Writes the current catalogue to the chosen path with XmlDocument.Save, replacing any
		/// existing file; an empty path writes nothing.
		/// </summary>
		private void OutportQuery()
		{
			openFileDialog.DefaultExt = "xml";
			if (openFileDialog.ShowDialog(this.FindForm()) != DialogResult.OK)
				return;

			string sFilename = openFileDialog.FileName;
			if (sFilename == "")
				return;

			m_XmlDir.Save(sFilename);
		}

		#endregion

		#region	------ 编辑菜单事件处理函数 ------

		/// <summary>
		/// Adds a child category under the selected one: a "级别" element with the entered "名称" in
		/// the XML, and a tree node with the same name, which is then expanded to show it.
		/// </summary>
		private void menuItemNewClass_Click(object sender, System.EventArgs e)
		{
			FormNewQueryClass newClassForm = new FormNewQueryClass();
			if (newClassForm.ShowDialog(this) != DialogResult.OK) 
				return;

			System.Xml.XmlElement el = (System.Xml.XmlElement)FindXmlNode(treeView.SelectedNode.FullPath);
			if (el == null)
				return;

			// The element is created by the selected element's own document, so it can be appended
			// without importing.
			XmlElement elChild = el.OwnerDocument.CreateElement("级别");
			elChild.SetAttribute("名称", newClassForm.ClassName);

			el.AppendChild(elChild);
			m_bModified = true;

			treeView.SelectedNode.Nodes.Add(newClassForm.ClassName);
			treeView.SelectedNode.Expand();
		}

		private void menuItemDeleteClass_Click(object sender, System.EventArgs e)
		{
			if (treeView.SelectedNode == null)
				return;

			// Button2 makes No the default, so pressing Enter does not delete.
			DialogResult result = MessageBox.Show(this.FindForm(), 
				"删除本级别将同时删除级别下定义的所有报表.\n真的要删除吗?",
				"提醒", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

			if (result != DialogResult.Yes)
				return;
			
			System.Xml.XmlElement el = (System.Xml.XmlElement)FindXmlNode(treeView.SelectedNode.FullPath);
			if (el == null)
				return;

			treeView.SelectedNode.Remove();
			// The root's parent is the document, and removing it would leave no root element.
			// Instead, RemoveAll empties the root of its children and its attributes, "名称"
			// included, and the tree stays empty until the next load.
			if (el.ParentNode.NodeType == System.Xml.XmlNodeType.Document)
				el.RemoveAll();
			else
				el.ParentNode.RemoveChild(el);
			m_bModified = true;
		}

		private void menuItemEditClass_Click(object sender, System.EventArgs e)
		{
			FormNewQueryClass newClassForm = new FormNewQueryClass();
			newClassForm.Title = "修改级别名称";
			newClassForm.ClassName = treeView.SelectedNode.Text;
			if (newClassForm.ShowDialog(this) != DialogResult.OK) 
				return;

			// The lookup has to use the FullPath built from the old name, so it runs before the
			// node text changes below.
			System.Xml.XmlElement el = (System.Xml.XmlElement)FindXmlNode(treeView.SelectedNode.FullPath);
			if (el == null)
				return;

			el.SetAttribute("名称", newClassForm.ClassName);
			m_bModified = true;

			treeView.SelectedNode.Text = newClassForm.ClassName;
		}

		#endregion

		#region ------IXPanel Member------
		/// <summary>
		/// Gives the host, through IXPanel, the toolbar that carries this control's commands.
		/// </summary>
		public System.Windows.Forms.ToolBar ToolBar
		{
			get {return toolBar;}
		}

		public bool KeyPressed(System.Windows.Forms.KeyPressEventArgs e)
		{
			// Always returns false and takes no action for any key.
			return false;
		}

		#endregion

		/// <summary>
		/// Loads "报表级别管理表" from the server, then, for each "项" element at any depth, loads the
		/// server document named by its "名称". That document's root child elements and root
		/// attributes are copied onto the "项", and the result is saved as "全部报表.xml" under
		/// Common.Path.Data.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			XmlDocument xmlDoc = new XmlDocument();
			string sError;
			string sText = Common.Global.Request.LoadXmlFromServer("报表级别管理表", out sError);
			xmlDoc.LoadXml(sText);

			XmlNodeList nodes = xmlDoc.SelectNodes("//项");
			foreach (System.Xml.XmlNode node in nodes)
			{
				XmlElement el = (XmlElement)node;
				string sReportItem = Common.Global.Request.LoadXmlFromServer(
					el.GetAttribute("名称"), out sError);

				// A report whose document comes back null or empty is skipped and keeps only its
				// own attributes.
				if (sReportItem == "" || sReportItem == null)
					continue;

				XmlDocument subXmlDoc = new XmlDocument();
				subXmlDoc.LoadXml(sReportItem);
				foreach (System.Xml.XmlNode childNode in subXmlDoc.DocumentElement.ChildNodes)
				{
					if (childNode.NodeType != System.Xml.XmlNodeType.Element)
						continue;

					XmlNode newNode = xmlDoc.ImportNode(childNode, true);
					el.AppendChild(newNode);
				}

				// Attributes are copied after the children; one whose name is already on the "项"
				// replaces that value.
				foreach (System.Xml.XmlNode xmlNode in subXmlDoc.DocumentElement.Attributes)
					el.SetAttribute(xmlNode.Name, xmlNode.Value);
			}

			xmlDoc.Save(Common.Path.Data + "全部报表.xml");
		}

		private void Control_Leave(object sender, System.EventArgs e)
		{
			if (!m_bModified)
				return;

			if (MessageBox.Show(this.FindForm(), "文件还未保存.\n保存吗?", "提示", MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) != DialogResult.Yes)
				return;

			// With no local file the server save runs without its overwrite question, since that
			// question appears only when m_sFileName is set.
			if (m_sFileName == null)
				menuItemSaveServerFile_Click(null, null);
			else
				m_XmlDir.Save(m_sFileName);
		}

		private void menuItemLoadServerFile_Click(object sender, System.EventArgs e)
		{
			LoadServerFile(false);
		}

		private void InitQueryListXml()
		{
			// LoadXml resets the same document to a single root "级别" named "全部报表", which is all
			// the tree and FindXmlNode need.
			m_XmlDir.LoadXml("<级别 名称='全部报表'/>");
		}

		/// <summary>
		/// Replaces the catalogue with the server's "报表列表" document and forgets any local file. An
		/// empty reply, or XML whose root is not "级别", falls back to the lone root category before
		/// the tree is rebuilt.
		/// </summary>
		private void LoadServerFile(bool bHideError)
		{
			m_XmlDir = new System.Xml.XmlDocument();
			m_sFileName = null;
			
			string sError;
			string sText = Common.Global.Request.LoadXmlFromServer("报表列表", out sError);
			if (sText == null || sText == "")
			{
				// A failed load is shown unless bHideError asks otherwise.
				if (!bHideError && sError != null && sError != "")
					MessageBox.Show(FindForm(), sError, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				InitQueryListXml();
			}
			else
			{
				m_XmlDir.LoadXml(sText);
				if (m_XmlDir.DocumentElement.Name != "级别")
					InitQueryListXml();
			}
			
			RefreshView();
		}

		/// <summary>
		/// Uploads the whole catalogue as "报表列表". It asks first only when the catalogue came from a
		/// local file, clears m_bModified on success and shows the server's error text otherwise.
		/// </summary>
		private void menuItemSaveServerFile_Click(object sender, System.EventArgs e)
		{
			if (m_sFileName != null)
			{
				DialogResult result = MessageBox.Show(this.FindForm(),
						"查询文件保存到服务器将覆盖系统原来的所有查询. \n真的要保存吗?",
						"提问", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				if (result != DialogResult.Yes)
					return;
			}

			// 保存到服务器
			string sError;
			if (!Common.Global.Request.SaveXmlToServer("报表列表", m_XmlDir.OuterXml, out sError))
				MessageBox.Show(FindForm(), sError, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			else
				m_bModified = false;
		}

		private void menuItemOpenLocalFile_Click(object sender, System.EventArgs e)
		{
			openFileDialog.InitialDirectory = Common.Path.Data;
			openFileDialog.DefaultExt = "xml";
			if (openFileDialog.ShowDialog(FindForm()) != DialogResult.OK)
				return;

			string sFilename = openFileDialog.FileName;
			if (sFilename == "")
				return;

			// Loaded into a new document, so a file that does not parse leaves the open set and its
			// file name as they were; once loaded, later saves and the leave prompt target this file.
			System.Xml.XmlDocument xmlDir = new System.Xml.XmlDocument();
			try
			{
				xmlDir.Load(sFilename);
			}
			catch
			{
				MessageBox.Show(FindForm(), "装入文件" + sFilename + "时出现错误.");
				return;
			}
			m_XmlDir = xmlDir;
			m_sFileName = sFilename;

			RefreshView();
		}

		/// <summary>
		/// Saves back to the loaded local file without a dialog; only a catalogue loaded from the
		/// server asks for a path.
		/// </summary>
		private void menuItemSaveLocalFile_Click(object sender, System.EventArgs e)
		{
			string sFilename = m_sFileName;
			if (sFilename == null)
			{
				saveFileDialog.InitialDirectory = Common.Path.Data;
				saveFileDialog.FileName = sFilename;
				saveFileDialog.DefaultExt = "xml";
				if (saveFileDialog.ShowDialog(FindForm()) != DialogResult.OK)
					return;
				sFilename = saveFileDialog.FileName;
			}

			if (sFilename == "")
				return;

			m_XmlDir.Save(sFilename);
			m_bModified = false;
		}

		/// <summary>
		/// Rebuilds the tree and selects the root, which raises AfterSelect and lists the root's
		/// reports. If the document element is not "级别", the tree stays empty and the list is not
		/// refreshed.
		/// </summary>
		private void RefreshView()
		{
			treeView.Nodes.Clear();
			
			LoadChildNodes(treeView.Nodes, m_XmlDir.DocumentElement);

			if (treeView.Nodes.Count == 0)
				return;

			treeView.Nodes[0].Expand();
			treeView.SelectedNode = treeView.Nodes[0];
		}

		private void CtrlReportManager_Load(object sender, System.EventArgs e)
		{
		}
	}
}
