using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Common;
using XControls;
using Xunit;

namespace Client.Tests
{
	// C7: 打印 to the default printer (scripts/printer.sh: cups-pdf), read back from the PDF it makes:
	// a foundation record (F4 with its list template's 打印 list), a query result and a report page.
	public class PrintTests
	{
		const string Account = "print";
		const string Admin = "admin";
		const string Password = "p16pwd";
		const string User = "dyy";
		const string UserPassword = "dyypwd";

		static void LogInAdmin()
		{
			Program.CreateAccount(Account, Admin, Password);
			Program.LogIn(Account, Admin, Password);
		}

		// The operator who prints (a 职员 with a login), made once a run by the 管理员
		static string s_No;
		static string Operator()
		{
			if (s_No == null)
			{
				s_No = "P" + DateTime.Now.ToString("HHmmss");
				LoginRightsTests.NewOperator(s_No, "打印员" + s_No, "", User, UserPassword);
			}
			return s_No;
		}

		static void Click(object f, string button)
		{
			((Button)Program.Field(f, button)).PerformClick();
		}

		// Common.Print.ShowPrintDialog(template document, data): the printer dialog, then the preview.
		// Under Mono, OK in the printer dialog sends the pages the preview draws to the printer.
		static Dialogs PrintAndPreview(Dialogs d)
		{
			return d.On("DialogForm", f => Click(Program.Field(f, "owner"), "accept_button"))
				.On("PrintPreviewDialog", f => f.Close());
		}

		[Fact]
		public void C7_基础信息记录按列表模板的打印列表打印()
		{
			LogInAdmin();
			string no = Operator();
			XDirFoundation dir = (XDirFoundation)Program.Select(Program.Node("基础信息", "职员"));
			FoundationJobTests.Grid(dir).CurrentRowIndex = FoundationJobTests.Row(dir, "打印员" + no);
			DateTime since = DateTime.Now;
			using (Dialogs d = new Dialogs()
				.On("FormEmployee", f => { Program.Call(f, "ToolBarClicked", "F4:打印"); f.Close(); })
				.On("FormPrintDlg", f => Click(f, "buttonOK")))
			{
				Program.Call(dir, "dataGrid_DoubleClick", null, EventArgs.Empty);
				d.Done();
			}
			string text = Printer.PdfText(since, "编号：" + no);
			Assert.Contains("职员信息", text);
			Assert.Contains("姓名：打印员" + no, text);
			Assert.Contains("部门：药房", text);
		}

		const string QueryTitle = "职员打印查询";

		[Fact]
		public void C7_查询结果打印()
		{
			LogInAdmin();
			string no = Operator();
			string sError;
			string sList = Global.Request.LoadXmlFromServer("QuerysList", out sError);
			XmlDocument list = new XmlDocument();
			list.LoadXml(sList);
			list.DocumentElement.InnerXml += "<级别 名称='打印'><项 名称='" + QueryTitle + "' 标题='" + QueryTitle + "' 查询表='职员信息' 合计字段='' 查询条件='order by B.[编号]'><参数集/>"
				+ "<sql>select B.[编号], B.[名称] from [基本信息] B inner join [职员信息] S on S.[ID] = B.[ID]</sql></项></级别>";
			Assert.True(Global.Request.SaveXmlToServer("QuerysList", list.OuterXml, out sError), sError);
			try
			{
				Assert.True(Global.Request.SaveNameCredence("查询", "<权限><项 名称='" + QueryTitle + "'><职员 编号='" + no + "' 查看='Y'/></项></权限>", out sError), sError);
				Program.LogIn(Account, User, UserPassword);
				Control panel = Program.Select(Program.Node("全部查询", "打印", QueryTitle));
				DateTime since = DateTime.Now;
				using (Dialogs d = PrintAndPreview(new Dialogs().On("FormQueryResult", f => { Program.Call(f, "PrintResult"); f.Close(); })))
				{
					Program.Call(panel, "buttonShow_Click", null, EventArgs.Empty);
					d.Done();
				}
				string text = Printer.PdfText(since, QueryTitle);
				Assert.Contains(no, text);
			}
			finally
			{
				Global.Request.SaveXmlToServer("QuerysList", sList, out sError);
			}
		}

		const string ReportTitle = "职员打印报表";

		[Fact]
		public void C7_报表页打印()
		{
			LogInAdmin();
			string no = Operator();
			string sError;
			string sList = Global.Request.LoadXmlFromServer("报表列表", out sError);
			XmlDocument list = new XmlDocument();
			list.LoadXml(sList);
			list.DocumentElement.InnerXml += "<项 名称='" + ReportTitle + "' 标题='" + ReportTitle + "' 查询表='职员信息'><参数集/><分页查询 页大小='50'>"
				+ "<SELECT>B.[编号] as 编号, B.[名称] as 名称</SELECT><FROM>[基本信息] B inner join [职员信息] S on S.[ID] = B.[ID]</FROM><ORDER><参数>编号</参数></ORDER></分页查询>"
				+ "<合计查询>select count(*) as 人数 from [基本信息] B inner join [职员信息] S on S.[ID] = B.[ID]</合计查询></项>";
			Assert.True(Global.Request.SaveXmlToServer("报表列表", list.OuterXml, out sError), sError);
			try
			{
				Assert.True(Global.Request.SaveNameCredence("报表", "<权限><项 名称='" + ReportTitle + "'><职员 编号='" + no + "' 查看='Y'/></项></权限>", out sError), sError);
				Program.LogIn(Account, User, UserPassword);
				Control panel = Program.Select(Program.Node("全部报表", ReportTitle));
				DateTime since = DateTime.Now;
				using (Dialogs d = PrintAndPreview(new Dialogs().On("FormQueryPageResult", f => { Program.Call(f, "PrintResult"); f.Close(); })))
				{
					Program.Call(panel, "buttonShow_Click", null, EventArgs.Empty);
					d.Done();
				}
				string text = Printer.PdfText(since, ReportTitle);
				Assert.Contains(no, text);
				Assert.Contains("【合计】 人数：", text);
			}
			finally
			{
				Global.Request.SaveXmlToServer("报表列表", sList, out sError);
			}
		}
	}
}
