namespace XControls
{
	public partial class FormStartup
	{
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormStartup));
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.statusBarPanelURL = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelAccount = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelUser = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelType = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelDate = new System.Windows.Forms.StatusBarPanel();
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.menuSystem = new System.Windows.Forms.MenuItem();
			this.menuItemLogin = new System.Windows.Forms.MenuItem();
			this.menuItemPassword = new System.Windows.Forms.MenuItem();
			this.menuItemRefresh = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItemExit = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItemAbout = new System.Windows.Forms.MenuItem();
			this.panelTop = new System.Windows.Forms.Panel();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton5 = new System.Windows.Forms.ToolBarButton();
			this.button1 = new System.Windows.Forms.Button();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.treeView = new System.Windows.Forms.TreeView();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.labelTreeTitle = new System.Windows.Forms.Label();
			this.splitterVert = new System.Windows.Forms.Splitter();
			this.labelTitle = new System.Windows.Forms.Label();
			this.panelRight = new System.Windows.Forms.Panel();
			this.timer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelURL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelAccount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelUser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelDate)).BeginInit();
			this.panelTop.SuspendLayout();
			this.panelLeft.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 519);
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						 this.statusBarPanelURL,
																						 this.statusBarPanelAccount,
																						 this.statusBarPanelUser,
																						 this.statusBarPanelType,
																						 this.statusBarPanelDate});
			this.statusBar.ShowPanels = true;
			this.statusBar.Size = new System.Drawing.Size(792, 22);
			this.statusBar.TabIndex = 0;
			// 
			// statusBarPanelURL
			// 
			this.statusBarPanelURL.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanelURL.Text = "服务器：";
			this.statusBarPanelURL.Width = 276;
			// 
			// statusBarPanelAccount
			// 
			this.statusBarPanelAccount.Text = "账套：";
			this.statusBarPanelAccount.Width = 150;
			// 
			// statusBarPanelUser
			// 
			this.statusBarPanelUser.Text = "操作员：";
			this.statusBarPanelUser.Width = 150;
			// 
			// statusBarPanelType
			// 
			this.statusBarPanelType.Width = 120;
			// 
			// statusBarPanelDate
			// 
			this.statusBarPanelDate.Width = 80;
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuSystem,
																					 this.menuItem2});
			// 
			// menuSystem
			// 
			this.menuSystem.Index = 0;
			this.menuSystem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItemLogin,
																					   this.menuItemPassword,
																					   this.menuItemRefresh,
																					   this.menuItem7,
																					   this.menuItemExit});
			this.menuSystem.Text = "系统(&S)";
			// 
			// menuItemLogin
			// 
			this.menuItemLogin.Index = 0;
			this.menuItemLogin.Text = "登录(&L)...";
			this.menuItemLogin.Click += new System.EventHandler(this.menuItemLogin_Click);
			// 
			// menuItemPassword
			// 
			this.menuItemPassword.Index = 1;
			this.menuItemPassword.Text = "修改口令(&P)...";
			this.menuItemPassword.Click += new System.EventHandler(this.menuItemPassword_Click);
			// 
			// menuItemRefresh
			// 
			this.menuItemRefresh.Index = 2;
			this.menuItemRefresh.Text = "刷新(&R)";
			this.menuItemRefresh.Click += new System.EventHandler(this.menuItemRefresh_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 3;
			this.menuItem7.Text = "-";
			// 
			// menuItemExit
			// 
			this.menuItemExit.Index = 4;
			this.menuItemExit.Text = "退出(&X)";
			this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem8,
																					  this.menuItemAbout});
			this.menuItem2.Text = "帮助(&H)";
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 0;
			this.menuItem8.Shortcut = System.Windows.Forms.Shortcut.F1;
			this.menuItem8.Text = "帮助(&H)";
			this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click);
			// 
			// menuItemAbout
			// 
			this.menuItemAbout.Index = 1;
			this.menuItemAbout.Text = "关于(&A)...";
			this.menuItemAbout.Click += new System.EventHandler(this.menuItemAbout_Click);
			// 
			// panelTop
			// 
			this.panelTop.Controls.Add(this.toolBar1);
			this.panelTop.Controls.Add(this.button1);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(792, 28);
			this.panelTop.TabIndex = 1;
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.toolBarButton1,
																						this.toolBarButton2,
																						this.toolBarButton3,
																						this.toolBarButton4,
																						this.toolBarButton5});
			this.toolBar1.Divider = false;
			this.toolBar1.Dock = System.Windows.Forms.DockStyle.None;
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(792, 26);
			this.toolBar1.TabIndex = 0;
			this.toolBar1.Visible = false;
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton3
			// 
			this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton4
			// 
			this.toolBarButton4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton5
			// 
			this.toolBarButton5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(700, 2);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 1;
			this.button1.Text = "button1";
			this.button1.Visible = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// panelLeft
			// 
			this.panelLeft.Controls.Add(this.treeView);
			this.panelLeft.Controls.Add(this.labelTreeTitle);
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.Location = new System.Drawing.Point(0, 28);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(180, 491);
			this.panelLeft.TabIndex = 2;
			// 
			// treeView
			// 
			this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView.HideSelection = false;
			this.treeView.ImageIndex = 0;
			this.treeView.ImageList = this.imageList;
			this.treeView.Location = new System.Drawing.Point(0, 22);
			this.treeView.Name = "treeView";
			this.treeView.SelectedImageIndex = 0;
			this.treeView.Size = new System.Drawing.Size(180, 469);
			this.treeView.TabIndex = 1;
			this.treeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseDown);
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
			this.treeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeExpand);
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// labelTreeTitle
			// 
			this.labelTreeTitle.BackColor = System.Drawing.SystemColors.ControlDark;
			this.labelTreeTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelTreeTitle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.labelTreeTitle.Location = new System.Drawing.Point(0, 0);
			this.labelTreeTitle.Name = "labelTreeTitle";
			this.labelTreeTitle.Size = new System.Drawing.Size(180, 22);
			this.labelTreeTitle.TabIndex = 0;
			this.labelTreeTitle.Text = "桌面";
			this.labelTreeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// splitterVert
			// 
			this.splitterVert.Location = new System.Drawing.Point(180, 28);
			this.splitterVert.MinExtra = 100;
			this.splitterVert.MinSize = 50;
			this.splitterVert.Name = "splitterVert";
			this.splitterVert.Size = new System.Drawing.Size(4, 491);
			this.splitterVert.TabIndex = 3;
			this.splitterVert.TabStop = false;
			// 
			// labelTitle
			// 
			this.labelTitle.BackColor = System.Drawing.SystemColors.ControlDark;
			this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelTitle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.labelTitle.Location = new System.Drawing.Point(184, 28);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(608, 22);
			this.labelTitle.TabIndex = 4;
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelRight
			// 
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRight.Location = new System.Drawing.Point(184, 50);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(608, 469);
			this.panelRight.TabIndex = 5;
			// 
			// timer
			// 
			this.timer.Interval = 600000;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// FormStartup
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(792, 541);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.splitterVert);
			this.Controls.Add(this.panelLeft);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.statusBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.mainMenu;
			this.Name = "FormStartup";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FormStartup";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
			this.Load += new System.EventHandler(this.frmMain_Load);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelURL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelAccount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelUser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelDate)).EndInit();
			this.panelTop.ResumeLayout(false);
			this.panelLeft.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
