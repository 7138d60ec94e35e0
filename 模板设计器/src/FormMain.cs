/*
 * A Windows Forms editor for an XML template file, whose sections each appear on one tab as a list
 * of their child element names. Double-clicking an entry, or pressing Enter on it, opens a
 * FormEdit window for that element. That window reports back through four events, and the handlers
 * write its text into the in-memory document m_xml, which DoSave or SaveExit then write to disk.
 * m_formEditList holds the open editors and is the state that saving, checking and closing all
 * walk over. A settings XML file beside the executable stores the window bounds and the last
 * opened file. Those settings are read in the Load event and written in the Closing event, before
 * the template itself is saved.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace 模板设计器
{
	/// <summary>
	/// FormMain 的摘要说明。
	/// </summary>
	public class FormMain : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItemFile;
		private System.Windows.Forms.MenuItem menuItemOpenFile;
		private System.Windows.Forms.MenuItem menuItemExit;
		private System.Windows.Forms.MenuItem menuItemSave;
		private System.Windows.Forms.MenuItem menuItem2;
		/// <summary>
		/// Each tab page holds one ListView, and GetListViewRootPath ties each ListView to the name
		/// of one section.
		/// </summary>
		private System.Windows.Forms.TabPage tabPageAccount;
		private System.Windows.Forms.TabPage tabPageTable;
		private System.Windows.Forms.TabPage tabPageProof;
		private System.Windows.Forms.TabPage tabPageQuery;
		private System.Windows.Forms.ListView listViewAccount;
		private System.Windows.Forms.ListView listViewTable;
		private System.Windows.Forms.ListView listViewProof;
		private System.Windows.Forms.ListView listViewQuery;
		private System.Windows.Forms.TabPage tabPageFound;
		private System.Windows.Forms.ListView listViewFound;
		/// <summary>
		/// GetCurrentListView reads the selected tab of this control, so Add and Delete act on
		/// whichever tab is showing.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.MenuItem menuItemEdit;
		private System.Windows.Forms.MenuItem menuItemAdd;
		private System.Windows.Forms.MenuItem menuItemDel;
		private System.Windows.Forms.TabPage tabPageAccountTable;
		private System.Windows.Forms.ListView listViewAccountTable;
		private System.Windows.Forms.MenuItem menuItemCheck;
		private System.Windows.Forms.TabPage tabPageSettle;
		private System.Windows.Forms.ListView listViewSettle;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only the controls are built here; the settings and the template file are loaded later by
		/// the Load event.
		/// </summary>
		public FormMain()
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
			// Designer components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemFile = new System.Windows.Forms.MenuItem();
            this.menuItemOpenFile = new System.Windows.Forms.MenuItem();
            this.menuItemSave = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.menuItemEdit = new System.Windows.Forms.MenuItem();
            this.menuItemAdd = new System.Windows.Forms.MenuItem();
            this.menuItemDel = new System.Windows.Forms.MenuItem();
            this.menuItemCheck = new System.Windows.Forms.MenuItem();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageAccount = new System.Windows.Forms.TabPage();
            this.listViewAccount = new System.Windows.Forms.ListView();
            this.tabPageAccountTable = new System.Windows.Forms.TabPage();
            this.listViewAccountTable = new System.Windows.Forms.ListView();
            this.tabPageQuery = new System.Windows.Forms.TabPage();
            this.listViewQuery = new System.Windows.Forms.ListView();
            this.tabPageTable = new System.Windows.Forms.TabPage();
            this.listViewTable = new System.Windows.Forms.ListView();
            this.tabPageFound = new System.Windows.Forms.TabPage();
            this.listViewFound = new System.Windows.Forms.ListView();
            this.tabPageProof = new System.Windows.Forms.TabPage();
            this.listViewProof = new System.Windows.Forms.ListView();
            this.tabPageSettle = new System.Windows.Forms.TabPage();
            this.listViewSettle = new System.Windows.Forms.ListView();
            this.tabControl.SuspendLayout();
            this.tabPageAccount.SuspendLayout();
            this.tabPageAccountTable.SuspendLayout();
            this.tabPageQuery.SuspendLayout();
            this.tabPageTable.SuspendLayout();
            this.tabPageFound.SuspendLayout();
            this.tabPageProof.SuspendLayout();
            this.tabPageSettle.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemFile,
            this.menuItemEdit,
            this.menuItemCheck});
            // 
            // menuItemFile
            // 
            this.menuItemFile.Index = 0;
            this.menuItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemOpenFile,
            this.menuItemSave,
            this.menuItem2,
            this.menuItemExit});
            this.menuItemFile.Text = "文件";
            // 
            // menuItemOpenFile
            // 
            this.menuItemOpenFile.Index = 0;
            this.menuItemOpenFile.Text = "打开";
            this.menuItemOpenFile.Click += new System.EventHandler(this.menuItemOpenFile_Click);
            // 
            // menuItemSave
            // 
            this.menuItemSave.Index = 1;
            this.menuItemSave.Text = "保存";
            this.menuItemSave.Click += new System.EventHandler(this.menuItemSave_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 2;
            this.menuItem2.Text = "-";
            // 
            // menuItemExit
            // 
            this.menuItemExit.Index = 3;
            this.menuItemExit.Text = "退出";
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // menuItemEdit
            // 
            this.menuItemEdit.Index = 1;
            this.menuItemEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemAdd,
            this.menuItemDel});
            this.menuItemEdit.Text = "编辑";
            // 
            // menuItemAdd
            // 
            this.menuItemAdd.Index = 0;
            this.menuItemAdd.Text = "添加";
            this.menuItemAdd.Click += new System.EventHandler(this.menuItemAdd_Click);
            // 
            // menuItemDel
            // 
            this.menuItemDel.Index = 1;
            this.menuItemDel.Text = "删除";
            this.menuItemDel.Click += new System.EventHandler(this.menuItemDel_Click);
            // 
            // menuItemCheck
            // 
            this.menuItemCheck.Index = 2;
            this.menuItemCheck.Text = "检查";
            this.menuItemCheck.Click += new System.EventHandler(this.menuItemCheck_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tabPageAccount,
            this.tabPageAccountTable,
            this.tabPageQuery,
            this.tabPageProof,
            this.tabPageTable,
            this.tabPageFound,
            this.tabPageSettle});
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(432, 321);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageAccount
            // 
            this.tabPageAccount.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.listViewAccount});
            this.tabPageAccount.Location = new System.Drawing.Point(4, 21);
            this.tabPageAccount.Name = "tabPageAccount";
            this.tabPageAccount.Size = new System.Drawing.Size(424, 296);
            this.tabPageAccount.TabIndex = 1;
            this.tabPageAccount.Text = "台账";
            // 
            // listViewAccount
            // 
            this.listViewAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewAccount.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.listViewAccount.MultiSelect = false;
            this.listViewAccount.Name = "listViewAccount";
            this.listViewAccount.Size = new System.Drawing.Size(424, 296);
            this.listViewAccount.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewAccount.TabIndex = 0;
            this.listViewAccount.View = System.Windows.Forms.View.List;
            this.listViewAccount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listView_KeyPress);
            this.listViewAccount.DoubleClick += new System.EventHandler(this.listView_DoubleClick);
            // 
            // tabPageAccountTable
            // 
            this.tabPageAccountTable.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.listViewAccountTable});
            this.tabPageAccountTable.Location = new System.Drawing.Point(4, 21);
            this.tabPageAccountTable.Name = "tabPageAccountTable";
            this.tabPageAccountTable.Size = new System.Drawing.Size(424, 296);
            this.tabPageAccountTable.TabIndex = 6;
            this.tabPageAccountTable.Text = "表";
            // 
            // listViewAccountTable
            // 
            this.listViewAccountTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewAccountTable.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.listViewAccountTable.Name = "listViewAccountTable";
            this.listViewAccountTable.Size = new System.Drawing.Size(424, 296);
            this.listViewAccountTable.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewAccountTable.TabIndex = 0;
            this.listViewAccountTable.View = System.Windows.Forms.View.List;
            this.listViewAccountTable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listView_KeyPress);
            this.listViewAccountTable.DoubleClick += new System.EventHandler(this.listView_DoubleClick);
            // 
            // tabPageQuery
            // 
            this.tabPageQuery.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.listViewQuery});
            this.tabPageQuery.Location = new System.Drawing.Point(4, 21);
            this.tabPageQuery.Name = "tabPageQuery";
            this.tabPageQuery.Size = new System.Drawing.Size(424, 296);
            this.tabPageQuery.TabIndex = 4;
            this.tabPageQuery.Text = "查询表";
            // 
            // listViewQuery
            // 
            this.listViewQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewQuery.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.listViewQuery.MultiSelect = false;
            this.listViewQuery.Name = "listViewQuery";
            this.listViewQuery.Size = new System.Drawing.Size(424, 296);
            this.listViewQuery.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewQuery.TabIndex = 0;
            this.listViewQuery.View = System.Windows.Forms.View.List;
            this.listViewQuery.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listView_KeyPress);
            this.listViewQuery.DoubleClick += new System.EventHandler(this.listView_DoubleClick);
            // 
            // tabPageTable
            // 
            this.tabPageTable.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.listViewTable});
            this.tabPageTable.Location = new System.Drawing.Point(4, 21);
            this.tabPageTable.Name = "tabPageTable";
            this.tabPageTable.Size = new System.Drawing.Size(424, 296);
            this.tabPageTable.TabIndex = 2;
            this.tabPageTable.Text = "临时单";
            // 
            // listViewTable
            // 
            this.listViewTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewTable.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.listViewTable.MultiSelect = false;
            this.listViewTable.Name = "listViewTable";
            this.listViewTable.Size = new System.Drawing.Size(424, 296);
            this.listViewTable.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewTable.TabIndex = 0;
            this.listViewTable.View = System.Windows.Forms.View.List;
            this.listViewTable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listView_KeyPress);
            this.listViewTable.DoubleClick += new System.EventHandler(this.listView_DoubleClick);
            // 
            // tabPageFound
            // 
            this.tabPageFound.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.listViewFound});
            this.tabPageFound.Location = new System.Drawing.Point(4, 21);
            this.tabPageFound.Name = "tabPageFound";
            this.tabPageFound.Size = new System.Drawing.Size(424, 296);
            this.tabPageFound.TabIndex = 5;
            this.tabPageFound.Text = "基本信息";
            // 
            // listViewFound
            // 
            this.listViewFound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewFound.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.listViewFound.MultiSelect = false;
            this.listViewFound.Name = "listViewFound";
            this.listViewFound.Size = new System.Drawing.Size(424, 296);
            this.listViewFound.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewFound.TabIndex = 0;
            this.listViewFound.View = System.Windows.Forms.View.List;
            this.listViewFound.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listView_KeyPress);
            this.listViewFound.DoubleClick += new System.EventHandler(this.listView_DoubleClick);
            // 
            // tabPageProof
            // 
            this.tabPageProof.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.listViewProof});
            this.tabPageProof.Location = new System.Drawing.Point(4, 21);
            this.tabPageProof.Name = "tabPageProof";
            this.tabPageProof.Size = new System.Drawing.Size(424, 296);
            this.tabPageProof.TabIndex = 3;
            this.tabPageProof.Text = "单据";
            // 
            // listViewProof
            // 
            this.listViewProof.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewProof.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.listViewProof.MultiSelect = false;
            this.listViewProof.Name = "listViewProof";
            this.listViewProof.Size = new System.Drawing.Size(424, 296);
            this.listViewProof.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewProof.TabIndex = 0;
            this.listViewProof.View = System.Windows.Forms.View.List;
            this.listViewProof.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listView_KeyPress);
            this.listViewProof.DoubleClick += new System.EventHandler(this.listView_DoubleClick);

            // 
            // tabPageSettle
            // 
            this.tabPageSettle.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.listViewSettle});
            this.tabPageSettle.Location = new System.Drawing.Point(4, 21);
            this.tabPageSettle.Name = "tabPageSettle";
            this.tabPageSettle.Size = new System.Drawing.Size(424, 296);
            this.tabPageSettle.TabIndex = 7;
            this.tabPageSettle.Text = "结账模板";
            // 
            // listViewSettle
            // 
            this.listViewSettle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewSettle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.listViewSettle.Name = "listViewSettle";
            this.listViewSettle.Size = new System.Drawing.Size(424, 296);
            this.listViewSettle.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewSettle.TabIndex = 0;
            this.listViewSettle.View = System.Windows.Forms.View.List;
            this.listViewSettle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listView_KeyPress);
            this.listViewSettle.DoubleClick += new System.EventHandler(this.listView_DoubleClick);
            // 
            // FormMain
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(432, 321);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tabControl});
            this.Menu = this.mainMenu1;
            this.Name = "FormMain";
            this.Text = "模板设计器";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormMain_Closing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPageAccount.ResumeLayout(false);
            this.tabPageAccountTable.ResumeLayout(false);
            this.tabPageQuery.ResumeLayout(false);
            this.tabPageTable.ResumeLayout(false);
            this.tabPageFound.ResumeLayout(false);
            this.tabPageProof.ResumeLayout(false);
            this.tabPageSettle.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 应用程序的主入口点。
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Run blocks until the form closes, and the final save happens in the Closing handler
			// rather than after this call.
			Application.Run(new FormMain());
		}

		/// <summary>
		/// Set in FormMain_Load and null before it, so nothing may read settings earlier.
		/// </summary>
		private string m_strConfigFileName ;

		public string ConfigFileName
		{
			get{return m_strConfigFileName;}
		}
		/// <summary>
		/// Holds the open FormEdit windows. DoViewClick and DoAddItem add to it, EditItemClosed
		/// removes from it, and DoSave, SaveExit and CheckItems iterate it.
		/// </summary>
		private ArrayList m_formEditList = new ArrayList();
		/// <summary>
		/// The in-memory settings document; SaveConfig changes it and only SaveConfigFile writes it
		/// out.
		/// </summary>
		private XmlDocument m_xmlConfig;

		/// <summary>
		/// The loaded template document, null until an OpenFile succeeds. Editors address their
		/// nodes in it by section name and item name.
		/// </summary>
		private XmlDocument m_xml;
		/// <summary>
		/// The path that DoSave and SaveExit write to; SaveConfig also stores it as the last opened
		/// file.
		/// </summary>
		private string m_strFileName;

		private void FormMain_Load(object sender, System.EventArgs e)
		{
			// The settings file sits beside the executable, so each install keeps its own window
			// position and last file.
			m_strConfigFileName = AppDomain.CurrentDomain.BaseDirectory + "模板设计器.Config";		
			// LoadConfigFile must run first, because LoadConfig dereferences
			// m_xmlConfig.DocumentElement.
			LoadConfigFile();
			LoadConfig();
		}

		private void LoadConfigFile()
		{
			m_xmlConfig = new XmlDocument();	
			try
			{
				m_xmlConfig.Load(ConfigFileName);				
			}
			catch
			{
				// A missing or unreadable settings file is replaced by an empty skeleton. Its 文件
				// and 位置 elements have no attributes, so LoadConfig restores nothing and opens no
				// file.
				m_xmlConfig.LoadXml("<?xml version='1.0' encoding='utf-8'?><设置><文件/><位置/></设置>");
			}
		}

		private void LoadConfig()
		{
			XmlElement xmlLocation = (XmlElement)m_xmlConfig.DocumentElement.SelectSingleNode("位置");
			if(xmlLocation != null)
			{
				string strX = xmlLocation.GetAttribute("X");
				string strY = xmlLocation.GetAttribute("Y");
				string strW = xmlLocation.GetAttribute("W");
				string strH = xmlLocation.GetAttribute("H");

				// GetAttribute returns "" for an absent attribute, so the position is restored
				// only when all four values were saved.
				if(strX != "" && strY != "" && strW != "" && strH != "")
				{
					// Example: with X=100, Y=50, W=640 and H=480 saved, the window moves to
					// (100,50) at 640×480. Each value must be a decimal integer string, as
					// SaveConfig writes them.
					int iX = Convert.ToInt32(strX);
					int iY = Convert.ToInt32(strY);
					int iW = Convert.ToInt32(strW);
					int iH = Convert.ToInt32(strH);
					this.Location = new Point(iX,iY);
					this.Size = new Size(iW,iH);
				}
			}

			// Opening the last file comes after restoring the position, so its editors and any
			// error box appear over the restored window.
			XmlElement xmlFile = (XmlElement)m_xmlConfig.DocumentElement.SelectSingleNode("文件");
			if(xmlFile != null)
			{
				string strFileName = xmlFile.GetAttribute("名称");
				if(strFileName!="")
					OpenFile(strFileName);
			}
		}

		/// <summary>
		/// Only the in-memory settings change here; SaveConfigFile must follow for them to reach
		/// disk.
		/// </summary>
		private void SaveConfig()
		{
			XmlElement xmlFile = (XmlElement)m_xmlConfig.DocumentElement.SelectSingleNode("文件");
			if(xmlFile == null)
			{
				xmlFile = m_xmlConfig.CreateElement("文件");
				xmlFile =(XmlElement) m_xmlConfig.DocumentElement.AppendChild(xmlFile);
			}
			// This records the file as last opened, and LoadConfig reopens it at the next start.
			xmlFile.SetAttribute("名称",m_strFileName);

			XmlElement xmlLocation = (XmlElement)m_xmlConfig.DocumentElement.SelectSingleNode("位置");
			if(xmlLocation == null)
			{
				xmlLocation = m_xmlConfig.CreateElement("位置");
				xmlLocation =(XmlElement) m_xmlConfig.DocumentElement.AppendChild(xmlLocation);
			}
			// While minimized, the previously saved bounds are kept, because a minimized window's
			// Location and Size do not describe its normal placement. A maximized window stores
			// its maximized bounds.
			if(this.WindowState != FormWindowState.Minimized)
			{
				xmlLocation.SetAttribute("X",this.Location.X.ToString());
				xmlLocation.SetAttribute("Y",this.Location.Y.ToString());
				xmlLocation.SetAttribute("W",this.Size.Width.ToString());
				xmlLocation.SetAttribute("H",this.Size.Height.ToString());
			}
		}

		private void SaveConfigFile()
		{
			// Overwrites the settings file beside the executable.
			m_xmlConfig.Save(ConfigFileName);
		}

		private void menuItemOpenFile_Click(object sender, System.EventArgs e)
		{
			// Every open editor must hold well-formed XML before switching files, because SaveExit
			// writes each editor back into the current document.
			if(! CheckItems() ) return;

			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Title = "打开模板文件";
			// Allows a name that does not exist to be typed; OpenFile then reports the load
			// failure in a message box.
			openFileDialog.CheckFileExists = false;
			openFileDialog.FileName = "Default.XML";
			openFileDialog.Filter = "模板文件 (*.xml)|*.xml";
			openFileDialog.DefaultExt = "xml";
			if(openFileDialog.ShowDialog(this) != DialogResult.OK) return;
			string strFileName = openFileDialog.FileName;

			// This runs only after the dialog returns OK, so cancelling leaves the current file
			// and its editors untouched. Editors are saved and closed before loading, because they
			// point at nodes of the current document.
			SaveExit();

			OpenFile(strFileName);
		}

		private void OpenFile(string strFileName)
		{
			try
			{
				XmlDocument xml = new XmlDocument();
				xml.Load(strFileName);
				// m_xml and m_strFileName change only after Load succeeds, so a failed open keeps
				// the previous document, though its editors are already closed.
				m_xml = xml;
				m_strFileName = strFileName;
				// The window title shows the full path of the open template.
				this.Text = "模板设计器 - " + m_strFileName;
				// Each Load*Section adds its section element if the file lacks it. Later lookups
				// of a section by name may therefore assume it exists. The additions reach disk on
				// the next save.
				LoadSections();
			}
			catch(Exception ex)
			{
				MessageBox.Show("文件打开失败, 错误:" + ex.Message);
			}
		}

		private void LoadSections()
		{
			// The call order sets the order in which missing sections are appended. A file with
			// only a root element gains 基本模板, 台账模板, 单据表模板, 存取表模板, 单据模板, 查询表模板 and 结账模板 in that
			// order.
			LoadFoundSection();
			LoadAccountSection();
			LoadAccountTableSection();
			LoadTableSection();
			LoadProofSection();
			LoadQuerySection();
			LoadSettleSection();
		}

		private void LoadFoundSection()
		{
			// The seven Load*Section methods differ only in section name and list view.
			// SelectSingleNode with a bare name matches only direct children of the root.
			XmlElement fSection = (XmlElement) m_xml.DocumentElement.SelectSingleNode("基本模板");
			if(fSection == null)
			{
				fSection = m_xml.CreateElement("基本模板");
				fSection = (XmlElement)m_xml.DocumentElement.AppendChild(fSection);
			}

			LoadListItem(fSection,listViewFound);
		}
		
		private void LoadAccountSection()
		{
			XmlElement acSection = (XmlElement) m_xml.DocumentElement.SelectSingleNode("台账模板");
			if(acSection == null)
			{
				acSection = m_xml.CreateElement("台账模板");
				acSection = (XmlElement)m_xml.DocumentElement.AppendChild(acSection);
			}

			LoadListItem(acSection,listViewAccount);
		}

		private void LoadAccountTableSection()
		{
			XmlElement acSection = (XmlElement) m_xml.DocumentElement.SelectSingleNode("单据表模板");
			if(acSection == null)
			{
				acSection = m_xml.CreateElement("单据表模板");
				acSection = (XmlElement)m_xml.DocumentElement.AppendChild(acSection);
			}

			LoadListItem(acSection,listViewAccountTable);

		}

		private void LoadTableSection()
		{
			XmlElement tabSection = (XmlElement) m_xml.DocumentElement.SelectSingleNode("存取表模板");
			if(tabSection == null)
			{
				tabSection = m_xml.CreateElement("存取表模板");
				tabSection = (XmlElement)m_xml.DocumentElement.AppendChild(tabSection);
			}

			LoadListItem(tabSection,listViewTable);
		}

		private void LoadProofSection()
		{
			XmlElement prSection = (XmlElement) m_xml.DocumentElement.SelectSingleNode("单据模板");
			if(prSection == null)
			{
				prSection = m_xml.CreateElement("单据模板");
				prSection = (XmlElement)m_xml.DocumentElement.AppendChild(prSection);
			}

			LoadListItem(prSection,listViewProof);
		}

		private void LoadQuerySection()
		{
			XmlElement qrSection = (XmlElement) m_xml.DocumentElement.SelectSingleNode("查询表模板");
			if(qrSection == null)
			{
				qrSection = m_xml.CreateElement("查询表模板");
				qrSection = (XmlElement)m_xml.DocumentElement.AppendChild(qrSection);
			}

			LoadListItem(qrSection,listViewQuery);
		}
		private void LoadSettleSection()
		{
			XmlElement qrSection = (XmlElement) m_xml.DocumentElement.SelectSingleNode("结账模板");
			if(qrSection == null)
			{
				qrSection = m_xml.CreateElement("结账模板");
				qrSection = (XmlElement)m_xml.DocumentElement.AppendChild(qrSection);
			}

			LoadListItem(qrSection,listViewSettle);
		}

		/// <summary>
		/// Only element children become list entries, named by their element name. Items are later
		/// found with SelectSingleNode(name), which returns the first child with that name.
		/// </summary>
		private void LoadListItem(XmlNode node, ListView lv)
		{
			// Clearing first stops a reopen from doubling the entries. Because the lists sort
			// ascending, entries show alphabetically rather than in file order, and duplicate
			// element names give several entries that all open the first such element.
			lv.Items.Clear();
			foreach(XmlNode item in node.ChildNodes)
			{
				if(item.NodeType != XmlNodeType.Element) continue;
				lv.Items.Add(item.Name);
			}
		}

		private void menuItemExit_Click(object sender, System.EventArgs e)
		{
			// Close raises Closing, where settings and the template are saved.
			Close();
		}

		private void FormMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Settings are written before the check, so they are kept even when closing is
			// cancelled.
			SaveConfig();
			SaveConfigFile();
			// Closing continues only after the check passes or the user agrees to drop unsaved
			// changes.
			if(! CheckItems())
			{
				// Yes closes without saving the template file; No cancels the close so the errors
				// can be fixed.
				if(MessageBox.Show(this,"文件格式有错误,放弃存盘吗?","错误",MessageBoxButtons.YesNo ) == DialogResult.Yes)
					return;
				e.Cancel = true;
			}
			else
				DoSave();
		}

		/// <summary>
		/// These names must match the Load*Section methods and the switch in EditItemCheck, or an
		/// item is read from one section and checked against another.
		/// </summary>
		private string GetListViewRootPath(ListView lv)
		{
			// Any other ListView gets null, and every caller then returns without doing anything.
			if(lv == listViewAccount )
				return "台账模板";
			else if(lv == listViewAccountTable)
				return "单据表模板";
			else if(lv == listViewTable)
				return "存取表模板";
			else if(lv == listViewProof)
				return "单据模板";
			else if(lv == listViewQuery)
				return "查询表模板";
			else if(lv == listViewFound)
				return "基本模板";
			else if(lv == listViewSettle)
				return "结账模板";
			else
				return null;
		}

		private void EditItemClosed(FormEdit fe)
		{
			// SaveExit's closing loop ends only because each closed editor removes itself here
			// through CloseItem.
			m_formEditList.Remove(fe);
		}

		private void EditItemSaveChange(FormEdit fe)
		{
			// The section and item are located by the names set in SetEditItemText, not by the
			// list entry.
			string strPath = fe.RootName;
			string strItem = fe.ItemName;
			string strText = fe.EditText;

			XmlNode root = m_xml.DocumentElement.SelectSingleNode(strPath);
			XmlElement xmlItem =(XmlElement) root.SelectSingleNode(strItem);

			XmlDocument doc = new XmlDocument();
			// Text that does not parse throws here, and the exception goes back to whatever raised
			// SaveChange, before the old node is touched.
			doc.LoadXml(fe.EditText);

			// The edited node replaces the old one at the end of its section, so item order in the
			// file shifts with each save.
			XmlNode newItem = m_xml.ImportNode(doc.DocumentElement,true);
			root.RemoveChild(xmlItem);
			root.AppendChild(newItem);
		}

		/// <summary>
		/// An editor's save-all request saves every editor and the file, the same as the Save menu.
		/// It does nothing if any editor holds malformed text.
		/// </summary>
		private void EditItemSaveAll(FormEdit fe)
		{
			if(! CheckItems() )
				return;
			DoSave();
		}

		private void EditItemCheck(FormEdit fe)
		{
			// LoadXml below sits outside the try, so it relies on CheckXml rejecting text that
			// does not parse.
			if( ! fe.CheckXml() ) return;

			XmlDocument doc = new XmlDocument();
			doc.LoadXml(fe.EditText);
			try
			{
				// The section name chooses the check. Each check is passed the edited element and
				// the current document's root, and a section name not listed here runs no check.
				switch(fe.RootName)
				{
					case "基本模板":
						Check.CheckFoundTemplate(doc.DocumentElement,m_xml.DocumentElement);
						break;
					case "台账模板":
						Check.CheckAccountTemplate(doc.DocumentElement,m_xml.DocumentElement);
						break;
					case "单据表模板":
						Check.CheckTableTemplate(doc.DocumentElement,m_xml.DocumentElement);
						break;
					case "存取表模板":
						Check.CheckTempProofTemplate(doc.DocumentElement,m_xml.DocumentElement);
						break;
					case "单据模板":
						Check.CheckOneProofTemplate(doc.DocumentElement,m_xml.DocumentElement);
						break;
					case "查询表模板":
						Check.CheckListTemplate(doc.DocumentElement,m_xml.DocumentElement);
						break;
					case "结账模板":
						Check.CheckSettleTemplate(doc.DocumentElement,m_xml.DocumentElement);
						break;
				}
			}
			catch(Exception ex)
			{
				// Any exception a check throws is only shown as a message box, so the editor stays
				// open and nothing is saved.
				MessageBox.Show(ex.Message);
			}
	
			
		}

		private void DoViewClick(ListView lv)
		{
			// listViewAccountTable and listViewSettle allow several selected items; only the first
			// selected one is opened.
			if(lv.SelectedItems.Count <= 0) return;

			ListViewItem lvItem = lv.SelectedItems[0];
			string strItemName = lvItem.Text;
			object tag = lvItem.Tag;
			
			// Tag holds the editor already open for this item, so a second open brings that window
			// forward instead of creating another.
			if(tag != null)
			{
				FormEdit fe = (FormEdit) tag;
				fe.BringToFront();
			}
			else
			{
				string strRootPath = GetListViewRootPath(lv);
				if(strRootPath == null) return;

				FormEdit fe = new FormEdit();
				// Example: item A of 台账模板 in x.xml gets the title "A : 台账模板  x.xml".
				fe.Text = strItemName + " : " + strRootPath + "  " + m_strFileName;
				SetEditItemText(fe,strRootPath,strItemName);
				// The list item and the editor reference each other, and the handlers below route
				// the editor's events back to this form.
				lvItem.Tag = fe;
                fe.TagItem = lvItem;
				fe.CloseItem += new EditItemEvent(EditItemClosed);
				fe.SaveChange += new EditItemEvent(EditItemSaveChange);
				fe.SaveAll += new EditItemEvent(EditItemSaveAll);
				fe.CheckItem += new EditItemEvent(EditItemCheck);
				// Once listed, the editor takes part in DoSave, SaveExit and CheckItems.
				m_formEditList.Add(fe);
				fe.Show();
			}
		}

		private void DoDeleteItem(ListView lv)
		{
			if(lv.SelectedItems.Count <= 0) return;

			ListViewItem lvItem = lv.SelectedItems[0];
			string strItemName = lvItem.Text;
			object tag = lvItem.Tag;
			string strRootPath = GetListViewRootPath(lv);
			if(strRootPath == null) return ;

			if(MessageBox.Show(this
				,"确实要删除项目[" + strRootPath + ":" + strItemName + "]吗?"
				,"删除",MessageBoxButtons.YesNo) != DialogResult.Yes) return;

			if(tag != null)
			{
				FormEdit fe = (FormEdit) tag;
				// The editor is cancelled first so it cannot write the item back into the document
				// after the node is removed.
				fe.CancelEdit();
			}
			// The list entry is removed before the node, and only the first element with this name
			// is removed from the section.
			lv.Items.Remove(lvItem);

			XmlNode root = m_xml.DocumentElement.SelectSingleNode(strRootPath);
			XmlNode node = root.SelectSingleNode(strItemName);
			root.RemoveChild(node);
		}

		private void DoAddItem(ListView lv)
		{
			FormAddItem fa = new FormAddItem();

			string strRootPath = GetListViewRootPath(lv);
			if( strRootPath == null) return;

			if(fa.ShowDialog(this) != DialogResult.OK) return;

			string strItemName = fa.NewItemText;
			// An empty name is ignored without a message.
			if(strItemName == "") return;
			// This test follows the dialog, so with no file open the name is asked for but nothing
			// is added.
			if(m_xml == null) return;

			XmlNode root =  m_xml.DocumentElement.SelectSingleNode(strRootPath);
			XmlNode item ;
			// An item name that is not a valid XPath step or XML name throws here. The add is then
			// dropped silently, before any list entry is made.
			try
			{
				item = root.SelectSingleNode(strItemName);
				// A name already in the section is refused, so adding never creates a second
				// element with the same name.
				if(item != null)
				{
					MessageBox.Show(this,"项目已经存在!");
					return;
				}
				item = m_xml.CreateElement(strItemName);
				item = root.AppendChild(item);
			}
			catch
			{
				return;
			}

			// The new item opens straight away in an editor, wired the same way as in DoViewClick.
			ListViewItem lvItem = lv.Items.Add(strItemName);
			FormEdit fe = new FormEdit();
			fe.Text = strItemName + " : " + strRootPath + "  " + m_strFileName;
			SetEditItemText(fe,strRootPath,strItemName);
			lvItem.Tag = fe;
            fe.TagItem = lvItem;
			fe.CloseItem += new EditItemEvent(EditItemClosed);
			fe.SaveChange += new EditItemEvent(EditItemSaveChange);
			fe.SaveAll += new EditItemEvent(EditItemSaveAll);
			fe.CheckItem += new EditItemEvent(EditItemCheck);
			m_formEditList.Add(fe);
			fe.Show();
		}

		private void SetEditItemText(FormEdit fe,string strRoot,string strItem)
		{
			// RootName and ItemName must be set, because EditItemSaveChange and EditItemCheck
			// locate the node through them.
			fe.RootName = strRoot;
			fe.ItemName = strItem;
			fe.EditText = LoadItemText(strRoot,strItem);
		}

		private string LoadItemText(string strRoot,string strItem)
		{
			XmlNode root =  m_xml.DocumentElement.SelectSingleNode(strRoot);
			XmlNode item = root.SelectSingleNode(strItem);
			// A list entry whose element is missing gets an empty one created, so the editor
			// always starts from a node in the document.
			if(item == null)
			{
				item = m_xml.CreateElement(strItem);
				item = root.AppendChild(item);				
			}

			// The item is serialised with four-space indentation for display. Whitespace in the
			// text the editor returns comes back in the document on SaveChange.
			StringWriter sw = new StringWriter();
			XmlTextWriter xw = new XmlTextWriter(sw);
			xw.Formatting = Formatting.Indented;
			xw.Indentation = 4;
			xw.IndentChar = ' ';
			// WriteTo writes only this element and its subtree, with no XML declaration. For
			// example, <A><B/></A> becomes "<A>", then "    <B />" and "</A>" on separate lines.
			item.WriteTo(xw);
			return sw.ToString();
		}

		/// <summary>
		/// Editors are saved before m_xml is written, so the file reflects whatever they commit
		/// into the document.
		/// </summary>
		private void DoSave()
		{
			foreach(object o in m_formEditList)
			{
				FormEdit fe = (FormEdit) o;
				fe.Save();
			}

			// m_xml is null until a file has been opened; editors are still saved but nothing is
			// written.
			if(m_xml != null)
				m_xml.Save(m_strFileName);
		}

		/// <summary>
		/// Does what DoSave does, then closes every editor; it is used before another file replaces
		/// m_xml.
		/// </summary>
		private void SaveExit()
		{
			foreach(object o in m_formEditList)
			{
				FormEdit fe = (FormEdit) o;
				fe.Save();
			}

			// fe.Close() shrinks m_formEditList through EditItemClosed, so the loop always takes
			// index 0 rather than iterating.
			while(m_formEditList.Count > 0)
			{
				FormEdit fe = (FormEdit) m_formEditList[0];
				fe.Close();
			}
			m_formEditList.Clear();


			if(m_xml != null)
				m_xml.Save(m_strFileName);
		}
		
		/// <summary>
		/// Stops at the first editor whose CheckXml fails; with no editors open it returns true.
		/// </summary>
		private bool CheckItems()
		{
			foreach(object o in m_formEditList)
			{
				FormEdit fe = (FormEdit) o;
				if(! fe.CheckXml() )
					return false;
			}
			return true;
		}

		private ListView GetCurrentListView()
		{
			// Each tab page is assumed to hold its ListView as its first and only control.
			object o = tabControl.SelectedTab.Controls[0];
			return (ListView) o;
		}

		private void listView_DoubleClick(object sender, System.EventArgs e)
		{
			// Only the seven list views subscribe to this handler, so sender is always one of
			// them.
			ListView lv = (ListView) sender;
			DoViewClick(lv);
		}

		private void listView_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			ListView lv = (ListView) sender;
			// Enter opens the selected item the same way a double-click does.
			if(e.KeyChar =='\r') DoViewClick(lv);
		}


		private void menuItemAdd_Click(object sender, System.EventArgs e)
		{
			// The list on the tab that is showing decides which section the new item goes into.
			ListView lv = GetCurrentListView();
			DoAddItem(lv);
		}

		private void menuItemDel_Click(object sender, System.EventArgs e)
		{
			ListView lv = GetCurrentListView();
			DoDeleteItem(lv);
		}

		private void menuItemSave_Click(object sender, System.EventArgs e)
		{
			// When any editor fails CheckXml, nothing is saved and no message is shown from here.
			if(! CheckItems() )
				return;
			DoSave();
		}

		private void menuItemCheck_Click(object sender, System.EventArgs e)
		{
			// Saving first makes the check see the text currently in the editors. Only the 单据模板
			// section is passed in.
			DoSave();
			// DoSave has already run at this point, so with no file open the editors are still
			// saved but no check runs.
			if(m_xml == null || m_xml.DocumentElement == null ) return;
			XmlElement xml = (XmlElement) m_xml.DocumentElement.SelectSingleNode("单据模板");
			// The 单据模板 section element and the whole document root are passed to the check.
			Check.CheckProofTemplate(xml , m_xml.DocumentElement );
		}
	}
}
