using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AccountTools;
using Common;
using XControls;
using Xunit;

namespace Client.Tests
{
	// Logins made from the 基础信息 forms (职员 and 门店 登录账号), rights given in 用户权限设置 and
	// a 岗位's rights (权限管理). The trial allows 管理员 + 2 users: fop1 and fop2, made again each run.
	[Collection(Program.Collection)]
	public class LoginRightsTests
	{
		const string Account = FoundationJobTests.Account;

		// The previous run's login of that name goes first (Basic.DeleteUser).
		internal static void DropUser(string user)
		{
			string sError;
			((Common.localhostBasic.Basic)Program.Field(Global.Request, "m_Basic")).DeleteUser(user, out sError);
		}

		// 新建 职员 (FormEmployee) and its 登录账号 (FormNewUser → Basic.AddUser).
		internal static void NewOperator(string no, string name, string post, string user, string password)
		{
			DropUser(user);
			XDirFoundation dir = (XDirFoundation)Program.Select(Program.Node("基础信息", "职员"));
			using (Dialogs d = new Dialogs()
				.On("FormEmployee", f =>
				{
					FoundationJobTests.FillRecord("职员", f, no, name);
					FoundationJobTests.Fill(f, "岗位编号", post);
					Program.Call(f, "ToolBarClicked", "登录账号");
					f.Close();
				})
				.On("FormNewUser", f =>
				{
					((TextBox)Program.Field(f, "textBoxUser")).Text = user;
					((TextBox)Program.Field(f, "textBoxPassword")).Text = password;
					((TextBox)Program.Field(f, "textBoxConfirm")).Text = password;
					((Button)Program.Field(f, "buttonOK")).PerformClick();
				}))
			{
				Program.Call(dir, "NewFoundation");
				d.Done();
			}
		}

		static string Titles(TreeNode node)
		{
			// #null# stands for a class tree not yet read
			return string.Concat(node.Nodes.Cast<TreeNode>().Where(n => n.Text != "#null#").Select(n => n.Text + "(" + Titles(n) + ")"));
		}

		// 用户权限设置: the item of the tab activated; in FormCredence the rights ticked for each
		// user ("职员/<编号>" or "职员组/<级别编号>").
		internal static void Give(CtrlUserCredence panel, string list, string item, string rights, params string[] users)
		{
			ListView lv = (ListView)Program.Field(panel, list);
			((TabControl)Program.Field(panel, "tabControlCredence")).SelectedTab = (TabPage)lv.Parent;
			Application.DoEvents();
			foreach (ListViewItem i in lv.Items)
				i.Selected = i.Text == item;
			using (Dialogs d = new Dialogs().On("FormCredence", f =>
			{
				foreach (string user in users)
				{
					string[] key = user.Split('/');
					DataRow row = ((DataTable)Program.Field(f, "m_DataTable")).Select("类别='" + key[0] + "' and 编号='" + key[1] + "'")[0];
					foreach (string right in rights.Split(','))
						row[right] = true;
				}
				((Button)Program.Field(f, "buttonOK")).PerformClick();
			}))
			{
				Program.Call(panel, list + "_ItemActivate", null, EventArgs.Empty);
				d.Done();
			}
		}

		[Fact]
		public void 职员登录账号和用户权限设置在下次登录时生效()
		{
			FoundationJobTests.LogInAdmin();
			string no = "Y" + DateTime.Now.ToString("HHmmss");
			NewOperator(no, "甲" + no, "", "fop1", "op1");

			// Without rights the operator's desktop has none of these nodes.
			Program.LogIn(Account, "fop1", "op1");
			Assert.Equal(no, Global.OperatorNo);
			Assert.Null(Program.Node("基础信息", "商品"));
			Assert.Null(Program.Node("单据"));

			// The 管理员 gives rights to 商品 (查看), 职员 (查看, 编辑), 药理 (to him and to every
			// employee) and one proof.
			FoundationJobTests.LogInAdmin();
			CtrlUserCredence panel = (CtrlUserCredence)Program.Select(Program.Node("其它", "用户权限设置"));
			Give(panel, "listViewFoundation", "商品", "查看", "职员/" + no);
			Give(panel, "listViewFoundation", "职员", "查看,编辑", "职员/" + no);
			Give(panel, "listViewFoundation", "药理", "查看", "职员/" + no, "职员组/所有职员");
			Give(panel, "listViewProof", "员工健康档案", "查看,新建", "职员/" + no);

			Program.LogIn(Account, "fop1", "op1");
			Assert.Equal("商品()职员()药理()", Titles(Program.Node("基础信息")));
			Assert.Equal("人员培训(员工健康档案())", Titles(Program.Node("单据")));
			// 查看 without 编辑: the list is shown, 新建, 删除 and 级别 are not offered
			XDirFoundation dir = (XDirFoundation)Program.Select(Program.Node("基础信息", "商品"));
			ToolBar bar = dir.GetToolBar();
			Assert.False(bar.Buttons.Cast<ToolBarButton>().First(b => b.Text == "新建").Enabled);
			Assert.Equal((byte)0, Program.Field(dir, "proofNew"));
			Assert.Equal((byte)1, Program.Field(dir, "proofSee"));
			dir = (XDirFoundation)Program.Select(Program.Node("基础信息", "职员"));
			Assert.Equal((byte)1, Program.Field(dir, "proofNew"));
			// The proof right as XDirProof reads it
			XDirProof proofs = new XDirProof();
			Program.Call(proofs, "SetProofCredence", "员工健康档案");
			Assert.Equal((byte)1, Program.Field(proofs, "proofNew"));
			Assert.Equal((byte)0, Program.Field(proofs, "proofAudit"));
		}

		[Fact]
		public void 门店登录账号保存门店的口令()
		{
			FoundationJobTests.LogInAdmin();
			string no = "M" + DateTime.Now.ToString("HHmmss");
			XDirFoundation dir = (XDirFoundation)Program.Select(Program.Node("基础信息", "门店"));
			using (Dialogs d = new Dialogs()
				.On("FormBranch", f => { FoundationJobTests.FillRecord("门店", f, no, "店" + no); Program.Call(f, "ToolBarClicked", "登录账号"); f.Close(); })
				.On("FormNewBranchUser", f =>
				{
					((TextBox)Program.Field(f, "textBoxPassword")).Text = "bp";
					((TextBox)Program.Field(f, "textBoxConfirm")).Text = "bp";
					((Button)Program.Field(f, "buttonOK")).PerformClick();
				}))
			{
				Program.Call(dir, "NewFoundation");
				d.Done();
			}
			// The password the head office checks at the store's login (Account.CheckBranch)
			string sError;
			DataSet ds = Global.Request.ExecuteSQLQuery("select A.密码 from 分店 A inner join 基本信息 B on A.ID = B.ID where B.类型 = '商户' and B.编号 = '" + no + "'", out sError);
			Assert.Equal("bp", ds.Tables[0].Rows[0][0]);
		}

		// FormFoundCredence: 查看权限 with the level typed in
		static void Level(Form f, string level)
		{
			((CheckBox)Program.Field(f, "checkBoxSee")).Checked = true;
			((IXControl)Program.Field(f, "xFoundationClass")).ChangeValue(level);
			((Button)Program.Field(f, "buttonOK")).PerformClick();
		}

		static int RowOf(DataTable t, string type, string name)
		{
			return t.Rows.IndexOf(t.Select("类型='" + type + "' and 名称='" + name + "'")[0]);
		}

		[Fact]
		public void 岗位的权限管理和有这个岗位的职员()
		{
			FoundationJobTests.LogInAdmin();
			string run = DateTime.Now.ToString("HHmmss");
			string post = "P" + run + "01";
			FoundationJobTests.NewClass("商品", "G" + run, "权" + run);
			XDirFoundation dir = (XDirFoundation)Program.Select(FoundationJobTests.NewClass("岗位", "P" + run, "部门" + run));
			// FormPostEdit, its 权限管理: a proof's 编辑 (with 查看) toggled in the grid, 商品 through FormFoundCredence
			// with a level; a level that is no class is refused when saved, and the dialog stays
			bool bStayed = false;
			using (Dialogs d = new Dialogs()
				.On("FormPostEdit", f => { FoundationJobTests.FillRecord("岗位", f, "01", "岗" + run); Program.Call(f, "ToolBarClicked", "权限管理"); f.Close(); })
				.On("FormMakeCredence", f =>
				{
					DataGrid grid = (DataGrid)Program.Field(f, "dataGridCredence");
					DataTable t = (DataTable)Program.Field(f, "m_DataTable");
					grid.CurrentCell = new DataGridCell(RowOf(t, "单据权限", "员工健康档案"), 3);
					Program.Call(f, "ChangeDataGridValue");
					grid.CurrentCell = new DataGridCell(RowOf(t, "基础信息", "商品"), 1);
					Program.Call(f, "ChangeDataGridValue");
					((Button)Program.Field(f, "buttonOK")).PerformClick();
					bStayed = f.DialogResult == DialogResult.None;
					Program.Call(f, "ChangeDataGridValue");
					((Button)Program.Field(f, "buttonOK")).PerformClick();
				})
				.On("FormFoundCredence", f => Level(f, "无" + run))
				.Answer(DialogResult.OK)
				.On("FormFoundCredence", f => Level(f, "G" + run)))
			{
				Program.Call(dir, "NewFoundation");
				d.Done();
				Assert.Contains("找不到编号:无" + run, d.Messages[0]);
			}
			Assert.True(bStayed);
			// Saved (Purview.SavePost*Credence): the screen shows them when opened again
			FormMakeCredence again = new FormMakeCredence();
			again.PostNo = post;
			again.Init();
			DataTable rights = (DataTable)Program.Field(again, "m_DataTable");
			DataRow proof = rights.Rows[RowOf(rights, "单据权限", "员工健康档案")];
			Assert.Equal("√√ⅩⅩ", proof["查看权限"].ToString() + proof["编辑权限"] + proof["审核权限"] + proof["红冲权限"]);
			DataRow article = rights.Rows[RowOf(rights, "基础信息", "商品")];
			Assert.Equal("√Ⅹ", article["查看权限"].ToString() + article["编辑权限"]);
			Assert.Equal("G" + run, article["级别"]);
			Assert.Equal("Ⅹ", rights.Rows[RowOf(rights, "基础信息", "门店")]["查看权限"]);
			again.Dispose();

			// An employee with that post logs in with it
			string no = "Z" + run;
			NewOperator(no, "乙" + run, post, "fop2", "op2");
			Program.LogIn(Account, "fop2", "op2");
			Assert.Equal(post, Global.OperatorPostNo);
			Assert.Equal("P" + run, Global.OperatorPostClassNo);
		}
	}
}
