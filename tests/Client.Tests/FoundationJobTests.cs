using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Common;
using XControls;
using Xunit;

namespace Client.Tests
{
	// The 基础信息 nodes of the main window, logged in as the account set's 管理员; the record
	// forms come from the list templates' DLL/Class (基础信息.dll, AccountTools.dll).
	[Collection(Program.Collection)]
	public class FoundationJobTests
	{
		internal const string Account = "foundtest";
		internal const string Admin = "管理员";
		internal const string Password = "fpwd";

		internal static void LogInAdmin()
		{
			Program.CreateAccount(Account, Admin, Password);
			Program.LogIn(Account, Admin, Password);
		}

		// Sets the form's data fields as a user types them.
		internal static void Fill(Form f, params string[] fieldsAndValues)
		{
			for (int i = 0; i < fieldsAndValues.Length; i += 2)
				((IXControl)Program.Field(f, fieldsAndValues[i])).ChangeValue(fieldsAndValues[i + 1]);
		}

		// The fields each form must have filled before it saves.
		internal static void FillRecord(string type, Form f, string no, string name)
		{
			Fill(f, "编号", no, "名称", name);
			switch (type)
			{
				case "商品":
					Fill(f, "规格", "10片", "产地", "北京", "条形码", name, "原条形码", name);
					Unit(f);
					break;
				case "门店":
					Fill(f, "电话", "1", "送货地", "1", "邮编", "1", "地址", "1", "税号", "1", "账号", "1", "开户行", "1", "门店经理", "1", "门店类别", "社区店", "营业面积", "80", "职员人数", "5", "回款期限", "30", "回款限额", "1000");
					break;
				case "客商":
					Fill(f, "电话", "1", "手机号码", "1", "开户行", "1", "法人代表", "1");
					Tick(f, "cb中成药", true);
					break;
				case "职员":
					Fill(f, "身份证号码", "1", "电话", "1", "部门", "药房", "零售最低折扣", "90");
					break;
				case "货架":
					Fill(f, "所处货位", "A区");
					break;
			}
		}

		// F3:保存 on the form's tool bar
		internal static void Save(Form f)
		{
			Program.Call(f, "ToolBarClicked", "F3:保存");
		}

		// 计量单位: the unit dialog with a unit type from Sys\计量单位.xml
		static void Unit(Form f)
		{
			using (Dialogs d = new Dialogs().On("FormUnitEditor", u => { ((IXControl)Program.Field(u, "comboUnitType")).ChangeValue("重量单位"); ((Button)Program.Field(u, "buttonOK")).PerformClick(); }))
			{
				((XUnitEditor)Program.Field(f, "单位")).FormSelect(false);
				d.Done();
			}
		}

		// A business-scope box of FormCustomer, clicked on or off
		internal static void Tick(Form f, string box, bool on)
		{
			((CheckBox)Program.Field(f, box)).Checked = on;
			Program.Call(f, "cb精神药品_Click", null, EventArgs.Empty);
		}

		internal static DataGrid Grid(XDirFoundation dir)
		{
			return (DataGrid)Program.Field(dir, "dataGrid");
		}

		internal static string[] Names(XDirFoundation dir)
		{
			DataView view = (DataView)Grid(dir).DataSource;
			return view.Cast<DataRowView>().Select(r => r["名称"].ToString()).ToArray();
		}

		// 新增级别 below the type's node
		internal static TreeNode NewClass(string type, string no, string name)
		{
			TreeNode node = Program.Node("基础信息", type);
			Program.Select(node);
			using (Dialogs d = new Dialogs().On("FormClass", f => { FormClass c = (FormClass)f; c.ClassNo = no; c.ClassName = name; c.DialogResult = DialogResult.OK; }))
			{
				((NodeFoundation)node.Tag).AddClass(node);
				d.Done();
			}
			return ClassNode(type, name);
		}

		internal static int Row(XDirFoundation dir, string name)
		{
			return Array.IndexOf(Names(dir), name);
		}

		static TreeNode ClassNode(string type, string name)
		{
			TreeNode node = Program.Node("基础信息", type);
			node.Expand();
			return node.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == name);
		}

		[Theory]
		[InlineData("商品", "FormArticle")]
		[InlineData("门店", "FormBranch")]
		[InlineData("客商", "FormCustomer")]
		[InlineData("职员", "FormEmployee")]
		[InlineData("药理", "FormMedType")]
		[InlineData("货架", "FromStore")]
		[InlineData("岗位", "FormPostEdit")]
		public void 级别和记录的增改删及列表(string type, string form)
		{
			LogInAdmin();
			string run = DateTime.Now.ToString("HHmmss");
			TreeNode node = Program.Node("基础信息", type);
			XDirFoundation dir = (XDirFoundation)Program.Select(node);
			NodeFoundation nf = (NodeFoundation)node.Tag;

			// 新增级别, 编辑级别
			// 门店 and 客商 records are both 商户: the class number keeps their numbers apart
			TreeNode cls = NewClass(type, type + run, "甲" + run);
			Assert.NotNull(cls);
			using (Dialogs d = new Dialogs().On("FormClass", f => { FormClass c = (FormClass)f; c.ClassName = "乙" + run; c.ClassRemark = "说明"; c.DialogResult = DialogResult.OK; }))
			{
				nf.EditClass(cls);
				d.Done();
			}
			Assert.Equal("乙" + run, cls.Text);
			Assert.Equal("说明", Foundation.GetTreeTable(type).Rows.Find(type + run)["备注"]);

			// 新建记录 in the class: the list shows it at once
			Program.Select(cls);
			Assert.Empty(Names(dir));
			using (Dialogs d = new Dialogs().On(form, f => { FillRecord(type, f, "01", "记录" + run); Save(f); }).Answer(DialogResult.No))
			{
				Program.Call(dir, "NewFoundation");
				d.Done();
			}
			Assert.Equal(new[] { "记录" + run }, Names(dir));

			// 编辑 the record (double click)
			Grid(dir).CurrentRowIndex = 0;
			using (Dialogs d = new Dialogs().On(form, f => { Fill(f, "名称", "改" + run); Save(f); }).Answer(DialogResult.No))
			{
				Program.Call(dir, "dataGrid_DoubleClick", null, EventArgs.Empty);
				d.Done();
			}
			Assert.Equal(new[] { "改" + run }, Names(dir));

			// 刷新: the same from the server
			Program.Refresh();
			cls = ClassNode(type, "乙" + run);
			dir = (XDirFoundation)Program.Select(cls);
			Assert.Equal(new[] { "改" + run }, Names(dir));

			// 删除 the record, then the class
			Grid(dir).CurrentRowIndex = 0;
			using (Dialogs d = new Dialogs().Answer(DialogResult.Yes))
			{
				Program.Call(dir, "DeleteSelectedRows");
				d.Done();
			}
			Assert.Empty(Names(dir));
			nf = (NodeFoundation)cls.Tag;
			using (Dialogs d = new Dialogs().Answer(DialogResult.Yes))
			{
				nf.DeleteClass(cls);
				d.Done();
			}
			Assert.Null(ClassNode(type, "乙" + run));
			Program.Refresh();
			Assert.Null(ClassNode(type, "乙" + run));
			dir = (XDirFoundation)Program.Select(Program.Node("基础信息", type));
			Assert.DoesNotContain("改" + run, Names(dir));
		}

		// Two records (编号 01 and 02) made in the form of the list's class: 是 after the first goes on
		// with a new one.
		static void TwoRecords(XDirFoundation dir, string type, string form, string first, string second)
		{
			using (Dialogs d = new Dialogs()
				.On(form, f => { FillRecord(type, f, "01", first); Save(f); }).Answer(DialogResult.Yes)
				.On(form, f => { FillRecord(type, f, "02", second); Save(f); }).Answer(DialogResult.No))
			{
				Program.Call(dir, "NewFoundation");
				d.Done();
			}
		}

		[Fact]
		public void 商品改成另一个商品已有的条形码时提示已经存在()
		{
			LogInAdmin();
			string run = DateTime.Now.ToString("HHmmss");
			XDirFoundation dir = (XDirFoundation)Program.Select(NewClass("商品", "B" + run, "条码" + run));
			TwoRecords(dir, "商品", "FormArticle", "A" + run, "B" + run);
			// B's barcode changed to A's: the box says so when it is left; the form is closed unsaved
			Grid(dir).CurrentRowIndex = Row(dir, "B" + run);
			using (Dialogs d = new Dialogs()
				.On("FormArticle", f => { Fill(f, "条形码", "A" + run); Program.Call(f, "条形码_Leave", null, EventArgs.Empty); }).Answer(DialogResult.OK)
				.On("FormArticle", f => f.Close()).Answer(DialogResult.No))
			{
				Program.Call(dir, "dataGrid_DoubleClick", null, EventArgs.Empty);
				d.Done();
				Assert.Equal("此条形码 A" + run + " 已经存在!", d.Messages[0]);
			}
			Assert.Equal("B" + run, Foundation.Property("商品", "B" + run + "02", "条形码"));
			// a new article given A's barcode: the same
			using (Dialogs d = new Dialogs()
				.On("FormArticle", f => { Fill(f, "条形码", "A" + run); Program.Call(f, "条形码_Leave", null, EventArgs.Empty); }).Answer(DialogResult.OK)
				.On("FormArticle", f => f.Close()).Answer(DialogResult.No))
			{
				Program.Call(dir, "NewFoundation");
				d.Done();
				Assert.Equal("此条形码 A" + run + " 已经存在!", d.Messages[0]);
			}
		}

		[Fact]
		public void 删除只删高亮的行()
		{
			LogInAdmin();
			string run = DateTime.Now.ToString("HHmmss");
			XDirFoundation dir = (XDirFoundation)Program.Select(NewClass("药理", "D" + run, "删" + run));
			TwoRecords(dir, "药理", "FormMedType", "甲" + run, "乙" + run);
			// 乙 highlighted, the cursor on 甲: only 乙 goes
			Grid(dir).CurrentRowIndex = Row(dir, "甲" + run);
			Grid(dir).Select(Row(dir, "乙" + run));
			using (Dialogs d = new Dialogs().Answer(DialogResult.Yes))
			{
				Program.Call(dir, "DeleteSelectedRows");
				d.Done();
			}
			Assert.Equal(new[] { "甲" + run }, Names(dir));
		}

		[Fact]
		public void 客商没有勾选经营范围时不保存()
		{
			LogInAdmin();
			string run = DateTime.Now.ToString("HHmmss");
			XDirFoundation dir = (XDirFoundation)Program.Select(Program.Node("基础信息", "客商"));
			using (Dialogs d = new Dialogs()
				.On("FormCustomer", f => { FillRecord("客商", f, "K" + run, "客" + run); Tick(f, "cb中成药", false); Save(f); }).Answer(DialogResult.OK)
				.On("FormCustomer", f => { Tick(f, "cb中药材", true); Save(f); }).Answer(DialogResult.No))
			{
				Program.Call(dir, "NewFoundation");
				d.Done();
				Assert.Equal("经营范围中至少选中一个！", d.Messages[0]);
			}
			Assert.Equal("Y", Foundation.Property("客商", "K" + run, "中药材"));
			Assert.Equal("N", Foundation.Property("客商", "K" + run, "中成药"));
		}

		[Fact]
		public void 商品的连锁()
		{
			LogInAdmin();
			string run = DateTime.Now.ToString("HHmmss");
			// The 连锁 toggle is on 商品's tool bar only, pushed
			ToolBarButton chain = ((XDirFoundation)Program.Select(Program.Node("基础信息", "门店"))).GetToolBar().Buttons.Cast<ToolBarButton>().First(b => b.Text == "连锁");
			Assert.False(chain.Visible);
			XDirFoundation dir = (XDirFoundation)Program.Select(NewClass("商品", "L" + run, "连锁" + run));
			chain = dir.GetToolBar().Buttons.Cast<ToolBarButton>().First(b => b.Text == "连锁");
			Assert.True(chain.Visible && chain.Pushed);
			// Classes and articles of 商品 are chained: the list's first column, and the stores' download
			using (Dialogs d = new Dialogs().On("FormArticle", f => { FillRecord("商品", f, "01", "链" + run); Save(f); }).Answer(DialogResult.No))
			{
				Program.Call(dir, "NewFoundation");
				d.Done();
			}
			Assert.Equal("1", ((DataView)Grid(dir).DataSource)[0]["连锁"]);
			string sError;
			DataSet ds = Global.Request.ExecuteSQLQuery("select 编号 from 视图_查询更新连锁商品 where 编号 = 'L" + run + "01'", out sError);
			Assert.Equal(1, ds.Tables[0].Rows.Count);
		}
	}
}
