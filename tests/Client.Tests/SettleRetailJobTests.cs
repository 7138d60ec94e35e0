/*
 * Runs the daily settlement from its desktop node on a fresh account set and checks that
 * Global.LogDate and the panel's day label both move on one day once the confirmation is answered
 * Yes and the completion message OK.
 */
using System;
using System.Windows.Forms;
using Common;
using XControls;
using Xunit;

namespace Client.Tests
{
	// 每日结账 (其它 node), as 管理员 of the area's own account set.
	[Collection(Program.Collection)]
	public class SettleRetailJobTests
	{
		const string Account = "i14结账";

		[Fact]
		public void 每日结账SettlesTheDayAndMovesTheLoginDateOn()
		{
			Program.CreateAccount(Account, "管理员", "");
			Program.LogIn(Account, "管理员", "");
			XSettleAccount panel = (XSettleAccount)Program.Select(Program.Node("其它", "每日结账"));
			DateTime day = Global.LogDate;
			Label labelDay = (Label)Program.Field(panel, "labelDay");
			Assert.Equal(day.ToString("yyyy年MM月dd日"), labelDay.Text);
			using (Dialogs d = new Dialogs().Answer(DialogResult.Yes).Answer(DialogResult.OK))
			{
				((Button)Program.Field(panel, "buttonSettleAccount")).PerformClick();
				d.Done();
				// Messages[1] is the second dialog, the completion answered OK; the first is the
				// confirmation answered Yes.
				Assert.Equal("日结完成", d.Messages[1]);
			}
			Assert.Equal(day.AddDays(1), Global.LogDate);
			Assert.Equal(day.AddDays(1).ToString("yyyy年MM月dd日"), labelDay.Text);
		}
	}
}
