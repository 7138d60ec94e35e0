/*
 * Exercises the web service's account-set maintenance and user login. Each test makes its own
 * account set under a name from Host.NewAccountName, so no two tests share rows. A Host.Session is
 * used through User for login and Hello, and after login through Basic and Tool. Failures come
 * back as null or false, with the reason in the out string, and the tests compare that reason word
 * for word.
 */
using System;
using System.Data;
using System.Xml;
using Xunit;

// The server's first start and the DataMaintenance jobs (the account-set manager's calls).
public class DataMaintenanceTests
{
	[Fact]
	public void ErpNetIsCreatedAtFirstStartAndFoundAfterRestart()
	{
		string name = Host.NewAccountName("重启");
		Host.CreateAccount(name, "管理员", "");
		Host.Session s = new Host.Session();
		string err;
		Assert.NotNull(s.User.UserLogin("管理员", "", name, out err));
		Host.Restart();
		// a new process: the session is gone
		Assert.Null(s.User.Hello(out err));
		Assert.Equal("登录超时或没有成功登录", err);
		// the restart finds ERP_NET and its accounts: the list comes from the database again
		DataSet ds = Host.Maintenance().EnumAccount();
		Assert.NotNull(ds.Tables["ChainAccount"]);
		Assert.True(Host.Listed(name));
	}

	[Fact]
	public void AdminLoginAndCheckDogRunInTrialMode()
	{
		string err;
		Assert.True(Host.Maintenance().AdminLogin(out err));
		// Success sets err to an empty string, not null.
		Assert.Equal("", err);
		Assert.True(Host.Maintenance().CheckDog());
	}

	[Fact]
	public void EnumAccountTemplateNameNamesTheAccountTypes()
	{
		string types = Host.Maintenance().EnumAccountTemplateName();
		Assert.Contains("医药门店", types);
		Assert.Contains("医药总店", types);
	}

	[Fact]
	public void CreateAccountMakesItsDatabaseSystemRowsAndAdmin()
	{
		string name = Host.NewAccountName("新建");
		Host.CreateAccount(name, "管理员", "pw1");
		Assert.True(Host.Listed(name));

		Host.Session s = new Host.Session();
		string err;
		Assert.NotNull(s.User.UserLogin("管理员", "pw1", name, out err));
		// The query runs in the database of the account the session logged in to.
		DataSet ds = s.Tool.ExcuteSqlQuery("select * from [系统信息]", out err);
		Assert.Equal("", err);
		DataRow info = ds.Tables[0].Rows[0];
		Assert.Equal("医药门店", info["账套类型"]);
		// Assert.Equal here compares as object, so the column must come back as a boxed Int32; a
		// long or bool 0 would fail.
		Assert.Equal(0, info["禁止写入"]);
		DataRow state = s.Tool.ExcuteSqlQuery("select * from [系统状态]", out err).Tables[0].Rows[0];
		// The same 25 and 12 that the duplicate-name test passes to CreateAccount.
		Assert.Equal(25, state["月结日期"]);
		Assert.Equal(12, state["年结月份"]);
		// One day before the begin date, e.g. a begin date on the 1st gives the last day of the
		// previous month.
		Assert.Equal(Host.BeginDate.AddDays(-1), state["最近结账日"]);
		DataTable users = s.Tool.ExcuteSqlQuery("select * from [用户]", out err).Tables[0];
		Assert.Equal(1, users.Rows.Count);
		Assert.Equal(0, users.Rows[0]["职员ID"]);
		// every table and view of the account script is there
		DataTable objects = s.Tool.ExcuteSqlQuery("select table_name from information_schema.tables where table_schema=database()", out err).Tables[0];
		// The failure message shows the actual count.
		Assert.True(objects.Rows.Count >= 55, objects.Rows.Count.ToString());
	}

	[Fact]
	public void CreateAccountRefusesANameThatExists()
	{
		string name = Host.NewAccountName("重名");
		Host.CreateAccount(name, "管理员", "");
		string err;
		Assert.False(Host.Maintenance().CreateAccount(name, "医药门店", "", 25, 12, Host.BeginDate, "管理员", "", out err));
		Assert.Equal("账套已经存在", err);
	}

	[Fact]
	public void DeleteAccountRemovesItFromTheList()
	{
		string name = Host.NewAccountName("移除");
		Host.CreateAccount(name, "管理员", "");
		string err;
		Assert.True(Host.Maintenance().DeleteAccount(name, out err), err);
		Assert.False(Host.Listed(name));
		// A second delete of the same name fails with the not-exists reason.
		Assert.False(Host.Maintenance().DeleteAccount(name, out err));
		Assert.Equal("账套不存在", err);
	}

	[Fact]
	public void DataServerInfoIsReadCheckedAndChanged()
	{
		Common.localhostDataMaintenance.DataMaintenance dm = Host.Maintenance();
		string server, user, pwd, err;
		Assert.True(dm.GetDataServerInfo(out server, out user, out pwd, out err));
		Assert.StartsWith("127.0.0.1,", server);
		Assert.True(dm.CheckDataServerInfo(out err), err);
		try
		{
			// a server that does not answer is refused by the check, and no accounts are listed
			Assert.True(dm.SetDataServerInfo("127.0.0.1,1", user, pwd, out err), err);
			string s2, u2, p2;
			dm.GetDataServerInfo(out s2, out u2, out p2, out err);
			Assert.Equal("127.0.0.1,1", s2);
			Assert.False(dm.CheckDataServerInfo(out err));
			Assert.NotEqual("", err);
			Assert.Null(dm.EnumAccount());
		}
		finally
		{
			// Asserted, so a failed restore is reported rather than breaking later tests silently.
			Assert.True(dm.SetDataServerInfo(server, user, pwd, out err), err);
		}
		Assert.True(dm.CheckDataServerInfo(out err), err);
		Assert.NotNull(dm.EnumAccount());
	}
}

// UserManager: login to a new account, the session, and the trial limits.
public class UserManagerTests
{
	[Fact]
	public void AdminLogsInAndHelloAnswersTheLoginDay()
	{
		string name = Host.NewAccountName("登录");
		Host.CreateAccount(name, "管理员", "pw2");
		Host.Session s = new Host.Session();
		string err;
		string xml = s.User.UserLogin("管理员", "pw2", name, out err);
		Assert.Equal("", err);
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(xml);
		XmlElement root = doc.DocumentElement;
		Assert.Equal("登录", root.Name);
		Assert.Equal("", root.GetAttribute("职员编号"));
		Assert.Equal("2026-03-10", root.GetAttribute("登录日期"));
		Assert.Equal("__Probation__", root.GetAttribute("版本标识"));
		// A GUID in its hyphenated form has 32 hex digits and 4 hyphens.
		Assert.Equal(36, root.GetAttribute("GUID").Length);
		// Hello returns the same login day as the 登录日期 attribute.
		Assert.Equal("2026-03-10", s.User.Hello(out err));
	}

	[Fact]
	public void WrongPasswordAndMissingLoginAreRefused()
	{
		string name = Host.NewAccountName("口令");
		Host.CreateAccount(name, "管理员", "right");
		Host.Session s = new Host.Session();
		string err;
		Assert.Null(s.User.UserLogin("管理员", "wrong", name, out err));
		Assert.Equal("用户名或口令错误", err);
		Assert.Null(s.User.Hello(out err));
		Assert.Equal("登录超时或没有成功登录", err);
		// The suffix makes a name that does not exist.
		Assert.Null(s.User.UserLogin("管理员", "right", name + "无", out err));
		Assert.Equal("账套不存在", err);
	}

	[Fact]
	public void TrialModeAllowsThreeUsers()
	{
		string name = Host.NewAccountName("限额");
		Host.CreateAccount(name, "管理员", "");
		Host.Session s = new Host.Session();
		string err;
		Assert.NotNull(s.User.UserLogin("管理员", "", name, out err));
		for (int i = 1; i <= 3; i++)
		{
			Assert.True(s.Basic.Add("职员", "", "<单据组><项 编号=\"E" + i + "\" 名称=\"职员" + i + "\" 子类=\"\"/></单据组>", out err), err);
		}
		Assert.True(s.Basic.AddUser("E1", "u1", "p1", out err), err);
		Assert.True(s.Basic.AddUser("E2", "u2", "p2", out err), err);
		// Counting the admin, u1 and u2 make three users, so the user for E3 is refused.
		Assert.False(s.Basic.AddUser("E3", "u3", "p3", out err));
		Assert.Equal("用户数已达限额!", err);
		// a user of the account logs in with the staff number
		Host.Session s2 = new Host.Session();
		string xml = s2.User.UserLogin("u2", "p2", name, out err);
		Assert.Contains("职员编号=\"E2\"", xml);
	}
}
