/*
 * Drives the two tills' SalesDataProcess objects and the 零售汇总 panel, then checks what reached the
 * database through SQL sums. Every test first calls Ready, which logs in and, once per process,
 * adds LS1 and LS2 and stocks them with a 报溢单. Because the tests share that stock and earlier runs
 * leave sales behind, they read quantities before acting and assert differences rather than fixed
 * amounts. Sum and Stock read single totals back, and ReadSetting reads the till settings file
 * that FormSetting's answers are written to.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Common;
using Xunit;

namespace Client.Tests
{
	// The retail tills (016 零售收款台, 028 零售退货台): libraries, driven through SalesDataProcess as the
	// README's examples drive them, and 零售汇总 (其它 node), as 管理员 of the area's own account set. 10 盒 of LS1 and LS2 are
	// put on shelf H1 (batch B1) by a 报溢单 each run.
	[Collection(Program.Collection)]
	public class RetailTillTests
	{
		const string Account = "i14零售";
		/// <summary>
		/// Set only after the 报溢单 is audited, so a failed audit is tried again by the next test's
		/// Ready; each process adds stock at most once.
		/// </summary>
		static bool s_bStock;

		static void Ready()
		{
			Program.CreateAccount(Account, "管理员", "");
			Program.LogIn(Account, "管理员", "");
			// The login above runs on every call, because other test classes may have logged in to
			// a different account set in between.
			if (s_bStock) return;
			string sError;
			// Goods are added only when their name reads back empty, so an account set kept from
			// an earlier run keeps its goods.
			foreach (string no in new[] { "LS1", "LS2" })
				if (Foundation.Property("商品", no, "名称") == "")
					Assert.True(Global.Request.FoundationAdd("商品", "", "<单据组><项 子类='' 编号='" + no + "' 名称='零售" + no + "' 默认单位='盒'>"
						+ "<单位 名称='盒' 类型='包装单位'><项 名称='盒' 换算率='1'/><项 名称='盒' 换算率='1'/><项 名称='盒' 换算率='1'/>"
						+ "<项 名称='盒' 换算率='1'/><项 名称='盒' 换算率='1'/></单位></项></单据组>", out sError), sError);
			// The audit adds 10 盒 of each good to H1 batch B1, worth 50 and 80 in total, so the
			// cost is 5 a box for LS1 and 8 for LS2.
			Assert.True(Global.Request.ProofNewAudit("<项 名称='报溢单' 编号='' 日期='" + Global.LogDateString + "'><操作员 编号='' 名称='管理员'/><明细>"
				+ "<行 行号='0' 编号='LS1' 单位='盒' 货位='H1' 批号='B1' 失效期='2027-06-30' 数量='10' 金额='50'/>"
				+ "<行 行号='1' 编号='LS2' 单位='盒' 货位='H1' 批号='B1' 失效期='2027-06-30' 数量='10' 金额='80'/></明细></项>", out sError), sError);
			s_bStock = true;
		}

		static decimal Sum(string sql)
		{
			string sError;
			DataSet ds = Global.Request.ExecuteSQLQuery(sql, out sError);
			Assert.True(ds != null, sError);
			object o = ds.Tables[0].Rows[0][0];
			// A sum over no rows comes back as DBNull, which is read as 0.
			return o == DBNull.Value ? 0 : Convert.ToDecimal(o);
		}

		static decimal Stock(string no)
		{
			// Sums every batch of the good on shelf H1, not only B1.
			return Sum("select sum(S.数量) from 货位商品 S join 基本信息 B on B.ID = S.商品ID where B.编号 = '" + no + "' and S.货位 = 'H1'");
		}

		[Fact]
		public void 零售收款台SavesASaleParkedAndRestoredAndPrintsItsReceipt()
		{
			Ready();
			// the settings as shipped (参数 N): the first LoadSetting opens FormSetting
			XmlDocument setting = new XmlDocument();
			setting.Load(Common.Path.SysData + "零售前台设置.xml");
			// Setting 参数 to N makes the next LoadSetting open FormSetting, whose till number 07
			// then starts the receipt number.
			setting.DocumentElement.SetAttribute("参数", "N");
			setting.Save(Common.Path.SysData + "零售前台设置.xml");

			零售收款台.SalesDataProcess sale = new 零售收款台.SalesDataProcess();
			sale.NewProof();
			using (Dialogs d = new Dialogs().On("FormSetting", f =>
			{
				((TextBox)Program.Field(f, "textBox款台号")).Text = "07";
				((Button)Program.Field(f, "buttonOK")).PerformClick();
			}))
			{
				sale.LoadSetting();
				d.Done();
			}
			decimal stock = Stock("LS1");
			sale.ArticleNo = "LS1"; sale.ArticleName = "零售LS1"; sale.ArticleUnit = "盒";
			sale.Price = 12.8m; sale.Quantity = 2;
			sale.DataAddRow();
			// The discount applies to the row added after it: 12.8 × 2 = 25.6, plus 20 × 90% = 18,
			// gives 43.6.
			sale.DisCount = 90;
			sale.ArticleNo = "LS2"; sale.ArticleName = "零售LS2"; sale.ArticleUnit = "盒";
			sale.Price = 20m; sale.Quantity = 1;
			sale.DataAddRow();
			Assert.Equal(43.6m, sale.TotalAmount);

			// parked, another customer served (none), restored
			sale.WaitProof();
			sale.NewProof();
			Assert.Equal(0, sale.DataCount);
			sale.SetXml((XmlDocument)sale.WaitingList[1]);
			Assert.Equal(2, sale.DataCount);
			Assert.Equal(43.6m, sale.TotalAmount);

			sale.GetAmount = 50m;
			// 50 given − 43.6 due = 6.4 change, the text the receipt is searched for.
			sale.PayAmount = 6.4m;
			DateTime since = DateTime.Now;
			using (Dialogs d = new Dialogs().AnswerAny())
			{
				Assert.Equal("", sale.SaveProof());
				Assert.Empty(d.Messages);
			}
			// the receipt, printed to the default printer
			string receipt = Printer.PdfText(since, "找零：6.4");
			Assert.Contains("合计：43.6", receipt);
			Assert.Matches("票号：07" + Global.LogDate.ToString("MMdd") + "[0-9]{4}", receipt);
			// FormSetting's till number is kept: the receipt number begins with it
			Assert.Equal("07", ReadSetting("款台号"));
			Assert.Equal("Y", ReadSetting("参数"));
			string no = "07" + Global.LogDate.ToString("MMdd");
			// Takes the newest 零售单据 whose number starts with this till and day, since earlier runs
			// leave theirs behind.
			Assert.Equal(43.6m, Sum("select 合计金额 from 零售单据 where 编号 like '" + no + "%' order by ID desc limit 1"));
			// the articles leave the shelf at 零售汇总 (earliest batch first)
			string sError;
			Assert.True(Global.Request.SettleRetail(out sError), sError);
			Assert.Equal(stock - 2, Stock("LS1"));
		}

		[Fact]
		public void 零售汇总IssuesTheSoldArticlesAndSaysHowManyWait()
		{
			Ready();
			// more LS2 sold than on the shelf (with what already waits)
			decimal waiting = Sum("select coalesce(sum(Z.数量), 0) from 零售未出商品 Z join 基本信息 B on B.ID = Z.商品ID where B.编号 = 'LS2'");
			// One more than the shelf holds beyond what already waits. With 10 on the shelf and 0
			// waiting, 11 are sold, so the shelf ends at 0 and 1 unit waits.
			decimal sold = Stock("LS2") - waiting + 1;
			string sError;
			Assert.True(Global.Request.SaveRetailProof("<单据组><项 名称='零售单' 日期='" + Global.LogDateString + "' 编号='08" + DateTime.Now.ToString("MMddHHmmss")
				+ "' 合计金额='" + (20 * sold) + "' 会员卡编号=''><操作员 编号='' 名称='管理员'/><明细><行 商品编号='LS2' 商品名称='零售LS2' 单位='盒' 数量='" + sold
				+ "' 单价='20' 金额='" + (20 * sold) + "' 销售员号='' 行号='0'/></明细></项></单据组>", out sError), sError);

			AccountTools.CtrlRetailSummary panel = (AccountTools.CtrlRetailSummary)Program.Select(Program.Node("其它", "零售汇总"));
			// Answers the confirmation first, then the message saying how many goods wait; the
			// second of these is the one checked.
			using (Dialogs d = new Dialogs().Answer(DialogResult.Yes).Answer(DialogResult.OK))
			{
				((Button)Program.Field(panel, "buttonReset")).PerformClick();
				d.Done();
				Assert.Equal("汇总完成, 尚有[1]条商品没有出库!", d.Messages[1]);
			}
			Assert.Equal(0m, Stock("LS2"));
			Assert.Equal(1m, Sum("select coalesce(sum(Z.数量), 0) from 零售未出商品 Z join 基本信息 B on B.ID = Z.商品ID where B.编号 = 'LS2'"));
		}

		[Fact]
		public void 零售收款台和零售退货台KeepTheItemBeingEnteredInTheTotalWhenARowIsDeleted()
		{
			Ready();
			零售收款台.SalesDataProcess sale = new 零售收款台.SalesDataProcess();
			sale.NewProof();
			零售退货台.SalesDataProcess back = new 零售退货台.SalesDataProcess();
			back.NewProof();
			sale.ArticleNo = back.ArticleNo = "LS1";
			sale.Price = back.Price = 10m; sale.Quantity = back.Quantity = 1;
			sale.DataAddRow(); back.DataAddRow();
			// the next item is being entered when the first row is deleted
			sale.Price = back.Price = 20m; sale.Quantity = back.Quantity = 1;
			// Row 0 (10 × 1) is gone, so the total is only the item being entered: 20 × 2 = 40.
			sale.DataDeleteRow(0); back.DataDeleteRow(0);
			sale.Quantity = back.Quantity = 2;
			Assert.Equal(40m, sale.TotalAmount);
			Assert.Equal(40m, back.TotalAmount);
		}

		[Fact]
		public void 零售收款台SavedAgainSendsTheSameLines()
		{
			Ready();
			零售收款台.SalesDataProcess sale = new 零售收款台.SalesDataProcess();
			sale.NewProof();
			sale.ArticleNo = "LS1"; sale.ArticleName = "零售LS1"; sale.ArticleUnit = "盒";
			sale.Price = 12.8m; sale.Quantity = 1;
			sale.DataAddRow();
			// 12.8 × 2 = 25.6, and EraseZero of −0.1 brings the amount to 25.5.
			sale.SaleQty = 2; sale.EraseZero = -0.1m;
			// SaveProof builds the saved lines each time it is called: after a failed save the
			// cashier saves the same sale again
			XmlElement line = (XmlElement)sale.GetXml(true).SelectSingleNode("项/明细/行");
			Assert.Equal("25.5", line.GetAttribute("金额"));
			// A second build must give the same quantity and amount as the first, not change the
			// sale again.
			line = (XmlElement)sale.GetXml(true).SelectSingleNode("项/明细/行");
			Assert.Equal("2", line.GetAttribute("数量"));
			Assert.Equal("25.5", line.GetAttribute("金额"));
		}

		static string ReadSetting(string name)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(Common.Path.SysData + "零售前台设置.xml");
			return doc.DocumentElement.GetAttribute(name);
		}

		[Fact]
		public void 零售退货台SavesAReturnThatPutsTheArticlesBack()
		{
			Ready();
			decimal stock = Stock("LS1");
			decimal value = Sum("select sum(S.金额) from 货位商品 S join 基本信息 B on B.ID = S.商品ID where B.编号 = 'LS1' and S.批号 = 'B1'");
			零售退货台.SalesDataProcess back = new 零售退货台.SalesDataProcess();
			back.NewProof();
			back.LoadSetting();
			back.ArticleNo = "LS1"; back.ArticleName = "零售LS1"; back.ArticleUnit = "盒";
			back.ShiefNo = "H1"; back.SerialNo = "B1"; back.ValidDate = "2027-06-30";
			// StorePrice is the cost the box goes back at; Price is what the customer is refunded.
			back.Price = 12.8m; back.StorePrice = 5m; back.Quantity = 1;
			back.DataAddRow();
			using (Dialogs d = new Dialogs().AnswerAny())
			{
				Assert.Equal("", back.SaveProof());
				Assert.Empty(d.Messages);
			}
			// back on its shelf and batch at its cost (StorePrice)
			Assert.Equal(stock + 1, Stock("LS1"));
			Assert.Equal(value + 5m, Sum("select sum(S.金额) from 货位商品 S join 基本信息 B on B.ID = S.商品ID where B.编号 = 'LS1' and S.批号 = 'B1'"));
		}
	}
}
