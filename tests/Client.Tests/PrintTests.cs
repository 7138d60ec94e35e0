using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Common;
using XControls;
using Xunit;

namespace Client.Tests
{
	// 打印 to the default printer (scripts/printer.sh: cups-pdf), read back from the PDF it makes:
	// a document (F4 on the form, 打印单据 on the list) and a foundation record (F4) with the 打印 lists
	// of their templates (print templates in Data/ProofPrint), a query result and a report page.
	[Collection(Program.Collection)]
	public class PrintTests
	{
		// The account set of the printing area (管理员's password is its name; Tools.Tests' Design test
		// logs in to it too), its operator PR01 with the proofs' rights, the employee PR02.
		const string Account = "print";
		static readonly string[] Proofs = { "员工个人培训教育档案" };
		static ProofDriver s_Driver;
		static ProofDriver D
		{
			get
			{
				if (s_Driver == null)
					s_Driver = new ProofDriver(Account, new[] { "01 质管员" }, new[] { "PR01 王五 质管部 01", "PR02 赵六 营业部 01" }, Proofs);
				s_Driver.LogIn();
				return s_Driver;
			}
		}

		static void LogInAdmin()
		{
			Program.LogIn(Account, "管理员", Account);
		}

		static void Click(object f, string button)
		{
			((Button)Program.Field(f, button)).PerformClick();
		}

		// FormPrintDlg of a 打印 list: 确认 prints the ticked templates to the printer.
		internal static ProofDriver.Step PrintDlg = ProofDriver.On("FormPrintDlg", f => Click(f, "buttonOK"));

		// A document of 员工个人培训教育档案, saved (F3) and printed (F4); 打印单据 from the list prints it
		// again. The PDF holds the number, the row and the totals.
		[Fact]
		public void 单据保存后F4打印和目录的打印单据()
		{
			D.Select("单据", "人员培训", "员工个人培训教育档案");
			string sForm = D.Form.GetType().Name, sRow = ProofDriver.Grid(D.Form).RowForm.GetType().Name;
			string sNo = null;
			DateTime since = DateTime.Now;
			D.New(
				ProofDriver.On(sForm, f =>
				{
					ProofDriver.Fill(f, new[] { "档案编号=DY-1" });
					ProofDriver.Row(f, 0);
					ProofDriver.Key(f, Keys.F3);
					sNo = (string)Program.Field(f, "m_sProofNo");
					ProofDriver.Key(f, Keys.F4);
					f.Close();
				}),
				ProofDriver.On(sRow, r => { ProofDriver.Fill(r, new[] { "职员=@PR02", "培训编号=T01", "考核主题=GSP法规", "工号=0002", "课时=4", "授课方式=面授" }); ProofDriver.OK(r); }),
				PrintDlg);
			string text = Printer.PdfText(since, "编号：" + sNo);
			Assert.Contains("员工个人培训教育档案", text);
			Assert.Contains("档案编号：DY-1", text);
			Assert.Matches("1 +赵六 +营业部 +T01 +GSP法规", text);
			Assert.Contains("行数：1", text);
			Assert.Contains("课时合计：4", text);

			D.RefreshList();
			since = DateTime.Now;
			using (Dialogs d = new Dialogs().On("FormPrintDlg", f => Click(f, "buttonOK")))
			{
				D.Current(sNo);
				Program.Call(D.Dir, "menuItemPrint_Click", null, EventArgs.Empty);
				d.Done();
			}
			text = Printer.PdfText(since, "编号：" + sNo);
			Assert.Contains("课时合计：4", text);
			Assert.Contains("操作员：王五", text);
		}

		// Every template of Data/Template (proofs and foundation lists) has its 打印 list, and each
		// print template it names is in Data/ProofPrint and loads (F4 and 打印单据 print with them).
		[Fact]
		public void 每个模板的打印列表指向存在的打印模板()
		{
			ClientFolder.Use();
			foreach (string file in System.IO.Directory.GetFiles(Path.Template, "*.xml"))
			{
				XmlDocument template = new XmlDocument();
				template.Load(file);
				XmlNodeList list = template.SelectNodes("/*/打印/模版");
				Assert.True(list.Count > 0, file + ": no 打印 list");
				foreach (XmlElement e in list)
					new XmlDocument().Load(Path.ProofPrint + e.GetAttribute("模版"));
			}
		}

		[Fact]
		public void 基础信息记录按列表模板的打印列表打印()
		{
			_ = D; // the account set, its posts, employees and operator
			LogInAdmin();
			XDirFoundation dir = (XDirFoundation)Program.Select(Program.Node("基础信息", "职员"));
			FoundationJobTests.Grid(dir).CurrentRowIndex = FoundationJobTests.Row(dir, "赵六");
			DateTime since = DateTime.Now;
			using (Dialogs d = new Dialogs()
				.On("FormEmployee", f => { Program.Call(f, "ToolBarClicked", "F4:打印"); f.Close(); })
				.On("FormPrintDlg", f => Click(f, "buttonOK")))
			{
				Program.Call(dir, "dataGrid_DoubleClick", null, EventArgs.Empty);
				d.Done();
			}
			string text = Printer.PdfText(since, "编号：PR02");
			Assert.Contains("职员信息", text);
			Assert.Contains("姓名：赵六", text);
			Assert.Contains("部门：营业部", text);
			Assert.Contains("岗位：质管员", text);
		}

		// A query or report (its item added to the server's list as the managers save it, seen by PR01)
		// run by PR01 from its desktop node; 打印 on its result window (FormQueryResult or
		// FormQueryPageResult) prints with a template made from the columns. Returns the PDF's text.
		static string PrintResult(string sList, string sRights, string sItemXml, string sResultForm, params string[] node)
		{
			_ = D; // the account set, its posts, employees and operator
			LogInAdmin();
			string sError;
			string sOld = Global.Request.LoadXmlFromServer(sList, out sError);
			XmlDocument list = new XmlDocument();
			list.LoadXml(sOld);
			list.DocumentElement.InnerXml += sItemXml;
			Assert.True(Global.Request.SaveXmlToServer(sList, list.OuterXml, out sError), sError);
			try
			{
				string sTitle = node[node.Length - 1];
				Assert.True(Global.Request.SaveNameCredence(sRights, "<权限><项 名称='" + sTitle + "'><职员 编号='PR01' 查看='Y'/></项></权限>", out sError), sError);
				D.LogIn();
				Control panel = Program.Select(Program.Node(node));
				DateTime since = DateTime.Now;
				string text = null;
				// Common.Print.ShowPrintDialog(template document, data): the printer dialog, then the
				// preview. Under Mono, OK in the printer dialog sends the pages to the printer as the
				// preview draws them: it is closed once they are printed.
				using (Dialogs d = new Dialogs().On(sResultForm, f => { Program.Call(f, "PrintResult"); f.Close(); })
					.On("DialogForm", f => Click(Program.Field(f, "owner"), "accept_button"))
					.On("PrintPreviewDialog", f => { text = Printer.PdfText(since, sTitle); f.Close(); }))
				{
					Program.Call(panel, "buttonShow_Click", null, EventArgs.Empty);
					d.Done();
				}
				return text;
			}
			finally
			{
				Global.Request.SaveXmlToServer(sList, sOld, out sError);
			}
		}

		// 取消 in the printer dialog (Common.Print.ShowPrintDialog, as a result window's 打印 calls it): no
		// preview, nothing printed.
		[Fact]
		public void 打印机对话框取消时不打印()
		{
			_ = D;
			XmlDocument template = new XmlDocument();
			template.Load(Common.Path.ProofPrint + "print员工培训记录表.xml");
			XmlDocument data = new XmlDocument();
			data.LoadXml("<查询结果/>");
			bool bPreview = false;
			using (new Dialogs().On("DialogForm", f => Click(Program.Field(f, "owner"), "cancel_button"))
				.On("PrintPreviewDialog", f => { bPreview = true; f.Close(); }))
				Common.Print.ShowPrintDialog(template, data);
			Assert.False(bPreview);
		}

		const string From = "[基本信息] B inner join [职员信息] S on S.[ID] = B.[ID]";

		[Fact]
		public void 查询结果打印()
		{
			string text = PrintResult("QuerysList", "查询", "<级别 名称='打印'><项 名称='职员打印查询' 标题='职员打印查询' 查询表='职员信息' 合计字段='' 查询条件='order by B.[编号]'>"
				+ "<参数集/><sql>select B.[编号], B.[名称] from " + From + "</sql></项></级别>", "FormQueryResult", "全部查询", "打印", "职员打印查询");
			Assert.Contains("PR02", text);
		}

		[Fact]
		public void 报表页打印()
		{
			string text = PrintResult("报表列表", "报表", "<项 名称='职员打印报表' 标题='职员打印报表' 查询表='职员信息'><参数集/><分页查询 页大小='50'>"
				+ "<SELECT>B.[编号] as 编号, B.[名称] as 名称</SELECT><FROM>" + From + "</FROM><ORDER><参数>编号</参数></ORDER></分页查询>"
				+ "<合计查询>select count(*) as 人数 from " + From + "</合计查询></项>", "FormQueryPageResult", "全部报表", "职员打印报表");
			Assert.Contains("PR02", text);
			Assert.Contains("【合计】 人数：", text);
		}
	}
}
