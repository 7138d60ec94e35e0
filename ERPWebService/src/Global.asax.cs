/*
 * Application startup for the service: it runs GlobalFunc.CheckDog, then loads the server
 * configuration and the account table into the shared application state. Basic and DataMaintenance
 * later read that state through their own GlobalState instances. The server configuration is
 * loaded before the account table, the same order SetDataServerInfo follows. The other event
 * handlers are empty.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Data.SqlClient;

namespace ERPWebService
{
	public class Global : System.Web.HttpApplication
	{
		public Global()
		{
			InitializeComponent();
		}	
		
		protected void Application_Start(Object sender, EventArgs e)
		{
			GlobalFunc.CheckDog();
			GlobalState gs=new GlobalState(Application);
			gs.LoadServerConfig();
			gs.LoadAccountTable();
		}
 
		protected void Session_Start(Object sender, EventArgs e)
		{

		}

		protected void Application_BeginRequest(Object sender, EventArgs e)
		{

		}

		protected void Application_EndRequest(Object sender, EventArgs e)
		{

		}

		protected void Application_AuthenticateRequest(Object sender, EventArgs e)
		{

		}

		protected void Application_Error(Object sender, EventArgs e)
		{

		}

		protected void Session_End(Object sender, EventArgs e)
		{

		}

		protected void Application_End(Object sender, EventArgs e)
		{

		}
			
		#region Web 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
		}
		#endregion


  }
}
