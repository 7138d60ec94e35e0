using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using Xunit;

namespace Client.Tests
{
	// The client as a user runs it: the main window from XControls.dll (Entry), logged in with the
	// login dialog's values (Global.Login), Init, and its desktop tree.
	static class Program
	{
		public static readonly string Url = Environment.GetEnvironmentVariable("ERP_SERVER_URL") ?? "http://127.0.0.1:8080/ERPWebService/";
		public const string Collection = "客户端";
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

		public static object Field(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, Any | BindingFlags.DeclaredOnly);
				if (f != null) return f.GetValue(o);
			}
			throw new MissingFieldException(o.GetType().Name, name);
		}

		public static object Call(object o, string name, params object[] args)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				MethodInfo m = t.GetMethods(Any | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
				if (m != null) return m.Invoke(o, args);
			}
			throw new MissingMethodException(o.GetType().Name, name);
		}

		// An account set of the test area's own, made as DalnoTro makes it. A 医药总店's operators
		// read the server's query list itself (a 医药门店 reads B_<QueryFile>).
		public static void CreateAccount(string account, string admin, string password)
		{
			string sError;
			if (!new Request(Url).CreateAccount(account, "医药总店", account, 25, 12, DateTime.Today, admin, password, out sError))
				Assert.Equal("账套已经存在", sError);
		}

		static IAppStartupForm m_Main;
		public static List<string> InitMessages;

		// Logs in as the user and builds the main window's tree (FormStartup.Init), as Entry.Main does.
		public static IAppStartupForm LogIn(string account, string user, string password)
		{
			ClientFolder.Use();
			if (m_Main == null)
			{
				Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
				MethodInfo load = typeof(Jalrerix.Entry).GetMethod("LoadMainForm", BindingFlags.NonPublic | BindingFlags.Static);
				m_Main = (IAppStartupForm)load.Invoke(null, null);
				Global.MainForm = m_Main.Form;
			}
			string sError;
			Assert.True(Global.Login(Url, account, user, password, out sError), sError);
			// The nodes of parts not yet there say so in message boxes: they are answered and kept.
			using (Dialogs d = new Dialogs().AnswerAny())
			{
				Assert.True(m_Main.Init());
				InitMessages = d.Messages;
			}
			// No exit prompt when the test host ends
			Global.SystemFlag = false;
			m_Main.Form.Show();
			Application.DoEvents();
			return m_Main;
		}

		public static TreeView Tree
		{
			get { return (TreeView)Field(m_Main, "treeView"); }
		}

		// A node of the desktop tree by its titles below 桌面; null when the user does not have it.
		public static TreeNode Node(params string[] titles)
		{
			TreeNode node = Tree.Nodes[0];
			foreach (string title in titles)
			{
				node = node.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == title);
				if (node == null) return null;
			}
			return node;
		}

		// Selects the node as a click does; returns the panel shown on the right.
		public static Control Select(TreeNode node)
		{
			Tree.SelectedNode = null;
			Tree.SelectedNode = node;
			Application.DoEvents();
			return (Control)Field(m_Main, "m_Panel");
		}

		// 刷新 in the main menu.
		public static void Refresh()
		{
			Call(m_Main, "menuItemRefresh_Click", null, EventArgs.Empty);
		}
	}

	// Every test class is in this one collection, run on one thread. After its last test the windows
	// still open are disposed there and what waits to be finalized is finalized, while their thread
	// runs: left to Mono, its finalizer thread would do both as it unloads the test AppDomain.
	[CollectionDefinition(Program.Collection)]
	public class ClientWindows : ICollectionFixture<ClientWindows>, IDisposable
	{
		public void Dispose()
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
				f.Dispose();
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}
	}

	// Answers the program's modal windows in order from a timer on the test thread: each step waits
	// until a window of its type is on top, then runs on it. Message boxes' texts are kept in Messages.
	class Dialogs : IDisposable
	{
		readonly Queue<Tuple<string, Action<Form>>> m_Steps = new Queue<Tuple<string, Action<Form>>>();
		readonly Timer m_Timer = new Timer();
		readonly DateTime m_End = DateTime.Now.AddSeconds(30);
		public readonly List<string> Messages = new List<string>();

		public Dialogs On(string type, Action<Form> act) { m_Steps.Enqueue(Tuple.Create(type, act)); return this; }
		public Dialogs Answer(DialogResult r) { return On("MessageBoxForm", f => f.DialogResult = r); }
		// Any message box with no step of its own is answered OK.
		public Dialogs AnswerAny() { m_bAnyMessage = true; return this; }
		bool m_bAnyMessage;
		public bool Expired;

		public Dialogs()
		{
			m_Timer.Interval = 150;
			m_Timer.Tick += delegate { Tick(); };
			m_Timer.Start();
		}

		void Tick()
		{
			Form[] forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray();
			// Mono's finalizer of an undisposed dialog lays out its disposed owner and kills the test host
			foreach (Form f in forms)
				GC.SuppressFinalize(f);
			foreach (Form f in forms.Where(f => f.GetType().Name == "MessageBoxForm"))
				if (!Messages.Contains((string)Program.Field(f, "msgbox_text")))
					Messages.Add((string)Program.Field(f, "msgbox_text"));
			Form form = forms.LastOrDefault(f => f.Modal);
			// The trial's expiry check (XFormProof.CheckLoginDate) and what fails after it (its
			// request has no address) are answered OK; the caller logs in again (Expired).
			if (form != null && form.GetType().Name == "MessageBoxForm" && (Expired || ((string)Program.Field(form, "msgbox_text")).StartsWith("本系统超过了使用期限")))
			{
				Expired = true;
				form.DialogResult = DialogResult.OK;
				return;
			}
			if (form != null && (DateTime.Now > m_End || m_Error != null))
			{
				// given up: the dialogs are left without saving
				if (form.GetType().Name == "MessageBoxForm") form.DialogResult = DialogResult.No;
				else form.Hide();
				return;
			}
			if (m_bAnyMessage && form != null && form.GetType().Name == "MessageBoxForm" && (m_Steps.Count == 0 || m_Steps.Peek().Item1 != "MessageBoxForm"))
			{
				form.DialogResult = DialogResult.OK;
				return;
			}
			if (m_Steps.Count == 0)
				return;
			// posted, so that the timer ticks again in a dialog the step opens; not on a form whose
			// step has not returned yet (a user's next step waits until the command that opened the
			// dialog is done, e.g. 保存's reset of the form after its message box)
			if (form != null && form.GetType().Name == m_Steps.Peek().Item1 && !m_Busy.Contains(form))
			{
				Action<Form> act = m_Steps.Dequeue().Item2;
				form.BeginInvoke((Action)delegate
				{
					m_Busy.Add(form);
					try { act(form); }
					catch (Exception e) { m_Error = e; }
					finally { m_Busy.Remove(form); }
				});
			}
		}

		Exception m_Error;
		readonly HashSet<Form> m_Busy = new HashSet<Form>();

		public void Dispose()
		{
			m_Timer.Dispose();
		}

		public void Done()
		{
			if (m_Error != null) throw new Exception("in a dialog: " + m_Error.InnerException?.Message, m_Error);
			Assert.True(m_Steps.Count == 0, "dialog not reached after: " + string.Join(" / ", Messages));
		}
	}
}
