using System;
using Xunit;

// Retail (016, 028), member points, 零售汇总 and 每日结账 on the server, through Order and UserManager
// as the tills and the panels send them. One account set per run.
public class SettleRetailTests
{
	// An account set with 商品 R1 (盒), 职员 E1 and the member cards M1 (top) and M2 (referred by M1),
	// made by 添加会员; settleDay and settleMonth are its 月结日期 and 年结月份.
	static Host.Session NewAccount(string prefix, int settleDay, int settleMonth)
	{
		string name = Host.NewAccountName(prefix);
		string err;
		Assert.True(Host.Maintenance().CreateAccount(name, "医药门店", "", settleDay, settleMonth, Host.BeginDate, "管理员", "", out err), err);
		Host.Session s = new Host.Session();
		Assert.NotNull(s.User.UserLogin("管理员", "", name, out err));
		Assert.True(s.Basic.Add("商品", "", "<单据组><项 编号='R1' 名称='感冒灵' 子类='' 默认单位='盒' 禁止='N'>"
			+ "<单位 名称='盒' 类型='包装单位'>"
			+ "<项 名称='盒' 换算率='1'/><项 名称='盒' 换算率='1'/><项 名称='盒' 换算率='1'/><项 名称='盒' 换算率='1'/><项 名称='盒' 换算率='1'/></单位></项></单据组>", out err), err);
		Assert.True(s.Basic.Add("职员", "", "<单据组><项 编号='E1' 名称='王五' 子类='' 禁止='N'/></单据组>", out err), err);
		s.NewAudit(Member("M1", "0"));
		s.NewAudit(Member("M2", "M1"));
		return s;
	}

	// A 添加会员 as its form sends it (the 营业员 picker is <编号/>).
	static string Member(string card, string referrer)
	{
		return "<项 名称='添加会员' 编号='' 日期='2026-03-10' 岗位编号='' 会员卡编号='" + card + "' 原卡号='' 原始金额='0' 推荐人='" + referrer
			+ "' 发卡日期='2026-03-10' 生效日期='2026-03-10' 会员名称='张" + card + "' 会员状态='正在启用' 性别='女' 出生日期='1980-05-06' 身份证号=''"
			+ " 职业='' 职务='' 联系电话='' 邮编='' 联系地址='' 联系人='' 联系人电话='' 联系人地址='' 单位名称='' 单位电话='' 单位邮编='' 单位地址=''"
			+ " 简要病史或消费原因='' 药物过敏史='' 营业员='王五' 操作员名称='王五'><编号 编号='E1' 名称='王五'/><操作员 编号='E1' 名称='王五'/></项>";
	}

	// A 零售单 as 零售收款台's SalesDataProcess.SaveProof sends it.
	static string Sale(string no, string card, decimal qty, decimal amount)
	{
		return "<单据组><项 名称='零售单' 日期='2026-03-10' 编号='" + no + "' 合计金额='" + amount + "' 找零金额='0' 收款金额='" + amount
			+ "' 现金='0' 医保卡='0' 医保说明='' 储值卡='0' 储值说明='' 其他='0' 其他说明='' 会员卡编号='" + card
			+ "' 主表销售员编号='' 主表销售员名称='' 主表折扣='100'><操作员 编号='' 名称='管理员'/><明细>"
			+ "<行 商品编号='R1' 商品名称='感冒灵' 单位='盒' 数量='" + qty + "' 单价='" + (amount / qty) + "' 折扣='100' 金额='" + amount
			+ "' 销售员号='' 销售员名='' 行号='0'/></明细></项></单据组>";
	}

	static decimal Points(Host.Session s, string card, string column)
	{
		return s.Sum("select " + column + " from 会员信息 where 会员卡编号 = '" + card + "'");
	}

	[Fact]
	public void RetailSaleWaitsForIssueAndAddsItsAmountToTheCardAndItsReferrers()
	{
		Host.Session s = NewAccount("零售", 25, 12);
		string err;
		Assert.True(s.Order.SaveRetailProof(Sale("0103100001", "M2", 2, 25.6m), out err), err);
		Assert.Equal(2m, s.Sum("select 数量 from 零售未出商品"));
		Assert.Equal(25.6m, s.Sum("select 合计金额 from 零售单据 where 编号 = '0103100001'"));
		Assert.Equal(25.6m, Points(s, "M2", "积分"));
		Assert.Equal(25.6m, Points(s, "M1", "本月积分"));
		// no card, no points; the till's number is the document's own
		Assert.True(s.Order.SaveRetailProof(Sale("0103100002", "", 1, 12.8m), out err), err);
		Assert.Equal(3m, s.Sum("select 数量 from 零售未出商品"));
		Assert.Equal(25.6m, Points(s, "M1", "积分"));
		Assert.False(s.Order.SaveRetailProof(Sale("0103100002", "", 1, 12.8m), out err));
		Assert.Equal("零售单[0103100002]已经存在,请检查款台号是否正确设置!", err);
	}

	[Fact]
	public void DaySettleLocksTheAccountSumsTheDayAndMovesTheLoginDateOn()
	{
		// 月结日期 10, 年结月份 3: the account's first day (2026-03-10) is a month and a year end
		Host.Session s = NewAccount("结账", 10, 3);
		string err;
		Assert.True(s.Order.SaveRetailProof(Sale("0103100001", "M2", 2, 25.6m), out err), err);
		Assert.Contains("下一月结日=\"2026-03-10\"", s.User.GetSettleDayInfo(out err));

		Assert.True(s.User.LockAccount(Host.BeginDate, out err), err);
		Assert.False(s.Order.SaveRetailProof(Sale("0103100002", "", 1, 12.8m), out err));
		Assert.Equal("正在结账,账套已经被锁定!!", err);
		Assert.True(s.User.SettleAccount(out err), err);

		// 日结: the day's retail as one audited 零售日报; 月结: 本月积分 from zero; the date moves on
		Assert.Contains("数量=\"2", (string)s.Scalar("select 内容 from 视图_单据 where 名称 = '零售日报' and 状态 = '审'"));
		Assert.Equal(0m, Points(s, "M1", "本月积分"));
		Assert.Equal(25.6m, Points(s, "M1", "积分"));
		Assert.Equal(3L, Convert.ToInt64(s.Scalar("select count(*) from 结账日志 where 结账日期 = '2026-03-10'")));
		Assert.StartsWith("2026-03-11", s.User.Hello(out err));
		Assert.Contains("下一月结日=\"2026-04-10\"", s.User.GetSettleDayInfo(out err));
		Assert.True(s.Order.SaveRetailProof(Sale("0103110001", "", 1, 12.8m), out err), err);
	}

	// 报溢单 puts n 盒 of R1 on shelf H1, batches B1 (expiring 2027-06-30) and B2 (2027-12-31), at 5.00 a 盒.
	static void OnShelf(Host.Session s, string batch, string expiry, decimal n)
	{
		s.NewAudit("<项 名称='报溢单' 编号='' 日期='2026-03-10'><操作员 编号='' 名称='管理员'/><明细>"
			+ "<行 行号='0' 编号='R1' 单位='盒' 货位='H1' 批号='" + batch + "' 失效期='" + expiry + "' 数量='" + n + "' 金额='" + (5 * n) + "'/></明细></项>");
	}

	static decimal Stock(Host.Session s, string batch)
	{
		return s.Sum("select sum(数量) from 货位商品 where 货位 = 'H1' and 批号 = '" + batch + "'");
	}

	[Fact]
	public void RetailSummaryIssuesTheSoldArticlesFromTheEarliestBatchesFirst()
	{
		Host.Session s = NewAccount("汇总", 25, 12);
		string err;
		OnShelf(s, "B2", "2027-12-31", 5);
		OnShelf(s, "B1", "2027-06-30", 2);
		Assert.True(s.Order.SaveRetailProof(Sale("0103100001", "", 3, 38.4m), out err), err);
		Assert.True(s.User.SettleRetail(out err), err);
		// one audited 零售汇总单: 2 盒 of B1 (expiring first), then 1 of B2
		Assert.Equal(0m, Stock(s, "B1"));
		Assert.Equal(4m, Stock(s, "B2"));
		Assert.Equal(0m, s.Sum("select sum(数量) from 零售未出商品"));
		Assert.Equal(1L, Convert.ToInt64(s.Scalar("select count(*) from 视图_单据 where 名称 = '零售汇总单' and 状态 = '审'")));
	}
}
