using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AccountTools;
using Common;
using XControls;
using Xunit;

namespace Client.Tests
{
	/// <summary>
	/// Drives proof types as the program joins them: the desktop's 单据 node (NodeProof) → XDirProof
	/// → the form of the template's DLL/Class → the server, logged in as an operator with 单据
	/// rights. Modal windows (the proof form, its row form, pickers, message boxes) are answered in
	/// order by Dialogs steps; a step may open the next window and go on when it closes. The trial's
	/// expiry check (XFormProof.CheckLoginDate, when a proof form is made or a new one opened) stays
	/// in force: its message is closed, the login made again and the action run again.
	/// </summary>
	class ProofDriver
	{
		readonly string m_sAccount, m_sUser, m_sPassword, m_sOperatorName;
		TreeNode m_Node;
		/// <summary>Texts of the message boxes shown while the last action ran.</summary>
		public System.Collections.Generic.List<string> Messages;

		/// <summary>
		/// The account set of a test area (管理员's password is the set's name). Made by 管理员 as the
		/// 基础信息 forms make them, when missing: the posts ("编号 名称") and the employees ("编号 名称
		/// 部门 岗位编号"; the first is the operator, login its 编号 in lower case); then 用户权限设置
		/// gives the operator every right on the proofs (desktop titles), and the operator logs in.
		/// </summary>
		public ProofDriver(string sAccount, string[] posts, string[] employees, string[] proofs)
		{
			m_sAccount = sAccount;
			Program.CreateAccount(sAccount, "管理员", sAccount);
			Program.LogIn(sAccount, "管理员", sAccount);
			foreach (string s in posts)
			{
				string[] v = s.Split(' ');
				if (Foundation.Property("岗位", v[0], "名称") == "")
					NewRecord("岗位", "FormPostEdit", "编号", v[0], "名称", v[1]);
			}
			string[] op = employees[0].Split(' ');
			m_sUser = op[0].ToLower();
			m_sOperatorName = op[1];
			m_sPassword = op[0] + "pwd";
			for (int i = 0; i < employees.Length; i++)
			{
				string[] v = employees[i].Split(' ');
				if (Foundation.Property("职员", v[0], "名称") != "")
					continue;
				if (i == 0)
					LoginRightsTests.NewOperator(v[0], v[1], v[3], m_sUser, m_sPassword);
				else
					NewRecord("职员", "FormEmployee", "编号", v[0], "名称", v[1], "身份证号码", "1", "电话", "1", "零售最低折扣", "90",
						"部门", v[2], "职务", "组长", "职称", "药师", "岗位编号", v[3]);
			}
			CtrlUserCredence panel = (CtrlUserCredence)Program.Select(Program.Node("其它", "用户权限设置"));
			foreach (string sProof in proofs)
				LoginRightsTests.Give(panel, "listViewProof", sProof, "查看,新建,审核,红冲", "职员/" + op[0]);
			Program.LogIn(sAccount, m_sUser, m_sPassword);
		}

		/// <summary>An operator whose account set and rights are made elsewhere, logged in.</summary>
		public ProofDriver(string sAccount, string sUser, string sPassword)
		{
			m_sAccount = sAccount;
			m_sUser = sUser;
			m_sPassword = sPassword;
			Program.LogIn(sAccount, sUser, sPassword);
		}

		/// <summary>Logs the operator in again when another test area has logged in since.</summary>
		public void LogIn()
		{
			if (Global.AccountName != m_sAccount || Global.UserName != m_sUser)
				Program.LogIn(m_sAccount, m_sUser, m_sPassword);
		}

		// 新建 in a foundation node's list, its form filled and saved (no further new one).
		static void NewRecord(string sType, string sForm, params string[] fields)
		{
			XDirFoundation dir = (XDirFoundation)Program.Select(Program.Node("基础信息", sType));
			using (Dialogs d = new Dialogs().On(sForm, f => { FoundationJobTests.Fill(f, fields); FoundationJobTests.Save(f); }).Answer(DialogResult.No))
			{
				Program.Call(dir, "NewFoundation");
				d.Done();
			}
		}

		/// <summary>A record saved through the server call its 基础信息 form makes (kept when it is there already).</summary>
		public static void Add(string sType, string sXml)
		{
			string sError;
			if (!Global.Request.FoundationAdd(sType, "", "<单据组>" + sXml + "</单据组>", out sError))
				Assert.Contains("已经存在", sError);
		}

		/// <summary>The first value the SQL reads (through the login's request, or the one given); null for no row.</summary>
		public static object Scalar(string sSql, Request request = null)
		{
			string sError;
			DataSet ds = (request ?? Global.Request).ExecuteSQLQuery(sSql, out sError);
			Assert.True(ds != null, sError);
			return ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0 ? null : ds.Tables[0].Rows[0][0];
		}

		/// <summary>Made and audited in one call (Request.ProofNewAudit); returns its number.</summary>
		public string NewAudit(string sXml)
		{
			string sError;
			Assert.True(Global.Request.ProofNewAudit(sXml, out sError), sError);
			return Global.Request.ExecuteSQLQuery("select 编号 from 单据 order by ID desc limit 1", out sError).Tables[0].Rows[0][0].ToString();
		}

		/// <summary>A 销售库房单 (its XML) audited and the 销售出库单 the form makes after it; returns the latter's number.</summary>
		public string Issue(string sSale)
		{
			string sNo = NewAudit(sSale);
			return NewAudit(sSale.Replace("名称='销售库房单' 编号=''", "名称='销售出库单' 编号='' 源单编号='" + sNo + "' 原单退货编号=''"));
		}

		#region 桌面节点和目录
		/// <summary>Selects a proof type's desktop node: its XDirProof loads the template and makes the form.</summary>
		public void Select(params string[] titles)
		{
			m_Node = Program.Node(titles);
			Assert.NotNull(m_Node);
			Run(() => Program.Select(m_Node));
		}

		public XDirProof Dir { get { return (XDirProof)((IXNode)m_Node.Tag).Panel; } }
		/// <summary>The form of the template's DLL/Class.</summary>
		public XFormProof Form { get { return (XFormProof)Program.Field(Dir, "m_Form"); } }
		/// <summary>The 完成单据 list as shown (the 删 state hidden).</summary>
		public DataView List { get { return ((DataTable)Program.Field(Dir, "m_DirTable")).DefaultView; } }
		public DataRowView Listed(string sNo) { return List.Cast<DataRowView>().FirstOrDefault(r => (string)r["编号"] == sNo); }

		/// <summary>The list of a day (the date picker of 完成单据).</summary>
		public void ListDate(DateTime date)
		{
			Run(() => ((DateTimePicker)Program.Field(Dir, "dateTimePicker1")).Value = date);
		}

		/// <summary>刷新单据: the list read again (and the waiting sources, whose button is at the top).</summary>
		public void RefreshList()
		{
			Button button = (Button)Program.Field(Dir, "buttonRefresh1");
			if (!button.Visible)
				button = (Button)Program.Field(Dir, "buttonRefresh");
			Run(() => button.PerformClick());
		}

		/// <summary>新开单据: the form opens with a new document; the steps answer it.</summary>
		public void New(params Step[] steps)
		{
			Run(() => ((Button)Program.Field(Dir, "button1")).PerformClick(), steps);
		}

		/// <summary>新开单据 from a source document: its row chosen in the list of waiting sources (查询/整单处理), the form opens with its rows.</summary>
		public void NewFrom(string sSourceNo, params Step[] steps)
		{
			Run(() =>
			{
				DataGrid grid = (DataGrid)Program.Field(Dir, "dataGrid1");
				string sColumn = (string)Program.Field(Dir, "m_sSourceNoColumnName");
				grid.CurrentRowIndex = ((DataView)grid.DataSource).Cast<DataRowView>().ToList().FindIndex(r => r[sColumn].ToString() == sSourceNo);
				((Button)Program.Field(Dir, "buttonNew")).PerformClick();
			}, steps);
		}

		/// <summary>The waiting sources (查询/整单处理) as listed.</summary>
		public DataView Sources { get { return (DataView)((DataGrid)Program.Field(Dir, "dataGrid1")).DataSource; } }

		/// <summary>Whether a source document waits in the list of waiting sources.</summary>
		public bool Waiting(string sSourceNo)
		{
			return Sources.Cast<DataRowView>().Any(r => r["编号"].ToString() == sSourceNo);
		}

		/// <summary>Double click on a listed document: the form shows it.</summary>
		public void Open(string sNo, params Step[] steps)
		{
			Run(() => { Current(sNo); Program.Call(Program.Field(Dir, "dataGrid"), "OnDoubleClick", EventArgs.Empty); }, steps);
		}

		/// <summary>删除单据 (context menu) on a listed document, its question answered Yes.</summary>
		public void Delete(string sNo)
		{
			Run(() => { Current(sNo); ((MenuItem)Program.Field(Dir, "menuItemDeleteProof")).PerformClick(); }, Answer(DialogResult.Yes));
		}

		public void Current(string sNo)
		{
			((DataGrid)Program.Field(Dir, "dataGrid")).CurrentRowIndex = List.Cast<DataRowView>().ToList().FindIndex(r => (string)r["编号"] == sNo);
		}
		#endregion

		#region 步骤
		public class Step
		{
			public string Type;
			public Action<Form> Act;
		}

		/// <summary>A step on the window of that class name (MessageBoxForm for a message box).</summary>
		public static Step On(string sType, Action<Form> act)
		{
			return new Step { Type = sType, Act = act };
		}

		public static Step On<T>(Action<T> act) where T : Form
		{
			return On(typeof(T).Name, f => act((T)f));
		}

		public static Step Answer(DialogResult result)
		{
			return On("MessageBoxForm", f => f.DialogResult = result);
		}

		/// <summary>
		/// Runs an action that opens modal windows, answered by the steps in order. After the expiry
		/// check the login is made again and the action (selecting the node again makes the form
		/// again) run again.
		/// </summary>
		void Run(Action act, params Step[] steps)
		{
			for (int i = 0; ; i++)
			{
				Assert.True(i < 20, "expiry check every time");
				// Message boxes with no step of their own (other areas' errors, as 查询 nodes' in the
				// F10 window) are answered OK and kept in Messages.
				using (Dialogs d = new Dialogs().AnswerAny())
				{
					foreach (Step s in steps)
						d.On(s.Type, s.Act);
					act();
					Messages = d.Messages;
					if (!d.Expired)
					{
						d.Done();
						return;
					}
				}
				string sError;
				Assert.True(Global.Login(Program.Url, m_sAccount, m_sUser, m_sPassword, out sError), sError);
			}
		}
		#endregion

		#region 一种单据的作业
		// Fields "名=值"; a value "@编号" is picked (typed code and Enter).
		public static void Fill(Form f, string[] fields)
		{
			foreach (string s in fields)
			{
				string[] v = s.Split('=');
				if (v[1].StartsWith("@"))
					Pick(f, v[0], v[1].Substring(1));
				else
					Text(f, v[0], v[1]);
			}
		}

		/// <summary>
		/// The jobs of a proof type with rows and no red-reversal (its node by the desktop titles):
		/// 新开单据, rows added (Enter) and edited (double click) in the row form, 保存 (F3) with a
		/// number from 自动编号 (sPrefix, yyMM, 4 digits), F2 and the next number; the list of a day;
		/// reopened with the same header and rows, F12, F10, 审核 (F8), 红冲 (F9) refused; 删除单据 of
		/// an unaudited one. A required field left empty is refused with the form's message
		/// (sRequired: a header field, or "行." and a field of the row form; null: the form has none).
		/// rows: the first row (its related columns checked) and a second with other values in all the
		/// template's key columns (关键字), both saved and reopened; the first one's key again is
		/// refused, or its quantity added when the grid asks, as XDetailGrid decides.
		/// </summary>
		public void RecordJobs(string[] path, string sPrefix, string[] header, string[][] rows, string sRequired, params string[] related)
		{
			Select(path);
			string sForm = Form.GetType().Name, sRow = Grid(Form).RowForm.GetType().Name;
			string sNo = null, sNo2 = null, sRefused = null, sDuplicate = null;
			string[] row = rows[0];
			string[] edited = { row.First(s => !s.Contains("@")) + "改" };
			bool bInRow = sRequired == null || sRequired.StartsWith("行.");
			System.Collections.Generic.List<Step> steps = new System.Collections.Generic.List<Step> {
				On(sForm, f =>
				{
					if (bInRow)
						Fill(f, header);
					Row(f, 0);
					if (!bInRow)
					{
						Key(f, Keys.F3);
						Assert.Equal("", (string)Program.Field(f, "m_sProofNo"));
						Fill(f, header);
					}
					if (rows.Length > 1)
					{
						Row(f, 1);
						Row(f, 2);
						Assert.Equal(2, Rows(f).Length);
					}
					EditRow(f, 0);
					Key(f, Keys.F3);
					sNo = (string)Program.Field(f, "m_sProofNo");
					// F2: the next document in the same window.
					Key(f, Keys.F2);
					Assert.Empty(Rows(f));
					Fill(f, header);
					Row(f, 0);
					Key(f, Keys.F3);
					sNo2 = (string)Program.Field(f, "m_sProofNo");
					f.Close();
				}),
				On(sRow, r =>
				{
					if (bInRow && sRequired != null)
						OK(r);
					Fill(r, row);
					OK(r);
				}) };
			if (sRequired != null)
				steps.Add(On("MessageBoxForm", m => { sRefused = (string)Program.Field(m, "msgbox_text"); m.DialogResult = DialogResult.OK; }));
			if (rows.Length > 1)
				steps.AddRange(new[] {
					On(sRow, r => { Fill(r, rows[1]); OK(r); }),
					On(sRow, r => { Fill(r, row); OK(r); if (sDuplicate != null && !sDuplicate.EndsWith("吗？")) r.DialogResult = DialogResult.Cancel; }),
					On("MessageBoxForm", m => { sDuplicate = (string)Program.Field(m, "msgbox_text"); m.DialogResult = sDuplicate.EndsWith("吗？") ? DialogResult.Yes : DialogResult.OK; }) });
			steps.Add(On(sRow, r => { Fill(r, edited); OK(r); }));
			steps.Add(On(sRow, r => { Fill(r, row); OK(r); }));
			New(steps.ToArray());
			Assert.Matches("^" + sPrefix + Common.Global.LogDate.ToString("yyMM") + "[0-9]{4}$", sNo);
			Assert.Equal(long.Parse(sNo.Substring(sPrefix.Length)) + 1, long.Parse(sNo2.Substring(sPrefix.Length)));
			if (sRequired != null)
				Assert.Equal("“" + sRequired.Replace("行.", "") + "”中必须输入有效值。", sRefused);
			if (rows.Length > 1)
				Assert.StartsWith("本商品已经录入，", sDuplicate);

			// The list of another day does not show it, today's does.
			ListDate(Common.Global.LogDate.AddDays(-1));
			Assert.Null(Listed(sNo));
			ListDate(Common.Global.LogDate);
			Assert.Equal("普", Listed(sNo)["状态"]);
			Assert.Equal(m_sOperatorName, Listed(sNo)["操作员"]);

			Open(sNo,
				On(sForm, f =>
				{
					foreach (string s in header)
						Assert.Equal(s.Split('=')[1].TrimStart('@'), ((IXControl)Program.Field(f, s.Split('=')[0])).Value.ToString());
					DataRow[] saved = Rows(f);
					Assert.Equal(rows.Length, saved.Length);
					Assert.Equal(edited[0].Split('=')[1], saved[0][edited[0].Split('=')[0]]);
					foreach (string s in related)
						Assert.Equal(s.Split('=')[1], saved[0][s.Split('=')[0]]);
					if (rows.Length > 1)
						foreach (DataColumn c in Grid(f).DesTable.PrimaryKey)
							Assert.Equal(rows[1].First(s => s.Split('=')[0] == c.ColumnName).Split('=')[1].TrimStart('@'), saved[1][c]);
					Key(f, Keys.F12);
					Key(f, Keys.F10);
					Key(f, Keys.F8);
					Assert.Equal("审", Program.Field(f, "m_State").ToString());
					Assert.Equal(m_sOperatorName, Program.Field(f, "m_sProofAuditName"));
					Assert.True(((XFormBase)f).Locked);
					EditRow(f, 0);
					Key(f, Keys.F9);
					f.Close();
				}),
				On<FormXmlShower>(x => { Assert.Contains("编号=\"" + sNo + "\"", Program.Field(x, "textBox").ToString()); x.Close(); }),
				// (its Load pumps messages before it builds the tree: the step may come first)
				On<FormProofQuery>(q => { if (((TreeView)Program.Field(q, "treeView")).Nodes.Count == 0) Program.Call(q, "InitTree"); Assert.Equal("桌面", ((TreeView)Program.Field(q, "treeView")).Nodes[0].Text); q.Close(); }),
				Answer(DialogResult.OK));
			Assert.Equal("此单据不允许红冲!", Messages.Last());
			Assert.Equal("审", Listed(sNo)["状态"]);
			RefreshList();
			Assert.Equal(m_sOperatorName, Listed(sNo)["审核员"]);

			// An audited document is not deleted; an unaudited one is.
			Delete(sNo);
			Assert.Equal(new[] { "此单据不能删除." }, Messages);
			Assert.NotNull(Listed(sNo));
			Assert.NotNull(Listed(sNo2));
			Delete(sNo2);
			Assert.Null(Listed(sNo2));
		}

		/// <summary>The same with one row (no second row, no duplicate key).</summary>
		public void RecordJobs(string[] path, string sPrefix, string[] header, string[] row, string sRequired, params string[] related)
		{
			RecordJobs(path, sPrefix, header, new[] { row }, sRequired, related);
		}
		#endregion

		#region 窗体上的操作
		/// <summary>A key pressed in a window (its KeyDown handlers: F2…F12 on a proof form, Enter).</summary>
		public static void Key(Control c, Keys key)
		{
			Program.Call(c, "OnKeyDown", new KeyEventArgs(key));
		}

		/// <summary>Text typed into a field of a form.</summary>
		public static void Text(Form f, string sName, string sText)
		{
			((Control)Program.Field(f, sName)).Text = sText;
		}

		/// <summary>A field set as the user leaves it (its Changed handlers run: combo boxes, number boxes, dates).</summary>
		public static void Set(Form f, string sName, object value)
		{
			((IXControl)Program.Field(f, sName)).ChangeValue(value);
		}

		/// <summary>A picker (XFoundation): its code typed and Enter, as the forms' Enter handlers select.</summary>
		public static void Pick(Form f, string sName, string sNo)
		{
			Control c = (Control)Program.Field(f, sName);
			f.ActiveControl = c;
			c.Text = sNo;
			Key(f, Keys.Enter);
		}

		public static XDetailGrid Grid(Form f)
		{
			return (XDetailGrid)Program.Field(f, "明细");
		}

		/// <summary>Enter on a row of the detail grid (the last is the empty input row): the row form opens.</summary>
		public static void Row(Form f, int nRow)
		{
			DataGrid grid = Grid(f).DesGrid;
			grid.CurrentRowIndex = nRow;
			// As a key press: what the grid's dialog-key handling leaves goes to KeyDown.
			if (!(bool)Program.Call(grid, "ProcessDialogKey", Keys.Enter))
				Key(grid, Keys.Enter);
		}

		/// <summary>Double click on a row of the detail grid.</summary>
		public static void EditRow(Form f, int nRow)
		{
			DataGrid grid = Grid(f).DesGrid;
			grid.CurrentRowIndex = nRow;
			Program.Call(grid, "OnDoubleClick", EventArgs.Empty);
		}

		/// <summary>Double click on a row of the source grid: the row form opens on it.</summary>
		public static void SourceRow(Form f, int nRow)
		{
			DataGrid grid = Grid(f).SrcGrid;
			grid.CurrentRowIndex = nRow;
			Program.Call(grid, "OnDoubleClick", EventArgs.Empty);
		}

		/// <summary>The row form's 确认.</summary>
		public static void OK(Form f)
		{
			((Button)Program.Field(f, "btnOK")).PerformClick();
		}

		/// <summary>The rows of the detail grid, without the empty input row (key " ").</summary>
		public static DataRow[] Rows(Form f)
		{
			DataTable dt = Grid(f).DesTable;
			return dt.Rows.Cast<DataRow>().Where(r => !dt.PrimaryKey.All(c => " ".Equals(r[c]))).ToArray();
		}
		#endregion
	}
}
