using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using AccountTools;
using Common;
using XControls;
using Xunit;

namespace Client.Tests
{
	// The query and report jobs and the lists of the desktop's 其它 nodes: 查询设计管理器, 报表设计管理器, 报表列表 and
	// 工具列表 as the 管理员 uses them; the 查询 and 报表 nodes as an operator with the rights sees them.
	[Collection(Program.Collection)]
	public class QueryReportTests
	{
		const string Account = "querytest";
		const string Admin = "管理员";
		const string Password = "qpwd";
		const string User = "cxy";
		const string UserPassword = "qop";

		// FormArticle's five units
		const string Units = "<单位 类型=''><单位 名称='盒' 换算率='1'/><单位 名称='箱' 换算率='1'/><单位 名称='件' 换算率='1'/><单位 名称='包' 换算率='1'/><单位 名称='车' 换算率='1'/></单位>";

		// The goods the queries list, saved through the server call FormArticle makes.
		static void LogInAdmin()
		{
			Program.CreateAccount(Account, Admin, Password);
			Program.LogIn(Account, Admin, Password);
			string sError;
			if (!Global.Request.ClassAdd("商品", "<级别组><项 编号='QR' 父编号='' 名称='查询商品' 备注=''/></级别组>", out sError))
				Assert.Contains("存在", sError);
			string[] goods = { "QR01:查询甲:1.5", "QR02:查询乙:2.5", "QR03:查询丙:3", "QR04:其它丁:100" };
			foreach (string s in goods)
			{
				string[] v = s.Split(':');
				if (!Global.Request.FoundationAdd("商品", "QR", "<单据组><项 子类='' 编号='" + v[0] + "' 名称='" + v[1] + "' 零售价='" + v[2] + "'>" + Units + "</项></单据组>", out sError))
					Assert.Contains("已经存在", sError);
			}
		}

		// The operator of this run (职员 → 登录账号), given the right to see the query or report in
		// 用户权限设置; logged in, he has the rights.
		static string s_OperatorNo;

		static void LogInOperator(string sList, string sName)
		{
			if (s_OperatorNo == null)
			{
				s_OperatorNo = "Q" + DateTime.Now.ToString("HHmmss");
				LoginRightsTests.NewOperator(s_OperatorNo, "查询员" + s_OperatorNo, "", User, UserPassword);
			}
			CtrlUserCredence panel = (CtrlUserCredence)Program.Select(Program.Node("其它", "用户权限设置"));
			LoginRightsTests.Give(panel, sList, sName, "查看", "职员/" + s_OperatorNo);
			// Dates go into the SQL as the Chinese system writes them.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
			Program.LogIn(Account, User, UserPassword);
			Assert.Empty(Program.InitMessages);
		}

		static void Click(object o, string handler)
		{
			Program.Call(o, handler, null, EventArgs.Empty);
		}

		// Types the file name into the file dialog and presses its button.
		static void FileName(object owner, string dialog, string path)
		{
			FileDialog d = (FileDialog)Program.Field(owner, dialog);
			((ComboBox)Program.Field(d, "fileNameComboBox")).Text = path;
			((Button)Program.Field(d, "openSaveButton")).PerformClick();
		}

		static void Set(object o, string field, string text)
		{
			((Control)Program.Field(o, field)).Text = text;
		}

		// A parameter control of the query or report panel, as the user fills it.
		static void Param(Control panel, string name, object value, object value1 = null)
		{
			object p = ((Hashtable)Program.Field(panel, "m_ParamControls"))[name];
			((IXControl)p.GetType().GetField("XControl").GetValue(p)).ChangeValue(value);
			if (value1 != null)
				((IXControl)p.GetType().GetField("XControl1").GetValue(p)).ChangeValue(value1);
		}

		static string[] Names(TreeNode node)
		{
			return node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
		}

		static string[] Items(Control manager)
		{
			return ((ListView)Program.Field(manager, "listView")).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
		}

		static void SelectItem(Control manager, string name)
		{
			foreach (ListViewItem item in ((ListView)Program.Field(manager, "listView")).Items)
				item.Selected = item.Text == name;
		}

		static TreeNode ClassNode(Control manager, string name)
		{
			TreeNode root = ((TreeView)Program.Field(manager, "treeView")).Nodes[0];
			return root.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == name);
		}

		static string ServerList(string name)
		{
			string sError;
			string sXml = Global.Request.LoadXmlFromServer(name, out sError);
			Assert.False(string.IsNullOrEmpty(sXml), sError);
			return sXml;
		}

		const string QueryTitle = "商品零售价查询";

		[Fact]
		public void 查询设计管理器做的查询由有权限的操作员运行()
		{
			LogInAdmin();
			Control manager = Program.Select(Program.Node("其它", "查询设计管理器"));
			TreeView tree = (TreeView)Program.Field(manager, "treeView");

			// Import: a list file opened and saved to the server over the old list (asked first).
			string sList = System.IO.Path.GetTempFileName();
			File.WriteAllText(sList, "<级别 名称='全部查询'><级别 名称='旧查询'><项 名称='旧' 标题='旧'/><项 名称='旧二' 标题='旧二'/></级别></级别>");
			using (Dialogs d = new Dialogs().On("DialogForm", f => FileName(manager, "openFileDialog", sList)).Answer(DialogResult.Yes))
			{
				Click(manager, "menuItemOpenLocalFile_Click");
				Click(manager, "menuItemSaveServerFile_Click");
				d.Done();
			}
			Assert.Equal(new[] { "旧查询" }, Names(tree.Nodes[0]));

			// A class and a query in it.
			tree.SelectedNode = tree.Nodes[0];
			using (Dialogs d = new Dialogs().On("FormNewQueryClass", f => { ((FormNewQueryClass)f).ClassName = "商品"; ((Button)Program.Field(f, "buttonOK")).PerformClick(); }))
			{
				Click(manager, "menuItemNewClass_Click");
				d.Done();
			}
			tree.SelectedNode = ClassNode(manager, "商品");
			using (Dialogs d = new Dialogs().On("FormQueryDesigner", DesignQuery))
			{
				Program.Call(manager, "AddQuery");
				d.Done();
			}
			Assert.Equal(new[] { QueryTitle }, Items(manager));

			// The old query deleted (asked first); the list saved to the server and exported.
			tree.SelectedNode = ClassNode(manager, "旧查询");
			SelectItem(manager, "旧");
			using (Dialogs d = new Dialogs().Answer(DialogResult.Yes).Answer(DialogResult.Yes))
			{
				Program.Call(manager, "DeleteQuery");
				Click(manager, "menuItemSaveServerFile_Click");
				d.Done();
			}
			Assert.Equal(new[] { "旧二" }, Items(manager));
			Click(manager, "menuItemSaveLocalFile_Click");
			XmlDocument exported = new XmlDocument();
			exported.Load(sList);
			Assert.Equal(exported.DocumentElement.OuterXml, new XmlDocument { InnerXml = ServerList("QuerysList") }.DocumentElement.OuterXml);
			Assert.NotNull(exported.SelectSingleNode("/级别/级别[@名称='商品']/项[@名称='" + QueryTitle + "']/参数集/参数[@名称='名称'][@必填值='Y']"));
			Assert.Null(exported.SelectSingleNode("//项[@名称='旧']"));
			File.Delete(sList);

			// The operator with the right sees the query (not 旧二), fills its parameters and runs it.
			LogInOperator("listViewQuery", QueryTitle);
			Assert.Equal(new[] { "商品" }, Names(Program.Node("全部查询")));
			Control panel = Program.Select(Program.Node("全部查询", "商品", QueryTitle));
			Assert.IsType<XQueryPanel>(panel);

			// A required parameter left empty is refused.
			using (Dialogs d = new Dialogs().Answer(DialogResult.OK))
			{
				Click(panel, "buttonShow_Click");
				d.Done();
				Assert.Equal(new[] { "必填参数[名称]没有填写内容" }, d.Messages);
			}

			Param(panel, "名称", "查询%");
			Param(panel, "类别_商品类别", "QR");
			Param(panel, "建账日期", new DateTime(2000, 1, 1), Global.LogDate);
			string sFile = System.IO.Path.GetTempFileName() + ".xml";
			string[] rows = null;
			string sSum = null;
			using (Dialogs d = new Dialogs()
				.On("FormQueryResult", f =>
				{
					FormQueryResult result = (FormQueryResult)f;
					rows = result.DataTable.Rows.Cast<DataRow>().Select(r => r["编号"] + ":" + r["零售价"]).ToArray();
					sSum = ((Label)Program.Field(f, "labelSum")).Text;
					Program.Call(f, "SaveResult");
					f.Close();
				})
				.On("DialogForm", f => FileName(FindResult(), "saveFileDialog1", sFile)))
			{
				Click(panel, "buttonShow_Click");
				d.Done();
			}
			Assert.Equal(new[] { "QR01:1.5000", "QR02:2.5000", "QR03:3.0000" }, rows);
			Assert.Contains("共计 3 项  零售价合计：7.00", sSum);
			XmlDocument saved = new XmlDocument();
			saved.Load(sFile);
			Assert.Equal(3, saved.SelectNodes("/查询结果/明细/行").Count);
			Assert.Equal("查询丙", saved.SelectSingleNode("/查询结果/明细/行[@编号='QR03']/@名称").Value);
			File.Delete(sFile);
		}

		// A class and a query named with a quote and the tree's "/" are found; a file that does not
		// parse leaves the open list and its file as they were.
		[Fact]
		public void 查询设计管理器的名称带引号和斜杠_打不开的文件不换掉列表()
		{
			LogInAdmin();
			Control manager = Program.Select(Program.Node("其它", "查询设计管理器"));
			TreeView tree = (TreeView)Program.Field(manager, "treeView");
			// in a folder of their own: the open dialog lists the last file's folder, and Mono's dialog
			// hangs on a named pipe, which the temporary folder may hold
			string sDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(sDir);
			string sList = System.IO.Path.Combine(sDir, "list.xml");
			File.WriteAllText(sList, "<级别 名称='全部查询'><级别 名称=\"O'K/甲\"><项 名称=\"旧'三\" 标题=\"旧'三\"/><项 名称='旧四' 标题='旧四'/></级别></级别>");
			using (Dialogs d = new Dialogs().On("DialogForm", f => FileName(manager, "openFileDialog", sList)))
			{
				Click(manager, "menuItemOpenLocalFile_Click");
				d.Done();
			}
			tree.SelectedNode = ClassNode(manager, "O'K/甲");
			Assert.Equal(new[] { "旧'三", "旧四" }, Items(manager));
			SelectItem(manager, "旧'三");
			using (Dialogs d = new Dialogs().Answer(DialogResult.Yes))
			{
				Program.Call(manager, "DeleteQuery");
				d.Done();
			}
			Assert.Equal(new[] { "旧四" }, Items(manager));

			string sBad = System.IO.Path.Combine(sDir, "bad.xml");
			File.WriteAllText(sBad, "<级别 名称='全部查询'><级别");
			using (Dialogs d = new Dialogs().On("DialogForm", f => FileName(manager, "openFileDialog", sBad)).Answer(DialogResult.OK))
			{
				Click(manager, "menuItemOpenLocalFile_Click");
				d.Done();
				Assert.Equal(new[] { "装入文件" + sBad + "时出现错误." }, d.Messages);
			}
			tree.SelectedNode = tree.Nodes[0];
			tree.SelectedNode = ClassNode(manager, "O'K/甲");
			Assert.Equal(new[] { "旧四" }, Items(manager));
			Click(manager, "menuItemSaveLocalFile_Click");
			XmlDocument saved = new XmlDocument();
			saved.Load(sList);
			Assert.Equal("<级别 名称=\"全部查询\"><级别 名称=\"O'K/甲\"><项 名称=\"旧四\" 标题=\"旧四\" /></级别></级别>", saved.DocumentElement.OuterXml);
			Assert.Equal("<级别 名称='全部查询'><级别", File.ReadAllText(sBad));
			Directory.Delete(sDir, true);
		}

		// Common.Customer.SaleInfo made with an article, a unit and a shelf (no row form) opens on that
		// article and unit.
		[Fact]
		public void 销售信息对话框用所给的商品和单位()
		{
			LogInAdmin();
			using (Common.Customer.SaleInfo info = new Common.Customer.SaleInfo("QR02", "箱", ""))
			{
				info.Show();
				Application.DoEvents();
				Assert.Equal("查询乙", ((Control)Program.Field(info, "名称")).Text);
				Assert.Equal("箱", ((Control)Program.Field(info, "单位")).Text);
			}
		}

		static Form FindResult()
		{
			return Application.OpenForms.Cast<Form>().Last(f => f is FormQueryResult || f is FormQueryPageResult);
		}

		// 标题, parameters of each kind (text, required; a class of goods; a date range), SQL, totals.
		static void DesignQuery(Form f)
		{
			Set(f, "textBoxTitle", QueryTitle);
			Set(f, "textBoxView", "商品信息");
			Set(f, "textBoxSumFields", "零售价");
			Set(f, "textBoxWhere", "order by B.[编号]");
			Set(f, "textBoxSql", "select B.[编号], B.[名称], S.[零售价] from [基本信息] B inner join [商品信息] S on S.[ID] = B.[ID]"
				+ " inner join [视图_信息级别对应] C on C.[ID] = B.[ID] inner join [信息级别] L on L.[ID] = C.[CID], [系统信息] X");
			DataTable table = (DataTable)Program.Field(f, "m_Params");
			table.Rows.Add("名称", "商品名称", "文本", false, true, "B.[名称] like {名称}", "如: 阿%");
			table.Rows.Add("类别_商品类别", "", "", false, false, "L.[编号] = {类别_商品类别}", "");
			table.Rows.Add("建账日期", "", "日期", true, false, "X.[建账日期] between {建账日期.L} and {建账日期.R}", "");
			((Button)Program.Field(f, "buttonOK")).PerformClick();
		}

		const string ReportTitle = "商品零售价报表";

		[Fact]
		public void 报表设计管理器做的报表由操作员分页查看()
		{
			LogInAdmin();
			Control manager = Program.Select(Program.Node("其它", "报表设计管理器"));
			TreeView tree = (TreeView)Program.Field(manager, "treeView");
			tree.SelectedNode = tree.Nodes[0];
			// The report of an earlier run is deleted first.
			if (Items(manager).Contains(ReportTitle))
				using (Dialogs d = new Dialogs().Answer(DialogResult.Yes))
				{
					SelectItem(manager, ReportTitle);
					Program.Call(manager, "DeleteQuery");
					d.Done();
				}
			using (Dialogs d = new Dialogs().On("FormTxtReportDesigner", DesignReport))
			{
				Program.Call(manager, "AddQuery");
				d.Done();
			}
			Click(manager, "menuItemSaveServerFile_Click");
			Assert.NotNull(new XmlDocument { InnerXml = ServerList("报表列表") }.SelectSingleNode("/级别/项[@名称='" + ReportTitle + "']/分页查询[@页大小='2']"));

			// 全部报表.xml from 报表级别管理表 (button1).
			File.Delete(Common.Path.Data + "全部报表.xml");
			Click(manager, "button1_Click");
			Assert.Equal(new XmlDocument { InnerXml = ServerList("报表级别管理表") }.DocumentElement.OuterXml,
				new XmlDocument { InnerXml = File.ReadAllText(Common.Path.Data + "全部报表.xml") }.DocumentElement.OuterXml);

			// The operator pages through the report: 2 rows a page, the totals of all rows.
			LogInOperator("listViewReport", ReportTitle);
			Control panel = Program.Select(Program.Node("全部报表", ReportTitle));
			Assert.IsType<XReportPanel>(panel);
			Param(panel, "名称", "查询%");
			string sFile = System.IO.Path.GetTempFileName() + ".xml";
			string[] pages = new string[4];
			using (Dialogs d = new Dialogs()
				.On("FormQueryPageResult", f =>
				{
					FormQueryPageResult result = (FormQueryPageResult)f;
					Func<string> page = () => string.Join(",", result.DataTable.Rows.Cast<DataRow>().Select(r => r["编号"] + ":" + r["零售价"]))
						+ " | " + ((Label)Program.Field(f, "labelSum")).Text;
					pages[0] = page();
					Program.Call(f, "MoveToNextPage");
					pages[1] = page();
					Program.Call(f, "MoveToNextPage");
					Program.Call(f, "MoveToPrevPage");
					pages[2] = page();
					Program.Call(f, "MoveToNextPage");
					Program.Call(f, "MoveToFirstPage");
					pages[3] = page();
					Program.Call(f, "MoveToNextPage");
					Program.Call(f, "SaveResult");
					f.Close();
				})
				.On("DialogForm", f => FileName(FindResult(), "saveFileDialog1", sFile)))
			{
				Click(panel, "buttonShow_Click");
				d.Done();
			}
			string sSum = " 【合计】 品种：3.00　　零售价：7.00　　.";
			Assert.Equal("QR01:1.5000,QR02:2.5000 | 共 2/3 项 第 1/2 页 " + sSum, pages[0]);
			Assert.Equal("QR03:3.0000 | 共 1/3 项 第 2/2 页 " + sSum, pages[1]);
			Assert.Equal(pages[0], pages[2]);
			Assert.Equal(pages[0], pages[3]);
			XmlDocument saved = new XmlDocument();
			saved.Load(sFile);
			Assert.Equal("QR03", saved.SelectSingleNode("/查询结果/明细/行/@编号").Value);
			File.Delete(sFile);

			// No goods match: the totals over no rows are 0 (the window made as 显示 makes it; Mono's
			// DataGrid cannot show an empty page).
			Param(panel, "名称", "无此%");
			Program.Call(panel, "ParamValuePage");
			FormQueryPageResult empty = new FormQueryPageResult();
			empty.QueryTemplate = ((XmlDocument)Program.Field(panel, "m_xmlQuery")).OuterXml;
			Assert.True(empty.ReturnFlag, empty.ReturnStr);
			Assert.Contains(" 【合计】 品种：0.00　　零售价：0.00　　.", ((Label)Program.Field(empty, "labelSum")).Text);
			empty.Dispose();
		}

		// 分页查询 of 2 rows ordered by 编号, an optional condition on the text parameter, 合计查询.
		static void DesignReport(Form f)
		{
			Set(f, "textBoxTitle", ReportTitle);
			Set(f, "textBoxView", "商品信息");
			Set(f, "textBoxPageSize", "2");
			Set(f, "textBoxSelect", "B.[编号] as 编号, B.[名称] as 名称, S.[零售价] as 零售价");
			Set(f, "textBoxFrom", "[基本信息] B inner join [商品信息] S on S.[ID] = B.[ID]");
			Set(f, "textBoxSum", "select count(*) as 品种, sum(S.[零售价]) as 零售价 from [基本信息] B inner join [商品信息] S on S.[ID] = B.[ID]"
				+ " where B.[类型] = '商品' and B.[名称] like {名称}");
			((DataTable)Program.Field(f, "m_Params")).Rows.Add("名称", "商品名称", "文本", false, false, "", "");
			DataTable where = (DataTable)Program.Field(f, "m_Where");
			where.Rows.Add("B.[类型] = '商品'", false);
			where.Rows.Add("B.[名称] like {名称}", true);
			((DataTable)Program.Field(f, "m_Order")).Rows.Add("编号", false, false);
			((Button)Program.Field(f, "buttonOK")).PerformClick();
		}

		// A click at the point (x, y) of the control, as the mouse gives it.
		static void Click(Control c, int x, int y)
		{
			IntPtr point = (IntPtr)((y << 16) | x);
			Program.Call(c, "WndProc", Message.Create(c.Handle, 0x201 /*WM_LBUTTONDOWN*/, (IntPtr)1, point));
			Program.Call(c, "WndProc", Message.Create(c.Handle, 0x202 /*WM_LBUTTONUP*/, IntPtr.Zero, point));
		}

		// A click into the grid's current cell (its edit box), then keys as the message loop hands them
		// to the focused control: Tab and Esc as key downs, ✓ a click on the current cell (a check box
		// ticks or unticks), the rest as characters.
		static void TypeInto(Form f, string grid, string keys)
		{
			f.ActiveControl = (Control)Program.Field(f, grid);
			Control c = f.ActiveControl;
			Click(c, 5, 5);
			foreach (char ch in keys)
			{
				c = f.ActiveControl;
				if (ch == '✓')
				{
					DataGrid g = (DataGrid)Program.Field(f, grid);
					System.Drawing.Rectangle cell = g.GetCurrentCellBounds();
					Click(g, cell.X + cell.Width / 2, cell.Y + cell.Height / 2);
					continue;
				}
				Keys key = ch == '\t' ? Keys.Tab : ch == '\x1b' ? Keys.Escape : Keys.None;
				Message m = key == Keys.None ? Message.Create(c.Handle, 0x102 /*WM_CHAR*/, (IntPtr)ch, IntPtr.Zero)
					: Message.Create(c.Handle, 0x100 /*WM_KEYDOWN*/, (IntPtr)key, IntPtr.Zero);
				if (!c.PreProcessMessage(ref m))
					Program.Call(c, "WndProc", m);
			}
		}

		// A new report's rows typed into its empty grids: the first row takes what is typed, Tab goes
		// over the check boxes, Esc drops a half-typed row. Reopened, a click takes a tick off and puts
		// another on, and a tick that Tab goes over stays.
		[Fact]
		public void 报表设计的参数WHERE和ORDER行由键盘输入()
		{
			string sReport = null;
			string[][] steps = {
				new[] { "编号\t商品编号\t文本\t✓", "B.[编号] = {编号}\t✓\tB.[类型] = '商品'\t\t半行\x1b\x1b", "编号\t✓\t✓\t",
					"<参数集><参数 名称=\"编号\" 标题=\"商品编号\" 值类型=\"文本\" 区域值=\"Y\" /></参数集>",
					"<WHERE><参数 可选=\"Y\">B.[编号] = {编号}</参数><参数>B.[类型] = '商品'</参数></WHERE><ORDER><参数 序=\"降\" 数值=\"Y\">编号</参数></ORDER>" },
				new[] { "\t\t\t✓\t✓", "\t✓\t\t✓", "\t✓\t\t",
					"<参数集><参数 名称=\"编号\" 标题=\"商品编号\" 值类型=\"文本\" 必填值=\"Y\" /></参数集>",
					"<WHERE><参数>B.[编号] = {编号}</参数><参数 可选=\"Y\">B.[类型] = '商品'</参数></WHERE><ORDER><参数 数值=\"Y\">编号</参数></ORDER>" } };
			foreach (string[] step in steps)
				using (FormTxtReportDesigner f = new FormTxtReportDesigner(new XmlDocument(), sReport))
				{
					f.Show();
					Set(f, "textBoxTitle", "键入的报表");
					// Every column, tick boxes too, is in sight without scrolling sideways.
					foreach (string grid in new[] { "dataGridParams", "dataGridWhere", "dataGridOrder" })
						Assert.False(((ScrollBar)Program.Call(Program.Field(f, grid), "get_HorizScrollBar")).Visible, grid);
					TypeInto(f, "dataGridParams", step[0]);
					TypeInto(f, "dataGridWhere", step[1]);
					TypeInto(f, "dataGridOrder", step[2]);
					((Button)Program.Field(f, "buttonOK")).PerformClick();
					XmlElement el = f.QueryTemplate.DocumentElement;
					Assert.Equal(step[3], el.SelectSingleNode("参数集").OuterXml);
					Assert.Equal(step[4], el.SelectSingleNode("分页查询/WHERE").OuterXml + el.SelectSingleNode("分页查询/ORDER").OuterXml);
					sReport = el.OuterXml;
				}
		}

		[Fact]
		public void 报表列表和工具列表保存到服务器后管理器和权限读到它()
		{
			LogInAdmin();
			string sTools = ServerList("ToolsList");
			string sReports = ServerList("报表列表");
			try
			{
				Control tools = Program.Select(Program.Node("其它", "工具列表"));
				TextBox text = (TextBox)Program.Field(tools, "textBoxContent");
				Assert.Contains("<项 名称=\"每日结账\" />", text.Text);
				// Text that is no XML is refused.
				text.Text = "<级别 名称='全部工具'>";
				using (Dialogs d = new Dialogs().Answer(DialogResult.OK))
				{
					Program.Call(tools, "SaveServerFile");
					d.Done();
					Assert.StartsWith("列表格式有错误", d.Messages.Single());
				}
				text.Text = "<级别 名称='全部工具'><项 名称='每日结账' /><项 名称='新工具' /></级别>";
				Program.Call(tools, "SaveServerFile");
				string sError;
				Assert.Contains("新工具", Global.Request.LoadSvrXmlFuncFileContent("ToolsList", out sError));

				Control reports = Program.Select(Program.Node("其它", "报表列表"));
				((TextBox)Program.Field(reports, "textBoxContent")).Text = "<级别 名称='全部报表'><级别 名称='月报'/></级别>";
				Program.Call(reports, "SaveServerFile");
				Control manager = Program.Select(Program.Node("其它", "报表设计管理器"));
				Assert.NotNull(ClassNode(manager, "月报"));
				Assert.Contains("月报", Global.Request.LoadSvrXmlFuncFileContent("报表列表", out sError));
			}
			finally
			{
				string sError;
				Global.Request.SaveXmlToServer("ToolsList", sTools, out sError);
				Global.Request.SaveXmlToServer("报表列表", sReports, out sError);
			}
		}

		[Fact]
		public void 门店账套的查询列表是服务器上的B_文件()
		{
			string sError;
			// commontest is a 医药门店 account set
			RequestTests.LogIn();
			string sBranch = ServerList("QuerysList");
			Assert.True(Global.Request.SaveXmlToServer("QuerysList", "<级别 名称='全部查询'><级别 名称='门店查询'/></级别>", out sError), sError);
			try
			{
				Assert.Contains("门店查询", ServerList("QuerysList"));
				// A 医药总店 account set reads the QueryFile itself.
				LogInAdmin();
				Assert.DoesNotContain("门店查询", ServerList("QuerysList"));
			}
			finally
			{
				RequestTests.LogIn();
				Global.Request.SaveXmlToServer("QuerysList", sBranch, out sError);
			}
		}
	}
}
