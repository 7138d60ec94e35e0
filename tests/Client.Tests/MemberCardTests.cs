using System;
using System.Data;
using System.Windows.Forms;
using Common;
using XControls;
using Xunit;
using static Client.Tests.ProofDriver;

namespace Client.Tests
{
	// 会员管理: 添加会员 issues a card and its audit writes the member, a card
	// number that exists is refused, F11 puts a lost card's data on a new card; 修改会员信息 loads a
	// member by card number, changes it and saves (account set i10test, as RecordProofTests).
	[Collection(Program.Collection)]
	public class MemberCardTests
	{
		static ProofDriver D { get { return RecordProofTests.D; } }

		// The card number typed and the box left, as the form's Leave handler reads it.
		static void Card(Form f, string sBox, string sCard)
		{
			Control c = (Control)Program.Field(f, sBox);
			c.Text = sCard;
			Program.Call(f, sBox + "_Leave", c, EventArgs.Empty);
		}
		static DataRow Member(string sCard)
		{
			string sError;
			DataSet ds = Global.Request.QueryList("修改会员信息", out sError, sCard);
			Assert.True(ds != null, sError);
			return ds.Tables[0].Rows.Count == 1 ? ds.Tables[0].Rows[0] : null;
		}

		[Fact]
		public void 添加会员和修改会员信息()
		{
			string sCard = "K" + DateTime.Now.ToString("yyMMddHHmmss"), sNew = sCard + "B";
			string sNo = null, sNo2 = null;
			D.Select("单据", "会员管理", "添加会员");
			D.New(On("Proof添加会员", f =>
				{
					Card(f, "会员卡编号", sCard);
					Fill(f, new[] { "会员名称=王五", "编号=@I02", "联系地址=北京路1号", "药物过敏史=青霉素" });
					Assert.Equal("李四", ((IXControl)Program.Field(f, "营业员")).Value);
					Key(f, Keys.F3);
					sNo = (string)Program.Field(f, "m_sProofNo");
					Key(f, Keys.F8);
					Assert.Equal("审", Program.Field(f, "m_State").ToString());
					Key(f, Keys.F9);

					// the same number again: refused on leaving the box, and not saved
					Key(f, Keys.F2);
					Card(f, "会员卡编号", sCard);
					Fill(f, new[] { "会员名称=赵六" });
					Key(f, Keys.F3);
					Assert.Equal("", (string)Program.Field(f, "m_sProofNo"));

					// F11: the lost card's data on a new card
					Key(f, Keys.F11);
					Card(f, "原卡号", sCard);
					Assert.Equal("王五", ((IXControl)Program.Field(f, "会员名称")).Value);
					Assert.Equal("北京路1号", ((IXControl)Program.Field(f, "联系地址")).Value);
					Card(f, "会员卡编号", sNew);
					Key(f, Keys.F3);
					sNo2 = (string)Program.Field(f, "m_sProofNo");
					Key(f, Keys.F8);
					f.Close();
				}),
				Answer(DialogResult.OK), Answer(DialogResult.OK));
			Assert.Equal(new[] { "此单不允许红冲!", "此会员卡编号已经存在,请重新输入!" }, D.Messages);
			Assert.Matches("^TJHY" + Global.LogDate.ToString("yyMM") + "[0-9]{4}$", sNo);
			D.RefreshList();
			Assert.Equal(sCard, D.Listed(sNo)["会员卡编号"]);
			Assert.Equal("审", D.Listed(sNo2)["状态"]);
			Assert.Equal("青霉素", Member(sCard)["药物过敏史"]);
			DataRow m = Member(sNew);
			Assert.Equal("王五", m["会员名称"]);
			Assert.Equal(sCard, m["原卡号"]);
			Assert.Equal("I02", m["营业员编号"]);

			// 修改会员信息: the member loaded by its card number, changed and saved; an unknown card is refused
			D.Select("单据", "会员管理", "修改会员信息");
			D.New(On("Proof修改会员信息", f =>
				{
					Card(f, "会员卡编号", sNew);
					Assert.Equal("王五", ((IXControl)Program.Field(f, "会员名称")).Value);
					Assert.Equal("李四", ((IXControl)Program.Field(f, "营业员")).Value);
					Fill(f, new[] { "联系地址=上海路2号" });
					Key(f, Keys.F3);
					Assert.Matches("^XGHY", (string)Program.Field(f, "m_sProofNo"));
					Key(f, Keys.F8);
					Key(f, Keys.F2);
					Card(f, "会员卡编号", sNew + "X");
					f.Close();
				}),
				Answer(DialogResult.OK), Answer(DialogResult.No));
			Assert.Equal(new[] { "无此会员编号,请重新输入!", "关闭前，是否保存当前单据?\n\n" }, D.Messages);
			Assert.Equal("上海路2号", Member(sNew)["联系地址"]);
			Assert.Equal("北京路1号", Member(sCard)["联系地址"]);
		}
	}
}
