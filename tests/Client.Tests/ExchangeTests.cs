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
				doc.Load(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../024_DalnoTro/Data/Sys/UserInfo.Xml"));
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

		// 接收总店下发的单据 and 提交本店单据 run only for an operator (管理员 has no 职员 编号): both
		// lists are read (Shop.ProofDowndLoadList at the head office, Order.UpLoadList here) without
		// an error; nothing in either account set queues a document yet (待下载/待上传单据目录)
		[Fact]
		public void 操作员收发单据()
		{
			HeadRequest();
			LogInShop();
			string sError;
			if (!Global.Request.FoundationAdd("职员", "", "<单据组><项 子类='' 编号='E17' 名称='收发员'/></单据组>", out sError))
				Assert.Contains("存在", sError);
			LoginRightsTests.DropUser("i17op");
			Assert.True(Global.Request.AddUser("E17", "i17op", Password, out sError), sError);
			Assert.True(Global.Request.SaveNameCredence("工具", "<权限><项 名称='与总店通讯'><职员 编号='E17' 查看='Y'/></项></权限>", out sError), sError);
			Program.LogIn(Shop, "i17op", Password);
			Assert.Equal(new[] { "与总店的信息通讯完成！" }, Run(StorePassword));
			Assert.DoesNotContain("出错", s_Log);
			Assert.Contains("经手人：收发员", s_Log);
		}
	}
}
