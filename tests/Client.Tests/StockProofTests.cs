/*
 * Drives the stock documents, the price adjustment documents and the 汇总单 through their desktop
 * forms on one account set and checks the server's stock, limits and prices afterwards. D adds
 * class KC and its two articles once, builds the driver on its first access and logs the driver's
 * operator in on every access. Each test lists the dialogs it expects as steps for D.New or
 * D.Open, and these are answered in order. Stock reads what a shelf holds by summing 商品货位状况 for
 * one unit. Shelf names end in s_Run, so each test works on shelves of its own for the run.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Common;
using XControls;
using Xunit;
using static Client.Tests.ProofDriver;

namespace Client.Tests
{
	// 库存单据, 汇总单, 商品单位变换单 and 价格管理, each from its desktop node
	// through XDirProof and the form of its template's DLL/Class to the server and the 台账 库存
	// (account set proof006). Each test puts its stock on shelves of its own.
	[Collection(Program.Collection)]
	public class StockProofTests
	{
		static ProofDriver s_Driver;
		static ProofDriver D
		{
			get
			{
				if (s_Driver == null)
				{
					// Articles logs in as 管理员; the driver's LogIn below then switches to its
					// operator.
					Articles();
					s_Driver = new ProofDriver("proof006", new[] { "01 库管员" },
						new[] { "K01 王五 仓储部 01", "K02 赵六 仓储部 01" },
						new[] { "报损单", "报溢单", "移库单", "商品库存上下限单", "汇总单", "进货调价单", "零售调价单", "批发调价单" });
				}
				s_Driver.LogIn();
				return s_Driver;
			}
		}

		// The 商品 class KC and its articles, as 管理员 saves them (FormArticle, FormUnitEditor's five
		// units): KS01 片/盒 (10 片), default 盒; KS02 支/盒 (10 支)/箱 (20 盒), default 盒.
		static void Articles()
		{
			Program.CreateAccount("proof006", "管理员", "proof006");
			Program.LogIn("proof006", "管理员", "proof006");
			// A name already on KS01 means the class and both articles exist from an earlier run.
			if (Foundation.Property("商品", "KS01", "名称") != "")
				return;
			string sError;
			Assert.True(Global.Request.ClassAdd("商品", "<级别组><项 编号='KC' 父编号='' 连锁='1' 名称='库存药品' 备注='' /></级别组>", out sError), sError);
			string[] articles = {
				"<项 编号='KS01' 名称='阿莫西林胶囊' 规格='0.25g' 产地='北京' 默认单位='盒' 采购提前期='2' 采购周期='10' 旺季调整系数='1.5' 淡季调整系数='1' 旺季开始时间='2000-01-01' 旺季结束时间='2000-01-02'>"
					+ "<单位 名称='盒' 类型='包装单位'><项 名称='片' 换算率='1'/><项 名称='片' 换算率='1'/><项 名称='盒' 换算率='10'/><项 名称='盒' 换算率='1'/><项 名称='盒' 换算率='1'/></单位></项>",
				"<项 编号='KS02' 名称='维生素C注射液' 规格='2ml' 产地='上海' 默认单位='盒' 采购提前期='1' 采购周期='5' 旺季调整系数='1' 淡季调整系数='1' 旺季开始时间='2000-01-01' 旺季结束时间='2000-01-02'>"
					+ "<单位 名称='盒' 类型='包装单位'><项 名称='支' 换算率='1'/><项 名称='支' 换算率='1'/><项 名称='盒' 换算率='10'/><项 名称='箱' 换算率='20'/><项 名称='箱' 换算率='1'/></单位></项>" };
			foreach (string s in articles)
				Assert.True(Global.Request.FoundationAdd("商品", "KC", "<单据组>" + s.Replace("<项 编号", "<项 子类='' 禁止='N' 编号") + "</单据组>", out sError), sError);
		}

		/// <summary>
		/// Taken once, when the class is first used, as the time in HHmmss, e.g. 093015 at
		/// 09:30:15.
		/// </summary>
		static readonly string s_Run = DateTime.Now.ToString("HHmmss");

		static decimal Stock(string sArticle, string sUnit, string sShelf)
		{
			string sError;
			DataSet ds = Global.Request.QueryList("商品货位状况", out sError, sArticle, sShelf);
			Assert.True(ds != null, sError);
			// Filters the rows by unit and sums 数量, giving 0 when the shelf holds none of that
			// unit; the column must hold decimals for the cast.
			return ds.Tables[0].Select("单位='" + sUnit + "'").Sum(r => (decimal)r["数量"]);
		}

		/// <summary>The 报溢单 that puts stock on a shelf: KS01 in 盒, batch B1.</summary>
		static string Overage(string sShelf, decimal dQuantity, decimal dPrice)
		{
			// Saved with F3 and audited with F8 in one form, so the stock is on the shelf when
			// Overage returns.
			D.Select("单据", "库存单据", "报溢单");
			string sNo = null;
			D.New(On("Proof报溢单", f =>
				{
					Pick(f, "业务员", "K01");
					// Row(f, 0) opens the row dialog that the Proof报溢单行 step fills in.
					Row(f, 0);
					Key(f, Keys.F3);
					Key(f, Keys.F8);
					sNo = (string)Program.Field(f, "m_sProofNo");
					f.Close();
				}),
				On("Proof报溢单行", r =>
				{
					Pick(r, "编号", "KS01");
					Set(r, "单位", "盒");
					Text(r, "货位", sShelf);
					Text(r, "批号", "B1");
					Set(r, "失效期", "2027-06-30");
					Set(r, "数量", dQuantity);
					Set(r, "单价", dPrice);
					OK(r);
				}));
			return sNo;
		}

		[Fact]
		public void 报溢单AuditedPutsTheArticleOnTheShelfAndItsRedTakesItOff()
		{
			string sShelf = "Y" + s_Run, sNo = null;
			D.Select("单据", "库存单据", "报溢单");
			D.New(On("Proof报溢单", f =>
				{
					Pick(f, "业务员", "K01");
					Row(f, 0);
					// The second row repeats article, unit, shelf and batch, so it merges into the
					// first: 5 + 3 = 8 盒 worth 8 × 2.5 = 20.
					Row(f, 1);
					DataRow[] rows = Rows(f);
					Assert.Single(rows);
					Assert.Equal("阿莫西林胶囊", rows[0]["名称"]);
					Assert.Equal(8m, rows[0]["数量"]);
					Assert.Equal(20m, rows[0]["金额"]);
					Assert.Equal("20.00", ((IXControl)Program.Field(f, "合计金额")).Value.ToString());
					Key(f, Keys.F3);
					Key(f, Keys.F8);
					sNo = (string)Program.Field(f, "m_sProofNo");
					Assert.Equal("审", Program.Field(f, "m_State").ToString());
					f.Close();
				}),
				On("Proof报溢单行", r =>
				{
					Pick(r, "编号", "KS01");
					Assert.Equal("北京", ((IXControl)Program.Field(r, "产地")).Value);
					Set(r, "单位", "盒");
					Text(r, "货位", sShelf);
					Text(r, "批号", "B1");
					Set(r, "失效期", "2027-06-30");
					Set(r, "数量", 5m);
					Set(r, "单价", 2.5m);
					// 12.5 is 5 × 2.5, worked out by the row form itself.
					Assert.Equal(12.5m, ((IXControl)Program.Field(r, "金额")).Value);
					OK(r);
				}),
				// the same article, unit, shelf and batch again: its quantity is added
				On("Proof报溢单行", r =>
				{
					Pick(r, "编号", "KS01");
					Set(r, "单位", "盒");
					Text(r, "货位", sShelf);
					Text(r, "批号", "B1");
					Set(r, "数量", 3m);
					Set(r, "单价", 2.5m);
					OK(r);
				}),
				Answer(DialogResult.Yes));
			// The first message is the merge question, answered Yes.
			Assert.Equal("本商品已经录入，要将数量加入吗？", D.Messages.First());
			Assert.Equal(8m, Stock("KS01", "盒", sShelf));

			D.RefreshList();
			// The red reversal takes the 8 盒 back off the shelf, leaving 0.
			D.Open(sNo, On("Proof报溢单", f => { Key(f, Keys.F9); f.Close(); }), Answer(DialogResult.Yes));
			Assert.Equal("冲", D.Listed(sNo)["状态"]);
			Assert.Equal(0m, Stock("KS01", "盒", sShelf));
		}

		// C7 for the nine types printed with a template of their own (the same mechanism for each): F4
		// on an audited 报溢单 of two rows prints it with its 打印 list; the PDF holds the number, both
		// rows and the total.
		[Fact]
		public void 报溢单审核后F4打印()
		{
			string sShelf = "P" + s_Run, sNo = null;
			// Builds the same row step for each article, so the two rows differ only in article,
			// batch, quantity and price.
			Func<string, string, decimal, decimal, Step> row = (sArticle, sBatch, dQuantity, dPrice) => On("Proof报溢单行", r =>
				{
					Pick(r, "编号", sArticle);
					Set(r, "单位", "盒");
					Text(r, "货位", sShelf);
					Text(r, "批号", sBatch);
					Set(r, "失效期", "2027-06-30");
					Set(r, "数量", dQuantity);
					Set(r, "单价", dPrice);
					OK(r);
				});
			// Taken before printing and handed to Printer.PdfText together with the number the PDF
			// must hold.
			DateTime since = DateTime.Now;
			D.Select("单据", "库存单据", "报溢单");
			D.New(On("Proof报溢单", f =>
				{
					Pick(f, "业务员", "K01");
					Row(f, 0);
					Row(f, 1);
					Key(f, Keys.F3);
					Key(f, Keys.F8);
					sNo = (string)Program.Field(f, "m_sProofNo");
					// F4 prints the audited document; PrintTests.PrintDlg answers the print dialog
					// that follows.
					Key(f, Keys.F4);
					f.Close();
				}),
				row("KS01", "B1", 2m, 2.5m),
				row("KS02", "B2", 3m, 4m),
				PrintTests.PrintDlg);
			string text = Printer.PdfText(since, "编号：" + sNo);
			Assert.Contains("业务员：王五", text);
			// Each line carries its amount: 2 × 2.50 = 5.00 and 3 × 4.00 = 12.00, together the
			// 17.00 total; quantities print with two decimals and prices with four.
			Assert.Matches("1 +KS01 +阿莫西林胶囊 +0.25g +盒 +" + sShelf + " +B1 +2027-06-30 +2.00 +2.5000 +5.00", text);
			Assert.Matches("2 +KS02 +维生素C注射液 +2ml +盒 +" + sShelf + " +B2 +2027-06-30 +3.00 +4.0000 +12.00", text);
			Assert.Contains("合计金额：17.00", text);
		}

		/// <summary>A row's 货位 picker (XShelf): Enter opens FormArticleOnShelf, the shelf's row is chosen.</summary>
		static Step OnShelf(string sShelf, string sUnit)
		{
			return On("FormArticleOnShelf", d => { ShelfRow(d, sShelf, sUnit); ((Button)Program.Field(d, "buttonOK")).PerformClick(); });
		}

		static void ShelfRow(Form d, string sShelf, string sUnit)
		{
			DataTableGrid grid = (DataTableGrid)Program.Field(d, "dataTableGrid1");
			// The row must match both shelf and unit, since one shelf can hold the article in
			// several units.
			grid.CurrentRowIndex = grid.DataSource.Cast<DataRowView>().ToList().FindIndex(r => (string)r["货位"] == sShelf && (string)r["单位"] == sUnit);
		}

		[Fact]
		public void 报损单TakesStockOffTheShelfPickedInXShelfAndItsRedPutsItBack()
		{
			string sShelf = "S" + s_Run, sNo = null, sRefused = null;
			// Puts 10 盒 on the shelf first, so the loss has stock to take.
			Overage(sShelf, 10, 2);
			Assert.Equal(10m, Stock("KS01", "盒", sShelf));
			D.Select("单据", "库存单据", "报损单");
			D.New(On("Proof报损单", f =>
				{
					Pick(f, "业务员", "K01");
					Row(f, 0);
					Assert.Equal("阿莫西林胶囊", Rows(f)[0]["名称"]);
					Assert.Equal("B1", Rows(f)[0]["批号"]);
					Assert.Equal("2027-06-30", Rows(f)[0]["失效期"]);
					Key(f, Keys.F3);
					Key(f, Keys.F8);
					sNo = (string)Program.Field(f, "m_sProofNo");
					f.Close();
				}),
				On("Proof报损单行", r =>
				{
					Pick(r, "编号", "KS01");
					Set(r, "数量", 4m);
					// no shelf yet: refused
					OK(r);
					// Picking 货位 with empty text opens FormArticleOnShelf; choosing the shelf's
					// stock fills 批号 and 单位 from it.
					Pick(r, "货位", "");
					Assert.Equal("B1", ((IXControl)Program.Field(r, "批号")).Value);
					Assert.Equal("盒", ((IXControl)Program.Field(r, "单位")).Value);
					OK(r);
				}),
				On("MessageBoxForm", m => { sRefused = (string)Program.Field(m, "msgbox_text"); m.DialogResult = DialogResult.OK; }),
				OnShelf(sShelf, "盒"));
			// The refusal comes from the first OK and is caught by the MessageBoxForm step.
			Assert.Equal("“货位”中必须输入有效值。", sRefused);
			// 10 − 4 taken off leaves 6.
			Assert.Equal(6m, Stock("KS01", "盒", sShelf));

			D.RefreshList();
			D.Open(sNo, On("Proof报损单", f => { Key(f, Keys.F9); f.Close(); }), Answer(DialogResult.Yes));
			Assert.Equal("冲", D.Listed(sNo)["状态"]);
			// The reversal puts the 4 back: 10 again.
			Assert.Equal(10m, Stock("KS01", "盒", sShelf));
		}

		[Fact]
		public void 移库单MovesStockToAnotherShelfAndIsNotRedReversed()
		{
			string sFrom = "F" + s_Run, sTo = "T" + s_Run, sNo = null;
			Overage(sFrom, 5, 2);
			D.Select("单据", "库存单据", "移库单");
			D.New(On("Proof移库单", f =>
				{
					Pick(f, "业务员", "K01");
					Row(f, 0);
					Key(f, Keys.F3);
					Key(f, Keys.F8);
					sNo = (string)Program.Field(f, "m_sProofNo");
					Assert.Equal("审", Program.Field(f, "m_State").ToString());
					// F9 straight after the audit is refused for 移库单; the refusal is answered OK.
					Key(f, Keys.F9);
					f.Close();
				}),
				On("Proof移库单行", r =>
				{
					Pick(r, "编号", "KS01");
					// The source shelf comes from the picker, answered with sFrom's 盒 row.
					Pick(r, "出库货位", "");
					Text(r, "入库货位", sTo);
					Set(r, "数量", 2m);
					OK(r);
				}),
				OnShelf(sFrom, "盒"),
				Answer(DialogResult.OK));
			Assert.Equal("此单据不允许红冲!", D.Messages.Last());
			// 5 − 2 stay on the source shelf and 2 are on the new one.
			Assert.Equal(3m, Stock("KS01", "盒", sFrom));
			Assert.Equal(2m, Stock("KS01", "盒", sTo));
		}

		[Fact]
		public void 商品单位变换单FromTheShelfPickerChangesBoxesIntoTablets()
		{
			string sShelf = "U" + s_Run;
			Overage(sShelf, 3, 2);
			D.Select("单据", "库存单据", "报损单");
			// The 报损单 only serves to reach the shelf picker; the row and the form are closed
			// without saving anything.
			D.New(On("Proof报损单", f => { Row(f, 0); f.Close(); }),
				On("Proof报损单行", r => { Pick(r, "编号", "KS01"); Pick(r, "货位", ""); r.Close(); }),
				On("FormArticleOnShelf", d =>
				{
					ShelfRow(d, sShelf, "盒");
					((Button)Program.Field(d, "buttonChange")).PerformClick();
					// the stock shows both units, and the dialog is left
					ShelfRow(d, sShelf, "片");
					// Read from the 片 row that ShelfRow made current.
					DataRowView row = ((DataTableGrid)Program.Field(d, "dataTableGrid1")).DataSource[((DataTableGrid)Program.Field(d, "dataTableGrid1")).CurrentRowIndex];
					Assert.Equal(10m, row["数量"]);
					// Cancel leaves the picker without choosing anything for the row.
					d.DialogResult = DialogResult.Cancel;
				}),
				On<FormArticleUnitChange>(u =>
				{
					DataTableGrid grid = (DataTableGrid)Program.Field(u, "dataTableGrid1");
					DataRowView[] rows = grid.DataSource.Cast<DataRowView>().ToArray();
					Assert.Single(rows);
					Assert.Equal("片", rows[0]["变换单位"]);
					// 30 片 is the 3 盒 at 10 片 each, the most that can be changed.
					Assert.Equal(30m, rows[0]["变换数量"]);
					grid.CurrentRowIndex = 0;
					// Changing 10 片 uses 1 盒, leaving 3 − 1 = 2 盒 and 10 片.
					Set(u, "数量", 10m);
					((Button)Program.Field(u, "buttonOK")).PerformClick();
				}));
			Assert.Equal(2m, Stock("KS01", "盒", sShelf));
			Assert.Equal(10m, Stock("KS01", "片", sShelf));
		}

		[Fact]
		public void 商品库存上下限单F7FillsAClassAndTheAuditedLimitsAreWhatTheQueryReturns()
		{
			string sStore = "W" + s_Run, sNo = null;
			// F7's class picker: the class KC chosen
			Step classKC = On<FormFoundationClass>(c => { c.Controls.OfType<TreeView>().First().SelectedNode = c.Controls.OfType<TreeView>().First().Nodes.Cast<TreeNode>().First(n => (string)n.Tag == "KC"); ((Button)Program.Field(c, "buttonOK")).PerformClick(); });
			D.Select("单据", "库存单据", "商品库存上下限单");
			D.New(On("Proof商品库存上下限单", f =>
				{
					Pick(f, "业务员", "K01");
					Text(f, "货位", sStore);
					Set(f, "统计时间段", 2m);
					Key(f, Keys.F7);
					DataRow[] rows = Rows(f);
					Assert.Equal(new[] { "KS01", "KS02" }, rows.Select(r => (string)r["编号"]).OrderBy(x => x).ToArray());
					DataRow first = rows.First(r => (string)r["编号"] == "KS01");
					// KS01's limits come in 片 although its default unit is 盒.
					Assert.Equal("片", first["单位"]);
					Assert.Equal(0m, first["现上限"]);
					// Opens KS01's row dialog, where the row step sets 300 and 40.
					EditRow(f, Array.IndexOf(rows, first));
					Key(f, Keys.F3);
					Key(f, Keys.F8);
					sNo = (string)Program.Field(f, "m_sProofNo");
					// F7 again: the current limits are the audited ones
					Key(f, Keys.F2);
					Text(f, "货位", sStore);
					Set(f, "统计时间段", 2m);
					Key(f, Keys.F7);
					Assert.Equal(300m, Rows(f).First(r => (string)r["编号"] == "KS01")["现上限"]);
					f.Close();
				}),
				classKC,
				On("Proof商品库存上下限单行", r => { Set(r, "建议上限", 300m); Set(r, "建议下限", 40m); OK(r); }),
				classKC);
			string sError;
			// Queried by article, unit and store, the audited limits come back.
			DataSet ds = Global.Request.QueryList("商品库存上下限", out sError, "KS01", "片", sStore);
			Assert.Equal(300m, ds.Tables[0].Rows[0]["上限"]);
			Assert.Equal(40m, ds.Tables[0].Rows[0]["下限"]);
		}

		static decimal Price(string sList, DateTime day, string sUnit)
		{
			string sError;
			// Always KS02, with the day formatted yyyy-MM-dd.
			return Global.Request.QueryDecimal("商品价格查询", sList, day.ToString("yyyy-MM-dd"), "KS02", sUnit, out sError);
		}

		/// <summary>
		/// A 调价单: its row shows the current price of KS02 in its default unit 盒 and sets a new one
		/// from today; audited, that is the price. A second document's row shows it, and converted on a
		/// change to 箱 (20 盒); the same article and unit again is refused; its new 箱 price starts
		/// tomorrow.
		/// </summary>
		static void PriceJobs(string sTitle, string sCurrent, string sList)
		{
			// Both prices follow the current second, e.g. at second 42 dNew is 3.42 and dBox is
			// 112.
			decimal dNew = 3m + DateTime.Now.Second / 100m, dBox = 70m + DateTime.Now.Second;
			DateTime today = Global.LogDate;
			string sForm = "Proof" + sTitle, sRow = sForm + "行", sRefused = null;
			// 价目 is set only when the list differs from the price name without its first
			// character, e.g. 现批发价 gives 批发价, which differs from 销价一.
			Action<Form> list = r => { if (sList != sCurrent.Substring(1)) Set(r, "价目", sList); };
			D.Select("单据", "价格管理", sTitle);
			D.New(On(sForm, f => { Pick(f, "业务员", "K01"); Row(f, 0); Key(f, Keys.F3); Key(f, Keys.F8); Assert.Equal("审", Program.Field(f, "m_State").ToString()); f.Close(); }),
				On(sRow, r =>
				{
					Pick(r, "编号", "KS02");
					list(r);
					Assert.Equal("盒", ((IXControl)Program.Field(r, "单位")).Value);
					// The row's 原 field shows the price the query gives for today in 盒.
					Assert.Equal(Price(sList, today, "盒"), ((IXControl)Program.Field(r, "原" + sCurrent.Substring(1))).Value);
					Set(r, sCurrent, dNew);
					OK(r);
				}));
			Assert.Equal(dNew, Price(sList, today, "盒"));

			D.New(On(sForm, f => { Pick(f, "业务员", "K01"); Row(f, 0); Row(f, 1); Key(f, Keys.F3); Key(f, Keys.F8); f.Close(); }),
				On(sRow, r =>
				{
					Pick(r, "编号", "KS02");
					list(r);
					Assert.Equal(dNew, ((IXControl)Program.Field(r, "原" + sCurrent.Substring(1))).Value);
					Set(r, "单位", "箱");
					// Changing to 箱 multiplies by the 20 盒 per 箱, e.g. 3.42 becomes 68.40.
					Assert.Equal(dNew * 20, ((IXControl)Program.Field(r, "原" + sCurrent.Substring(1))).Value);
					Set(r, sCurrent, dBox);
					// The new 箱 price starts tomorrow, so today's 箱 price stays different from it.
					Set(r, "起始时间", today.AddDays(1).ToString("yyyy-MM-dd"));
					OK(r);
				}),
				On(sRow, r => { Pick(r, "编号", "KS02"); list(r); Set(r, "单位", "箱"); OK(r); r.DialogResult = DialogResult.Cancel; }),
				On("MessageBoxForm", m => { sRefused = (string)Program.Field(m, "msgbox_text"); m.DialogResult = DialogResult.OK; }));
			Assert.Equal("本商品已经录入，不能再录入相同的商品", sRefused);
			Assert.Equal(dBox, Price(sList, today.AddDays(1), "箱"));
			Assert.NotEqual(dBox, Price(sList, today, "箱"));
		}

		[Fact]
		public void 进货调价单() { PriceJobs("进货调价单", "现进货价", "进货价"); }

		[Fact]
		public void 零售调价单() { PriceJobs("零售调价单", "现零售价", "零售价"); }

		[Fact]
		public void 批发调价单() { PriceJobs("批发调价单", "现批发价", "销价一"); }

		[Fact]
		public void 汇总单OpensInXFormSumNewAndFromTheList()
		{
			D.Select("单据", "库存单据", "汇总单");
			D.New(On<XFormSum>(f =>
				{
					// A new document has no number yet, so the title's brackets are empty.
					Assert.Equal("汇总单()", f.Text);
					Assert.Contains("打印", ((ToolBar)Program.Field(f, "toolBar")).Buttons.Cast<ToolBarButton>().Select(b => b.Text));
					f.Close();
				}));
			// one made with its rows (as the day's settlement makes them) shows from the list
			string sError;
			// On success ProofNew returns the saved document's XML in sError.
			Assert.True(Global.Request.ProofNew("<单据组><项 名称='汇总单' 编号='' 日期='" + Global.LogDateString + "'><操作员 编号='K01' 名称='王五' /><明细><行 行号='1' 编号='KS01' 数量='3' /></明细></项></单据组>", out sError), sError);
			// Takes the first double-quoted 编号 attribute in that XML, the new number.
			string sNo = new System.Text.RegularExpressions.Regex("编号=\"([^\"]*)\"").Match(sError).Groups[1].Value;
			D.RefreshList();
			D.Open(sNo, On<XFormSum>(f =>
				{
					Assert.Equal("汇总单(" + sNo + ")", f.Text);
					// The form's XML holds the row's 数量 as saved.
					Assert.Equal("3", f.GetXmlDoc().SelectSingleNode("//明细/行/@数量").Value);
					f.Close();
				}));
		}
	}
}
