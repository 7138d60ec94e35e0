using System;
using System.Data;
using Common;
using Xunit;

namespace Client.Tests
{
	// Foundation: the client's cache of 基础信息, downloaded with Basic.GetUpdate and kept up to date
	// by the forms' local updates.
	[Collection(Program.Collection)]
	public class FoundationTests
	{
		[Fact]
		public void 级别和记录的本地缓存()
		{
			RequestTests.LogIn();
			Foundation.Init();
			string sError;
			string sNo = "9" + DateTime.Now.ToString("HHmmss");
			Assert.True(Global.Request.ClassAdd("货架", "<级别组><项 编号='" + sNo + "' 父编号='' 名称='甲' 备注=''/></级别组>", out sError), sError);
			// a deleted class's number is taken again by a new class (the deleted row is reused)
			Assert.True(Global.Request.ClassDelete("货架", "<级别组><项 编号='" + sNo + "'/></级别组>", out sError), sError);
			Assert.True(Global.Request.ClassAdd("货架", "<级别组><项 编号='" + sNo + "' 父编号='' 名称='甲' 备注=''/></级别组>", out sError), sError);

			// Downloaded from the server: a top class has a NULL parent, as NodeFoundation selects it.
			DataTable tree = Foundation.GetTreeTable("货架");
			Assert.Equal("甲", tree.Select("父编号 is NULL and 编号='" + sNo + "'")[0]["名称"]);

			// A class deleted from the tree takes its sub-classes with it.
			Foundation.UpdateLocalTree("货架", "<级别组><项 编号='" + sNo + "01' 父编号='" + sNo + "' 名称='乙' 备注=''/></级别组>");
			Assert.Equal(sNo, tree.Rows.Find(sNo + "01")["父编号"]);
			Foundation.UpdateLocalTree("货架", "<级别组><项 编号='" + sNo + "'/></级别组>");
			Assert.Null(tree.Rows.Find(sNo));
			Assert.Null(tree.Rows.Find(sNo + "01"));

			// A saved record: its attributes become columns, its class puts it in the class's view
			// (and in the views of the classes above it).
			Foundation.UpdateLocal("货架", "<单据组><项 编号='H1' 名称='一号架' 位置='东'/></单据组>", sNo + "01");
			Assert.Equal("东", Foundation.Property("货架", "H1", "位置"));
			Assert.Equal("", Foundation.Property("货架", "H1", "没有的属性"));
			string sClassNo;
			Assert.Contains("一号架", Foundation.GetXml("货架", "H1", out sClassNo));
			Assert.Equal(sNo + "01", sClassNo);
			Assert.Equal(1, Foundation.GetView("货架", sNo).Count);
			Assert.Equal(0, Foundation.GetView("货架", sNo + "02").Count);
		}
	}
}
