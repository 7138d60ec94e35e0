using System;
using System.Data;
using System.Net;
using Common.localhostBasic;
using Common.localhostOrder;
using Common.localhostToolService;
using Common.localhostUserManager;
using Xunit;

// Retail (016, 028), member points, 零售汇总 and 每日结账 on the server, through Order and UserManager
// as the tills and the panels send them. One account set per run.
public class SettleRetailTests
{
	class Session
	{
		public readonly UserManager User = new UserManager();
		public readonly Basic Basic = new Basic();
		public readonly ToolService Tool = new ToolService();
		public readonly Order Order = new Order();

		public Session()
		{
			CookieContainer cookies = new CookieContainer();
			User.Url = Host.Url + new Uri(User.Url).Segments[2];
			Basic.Url = Host.Url + "Basic.asmx";
			Tool.Url = Host.Url + "ToolService.asmx";
			Order.Url = Host.Url + "Order.asmx";
			User.CookieContainer = Basic.CookieContainer = Tool.CookieContainer = Order.CookieContainer = cookies;
		}

		public object Scalar(string sql)
		{
			string err;
			DataSet ds = Tool.ExcuteSqlQuery(sql, out err);
			Assert.True(ds != null, err);
			return ds.Tables[0].Rows.Count == 0 ? null : ds.Tables[0].Rows[0][0];
		}

		public decimal Sum(string sql)
		{
			object o = Scalar(sql);
			return o == null || o == DBNull.Value ? 0 : Convert.ToDecimal(o);
		}

		// Made and audited in one call, as Request.ProofNewAudit does.
		public void NewAudit(string xml)
		{
			string err;
			Assert.True(Order.NewSettleProof(xml, out err), err);
		}
	}

	// An account set with 商品 R1 (盒) and the member cards M1 (top) and M2 (referred by M1), made by
	// 添加会员; settleDay and settleMonth are its 月结日期 and 年结月份.
	static Session NewAccount(string prefix, int settleDay, int settleMonth)
	{
		string name = Host.NewAccountName(prefix);
		string err;
		Assert.True(Host.Maintenance().CreateAccount(name, "医药门店", "", settleDay, settleMonth, Host.BeginDate, "管理员", "", out err), err);
		Session s = new Session();
		Assert.NotNull(s.User.UserLogin("管理员", "", name, out err));
		Assert.True(s.Basic.Add("商品", "", "<单据组><项 编号='R1' 名称='感冒灵' 子类='' 默认单位='盒' 禁止='N'>"
			+ "<单位 名称='盒' 类型='包装单位'>"
			+ "<项 名称='盒' 换算率='1'/><项 名称='盒' 换算率='1'/><项 名称='盒' 换算率='1'/><项 名称='盒' 换算率='1'/><项 名称='盒' 换算率='1'/></单位></项></单据组>", out err), err);
		string e2; s.Tool.ExcuteSqlQuery("insert into 会员信息 (会员卡编号, 上级卡编号) values ('M1','0'), ('M2','M1')", out e2);
		return s;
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

	static decimal Points(Session s, string card, string column)
	{
		return s.Sum("select " + column + " from 会员信息 where 会员卡编号 = '" + card + "'");
	}

	[Fact]
	public void RetailSaleWaitsForIssueAndAddsItsAmountToTheCardAndItsReferrers()
	{
		Session s = NewAccount("零售", 25, 12);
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
		Session s = NewAccount("结账", 10, 3);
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
}
