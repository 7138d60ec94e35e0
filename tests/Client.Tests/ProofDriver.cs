using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using XControls;
using Xunit;

namespace Client.Tests
{
	/// <summary>
	/// Drives proof types as the program joins them: the main window's desktop tree (the 单据 node,
	/// NodeProof) → XDirProof → the form from the template's DLL/Class → the server. Modal windows
	/// (the proof form, its row form, pickers, message boxes) are answered by a timer on the test
	/// thread, one queued step per window; a step may open the next window and go on when it closes.
	/// The trial version's expiry check (XFormProof.CheckLoginDate) stays in force: when its message
	/// shows, it is closed, the login is made again and the action is run again.
	/// </summary>
	class ProofDriver
	{
		public static readonly string Url = Environment.GetEnvironmentVariable("ERP_SERVER_URL") ?? "http://127.0.0.1:8080/ERPWebService/";
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
		const string Expiry = "本系统超过了使用期限";

		readonly string m_sAccount, m_sUser, m_sPassword;
		readonly FormStartup m_Main;
		TreeNode m_Node;
		readonly Queue<KeyValuePair<string, Action<Form>>> m_Steps = new Queue<KeyValuePair<string, Action<Form>>>();
		/// <summary>Texts of the message boxes shown while the last action ran.</summary>
		public readonly List<string> Messages = new List<string>();
		bool m_bExpired;
		Exception m_Error;
		bool m_bAnswerAll;

		#region 账套, 职员, 操作员和权限
		/// <summary>
		/// The account set of a test area (made as DalnoTro makes it, administrator admin), the 岗位 and
		/// 职员 records the pickers show, the operator login of the first 职员 and its 单据 rights for
		/// the given proof names; then the main window, logged in as that operator.
		/// 职员 records: "编号 名称 部门 岗位编号", e.g. "P01 张三 质管部 01".
		/// </summary>
		public ProofDriver(string sAccount, string[] posts, string[] employees, string[] proofs)
		{
			ClientFolder.Use();
			m_sAccount = sAccount;
			string sError;
			Request admin = new Request(Url);
			if (!admin.CreateAccount(sAccount, "医药总店", sAccount, 25, 12, DateTime.Today, "admin", "admin", out sError))
				Assert.Equal("账套已经存在", sError);
			Assert.NotNull(admin.Login("admin", "admin", sAccount, out sError));
			// As the 岗位 and 职员 forms save them (FormPostEdit, FormEmployee); kept across runs.
			foreach (string s in posts)
			{
				string[] v = s.Split(' ');
				Added(admin.FoundationAdd("岗位", "", "<单据组><项 编号='" + v[0] + "' 子类='' 名称='" + v[1] + "' 禁止='N'/></单据组>", out sError), sError);
			}
			foreach (string s in employees)
			{
				string[] v = s.Split(' ');
				Added(admin.FoundationAdd("职员", "", "<单据组><项 编号='" + v[0] + "' 子类='' 名称='" + v[1] + "' 部门='" + v[2] + "' 岗位编号='" + v[3]
					+ "' 性别='男' 出生='1970-01-01' 工作时间='1990-07-01' 职务='组长' 职称='药师' 禁止='N'/></单据组>", out sError), sError);
			}
			string sOperator = employees[0].Split(' ')[0];
			m_sUser = sOperator.ToLower();
			m_sPassword = sOperator + "pwd";
			Added(admin.AddUser(sOperator, m_sUser, m_sPassword, out sError), sError);
			// The 单据 rights XDirProof reads (GetNameUserCredence: 查看 新建 审核 红冲).
			string sRights = "<权限组>";
			foreach (string sProof in proofs)
				sRights += "<项 名称='" + sProof + "'><职员 编号='" + sOperator + "' 查看='Y' 新建='Y' 审核='Y' 红冲='Y'/></项>";
			Assert.True(admin.SaveNameCredence("单据", sRights + "</权限组>", out sError), sError);

			// As Entry.Main: the main window from XControls.dll, the login, Init.
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			MethodInfo load = typeof(Jalrerix.Entry).GetMethod("LoadMainForm", Any);
			m_Main = (FormStartup)((IAppStartupForm)load.Invoke(null, null)).Form;
			Global.MainForm = m_Main;
			// The main window's other nodes (查询, 报表) may show their own errors: they are closed.
			m_bAnswerAll = true;
			Run(() =>
			{
				Assert.True(Global.Login(Url, sAccount, m_sUser, m_sPassword, out sError), sError);
				Assert.True(((IAppStartupForm)m_Main).Init());
			});
			m_bAnswerAll = false;
			m_Main.Show();
			Application.DoEvents();
		}

		static void Added(bool bAdded, string sError)
		{
			Assert.True(bAdded || sError.Contains("已经存在"), sError);
		}

		void LogInAgain()
		{
			string sError;
			Assert.True(Global.Login(Url, m_sAccount, m_sUser, m_sPassword, out sError), sError);
		}
		#endregion

		#region 桌面节点和目录
		/// <summary>Selects the desktop node of a proof type: its XDirProof loads the template and the form.</summary>
		public void Select(params string[] path)
		{
			TreeView tree = (TreeView)Field(m_Main, "treeView");
			TreeNode node = tree.Nodes[0];
			foreach (string s in path)
				node = node.Nodes.Cast<TreeNode>().First(n => n.Text == s);
			m_Node = node;
			Run(() =>
			{
				tree.SelectedNode = tree.Nodes[0];
				tree.SelectedNode = m_Node;
			}, true);
		}

		public XDirProof Dir { get { return (XDirProof)((IXNode)m_Node.Tag).Panel; } }
		public XFormProof Form { get { return (XFormProof)Field(Dir, "m_Form"); } }
		/// <summary>The 完成单据 list as shown (the 删 state hidden).</summary>
		public DataView List { get { return ((DataTable)Field(Dir, "m_DirTable")).DefaultView; } }
		public DataRowView Listed(string sNo) { return List.Cast<DataRowView>().FirstOrDefault(r => (string)r["编号"] == sNo); }

		/// <summary>The list of a day (the date picker of 完成单据).</summary>
		public void ListDate(DateTime date)
		{
			Run(() => ((DateTimePicker)Field(Dir, "dateTimePicker1")).Value = date);
		}

		/// <summary>刷新单据: the list read again.</summary>
		public void RefreshList()
		{
			Run(() => ((Button)Field(Dir, "buttonRefresh1")).PerformClick());
		}

		/// <summary>新开单据: the form opens with a new document; the steps answer it.</summary>
		public void New(params Step[] steps)
		{
			Run(() => ((Button)Field(Dir, "button1")).PerformClick(), steps);
		}

		/// <summary>Double click on a listed document: the form shows it.</summary>
		public void Open(string sNo, params Step[] steps)
		{
			Run(() =>
			{
				DataGrid grid = (DataGrid)Field(Dir, "dataGrid");
				grid.CurrentRowIndex = List.Cast<DataRowView>().ToList().FindIndex(r => (string)r["编号"] == sNo);
				Call(grid, "OnDoubleClick", EventArgs.Empty);
			}, steps);
		}

		/// <summary>删除单据 on a listed document (context menu), answering its question with Yes.</summary>
		public void Delete(string sNo)
		{
			Run(() =>
			{
				DataGrid grid = (DataGrid)Field(Dir, "dataGrid");
				grid.CurrentRowIndex = List.Cast<DataRowView>().ToList().FindIndex(r => (string)r["编号"] == sNo);
				((MenuItem)Field(Dir, "menuItemDeleteProof")).PerformClick();
			}, Answer(DialogResult.Yes));
		}
		#endregion

		#region 步骤
		public class Step
		{
			public string Type;
			public Action<Form> Act;
		}

		/// <summary>A step on the window of type T (matched by class name).</summary>
		public static Step On<T>(Action<T> act) where T : Form
		{
			return new Step { Type = typeof(T).Name, Act = f => act((T)f) };
		}

		public static Step On(string sType, Action<Form> act)
		{
			return new Step { Type = sType, Act = act };
		}

		/// <summary>Answers a message box (its text is kept in Messages).</summary>
		public static Step Answer(DialogResult result)
		{
			return On("MessageBoxForm", f => f.DialogResult = result);
		}

		/// <summary>
		/// Runs an action that opens modal windows, answering them with the steps in order. When the
		/// expiry check fires, the login is made again and the action (with all its steps) is run again;
		/// bReselect: the check fired while the form was made, so the node is selected again.
		/// </summary>
		void Run(Action act, bool bReselect, params Step[] steps)
		{
			Messages.Clear();
			for (int i = 0; ; i++)
			{
				Assert.True(i < 20, "expiry check every time");
				m_Steps.Clear();
				foreach (Step s in steps)
					m_Steps.Enqueue(new KeyValuePair<string, Action<Form>>(s.Type, s.Act));
				m_bExpired = false;
				m_Error = null;
				using (Timer timer = new Timer())
				{
					DateTime end = DateTime.Now.AddSeconds(60);
					timer.Interval = 100;
					timer.Tick += delegate { Tick(end); };
					timer.Start();
					act();
				}
				if (m_Error != null)
					throw new Exception(m_Error.ToString() + " (after: " + string.Join(" / ", Messages) + ")", m_Error);
				if (!m_bExpired)
					break;
				LogInAgain();
				if (!bReselect)
					continue;
				// Made again only when the node is selected again.
				TreeView tree = (TreeView)Field(m_Main, "treeView");
				tree.SelectedNode = tree.Nodes[0];
			}
			Assert.True(m_Steps.Count == 0, "window not reached: " + (m_Steps.Count > 0 ? m_Steps.Peek().Key : "") + " after " + string.Join(" / ", Messages));
		}

		public void Run(Action act, params Step[] steps)
		{
			Run(act, false, steps);
		}

		void Tick(DateTime end)
		{
			Form[] forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray();
			// Mono's finalizer of an undisposed dialog lays out its disposed owner and kills the test host
			foreach (Form f in forms)
				GC.SuppressFinalize(f);
			Form top = forms.LastOrDefault();
			if (top == null)
				return;
			bool bMessage = top.GetType().Name == "MessageBoxForm";
			if (bMessage)
			{
				string s = (string)Field(top, "msgbox_text");
				if (Messages.Count == 0 || Messages[Messages.Count - 1] != s)
					Messages.Add(s);
				// The expiry check, and what fails after it (its request has no address), are closed.
				if (s.StartsWith(Expiry))
					m_bExpired = true;
			}
			if ((m_bExpired || m_bAnswerAll) && bMessage)
			{
				top.BeginInvoke((Action)(() => top.DialogResult = DialogResult.OK));
				return;
			}
			// After a failed step (or past the time) every window is closed, unsaved.
			if (m_Error == null && DateTime.Now > end)
				m_Error = new TimeoutException("no step for " + top.GetType().Name);
			if (m_Error != null)
			{
				top.BeginInvoke((Action)(() => { top.DialogResult = bMessage ? DialogResult.No : DialogResult.Cancel; top.Close(); }));
				return;
			}
			if (m_Steps.Count == 0 || m_Steps.Peek().Key != top.GetType().Name)
				return;
			Action<Form> act = m_Steps.Dequeue().Value;
			// Posted, so that the timer ticks on in a window the step opens.
			top.BeginInvoke((Action)(() =>
			{
				try
				{
					act(top);
				}
				catch (Exception e)
				{
					if (m_Error == null)
						m_Error = e is TargetInvocationException ? e.InnerException : e;
				}
			}));
		}
		#endregion

		#region 窗体上的操作
		public static object Field(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo fi = t.GetField(name, Any | BindingFlags.DeclaredOnly);
				if (fi != null)
					return fi.GetValue(o);
			}
			throw new MissingFieldException(o.GetType().Name, name);
		}

		public static object Call(object o, string name, params object[] args)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				MethodInfo mi = t.GetMethods(Any | BindingFlags.DeclaredOnly).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
				if (mi != null)
					return mi.Invoke(o, args);
			}
			throw new MissingMethodException(o.GetType().Name, name);
		}

		/// <summary>A key pressed in a window (its KeyDown handlers: F2…F12 on a proof form, Enter in a row form).</summary>
		public static void Key(Control c, Keys key)
		{
			Call(c, "OnKeyDown", new KeyEventArgs(key));
		}

		/// <summary>Text typed into a field of a form (XTextBox, XDateTimePicker, XFoundation...).</summary>
		public static void Text(Form f, string sName, string sText)
		{
			((Control)Field(f, sName)).Text = sText;
		}

		/// <summary>A picker: the code typed into it and Enter, as the row form's Enter handler selects.</summary>
		public static void Pick(Form f, string sName, string sNo)
		{
			Control c = (Control)Field(f, sName);
			f.ActiveControl = c;
			c.Text = sNo;
			Key(f, Keys.Enter);
		}

		/// <summary>The detail grid of a proof form.</summary>
		public static XDetailGrid Grid(Form f)
		{
			return (XDetailGrid)Field(f, "明细");
		}

		/// <summary>Enter on a row of the detail grid (the last one is the empty input row): the row form opens.</summary>
		public static void Row(Form f, int nRow)
		{
			DataGrid grid = Grid(f).DesGrid;
			grid.CurrentRowIndex = nRow;
			Key(grid, Keys.Enter);
		}

		/// <summary>Double click on a row of the detail grid.</summary>
		public static void EditRow(Form f, int nRow)
		{
			DataGrid grid = Grid(f).DesGrid;
			grid.CurrentRowIndex = nRow;
			Call(grid, "OnDoubleClick", EventArgs.Empty);
		}

		/// <summary>The row form's 确认 button.</summary>
		public static void OK(Form f)
		{
			((Button)Field(f, "btnOK")).PerformClick();
		}

		/// <summary>The rows of the detail grid (without the empty input row).</summary>
		public static DataRow[] Rows(Form f)
		{
			return Grid(f).DesTable.Rows.Cast<DataRow>().Where(r => (r["行号"] as string) != " ").ToArray();
		}
		#endregion
	}
}
