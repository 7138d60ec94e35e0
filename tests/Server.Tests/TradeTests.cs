using System;
using System.Data;
using Xunit;

// The postings of purchase and sales (012, 014) through Order, as the forms send them: the stock
// (库存), the receivables and payables (应收应付账款), the lines the source-paired documents read,
// and the queries of the forms. One account set per run, stock put on the shelf by a 报溢单.
public class TradeTests
{
	static Host.Session s_Session;

	// 商品 A1 (片, 盒 = 10 片, 件 = 20 盒; 税率 13), 客商 C1 (customer) and V1 (supplier), 职员 E1;
	// 10 盒 of batch B1 on shelf H1 at a cost of 8.00 a 盒.
	static Host.Session S
	{
		get
		{
			if (s_Session != null)
				return s_Session;
			string name = Host.NewAccountName("贸易");
			Host.CreateAccount(name, "管理员", "");
			Host.Session s = new Host.Session();
			string err;
			Assert.NotNull(s.User.UserLogin("管理员", "", name, out err));
			Assert.True(s.Basic.Add("职员", "", "<单据组><项 编号='E1' 名称='王五' 子类='' 禁止='N'/></单据组>", out err), err);
			Assert.True(s.Basic.Add("客商", "", "<单据组><项 编号='C1' 名称='客户一' 子类='客商' 应收限额='1000' 禁止='N'/></单据组>", out err), err);
			Assert.True(s.Basic.Add("客商", "", "<单据组><项 编号='V1' 名称='供应商一' 子类='客商' 禁止='N'/></单据组>", out err), err);
			Assert.True(s.Basic.Add("商品", "", "<单据组><项 编号='A1' 名称='阿莫西林' 子类='' 规格='0.25g' 产地='广州' 税率='13' 进货价='10' 默认单位='盒' 禁止='N'>"
				+ "<单位 名称='盒' 类型='包装单位'><项 名称='片' 换算率='1'/><项 名称='片' 换算率='1'/><项 名称='盒' 换算率='10'/>"
				+ "<项 名称='件' 换算率='20'/><项 名称='件' 换算率='1'/></单位></项></单据组>", out err), err);
			NewAudit(s, "<项 名称='报溢单' 编号='' 日期='2026-03-10'><操作员 编号='E1' 名称='王五'/><明细>"
				+ "<行 行号='0' 编号='A1' 单位='盒' 货位='H1' 批号='B1' 失效期='2027-12-31' 数量='10' 金额='80'/></明细></项>");
			s_Session = s;
			return s;
		}
	}

	// Made and audited in one call; returns the document's number.
	static string NewAudit(Host.Session s, string xml)
	{
		s.NewAudit(xml);
		return s.Scalar("select 编号 from 单据 order by ID desc limit 1").ToString();
	}

	static decimal Stock(Host.Session s)
	{
		return s.Sum("select sum(数量) from 货位商品 where 货位='H1' and 批号='B1'");
	}

	static decimal Receivable(Host.Session s, string customer)
	{
		string err;
		return s.Tool.QueryDecimal("通用查询", new string[] { "select coalesce(sum(金额), 0) from 应收应付账款 e left join 基本信息 j on e.商户ID = j.ID where j.编号 = '" + customer + "'" }, out err);
	}

	// A 销售库房单 of n 盒 at 11.30 (90% of 12.5556), as its row form computes the line.
	static string SaleXml(int n)
	{
		decimal amount = 11.30m * n, goods = Math.Round(amount / 1.13m, 2);
		return "<项 名称='销售库房单' 编号='' 日期='2026-03-10' 价税合计='" + amount + "' 货款合计='" + goods + "' 税额合计='" + (amount - goods) + "'>"
			+ "<商户 编号='C1' 名称='客户一'/><业务员 编号='E1' 名称='王五'/><操作员 编号='E1' 名称='王五'/><明细>"
			+ "<行 行号='0' 编号='A1' 单位='盒' 货位='H1' 批号='B1' 失效期='2027-12-31' 税率='13' 单价='12.5556' 折扣率='90' 含税单价='11.30' 数量='" + n
			+ "' 金额='" + amount + "' 货款='" + goods + "' 税额='" + (amount - goods) + "'/></明细></项>";
	}

	[Fact]
	public void 销售库房单TakesTheStockOffAndBooksTheReceivableAndRedReversesIt()
	{
		Host.Session s = S;
		decimal stock = Stock(s), receivable = Receivable(s, "C1");
		string no = NewAudit(s, SaleXml(3));
		Assert.Equal(stock - 3, Stock(s));
		Assert.Equal(receivable + 33.90m, Receivable(s, "C1"));
		// the line the returns read, with its cost at the moving average (8.00 a 盒)
		Assert.Equal(24m, Convert.ToDecimal(s.Scalar("select t.入库金额 from 商品销售出库单行表 t join 单据 d on d.ID = t.单据ID where d.编号 = '" + no + "'")));
		// the price the next sale to C1 starts from
		string err;
		Assert.Equal(12.5556m, s.Tool.QueryDecimal("上次销价", new string[] { "A1", "C1", "盒", "2026-03-10" }, out err));

		Assert.True(s.Order.Red("<单据组><项 名称='销售库房单' 编号='" + no + "' 审核员='王五' 审核员编号='E1'/></单据组>", out err), err);
		Assert.Equal(stock, Stock(s));
		Assert.Equal(receivable, Receivable(s, "C1"));
	}

	[Fact]
	public void ReturnsPutTheStockBackAtTheIssueCostAndReduceTheReceivable()
	{
		Host.Session s = S;
		string err;
		string sale = NewAudit(s, SaleXml(4));
		// the 销售出库单 the form makes after the audit; its audit keeps its own number for the returns
		string issue = NewAudit(s, SaleXml(4).Replace("名称='销售库房单' 编号=''", "名称='销售出库单' 编号='' 源单编号='" + sale + "' 原单退货编号=''"));
		Assert.Contains("原单退货编号=\"" + issue + "\"", (string)s.Scalar("select 目录 from 单据 where 编号 = '" + issue + "'"));
		Assert.Single(s.Tool.LoadList("待退货销售出库单", new string[] { "E1", "" }, out err).Tables[0].Select("编号 = '" + issue + "'"));
		DataTable lines = s.Tool.LoadList("销售出库单明细", new string[] { issue }, out err).Tables[0];
		Assert.Equal(4m, lines.Rows[0]["数量"]);
		Assert.Equal(8m, s.Tool.QueryDecimal("销售出库库存成本价格", new string[] { issue, "A1", "盒", "B1" }, out err));

		decimal stock = Stock(s), receivable = Receivable(s, "C1");
		string ret = "<项 名称='销售退货入库单' 编号='' 日期='2026-03-10' 源单编号='" + issue + "' 原单退货编号='" + issue + "' 价税合计='22.60'>"
			+ "<商户 编号='C1' 名称='客户一'/><业务员 编号='E1' 名称='王五'/><操作员 编号='E1' 名称='王五'/><明细>"
			+ "<行 行号='0' 编号='A1' 单位='盒' 货位='H1' 批号='B1' 失效期='2027-12-31' 含税单价='11.30' 数量='2' 金额='22.60' 入库单价='8' 入库金额='16'/></明细></项>";
		NewAudit(s, ret);
		Assert.Equal(stock + 2, Stock(s));
		Assert.Equal(receivable - 22.60m, Receivable(s, "C1"));
		// the issue slip is no longer waiting for a 销售退货入库单; the direct return books the same
		Assert.Empty(s.Tool.LoadList("待退货销售出库单", new string[] { "E1", "" }, out err).Tables[0].Select("编号 = '" + issue + "'"));
		string direct = NewAudit(s, ret.Replace("销售退货入库单", "销售直接退货单"));
		Assert.Equal(stock + 4, Stock(s));
		Assert.Equal(receivable - 45.20m, Receivable(s, "C1"));
		Assert.Equal(16m, Convert.ToDecimal(s.Scalar("select sum(f.金额) from 库存流水 f join 单据 d on d.ID = f.单据ID where d.编号 = '" + direct + "'")));
		// a return red-reversed takes the stock off again and restores the receivable
		Assert.True(s.Order.Red("<单据组><项 名称='销售直接退货单' 编号='" + direct + "' 审核员='王五' 审核员编号='E1'/></单据组>", out err), err);
		Assert.Equal(stock + 2, Stock(s));
		Assert.Equal(receivable - 22.60m, Receivable(s, "C1"));
	}

	[Fact]
	public void 采购订单BooksThePayableAndNamesTheSupplierOfTheArticle()
	{
		Host.Session s = S;
		string err;
		decimal payable = Receivable(s, "V1");
		NewAudit(s, "<项 名称='采购订单' 编号='' 日期='2026-03-10' 价税合计='113.00'><商户 编号='V1' 名称='供应商一'/><业务员 编号='E1' 名称='王五'/>"
			+ "<操作员 编号='E1' 名称='王五'/><明细><行 行号='0' 编号='A1' 名称='阿莫西林' 单位='盒' 含税单价='11.30' 数量='10' 金额='113.00' 税率='13'/></明细></项>");
		Assert.Equal(payable - 113m, Receivable(s, "V1"));
		DataRow row = s.Tool.LoadList("智能采购商品查供应商", new string[] { "A1", "盒" }, out err).Tables[0].Rows[0];
		Assert.Equal("V1", row["供应商编号"]);
		Assert.Equal(11.30m, row["进货价"]);
	}

	[Fact]
	public void SmartPurchaseListsArticlesBelowTheirLowerLimit()
	{
		Host.Session s = S;
		string err;
		// a lower limit above the stock (in 件: 1 件 = 200 片), as a 商品库存上下限单 writes it
		NewAudit(s, "<项 名称='商品库存上下限单' 编号='' 日期='2026-03-10' 货位='H1'><操作员 编号='E1' 名称='王五'/><明细>"
			+ "<行 行号='0' 编号='A1' 单位='件' 建议上限='2' 建议下限='1'/></明细></项>");
		DataRow row = s.Tool.LoadList("报警智能采购查询", new string[0], out err).Tables[0].Rows[0];
		Assert.Equal("A1", row["编号"]);
		Assert.Equal("件", row["单位"]);
		Assert.Equal(2m - Stock(s) / 20, Convert.ToDecimal(row["建议采购数量"]));
	}
}
