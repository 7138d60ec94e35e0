/*
 * Checks how the login's rights prune both the desktop XML and the main window's tree. SetRights
 * puts the rights into the Global credence tables. Titles then flattens each result into one
 * string, which is compared whole, so both order and nesting count.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Common;
using XControls;
using Xunit;

namespace Client.Tests
{
	// The desktop tree is cut down by the login's rights (DesktopCredence) and by FormStartup.InitTree.
	[Collection(Program.Collection)]
	public class DesktopRightsTests
	{
		/// <summary>
		/// Besides granted and refused items, the fixture has a folder 空 holding only a refused
		/// proof, and a query item that has no credence entry.
		/// </summary>
		const string Desktop =
			"<桌面 模块='文件夹' 标题='桌面'>" +
				"<项 模块='文件夹' 标题='基础信息'><项 模块='基础信息' 标题='商品' 类别='商品'/><项 模块='基础信息' 标题='门店' 类别='门店'/></项>" +
				"<项 模块='文件夹' 标题='单据'><项 模块='单据' 标题='甲单' 模版='甲单.xml'/><项 模块='单据' 标题='乙单' 模版='乙单.xml'/></项>" +
				"<项 模块='文件夹' 标题='空'><项 模块='单据' 标题='乙单' 模版='乙单.xml'/></项>" +
				"<项 模块='查询' 标题='查询'/>" +
				"<项 模块='文件夹' 标题='其它'><项 模块='其它' 标题='每日结账' DLL='' Class='XControls.XSettleAccount'/><项 模块='其它' 标题='与总店通讯' DLL='' Class='XControls.XExchange'/></项>" +
			"</桌面>";

		/// <summary>
		/// 名称 is made the primary key, so a duplicate name would throw. With no arguments the table
		/// is empty.
		/// </summary>
		static DataTable Names(params string[] names)
		{
			DataTable table = new DataTable();
			table.Columns.Add("名称", typeof(string));
			table.PrimaryKey = new DataColumn[] { table.Columns["名称"] };
			foreach (string name in names)
				table.Rows.Add(name);
			return table;
		}

		static void SetRights(string operatorNo)
		{
			Global.OperatorNo = operatorNo;
			Global.FoundationCredence = Names("商品");
			Global.ProofCredence = Names("甲单");
			Global.ReportCredence = Names();
			Global.QueryCredence = Names();
			Global.ToolCredence = Names("每日结账");
		}

		/// <summary>
		/// Only 项 elements with a title are walked, and a leaf gives its title with empty brackets.
		/// For example, 基础信息 holding only 商品 gives 基础信息(商品()).
		/// </summary>
		static string Titles(XmlNode node)
		{
			string s = "";
			foreach (XmlElement el in node.SelectNodes("项[@标题]"))
				s += el.GetAttribute("标题") + "(" + Titles(el) + ")";
			return s;
		}

		static string Titles(TreeNode node)
		{
			string s = "";
			foreach (TreeNode child in node.Nodes)
				s += child.Text + "(" + Titles(child) + ")";
			return s;
		}

		[Fact]
		public void 权限表筛去没有权限的项()
		{
			SetRights("001");
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(Desktop);
			XmlDocument result = DesktopCredence.DesktopXml(doc);
			// 空 survives as an empty folder in the XML, and 查询 stays even though the query table
			// is empty.
			Assert.Equal("基础信息(商品())单据(甲单())空()查询()其它(每日结账())", Titles(result.DocumentElement));

			// Without an employee number every foundation and tool stays.
			SetRights("");
			doc.LoadXml(Desktop);
			result = DesktopCredence.DesktopXml(doc);
			Assert.Equal("基础信息(商品()门店())单据(甲单())空()查询()其它(每日结账()与总店通讯())", Titles(result.DocumentElement));
		}

		[Fact]
		public void 主窗口的树去掉空文件夹和无职员时的单据()
		{
			ClientFolder.Use();
			XmlDocument doc = new XmlDocument();
			// Foundation and query nodes read from the server when they are made: they are left out here.
			doc.LoadXml(Desktop);
			foreach (XmlNode node in doc.DocumentElement.SelectNodes("项[@标题='基础信息' or @标题='查询']"))
				doc.DocumentElement.RemoveChild(node);
			Global.XmlDeskTop = doc;
			// Not disposed: the folder panel is shared by every tree (NodeFolder).
			FormStartup form = new FormStartup();
			// InitTree and treeView are private, so the test reaches them by reflection. This also
			// lets it rebuild the same form's tree twice.
			MethodInfo initTree = typeof(FormStartup).GetMethod("InitTree", BindingFlags.NonPublic | BindingFlags.Instance);
			TreeView tree = (TreeView)typeof(FormStartup).GetField("treeView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

			SetRights("001");
			initTree.Invoke(form, null);
			// Unlike the XML result, the tree drops the now empty 空 folder.
			Assert.Equal("单据(甲单())其它(每日结账())", Titles(tree.Nodes[0]));

			SetRights("");
			initTree.Invoke(form, null);
			// With no operator the 单据 folder vanishes entirely, while both tools show.
			Assert.Equal("其它(每日结账()与总店通讯())", Titles(tree.Nodes[0]));
		}
	}
}
