using System;
using System.Net;
using Common;
using Xunit;

namespace Client.Tests
{
	// Global.Request: a failed call returns null/false/-1 and hands the error on in its out argument.
	[Collection(Program.Collection)]
	public class RequestTests
	{
		static readonly string Url = Environment.GetEnvironmentVariable("ERP_SERVER_URL") ?? "http://127.0.0.1:8080/ERPWebService/";

		// An account set of its own, made as DalnoTro makes it, and the login the program does.
		internal static void LogIn()
		{
			string sError;
			if (!new Request(Url).CreateAccount("commontest", "医药门店", "Common", 25, 12, DateTime.Today, "admin", "cpwd", out sError))
				Assert.Equal("账套已经存在", sError);
			Assert.True(Global.Login(Url, "commontest", "admin", "cpwd", out sError), sError);
		}

		[Fact]
		public void 失败时返回空值并带回错误信息()
		{
			string sError;
			// No server at the address: the message comes back, nothing is thrown ...
			Request down = new Request("http://127.0.0.1:9/ERPWebService/");
			Assert.Null(down.Hello(out sError));
			Assert.False(string.IsNullOrEmpty(sError));
			Assert.Equal(-1m, down.QueryDecimal("商品税率", "1", out sError));
			Assert.False(string.IsNullOrEmpty(sError));
			// ... except for EnumAccount, whose caller (DalnoTro) catches the WebException itself.
			Assert.Throws<WebException>(() => down.EnumAccount());

			// Not logged in: the server's session check answers.
			Request request = new Request(Url);
			Assert.False(request.SettleRetail(out sError));
			Assert.False(string.IsNullOrEmpty(sError));

			// Logged in: the server's -1 and its text are passed through unchanged.
			LogIn();
			Assert.Equal(-1m, Global.Request.QueryDecimal("没有这个查询", "1", out sError));
			Assert.Contains("没有这个查询", sError);
		}
	}
}
