/*
 * Administers account sets and the database server connection through session-enabled web methods
 * that share one GlobalState over the application state. SetDataServerInfo stores new server
 * credentials and rebuilds the cached account table. CreateAccount builds a new database from the
 * script file and seeds its system tables in one transaction, dropping the database again if any
 * step fails. Both account changes end by reloading the cached table with LoadAccountTable.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Xml;
using System.Data.SqlClient;


namespace ERPWebService
{
	[WebService(Namespace="http://www.ERPWebService.com/Service/")]
	public class DataMaintenance : System.Web.Services.WebService
	{
		private GlobalState m_gState;

		public DataMaintenance()
		{
			InitializeComponent();
			m_gState=new GlobalState(Application);

		}

		#region 组件设计器生成的代码

		private IContainer components = null;

		private void InitializeComponent()
		{
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);		
		}
		
		#endregion

		[WebMethod(true)]
		public bool AdminLogin(out string strError)
		{
			// ForceCheckDog runs before HaveDog is read, so the result reflects that call; on
			// success strError is empty.
			GlobalFunc.ForceCheckDog();
			if(!GlobalFunc.HaveDog)
			{
				strError="服务器出现错误:"+GlobalFunc.DogError;
				return false;
			}
			strError="";
			return true;
		}
		
		[WebMethod(true)]
		public bool SetDataServerInfo(string strServer, string strUser, string strPwd,out string strError)
		{
			if(!GlobalFunc.HaveDog)
			{
				strError="服务器出现错误:"+GlobalFunc.DogError;
				return false;
			}
			strError="";
			try
			{
				// The new configuration is stored first, then the cached account table is emptied
				// and reloaded from it; any exception becomes strError.
				m_gState.SetServerConfig(strServer, strUser,strPwd);
				m_gState.EmptyAccountTable();
				m_gState.LoadAccountTable();
				return true;
			}
			catch(Exception ex)
			{
				strError=GlobalFunc.GetExceptionMessage(ex);
				return false;
			}
		}

		[WebMethod(true)]
		public bool GetDataServerInfo(out string strServer, out string strUser, out string strPwd,out string strError)
		{
			strServer="";
			strUser="";
			strPwd="";
			if(!GlobalFunc.HaveDog)
			{
				strError="服务器出现错误:"+GlobalFunc.DogError;
				return false;
			}
			strError="";
			strServer=m_gState.ConnectServer;
			strUser=m_gState.ConnectUID;
			strPwd=m_gState.ConnectPwd;
			return true;
		}

		[WebMethod(true)]
		public bool CheckDataServerInfo(out string strError)
		{
			if(!GlobalFunc.HaveDog)
			{
				strError="服务器出现错误:"+GlobalFunc.DogError;
				return false;
			}
			strError="";
			SqlConnection sqlConn=null;
			try
			{
				// ConnectString is concatenated directly with the database keyword, so it must
				// already end with a ';' separator. Opening the connection is the whole test.
				string strConn=m_gState.ConnectString+"Database=ERP_NET";
				sqlConn =new SqlConnection(strConn);
				sqlConn.Open();
			}
			catch(Exception ex)
			{
				strError=GlobalFunc.GetExceptionMessage(ex);
				return false;
			}
			finally
			{
				if(sqlConn!=null)
				{
					sqlConn.Close();
				}
			}
			return true;
		}

		[WebMethod(true)]
		public DataSet EnumAccount()
		{
			// Returns the DataSet held by GlobalState.ERPNET as is.
			return m_gState.ERPNET;
		}

		[WebMethod(true)]
		public bool CreateAccount(string strAccountName, string strTemplateName, string strDescription, 
			int nSettleDay, int nSettleMonth, DateTime dateBegin, string strAdmin, string strAdminPwd, out string strError)
		{
			if(!GlobalFunc.HaveDog)
			{
				strError="服务器出现错误:"+GlobalFunc.DogError;
				return false;
			}
			XmlDocument Data_Templ_Conf=m_gState.Data_Templ_Conf;
			strError=null;
			if(Data_Templ_Conf==null)
			{
				strError="系统错误: Data_Templ.config文件错误";
				return false;
			}
			// Validation runs before anything is written. Example: nSettleDay 0 or 32 is rejected
			// with the 1 - 31 message, and nSettleMonth 13 with the 1 - 12 message.
			if(strAdmin==null||strAdmin.Length<=0)
			{
				strError="没有输入管理员名称";
				return false;
			}
			if(nSettleDay<=0||nSettleDay>31)
			{
				strError="月结日期错误, 应该在 1 - 31 之间";
				return false;
			}
			if(nSettleMonth<=0||nSettleMonth>12)
			{
				strError="年结月份错误, 应该在 1 - 12 之间";
				return false;
			}
			if(m_gState.AccountExist(strAccountName))
			{
				strError="账套已经存在";
				return false;
			}

			string sqlScript=GlobalFunc.LoadScriptFile(m_gState.ScriptFile);
			if(sqlScript==null||sqlScript.Length<=0)
			{
				strError="打开Sql脚本文件出现错误";
				return false;
			}

			// The database is created and seeded first; the account is recorded and the cache
			// reloaded only after that succeeds.
			if(!CreatNewAccount(strAccountName,strTemplateName, sqlScript, nSettleDay, nSettleMonth,
				dateBegin, strAdmin, strAdminPwd, out strError))
			{
				return false;
			}

			if(!m_gState.AddAccountToTable(strAccountName, strDescription, out strError))
			{
				return false;
			}
			m_gState.LoadAccountTable();
			return true;
		}

		/// <summary>
		/// Deletes the AccountTable row in ERP_NET by parameterised name, sending null as an empty
		/// string. Returns false when no row matched or an exception occurs, and closes the
		/// connection on both paths.
		/// </summary>
		private bool DeleteAccountFromTable(string strAccountName)
		{
			SqlConnection sqlConn=null;
			try
			{
				sqlConn=new SqlConnection(m_gState.ConnectString+"Database=ERP_NET");
				SqlCommand cmd=new SqlCommand("Delete [AccountTable] where [AccountName]=@AccountName",sqlConn);
				cmd.Parameters.AddWithValue("@AccountName",strAccountName??"");
				sqlConn.Open();
				int nSuc=cmd.ExecuteNonQuery();
				sqlConn.Close();
				if(nSuc<=0)
				{
					return false;
				}
			}
			catch
			{
				if(sqlConn!=null)
				{
					sqlConn.Close();
				}
				return false;
			}
			return true;
		}

		private bool CreatNewAccount(string strAccountName, string strTemplateName, string strSqlScript, 
			int nSettleDay, int nSettleMonth, DateTime dateBegin, string strAdmin,
			string strAdminPwd, out string strError)
		{
			SqlConnection sqlConn=null;
			SqlTransaction trans=null;
			bool bDbCreated=false;
			try
			{
				sqlConn=new SqlConnection(m_gState.ConnectString);
				sqlConn.Open();
				//generate database
				SqlCommand cmd=new SqlCommand("Create DataBase ["+strAccountName.Replace("]","]]")+"]",sqlConn);
				cmd.ExecuteNonQuery();
				bDbCreated=true;
				
				//generate tables
				trans=sqlConn.BeginTransaction();
				// The transaction begins first and the connection then switches into the new
				// database, so the script, seed rows and admin user commit or roll back together.
				sqlConn.ChangeDatabase(strAccountName);
				cmd.Transaction=trans;
				GlobalFunc.RunScript(strSqlScript,cmd);


				/***
				* 以下是填充系统信息相关表.
				*/
				DataSet ds=new DataSet();
				cmd.CommandText="select * from [系统信息]";
				SqlDataAdapter da=new SqlDataAdapter(cmd);
				// SqlCommandBuilder derives the INSERT for da.Update from this select, so the six
				// values below must match 系统信息's columns in order.
				SqlCommandBuilder cb=new SqlCommandBuilder(da);

				da.Fill(ds,"系统信息");
				DataTable tab=ds.Tables[0];

				tab.Rows.Add(new object[]{1,"6.00.00",Guid.NewGuid(),strTemplateName,DateTime.Today,0});
				da.Update(ds,"系统信息");
				
				da.SelectCommand.CommandText="select * from 系统状态";
				// RefreshSchema makes the builder regenerate its commands for 系统状态; without it the
				// update would reuse commands built for 系统信息.
				cb.RefreshSchema();
				da.Fill(ds,"系统状态");
				tab=ds.Tables["系统状态"];
				DataRow dr=tab.NewRow();
				FillSystemRow(dr, nSettleDay, nSettleMonth, dateBegin);
				tab.Rows.Add(dr);
				da.Update(ds,"系统状态");

				// Reuses the same command, and so the same transaction, to insert the admin user
				// with 职员ID 0.
				cmd.CommandText="Insert Into [用户] ([用户名], [密码], [职员ID]) values (@Admin,@AdminPwd,0)";
				cmd.Parameters.AddWithValue("@Admin",strAdmin??"");
				cmd.Parameters.AddWithValue("@AdminPwd",strAdminPwd??"");
				cmd.ExecuteNonQuery();
				trans.Commit();
				
			}
			catch(Exception ex)
			{
				strError=GlobalFunc.GetExceptionMessage(ex);
				if(trans!=null)
				{
					// Rollback undoes the script and seed rows. The database was created outside
					// the transaction, so it is dropped from master, and errors in that drop are
					// swallowed to keep the first message.
					trans.Rollback();	
				}
				if(bDbCreated)
				{
					try
					{
						sqlConn.ChangeDatabase("master");
						SqlCommand cmdDrop=new SqlCommand("Drop DataBase ["+strAccountName.Replace("]","]]")+"]",sqlConn);
						cmdDrop.ExecuteNonQuery();
					}
					catch
					{
					}
				}
				return false;
			}
			finally
			{
				if(sqlConn!=null)
				{
					sqlConn.Close();
				}
			}
			strError="";
			return true;
		}

		/// <summary>
		/// Derives the starting period fields from dateBegin. The month is stepped back when the
		/// begin day is on or before nSettleDay, then forward when nSettleDay is 15 or more.
		/// Example: day 10 with settle day 25 gives the first of the begin month, while day 5 with
		/// settle day 10 gives the first of the previous month.
		/// </summary>
		private void FillSystemRow(DataRow dr, int nSettleDay, int nSettleMonth, DateTime dateBegin)
		{
			dr["ID"]=1;
			dr["月结日期"]=nSettleDay;
			dr["年结月份"]=nSettleMonth;

			int nYear=dateBegin.Year;
			int nMonth=dateBegin.Month;

			int nDay=dateBegin.Day;
			if(nDay<=nSettleDay)
			{
				nMonth--;
				if(nMonth<=0)
				{
					nMonth=12;
					nYear--;
				}
			}
			if(nSettleDay>=15)
			{
				nMonth++;
				if(nMonth>12)
				{
					nMonth=1;
					nYear++;
				}
			}
			dr["月编号周期"]=new DateTime(nYear, nMonth,1);

			// AddMonths clamps the day to the target month, so day 31 with month 2 lands on
			// February's last day. A dateBegin on or before that date uses the previous year, and
			// settle months after 6 count toward the following year.
			DateTime dt=new DateTime(nYear, 1, nSettleDay);
			if(nSettleMonth>1)
			{
				dt=dt.AddMonths(nSettleMonth-1);
			}
			if(dateBegin<=dt)
			{
				dt=dt.AddYears(-1);
			}
			nYear=dt.Year;
			if(nSettleMonth>6)
			{
				nYear+=1;
			}
			dr["年编号周期"]=new DateTime(nYear, nSettleMonth,1);

			// Every last-closing date is set to the day before dateBegin as yyyy-MM-dd text, and
			// the lock flag starts cleared.
			dateBegin=dateBegin.AddDays(-1);
			string strBegin=dateBegin.ToString("yyyy-MM-dd");
			dr["最近结账日"]=strBegin;
			dr["最近月结日"]=strBegin;
			dr["最近年结日"]=strBegin;
			dr["结账锁定"]=0;
		}


		[WebMethod(true)]
		public string EnumAccountTemplateName()
		{
			XmlDocument Data_Templ_Conf=m_gState.Data_Templ_Conf;
			// Returns the Type attribute of the template configuration's root element as one
			// string.
			return Data_Templ_Conf.DocumentElement.GetAttribute("Type");
		}

		/// <summary>
		/// Only the AccountTable row is removed and the cache reloaded; the account's database is
		/// left in place.
		/// </summary>
		[WebMethod(true)]
		public bool DeleteAccount(string strAccountName, out string strError)
		{
			if(!GlobalFunc.HaveDog)
			{
				strError="服务器出现错误:"+GlobalFunc.DogError;
				return false;
			}
			strError="";
			if(!m_gState.AccountExist(strAccountName) )
			{
				strError="账套不存在";
				return false;
			}

			if(!DeleteAccountFromTable(strAccountName))
			{
				strError="从账套表中移出失败";
				return false;
			}
			m_gState.LoadAccountTable();
			return true;
		}

		[WebMethod(true)]
		public bool CheckDog()
		{
			// Calls CheckDog and then reports HaveDog; no error text is returned.
			GlobalFunc.CheckDog();
			return GlobalFunc.HaveDog;
		}
	}
}
