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
	// 采购单据 (012), 采购销售管理记录 (013) and 销售单据 (014), each from its desktop node through
	// XDirProof and the form of its template's DLL/Class to the server (account set trade): the
	// smart purchase and its orders, the records made from a source, the sales slip with its stock
	// and receivable, and the returns.
	[Collection(Program.Collection)]
	public class TradeProofTests
	{
		static ProofDriver s_D;
		static ProofDriver D
		{
			get
			{
				if (s_D == null)
				{
					s_D = new ProofDriver("trade", new[] { "01 业务员" }, new[] { "T01 赵六 业务部 01", "T02 钱七 仓储部 01" },
						new[] { "智能采购建议表", "进货调价单", "药品购进记录", "配送记录", "药品入库验收记录", "销售退回药品记录", "药品销售人员审验记录",
							"销售库房单", "销售退货入库单", "销售直接退货单" });
					// 管理员 adds the article and the merchants (kept across runs)
					Program.LogIn("trade", "管理员", "trade");
					Add("客商", "<项 编号='C1' 名称='客户一' 子类='客商' 应收限额='100' 禁止='N'/>");
					Add("客商", "<项 编号='V1' 名称='供应商一' 子类='客商' 禁止='N'/>");
					Add("商品", "<项 编号='A1' 名称='阿莫西林' 子类='' 规格='0.25g' 产地='广州' 生产厂商='白云山' 有效期='24' 税率='13' 进货价='10' 默认单位='盒' 禁止='N'>"
						+ "<单位 名称='盒' 类型='包装单位'><项 名称='片' 换算率='1'/><项 名称='片' 换算率='1'/><项 名称='盒' 换算率='10'/>"
						+ "<项 名称='件' 换算率='20'/><项 名称='件' 换算率='1'/></单位></项>");
				}
				s_D.LogIn();
				return s_D;
			}
		}

		static string Head(string sName, string sMerchant, string sAttributes)
		{
			return "<项 名称='" + sName + "' 编号='' 日期='" + Global.LogDateString + "' " + sAttributes + "><商户 编号='" + sMerchant
				+ "' 名称=''/><业务员 编号='T01' 名称='赵六'/><操作员 编号='T01' 名称='赵六'/>";
		}

		// A 采购订单 of 10 盒 from V1, as the smart purchase's audit makes it.
		static string Order()
		{
			return D.NewAudit(Head("采购订单", "V1", "价税合计='113' 货款合计='100' 税额合计='13'") + "<明细 名称='明细'><行 行号='0' 编号='A1' 名称='阿莫西林' "
				+ "规格='0.25g' 产地='广州' 单位='盒' 含税单价='11.3' 数量='10' 金额='113' 单价='10' 货款='100' 税额='13' 税率='13' 说明='' GSP商品=''/></明细></项>");
		}

		static string ProofNo(Form f)
		{
			return (string)Program.Field(f, "m_sProofNo");
		}

		// A value as shown: numbers compared as numbers.
		static void Same(string sExpected, object value)
		{
			if (value is decimal)
				Assert.Equal(decimal.Parse(sExpected), (decimal)value);
			else
				Assert.Equal(sExpected, value.ToString());
		}

		// A record made from its source: the source waits in the list; 新开单据 on it brings its rows,
		// a row is taken (the row form, filled), saved (F3) and audited (F8); the source no longer waits.
		static string FromSource(string sTitle, string sSourceNo, string[] row, params string[] related)
		{
			D.Select("单据", "采购销售管理记录", sTitle);
			D.RefreshList();
			Assert.True(D.Waiting(sSourceNo));
			string sNo = null;
			D.NewFrom(sSourceNo,
				On("Proof" + sTitle, f =>
				{
					Assert.Single(Grid(f).SrcTable.Rows);
					SourceRow(f, 0);
					Assert.Single(Rows(f));
					foreach (string s in related)
						Same(s.Split('=')[1], Rows(f)[0][s.Split('=')[0]]);
					Key(f, Keys.F3);
					Key(f, Keys.F8);
					Assert.Equal("审", Program.Field(f, "m_State").ToString());
					sNo = ProofNo(f);
					f.Close();
				}),
				On("Proof" + sTitle + "行", r => { Fill(r, row); OK(r); }));
			Assert.Empty(D.Messages);
			D.RefreshList();
			Assert.Equal("审", D.Listed(sNo)["状态"]);
			Assert.Equal(sSourceNo, D.Listed(sNo)["源单编号"]);
			Assert.False(D.Waiting(sSourceNo));
			return sNo;
		}

		// F7 loads the articles short at retail with their supplier and price; the audit makes and audits
		// one 采购订单 per supplier and keeps the log in the document, which F11 shows.
		[Fact]
		public void 智能采购建议表()
		{
			// a retail sale that found no stock (零售未出商品, as the retail summary leaves it) and the
			// supplier's last order of the article
			D.LogIn();
			Scalar("insert into 零售未出商品 (商品ID, 单位, 数量) select ID, '盒', 6 from 基本信息 where 类型 = '商品' and 编号 = 'A1'");
			decimal dShort = Convert.ToDecimal(Scalar("select sum(数量) from 零售未出商品 where 单位 = '盒'"));
			Order();
			D.Select("单据", "采购单据", "智能采购建议表");
			string sNo = null, sLog = null;
			D.New(
				On("Proof智能采购建议表", f =>
				{
					Pick(f, "业务员", "T01");
					((RadioButton)Program.Field(f, "零售缺货")).Checked = true;
					Key(f, Keys.F7);
					DataRow row = Rows(f).Single();
					Same("A1", row["编号"]);
					Same(dShort.ToString(), row["建议采购数量"]);
					Same("V1", row["供应商编号"]);
					Same("11.3", row["进货价"]);
					Same((dShort * 11.3m).ToString(), row["金额"]);
					Key(f, Keys.F8);
					Assert.Equal("审", Program.Field(f, "m_State").ToString());
					sNo = ProofNo(f);
					f.Close();
				}),
				Answer(DialogResult.OK),
				Answer(DialogResult.Yes));
			string sOrder = (string)Scalar("select 编号 from 视图_单据 where 名称 = '采购订单' order by ID desc limit 1");
			Assert.Equal("审", Scalar("select 状态 from 单据 where 编号 = '" + sOrder + "'"));
			D.RefreshList();
			D.Open(sNo,
				On("Proof智能采购建议表", f => { Key(f, Keys.F11); f.Close(); }),
				On("Info", i => { sLog = ((Control)Program.Field(i, "textBoxInfo")).Text; i.Close(); }));
			Assert.Contains("已生成采购订单,单号为  " + sOrder, sLog);
		}

		// A 进货调价单's row in A1's default unit (盒) also sets A1's own 进货价, its 件 row does not; after
		// 刷新 a new 智能采购建议表's row form takes that price, and the 采购订单 its audit makes has it.
		[Fact]
		public void 进货调价单改了商品的进货价后智能采购建议表行取它()
		{
			D.LogIn();
			decimal dPrice = 7m + DateTime.Now.Second / 100m;
			D.Select("单据", "价格管理", "进货调价单");
			D.New(On("Proof进货调价单", f => { Pick(f, "业务员", "T01"); Row(f, 0); Row(f, 1); Key(f, Keys.F3); Key(f, Keys.F8); f.Close(); }),
				On("Proof进货调价单行", r => { Pick(r, "编号", "A1"); Set(r, "现进货价", dPrice); OK(r); }),
				On("Proof进货调价单行", r => { Pick(r, "编号", "A1"); Set(r, "单位", "件"); Set(r, "现进货价", 1m); OK(r); }));
			Program.Refresh();
			D.Select("单据", "采购单据", "智能采购建议表");
			D.New(On("Proof智能采购建议表", f =>
				{
					Pick(f, "业务员", "T01");
					Row(f, 0);
					DataRow row = Rows(f).Single();
					Same(dPrice.ToString(), row["进货价"]);
					Same((3 * dPrice).ToString(), row["金额"]);
					Key(f, Keys.F8);
					f.Close();
				}),
				On("Proof智能采购建议表行", r => { Pick(r, "编号", "A1"); Set(r, "单位", "盒"); Set(r, "建议采购数量", 3m); Pick(r, "供应商编号", "V1"); OK(r); }),
				Answer(DialogResult.Yes));
			Same(dPrice.ToString(), Scalar("select 含税单价 from 采购订单行表 order by ID desc limit 1"));
		}

		// 10 盒 of A1, batch B1, on shelf H1 at 8.00 a 盒 (报溢单)
		static void Stock()
		{
			D.NewAudit("<项 名称='报溢单' 编号='' 日期='" + Global.LogDateString + "'><操作员 编号='T01' 名称='赵六'/><明细>"
				+ "<行 行号='0' 编号='A1' 单位='盒' 货位='H1' 批号='B1' 失效期='2027-12-31' 数量='10' 金额='80'/></明细></项>");
		}

		static decimal OnShelf()
		{
			return Convert.ToDecimal(Scalar("select coalesce(sum(数量), 0) from 货位商品 where 货位 = 'H1' and 批号 = 'B1'"));
		}

		static decimal Receivable()
		{
			return Convert.ToDecimal(Scalar("select coalesce(sum(金额), 0) from 应收应付账款 e join 基本信息 j on e.商户ID = j.ID where j.编号 = 'C1'"));
		}

		// A row of A1 from shelf H1 (its batch and expiry from the shelf) at 12.50, less 10%.
		static Step SaleRow(string sForm, decimal dQuantity)
		{
			return On(sForm, r =>
			{
				Pick(r, "编号", "A1");
				Set(r, "单位", "盒");
				Pick(r, "货位", "H1");
				Set(r, "单价", 12.5m);
				Set(r, "折扣率", 90m);
				Set(r, "数量", dQuantity);
				OK(r);
			});
		}

		// Customer and salesman before rows; the audit warns at the customer's receivable limit (100),
		// takes the stock off, books the receivable and makes the 销售出库单; F4 prints it; 红冲 reverses it.
		[Fact]
		public void 销售库房单()
		{
			D.LogIn();
			Stock();
			decimal dStock = OnShelf(), dReceivable = Receivable();
			DateTime dPrinted = DateTime.Now;
			D.Select("单据", "销售单据", "销售库房单");
			string sNo = null;
			D.New(
				On("Proof销售库房单", f =>
				{
					Row(f, 0);
					Pick(f, "商户", "C1");
					Pick(f, "业务员", "T01");
					Row(f, 0);
					DataRow row = Rows(f).Single();
					Same("B1", row["批号"]);
					Same("11.25", row["含税单价"]);
					Same("112.5", row["金额"]);
					Same("99.56", row["货款"]);
					Key(f, Keys.F8);
					sNo = ProofNo(f);
					Assert.Equal(dStock - 10, OnShelf());
					Assert.Equal(dReceivable + 112.5m, Receivable());
					Assert.Equal("审", Scalar("select 状态 from 视图_单据 where 名称 = '销售出库单' and 源单编号 = '" + sNo + "'"));
					Key(f, Keys.F4);
					Key(f, Keys.F9);
					Assert.Equal("冲", Program.Field(f, "m_State").ToString());
					f.Close();
				}),
				Answer(DialogResult.OK),
				SaleRow("Proof销售库房单行", 10),
				Answer(DialogResult.Yes),
				On("FormPrintDlg", p => ((Button)Program.Field(p, "buttonOK")).PerformClick()),
				Answer(DialogResult.Yes));
			Assert.Equal("请选择客商", D.Messages[0]);
			Assert.StartsWith("客商:  客户一  已超过应收限额", D.Messages[1]);
			Assert.Equal(dStock, OnShelf());
			Assert.Equal(dReceivable, Receivable());
			// printed with the wholesale amounts (单价 × 数量) the form adds before printing
			string sText = Printer.PdfText(dPrinted, "编号：" + sNo);
			Assert.Contains("批发金额：125.00", sText);
			Assert.Contains("价税合计：112.50", sText);
		}

		// An audited 销售库房单 of n 盒 (at 11.30) and the 销售出库单 made after it; returns the latter's number.
		static string Issue(int n)
		{
			decimal dAmount = 11.3m * n;
			string sSale = Head("销售库房单", "C1", "价税合计='" + dAmount + "'") + "<明细><行 行号='0' 编号='A1' 名称='阿莫西林' 单位='盒' 货位='H1' 批号='B1' "
				+ "失效期='2027-12-31' 税率='13' 单价='11.3' 折扣率='100' 含税单价='11.3' 数量='" + n + "' 金额='" + dAmount + "' 货款='0' 税额='0'/></明细></项>";
			Stock();
			return D.Issue(sSale);
		}

		// From a 销售出库单: F5 brings its rows with the ex-tax price and the cost they left at; the
		// shelf is chosen per row; audited, the stock comes back and the receivable goes down.
		[Fact]
		public void 销售退货入库单()
		{
			D.LogIn();
			string sIssue = Issue(4);
			decimal dStock = OnShelf(), dReceivable = Receivable();
			D.Select("单据", "销售单据", "销售退货入库单");
			D.RefreshList();
			Assert.True(D.Waiting(sIssue));
			D.NewFrom(sIssue,
				On("Proof销售退货入库单", f =>
				{
					Assert.Equal("C1", ((IXControl)Program.Field(f, "商户")).Value);
					Pick(f, "入库员", "T02");
					Key(f, Keys.F5);
					DataRow row = Rows(f).Single();
					Same("10", row["单价"]);
					Same("8", row["入库单价"]);
					Same("32", row["入库金额"]);
					EditRow(f, 0);
					Key(f, Keys.F3);
					Key(f, Keys.F8);
					Assert.Equal("审", Program.Field(f, "m_State").ToString());
					f.Close();
				}),
				On("Proof销售退货入库单行", r => { Pick(r, "货位", "H1"); OK(r); }));
			Assert.Equal(dStock + 4, OnShelf());
			Assert.Equal(dReceivable - 45.2m, Receivable());
			Assert.False(D.Waiting(sIssue));
		}

		// F6 picks a 销售出库单 and copies the lines of its sale; audited, the stock comes back at the
		// cost it left at and the receivable goes down.
		[Fact]
		public void 销售直接退货单()
		{
			D.LogIn();
			string sIssue = Issue(3);
			decimal dStock = OnShelf(), dReceivable = Receivable();
			D.Select("单据", "销售单据", "销售直接退货单");
			string sNo = null;
			D.New(
				On("Proof销售直接退货单", f =>
				{
					Pick(f, "业务员", "T01");
					Key(f, Keys.F6);
					Assert.Equal("C1", ((IXControl)Program.Field(f, "商户")).Value);
					DataRow row = Rows(f).Single();
					Same("3", row["数量"]);
					Same("H1", row["货位"]);
					Key(f, Keys.F3);
					Key(f, Keys.F8);
					sNo = ProofNo(f);
					f.Close();
				}),
				On("FormProofSelect", p =>
				{
					DataGrid grid = (DataGrid)Program.Field(p, "dataGrid");
					grid.CurrentRowIndex = ((DataView)grid.DataSource).Cast<DataRowView>().ToList().FindIndex(r => r["编号"].ToString() == sIssue);
					((Button)Program.Field(p, "buttonOK")).PerformClick();
				}));
			Assert.Equal(dStock + 3, OnShelf());
			Assert.Equal(dReceivable - 33.9m, Receivable());
			Same("24", Scalar("select sum(F.金额) from 库存流水 F join 单据 D on D.ID = F.单据ID where D.编号 = '" + sNo + "'"));
		}

		// The whole 销售出库单 comes in (整单处理: no row form); saved with a note, audited.
		[Fact]
		public void 配送记录()
		{
			D.LogIn();
			string sIssue = Issue(2);
			D.Select("单据", "采购销售管理记录", "配送记录");
			D.RefreshList();
			Assert.True(D.Waiting(sIssue));
			string sNo = null;
			D.NewFrom(sIssue, On("Proof配送记录", f =>
			{
				DataRow row = Rows(f).Single();
				Same("A1", row["编号"]);
				Same("2", row["数量"]);
				// what came from the source is no edit: the note makes it one to save
				Set(f, "备注", "上午送达");
				Key(f, Keys.F3);
				Key(f, Keys.F8);
				sNo = ProofNo(f);
				f.Close();
			}));
			D.RefreshList();
			Assert.Equal("审", D.Listed(sNo)["状态"]);
			Assert.False(D.Waiting(sIssue));
			// reopened with its row (the source row number keys the rows)
			D.Open(sNo, On("Proof配送记录", f => { Same("A1", Rows(f).Single()["编号"]); f.Close(); }));
		}

		[Fact]
		public void 销售退回药品记录()
		{
			D.LogIn();
			string sIssue = Issue(2);
			string sReturn = D.NewAudit(Head("销售直接退货单", "C1", "原单退货编号='" + sIssue + "' 价税合计='22.6'") + "<明细><行 行号='0' 编号='A1' "
				+ "单位='盒' 货位='H1' 批号='B1' 失效期='2027-12-31' 含税单价='11.3' 数量='2' 金额='22.6' 入库单价='8' 入库金额='16'/></明细></项>");
			FromSource("销售退回药品记录", sReturn, new[] { "退货原因=破损", "处理结果=退回供应商" }, "编号=A1", "数量=2", "退货单位=客户一");
		}

		[Fact]
		public void 药品购进记录()
		{
			FromSource("药品购进记录", Order(), new string[0], "品名=A1", "数量=10", "单价=11.3", "供货单位=供应商一", "生产厂商=白云山");
		}

		[Fact]
		public void 药品入库验收记录()
		{
			FromSource("药品入库验收记录", Order(), new[] { "批号=B7", "质量状况=合格", "验收结论=同意入库", "验收员=@T02" },
				"品名=A1", "批号=B7", "验收员名称=钱七");
		}

		[Fact]
		public void 药品销售人员审验记录()
		{
			D.RecordJobs(new[] { "单据", "采购销售管理记录", "药品销售人员审验记录" }, "SYJL", new string[0],
				new[] { "姓名=@T02", "审查人=@T01", "单位=白云山", "许可证=X1", "营业执照=Y1", "委托授权书=Z1", "销售品种=抗生素" }, "行.委托授权书",
				"名称=钱七", "审查人名称=赵六");
		}
	}
}
