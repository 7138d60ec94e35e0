/*
 * Windows Forms manager for accounts kept on a remote server. Main shows the form, then runs an
 * administrator login dialog. Only if that login succeeds does it store the server URL, fill the
 * list view from Common.Global.Request.EnumAccount and start the message loop. Toolbar clicks are
 * routed by button caption to handlers that work on the single selected row or on a dialog's
 * values, and most of them call a matching Common.Global.Request method. The form restores its
 * saved position on load and saves it again on close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Net;
using System.Web.Services.Protocols;
using System.Xml;

namespace DalnoTro
{
    public class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Server URL set through Address; the setter also mirrors it into the status bar.
        /// </summary>
        private string m_sWebAddress;
        /// <summary>
        /// Filled by Database() from FormDatabase when that dialog returns OK, together with the
        /// account and password fields below.
        /// </summary>
        private string m_sDatabaseServer;
        private string m_sDatabaseAccount;
        private string m_sDatabasePassword;
        private System.Windows.Forms.ToolBar toolBar;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ToolBarButton toolBarButtonNew;
        private System.Windows.Forms.ToolBarButton toolBarButtonRemove;
        private System.Windows.Forms.StatusBar statusBar;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ToolBarButton toolBarButtonSetting;
        private System.Windows.Forms.ToolBarButton toolBarButton1;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderDate;
        private System.Windows.Forms.ColumnHeader columnHeaderRemark;
        private System.Windows.Forms.ColumnHeader columnHeaderAdministrator;
        private System.Windows.Forms.ColumnHeader columnHeaderType;
        private System.Windows.Forms.ToolBarButton toolBarButtonEdit;
        private System.Windows.Forms.ToolBarButton toolBarButtonCredence;
        private System.ComponentModel.IContainer components;

        // 方法：构造
        public FormMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container, which owns imageList, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The list columns are Name, Administrator, Type, Date and Remark, and
        /// LoadAccounts and Edit index sub-items in that order. The Edit and 设置期限 buttons start
        /// hidden, so their handlers run only if those buttons are made visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormMain));
            this.listView = new System.Windows.Forms.ListView();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAdministrator = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDate = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRemark = new System.Windows.Forms.ColumnHeader();
            this.toolBar = new System.Windows.Forms.ToolBar();
            this.toolBarButtonNew = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonEdit = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonRemove = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonSetting = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonCredence = new System.Windows.Forms.ToolBarButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.columnHeaderName,
                this.columnHeaderAdministrator,
                this.columnHeaderType,
                this.columnHeaderDate,
                this.columnHeaderRemark});
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.Location = new System.Drawing.Point(0, 38);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(632, 393);
            this.listView.TabIndex = 0;
            this.listView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "账套名称";
            this.columnHeaderName.Width = 150;
            // 
            // columnHeaderAdministrator
            // 
            this.columnHeaderAdministrator.Text = "管理员";
            this.columnHeaderAdministrator.Width = 70;
            // 
            // columnHeaderType
            // 
            this.columnHeaderType.Text = "账套类型";
            this.columnHeaderType.Width = 80;
            // 
            // columnHeaderDate
            // 
            this.columnHeaderDate.Text = "修改日期";
            this.columnHeaderDate.Width = 130;
            // 
            // columnHeaderRemark
            // 
            this.columnHeaderRemark.Text = "备注";
            this.columnHeaderRemark.Width = 250;
            // 
            // toolBar
            // 
            this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                this.toolBarButtonNew,
                this.toolBarButtonEdit,
                this.toolBarButtonRemove,
                this.toolBarButton1,
                this.toolBarButtonSetting,
                this.toolBarButtonCredence});
            this.toolBar.DropDownArrows = true;
            this.toolBar.ImageList = this.imageList;
            this.toolBar.Name = "toolBar";
            this.toolBar.ShowToolTips = true;
            this.toolBar.Size = new System.Drawing.Size(632, 38);
            this.toolBar.TabIndex = 1;
            this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
            // 
            // toolBarButtonNew
            // 
            this.toolBarButtonNew.ImageIndex = 0;
            this.toolBarButtonNew.Text = "新建";
            // 
            // toolBarButtonEdit
            // 
            this.toolBarButtonEdit.ImageIndex = 1;
            this.toolBarButtonEdit.Text = "编辑";
            this.toolBarButtonEdit.Visible = false;
            // 
            // toolBarButtonRemove
            // 
            this.toolBarButtonRemove.ImageIndex = 2;
            this.toolBarButtonRemove.Text = "移除";
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButtonSetting
            // 
            this.toolBarButtonSetting.ImageIndex = 3;
            this.toolBarButtonSetting.Text = "设置数据库";
            // 
            // toolBarButtonCredence
            // 
            this.toolBarButtonCredence.ImageIndex = 1;
            this.toolBarButtonCredence.Text = "设置期限";
            this.toolBarButtonCredence.Visible = false;
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // statusBar
            // 
            this.statusBar.Location = new System.Drawing.Point(0, 431);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(632, 22);
            this.statusBar.TabIndex = 3;
            this.statusBar.Text = "服务器地址:";
            // 
            // FormMain
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(632, 453);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.listView,
                this.toolBar,
                this.statusBar});
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResumeLayout(false);
        }

        // 事件：开始

        #region 事件：开始

        [STAThread]
        static void Main()
        {
            // The form is shown before the login dialog so that it can serve as the dialog's
            // owner.
            FormMain frmMain = new FormMain();

            frmMain.Show();

            FormAdminLogin frmAdmin = new FormAdminLogin();

            // If login is cancelled, the form is closed and Application.Run is never reached, so
            // the process ends.
            if (frmAdmin.ShowDialog(frmMain) != DialogResult.OK)
            {
                frmMain.Close();
                return;
            }
            // The URL must be set before LoadAccounts so that the status bar shows the server the
            // list came from.
            frmMain.Address = frmAdmin.ServerURL;
            frmMain.LoadAccounts();
            Application.Run(frmMain);
        }

        private void frmMain_Load(object sender, System.EventArgs e)
        {
            this.Text = Common.Global.ProductName + "账套管理器";

            // StartPosition is Manual, so the position restored here is the one the form uses.
            Common.Global.LoadPosition(this);
        }

        private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Common.Global.SavePosition(this);
        }

        private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // Dispatch matches the button Text, so renaming a caption in InitializeComponent
            // silently disconnects its handler.
            switch (e.Button.Text)
            {
                case "新建":
                    this.New();
                    break;
                case "编辑":
                    this.Edit();
                    break;
                case "移除":
                    this.Remove();
                    break;
                case "设置数据库":
                    this.Database();
                    break;
                case "设置期限":
                    this.SetCredence();
                    break;
            }
            // Re-enables the form after any handler. New disables it and can return early on a
            // failed create, so the form would otherwise stay locked.
            this.Enabled = true;
        }

		private void SetCredence()
		{
			// With no selection nothing happens. MultiSelect is false, so index 0 is the only
			// possible selection.
			if (this.listView.SelectedItems.Count <= 0)
				return;
			
			ListViewItem selectItem = this.listView.SelectedItems[0];
			string errMess;
			// Tries a login to the selected account as 管理员 with an empty password, and shows the
			// returned message only when Login returns null.
			if(Common.Global.Request.Login("管理员", "", selectItem.Text, out errMess) == null)
				MessageBox.Show(this, errMess);
		}

        #endregion

        // 接口函数：开始

        #region 接口函数：开始

        public string Address
        {
            set
            {
                m_sWebAddress = value;
                // For example, the value abc makes the status bar read "服务器地址: abc".
                this.statusBar.Text = "服务器地址: " + m_sWebAddress;
            }
            get { return m_sWebAddress; }
        }

        private void LoadAccounts()
        {
            // The list is cleared first, so a failed request leaves it empty rather than stale.
            this.listView.Items.Clear();

            DataSet ds = null;
            try
            {
                // Only WebException and SoapException are caught. In those cases ds stays null and
                // the method returns after showing the message.
                ds = Common.Global.Request.EnumAccount();
            }
            catch (WebException exp)
            {

                MessageBox.Show(this, exp.Message);
            }
            catch (SoapException exp)
            {

                MessageBox.Show(this, exp.Message);
            }

            if (ds == null)
                return;

            DataTable table = ds.Tables["AccountTable"];
            if (table == null)
                return;
            // Sub-items 1 and 2 (administrator and type) are left blank because the table rows
            // don't supply them.
            string[] strs = new string[5];
            foreach (DataRow row in table.Rows)
            {
                strs[0] = row["AccountName"].ToString();
                strs[1] = "";
                strs[2] = "";
                strs[3] = row["CreateAccountDate"].ToString();
                strs[4] = row["Description"].ToString();
                ListViewItem item = new ListViewItem(strs);
                this.listView.Items.Add(item);
            }
        }

        #endregion

        // 接口函数：结束

        // 私有函数：开始

        #region 私有函数：开始

        private void New()
        {
            FormNewAccount frmNew = new FormNewAccount();
            if (frmNew.ShowDialog(this) != DialogResult.OK)
                return;

            // The form stays disabled through the server calls until toolBar_ButtonClick
            // re-enables it.
            this.Enabled = false;

            string errMess;
            if (Common.Global.Request.CreateAccount(
                    frmNew.AccountName, frmNew.AccountType, frmNew.Remark,
                    frmNew.SettleDay, frmNew.SettleMonth, frmNew.StartDate,
                    frmNew.Administrator, frmNew.Password, out errMess) == false)
            {
                MessageBox.Show(errMess);
                return;
            }

            string userID;
            // Logs in as the new account's administrator. The list is refreshed and main info
            // created only when this returns a user ID.
            userID = Common.Global.Request.Login(frmNew.Administrator, frmNew.Password, frmNew.AccountName, out errMess);
            if (userID == null)
                MessageBox.Show(this, errMess);
            else
            {
                // 显示列表
                this.LoadAccounts();
                // Accounts of type 医药总店 skip CreateMainInfo.
                if (frmNew.AccountType != "医药总店")  //医药公司的管理账套不创建
                    this.CreateMainInfo();

                MessageBox.Show(this, "新建账套完成!", "账套管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void Edit()
        {
            FormNewAccount frmEdit = new FormNewAccount();
            frmEdit.Text = "编辑账套";
            if (this.listView.SelectedItems.Count <= 0)
                return;

            ListViewItem selectItem = this.listView.SelectedItems[0];

            // 显示
            frmEdit.AccountName = selectItem.Text;
            // Reads sub-items by column position, matching the header order set in
            // InitializeComponent.
            frmEdit.Administrator = selectItem.SubItems[1].Text;
            frmEdit.AccountType = selectItem.SubItems[2].Text;
            frmEdit.Remark = selectItem.SubItems[4].Text;
            // The password is taken from the item's Tag and written back there on save.
            frmEdit.Password = selectItem.Tag.ToString();
            frmEdit.ConfirmPassword = selectItem.Tag.ToString();

            if (frmEdit.ShowDialog(this) != DialogResult.OK)
                return;

            // 保存编辑
            selectItem.Text = frmEdit.AccountName;
            selectItem.SubItems[1].Text = frmEdit.Administrator;
            selectItem.SubItems[2].Text = frmEdit.AccountType;
            selectItem.SubItems[3].Text = DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss");
            selectItem.SubItems[4].Text = frmEdit.Remark;
            selectItem.Tag = frmEdit.Password;
        }

        private void Remove()
        {
            if (listView.SelectedItems.Count <= 0)
                return;

            ListViewItem selectItem = listView.SelectedItems[0];

            string mess = "　　账套“" + selectItem.Text + "”将要被移除！\n\n" +
                "　　账套移除后，相应的数据库并没有删除。如果要彻底\n删除相应的数据库，请进入数据库管理器。如果要恢复账\n套，使用添加按钮操作。\n\n" +
                "　　真的要移除本账套吗？";
            // Anything but Yes cancels, and the message warns that the database itself is not
            // deleted.
            if (MessageBox.Show(this, mess, "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            string errMess;
            // The row leaves the list only after DeleteAccount reports success.
            if (Common.Global.Request.DeleteAccount(selectItem.Text, out errMess) == true)
                selectItem.Remove();
            else
                MessageBox.Show(this, "移除账套失败。");
        }
        private void Database()
        {
            FormDatabase frmDatabase = new FormDatabase();
            if (frmDatabase.ShowDialog(this) != DialogResult.OK)
                return;
            // Stores the dialog values only when it returns OK, so cancelling keeps the previous
            // settings.
            m_sDatabaseServer = frmDatabase.ServerName;
            m_sDatabaseAccount = frmDatabase.Account;
            m_sDatabasePassword = frmDatabase.Password;
        }

        /// <summary>
        /// 创建所有人相同的权限。
        /// </summary>
        private void SetEveryoneCredence()
        {
            // Any exception from the credence calls stops the remaining calls and is shown in one
            // error box.
            try
            {
                // 创建基础信息权限
                Common.Credence.SetEveryoneFoundationCredence();
                Common.Credence.SetEveryoneProofCredence();

                // 查询、报表、工具列表
                Common.Credence.SetEveryoneListCredence("查询");
                Common.Credence.SetEveryoneListCredence("报表");
                Common.Credence.SetEveryoneListCredence("工具");
            }
            catch (Exception error)
            {
                MessageBox.Show(this, error.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void CreateMainInfo()
        {
            XmlDocument XMLD = new XmlDocument();
            // Reads UserInfo.Xml from the Common.Path.SysData folder, so that folder path must end
            // with a separator.
            XMLD.Load(Common.Path.SysData + "UserInfo.Xml");
            // Wraps the whole document in a 单据组 element before sending it as 门店 foundation data.
            string sData = "<单据组>" + XMLD.OuterXml + "</单据组>";
            string errMess;
            if (Common.Global.Request.FoundationAdd("门店", "", sData, out errMess) == false)
                MessageBox.Show(this, errMess, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion
    }
}
