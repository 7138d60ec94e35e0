/*
 * Main window: a module tree on the left, a right panel and a toolbar that change with the
 * selected node, a status bar, and a timer that keeps checking the server. Init has to run after
 * login because it sets up Foundation and Global, then builds the tree from the desktop XML,
 * prunes empty folders and fills the status bar. Selecting a node asks its IXNode for a panel,
 * toolbar, title and footnote. The window position and splitter ratio are read from
 * Global.XmlTempSettings on load and written back on close, and the exit prompt appears only while
 * Global.SystemFlag is set.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Resources;
using System.Xml;
using Common;
using System.Windows.Forms;
namespace XControls
{
	public partial class FormStartup : System.Windows.Forms.Form, IAppStartupForm
	{
		private System.Windows.Forms.StatusBar statusBar;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuSystem;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Panel panelLeft;
		private System.Windows.Forms.Panel panelRight;
		private System.Windows.Forms.Splitter splitterVert;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.ToolBarButton toolBarButton4;
		private System.Windows.Forms.Label labelTreeTitle;
		private System.Windows.Forms.TreeView treeView;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.StatusBarPanel statusBarPanelURL;
		private System.Windows.Forms.StatusBarPanel statusBarPanelUser;
		private System.Windows.Forms.StatusBarPanel statusBarPanelAccount;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton toolBarButton5;
		private System.Windows.Forms.StatusBarPanel statusBarPanelType;
		/// <summary>
		/// m_Panel is the panel of the selected node, and m_ToolBar is the toolbar now in panelTop,
		/// which SetToolBar removes before adding the next one.
		/// </summary>
		private Control	m_Panel			= null;
		private ToolBar	m_ToolBar		= null;
		private System.Windows.Forms.MenuItem menuItemLogin;
		private System.Windows.Forms.MenuItem menuItemExit;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItemAbout;
		private System.Windows.Forms.StatusBarPanel statusBarPanelDate;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.MenuItem menuItemRefresh;
		private System.Windows.Forms.MenuItem menuItemPassword;
		private TreeNode treeRootNode;

		private System.ComponentModel.IContainer components = null;
		public FormStartup()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Because the timer starts here, ticks can come as soon as the message loop runs, not
			// only after Init enables it.
			timer.Start();
		}

		/// <summary>
		/// Clean up any resources being used.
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
		private void frmMain_Load(object sender, System.EventArgs e)
		{
			Text = Global.ProductName;
			Global.StatusBar = statusBar;
			// 窗口位置
			Global.LoadPosition(this);
			//分隔条位置
			XmlDocument xmlDocument = Global.XmlTempSettings;
			XmlElement element = (XmlElement)xmlDocument.DocumentElement.SelectSingleNode("主窗口横分隔");
			if (element != null)
			{
				try
				{
					// A stored ratio of "30" on a 1000-pixel form gives 30*1000/100 = 300 pixels,
					// and "5" is raised to 10. If the value is missing or not a number, int.Parse
					// throws and the empty catch leaves the splitter where the designer put it.
					int ratio = int.Parse(element.GetAttribute("比率"));
					if (ratio < 10) ratio = 10;
					if (ratio > 90) ratio = 90;
					int width = ratio * Width /100;
					splitterVert.SplitPosition = width;
				}
				catch
				{
				}
			}
			else
			{
				// With no saved element the left side gets a fifth of the width, e.g. 200 pixels
				// on a 1000-pixel form.
				int width = Width / 5;
				splitterVert.SplitPosition = width;
			}

		}
		/// <summary>
		/// Global is set up before the tree is built because InitTree reads Global.XmlDeskTop and
		/// InitTreeNode reads Global.OperatorNo. Clearing Global.SystemFlag means closing skips the
		/// exit prompt until the flag is set again.
		/// </summary>
		public bool Init()
		{
			Global.SystemFlag = false;
			Foundation.Init();
			Global.Init();
			Foundation.CheckAllInfo();
			Application.DoEvents();
			if (!InitTree()) return false;
			Application.DoEvents();
			InitStatusBar();
			Application.DoEvents();
			timer.Enabled = true;
			return true;
		}
		public Form Form
		{
			get {return this;}
		}
		private void InitStatusBar()
		{
			statusBarPanelURL.Text = "服务器：" + Global.Url;
			statusBarPanelAccount.Text = "账套：" + Global.AccountName;
			statusBarPanelUser.Text = "操作员：" + Global.UserName;
		}
		/// <summary>
		/// Blocks nested AfterSelect events that fire while a selection is still being handled.
		/// </summary>
		private bool m_bNodeSelecting = false;
		private bool InitTree()
		{
			treeView.Nodes.Clear();
			XmlDocument xmlDocument = new XmlDocument();
			// Loading from OuterXml gives DesktopCredence.DesktopXml its own document, so
			// Global.XmlDeskTop is not the one passed in.
			xmlDocument.LoadXml(Global.XmlDeskTop.OuterXml);
			XmlDocument tmp = DesktopCredence.DesktopXml(xmlDocument);
			treeRootNode = InitTreeNode(tmp.DocumentElement);
			treeView.Nodes.Add(treeRootNode);
			treeRootNode.Expand();
			foreach(TreeNode node in treeRootNode.Nodes)
				node.Expand();
			treeView.SelectedNode = treeRootNode;
			// Pruning works bottom-up, so a folder holding only empty folders is removed as well.
			RemoveNullFolder(treeRootNode);
			return true;
		}
		private void RemoveNullFolder(TreeNode node)
		{
			if (node == null) return;
			TreeNode nextNode;
			// nextNode is saved before any removal, because once childNode is detached its
			// NextNode no longer leads to the remaining siblings.
			for(TreeNode childNode = node.FirstNode; childNode != null; childNode = nextNode)
			{
				nextNode = childNode.NextNode;
				if (childNode.Tag == null) continue;
				// The check compares the exact type, so only NodeFolder tags are pruned; other
				// nodes and untagged nodes stay even when empty.
				if (childNode.Tag.GetType() != typeof(NodeFolder)) continue;
				if (childNode.Nodes.Count > 0) 
				{
					RemoveNullFolder(childNode);
					if (childNode.Nodes.Count == 0)
						node.Nodes.Remove(childNode);
				}
				else
					node.Nodes.Remove(childNode);
			}
		}
		/// <summary>
		/// An unknown or missing 模块 value becomes a NodeFolder. 单据, 报表 and 查询 are built only when
		/// Global.OperatorNo is not empty; otherwise iNode stays null and the element is dropped
		/// together with its whole 项 subtree.
		/// </summary>
		private TreeNode InitTreeNode(XmlElement el)
		{
			IXNode iNode = null;
			string name = el.GetAttribute("模块");
			switch (name)
			{
				case "文件夹":
				default:
					iNode = new NodeFolder();
					break;
				case "基础信息":
					iNode = new NodeFoundation();
					break;
				case "单据":
					if (Global.OperatorNo != "")
						iNode = new NodeProof();
					break;
				case "报表":
					if (Global.OperatorNo != "")
						iNode = new NodeReport();
					break;
				case "查询":
					if (Global.OperatorNo != "")
						iNode = new NodeQuery();
					break;
				case "其它":
					iNode = new NodeOther();
					break;
			}
			if (iNode == null) return null;
			// CreateNode gets the tree's image list and can also reject the element by returning
			// null.
			TreeNode tnode = iNode.CreateNode(el, treeView.ImageList);
			if (tnode == null) return null;
			XmlNodeList nodes = el.SelectNodes("项");
			foreach(XmlNode child in nodes)
			{
				TreeNode child1 = InitTreeNode((XmlElement)child);
				if (child1 == null) continue;
				tnode.Nodes.Add(child1);
			}
			return tnode;
		}

		private void treeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if (m_bNodeSelecting) return;
			object tag = e.Node.Tag;
			if (tag == null) return;
			// GetInterface matches by name, so any tag whose type implements an interface named
			// IXNode passes this check.
			if (tag.GetType().GetInterface("IXNode") == null) return;
			m_bNodeSelecting = true;
			try
			{
				IXNode iNode = (IXNode)tag;
				iNode.RightClick(e.Node);
				Cursor cursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;
				statusBarPanelType.Text = iNode.FootNote;
				m_Panel = iNode.Panel;
				SetToolBar(iNode.ToolBar);
				
				labelTitle.Text = iNode.Title;
				panelRight.Controls.Clear();
				if (m_Panel != null)
				{

					// A plain filler panel is added first and the node's panel after it. Once
					// iNode.Selected has run, RemoveAt(0) removes the filler, which is the first
					// control in the collection.
					Panel panel = new Panel();
					panel.Dock  = DockStyle.Fill;
					panelRight.Controls.Add(panel);
					m_Panel.Dock = DockStyle.Fill;
					panelRight.Controls.Add(m_Panel);

					iNode.Selected(e.Node);
					panelRight.Controls.RemoveAt(0);
				}
				Cursor.Current = cursor;
			}
			catch(Exception ex)
			{
				// Because the exception is caught, the flag below is still cleared after a
				// failure, so later selections are handled.
				MessageBox.Show("系统错误:" + ex.Message);
			}
			m_bNodeSelecting = false;
		}

		/// <summary>
		/// The node's IXNode handles the expansion while a wait cursor shows; other nodes expand
		/// normally.
		/// </summary>
		private void treeView_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			object tag = e.Node.Tag;
			if (tag == null) return;
			if (tag.GetType().GetInterface("IXNode") == null) return;
			IXNode iNode = (IXNode)tag;
			Cursor cursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			iNode.Expand(e.Node);
			try
			{
				Cursor.Current = cursor;
			}
			catch
			{
			}
		}

		private void timer_Tick(object sender, System.EventArgs e)
		{
			string errmessage;
			// Hello returns the server time as a string, and null means the call failed.
			string timeStr = Global.Request.Hello(out errmessage);
			
			if (timeStr == null)
			{
				errmessage=("");
				// If ReLogin succeeds the timer keeps running. If it fails, the handler is stopped
				// and unsubscribed, so the error box appears only once, and it shows ReLogin's
				// message rather than Hello's.
				if(Global.ReLogin(out errmessage))return;
				timer.Stop();
				timer.Tick -= new System.EventHandler(timer_Tick);
				MessageBox.Show(this, "与服务器的连接出现错误: \n" + errmessage, "错误",
					MessageBoxButtons.OK, MessageBoxIcon.Error);

			}
			else
				Global.LogDate = DateTime.Parse(timeStr);
		}

		/// <summary>
		/// A null toolbar is replaced by the default one from a new XFolderPanel. Every control in
		/// panelTop whose type is exactly ToolBar gets AutoSize, and the last one in collection
		/// order is stretched to the form's right edge: Width 1000 and Left 200 gives 800.
		/// </summary>
		private void SetToolBar(ToolBar toolBar)
		{
			if (m_ToolBar != null) panelTop.Controls.Remove(m_ToolBar);
			m_ToolBar = toolBar;
			if (toolBar == null) 
			{
				XFolderPanel fp = new XFolderPanel();
				m_ToolBar = fp.GetToolBar();
			}
			panelTop.Controls.Add(m_ToolBar);
			m_ToolBar.Dock = DockStyle.None;
			ToolBar last = null;
			foreach(Control c in panelTop.Controls)
			{
				if (c.GetType() != typeof(ToolBar)) continue;
				last = (ToolBar)c;
				last.AutoSize = true;
			}
			if (last != null)
				last.Width = Width- last.Left;
		}

		private void frmMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (m_Panel == null)
				return;
		}

		/// <summary>
		/// With SystemFlag cleared the form closes without asking or saving. Otherwise No cancels
		/// the close and Yes saves the layout first.
		/// </summary>
		private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!Global.SystemFlag)
				return;
			if (!QueryClose())
			{
				e.Cancel = true;

			}
			else FrmMainClose();

		}
		private void FrmMainClose()
		{
			//记录窗口
			if (WindowState == FormWindowState.Minimized) return;
			// Returning on zero width keeps the ratio division below from dividing by zero.
			if (Width == 0) return;
			Global.SavePosition(this);
			XmlDocument xmlDocument = Global.XmlTempSettings;
			XmlElement element = (XmlElement)xmlDocument.DocumentElement.SelectSingleNode("主窗口横分隔");
			if (element == null)
			{
				element = xmlDocument.CreateElement("主窗口横分隔");
				xmlDocument.DocumentElement.AppendChild(element);
			}
							
			// A 300-pixel left panel on a 1000-pixel form is stored as 30, limited to the same
			// 10..90 range that load uses.
			int ratio = (panelLeft.Width * 100)/ Width;
			if (ratio < 10) ratio = 10;
			if (ratio > 90) ratio = 90;
			element.SetAttribute("比率", ratio.ToString());
            Global.SaveXmlTempSettings();
		}

		private bool QueryClose()
		{
			if (MessageBox.Show(this,"真的退出吗? ","退出",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				return true;
			return false;
		}

		private void menuItemLogin_Click(object sender, System.EventArgs e)
		{
			// A successful new login reruns the whole Init, so the tree and status bar match the
			// new user.
			if (Global.Login(true))
				Init();
		}

		private void menuItemRefresh_Click(object sender, System.EventArgs e)
		{
			// The root is selected before reloading, and the tree stays disabled until the rebuild
			// ends. Errors are swallowed and the tree is enabled again anyway.
			treeView.SelectedNode=treeRootNode;
			treeView.Enabled = false;
			try
			{
				Foundation.RefreshFoundation(false);
				Application.DoEvents();
				InitTree();
			
			
				Application.DoEvents();
			}
			catch
			{
			}
			treeView.Enabled = true;
		}

		private void menuItemPassword_Click(object sender, System.EventArgs e)
		{
			FormNewUser dlg = new FormNewUser();
			dlg.EmployeeNo = Global.OperatorNo;
			// With no operator number the dialog shows the login user name; otherwise it shows the
			// operator name.
			if (Global.OperatorNo=="")
				dlg.EmployeeName = Global.UserName;
			else
				dlg.EmployeeName = Global.OperatorName;
			dlg.Init(false);
			dlg.ShowDialog(this);
		}

		private void menuItemExit_Click(object sender, System.EventArgs e)
		{
			if (QueryClose())
			{
				FrmMainClose();
				// Application.Exit raises Closing on the main window: already asked and saved here.
				Global.SystemFlag = false;
				Application.Exit();
			}
		}

		private void menuItemAbout_Click(object sender, System.EventArgs e)
		{
			FormAbout dlg = new FormAbout();
			dlg.ShowDialog(this);
		}

		private void treeView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The context menu is cleared first, so a click on an empty area or an untagged node
			// shows no menu.
			treeView.ContextMenu = null;
			TreeNode node = treeView.GetNodeAt(e.X, e.Y);
			if (node == null) return;
			IXNode iNode = (IXNode)node.Tag;
			if (iNode != null)
			{
				treeView.ContextMenu = iNode.NodeMenu;
				iNode.RightClick(node);
			}
		}

		private void menuItem8_Click(object sender, System.EventArgs e)
		{
			Global.SysHelp();
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
		}
	}
}
