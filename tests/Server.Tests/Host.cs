using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using Common.localhostBasic;
using Common.localhostDataMaintenance;
using Common.localhostOrder;
using Common.localhostToolService;
using Common.localhostUserManager;
using Xunit;

// The tests share one running server and change its settings: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The running host (scripts/server-start.sh) reached through the client's own proxies. The base
/// URL comes from ERP_SERVER_URL (tests/run.sh), else the default of scripts/settings.sh.
/// </summary>
static class Host
{
	public static string Url
	{
		get
		{
			string s = Environment.GetEnvironmentVariable("ERP_SERVER_URL");
			return string.IsNullOrEmpty(s) ? "http://127.0.0.1:8080/ERPWebService/" : s;
		}
	}

	public static DataMaintenance Maintenance()
	{
		DataMaintenance p = new DataMaintenance();
		p.Url = Url + "DataMaintenance.asmx";
		return p;
	}

	/// <summary>UserManager, Basic, ToolService and Order of one session (shared cookies).</summary>
	public class Session
	{
		public readonly UserManager User = new UserManager();
		public readonly Basic Basic = new Basic();
		public readonly ToolService Tool = new ToolService();
		public readonly Order Order = new Order();

		public Session()
		{
			CookieContainer cookies = new CookieContainer();
			// the proxy's own spelling of the page (userManager.asmx)
			User.Url = Url + new Uri(User.Url).Segments[2];
			Basic.Url = Url + "Basic.asmx";
			Tool.Url = Url + "ToolService.asmx";
			Order.Url = Url + "Order.asmx";
			User.CookieContainer = Basic.CookieContainer = Tool.CookieContainer = Order.CookieContainer = cookies;
		}

		public object Scalar(string sql)
		{
			string err;
			DataSet ds = Tool.ExcuteSqlQuery(sql, out err);
			Assert.True(ds != null, err);
			return ds.Tables[0].Rows.Count == 0 ? null : ds.Tables[0].Rows[0][0];
		}

		public decimal Sum(string sql)
		{
			object o = Scalar(sql);
			return o == null || o == DBNull.Value ? 0 : Convert.ToDecimal(o);
		}

		// Made and audited in one call, as Request.ProofNewAudit does.
		public void NewAudit(string xml)
		{
			string err;
			Assert.True(Order.NewSettleProof(xml, out err), err);
		}
	}

	/// <summary>A new account set name, unique across runs (account databases outlive a run).</summary>
	public static string NewAccountName(string prefix)
	{
		return prefix + DateTime.Now.ToString("MMddHHmmss") + Guid.NewGuid().ToString("N").Substring(0, 4);
	}

	public static readonly DateTime BeginDate = new DateTime(2026, 3, 10);

	public static void CreateAccount(string name, string admin, string pwd)
	{
		string err;
		bool ok = Maintenance().CreateAccount(name, "医药门店", "测试账套", 25, 12, BeginDate, admin, pwd, out err);
		Assert.True(ok, err);
		Assert.Equal("", err);
	}

	public static bool Listed(string name)
	{
		DataSet ds = Maintenance().EnumAccount();
		Assert.NotNull(ds);
		return ds.Tables["AccountTable"].Select("AccountName='" + name.Replace("'", "''") + "'").Length == 1;
	}

	/// <summary>Stops and starts the server side with the project's scripts.</summary>
	public static void Restart()
	{
		Script("server-stop.sh");
		Script("server-start.sh");
	}

	static void Script(string name)
	{
		string dir = AppDomain.CurrentDomain.BaseDirectory;
		while (dir != null && !File.Exists(Path.Combine(dir, "scripts", name)))
			dir = Path.GetDirectoryName(dir.TrimEnd('/', '\\'));
		Assert.NotNull(dir);
		ProcessStartInfo psi = new ProcessStartInfo("bash", "scripts/" + name);
		psi.WorkingDirectory = dir;
		psi.UseShellExecute = false;
		Process p = Process.Start(psi);
		p.WaitForExit();
		Assert.Equal(0, p.ExitCode);
	}
}
