/*
 * Drives the settlement document forms through ProofDriver on one account set and checks what they
 * post on the server with direct queries. The D property makes the account, the article, the
 * merchants and the day's trade on its first access and keeps the order and sale numbers in static
 * fields. Every access after that only logs the driver's operator in again. Each test opens a form
 * from its node and lists the dialogs it expects as On and Answer steps in the order they come. It
 * reads a balance before and after, so the checks are differences and hold whatever earlier tests
 * left on the accounts.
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
	// 结算单据 (010) through the proof driver, as an operator with 单据 rights. 管理员 makes the
	// trade each run: two 采购订单 from V1 (4 盒 at 11.30, 6 盒 at 11.30: a payable of 113.00 each) and a
	// 销售库房单 to C1 (2 盒 at 12.00: a receivable of 24.00), 10 盒 of JS1 put on shelf H1 first.
	[Collection(Program.Collection)]
	public class SettlementProofTests
	{
		const string Account = "i14结算";
		/// <summary>
		/// Null until the first access to D; the driver and the two numbers then hold for every
		/// test in the class.
		/// </summary>
		static ProofDriver s_D;
		static string s_sOrder, s_sSale;

		static ProofDriver D
		{
			get
			{
				// Setup runs on the first access only; later accesses reuse the driver.
				if (s_D == null)
				{
					Program.CreateAccount(Account, "管理员", Account);
					Program.LogIn(Account, "管理员", Account);
					string sError;
					// An empty 名称 means JS1 is not on file, so the article and both merchants are
					// added once per account set, while the trade below is made on each first
					// access.
					if (Foundation.Property("商品", "JS1", "名称") == "")
					{
						Assert.True(Global.Request.FoundationAdd("商品", "", "<单据组><项 子类='' 编号='JS1' 名称='结算商品' 默认单位='盒' 税率='13'>"
							+ "<单位 名称='盒' 类型='包装单位'><项 名称='盒' 换算率='1'/><项 名称='盒' 换算率='1'/><项 名称='盒' 换算率='1'/>"
							+ "<项 名称='盒' 换算率='1'/><项 名称='盒' 换算率='1'/></单位></项></单据组>", out sError), sError);
						// Each entry is split on its space into 编号 and 名称.
						foreach (string c in new[] { "V1 供应商一", "C1 客户一" })
							Assert.True(Global.Request.FoundationAdd("客商", "", "<单据组><项 子类='客商' 编号='" + c.Split(' ')[0] + "' 名称='" + c.Split(' ')[1] + "'/></单据组>", out sError), sError);
					}
					string day = Global.LogDateString;
					// Two equal orders, each with lines of 4 × 11.30 = 45.20 and 6 × 11.30 =
					// 67.80, together 113.00, so V1 has payable lines the tests can choose from.
					for (int i = 0; i < 2; i++)
						Assert.True(Global.Request.ProofNewAudit("<项 名称='采购订单' 编号='' 日期='" + day + "' 价税合计='113.00'><商户 编号='V1' 名称='供应商一'/>"
							+ "<操作员 编号='' 名称='管理员'/><明细><行 行号='0' 编号='JS1' 单位='盒' 含税单价='11.30' 数量='4' 金额='45.20' 税率='13'/>"
							+ "<行 行号='1' 编号='JS1' 单位='盒' 含税单价='11.30' 数量='6' 金额='67.80' 税率='13'/></明细></项>", out sError), sError);
					// Last gives the newest 采购订单, so s_sOrder is the second of the two orders.
					s_sOrder = Last("采购订单");
					// The overage puts the 10 盒 on H1 in batch B1, which the sale below draws its
					// 2 盒 from.
					Assert.True(Global.Request.ProofNewAudit("<项 名称='报溢单' 编号='' 日期='" + day + "'><操作员 编号='' 名称='管理员'/><明细>"
						+ "<行 行号='0' 编号='JS1' 单位='盒' 货位='H1' 批号='B1' 失效期='2027-06-30' 数量='10' 金额='50'/></明细></项>", out sError), sError);
					Assert.True(Global.Request.ProofNewAudit("<项 名称='销售库房单' 编号='' 日期='" + day + "' 价税合计='24.00'><商户 编号='C1' 名称='客户一'/>"
						+ "<操作员 编号='' 名称='管理员'/><明细><行 行号='0' 编号='JS1' 单位='盒' 货位='H1' 批号='B1' 失效期='2027-06-30' 税率='13' 单价='12'"
						+ " 含税单价='12' 数量='2' 金额='24.00'/></明细></项>", out sError), sError);
					s_sSale = Last("销售库房单");
					// The driver is made only after the trade exists, with its role, the operator
					// J01 and the four document types the tests open.
					s_D = new ProofDriver(Account, new[] { "01 财务" }, new[] { "J01 赵六 财务部 01" },
						new[] { "采购结算单", "销售结算单", "采购预付单", "发票管理" });
				}
				// Setup logged in as 管理员, so every access logs the driver's operator in again.
				s_D.LogIn();
				return s_D;
			}
		}

		static string Last(string name)
		{
			string sError;
			// Orders by ID descending with limit 1 to get the newest document of that name;
			// Rows[0] throws when none exists.
			return Global.Request.ExecuteSQLQuery("select 编号 from 视图_单据 where 名称 = '" + name + "' order by ID desc limit 1", out sError).Tables[0].Rows[0][0].ToString();
		}

		// The merchant's balance on 应收应付账款 (payables below 0).
		static decimal Balance(string sMerchant)
		{
			string sError;
			DataTable dt = Global.Request.ExecuteSQLQuery("select sum(A.金额) from 应收应付账款 A join 基本信息 J on J.ID = A.商户ID where J.编号 = '" + sMerchant + "'", out sError).Tables[0];
			// sum over no rows gives NULL, which is read as 0 for a merchant with no entries.
			return dt.Rows[0][0] == DBNull.Value ? 0 : Convert.ToDecimal(dt.Rows[0][0]);
		}

		// The form activated (Xvfb has no window manager to do it): the forms take the merchant then.
		static void Activate(Form f)
		{
			Program.Call(f, "OnActivated", EventArgs.Empty);
		}

		// XFormQuery: the row of a document (or article) made current, then OK.
		static void Choose(Form q, string sColumn, string sNo)
		{
			DataViewGrid grid = (DataViewGrid)Program.Field(q, "dataViewGrid1");
			// FindIndex returns -1 when no row has that value in the column.
			grid.CurrentRowIndex = grid.DataView.Cast<DataRowView>().ToList().FindIndex(r => (string)r[sColumn] == sNo);
			// Setting DialogResult on the modal form closes it, which confirms the current row.
			q.DialogResult = DialogResult.OK;
		}

		static decimal Amount(Form f, string sName)
		{
			// The control's Value is unboxed as decimal, so the field must hold a decimal.
			return (decimal)((IXControl)Program.Field(f, sName)).Value;
		}

		[Fact]
		public void 采购结算单SpreadsThePaymentPaysOffThePayableAndRedReversesIt()
		{
			D.Select("单据", "结算单据", "采购结算单");
			D.RefreshList();
			// Read first, since earlier tests and runs have already moved V1's account.
			decimal balance = Balance("V1");
			string sNo = null;
			D.NewFrom("V1",
				On("Proof采购结算单", f =>
				{
					Activate(f);
					Pick(f, "业务员", "J01");
					// F7 with 50.00: the line of 45.20 fits, the one of 67.80 does not
					Set(f, "付款金额", 50m);
					Key(f, Keys.F7);
					// Only the 45.20 line is taken from the two payable lines.
					Assert.Single(Grid(f).SrcTable.Rows);
					Key(f, Keys.F5);
					// After F5 the settlement amount is that single line, 45.20.
					Assert.Equal(45.20m, Amount(f, "结算金额"));
					Key(f, Keys.F11);
					// 40.00 paid for 45.20: 调帐金额 -5.20, the audit asks first
					Set(f, "付款金额", 40m);
					Assert.Equal(-5.20m, Amount(f, "调帐金额"));
					Key(f, Keys.F3);
					// The number is kept after F3 saves, so the document can be opened again for
					// the red reversal.
					sNo = (string)Program.Field(f, "m_sProofNo");
					Key(f, Keys.F8);
					Assert.Equal("审", Program.Field(f, "m_State").ToString());
					f.Close();
				}),
				On("Quantity", q => q.Close()),
				Answer(DialogResult.Yes));
			Assert.StartsWith("客户实收款项与应结款项不一致(调账金额计  -5.20  元)", D.Messages.Last());
			// Payables sit below 0, so the settlement raises V1's balance by the settled 45.20,
			// not by the 40.00 paid.
			Assert.Equal(balance + 45.20m, Balance("V1"));

			// F9 red-reverses the audited document after a Yes and marks it 冲.
			D.Open(sNo, On("Proof采购结算单", f => { Key(f, Keys.F9); Assert.Equal("冲", Program.Field(f, "m_State").ToString()); f.Close(); }), Answer(DialogResult.Yes));
			// The reversal brings V1's balance back to its value before the test.
			Assert.Equal(balance, Balance("V1"));
		}

		[Fact]
		public void 销售结算单PicksTheBillsOfTheCustomerAndCollectsTheReceivable()
		{
			D.Select("单据", "结算单据", "销售结算单");
			D.RefreshList();
			decimal balance = Balance("C1");
			D.NewFrom("C1",
				On("Proof销售结算单", f =>
				{
					Activate(f);
					Pick(f, "业务员", "J01");
					// F6 settles by document and opens XFormQuery, where the step chooses this
					// run's sale, hence one row.
					Key(f, Keys.F6);
					Assert.Single(Grid(f).SrcTable.Rows);
					Key(f, Keys.F5);
					Assert.Equal(24m, Amount(f, "结算金额"));
					// the customer pays it all: no 调帐金额
					Set(f, "付款金额", 24m);
					Assert.Equal(0m, Amount(f, "调帐金额"));
					Key(f, Keys.F3);
					Key(f, Keys.F8);
					Assert.Equal("审", Program.Field(f, "m_State").ToString());
					f.Close();
				}),
				// 按单据结算: this run's 销售库房单
				On("XFormQuery", q => Choose(q, "单据编号", s_sSale)));
			// Receivables are above 0, so collecting 24.00 lowers C1's balance by that amount.
			Assert.Equal(balance - 24m, Balance("C1"));
		}

		static decimal Prepaid(string sMerchant)
		{
			string sError;
			// The query gives the merchant's total prepayment, including what earlier runs left.
			return Global.Request.QueryDecimal("供应商预付款", sMerchant, out sError);
		}

		[Fact]
		public void 采购预付单PutsThePrepaymentOnThatTheNext采购结算单Offsets()
		{
			D.Select("单据", "结算单据", "采购预付单");
			decimal prepaid = Prepaid("V1");
			D.New(On("Proof采购预付单", f =>
			{
				Pick(f, "商户", "V1");
				Pick(f, "业务员", "J01");
				Set(f, "金额", 30m);
				Key(f, Keys.F3);
				Key(f, Keys.F8);
				Assert.Equal("审", Program.Field(f, "m_State").ToString());
				f.Close();
			}));
			// Auditing the prepayment adds its 30.00 to V1's total.
			Assert.Equal(prepaid + 30m, Prepaid("V1"));

			D.Select("单据", "结算单据", "采购结算单");
			D.RefreshList();
			decimal balance = Balance("V1"), settled = 0;
			D.NewFrom("V1", On("Proof采购结算单", f =>
			{
				Activate(f);
				Pick(f, "业务员", "J01");
				// The form shows the whole prepayment, not only this test's 30.00.
				Assert.Equal(prepaid + 30m, Amount(f, "预付总额"));
				// this run's second order: 30.00 of the prepayment offset, the rest paid
				Set(f, "预付冲抵", 30m);
				Key(f, Keys.F6);
				Key(f, Keys.F5);
				// The settled amount is kept from the form for the balance check after it closes.
				settled = Amount(f, "结算金额");
				// 113.00 for the chosen order less the 30.00 offset leaves 83.00 to pay.
				Assert.Equal(113m - 30m, Amount(f, "付款金额"));
				Key(f, Keys.F3);
				Key(f, Keys.F8);
				Assert.Equal("审", Program.Field(f, "m_State").ToString());
				f.Close();
			}), On("XFormQuery", q => Choose(q, "单据编号", s_sOrder)));
			// The offset uses up exactly the 30.00 added, so the prepayment is back where it
			// started.
			Assert.Equal(prepaid, Prepaid("V1"));
			Assert.Equal(balance + settled, Balance("V1"));
		}

		[Fact]
		public void 发票管理InvoicesTheLinesOfASale()
		{
			D.Select("单据", "结算单据", "发票管理");
			D.RefreshList();
			D.NewFrom("C1",
				On("Proof发票管理", f =>
				{
					Activate(f);
					// Opened from C1, the form defaults to 销售发票.
					Assert.Equal("销售发票", ((Control)Program.Field(f, "发票类型")).Text);
					Pick(f, "业务员", "J01");
					Key(f, Keys.F6);
					Key(f, Keys.F5);
					// One invoice line, as the sale had a single line.
					Assert.Single(Rows(f));
					Key(f, Keys.F3);
					Key(f, Keys.F8);
					Assert.Equal("审", Program.Field(f, "m_State").ToString());
					f.Close();
				}),
				On("XFormQuery", q => Choose(q, "单据编号", s_sSale)));
			string sError;
			// The invoice lines stored against the sale sum to its 24.00.
			Assert.Equal(24m, Convert.ToDecimal(Global.Request.ExecuteSQLQuery("select sum(F.金额) from 发票行表 F join 单据 D on D.ID = F.单据ID where D.编号 = '"
				+ s_sSale + "'", out sError).Tables[0].Rows[0][0]));
		}
	}
}
