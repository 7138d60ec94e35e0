/*
 * Handles login, account locking and settlement as web methods. UserLogin is the entry point: it
 * checks GlobalFunc, initialises the named Account, verifies the credentials and stores UserID and
 * Account in Session. Every other method except TestConnection then passes that Session to
 * m_gState.CheckAccountAndUserID to obtain the Account. Settlement depends on the lock state:
 * SettleRetail refuses while acct.LockFlag is set, and SettleAccount refuses unless it is set.
 * Results come back as a value plus an out error string, with XML strings for the login and
 * settlement information.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.Services;
using System.Xml;
using System.Data.SqlClient;

namespace ERPWebService
{
	/// <summary>
	/// UserManager 的摘要说明。
	/// </summary>
	[WebService(Namespace="http://www.ERPWebService.com/Service/")]
	public class UserManager : System.Web.Services.WebService
	{
		private GlobalState m_gState;

		public UserManager()
		{
			//CODEGEN: 该调用是 ASP.NET Web 服务设计器所必需的
			InitializeComponent();

            m_gState = new GlobalState(Application);
		}

		#region 组件设计器生成的代码
		
		//Web 服务设计器所必需的
		private IContainer components = null;
				
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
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

		/// <summary>
		/// Returns the account's LoginDay as yyyy-MM-dd, which also confirms that the session is
		/// still valid.
		/// </summary>
		[WebMethod(EnableSession=true)]
		public String Hello(out string strError)
		{
            if (!GlobalFunc.HaveDog)
            {
                strError = "服务器出现错误:" + GlobalFunc.DogError;
                return null;
            }

            String strToday;
			Account acct;
			if (!m_gState.CheckAccountAndUserID(Session, out acct,out strToday, out strError))
				return null;

			return acct.LoginDay.ToString("yyyy-MM-dd");
		}

		[WebMethod(EnableSession=true)]
		public bool TestConnection()
		{
			return true;
		}

		[WebMethod(EnableSession=true)]
		public String UserLogin(String strUser, String strPwd, 
			String strAccount, 
			out String strError)
		{
			// Unlike the other methods, login forces a fresh GlobalFunc check before reading
			// HaveDog.
			GlobalFunc.ForceCheckDog();
            if (!GlobalFunc.HaveDog)
            {
                strError = "服务器出现错误:" + GlobalFunc.DogError;
                return null;
            }
            
            // The session is cleared first, so any failure below leaves no earlier account or user
            // logged in.
            Session["Account"] = null;
			Session["UserID"] = null;

			if (strAccount == null || strAccount == "")
			{
				strError = "账套名称不能为空";
				return null;
			}

			strError = "";
			Account acct;
			try
			{
				// Initialisation and file loading failures are caught here and reported through
				// strError rather than thrown to the client.
				acct = Account.Init(m_gState, strAccount);
				acct.LoadCyclostyleFile(m_gState);
			}
			catch (Exception e)
			{
				strError = GlobalFunc.GetExceptionMessage(e);
				return null;
			}
		
			// A null user ID is the only failure signal from GetUserID.
			String strUserID = acct.GetUserID(strUser, strPwd);
			if (strUserID == null)
			{
				strError = "用户名或口令错误";
				return null;
			}

			// The session is set only after the credentials match; later calls depend on these two
			// keys.
			Session["UserID"] = strUserID;
			Session["Account"] = strAccount;

			XmlDocument dom = new XmlDocument();
			dom.LoadXml("<登录/>");
			XmlElement root = dom.DocumentElement;
			root.SetAttribute("GUID",acct.Guid);
			root.SetAttribute("职员编号",strUserID);
			root.SetAttribute("登录日期",acct.LoginDay.ToString("yyyy-MM-dd"));
			root.SetAttribute("版本标识", GlobalState.EditionString);
			root.SetAttribute("总分店系统标识", GlobalState.ZongBranchID);

			return root.OuterXml;
		}

		[WebMethod(EnableSession=true)]
		public bool LockAccount(DateTime date, out String strError)
		{
            if (!GlobalFunc.HaveDog)
            {
                strError = "服务器出现错误:" + GlobalFunc.DogError;
                return false;
            }

            String strToday;
			Account acct;
			if (!m_gState.CheckAccountAndUserID(Session, out acct,out strToday, out strError))
				return false;
			// Only ReadOnly is checked here; LockFlag is not tested before calling Lock.
			if (acct.ReadOnly)
			{
				strError = "该账套只能用于查询!";
				return false;
			}

			return acct.Lock(date, out strError);
		}

		[WebMethod(EnableSession=true)]
		public string GetSettleDayInfo(out String strError)
		{
            if (!GlobalFunc.HaveDog)
            {
                strError = "服务器出现错误:" + GlobalFunc.DogError;
                return null;
            }

            String strToday;
			Account acct;
			if (!m_gState.CheckAccountAndUserID(Session, out acct,out strToday, out strError))
				return null;
			
			XmlDocument dom = new XmlDocument();
			dom.LoadXml("<结账信息/>");
			XmlElement root = dom.DocumentElement;
			// The day and month are written as plain numbers; the next settlement dates are
			// written as yyyy-MM-dd.
			root.SetAttribute("每月结账日", acct.SettleDay.ToString());
			root.SetAttribute("年结月份", acct.SettleMonth.ToString());
			root.SetAttribute("下一月结日", acct.NextMonthDay.ToString("yyyy-MM-dd"));
			root.SetAttribute("下一年结日", acct.NextYearDay.ToString("yyyy-MM-dd"));

			return root.OuterXml;
		}
	
		[WebMethod(EnableSession=true)]
		public bool SettleRetail(out String strError)
		{
            if (!GlobalFunc.HaveDog)
            {
                strError = "服务器出现错误:" + GlobalFunc.DogError;
                return false;
            }
			String strUser;
			Account acct;
			// The third out value of CheckAccountAndUserID, named strUser here, is passed to
			// SettleRetail.
			if (!m_gState.CheckAccountAndUserID(Session, out acct,out strUser, out strError))
				return false;
			if (acct.ReadOnly)
			{
				strError = "该账套只能用于查询!";
				return false;
			}
			if (acct.LockFlag)
			{
				strError = "正在结账,账套已经被锁定!!";
				return false;
			}

			return acct.SettleInstance.SettleRetail(strUser, m_gState, out strError);
		}

		[WebMethod(EnableSession=true)]
		public bool SettleAccount(out String strError)
		{
			if (!GlobalFunc.HaveDog)
			{
				strError = "服务器出现错误:" + GlobalFunc.DogError;
				return false;
			}
			String strToday;
			Account acct;
			if (!m_gState.CheckAccountAndUserID(Session, out acct, out strToday, out strError))
				return false;
			if (acct.ReadOnly)
			{
				strError = "该账套只能用于查询!";
				return false;
			}
			// The lock rule here is the reverse of the write methods: this settlement runs only
			// while acct.LockFlag is set.
			if (!acct.LockFlag)
			{
				strError = "账套没有锁定, 不能进行结账!";
				return false;
			}

			return acct.SettleInstance.SettleAccount(m_gState, out strError);
		}
	}
}
