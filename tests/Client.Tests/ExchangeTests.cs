using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Common;
using XControls;
using Xunit;

namespace Client.Tests
{
	// 与总店通讯 (其它 node, XExchange) of the branch account set i17shop (医药门店, its store 001
	// from DalnoTro's Sys\UserInfo.Xml) with its head office i17head (医药总店, store 001 with
	// its store login) on the same server, through the Shop service.
	[Collection(Program.Collection)]
	public class ExchangeTests
	{
		const string Head = "i17head";
		const string Shop = "i17shop";
		const string Admin = "管理员";
		const string Password = "xpw";
		const string StorePassword = "sp1";
		const string Units = "<单位 类型=''><单位 名称='盒' 换算率='1'/><单位 名称='箱' 换算率='1'/><单位 名称='件' 换算率='1'/><单位 名称='包' 换算率='1'/><单位 名称='车' 换算率='1'/></单位>";

		// The head office's 管理员 on a request of its own
		static Request HeadRequest()
		{
			string sError;
			Request head = new Request(Program.Url);
			if (!head.CreateAccount(Head, "医药总店", Head, 25, 12, DateTime.Today, Admin, Password, out sError))
				Assert.Equal("账套已经存在", sError);
			Assert.NotNull(head.Login(Admin, Password, Head, out sError));
			// 门店 001 and its store login (FormBranch → 登录账号 → Basic.AddBranch)
			if (!head.FoundationAdd("门店", "", "<单据组><项 子类='门店' 编号='001' 名称='一店' 门店类别='社区店'/></单据组>", out sError))
				Assert.Contains("存在", sError);
			Assert.True(head.AddBranch("001", StorePassword, out sError), sError);
			// a chain class of goods (连锁) with its goods
			if (!head.ClassAdd("商品", "<级别组><项 编号='LS' 父编号='' 连锁='1' 名称='连锁药品' 备注=''/></级别组>", out sError))
				Assert.Contains("存在", sError);
			if (!head.FoundationAdd("商品", "LS", "<单据组><项 子类='' 编号='LS01' 名称='连锁甲' 零售价='2.5'>" + Units + "</项></单据组>", out sError))
				Assert.Contains("存在", sError);
			return head;
		}

		// The branch as DalnoTro makes it: a 医药门店 account set and its first store from UserInfo.Xml
		static void LogInShop()
		{
			string sError;
			Request shop = new Request(Program.Url);
			if (!shop.CreateAccount(Shop, "医药门店", Shop, 25, 12, DateTime.Today, Admin, Password, out sError))
				Assert.Equal("账套已经存在", sError);
			Assert.NotNull(shop.Login(Admin, Password, Shop, out sError));
			if (shop.FoundationLoad("门店", "001", out sError) == null)
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../DalnoTro/Data/Sys/UserInfo.Xml"));
				Assert.True(shop.FoundationAdd("门店", "", "<单据组>" + doc.OuterXml + "</单据组>", out sError), sError);
			}
			Program.LogIn(Shop, Admin, Password);
		}

		// 本店登录 in the local settings: the head office's address and account set, this store's
		// number, name and password there
		static void SetStoreLogin(string password)
		{
			XmlElement el = (XmlElement)Global.XmlTempSettings.DocumentElement.SelectSingleNode("本店登录");
			el.SetAttribute("地址", Program.Url);
			el.SetAttribute("账套", Head);
			el.SetAttribute("编号", "001");
			el.SetAttribute("名称", "本店");
			el.SetAttribute("口令", password);
		}

		// 开始收发 on the panel of 其它 → 与总店通讯; returns the messages shown
		static string[] Run(string password)
		{
			XExchange panel = (XExchange)Program.Select(Program.Node("其它", "与总店通讯"));
			SetStoreLogin(password);
			using (Dialogs d = new Dialogs().AnswerAny())
			{
				((Button)Program.Field(panel, "buttonDo")).PerformClick();
				Application.DoEvents();
				s_Log = ((TextBox)Program.Field(panel, "textBoxLog")).Text;
				return d.Messages.ToArray();
			}
		}

		static string s_Log;

		static string Stamp()
		{
			return DateTime.Now.ToString("HHmmssff");
		}

		[Fact]
		public void 登录总店_门店口令错误时显示总店的提示()
		{
			HeadRequest();
			LogInShop();
			Assert.Equal(new[] { "登录总店失败: \n分店登录名或口令错误" }, Run("wrong"));
			File.Delete(Common.Path.Data + "总店收发.log");
			Assert.Equal(new[] { "与总店的信息通讯完成！" }, Run(StorePassword));
			Assert.Equal(s_Log, File.ReadAllText(Common.Path.Data + "总店收发.log"));
			Assert.Contains("收发日期：" + Global.LogDate.ToString("yyyy年MM月dd日"), s_Log);
			// the store's login is now bound to this branch's account set (its GUID)
			string sError;
			Assert.Null(new BranchRequest(Program.Url).BranchLogin("001", Guid.NewGuid().ToString(), StorePassword, Head, out sError));
			Assert.Equal("门店GUID不符", sError);
		}

		// 连锁 goods with their class and units, and the members (下载表 会员信息 of Sys\提示信息.XML)
		[Fact]
		public void 下载总店的连锁商品和会员信息()
		{
			Request head = HeadRequest();
			string run = Stamp();
			string sError;
			Assert.True(head.FoundationAdd("商品", "LS", "<单据组><项 子类='' 编号='L" + run + "' 名称='连锁" + run + "' 零售价='2.5'>" + Units + "</项></单据组>", out sError), sError);
			Assert.NotNull(head.ExecuteSQLQuery("insert into 会员信息 (会员卡编号, 积分) values ('K" + run + "', 12)", out sError));
			LogInShop();
			Assert.Equal(new[] { "与总店的信息通讯完成！" }, Run(StorePassword));
			Assert.Contains("接收[商品]信息 1 个", s_Log);
			Assert.Contains("**接收[会员信息]定义共 1 个**", s_Log);

			// the branch's 商品 list shows them in the head office's class, after 刷新
			Program.Refresh();
			TreeNode node = Program.Node("基础信息", "商品");
			node.Expand();
			XDirFoundation dir = (XDirFoundation)Program.Select(node.Nodes.Cast<TreeNode>().First(n => n.Text == "连锁药品"));
			Assert.Contains("连锁" + run, FoundationJobTests.Names(dir));
			DataSet ds = Global.Request.ExecuteSQLQuery("select 积分 from 会员信息 where 会员卡编号 = 'K" + run + "'", out sError);
			Assert.Equal(12m, ds.Tables[0].Rows[0][0]);
		}

		// 上传信息 客商 of Sys\提示信息.XML: a 客商 new in the branch goes to the head office
		[Fact]
		public void 上传门店新增的客商()
		{
			Request head = HeadRequest();
			LogInShop();
			string run = Stamp();
			string sError;
			Assert.True(Global.Request.FoundationAdd("客商", "", "<单据组><项 子类='客商' 编号='S" + run + "' 名称='本地客商" + run + "' 中成药='Y'/></单据组>", out sError), sError);
			Assert.Equal(new[] { "与总店的信息通讯完成！" }, Run(StorePassword));
			Assert.Contains("**发送[客商]定义共 1 个**", s_Log);

			// the head office's 客商 list shows it
			Program.LogIn(Head, Admin, Password);
			XDirFoundation dir = (XDirFoundation)Program.Select(Program.Node("基础信息", "客商"));
			Assert.Contains("本地客商" + run, FoundationJobTests.Names(dir));
		}

		// 接收总店下发的单据 and 提交本店单据 run only for an operator (管理员 has no 职员 编号): the
		// branch's 收发员 (E17, login i17op) with the rights on 与总店通讯 and the 退货通知单总店 node
		static ProofDriver LogInOperator()
		{
			LogInShop();
			string sError;
			if (!Global.Request.FoundationAdd("职员", "", "<单据组><项 子类='' 编号='E17' 名称='收发员'/></单据组>", out sError))
				Assert.Contains("存在", sError);
			LoginRightsTests.DropUser("i17op");
			Assert.True(Global.Request.AddUser("E17", "i17op", Password, out sError), sError);
			Assert.True(Global.Request.SaveNameCredence("工具", "<权限><项 名称='与总店通讯'><职员 编号='E17' 查看='Y'/></项></权限>", out sError), sError);
			Assert.True(Global.Request.SaveNameCredence("单据", "<权限><项 名称='退货通知单总店'><职员 编号='E17' 查看='Y'/></项></权限>", out sError), sError);
			return new ProofDriver(Shop, "i17op", Password);
		}

		// The head office's 退货通知单, audited (its 审核 queues it for every store: 待下载单据目录), come to
		// the branch as 退货通知单·总店 once; an unaudited one does not.
		[Fact]
		public void 门店接收总店审核过的退货通知单()
		{
			Request head = HeadRequest();
			string run = Stamp(), sError;
			string[] nos = new string[3];
			for (int i = 0; i < 3; i++)
			{
				string sXml = "<项 名称='退货通知单' 编号='' 日期='" + DateTime.Today.ToString("yyyy-MM-dd") + "' 退货单位名称='康民医药' 通用名='' 生产企业='' 规格='' 来函日期='"
					+ DateTime.Today.ToString("yyyy-MM-dd") + "' 答复意见='同意退货' 生产批号='T" + run + i + "'><品名 编号='LS01' 名称='连锁甲'/><退货单位 编号='' 名称='康民医药'/><操作员 编号='' 名称='管理员'/></项>";
				Assert.True(i < 2 ? head.ProofNewAudit(sXml, out sError) : head.ProofNew("<单据组>" + sXml + "</单据组>", out sError), sError);
				nos[i] = (string)ProofDriver.Scalar("select 编号 from 单据 order by ID desc limit 1", head);
			}
			ProofDriver shop = LogInOperator();
			Assert.Equal(new[] { "与总店的信息通讯完成！" }, Run(StorePassword));
			Assert.Contains("经手人：收发员", s_Log);
			Assert.Contains("接收[退货通知单]单据--" + nos[0] + "\r\n接收[退货通知单]单据--" + nos[1] + "\r\n**接收单据共 2 张, 成功接收 2 张, 失败 0 张**", s_Log);

			// listed by their date in the 退货通知单总店 node (after 刷新: the goods came with them), each
			// opened in its form
			Program.Refresh();
			shop.Select("单据", "设备养护质量投诉管理记录", "退货通知单总店");
			shop.RefreshList();
			for (int i = 0; i < 2; i++)
			{
				DataRowView row = shop.List.Cast<DataRowView>().Single(r => (string)r["生产批号"] == "T" + run + i);
				Assert.Equal("收", row["状态"]);
				shop.Open((string)row["编号"], ProofDriver.On("Proof退货通知单总店", f =>
				{
					Assert.Equal("LS01", ((IXControl)Program.Field(f, "品名")).Value);
					Assert.Equal("连锁甲", ((Label)Program.Field(f, "品名名称")).Text);
					Assert.Equal("T" + run + i, ((IXControl)Program.Field(f, "生产批号")).Value);
					Assert.Equal("康民医药", ((IXControl)Program.Field(f, "退货单位名称")).Value);
					f.Close();
				}));
			}
			Assert.Equal(new[] { "与总店的信息通讯完成！" }, Run(StorePassword));
			Assert.DoesNotContain("接收[退货通知单]", s_Log);
		}

		// A till sale and 零售汇总 in the branch: the 零售汇总单's 审核 queues it (待上传单据目录); the head office
		// keeps it as 零售汇总单·分店 in state 收 without moving its stock; it is sent once.
		[Fact]
		public void 门店的零售汇总单发送到总店()
		{
			Request head = HeadRequest();
			string run = Stamp(), sError;
			LogInOperator();
			ProofDriver.Add("商品", "<项 子类='' 编号='LH1' 名称='本店药品' 默认单位='盒'>" + Units + "</项>");
			Assert.True(Global.Request.ProofNewAudit("<项 名称='报溢单' 编号='' 日期='" + Global.LogDateString + "'><操作员 编号='E17' 名称='收发员'/><明细>"
				+ "<行 行号='0' 编号='LH1' 单位='盒' 货位='H1' 批号='B1' 失效期='2027-06-30' 数量='5' 金额='10'/></明细></项>", out sError), sError);
			Assert.True(Global.Request.SaveRetailProof("<单据组><项 名称='零售单' 日期='" + Global.LogDateString + "' 编号='09" + run + "' 合计金额='3' 会员卡编号=''>"
				+ "<操作员 编号='E17' 名称='收发员'/><明细><行 商品编号='LH1' 商品名称='本店药品' 单位='盒' 数量='1' 单价='3' 金额='3' 销售员号='' 行号='0'/></明细></项></单据组>", out sError), sError);
			Assert.True(Global.Request.SettleRetail(out sError), sError);
			string no = (string)ProofDriver.Scalar("select 编号 from 单据 order by ID desc limit 1");
			object stock = ProofDriver.Scalar("select sum(数量) from 货位商品", head);

			Assert.Equal(new[] { "与总店的信息通讯完成！" }, Run(StorePassword));
			Assert.Contains("发送单据--" + no + "\r\n**应发送单据共 1 张, 成功发送 1 张, 失败 0 张 **", s_Log);
			Assert.Equal("零售汇总单·分店 收", ProofDriver.Scalar("select concat(N.名称, ' ', D.状态) from 单据 D join 单据名称 N on N.类型 = D.类型"
				+ " join 分店上传单据目录 U on U.新编号 = D.编号 where U.原编号 = '" + no + "'", head));
			Assert.Equal(stock, ProofDriver.Scalar("select sum(数量) from 货位商品", head));
			Assert.Equal(new[] { "与总店的信息通讯完成！" }, Run(StorePassword));
			Assert.DoesNotContain("发送单据--", s_Log);
		}
	}
}
