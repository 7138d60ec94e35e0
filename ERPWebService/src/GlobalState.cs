/*
 * Keeps server settings and account objects in the ASP.NET application state, so every session
 * sees the same values; the static fields are shared the same way. LoadServerConfig or
 * SetServerConfig must run before anything that uses ConnectString, which the database methods
 * then extend with the ERP_NET database name. LoadAccountTable makes sure ERP_NET exists and
 * caches its AccountTable and ChainAccount tables in ERPNET, which AccountExist reads.
 * GetAccountObject and AddAccountObject keep a name-to-Account Hashtable, and the CheckAccount
 * methods validate session or login data through Account.Init.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Xml;
using System.Data.SqlClient;
using System.Data;
using System.Collections;

namespace ERPWebService
{
	/// <summary>
	/// GlobalState 的公用功能函数
	/// </summary>
	class GlobalState
	{
		// System Templat Config
		internal const string SysVirtualTemplateDirectory = "Template/";
		internal const string SysVirtualClientDirectory = "Clients/";
		internal const string SysConfigFile = "Data_Templ.config";

		// 公共数据库文件名
		internal const string PublicSystemDataBase = "ERP_NET";
		internal const string PublicSystemDataBaseScriptFile = "ERP_NET.sql";

		/// <summary>
		/// Every instance property reads and writes this application state under a fixed key, so
		/// separate GlobalState objects over the same application share values.
		/// </summary>
		private HttpApplicationState m_app;
		private static string editionString = null;
		private static int userCount = 0;
		#region 自定义属性
		private static string _ZongBranchID = null;
		internal static string ZongBranchID
		{
			get{return _ZongBranchID;}
			set{_ZongBranchID = value;}
		}
		#endregion
		
		/// <summary>
		/// template for app client,from Database Table Column:Infomation.Edition
		/// </summary>
		internal static string EditionString
		{
			get{return editionString;}
			set{editionString = value;}
		}

		/// <summary>
		/// user count for app client,from Database Table Count:Counter.OnLineCounter
		/// </summary>
		internal static int UserCount
		{
			get{return userCount;}
			set{userCount = value;}
		}

		/// <summary>
		/// Null until AddAccountObject first stores a Hashtable.
		/// </summary>
		private Hashtable AccountObjTable
		{
			get {return (Hashtable)m_app["AccHashTable"];}
			set {m_app["AccHashTable"]=value;}
		}

		internal DataSet ERPNET
		{
			get { return (DataSet) m_app["ERPNET"]; }
			set { m_app["ERPNET"] = value; }
		}

		internal XmlDocument Data_Templ_Conf
		{
			get { return (XmlDocument) m_app["Data_Templ_Conf"]; }
			set { m_app["Data_Templ_Conf"] = value; }
		}

		internal string ScriptFile
		{
			get { return (string) m_app["ScriptFile"]; }
			set { m_app["ScriptFile"] = value; }
		}

		internal string CyclostyleFile
		{
			get { return (string) m_app["CyclostyleFile"]; }
			set { m_app["CyclostyleFile"] = value; }
		}

		internal string QueryFile
		{
			get { return (string) m_app["QueryFile"]; }
			set { m_app["QueryFile"] = value; }
		}

		internal string ToolFile
		{
			get { return (string) m_app["ToolFile"]; }
			set { m_app["ToolFile"] = value; }
		}

		internal string ReportFile
		{
			get { return (string) m_app["ReportFile"]; }
			set { m_app["ReportFile"] = value; }
		}

		internal string ReportClassFile
		{
			get { return (string) m_app["ReportClassFile"]; }
			set { m_app["ReportClassFile"] = value; }
		}

		internal string ConnectString
		{
			get {return (string) m_app["ConnectString"]; }
			set { m_app["ConnectString"] = value;}
		}

		internal string ConnectServer
		{
			get {return (string) m_app["ConnectServer"]; }
			set { m_app["ConnectServer"] = value;}
		}

		internal string ConnectUID
		{
			get {return (string) m_app["ConnectUID"]; }
			set { m_app["ConnectUID"] = value;}
		}

		internal string ConnectPwd
		{
			get {return (string) m_app["ConnectPwd"]; }
			set { m_app["ConnectPwd"] = value;}
		}

		public GlobalState(HttpApplicationState app)
		{
			this.m_app = app;
		}

		/// <summary>
		/// load config file
		/// </summary>
		internal void LoadServerConfig()
		{
			XmlDocument xmlConfig = new XmlDocument();

			// The config file is read from the Template directory given by
			// GlobalFunc.BaseDirectory; Load throws if it is missing or malformed.
			xmlConfig.Load(GlobalFunc.BaseDirectory + SysConfigFile);
			
			XmlElement node2, nodesql;
			if (xmlConfig.DocumentElement != null)
			{
				Data_Templ_Conf = xmlConfig;
				
				nodesql = (XmlElement) xmlConfig.DocumentElement.SelectSingleNode("SQLSERVER");
				string strServer, strUser, strPwd;
				if (nodesql != null) 
				{
					strServer = nodesql.GetAttribute("ServerName");
					strUser = nodesql.GetAttribute("User");
					strPwd = nodesql.GetAttribute("Password");
				}
				else 
				{
					// Without an SQLSERVER element, built-in defaults are used.
					strServer = "localhost";
					strUser = "sa";
					strPwd = "";
				}
				// The string ends with a semicolon and names no database, so callers append
				// Database=ERP_NET or get the login's default database.
				ConnectString = "server=" + strServer + ";uid=" + strUser + ";pwd=" +  strPwd + ";";
				ConnectServer = strServer;
				ConnectUID = strUser;
				ConnectPwd = strPwd;

				node2 = (XmlElement) xmlConfig.DocumentElement.SelectSingleNode("DESCRIPTION");
				// DESCRIPTION must exist whenever the root does. Each path is BaseDirectory plus
				// the attribute, and an absent attribute gives the directory itself.
				ScriptFile = GlobalFunc.BaseDirectory + node2.GetAttribute("ScriptFile");
				CyclostyleFile = GlobalFunc.BaseDirectory + node2.GetAttribute("CyclostyleFile");
				QueryFile = GlobalFunc.BaseDirectory + node2.GetAttribute("QueryFile");
				ToolFile = GlobalFunc.BaseDirectory + node2.GetAttribute("ToolFile");
				ReportFile = GlobalFunc.BaseDirectory + node2.GetAttribute("ReportFile");
				ReportClassFile = GlobalFunc.BaseDirectory + node2.GetAttribute("ReportClassFile");
			} 
			else 
			{
				// A document without a root clears the cached config and leaves the connection
				// properties as they were.
				Data_Templ_Conf = null;
			}
		}

		internal void SetServerConfig(string strServer, string strUser, string strPwd)
		{
			XmlDocument xmlConfig = new XmlDocument();
			string strConfigFile = GlobalFunc.BaseDirectory + SysConfigFile;

			xmlConfig.Load(strConfigFile);
			
			XmlElement nodeSql;
			if (xmlConfig.DocumentElement != null)
			{
				nodeSql = (XmlElement) xmlConfig.DocumentElement.SelectSingleNode("SQLSERVER");
				// Without an SQLSERVER element nothing is saved, yet the in-memory settings below
				// still change.
				if (nodeSql != null) 
				{
					nodeSql.SetAttribute("ServerName", strServer);
					nodeSql.SetAttribute("User", strUser);
					nodeSql.SetAttribute("Password", strPwd);

					xmlConfig.Save(strConfigFile);
				}
			} 
			else 
			{
				throw new Exception("系统错误: Data_Templ.config格式错误, 请检查是否正确安装");
			}
			Data_Templ_Conf = xmlConfig;
			ConnectString = "server=" + strServer + ";uid=" + strUser + ";pwd=" +  strPwd + ";";
			ConnectServer = strServer;
			ConnectUID = strUser;
			ConnectPwd = strPwd;
		}

		internal void LoadAccountTable()
		{
			// Cleared first so that any failure below leaves ERPNET null, which AccountExist
			// treats as no accounts.
			ERPNET = null;
			try 
			{
				// Creates ERP_NET and runs its script when the database does not exist yet.
				CheckJalrerixNetDataBase();

				DataSet myDataSet = new DataSet();
				string strCon = ConnectString + "Database=ERP_NET";
				SqlConnection con = new SqlConnection(strCon);
				con.Open();
				SqlCommand sqlComm = new SqlCommand("select * from AccountTable", con);
				SqlDataAdapter da = new SqlDataAdapter(sqlComm);
				da.Fill(myDataSet, "AccountTable");
				sqlComm.CommandText = "select * from ChainAccount";
				// Changing sqlComm's text changes the adapter's select, since the adapter holds
				// that same command object.
				da.Fill(myDataSet, "ChainAccount");
				con.Close();
				ERPNET = myDataSet;
			}
			catch
			{
			}
		}

		internal bool AddAccountToTable(string strAccountName, string strDescription, out string strError)
		{
			SqlConnection con = null;

			strError = null;
			try 
			{
				con = new SqlConnection(ConnectString + "Database=ERP_NET");
				// A parameterized lookup by name both detects a duplicate and gives the command
				// builder the schema for the insert.
				SqlCommand selectComm = new SqlCommand("select * from [AccountTable] where [AccountName]=@AccountName", con);
				selectComm.Parameters.AddWithValue("@AccountName", strAccountName ?? "");
				SqlDataAdapter dataAdapter = new SqlDataAdapter(selectComm);
				SqlCommandBuilder cb = new SqlCommandBuilder(dataAdapter);
				DataSet dataSet = new DataSet();
				dataAdapter.Fill(dataSet, "T1");
				if (dataSet.Tables[0].Rows.Count > 0)
				{
					strError = "账套名[" + strAccountName + "]已经存在";
					return false;
				}

				DataRow dr = dataSet.Tables[0].NewRow();
				dr["AccountName"] = strAccountName;
				dr["Description"] = strDescription;
				// Date only, from the web server's clock.
				dr["CreateAccountDate"] = DateTime.Today;
				dataSet.Tables[0].Rows.Add(dr);
				dataAdapter.Update(dataSet, "T1");
			}
			catch (Exception exp)
			{
				strError = GlobalFunc.GetExceptionMessage(exp);
				return false;
			}
			finally
			{
				if (con != null)
				{
					con.Close();
				}
			}
			strError = "";
			return true;
		}

		internal bool AccountExist(string strAccountName)
		{
			// Searches only the cached ERPNET copy, so accounts added after the last
			// LoadAccountTable are not seen; the comparison is exact and case-sensitive.
			DataSet dsets = ERPNET;
			if (dsets == null)
			{
				return false;
			}
			DataTable tabl = dsets.Tables["AccountTable"];
			foreach (DataRow dr in tabl.Rows)
			{
				if ((string)dr["AccountName"] == strAccountName)
					return true;
			}
			return false;
		}

		internal Account GetAccountObject(string strAccountName)
		{
			Hashtable tables = AccountObjTable;

			if (tables == null)
			{
				return null;
			}
			// Returns null for an unknown name as well as when no table exists yet.
			return (Account) tables[strAccountName];
		}

		internal void AddAccountObject(string strAccountName, Account acc)
		{
			Hashtable tables = AccountObjTable;
			if (tables == null)
			{
				tables = new Hashtable();
				AccountObjTable = tables;
			}
			// Hashtable.Add throws ArgumentException when the name is already present.
			tables.Add(strAccountName, acc);
		}

		internal void EmptyAccountTable()
		{
			Hashtable tables = AccountObjTable;
			if (tables == null)
			{
				return;
			}
			// Clears the shared table in place rather than replacing it.
			tables.Clear();
		}

		internal bool CheckAccountAndUserID(HttpSessionState session, out Account acc, out string strUserID, out string strError) 
		{
			acc = null;
			strError = null;
			// Only a null UserID is rejected here, while the Account name is also rejected when
			// empty.
			strUserID = (string)session["UserID"];
			if (strUserID == null)
			{
				strError = "登录超时或没有成功登录";
				return false;
			}

			string strAccountName = (string)session["Account"];
			if (strAccountName == null || strAccountName == "")
			{
				strError = "账套名称不能为空";
				return false;
			}

			try
			{
				// Exceptions from Account.Init become one message built from all inner exceptions,
				// and a null result gets its own message.
				acc = Account.Init(this, strAccountName);
			}
			catch (Exception exp) 
			{
				strError = GlobalFunc.GetExceptionMessage(exp);
				return false;
			}
			if (acc == null) 
			{
				strError = "访问账套[" + strAccountName + "]失败,请检查账套管理";
				return false;
			}
			return true;
		}

		internal bool CheckAccountAndUserID(string strAccount, string strUserName, string strPwd, out Account acc)
		{
			acc = null;

			try
			{
				acc = Account.Init(this, strAccount);
			}
			catch
			{
				return false;
			}
			if (acc == null) 
			{
				return false;
			}
			// Succeeds only when GetUserID finds the name and password; the ID itself is not
			// returned.
			string strUserID = acc.GetUserID(strUserName, strPwd);
			if (strUserID == null)
			{
				return false;
			}
			return true;
		}

		internal bool CheckAccountAndBrenchNo(HttpSessionState session, out Account acc, out string strBranchNo, out string strError) 
		{
			acc = null;
			strBranchNo = null;
			strError = "";
			// An empty Branch is rejected too, and strError starts empty rather than null.
			strBranchNo = (string)session["Branch"];
			if (strBranchNo == null || strBranchNo == "")
			{
				strError = "登录超时或没有成功登录";
				return false;
			}

			string strAccountName = (string)session["Account"];
			if (strAccountName == null || strAccountName == "")
			{
				strError = "账套名称不能为空";
				return false;
			}

			try
			{
				acc = Account.Init(this, strAccountName);
			}
			catch (Exception exp) 
			{
				strError = GlobalFunc.GetExceptionMessage(exp);
				return false;
			}
			if (acc == null) 
			{
				strError = "访问账套[" + strAccountName + "]失败,请检查账套管理";
				return false;
			}
			return true;
		}

		// check exist net database, no exception throw
		private void CheckJalrerixNetDataBase()
		{
			// The connection names no database. If ERP_NET already exists, CREATE DATABASE throws,
			// created stays false, and the catch only closes the connection.
			SqlConnection con = new SqlConnection(ConnectString);
			SqlCommand sqlComm = new SqlCommand("CREATE DATABASE ERP_NET", con);
			bool created = false;

			try 
			{
				con.Open();
				sqlComm.ExecuteNonQuery();
				created = true;
				con.Close();

				// create database
				string strNetScriptFileName = GlobalFunc.BaseDirectory + PublicSystemDataBaseScriptFile;
				string strContent = GlobalFunc.LoadScriptFile(strNetScriptFileName);
				// A missing or empty script leaves the new database empty and ends without error.
				if (strContent == null || strContent.Length <= 0) 
				{
					return; // no script file
				}
				// sqlComm stays bound to con, so switching the connection string makes RunScript
				// execute inside ERP_NET.
				con.ConnectionString = ConnectString + "Database=ERP_NET";
				con.Open();
				GlobalFunc.RunScript(strContent, sqlComm);
				con.Close();
			}
			catch
			{
				con.Close();
				//exists database
				if (created)
				{
					// setup incomplete: remove the new database so the next call creates it again
					try
					{
						// Pooled connections to ERP_NET would keep it in use, and SQL Server
						// refuses to drop a database that is in use.
						SqlConnection.ClearPool(con);
						con.ConnectionString = ConnectString;
						con.Open();
						// Reuses the same command object on the server-level connection.
						sqlComm.CommandText = "DROP DATABASE ERP_NET";
						sqlComm.ExecuteNonQuery();
					}
					catch
					{
					}
					finally
					{
						con.Close();
					}
				}
			}
		}
	}
}
