using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Client.Tests
{
	// Against the running server (tests/run.sh starts it; ERP_SERVER_URL from scripts/settings.sh).
	[Collection(Program.Collection)]
	public class StartupTests
	{
		static readonly string Url = Environment.GetEnvironmentVariable("ERP_SERVER_URL") ?? "http://127.0.0.1:8080/ERPWebService/";
		const string Account = "c1test";
		const string Admin = "admin";
		const string Password = "c1pwd";

		// The account set the test logs in to, made as DalnoTro makes it (DataMaintenance.CreateAccount).
		static void CreateAccount()
		{
			string sError;
			Request request = new Request(Url);
			if (!request.CreateAccount(Account, "医药门店", "C1", 25, 12, DateTime.Today, Admin, Password, out sError))
				Assert.Equal("账套已经存在", sError);
		}

		static object Field(object o, string name)
		{
			return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		static void Call(object o, string name, params object[] args)
		{
			o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
		}

		[Fact]
		public void 登录后主窗口显示桌面树和状态栏()
		{
			ClientFolder.Use();
			CreateAccount();
			// As Entry.Main: the main form comes from XControls.dll in the program folder.
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			MethodInfo load = typeof(Jalrerix.Entry).GetMethod("LoadMainForm", BindingFlags.NonPublic | BindingFlags.Static);
			IAppStartupForm form = (IAppStartupForm)load.Invoke(null, null);
			Global.MainForm = form.Form;
			try
			{
				Run(form);
			}
			finally
			{
				// No exit prompt; the form stays undisposed, as the folder panel is shared by every tree.
				Global.SystemFlag = false;
				form.Form.Hide();
			}
		}

		static void Run(IAppStartupForm form)
		{
			// The login dialog's values, as Global.Login hands them on.
			string sError;
			Assert.False(Global.Login(Url, Account, Admin, "wrong", out sError));
			Assert.Equal("用户名或口令错误", sError);
			Assert.True(Global.Login(Url, Account, Admin, Password, out sError), sError);
			Assert.True(form.Init());

			TreeView tree = (TreeView)Field(form, "treeView");
			TreeNode root = tree.Nodes[0];
			Assert.Equal("桌面", root.Text);
			// The administrator has no employee number: proofs, queries and reports are left out.
			Assert.Equal(new[] { "基础信息", "其它" }, Array.ConvertAll(Nodes(root), n => n.Text));
			Assert.Equal(7, root.Nodes[0].Nodes.Count);
			Assert.Equal("服务器：" + Url, ((StatusBarPanel)Field(form, "statusBarPanelURL")).Text);
			Assert.Equal("账套：" + Account, ((StatusBarPanel)Field(form, "statusBarPanelAccount")).Text);
			Assert.Equal("操作员：" + Admin, ((StatusBarPanel)Field(form, "statusBarPanelUser")).Text);

			form.Form.Show();
			Application.DoEvents();

			// Keep-alive: a lost session makes Hello fail; the stored login is used again.
			Global.InitRequest(Url);
			Assert.Null(Global.Request.Hello(out sError));
			Assert.True(Global.ReLogin(out sError), sError);
			Call(form, "timer_Tick", null, EventArgs.Empty);
			Assert.NotNull(Global.Request.Hello(out sError));

			// 退出 saves the layout into the local settings file.
			Call(form, "FrmMainClose");
			XmlDocument saved = new XmlDocument();
			saved.Load(Common.Path.SysData + "临时设置.xml");
			Assert.NotNull(saved.SelectSingleNode("//主窗口横分隔/@比率"));
			Assert.NotNull(saved.SelectSingleNode("//窗口[@类='XControls.FormStartup']/@宽"));
		}

		static TreeNode[] Nodes(TreeNode node)
		{
			TreeNode[] nodes = new TreeNode[node.Nodes.Count];
			node.Nodes.CopyTo(nodes, 0);
			return nodes;
		}
	}
}
