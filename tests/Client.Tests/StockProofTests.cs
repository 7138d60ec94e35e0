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
	// Job C3 for 库存单据 (006), 汇总单, 商品单位变换单 and 价格管理 (002), each from its desktop node
	// through XDirProof and the form of its template's DLL/Class to the server and the 台账 库存
	// (account set proof006). Each test puts its stock on shelves of its own.
	public class StockProofTests
	{
		static ProofDriver s_Driver;
		static ProofDriver D
		{
			get
			{
				if (s_Driver == null)
				{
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

		static readonly string s_Run = DateTime.Now.ToString("HHmmss");

		// A field of a form set as the user sets it (combo boxes, number boxes, dates).
		static void Set(Form f, string sName, object value)
		{
			((IXControl)Program.Field(f, sName)).ChangeValue(value);
		}

		static decimal Stock(string sArticle, string sUnit, string sShelf)
		{
			string sError;
			DataSet ds = Global.Request.QueryList("商品货位状况", out sError, sArticle, sShelf);
			Assert.True(ds != null, sError);
			return ds.Tables[0].Select("单位='" + sUnit + "'").Sum(r => (decimal)r["数量"]);
		}

		/// <summary>The 报溢单 that puts stock on a shelf: KS01 in 盒, batch B1.</summary>
		static string Overage(string sShelf, decimal dQuantity, decimal dPrice)
		{
			D.Select("单据", "库存单据", "报溢单");
			string sNo = null;
			D.New(On("Proof报溢单", f =>
				{
					Pick(f, "业务员", "K01");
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
			Assert.Equal("本商品已经录入，要将数量加入吗？", D.Messages.First());
			Assert.Equal(8m, Stock("KS01", "盒", sShelf));

			D.RefreshList();
			D.Open(sNo, On("Proof报溢单", f => { Key(f, Keys.F9); f.Close(); }), Answer(DialogResult.Yes));
			Assert.Equal("冲", D.Listed(sNo)["状态"]);
			Assert.Equal(0m, Stock("KS01", "盒", sShelf));
		}
	}
}
