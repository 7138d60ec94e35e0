/*
 * Runs the report template designer: seven Section bands, each holding a DrawDoc of horizontal
 * lines, vertical lines and text boxes, are stacked inside panelVertical and edited with drawing
 * tools chosen from the toolbar or the 表格 menu. Opening an XML template stores it in template and
 * path, and ParseTemplate then rebuilds every band from the child elements named after the band
 * captions and sizes the panels. TemplateToXml writes the drawings back into that same
 * XmlDocument, and save, page setup and preview call it before they read the document. Preview
 * requests real data through Common.Global.Request, keyed by sTmpName. When no data comes back, it
 * builds sample data from the template's 数据关系 element instead. Scrolling moves panelContainer by
 * hand rather than through built-in auto-scroll.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace Design
{
	/// <summary>
	/// Form2 的摘要说明。
	/// </summary>
	public class Form2 : System.Windows.Forms.Form
	{
		/// <summary>
		/// The seven bands in processing order. Every loop in the form runs over exactly seven
		/// indexes, and the constructor fills all seven slots before any handler can run.
		/// </summary>
		Section[] sections = new Section[7];
		/// <summary>
		/// Page layout parsed from the template root. Its sOrder is written back to 表体 as 排序 on
		/// each TemplateToXml, and its ContentWidth sets panelHorizontal's width.
		/// </summary>
		private Page page;
		/// <summary>
		/// Null until a file is opened; saving, previewing and data binding all require it.
		/// </summary>
		public XmlDocument template=null;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.MenuItem menuItem16;
		private System.Windows.Forms.MenuItem menuItem17;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton Save;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.MenuItem menuItemProperty;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.MenuItem menuItemDir;
		private System.Windows.Forms.MenuItem menuItem18;
		private System.Windows.Forms.MenuItem menuItemToolbox;
		private System.Windows.Forms.MenuItem menuItemStatus;
		private System.Windows.Forms.StatusBarPanel sbpReady;
		private System.Windows.Forms.MenuItem menuItem19;
		private System.Windows.Forms.MenuItem menuItemGrid;
		private System.Windows.Forms.MenuItem menuItemRuler;
		private System.Windows.Forms.ContextMenu contextMenuDrawView;
		private System.Windows.Forms.MenuItem menuDeleteDraw;
		private System.Windows.Forms.ToolBarButton Rect;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.MenuItem menuItemData;
		private ControlBar controlBar1;
		private ControlBar controlBar2;
		private System.Windows.Forms.PropertyGrid propertyGrid1;
		private System.Windows.Forms.TreeView DirTree;
		private System.Windows.Forms.ImageList imageList2;
        private System.Drawing.Printing.PageSettings storedPageSettings;
		private System.Windows.Forms.ContextMenu contextMenuTpl;
		private System.Windows.Forms.MenuItem tplAdd;
		private System.Windows.Forms.MenuItem tplDelete;
		private System.Windows.Forms.MenuItem tplRename;
		private System.Windows.Forms.MenuItem tplDefault;
		private System.Windows.Forms.MenuItem tplReset;
        /// <summary>
        /// Tag of the last leaf selected in DirTree; its 文件路径 and 文件 attributes locate the template
        /// file under uri.
        /// </summary>
        private System.Xml.XmlElement nodeTag;
        private System.Windows.Forms.ToolBarButton HorizontalLine;
        private System.Windows.Forms.ToolBarButton verticalLine;
        private System.Windows.Forms.MenuItem menuItem22;
        private System.Windows.Forms.MenuItem menuItem23;
		/// <summary>
		/// Tree node under the mouse at the last MouseDown in DirTree, or null over empty space;
		/// contextMenuTpl_Popup enables its items from it.
		/// </summary>
		private System.Windows.Forms.TreeNode curNode;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem20;
		/// <summary>
		/// Base folder for tree templates: the Template folder under the startup path, always
		/// ending in a backslash so a relative path can be appended directly.
		/// </summary>
		private string uri;
		private System.Windows.Forms.Panel ScrollablePanel;
		private System.Windows.Forms.HScrollBar hScrollBar;
		private System.Windows.Forms.VScrollBar vScrollBar;
		private System.Windows.Forms.Splitter splitter3;
		private System.Windows.Forms.Panel panelVertical;
		private System.Windows.Forms.Splitter splitter4;
		private System.Windows.Forms.Panel panelHead;
		private Design.ruler ruler1;
		private Design.Section section1;
		private System.Windows.Forms.Splitter splitter5;
		private Design.Section section2;
		private System.Windows.Forms.Splitter splitter6;
		private Design.Section section3;
		private System.Windows.Forms.Splitter splitter7;
		private Design.Section section4;
		private System.Windows.Forms.Splitter splitter8;
		private Design.Section section5;
		private System.Windows.Forms.Splitter splitter9;
		private Design.Section section6;
		private System.Windows.Forms.Splitter splitter10;
		private Design.Section section7;
		private System.Windows.Forms.Panel panelContainer;
		private System.Windows.Forms.Panel panelHorizontal;
		private System.Windows.Forms.MenuItem menuItem2;
		/// <summary>
		/// File that Save, the toolbar save button and the close prompt write to; only opening a
		/// file and Save As set it.
		/// </summary>
		private string path;
		private System.Windows.Forms.Timer timer1;
		/// <summary>
		/// Template file name without folder or extension, taken from path by GetTmpName; PreView
		/// passes it to the 首张单据查询 request.
		/// </summary>
		private string sTmpName;

		public Form2()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			template=null;

			uri=Application.StartupPath+"\\Template\\";
			this.WindowState = FormWindowState.Maximized;
			storedPageSettings = new PageSettings();

			page=new Page();

			// Index order differs from the field numbers: section7 sits at index 4. Every loop
			// looks bands up by Caption, so this order only decides the processing order, but all
			// seven slots must be filled.
			sections[0]=this.section1;
			sections[1]=this.section2;
			sections[2]=this.section3;
			sections[3]=this.section4;
			sections[4]=this.section7;
			sections[5]=this.section5;
			sections[6]=this.section6;

			// Every band shares the one property grid and the one drawing context menu, so the
			// menu handlers read contextMenuDrawView.SourceControl to learn which band's view
			// opened it.
			for(int i=0;i<7;i++)
			{
				sections[i].PropertyGrid=this.propertyGrid1;
				sections[i].DrawViewContexMenu=this.contextMenuDrawView;
			}

			// Bands cannot be dragged smaller than 20 pixels.
			this.splitter4.MinSize=20;
			this.splitter5.MinSize=20;
			this.splitter6.MinSize=20;
			this.splitter7.MinSize=20;
			this.splitter8.MinSize=20;
			this.splitter9.MinSize=20;
			this.splitter10.MinSize=20;

			// While the ruler shows, panelHead_Layout sets this to 20 on each layout pass.
			this.ruler1.Left=19;
			curNode=null;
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 应用程序的主入口点。
		/// </summary>
		[STAThread]
        static void Main()
        {
            // The splash stays up during login and is closed on both outcomes. Init and the
            // designer run only after a successful login.
            Form login = new frmSplash();
            login.Show();

            if (Common.Global.Login())
            {
                login.Close();
                Common.Global.Init();
                Application.Run(new Form2());
            }
            else
            {
                login.Close();
            }

        }
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form2));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem20 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.menuItem15 = new System.Windows.Forms.MenuItem();
			this.menuItem22 = new System.Windows.Forms.MenuItem();
			this.menuItem16 = new System.Windows.Forms.MenuItem();
			this.menuItemDir = new System.Windows.Forms.MenuItem();
			this.menuItemProperty = new System.Windows.Forms.MenuItem();
			this.menuItem18 = new System.Windows.Forms.MenuItem();
			this.menuItemToolbox = new System.Windows.Forms.MenuItem();
			this.menuItemStatus = new System.Windows.Forms.MenuItem();
			this.menuItem19 = new System.Windows.Forms.MenuItem();
			this.menuItemGrid = new System.Windows.Forms.MenuItem();
			this.menuItemRuler = new System.Windows.Forms.MenuItem();
			this.menuItem23 = new System.Windows.Forms.MenuItem();
			this.menuItem17 = new System.Windows.Forms.MenuItem();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.Save = new System.Windows.Forms.ToolBarButton();
			this.Rect = new System.Windows.Forms.ToolBarButton();
			this.HorizontalLine = new System.Windows.Forms.ToolBarButton();
			this.verticalLine = new System.Windows.Forms.ToolBarButton();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.sbpReady = new System.Windows.Forms.StatusBarPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.DirTree = new System.Windows.Forms.TreeView();
			this.contextMenuTpl = new System.Windows.Forms.ContextMenu();
			this.tplAdd = new System.Windows.Forms.MenuItem();
			this.tplDelete = new System.Windows.Forms.MenuItem();
			this.tplRename = new System.Windows.Forms.MenuItem();
			this.tplDefault = new System.Windows.Forms.MenuItem();
			this.tplReset = new System.Windows.Forms.MenuItem();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.controlBar1 = new Design.ControlBar();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel2 = new System.Windows.Forms.Panel();
			this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
			this.controlBar2 = new Design.ControlBar();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.contextMenuDrawView = new System.Windows.Forms.ContextMenu();
			this.menuDeleteDraw = new System.Windows.Forms.MenuItem();
			this.menuItemData = new System.Windows.Forms.MenuItem();
			this.ScrollablePanel = new System.Windows.Forms.Panel();
			this.hScrollBar = new System.Windows.Forms.HScrollBar();
			this.vScrollBar = new System.Windows.Forms.VScrollBar();
			this.panelContainer = new System.Windows.Forms.Panel();
			this.splitter3 = new System.Windows.Forms.Splitter();
			this.panelHorizontal = new System.Windows.Forms.Panel();
			this.splitter4 = new System.Windows.Forms.Splitter();
			this.panelVertical = new System.Windows.Forms.Panel();
			this.section7 = new Design.Section();
			this.splitter10 = new System.Windows.Forms.Splitter();
			this.section6 = new Design.Section();
			this.splitter9 = new System.Windows.Forms.Splitter();
			this.section5 = new Design.Section();
			this.splitter8 = new System.Windows.Forms.Splitter();
			this.section4 = new Design.Section();
			this.splitter7 = new System.Windows.Forms.Splitter();
			this.section3 = new Design.Section();
			this.splitter6 = new System.Windows.Forms.Splitter();
			this.section2 = new Design.Section();
			this.splitter5 = new System.Windows.Forms.Splitter();
			this.panelHead = new System.Windows.Forms.Panel();
			this.section1 = new Design.Section();
			this.ruler1 = new Design.ruler();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.sbpReady)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.ScrollablePanel.SuspendLayout();
			this.panelContainer.SuspendLayout();
			this.panelHorizontal.SuspendLayout();
			this.panelVertical.SuspendLayout();
			this.panelHead.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem1,
																					  this.menuItem11,
																					  this.menuItem13,
																					  this.menuItem16,
																					  this.menuItem17});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem20,
																					  this.menuItem4,
																					  this.menuItem3,
																					  this.menuItem5,
																					  this.menuItem6,
																					  this.menuItem7,
																					  this.menuItem8,
																					  this.menuItem9,
																					  this.menuItem10});
			this.menuItem1.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
			this.menuItem1.Text = "文件(&F)";
			// 
			// menuItem20
			// 
			this.menuItem20.Index = 0;
			this.menuItem20.Text = "打开...";
			this.menuItem20.Click += new System.EventHandler(this.menuItem20_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 1;
			this.menuItem4.Text = "-";
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 2;
			this.menuItem3.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.menuItem3.Text = "保存";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 3;
			this.menuItem5.Text = "另存为...";
			this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 4;
			this.menuItem6.Text = "-";
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 5;
			this.menuItem7.Text = "页面设置";
			this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 6;
			this.menuItem8.Text = "打印";
			this.menuItem8.Visible = false;
			this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click);
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 7;
			this.menuItem9.Text = "-";
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 8;
			this.menuItem10.Text = "退出";
			this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 1;
			this.menuItem11.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem12,
																					   this.menuItem2});
			this.menuItem11.Text = "编辑";
			// 
			// menuItem12
			// 
			this.menuItem12.Enabled = false;
			this.menuItem12.Index = 0;
			this.menuItem12.Text = "撤消";
			this.menuItem12.Visible = false;
			// 
			// menuItem2
			// 
			this.menuItem2.Enabled = false;
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "打印预览";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItem13
			// 
			this.menuItem13.Enabled = false;
			this.menuItem13.Index = 2;
			this.menuItem13.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem14,
																					   this.menuItem15,
																					   this.menuItem22});
			this.menuItem13.Text = "表格";
			this.menuItem13.Click += new System.EventHandler(this.menuItem13_Click);
			this.menuItem13.Select += new System.EventHandler(this.menuItem13_Select);
			// 
			// menuItem14
			// 
			this.menuItem14.Index = 0;
			this.menuItem14.Text = "文本框";
			this.menuItem14.Click += new System.EventHandler(this.menuItem14_Click);
			// 
			// menuItem15
			// 
			this.menuItem15.Index = 1;
			this.menuItem15.Text = "横线";
			this.menuItem15.Click += new System.EventHandler(this.menuItem15_Click);
			// 
			// menuItem22
			// 
			this.menuItem22.Index = 2;
			this.menuItem22.Text = "竖线";
			this.menuItem22.Click += new System.EventHandler(this.menuItem22_Click);
			// 
			// menuItem16
			// 
			this.menuItem16.Index = 3;
			this.menuItem16.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItemDir,
																					   this.menuItemProperty,
																					   this.menuItem18,
																					   this.menuItemToolbox,
																					   this.menuItemStatus,
																					   this.menuItem19,
																					   this.menuItemGrid,
																					   this.menuItemRuler,
																					   this.menuItem23});
			this.menuItem16.Text = "视图";
			// 
			// menuItemDir
			// 
			this.menuItemDir.Checked = true;
			this.menuItemDir.Enabled = false;
			this.menuItemDir.Index = 0;
			this.menuItemDir.Text = "报表模板树";
			this.menuItemDir.Visible = false;
			this.menuItemDir.Click += new System.EventHandler(this.menuItemDir_Click);
			// 
			// menuItemProperty
			// 
			this.menuItemProperty.Checked = true;
			this.menuItemProperty.Index = 1;
			this.menuItemProperty.Text = "元素属性";
			this.menuItemProperty.Click += new System.EventHandler(this.menuItemProperty_Click);
			// 
			// menuItem18
			// 
			this.menuItem18.Index = 2;
			this.menuItem18.Text = "-";
			// 
			// menuItemToolbox
			// 
			this.menuItemToolbox.Checked = true;
			this.menuItemToolbox.Index = 3;
			this.menuItemToolbox.Text = "工具条";
			this.menuItemToolbox.Click += new System.EventHandler(this.menuItemToolbox_Click);
			// 
			// menuItemStatus
			// 
			this.menuItemStatus.Checked = true;
			this.menuItemStatus.Index = 4;
			this.menuItemStatus.Text = "状态条";
			this.menuItemStatus.Click += new System.EventHandler(this.menuItemStatus_Click);
			// 
			// menuItem19
			// 
			this.menuItem19.Index = 5;
			this.menuItem19.Text = "-";
			// 
			// menuItemGrid
			// 
			this.menuItemGrid.Checked = true;
			this.menuItemGrid.Index = 6;
			this.menuItemGrid.Text = "网格";
			this.menuItemGrid.Click += new System.EventHandler(this.menuItemGrid_Click);
			// 
			// menuItemRuler
			// 
			this.menuItemRuler.Checked = true;
			this.menuItemRuler.Index = 7;
			this.menuItemRuler.Text = "标尺";
			this.menuItemRuler.Click += new System.EventHandler(this.menuItemRuler_Click);
			// 
			// menuItem23
			// 
			this.menuItem23.Index = 8;
			this.menuItem23.Text = "设置网格";
			this.menuItem23.Click += new System.EventHandler(this.menuItem23_Click);
			// 
			// menuItem17
			// 
			this.menuItem17.Index = 4;
			this.menuItem17.Text = "帮助";
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.Save,
																						this.Rect,
																						this.HorizontalLine,
																						this.verticalLine});
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageList1;
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(804, 25);
			this.toolBar1.TabIndex = 0;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// Save
			// 
			this.Save.Enabled = false;
			this.Save.ImageIndex = 0;
			// 
			// Rect
			// 
			this.Rect.Enabled = false;
			this.Rect.ImageIndex = 1;
			// 
			// HorizontalLine
			// 
			this.HorizontalLine.Enabled = false;
			this.HorizontalLine.ImageIndex = 2;
			// 
			// verticalLine
			// 
			this.verticalLine.Enabled = false;
			this.verticalLine.ImageIndex = 3;
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 561);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.sbpReady});
			this.statusBar1.ShowPanels = true;
			this.statusBar1.Size = new System.Drawing.Size(804, 24);
			this.statusBar1.TabIndex = 1;
			this.statusBar1.Text = "statusBar1";
			// 
			// sbpReady
			// 
			this.sbpReady.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.sbpReady.MinWidth = 100;
			this.sbpReady.Text = "ready";
			this.sbpReady.Width = 788;
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.DirTree,
																				 this.controlBar1});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 25);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(88, 536);
			this.panel1.TabIndex = 2;
			this.panel1.Visible = false;
			// 
			// DirTree
			// 
			this.DirTree.ContextMenu = this.contextMenuTpl;
			this.DirTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DirTree.ImageList = this.imageList2;
			this.DirTree.Location = new System.Drawing.Point(0, 20);
			this.DirTree.Name = "DirTree";
			this.DirTree.Size = new System.Drawing.Size(88, 516);
			this.DirTree.TabIndex = 1;
			this.DirTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DirTree_MouseDown);
			this.DirTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.DirTree_AfterSelect);
			// 
			// contextMenuTpl
			// 
			this.contextMenuTpl.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
					this.tplAdd,
					this.tplDelete,
					this.tplRename,
					this.tplDefault,
					this.tplReset});
			this.contextMenuTpl.Popup += new System.EventHandler(this.contextMenuTpl_Popup);
			// 
			// tplAdd
			// 
			this.tplAdd.Index = 0;
			this.tplAdd.Text = "添加模板副本";
			// 
			// tplDelete
			// 
			this.tplDelete.Index = 1;
			this.tplDelete.Text = "删除模板副本";
			// 
			// tplRename
			// 
			this.tplRename.Index = 2;
			this.tplRename.Text = "修改副本名称";
			// 
			// tplDefault
			// 
			this.tplDefault.Index = 3;
			this.tplDefault.Text = "设置缺省打印模板";
			// 
			// tplReset
			// 
			this.tplReset.Index = 4;
			this.tplReset.Text = "重置模板副本";
			// 
			// imageList2
			// 
			this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// controlBar1
			// 
			this.controlBar1.Caption = "报表模板树";
			this.controlBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.controlBar1.Name = "controlBar1";
			this.controlBar1.Size = new System.Drawing.Size(88, 20);
			this.controlBar1.TabIndex = 0;
			this.controlBar1.HideButtonMouseUp += new System.Windows.Forms.MouseEventHandler(this.controlBar1_HideButtonMouseUp);
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(88, 25);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(4, 536);
			this.splitter1.TabIndex = 3;
			this.splitter1.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.propertyGrid1,
																				 this.controlBar2});
			this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel2.Location = new System.Drawing.Point(704, 25);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(100, 536);
			this.panel2.TabIndex = 4;
			// 
			// propertyGrid1
			// 
			this.propertyGrid1.CommandsVisibleIfAvailable = true;
			this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.propertyGrid1.LargeButtons = false;
			this.propertyGrid1.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.propertyGrid1.Location = new System.Drawing.Point(0, 20);
			this.propertyGrid1.Name = "propertyGrid1";
			this.propertyGrid1.Size = new System.Drawing.Size(100, 516);
			this.propertyGrid1.TabIndex = 1;
			this.propertyGrid1.Text = "propertyGrid1";
			this.propertyGrid1.ViewBackColor = System.Drawing.SystemColors.Window;
			this.propertyGrid1.ViewForeColor = System.Drawing.SystemColors.WindowText;
			this.propertyGrid1.Click += new System.EventHandler(this.propertyGrid1_Click);
			this.propertyGrid1.PropertyTabChanged += new System.Windows.Forms.PropertyTabChangedEventHandler(this.propertyGrid1_PropertyTabChanged);
			this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
			// 
			// controlBar2
			// 
			this.controlBar2.Caption = "元素属性";
			this.controlBar2.Dock = System.Windows.Forms.DockStyle.Top;
			this.controlBar2.Name = "controlBar2";
			this.controlBar2.Size = new System.Drawing.Size(100, 20);
			this.controlBar2.TabIndex = 0;
			this.controlBar2.HideButtonMouseUp += new System.Windows.Forms.MouseEventHandler(this.controlBar2_HideButtonMouseUp);
			// 
			// splitter2
			// 
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter2.Location = new System.Drawing.Point(700, 25);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(4, 536);
			this.splitter2.TabIndex = 5;
			this.splitter2.TabStop = false;
			// 
			// contextMenuDrawView
			// 
			this.contextMenuDrawView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								this.menuDeleteDraw,
																								this.menuItemData});
			this.contextMenuDrawView.Popup += new System.EventHandler(this.contextMenuDrawView_Popup);
			// 
			// menuDeleteDraw
			// 
			this.menuDeleteDraw.Index = 0;
			this.menuDeleteDraw.Text = "删除(del)";
			this.menuDeleteDraw.Click += new System.EventHandler(this.menuDeleteDraw_Click);
			// 
			// menuItemData
			// 
			this.menuItemData.Index = 1;
			this.menuItemData.Text = "设置数据...";
			this.menuItemData.Click += new System.EventHandler(this.menuItemData_Click);
			// 
			// ScrollablePanel
			// 
			this.ScrollablePanel.BackColor = System.Drawing.SystemColors.Control;
			this.ScrollablePanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.hScrollBar,
																						  this.vScrollBar,
																						  this.panelContainer});
			this.ScrollablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ScrollablePanel.Location = new System.Drawing.Point(92, 25);
			this.ScrollablePanel.Name = "ScrollablePanel";
			this.ScrollablePanel.Size = new System.Drawing.Size(608, 536);
			this.ScrollablePanel.TabIndex = 6;
			this.ScrollablePanel.Resize += new System.EventHandler(this.ScrollablePanel_Resize);
			this.ScrollablePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ScrollablePanel_Paint);
			// 
			// hScrollBar
			// 
			this.hScrollBar.Location = new System.Drawing.Point(8, 512);
			this.hScrollBar.Maximum = 1000;
			this.hScrollBar.Name = "hScrollBar";
			this.hScrollBar.Size = new System.Drawing.Size(608, 16);
			this.hScrollBar.TabIndex = 0;
			this.hScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
			// 
			// vScrollBar
			// 
			this.vScrollBar.Location = new System.Drawing.Point(584, 8);
			this.vScrollBar.Maximum = 1000;
			this.vScrollBar.Name = "vScrollBar";
			this.vScrollBar.Size = new System.Drawing.Size(16, 504);
			this.vScrollBar.TabIndex = 1;
			this.vScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_Scroll);
			// 
			// panelContainer
			// 
			this.panelContainer.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.panelContainer.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.splitter3,
																						 this.panelHorizontal});
			this.panelContainer.Location = new System.Drawing.Point(8, 8);
			this.panelContainer.Name = "panelContainer";
			this.panelContainer.Size = new System.Drawing.Size(584, 504);
			this.panelContainer.TabIndex = 2;
			// 
			// splitter3
			// 
			this.splitter3.Location = new System.Drawing.Point(480, 0);
			this.splitter3.Name = "splitter3";
			this.splitter3.Size = new System.Drawing.Size(1, 504);
			this.splitter3.TabIndex = 1;
			this.splitter3.TabStop = false;
			// 
			// panelHorizontal
			// 
			this.panelHorizontal.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.splitter4,
																						  this.panelVertical});
			this.panelHorizontal.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelHorizontal.Name = "panelHorizontal";
			this.panelHorizontal.Size = new System.Drawing.Size(480, 504);
			this.panelHorizontal.TabIndex = 0;
			// 
			// splitter4
			// 
			this.splitter4.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter4.Location = new System.Drawing.Point(0, 416);
			this.splitter4.Name = "splitter4";
			this.splitter4.Size = new System.Drawing.Size(480, 1);
			this.splitter4.TabIndex = 1;
			this.splitter4.TabStop = false;
			// 
			// panelVertical
			// 
			this.panelVertical.BackColor = System.Drawing.SystemColors.Control;
			this.panelVertical.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.section7,
																						this.splitter10,
																						this.section6,
																						this.splitter9,
																						this.section5,
																						this.splitter8,
																						this.section4,
																						this.splitter7,
																						this.section3,
																						this.splitter6,
																						this.section2,
																						this.splitter5,
																						this.panelHead});
			this.panelVertical.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelVertical.Name = "panelVertical";
			this.panelVertical.Size = new System.Drawing.Size(480, 416);
			this.panelVertical.TabIndex = 0;
			// 
			// section7
			// 
			this.section7.Caption = "页脚";
			this.section7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.section7.IsShowGrid = true;
			this.section7.IsShowRuler = true;
			this.section7.Location = new System.Drawing.Point(0, 276);
			this.section7.Name = "section7";
			this.section7.Size = new System.Drawing.Size(480, 140);
			this.section7.TabIndex = 12;
			this.section7.ViewHeight = 120;
			// 
			// splitter10
			// 
			this.splitter10.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter10.Location = new System.Drawing.Point(0, 275);
			this.splitter10.Name = "splitter10";
			this.splitter10.Size = new System.Drawing.Size(480, 1);
			this.splitter10.TabIndex = 11;
			this.splitter10.TabStop = false;
			// 
			// section6
			// 
			this.section6.Caption = "报表尾";
			this.section6.Dock = System.Windows.Forms.DockStyle.Top;
			this.section6.IsShowGrid = true;
			this.section6.IsShowRuler = true;
			this.section6.Location = new System.Drawing.Point(0, 235);
			this.section6.Name = "section6";
			this.section6.Size = new System.Drawing.Size(480, 40);
			this.section6.TabIndex = 10;
			this.section6.ViewHeight = 20;
			// 
			// splitter9
			// 
			this.splitter9.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter9.Location = new System.Drawing.Point(0, 234);
			this.splitter9.Name = "splitter9";
			this.splitter9.Size = new System.Drawing.Size(480, 1);
			this.splitter9.TabIndex = 9;
			this.splitter9.TabStop = false;
			// 
			// section5
			// 
			this.section5.Caption = "表尾";
			this.section5.Dock = System.Windows.Forms.DockStyle.Top;
			this.section5.IsShowGrid = true;
			this.section5.IsShowRuler = true;
			this.section5.Location = new System.Drawing.Point(0, 186);
			this.section5.Name = "section5";
			this.section5.Size = new System.Drawing.Size(480, 48);
			this.section5.TabIndex = 8;
			this.section5.ViewHeight = 28;
			// 
			// splitter8
			// 
			this.splitter8.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter8.Location = new System.Drawing.Point(0, 185);
			this.splitter8.Name = "splitter8";
			this.splitter8.Size = new System.Drawing.Size(480, 1);
			this.splitter8.TabIndex = 7;
			this.splitter8.TabStop = false;
			// 
			// section4
			// 
			this.section4.Caption = "表体";
			this.section4.Dock = System.Windows.Forms.DockStyle.Top;
			this.section4.IsShowGrid = true;
			this.section4.IsShowRuler = true;
			this.section4.Location = new System.Drawing.Point(0, 153);
			this.section4.Name = "section4";
			this.section4.Size = new System.Drawing.Size(480, 32);
			this.section4.TabIndex = 6;
			this.section4.ViewHeight = 12;
			// 
			// splitter7
			// 
			this.splitter7.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter7.Location = new System.Drawing.Point(0, 152);
			this.splitter7.Name = "splitter7";
			this.splitter7.Size = new System.Drawing.Size(480, 1);
			this.splitter7.TabIndex = 5;
			this.splitter7.TabStop = false;
			// 
			// section3
			// 
			this.section3.Caption = "表头";
			this.section3.Dock = System.Windows.Forms.DockStyle.Top;
			this.section3.IsShowGrid = true;
			this.section3.IsShowRuler = true;
			this.section3.Location = new System.Drawing.Point(0, 114);
			this.section3.Name = "section3";
			this.section3.Size = new System.Drawing.Size(480, 38);
			this.section3.TabIndex = 4;
			this.section3.ViewHeight = 18;
			// 
			// splitter6
			// 
			this.splitter6.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter6.Location = new System.Drawing.Point(0, 113);
			this.splitter6.Name = "splitter6";
			this.splitter6.Size = new System.Drawing.Size(480, 1);
			this.splitter6.TabIndex = 3;
			this.splitter6.TabStop = false;
			// 
			// section2
			// 
			this.section2.Caption = "报表头";
			this.section2.Dock = System.Windows.Forms.DockStyle.Top;
			this.section2.IsShowGrid = true;
			this.section2.IsShowRuler = true;
			this.section2.Location = new System.Drawing.Point(0, 65);
			this.section2.Name = "section2";
			this.section2.Size = new System.Drawing.Size(480, 48);
			this.section2.TabIndex = 2;
			this.section2.ViewHeight = 28;
			// 
			// splitter5
			// 
			this.splitter5.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter5.Location = new System.Drawing.Point(0, 64);
			this.splitter5.Name = "splitter5";
			this.splitter5.Size = new System.Drawing.Size(480, 1);
			this.splitter5.TabIndex = 1;
			this.splitter5.TabStop = false;
			// 
			// panelHead
			// 
			this.panelHead.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.section1,
																					this.ruler1});
			this.panelHead.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelHead.Name = "panelHead";
			this.panelHead.Size = new System.Drawing.Size(480, 64);
			this.panelHead.TabIndex = 0;
			this.panelHead.Paint += new System.Windows.Forms.PaintEventHandler(this.panelHead_Paint);
			this.panelHead.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelHead_Layout);
			// 
			// section1
			// 
			this.section1.Caption = "页眉";
			this.section1.IsShowGrid = true;
			this.section1.IsShowRuler = true;
			this.section1.Location = new System.Drawing.Point(32, 24);
			this.section1.Name = "section1";
			this.section1.Size = new System.Drawing.Size(424, 32);
			this.section1.TabIndex = 1;
			this.section1.ViewHeight = 12;
			// 
			// ruler1
			// 
			this.ruler1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ruler1.Direction = Design.RulerDirection.Horizontal;
			this.ruler1.Location = new System.Drawing.Point(24, 0);
			this.ruler1.Name = "ruler1";
			this.ruler1.Size = new System.Drawing.Size(408, 20);
			this.ruler1.TabIndex = 0;
			this.ruler1.TabStop = false;
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 500000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// Form2
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(804, 585);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.ScrollablePanel,
																		  this.splitter2,
																		  this.panel2,
																		  this.splitter1,
																		  this.panel1,
																		  this.statusBar1,
																		  this.toolBar1});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.mainMenu1;
			this.Name = "Form2";
			this.Text = "报表设计器";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form2_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form2_Closing);
			((System.ComponentModel.ISupportInitialize)(this.sbpReady)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ScrollablePanel.ResumeLayout(false);
			this.panelContainer.ResumeLayout(false);
			this.panelHorizontal.ResumeLayout(false);
			this.panelVertical.ResumeLayout(false);
			this.panelHead.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 事件处理
		private void menuItemProperty_Click(object sender, System.EventArgs e)
		{
			MenuItem menuitem=sender as MenuItem;
			// Visibility is taken from the old check state before it flips, so the panel and the
			// check mark stay paired.
			this.panel2.Visible=!menuitem.Checked;
			menuitem.Checked=!menuitem.Checked;
		}

		/// <summary>
		/// Same pairing as the property panel: the panel shows when the item was unchecked, then
		/// the check flips. The item starts hidden and disabled, so panel1 stays hidden from
		/// startup.
		/// </summary>
		private void menuItemDir_Click(object sender, System.EventArgs e)
		{
			MenuItem menuitem=sender as MenuItem;
			this.panel1.Visible=!menuitem.Checked;
			menuitem.Checked=!menuitem.Checked;
		}

		/// <summary>
		/// The status bar and the toolbar below use the same check-then-flip pairing.
		/// </summary>
		private void menuItemStatus_Click(object sender, System.EventArgs e)
		{
			MenuItem menuitem=sender as MenuItem;
			this.statusBar1.Visible=!menuitem.Checked;
			menuitem.Checked=!menuitem.Checked;
		}

		private void menuItemToolbox_Click(object sender, System.EventArgs e)
		{
			MenuItem menuitem=sender as MenuItem;
			this.toolBar1.Visible=!menuitem.Checked;
			menuitem.Checked=!menuitem.Checked;
		}

		private void menuItem10_Click(object sender, System.EventArgs e)
		{
			// Close runs Form2_Closing, and with it the save prompt, before the application exits.
			this.Close();
			Application.Exit();
		}

		private void menuItem14_Click(object sender, System.EventArgs e)
		{
			CreateRectTool();
		}

		private void Form2_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// One prompt covers all bands: the first modified band triggers it and the method
			// returns, and Yes saves every band at once.
			for(int i=0;i<7;i++)
			{
				if (sections[i].Document.Modified)
				{
					switch(MessageBox.Show("修改尚未保存，是否保存所作的修改？","样式设计器",
						MessageBoxButtons.YesNoCancel,MessageBoxIcon.Warning)) 
					{
						case DialogResult.Yes:
							// Yes writes all seven bands into template and saves it to path, the
							// file last opened or saved as.
							TemplateToXml();
							template.Save(path);
							e.Cancel = false;
							break;
						case DialogResult.Cancel:
							e.Cancel = true;
							break;
						case DialogResult.No:
							e.Cancel = false;
							break;
					}
					return;
				}
				// Reached only when band i is unmodified; if no band is modified, the loop ends
				// with the close allowed.
				e.Cancel = false;
			}
		}

		private void menuItemGrid_Click(object sender, System.EventArgs e)
		{
			MenuItem menuitem=sender as MenuItem;
			// The grid flag is applied to all seven bands from the old check state, so every band
			// and the menu check stay in step.
			for(int i=0;i<7;++i)
				this.sections[i].IsShowGrid =! menuitem.Checked;
			menuitem.Checked=!menuitem.Checked;
		}

		private void menuItemRuler_Click(object sender, System.EventArgs e)
		{
			MenuItem menuitem=sender as MenuItem;
			for(int i=0;i<7;++i)
				this.sections[i].IsShowRuler =! menuitem.Checked;
			// panelHead_Layout places section1 below the ruler only while ruler1 is visible, and
			// otherwise gives it the whole head panel.
			this.ruler1.Visible=!menuitem.Checked;
			menuitem.Checked=!menuitem.Checked;
		}

		private void contextMenuDrawView_Popup(object sender, System.EventArgs e)
		{
			// The cast requires the menu to have been opened on a DrawView. Items 0 and 1 are
			// addressed by position.
			DrawView drawView=(DrawView)this.contextMenuDrawView.SourceControl;
			// Item 0 (delete) is enabled only when the view has a selection; item 1 (data binding)
			// is enabled only when the view holds a rectangle object.
			this.contextMenuDrawView.MenuItems[0].Enabled=drawView.HasSelectObject ;
			this.contextMenuDrawView.MenuItems[1].Enabled=drawView.HasRectObject ;
		}

		private void menuDeleteDraw_Click(object sender, System.EventArgs e)
		{
			DrawView drawView=(DrawView)this.contextMenuDrawView.SourceControl;
			// Deletes the selection only in the band whose view opened the menu; the other bands
			// are untouched.
			drawView.DeleteSelection();
		}

		private void menuItem15_Click(object sender, System.EventArgs e)
		{
			CreateHorizontalLineTool();
		}

		private void menuItem22_Click(object sender, System.EventArgs e)
		{
			CreateVerticalLineTool();
		}

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Writes the drawings into template first, then overwrites path; any exception,
				// including one from the XML writing, is shown in a message box and nothing else
				// changes.
				TemplateToXml();
				template.Save(path);
			}
			catch (Exception ex) 
			{
				MessageBox.Show(this, ex.Message );
			}
		}

		private void LoadFile(string path) 
		{
			XmlDocument doc=new XmlDocument();
			doc.Load(path );
			ParseTemplate();
		}

		private void ParseTemplate()
		{
			XmlElement root,el;
			DrawDoc drawdoc;
			
			DrawObj drawobj;

			int totalheight=0;
			try
			{
				// The root must contain a 表体 element, or the exception handler clears every band;
				// its 排序 attribute is passed to page.Parse as the sort order.
				root=template.DocumentElement;
				el=(XmlElement)root.SelectSingleNode("表体");
				page.Parse(root,el.GetAttribute("排序"));
				// page.ContentWidth is multiplied by 10 to give tenths of a millimetre, then converted
				// to hundredths of an inch; 190 becomes 1900, then 748 after truncation.
				this.ContentWidth=(int)PrinterUnitConvert.Convert(page.ContentWidth*10.0f,PrinterUnit.TenthsOfAMillimeter,PrinterUnit.Display);

				for(int j=0;j<7;j++)
				{
					drawdoc=this.sections[j].Document;
					drawdoc.Clear();
				
					root=template.DocumentElement;
					// Each band element is looked up as a direct child of the root by the band's
					// Caption, so the XML element names must match the captions set in
					// InitializeComponent (页眉, 报表头, 表头, 表体, 表尾, 报表尾, 页脚), and each needs a numeric
					// 高.
					el=(XmlElement)root.SelectSingleNode("./"+this.sections[j].Caption ) ;
					// The sum includes the 页眉 height, since every band is counted here.
					totalheight+=DrawObj.ToScreenY(float.Parse(el.GetAttribute("高")));
					// foreach casts each child to XmlElement, so a comment or text node inside a
					// band throws and aborts the loop; unknown element names are skipped.
					foreach(XmlElement e in el.ChildNodes)
					{
						// Child element names choose the drawing type: 横线 a horizontal line, 竖线 a
						// vertical line and 文 a text box. Each object parses its own attributes
						// before it is added to the band.
						if (e.Name =="横线")
						{
							drawobj=new DrawHorizontalLine();
							drawobj.Parse(e);
							drawdoc.Add (drawobj);

						}
						else if (e.Name =="竖线" )
						{
							drawobj=new DrawVerticalLine();
							drawobj.Parse(e);
							drawdoc.Add (drawobj);
						}
						else if (e.Name =="文" )
						{
							// ee refers to the same node, so the 名称 attribute is written into the
							// loaded template itself before Parse reads it.
							XmlElement ee=e;
							AddUriName(ref ee);
							drawobj =new DrawRect();
							drawobj.Parse(ee);
							drawdoc.Add (drawobj);
						}
					}
					// Cleared after loading so a freshly opened template does not trigger the
					// unsaved-changes prompt.
					drawdoc.Modified =false;
					// The 页眉 height sizes panelHead, which also holds the ruler, instead of the
					// band's own view height.
					if (this.sections[j].Caption=="页眉")
						this.HeadHeight=DrawObj.ToScreenY(float.Parse(el.GetAttribute("高")));
					else
						this.sections[j].ViewHeight=DrawObj.ToScreenY(float.Parse(el.GetAttribute("高")));
					// Update forces the repaint now rather than on the next idle paint.
					this.sections[j].Invalidate(true);
					this.sections[j].Update();
				}
				// Set only after all seven bands load, so a failure partway leaves panelVertical's
				// height as it was.
				this.ContentHeight=totalheight;
			}
			catch (Exception ex) 
			{
				// On any parse error, bands already filled are emptied as well, so no half-loaded
				// template stays on screen.
				ClearBandsAndDisableSave();
				MessageBox.Show (ex.Message ,"模板设计器" , MessageBoxButtons.OK);
			}
		}

		private void ClearBandsAndDisableSave()
		{
			for(int k=0;k<7;k++)
			{
				// Modified is reset along with the contents, so closing after a failed load does
				// not prompt to save.
				this.sections[k].Document.Clear();
				this.sections[k].Document.Modified=false;
				this.sections[k].Invalidate(true);
			}
			// Only the toolbar save button and the Save menu item are disabled; the drawing tool
			// buttons keep their state.
			this.Save.Enabled=false;
			this.menuItem3.Enabled=false;
		}

		private bool SaveFile(string path) 
		{
			XmlDocument doc=new XmlDocument();
			try
			{
				doc.LoadXml ("<?xml version='1.0' encoding='utf-8'?><报表模版/>");
				TemplateToXml();
				doc.Save(path);								
			}
			catch (Exception ex) 
			{
				MessageBox.Show (ex.Message );
				return false;				
			}

			return true;
		}
		private void TemplateToXml()
		{
			XmlElement root,el, ee;
			DrawDoc drawdoc;
            int j;
			// Rewrites template in place rather than building a new document, so elements outside
			// the bands, such as 数据关系, are kept as loaded.
			root=template.DocumentElement ;
            page.ToXml(root);

			for(j=0;j<7;j++)
			{
			    drawdoc=this.sections[j].Document;

			    root=template.DocumentElement;
			    // RemoveAll drops the band element's attributes as well as its children, which is
			    // why 高, and for 表体 uri and 排序, are set again below.
			    el=(XmlElement)root.SelectSingleNode("./"+this.sections[j].Caption) ;
                //remove all child of doc tree node
                el.RemoveAll();

                if (el.Name =="表体")
                {
                    // Requires a 数据关系 element with a uri attribute somewhere in the template;
                    // otherwise this throws.
                    el.SetAttribute("uri", root.SelectSingleNode("//数据关系/@uri").InnerText);
                    el.SetAttribute("排序", page.sOrder);
                }

			    foreach(DrawObj o in drawdoc .m_objects )
			    {
				    // The element name comes from the object's XmlNodeName; the element is
				    // attached before ToXml fills it, so the object writes into a node already in
				    // the tree.
				    ee=template.CreateElement(o.XmlNodeName);
                    el.AppendChild(ee);
				    o.ToXml(ee);
			    }
                // A negative view height is written as 0.
                el.SetAttribute("高", DrawObj.ToPrintY(this.sections[j].ViewHeight < 0 ? 0 : this.sections[j].ViewHeight).ToString());
			
			
			    // Modified now means changed since the last TemplateToXml rather than since the
			    // last file save; PreView and page setup also call this method.
			    drawdoc.Modified =false;
			}
		}

		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Buttons are told apart by ImageIndex, so reordering the images in imageList1 changes
			// what each button does.
			switch(e.Button.ImageIndex)
			{
				case 0: //保存
					TemplateToXml();
					template.Save(path);
					break;
				case 1://矩形
					CreateRectTool();
					break;
				case 2://横线
					CreateHorizontalLineTool();
					break;
				case 3://竖线
					CreateVerticalLineTool();
					break;
			}
		}
        #region 插入表格线
        private void CreateHorizontalLineTool()
		{
			// CurrentTool is set on the type, so the chosen tool applies to whichever band is
			// drawn in next.
			DrawTool.CurrentTool=new HorizontalLineTool();
		}

		private void CreateVerticalLineTool()
		{
			DrawTool.CurrentTool=new VerticalLineTool();
		}

		private void CreateRectTool()
		{
			DrawTool.CurrentTool=new RectTool();
		}
        #endregion
        private void menuItemData_Click(object sender, System.EventArgs e)
		{
			DrawView drawView=(DrawView)this.contextMenuDrawView.SourceControl;
			// The dialog edits a copy; ObjData is replaced only on OK, so Cancel leaves the
			// binding unchanged.
			DataField df=new DataField();
			df.Copy(drawView.ObjData);
			// The dialog receives the copy and the template's 数据关系 element; this requires an open
			// template.
			DataSetter ds=new DataSetter(df,(XmlElement)template.DocumentElement.SelectSingleNode("./数据关系"));
            if (ds.ShowDialog(drawView) == DialogResult.OK)
            {
                drawView.ObjData = df;
            }
		}

		private void menuItem21_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog OpenFileDialog1=new OpenFileDialog();
			OpenFileDialog1.Filter = "Template files (*.tpl)|*.tpl";
			OpenFileDialog1.CheckFileExists =true;
			OpenFileDialog1.CheckPathExists = true;
			if (OpenFileDialog1.ShowDialog(this) == DialogResult.OK)
			{
				LoadFile(OpenFileDialog1.FileName);
			}
		}

		private void menuItem7_Click(object sender, System.EventArgs e)
		{
			// Drawings are written into template before PageSetter reads it; with no template
			// open, PageSetter receives null.
			if (template !=null)
				TemplateToXml();
            PageSetter ps =new PageSetter(page, template);
			if (ps.ShowDialog() == DialogResult.OK )
			{
				// Recomputed only on OK, since the dialog may change page.ContentWidth; bands are
				// not reparsed.
				this.ContentWidth=(int)PrinterUnitConvert.Convert(page.ContentWidth*10.0f,PrinterUnit.TenthsOfAMillimeter,PrinterUnit.Display);
			}
		}

		private void controlBar1_HideButtonMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Hiding through the bar's own button also unchecks the menu item, keeping the
			// check-then-flip toggle correct on its next click.
			this.panel1.Visible=false;
			menuItemDir.Checked =false ;
		}

		private void controlBar2_HideButtonMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Same as the tree panel: the menu check follows the hidden panel.
			this.panel2.Visible=false;
			menuItemProperty .Checked =false ;
		}

		private void DirTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			TreeView tw=sender as TreeView ;			
			TreeNode tn=tw.SelectedNode ;

			// Nodes with children only expand; only leaves load a template.
			if (tn.Nodes.Count>0)
				tn.Expand();
			else
			{
				
				this.nodeTag=(XmlElement)tn.Tag   ;
				// A new document replaces template before loading, so the previous template is
				// dropped even if Load throws.
				this.template=new XmlDocument();
				// A leaf's Tag must be an XmlElement carrying 文件路径 and 文件, resolved under uri.
				this.template.Load (uri+this.nodeTag.GetAttribute("文件路径")+"\\"+this.nodeTag.GetAttribute("文件"));
				this.ParseTemplate();						
			}
		}

		private void contextMenuTpl_Popup(object sender, System.EventArgs e)
		{
			TreeView tw =(TreeView)this.contextMenuTpl.SourceControl ;
			XmlElement nodetag= curNode==null ? null : curNode.Tag as XmlElement;
			MenuItem menuItem;
			// No node or a folder disables every item. An original (副本 false) enables all of them.
			// A copy enables only items 0 and 3. bool.Parse throws if 副本 is missing or not
			// True/False.
			if (curNode==null || curNode.Nodes.Count>0)
			{				
				foreach(MenuItem mn in this.contextMenuTpl.MenuItems)
					mn.Enabled =false;
			}
			else if(!bool.Parse (nodetag.GetAttribute("副本")))
			{
				foreach(MenuItem mn in this.contextMenuTpl.MenuItems)
					mn.Enabled =true;
			}
			else
			{
				foreach(MenuItem mn in this.contextMenuTpl.MenuItems)
					mn.Enabled =false;
				menuItem =(MenuItem)this.contextMenuTpl.MenuItems[0];
				menuItem.Enabled =true;
					
				menuItem =(MenuItem)this.contextMenuTpl.MenuItems[3];
				menuItem.Enabled =true;
			}
		}
		private void DirTree_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TreeView tw=sender as TreeView ;
			// Right-click raises MouseDown before Popup, so curNode is current when the menu
			// opens; it is null over empty space.
			this.curNode=tw.GetNodeAt (e.X ,e.Y );
		}

		private void menuItem23_Click(object sender, System.EventArgs e)
		{
			// GridSetter's settings are not read here; on OK the whole form is repainted so every
			// band redraws with them.
			GridSetter gs=new GridSetter();
			if (gs.ShowDialog() == DialogResult.OK)
			{
				this.Invalidate(true);
				this.Update();
			}
		}

		private void propertyGrid1_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			System.Windows.Forms.PropertyGrid pg=s as System.Windows.Forms.PropertyGrid;
			// Assumes the grid only ever shows DrawObj instances; only the changed object is
			// repainted.
			DrawObj o=pg.SelectedObject as DrawObj;
			// The object's own document leads to the view that shows it, so the repaint goes to
			// the right band.
			DrawView dv=o.m_document.View ;
			dv.InvalObj (o);
		}

		private void menuItem13_Select(object sender, System.EventArgs e)
		{
		}

		private void menuItem20_Click(object sender, System.EventArgs e)
		{   
			OpenFileDialog OpenFileDialog1=new OpenFileDialog();
			OpenFileDialog1.Filter = "Template files (*.xml)|*.xml";
			OpenFileDialog1.CheckFileExists =true;
			OpenFileDialog1.CheckPathExists = true;
			if (OpenFileDialog1.ShowDialog(this) == DialogResult.OK)
			{
				XmlDocument doc=new XmlDocument();
				try
				{
					// template and path are replaced only after Load succeeds, so a malformed file
					// keeps the previous template open.
					doc.Load(OpenFileDialog1.FileName);
					path=OpenFileDialog1.FileName;
					template=doc;
					this.Text="报表样式设计器--"+path;
                    // Derived once here; sTmpName keys the preview query until another file is
                    // opened.
                    sTmpName = GetTmpName(path);
                    this.menuItem2.Enabled = true;
                    this.menuItem13.Enabled = true;
                    this.menuItem3.Enabled = true;
                    // These are enabled once Load succeeds; ParseTemplate shows band errors itself
                    // and disables saving again on a band error.
                    foreach (ToolBarButton tbb in this.toolBar1.Buttons)
                        tbb.Enabled = true;
                    this.ParseTemplate();
				}
				catch (Exception ex)
				{
					MessageBox.Show (this, ex.Message );			
				}			
			}
		}

        private string GetTmpName(string path)
        {
            int iPos;
            // Keeps the text after the last backslash, then cuts at the first dot:
            // "C:\tpl\order.v2.xml" gives "order". A leading backslash or dot stops the loop
            // because the test is > 0.
            while ((iPos = path.IndexOf(@"\", 0)) > 0)
            {
                path = path.Substring(iPos + 1, path.Length - iPos - 1);
            }

            while ((iPos = path.IndexOf(".", 0)) > 0)
            {
                path = path.Substring(0, iPos);
            }
            return path;
        }

		private void menuItem5_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog sfd=new SaveFileDialog();
			sfd.Filter = "Template files (*.xml)|*.xml";
			if (sfd.ShowDialog (this) == DialogResult.OK)
			{
				// path takes the new name before saving, so it stays changed even if the save
				// fails.
				this.path=sfd.FileName;
				try
				{
					TemplateToXml();
					template.Save(path);
					this.Text="报表样式设计器--"+path;
				}
				catch (Exception ex)
				{
					MessageBox.Show (this, ex.Message );				
				}							
			}
		}

		private void ScrollablePanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Draws dark lines along the right and bottom edges, in the one-pixel strip that
			// ScrollablePanel_Resize leaves beside the scroll bars.
			Graphics g=e.Graphics;
			Panel panel=(Panel)sender;
			g.DrawLine(SystemPens.ControlDark,panel.Width-1,0,panel.Width-1,panel.Height-1);
			g.DrawLine(SystemPens.ControlDark,0,panel.Height-1,panel.Width-1,panel.Height-1);
		}

		private void ScrollablePanel_Resize(object sender, System.EventArgs e)
		{
			Panel panel=(Panel)sender;
			// The vertical bar sits at the right edge and stops above the horizontal bar, and the
			// horizontal bar stops left of it, leaving one pixel on each outer edge for the border
			// lines.
			this.vScrollBar.Left=panel.Width-vScrollBar.Width -1;
			this.vScrollBar.Top =0;
			this.vScrollBar.Height =panel.Height -1 - hScrollBar.Height;
			
			this.hScrollBar.Left=0;
			this.hScrollBar.Top=panel.Height -hScrollBar.Height-1;
			this.hScrollBar.Width =panel.Width -vScrollBar.Width-1;

			// The container is shifted by the negative scroll values and widened by the same
			// amount, so its right and bottom edges stay at the visible edge; panel width 608, bar
			// 16, offset 100 gives Left -100 and Width 691.
			this.panelContainer.Left=-hScrollBar.Value;
			this.panelContainer.Top=-vScrollBar.Value;
			this.panelContainer.Width =panel.Width -vScrollBar.Width-1+hScrollBar.Value;
			this.panelContainer.Height =panel.Height-hScrollBar.Height-1+vScrollBar.Value;
			
		}

		private void vScrollBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			VScrollBar vsb=sender as VScrollBar;
			// During Scroll, Value still holds the old position, so the difference is the step;
			// going from 40 to 70 moves the container up 30 and makes it 30 taller.
			this.panelContainer.Top -=e.NewValue-vsb.Value;
			this.panelContainer.Height+=e.NewValue-vsb.Value;
		}

		private void hScrollBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			HScrollBar hsb=sender as HScrollBar;
			// Same step arithmetic as the vertical bar: the container moves left by the step and
			// widens by it.
			this.panelContainer.Left -=e.NewValue-hsb.Value;
			this.panelContainer.Width +=e.NewValue-hsb.Value;
		}

		private void panelHead_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics g=e.Graphics;
			Panel panel=(Panel)sender;
			// Fills the 20-by-20 square at the head panel's top-left, the gutter left of ruler1.
			g.FillRectangle(System.Drawing.SystemBrushes.ControlDark  ,0,0,20,20);
		
		}

		private void panelHead_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			Panel panel=(Panel)sender;
			if (this.ruler1.Visible)
			{
				// The ruler starts 20 pixels in, leaving the square that panelHead_Paint fills.
				// section1 takes the space below the ruler.
				this.ruler1.Left=20;
				this.ruler1.Top=0;
				this.ruler1.Width=panel.Width-this.ruler1.Left ;

				this.section1.Left=0;
				this.section1.Top=this.ruler1.Bottom ;
				this.section1.Height=panel.Height-this.ruler1.Height;
				this.section1.Width=panel.Width;
			}
			else
			{
				// Without the ruler, section1 fills the whole head panel, whose height HeadHeight
				// then sets with the smaller margin.
				this.section1.Left=0;
				this.section1.Top=0;
				this.section1.Width=panel.Width;
				this.section1.Height=panel.Height;
			}
		}

		private void menuItem13_Click(object sender, System.EventArgs e)
		{
		
		}

		private void propertyGrid1_Click(object sender, System.EventArgs e)
		{
		
		}

		private void propertyGrid1_PropertyTabChanged(object s, System.Windows.Forms.PropertyTabChangedEventArgs e)
		{
		}
		#endregion
		
		/// <summary>
		/// Only a setter. Adds 166 with the ruler and 146 without it, so a 300 total gives 466 or
		/// 446. Ruler visibility is read only here, so toggling the ruler later does not resize.
		/// </summary>
		public int ContentHeight
		{
			set
			{
				if (this.ruler1.Visible)
					this.panelVertical.Height =value+5*32+6;
				else
					this.panelVertical.Height =value+5*28+6;
			}
		}

		public int HeadHeight
		{
			set
			{
				// Adds 40 with the ruler and 20 without it; a 45-pixel head becomes 85 or 65.
				if (this.ruler1.Visible)
					this.panelHead.Height =value+5*8;
				else
					this.panelHead.Height =value+5*4;
			}
		}

		public int ContentWidth
		{
			set
			{
				// Adds 20 with the ruler, matching the 20-pixel gutter left of ruler1; 748 becomes
				// 768.
				if (this.ruler1.Visible)
					this.panelHorizontal.Width =value+5*4;
				else
					this.panelHorizontal.Width =value;
			}
		}



        
        private void AddUriName(ref XmlElement el)
        {
            // GetAttribute gives an empty string when uri is missing, so only elements with a
            // non-empty uri get a 名称 attribute.
            string sUri = el.GetAttribute("uri");
            if (sUri != "")
                el.SetAttribute("名称", GetUriName(sUri));
        }

        private string GetUriName(string uri)
        {
            int iPos = 0;
            string sSubStr = "";

            // A "#@" or "#/" value is split at its first dot, which must exist: "#@a.b" looks up
            // Content '@a' and returns its Title plus ".b". Any other value starting with '#' is
            // returned unchanged. The value must have at least two characters.
            if (uri.Substring(0, 2) == "#@" || uri.Substring(0, 2) == "#/")
            {
                iPos = uri.IndexOf(".");
                sSubStr = uri.Substring(iPos);
                uri = uri.Substring(1, iPos - 1);
            }

            if (uri.Substring(0, 1) == "#")
                return uri;

            // The value goes between single quotes in the XPath, so it must not contain one. No
            // match returns an empty string.
            string sSelectStr = "./*[@Content='" + uri + "']";
            // The template must have a 数据关系 element under its root. The match is on the Content
            // attribute of any of its children, and the first match wins.
            XmlElement ele = (XmlElement)template.DocumentElement.SelectSingleNode("./数据关系").SelectSingleNode(sSelectStr);
            if (ele == null)
                sSelectStr = "";
            else
            {
                sSelectStr = ele.GetAttribute("Title");
                if (iPos > 0)
                    sSelectStr = sSelectStr + sSubStr;
            }

            return sSelectStr;
        }

        private XmlDocument GetExampleDoc()
        {
            XmlDocument tmpDoc = new XmlDocument();
            // The sample has a root 项 with a 明细 holding one 行 whose 行号 is 1. Main-table fields
            // become attributes on the root, and all other fields become attributes on that row.
            tmpDoc.LoadXml("<?xml version='1.0' encoding='gb2312' ?><项><明细><行 行号='1'/></明细></项>");
            XmlElement eleRule = (XmlElement)template.DocumentElement.SelectSingleNode("数据关系");
            XmlElement eleThisDoc = tmpDoc.DocumentElement;
            XmlElement eleThisRule = (XmlElement)eleThisDoc.SelectSingleNode("明细").SelectSingleNode("行");
            foreach (XmlElement ele in eleRule.ChildNodes)
            {
                string sUri = ele.GetAttribute("Content");
                // Doubled slashes in Content are collapsed before the path is walked.
                sUri = sUri.Replace("//","/");
                // Only children named 主表项 go onto the root; every other child of 数据关系 is treated
                // as a detail column.
                if (ele.Name == "主表项")
                {
                    SetUriValue(ref eleThisDoc, sUri, tmpDoc);
                }
                else
                {
                    SetUriValue(ref eleThisRule, sUri, tmpDoc);
                }
            }
            // The row is cloned after all its attributes are set, so the sample holds five
            // identical rows.
            for (int i = 0; i < 4; i++)
                eleThisDoc.SelectSingleNode("明细").AppendChild(eleThisRule.Clone());
            return tmpDoc;
        }

        private void SetUriValue(ref XmlElement ele, string sUri, XmlDocument tmpDoc)
        {
            // SetUriPath moves eleNode down to the element that gets the attribute; ele stays.
            XmlElement eleNode = ele;
            // sUri is passed by ref and comes back as its last step. For "/a/@b", eleNode becomes
            // a child a (created if missing) and sUri becomes "@b", which is also the value
            // matched against 文/@uri below.
            SetUriPath(ref eleNode, ref sUri, tmpDoc);
            XmlElement eleTpl = (XmlElement)template.DocumentElement.SelectSingleNode("//文[@uri='" + sUri + "']");
            string sNewStr = sUri;
            // A leading '*' is cut back to the '@', so "*x@b" becomes "@b". Substring(1) then
            // drops the '@', giving the attribute name b.
            if (sNewStr.Substring(0, 1) == "*")
                sNewStr = sNewStr.Substring(sNewStr.IndexOf("@"));
            if (eleTpl == null)
                eleNode.SetAttribute(sNewStr.Substring(1), sNewStr.Substring(1));
            else
                eleNode.SetAttribute(sNewStr.Substring(1), GetSpecialStr(eleTpl.GetAttribute("格式"),sNewStr.Substring(1)));
        }

        private void SetUriPath(ref XmlElement ele, ref string sUri, XmlDocument tmpDoc)
        {
            // Only a value starting with "/" is walked. Each call peels one segment, finds or
            // creates that child, and recurses; a value with no further "/" stops with sUri
            // holding the leaf, such as "@b".
            if (sUri.Substring(0, 1) == "/")
            {
                sUri = sUri.Substring(1);
                int iPos = sUri.IndexOf("/");
                if (iPos < 0)
                    return;
                string sSubStr = sUri.Substring(0, iPos);
                sUri = sUri.Substring(iPos);
                XmlElement tmpEle = (XmlElement)ele.SelectSingleNode(sSubStr);
                if (tmpEle == null)
                {
                    XmlNode tmpNode = tmpDoc.CreateElement(sSubStr);
                    tmpEle = (XmlElement)ele.AppendChild(tmpNode);
                }
                SetUriPath(ref tmpEle, ref sUri, tmpDoc);
                // ele is moved to the deepest element reached, so the caller writes the attribute
                // at the end of the path.
                ele = tmpEle;
            }
        }

        /// <summary>
        /// Sample values only: the numeric formats and 大写 give "123", 日期 gives today's date as
        /// yyyy-MM-dd, and everything else gives the attribute name.
        /// </summary>
        private string GetSpecialStr(string sType, string sData)
        {
            switch (sType)
            {
                case "大写":
                    return "123";
                case "0.00":
                    return "123";
                case "0.000":
                    return "123";
                case "0.0000":
                    return "123";
                case "日期":
                    return System.DateTime.Now.ToString("yyyy-MM-dd");
                case "加括号":
                    return sData;
                default:
                    return sData;
            }
        }

        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            PreView();
        }

		private void PreView()
		{
            string sResult, sSql = null;
            XmlDocument tmpDoc = new XmlDocument();
            XmlDocument retDoc = new XmlDocument();

            try
            {
                // Writes the current drawings into template first, so the preview shows edits that
                // are not yet saved.
                TemplateToXml();

                // The request names the query 首张单据查询 and passes the template name; a null or empty
                // reply falls back to sample data.
                sResult = Common.Global.Request.QueryString("首张单据查询", sTmpName, out sSql);
                // With no query result, made-up sample data from GetExampleDoc is previewed
                // instead.
                if (sResult == null || sResult == "")
                    tmpDoc = GetExampleDoc();
                else
                {
                    tmpDoc.LoadXml(sResult);
                    
                    if (tmpDoc.OuterXml=="")
                        tmpDoc = GetExampleDoc();
                }
                // The template and the data document are handed to Common.Print, which shows the
                // print dialog.
                Common.Print.ShowPrintDialog(template, tmpDoc);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }        
		}

		private void menuItem8_Click(object sender, System.EventArgs e)
		{

		}

        /// <summary>
        /// With Interval 500000 this fires every 500 seconds (8 min 20 s) from startup; the reply
        /// in sResult is not used.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            string sResult = null;
            // Runs regardless of whether a template is open, starting from the form's
            // construction.
            Common.Global.Request.Hello(out sResult);
        }

        private void Form2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is on, so F4 reaches the form even when a child control has focus.
            if (e.KeyCode == System.Windows.Forms.Keys.F4)
                PreView();
            return;
        }
	}
}
