using System;
using System.Data;
using System.Xml;
using Xunit;

/// <summary>
/// 库存 (006) and 价格 (002) on the server: the documents as XFormProof sends them (Order.New,
/// Audit, Red, NewSettleProof), the 台账 库存 they post to and the 查询表模板 entries that read it.
/// One account set for the area (库存价格), its operator KC01 and article KC-1 (FormUnitEditor's 5
/// units, each relative to the one before: 片, 片, 盒 = 10 片, 箱 = 20 盒, 箱) are made once and
/// reused; each test uses shelves of its own.
/// </summary>
public class StockTests
{
	const string Account = "库存价格";
	readonly Host.Session s = new Host.Session();
	readonly string shelf = "K" + Guid.NewGuid().ToString("N").Substring(0, 8);

	public StockTests()
	{
		if (!Host.Listed(Account))
			Host.CreateAccount(Account, "管理员", "");
		string err;
		Assert.NotNull(s.User.UserLogin("管理员", "", Account, out err));
		if (Sql("select [ID] from [基本信息] where [类型]='职员' and [编号]='KC01'").Rows.Count == 0)
			Assert.True(s.Basic.Add("职员", "", "<单据组><项 编号='KC01' 名称='库管员' 子类='' /></单据组>", out err), err);
		if (Sql("select [ID] from [基本信息] where [类型]='商品' and [编号]='KC-1'").Rows.Count == 0)
			Assert.True(s.Basic.Add("商品", "", "<单据组><项 编号='KC-1' 名称='阿莫西林胶囊' 子类='' 默认单位='盒' 采购提前期='2' 采购周期='10' "
				+ "旺季调整系数='1.5' 淡季调整系数='1' 旺季开始时间='2000-01-01' 旺季结束时间='2000-03-31'><单位 名称='片' 类型='包装单位'>"
				+ "<项 名称='片' 换算率='1' /><项 名称='片' 换算率='1' /><项 名称='盒' 换算率='10' /><项 名称='箱' 换算率='20' /><项 名称='箱' 换算率='1' />"
				+ "</单位></项></单据组>", out err), err);
	}

	DataTable Sql(string sql)
	{
		string err;
		DataSet ds = s.Tool.ExcuteSqlQuery(sql, out err);
		Assert.True(ds != null, err);
		return ds.Tables[0];
	}

	DataTable List(string name, params string[] args)
	{
		string err;
		DataSet ds = s.Tool.LoadList(name, args, out err);
		Assert.True(ds != null, err);
		return ds.Tables[0];
	}

	/// <summary>Order.New of one document (rows: attribute lists); returns its number.</summary>
	string New(string name, string header, params string[] rows)
	{
		string xml = "<单据组><项 名称='" + name + "' 编号='' 状态='普' 日期='" + DateTime.Today.ToString("yyyy-MM-dd") + "' " + header + ">"
			+ "<业务员 编号='KC01' 名称='库管员' /><操作员 编号='KC01' 名称='库管员' /><明细 名称='明细'>";
		for (int i = 0; i < rows.Length; i++)
			xml += "<行 行号='" + (i + 1) + "' " + rows[i] + " />";
		string err;
		Assert.True(s.Order.New(xml + "</明细></项></单据组>", out err), err);
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(err);
		return doc.SelectSingleNode("//项/@编号").Value;
	}

	string Check(string no) { return "<单据组><项 编号='" + no + "' 审核员='库管员' 审核员编号='KC01' /></单据组>"; }

	bool Audit(string no, out string err) { return s.Order.Audit(Check(no), out err); }

	void Red(string no)
	{
		string err;
		Assert.True(s.Order.Red(Check(no), out err), err);
	}

	string State(string no)
	{
		return (string)Sql("select [状态] from [单据] where [编号]='" + no + "'").Rows[0][0];
	}

	/// <summary>The stock of KC-1 on one shelf: 单位 → 数量 and 金额 (货位商品).</summary>
	DataRow[] Stock(string sShelf)
	{
		return Sql("select S.* from [货位商品] S join [基本信息] B on B.[ID]=S.[商品ID] where B.[编号]='KC-1' and S.[货位]='" + sShelf + "' order by S.[单位]").Select();
	}

	string Row(string sShelf, string unit, decimal qty, decimal amount)
	{
		return "编号='KC-1' 名称='阿莫西林胶囊' 单位='" + unit + "' 货位='" + sShelf + "' 批号='B1' 失效期='2027-06-30' 数量='" + qty + "' 单价='0' 金额='" + amount + "'";
	}

	[Fact]
	public void 报溢报损PostToTheShelfAtMovingAverageCostAndRedReversesThem()
	{
		string err;
		string over = New("报溢单", "", Row(shelf, "盒", 10, 25), Row(shelf, "片", 6, 3));
		Assert.True(Audit(over, out err), err);
		DataRow[] st = Stock(shelf);
		Assert.Equal(2, st.Length);
		Assert.Equal(6m, st[0]["数量"]);     // 片
		Assert.Equal(10m, st[1]["数量"]);    // 盒
		Assert.Equal(25m, st[1]["金额"]);
		Assert.Equal(new DateTime(2027, 6, 30), st[1]["失效期"]);

		// the shelf picker's queries
		DataTable onShelf = List("商品货位状况", "KC-1", shelf);
		Assert.Equal(2, onShelf.Rows.Count);
		DataTable spread = List("商品货位分布", "KC-1", "盒");
		Assert.Equal(2, spread.Select("货位='" + shelf + "'").Length);

		string loss = New("报损单", "", Row(shelf, "盒", 4, 0));
		Assert.True(Audit(loss, out err), err);
		st = Stock(shelf);
		Assert.Equal(6m, st[1]["数量"]);
		Assert.Equal(15m, st[1]["金额"]);   // 4 of 10 at 2.5 leave 15
		DataTable flow = Sql("select F.* from [库存流水] F join [单据] D on D.[ID]=F.[单据ID] where D.[编号]='" + loss + "'");
		Assert.Equal(1, flow.Rows.Count);
		Assert.Equal("贷", flow.Rows[0]["借贷"]);
		Assert.Equal("报损单", flow.Rows[0]["业务"]);
		Assert.Equal(10m, flow.Rows[0]["金额"]);
		Assert.Equal(6m, flow.Rows[0]["结余数量"]);

		// red: the loss goes back at its cost, then the overage comes off again
		Red(loss);
		Assert.Equal("冲", State(loss));
		Assert.Equal("红", Sql("select R.[状态] from [单据] R join [单据] D on D.[ID]=R.[红冲原单] where D.[编号]='" + loss + "'").Rows[0][0]);
		st = Stock(shelf);
		Assert.Equal(10m, st[1]["数量"]);
		Assert.Equal(25m, st[1]["金额"]);
		Red(over);
		Assert.Empty(Stock(shelf));
		Assert.Equal(2, Sql("select F.* from [库存流水] F join [单据] R on R.[ID]=F.[单据ID] join [单据] D on D.[ID]=R.[红冲原单] where D.[编号]='" + over + "'").Rows.Count);
	}

	[Fact]
	public void 报损OfMoreThanTheStockIsRefusedAndTheDocumentStaysOpen()
	{
		string err;
		Assert.True(Audit(New("报溢单", "", Row(shelf, "盒", 2, 4)), out err), err);
		string loss = New("报损单", "", Row(shelf, "盒", 3, 0));
		Assert.False(Audit(loss, out err));
		Assert.Contains("余额不足", err);
		Assert.Equal("普", State(loss));
		// a batch that is not on the shelf
		string other = New("报损单", "", Row(shelf, "箱", 1, 0));
		Assert.False(Audit(other, out err));
		Assert.Contains("没有余额", err);
		Assert.Equal(2m, Stock(shelf)[0]["数量"]);
	}

	[Fact]
	public void 移库单MovesQuantityAndCostToAnotherShelf()
	{
		string err;
		string to = shelf + "B";
		Assert.True(Audit(New("报溢单", "", Row(shelf, "盒", 8, 20)), out err), err);
		string move = New("移库单", "", "编号='KC-1' 名称='阿莫西林胶囊' 单位='盒' 出库货位='" + shelf + "' 入库货位='" + to + "' 批号='B1' 失效期='2027-06-30' 数量='2'");
		Assert.True(Audit(move, out err), err);
		Assert.Equal(6m, Stock(shelf)[0]["数量"]);
		Assert.Equal(15m, Stock(shelf)[0]["金额"]);
		Assert.Equal(2m, Stock(to)[0]["数量"]);
		Assert.Equal(5m, Stock(to)[0]["金额"]);
	}

	[Fact]
	public void 商品单位变换单IsMadeAndAuditedInOneCallAndTheShelfHoldsBothUnits()
	{
		string err;
		Assert.True(Audit(New("报溢单", "", Row(shelf, "盒", 3, 6)), out err), err);
		// FormArticleUnitChange's document: one 盒 becomes 10 片 on the same shelf and batch
		string xml = "<项 名称='商品单位变换单' 编号='' 状态='普' 日期='" + DateTime.Today.ToString("yyyy-MM-dd") + "' 备注=''><明细 名称='明细'>"
			+ "<行 行号='1' 编号='KC-1' 名称='阿莫西林胶囊' 批号='B1' 失效期='2027-06-30' 出库货位='" + shelf + "' 出库单位='盒' 入库货位='" + shelf
			+ "' 入库单位='片' 出库数量='1' 入库数量='10' /></明细><业务员 编号='KC01' 名称='库管员' /><操作员 编号='KC01' 名称='库管员' /></项>";
		Assert.True(s.Order.NewSettleProof(xml, out err), err);
		DataRow[] st = Stock(shelf);
		Assert.Equal("片", st[0]["单位"]);
		Assert.Equal(10m, st[0]["数量"]);
		Assert.Equal(2m, st[0]["金额"]);
		Assert.Equal(2m, st[1]["数量"]);
		Assert.Equal(4m, st[1]["金额"]);
	}

	[Fact]
	public void 商品库存上下限单WritesTheLimitsThatTheQueryReturns()
	{
		string err;
		Assert.Equal("片", s.Tool.QueryString("商品最小单位", new string[] { "KC-1" }, out err));
		string id = Sql("select [ID] from [基本信息] where [类型]='商品' and [编号]='KC-1'").Rows[0][0].ToString();
		Assert.Equal(200m, s.Tool.QueryDecimal("商品绝对换算率", new string[] { id, "箱" }, out err));
		DataRow buy = List("商品采购参数查询", "KC-1").Rows[0];
		Assert.Equal(10m, buy["采购周期"]);
		Assert.Equal("2000-03-31", buy["旺季结束时间"]);
		string no = New("商品库存上下限单", "货位='" + shelf + "' 统计基数='周' 统计时间段='2'",
			"编号='KC-1' 名称='阿莫西林胶囊' 规格='' 产地='' 单位='片' 现上限='0' 建议上限='300' 现下限='0' 建议下限='40' 说明=''");
		Assert.True(Audit(no, out err), err);
		DataTable limits = List("商品库存上下限", "KC-1", "片", shelf);
		Assert.Equal(300m, limits.Rows[0]["上限"]);
		Assert.Equal(40m, limits.Rows[0]["下限"]);
		Assert.Equal(0, List("商品库存上下限", "KC-1", "盒", shelf).Rows.Count);
	}

	[Fact]
	public void 调价单SetThePriceFromItsStartDate()
	{
		string err;
		// prices of their own: a start date only this run uses
		DateTime start = new DateTime(2030, 1, 1).AddDays(new Random().Next(3000));
		string day = start.ToString("yyyy-MM-dd");
		decimal before = s.Tool.QueryDecimal("商品价格查询", new string[] { "进货价", day, "KC-1", "盒" }, out err);
		Assert.Null(err);
		string no = New("进货调价单", "", "编号='KC-1' 名称='阿莫西林胶囊' 单位='盒' 原进货价='" + before + "' 现进货价='3.5' 起始时间='" + day + "' 说明=''");
		Assert.True(Audit(no, out err), err);
		Assert.Equal(3.5m, s.Tool.QueryDecimal("商品价格查询", new string[] { "进货价", day, "KC-1", "盒" }, out err));
		Assert.Equal(before, s.Tool.QueryDecimal("商品价格查询", new string[] { "进货价", start.AddDays(-1).ToString("yyyy-MM-dd"), "KC-1", "盒" }, out err));
		// 批发调价单 names the price list on each row
		no = New("批发调价单", "", "编号='KC-1' 名称='阿莫西林胶囊' 单位='箱' 价目='销价二' 原批发价='0' 现批发价='90' 起始时间='" + day + "' 说明=''");
		Assert.True(Audit(no, out err), err);
		Assert.Equal(90m, s.Tool.QueryDecimal("商品价格查询", new string[] { "销价二", day, "KC-1", "箱" }, out err));
		Assert.Equal(0m, s.Tool.QueryDecimal("商品价格查询", new string[] { "零售价", day, "KC-1", "箱" }, out err));
		// the row form's unit list: every unit level for each price list, its price where one is set
		DataTable units = List("商品单位价格查询", "KC-1", day);
		DataRow[] box = units.Select("价目='进货价' and 名称='盒'");
		Assert.Equal(3.5m, box[0]["单价"]);
		Assert.Equal(3, box[0]["量级"]);
		Assert.Equal(5, units.Select("价目='销价二'").Length);
	}
}
