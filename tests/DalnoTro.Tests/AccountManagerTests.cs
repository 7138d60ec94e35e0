/*
 * Drives the account-set manager's own forms against a live server. Each test queues the dialogs
 * it expects in a Driver, starts the Driver's timer, and then makes the blocking call: Main,
 * ShowDialog, or a private handler such as New, Remove or Database. The modal loop of that call
 * keeps the timer ticking, so the timer answers each dialog in turn. Controls and handlers are
 * private, so they are reached by name through Field, Call and Set. Results are checked on the
 * form and again directly through Common.Global.Request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using DalnoTro;

// A1–A4: DalnoTro.exe's own code paths against the running server (ERP_SERVER_URL, set by
// tests/run.sh from scripts/settings.sh). Its dialogs are answered by a timer on the test thread.
public class AccountManagerTests
{
	/// <summary>
	/// Includes static and non-public members. If a name matches nothing, GetField or GetMethod
	/// returns null and the following GetValue or Invoke throws NullReferenceException, so a
	/// renamed control fails at run time.
	/// </summary>
	const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

	static object Field(object o, string name) { return o.GetType().GetField(name, Any).GetValue(o); }
	/// <summary>
	/// Invokes with no arguments, so only parameterless methods can be called this way.
	/// </summary>
	static void Call(object o, string name) { o.GetType().GetMethod(name, Any).Invoke(o, null); }
	static void Set(Form f, string box, string text) { ((Control)Field(f, box)).Text = text; }
	static void Click(Form f) { ((Button)Field(f, "buttonOK")).PerformClick(); }
	/// <summary>
	/// Returns item texts in list order; A1 compares this order with the server's row order.
	/// </summary>
	static string[] Names(Form main) { return ((ListView)Field(main, "listView")).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray(); }

	/// <summary>
	/// Read once, when the class is first used; the fallback applies only when the variable is
	/// unset.
	/// </summary>
	static readonly string Url = ServerUrl();

	// The program's Data\ folder is beside its exe; in the test host that is this test's output folder.
	static AccountManagerTests()
	{
		// Ends with a separator because paths are built by plain concatenation, as SysData is on
		// the next lines.
		string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data") + Path.DirectorySeparatorChar;
		// These are static fields, hence the null target.
		typeof(Common.Path).GetField("Data").SetValue(null, data);
		typeof(Common.Path).GetField("SysData").SetValue(null, data + "Sys" + Path.DirectorySeparatorChar);
	}

	static string ServerUrl()
	{
		return Environment.GetEnvironmentVariable("ERP_SERVER_URL") ?? "http://127.0.0.1:8080/ERPWebService/";
	}

	/// <summary>Answers the program's dialogs in order; message boxes are recorded in Messages.</summary>
	class Driver : IDisposable
	{
		/// <summary>
		/// Each step holds a form type name, a readiness test and an action. Steps run strictly
		/// first in, first out. A step fires only when the topmost visible form matches the head,
		/// so a dialog that never appears stalls every later step and Done fails.
		/// </summary>
		readonly Queue<Tuple<string, Func<Form, bool>, Action<Form>>> m_steps = new Queue<Tuple<string, Func<Form, bool>, Action<Form>>>();
		/// <summary>
		/// A Windows Forms timer ticks on the UI thread's message loop, so it keeps running inside
		/// the ShowDialog and message-box loops that block the test.
		/// </summary>
		readonly Timer m_timer = new Timer();
		/// <summary>
		/// The deadline counts from construction, not from Start.
		/// </summary>
		readonly DateTime m_end = DateTime.Now.AddSeconds(60);
		/// <summary>
		/// Filled from every visible message box, whether or not a step answers it.
		/// </summary>
		public readonly List<string> Messages = new List<string>();

		/// <summary>
		/// With no readiness test the step is always ready; returning this lets steps be chained.
		/// </summary>
		public Driver On(string type, Action<Form> act, Func<Form, bool> ready = null) { m_steps.Enqueue(Tuple.Create(type, ready ?? (f => true), act)); return this; }
		/// <summary>
		/// Setting DialogResult on a modal form closes it, which answers the box with r.
		/// </summary>
		public Driver Answer(DialogResult r) { return On("MessageBoxForm", f => f.DialogResult = r); }

		public Driver Start()
		{
			m_timer.Interval = 200;
			m_timer.Tick += delegate { Tick(); };
			m_timer.Start();
			return this;
		}

		void Tick()
		{
			Form[] forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray();
			// Mono's finalizer of an undisposed dialog lays out its disposed owner and kills the test host
			foreach (Form f in forms)
				GC.SuppressFinalize(f);
			// The same box stays open over several ticks, so each text is kept once; two boxes
			// with equal text also count once.
			foreach (Form f in forms.Where(f => f.GetType().Name == "MessageBoxForm"))
				if (!Messages.Contains((string)Field(f, "msgbox_text")))
					Messages.Add((string)Field(f, "msgbox_text"));
			// Closing every form makes the blocked modal call return, so Done can report the
			// unreached steps instead of the test hanging.
			if (DateTime.Now > m_end)
			{
				foreach (Form f in forms) f.Close();
				return;
			}
			// Messages are still recorded after the last step has run.
			if (m_steps.Count == 0)
				return;
			// only the topmost window is answered; posted, so that the timer can tick again in a dialog the step opens
			Form form = forms.LastOrDefault();
			// The readiness test lets a step wait for state, e.g. A1 waits until Address is set.
			if (form != null && form.GetType().Name == m_steps.Peek().Item1 && m_steps.Peek().Item2(form))
				form.BeginInvoke(m_steps.Dequeue().Item3, form);
		}

		public void Dispose()
		{
			// Stops the ticks; each using block ends here once the modal call has returned.
			m_timer.Dispose();
		}

		public void Done()
		{
			// The message lists the box texts seen, showing where the flow stopped.
			Assert.True(m_steps.Count == 0, "dialog not reached after: " + string.Join(" / ", Messages));
		}
	}

	// As Main: the main window, then the login dialog, then the list.
	static FormMain Open()
	{
		FormMain main = new FormMain();
		main.Show();
		// Fills the server box with Url and presses OK; the timer is disposed when ShowDialog
		// returns.
		using (new Driver().On("FormAdminLogin", f => { Set(f, "textBoxServer", Url); Click(f); }).Start())
			Assert.Equal(DialogResult.OK, new FormAdminLogin().ShowDialog(main));
		// The test does not run Main, so Address is set by hand before the private LoadAccounts is
		// invoked.
		main.Address = Url;
		Call(main, "LoadAccounts");
		return main;
	}

	[Fact]
	public void A1_AdminLoginRefusesADeadServerAndListsTheAccountSets()
	{
		string[] shown = null;
		string status = null;
		// Port 1 gives a dead server. Its one message box is answered, the login dialog appears
		// again with the real Url, and the last step waits for Address before reading the list and
		// closing the form so that Main returns.
		Driver d = new Driver()
			.On("FormAdminLogin", f => { Set(f, "textBoxServer", "http://127.0.0.1:1/ERPWebService/"); Click(f); })
			.Answer(DialogResult.OK)
			.On("FormAdminLogin", f => { Set(f, "textBoxServer", Url); Click(f); })
			.On("FormMain", f => { shown = Names(f); status = ((StatusBar)Field(f, "statusBar")).Text; f.Close(); }, f => ((FormMain)f).Address != null);
		using (d.Start())
			typeof(FormMain).GetMethod("Main", Any).Invoke(null, null);
		d.Done();

		// Only the dead-server box may have appeared.
		Assert.Single(d.Messages);
		Assert.Equal("服务器地址: " + Url, status);
		DataSet ds = Common.Global.Request.EnumAccount();
		Assert.Equal(ds.Tables["AccountTable"].Rows.Cast<DataRow>().Select(r => r["AccountName"].ToString()), shown);
	}

	[Fact]
	public void A2_NewMakesAnAccountSetWithItsFirstStoreAndRefusesADifferentConfirmation()
	{
		// The name is DT plus hours, minutes, seconds and milliseconds, e.g. DT143005123.
		string name = "DT" + DateTime.Now.ToString("HHmmssfff");
		FormMain main = Open();
		// The first OK has p1 and p2, which differ, so an error box appears and the same dialog
		// stays open. Fixing the confirmation gives the success box.
		Driver d = new Driver()
			.On("FormNewAccount", f => { FormNewAccount n = (FormNewAccount)f; n.AccountName = name; n.Password = "p1"; n.ConfirmPassword = "p2"; Click(f); })
			.Answer(DialogResult.OK)
			.On("FormNewAccount", f => { ((FormNewAccount)f).ConfirmPassword = "p1"; Click(f); })
			.Answer(DialogResult.OK);
		using (d.Start())
			Call(main, "New");
		d.Done();
		string[] shown = Names(main);
		main.Close();

		Assert.Equal(new[] { "两次输入的口令不一致!", "新建账套完成!" }, d.Messages);
		Assert.Contains(name, shown);
		// Jalrerix logs in to it, and finds the store from Sys\UserInfo.Xml.
		Common.Request client = new Common.Request(Url);
		string err;
		Assert.NotNull(client.Login("管理员", "p1", name, out err));
		string store = client.FoundationLoad("门店", "001", out err);
		// Deleted before the last assertion, so a store mismatch does not leave the account set
		// behind.
		Common.Global.Request.DeleteAccount(name, out err);
		Assert.Contains("本店", store);
	}

	[Fact]
	public void A3_RemoveTakesTheAccountSetOffTheList()
	{
		string name = "DT" + DateTime.Now.ToString("HHmmssfff");
		FormMain main = Open();
		string err;
		// Created directly on the server with the first template name, so this test does not
		// depend on the New dialog.
		Assert.True(Common.Global.Request.CreateAccount(name, Common.Global.Request.EnumAccountTemplateName().Split(',')[0], "", 31, 12, DateTime.Today, "管理员", "", out err), err);
		Call(main, "LoadAccounts");
		ListView list = (ListView)Field(main, "listView");
		// First throws if the new set is not listed.
		list.Items.Cast<ListViewItem>().First(i => i.Text == name).Selected = true;

		// Only one confirmation box is expected, answered Yes.
		Driver d = new Driver().Answer(DialogResult.Yes);
		using (d.Start())
			Call(main, "Remove");
		d.Done();
		string[] shown = Names(main);
		main.Close();

		Assert.DoesNotContain(name, shown);
		Assert.DoesNotContain(name, Common.Global.Request.EnumAccount().Tables["AccountTable"].Rows.Cast<DataRow>().Select(r => r["AccountName"].ToString()));
	}

	[Fact]
	public void A4_DatabaseShowsAndChangesTheSettingsAndRefusesAServerItCannotReach()
	{
		FormMain main = Open();
		string server, user, pwd, err;
		Assert.True(Common.Global.Request.GetDataServerInfo(out server, out user, out pwd, out err), err);
		// Differs from server as text, so the test can tell that the new value was saved.
		string other = server.Replace("127.0.0.1", "localhost");
		string shown = null;
		try
		{
			// The first value uses port 1 on the same host, so the connection is refused and an
			// error box appears before the valid value is entered.
			Driver d = new Driver()
				.On("FormDatabase", f => { shown = ((FormDatabase)f).ServerName; Set(f, "textBoxServer", "127.0.0.1,1"); Click(f); })
				.Answer(DialogResult.OK)
				.On("FormDatabase", f => { Set(f, "textBoxServer", other); Click(f); });
			using (d.Start())
				Call(main, "Database");
			d.Done();

			Assert.Equal(server, shown);
			Assert.Single(d.Messages);
			Assert.StartsWith("无法连接数据库服务器", d.Messages[0]);
			Assert.Equal(other, Field(main, "m_sDatabaseServer"));
			string now, u, p;
			Common.Global.Request.GetDataServerInfo(out now, out u, out p, out err);
			Assert.Equal(other, now);
		}
		finally
		{
			main.Close();
			// Restores the server's settings even when an assertion fails, because later tests use
			// the same server.
			Common.Global.Request.SetDataServerInfo(server, user, pwd, out err);
		}
	}
}
