/*
 * Exposes per-account foundation data operations as session-enabled SOAP web methods, each a thin
 * gate in front of account.FoundationInstance. Every method follows the same path: it checks
 * GlobalFunc.HaveDog, then resolves the caller's Account and operator from the Session through the
 * shared GlobalState. Methods that change data also refuse read-only or locked account sets before
 * parsing the XML payload and delegating. Failures come back as a false or null result with the
 * reason in the strError out parameter rather than as exceptions, so clients must read strError
 * whenever the result signals failure. The Session must already hold an account, since
 * CheckAccountAndUserID is what supplies it.
 */
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;

namespace ERPWebService
{
	[WebService(Namespace="http://www.ERPWebService.com/Service/")]
	public class Basic : System.Web.Services.WebService
	{
		/// <summary>
		/// Wraps the application-wide HttpApplicationState, the same object
		/// Global.Application_Start hands to its own GlobalState when it loads the server
		/// configuration and account table.
		/// </summary>
		private GlobalState m_gState;

		public Basic()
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
			// components starts as null and InitializeComponent assigns nothing, so only
			// base.Dispose runs unless a component container is added.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);		
		}
		
		#endregion

		/// <summary>
		/// Adds a record of strClassType under class strClassNo. The guards run in a fixed order:
		/// HaveDog, the session lookup, ReadOnly, LockFlag, and only then XML parsing. A malformed
		/// payload is therefore never reported to a caller who would be refused anyway.
		/// </summary>
		[WebMethod(EnableSession=true)]
		public bool Add(string strClassType,string strClassNo,string strXml,out string strError)
		{
			if(!GlobalFunc.HaveDog)
			{
				strError="服务器出现错误:"+GlobalFunc.DogError;
				return false;
			}
			string strOperatorNo;
			Account account;
			// On failure CheckAccountAndUserID fills strError itself, which is why this branch
			// returns without writing a message.
			if(!m_gState.CheckAccountAndUserID(Session,out account,out strOperatorNo,out strError))
			{
				return false;
			}
			// Read-only account sets reject every write method in this class; only Load and
			// GetUpdate skip this check.
			if(account.ReadOnly)
			{
				strError="该账套只能用于查询!";
				return false;
			}
			// LockFlag blocks writes while the account set is locked for closing, per the message;
			// Load and GetUpdate still work in that state.
			if(account.LockFlag)
			{
				strError="正在结账,账套已经被锁定!!";
				return false;
			}
			XmlDocument xmlDoc;
			// LoadXml reports parse failures through strError, so an invalid strXml returns false
			// before the foundation layer is reached.
			if(!GlobalFunc.LoadXml(strXml,out xmlDoc,out strError))
			{
				return false;
			}
			strError="成功";
			return account.FoundationInstance.Add(strClassType,strClassNo,xmlDoc,out strError);
		}

		/// <summary>
		/// Same guard sequence as Add, but no class number is taken; only strClassType and the
		/// parsed document reach FoundationInstance.Edit.
		/// </summary>
		[WebMethod(EnableSession=true)]
		public bool Edit(string strClassType,string strXml,out string strError)
		{
			if(!GlobalFunc.HaveDog)
			{
				strError="服务器出现错误:"+GlobalFunc.DogError;
				return false;
			}
			string strOperatorNo;
			Account account;
			if(!m_gState.CheckAccountAndUserID(Session,out account,out strOperatorNo,out strError))
			{
				return false;
			}
			if(account.ReadOnly)
			{
				strError="该账套只能用于查询!";
				return false;
			}
			if(account.LockFlag)
			{
				strError="正在结账,账套已经被锁定!!";
				return false;
			}
			XmlDocument xmlDoc;
			if(!GlobalFunc.LoadXml(strXml,out xmlDoc,out strError))
			{
				return false;
			}
			strError="成功";
			return account.FoundationInstance.Edit(strClassType,xmlDoc,out strError);
		}

		/// <summary>
		/// Takes strClassNo like Add and forwards it with the parsed document to
		/// FoundationInstance.SetClass after the usual guards.
		/// </summary>
		[WebMethod(EnableSession=true)]
		public bool SetClass(string strClassType,string strClassNo,string strXml,out string strError)
		{
			if(!GlobalFunc.HaveDog)
			{
				strError="服务器出现错误:"+GlobalFunc.DogError;
				return false;
			}
			string strOperatorNo;
			Account account;
			if(!m_gState.CheckAccountAndUserID(Session,out account,out strOperatorNo,out strError))
			{
				return false;
			}
			if(account.ReadOnly)
			{
				strError="该账套只能用于查询!";
				return false;
			}
			if(account.LockFlag)
			{
				strError="正在结账,账套已经被锁定!!";
				return false;
			}
			XmlDocument xmlDoc;
			if(!GlobalFunc.LoadXml(strXml,out xmlDoc,out strError))
			{
				return false;
			}
			strError="成功";
			return account.FoundationInstance.SetClass(strClassType,strClassNo,xmlDoc,out strError);
		}

		/// <summary>
		/// Forwards strClassType and the parsed strXml to FoundationInstance.Delete once the
		/// session, read-only and lock checks pass.
		/// </summary>
		[WebMethod(EnableSession=true)]
		public bool Delete(string strClassType,string strXml,out string strError)
		{
			string strOperatorNo;
			Account account;
			if(!m_gState.CheckAccountAndUserID(Session,out account,out strOperatorNo,out strError))
			{
				return false;
			}
			if(account.ReadOnly)
			{
				strError="该账套只能用于查询!";
				return false;
			}
			if(account.LockFlag)
			{
				strError="正在结账,账套已经被锁定!!";
				return false;
			}
			XmlDocument xmlDoc;
			if(!GlobalFunc.LoadXml(strXml,out xmlDoc,out strError))
			{
				return false;
			}
			strError="成功";
			return account.FoundationInstance.Delete(strClassType,xmlDoc,out strError);
		}

		/// <summary>
		/// Returns the foundation layer's string for strNo, or null when a guard fails, so callers
		/// detect failure by a null result and read strError. No ReadOnly or LockFlag check
		/// applies, so loading works on query-only and locked account sets.
		/// </summary>
		[WebMethod(EnableSession=true)]
		public string Load(string strClassType,string strNo,out string strError)
		{
			if(!GlobalFunc.HaveDog)
			{
				strError="服务器出现错误:"+GlobalFunc.DogError;
				return null;
			}
			string strOperatorNo;
			Account account;
			if(!m_gState.CheckAccountAndUserID(Session,out account,out strOperatorNo,out strError))
			{
				return null;
			}
			strError="成功";
			return account.FoundationInstance.Load(strClassType,strNo,out strError);
		}

		/// <summary>
		/// ClassAdd, ClassEdit, ClassSetParent and ClassDelete share Add's guard sequence. They
		/// differ only in which FoundationInstance method receives strClassType and the parsed
		/// document.
		/// </summary>
		[WebMethod(EnableSession=true)]
		public bool ClassAdd(string strClassType,string strXml,out string strError)
		{
			if(!GlobalFunc.HaveDog)
			{
				strError="服务器出现错误:"+GlobalFunc.DogError;
				return false;
			}
			string strOperatorNo;
			Account account;
			if(!m_gState.CheckAccountAndUserID(Session,out account,out strOperatorNo,out strError))
			{
				return false;
			}
			if(account.ReadOnly)
			{
				strError="该账套只能用于查询!";
				return false;
			}
			if(account.LockFlag)
			{
				strError="正在结账,账套已经被锁定!!";
				return false;
			}
			XmlDocument xmlDoc;
			if(!GlobalFunc.LoadXml(strXml,out xmlDoc,out strError))
			{
				return false;
			}
			strError="成功";
			return account.FoundationInstance.ClassAdd(strClassType,xmlDoc,out strError);
		}

		/// <summary>
		/// Hands the parsed document to FoundationInstance.ClassEdit after the write guards.
		/// </summary>
		[WebMethod(EnableSession=true)]
		public bool ClassEdit(string strClassType,string strXml,out string strError)
		{
			if(!GlobalFunc.HaveDog)
			{
				strError="服务器出现错误:"+GlobalFunc.DogError;
				return false;
			}
			string strOperatorNo;
			Account account;
			if(!m_gState.CheckAccountAndUserID(Session,out account,out strOperatorNo,out strError))
			{
				return false;
			}
			if(account.ReadOnly)
			{
				strError="该账套只能用于查询!";
				return false;
			}
			if(account.LockFlag)
			{
				strError="正在结账,账套已经被锁定!!";
				return false;
			}
			XmlDocument xmlDoc;
			if(!GlobalFunc.LoadXml(strXml,out xmlDoc,out strError))
			{
				return false;
			}
			strError="成功";
			return account.FoundationInstance.ClassEdit(strClassType,xmlDoc,out strError);
		}

		/// <summary>
		/// Hands the parsed document to FoundationInstance.ClassSetParent after the write guards.
		/// </summary>
		[WebMethod(EnableSession=true)]
		public bool ClassSetParent(string strClassType,string strXml,out string strError)
		{
			if(!GlobalFunc.HaveDog)
			{
				strError="服务器出现错误:"+GlobalFunc.DogError;
				return false;
			}
			string strOperatorNo;
			Account account;
			if(!m_gState.CheckAccountAndUserID(Session,out account,out strOperatorNo,out strError))
			{
				return false;
			}
			if(account.ReadOnly)
			{
				strError="该账套只能用于查询!";
				return false;
			}
			if(account.LockFlag)
			{
				strError="正在结账,账套已经被锁定!!";
				return false;
			}
			XmlDocument xmlDoc;
			if(!GlobalFunc.LoadXml(strXml,out xmlDoc,out strError))
			{
				return false;
			}
			strError="成功";
			return account.FoundationInstance.ClassSetParent(strClassType,xmlDoc,out strError);
		}

		/// <summary>
		/// Hands the parsed document to FoundationInstance.ClassDelete after the write guards.
		/// </summary>
		[WebMethod(EnableSession=true)]
		public bool ClassDelete(string strClassType,string strXml,out string strError)
		{
			if(!GlobalFunc.HaveDog)
			{
				strError="服务器出现错误:"+GlobalFunc.DogError;
				return false;
			}
			string strOperatorNo;
			Account account;
			if(!m_gState.CheckAccountAndUserID(Session,out account,out strOperatorNo,out strError))
			{
				return false;
			}
			if(account.ReadOnly)
			{
				strError="该账套只能用于查询!";
				return false;
			}
			if(account.LockFlag)
			{
				strError="正在结账,账套已经被锁定!!";
				return false;
			}
			XmlDocument xmlDoc;
			if(!GlobalFunc.LoadXml(strXml,out xmlDoc,out strError))
			{
				return false;
			}
			strError="成功";
			return account.FoundationInstance.ClassDelete(strClassType,xmlDoc,out strError);
		}

		/// <summary>
		/// Returns a DataSet from the foundation layer for strClassType and strTableType, passing
		/// nTime through unchanged, or null when a guard fails. Only the HaveDog and session checks
		/// apply, so it also serves read-only and locked account sets.
		/// </summary>
		[WebMethod(EnableSession=true)]
		public DataSet  GetUpdate(string strClassType,string strTableType,decimal nTime,out string strError)
		{
			if(!GlobalFunc.HaveDog)
			{
				strError="服务器出现错误:"+GlobalFunc.DogError;
				return null;
			}
			string strOperatorNo;
			Account account;
			if(!m_gState.CheckAccountAndUserID(Session,out account,out strOperatorNo,out strError))
			{
				return null;
			}
			return account.FoundationInstance.GetUpdate(strClassType,strTableType,nTime,out strError);
		}

		/// <summary>
		/// Same guards as Add; strError is not preset here, so its final value comes from LoadXml
		/// or FoundationInstance.Update.
		/// </summary>
		[WebMethod(EnableSession=true)]
		public bool Update(string strClassType,string strXml,out string strError)
		{
			if(!GlobalFunc.HaveDog)
			{
				strError="服务器出现错误:"+GlobalFunc.DogError;
				return false;
			}
			string strOperatorNo;
			Account account;
			if(!m_gState.CheckAccountAndUserID(Session,out account,out strOperatorNo,out strError))
			{
				return false;
			}
			if(account.ReadOnly)
			{
				strError="该账套只能用于查询!";
				return false;
			}
			if(account.LockFlag)
			{
				strError="正在结账,账套已经被锁定!!";
				return false;
			}
			XmlDocument xmlDoc;
			if(!GlobalFunc.LoadXml(strXml,out xmlDoc,out strError))
			{
				return false;
			}
			return account.FoundationInstance.Update(strClassType,xmlDoc,out strError);
		}

		/// <summary>
		/// Returns the decimal array from FoundationInstance.GetUpdateTime, or null when any guard
		/// fails. Unlike GetUpdate, it refuses read-only and locked account sets.
		/// </summary>
		[WebMethod(EnableSession=true)]
		public decimal[] GetUpdateTime(string strClassType,out string strError)
		{
			if(!GlobalFunc.HaveDog)
			{
				strError="服务器出现错误:"+GlobalFunc.DogError;
				return null;
			}
			string strOperatorNo;
			Account account;
			if(!m_gState.CheckAccountAndUserID(Session,out account,out strOperatorNo,out strError))
			{
				return null;
			}
			if(account.ReadOnly)
			{
				strError="该账套只能用于查询!";
				return null;
			}
			if(account.LockFlag)
			{
				strError="正在结账,账套已经被锁定!!";
				return null;
			}
			return account.FoundationInstance.GetUpdateTime(out strError);
		}

		/// <summary>
		/// WebMethod(true) sets EnableSession, matching the other methods. The session operator
		/// lands in strOperator so it does not collide with the strOperatorNo parameter, which is
		/// forwarded with strUsr and strPwd.
		/// </summary>
		[WebMethod(true)]
		public bool AddUser(string strOperatorNo,string  strUsr,string strPwd,out string strError)
		{
			if(!GlobalFunc.HaveDog)
			{
				strError="服务器出现错误:"+GlobalFunc.DogError;
				return false;
			}
			string strOperator;
			Account account;
			if(!m_gState.CheckAccountAndUserID(Session,out account,out strOperator,out strError))
			{
				return false;
			}
			if(account.ReadOnly)
			{
				strError="该账套只能用于查询!";
				return false;
			}
			if(account.LockFlag)
			{
				strError="正在结账,账套已经被锁定!!";
				return false;
			}
			return account.FoundationInstance.AddUser(strOperatorNo,strUsr,strPwd,out strError);
		}

		/// <summary>
		/// Same guards as AddUser; forwards strOperatorNo, strUsr and strPwd to
		/// FoundationInstance.ChangeUser.
		/// </summary>
		[WebMethod(true)]
		public bool ChangeUser(string strOperatorNo,string  strUsr,string strPwd,out string strError)
		{
			if(!GlobalFunc.HaveDog)
			{
				strError="服务器出现错误:"+GlobalFunc.DogError;
				return false;
			}
			string strOperator;
			Account account;
			if(!m_gState.CheckAccountAndUserID(Session,out account,out strOperator,out strError))
			{
				return false;
			}
			if(account.ReadOnly)
			{
				strError="该账套只能用于查询!";
				return false;
			}
			if(account.LockFlag)
			{
				strError="正在结账,账套已经被锁定!!";
				return false;
			}
			return account.FoundationInstance.ChangeUser(strOperatorNo,strUsr,strPwd,out strError);
			
		}

		/// <summary>
		/// Removes the user named strUsr through FoundationInstance.DeleteUser once the write
		/// guards pass.
		/// </summary>
		[WebMethod(true)]
		public bool DeleteUser(string strUsr, out string strError)
		{
			if(!GlobalFunc.HaveDog)
			{
				strError="服务器出现错误:"+GlobalFunc.DogError;
				return false;
			}
			string strOperator;
			Account account;
			if(!m_gState.CheckAccountAndUserID(Session,out account,out strOperator,out strError))
			{
				return false;
			}
			if(account.ReadOnly)
			{
				strError="该账套只能用于查询!";
				return false;
			}
			if(account.LockFlag)
			{
				strError="正在结账,账套已经被锁定!!";
				return false;
			}

			return account.FoundationInstance.DeleteUser(strUsr,out strError);
		}

		/// <summary>
		/// Passes strBranchNo and strPwd to FoundationInstance.AddBranch after the write guards.
		/// </summary>
		[WebMethod(true)]
		public bool AddBranch(string strBranchNo,string strPwd,out string strError)
		{
			if(!GlobalFunc.HaveDog)
			{
				strError="服务器出现错误:"+GlobalFunc.DogError;
				return false;
			}
			string strOperator;
			Account account;
			if(!m_gState.CheckAccountAndUserID(Session,out account,out strOperator,out strError))
			{
				return false;
			}
			if(account.ReadOnly)
			{
				strError="该账套只能用于查询!";
				return false;
			}
			if(account.LockFlag)
			{
				strError="正在结账,账套已经被锁定!!";
				return false;
			}
			return account.FoundationInstance.AddBranch(strBranchNo,strPwd,out strError);
		}

		/// <summary>
		/// Passes strBranchNo to FoundationInstance.DeleteBranch after the write guards.
		/// </summary>
		[WebMethod(true)]
		public bool DeleteBranch(string strBranchNo, out string strError)
		{
			if(!GlobalFunc.HaveDog)
			{
				strError="服务器出现错误:"+GlobalFunc.DogError;
				return false;
			}
			string strOperator;
			Account account;
			if(!m_gState.CheckAccountAndUserID(Session,out account,out strOperator,out strError))
			{
				return false;
			}
			if(account.ReadOnly)
			{
				strError="该账套只能用于查询!";
				return false;
			}
			if(account.LockFlag)
			{
				strError="正在结账,账套已经被锁定!!";
				return false;
			}			
			return account.FoundationInstance.DeleteBranch(strBranchNo,out strError);
		}
	
		[WebMethod(true)]
		public bool GetFoundUploadData(string strFoundName, decimal time,out decimal newMaxTime, 
			out int nCount, out XmlNode data, out string strError)
		{
			// All out parameters are assigned first, as C# requires of out parameters, so every
			// early return leaves them at null, 0 and empty text.
			data=null;
			nCount=0;
			newMaxTime=0;
			strError="";
			if(!GlobalFunc.HaveDog)
			{
				strError="服务器出现错误:"+GlobalFunc.DogError;
				return false;
			}
			string strOperator;
			Account account;
			if(!m_gState.CheckAccountAndUserID(Session,out account,out strOperator,out strError))
			{
				return false;
			}
			if(account.ReadOnly)
			{
				strError="该账套只能用于查询!";
				return false;
			}
			if(account.LockFlag)
			{
				strError="正在结账,账套已经被锁定!!";
				return false;
			}
			data= account.FoundationInstance.GetFoundUploadData(strFoundName,time,out newMaxTime,out nCount,out strError);
			// Success means a non-null node: a null XmlNode yields false even if the foundation
			// layer set newMaxTime or nCount.
			return (data!=null);
		}

		[WebMethod(true)]
		public bool GetFoundUploadLastTime(string strFoundName,out decimal time, out string strError)
		{
			// time starts at 0, so guard failures return a defined value; otherwise both time and
			// the result come from the foundation layer.
			strError="";
			time=0;
			if(!GlobalFunc.HaveDog)
			{
				strError="服务器出现错误:"+GlobalFunc.DogError;
				return false;
			}
			string strOperator;
			Account account;
			if(!m_gState.CheckAccountAndUserID(Session,out account,out strOperator,out strError))
			{
				return false;
			}
			if(account.ReadOnly)
			{
				strError="该账套只能用于查询!";
				return false;
			}
			if(account.LockFlag)
			{
				strError="正在结账,账套已经被锁定!!";
				return false;
			}			
			return account.FoundationInstance.GetFoundUploadLastTime(strFoundName,out time, out strError);
		}
		
		/// <summary>
		/// Passes strFoundName and time unchanged to FoundationInstance.SetFoundUploadLastTime
		/// after the write guards.
		/// </summary>
		[WebMethod(true)]
		public bool SetFoundUploadLastTime(string strFoundName,decimal time, out string strError)
		{
			if(!GlobalFunc.HaveDog)
			{
				strError="服务器出现错误:"+GlobalFunc.DogError;
				return false;
			}
			string strOperator;
			Account account;
			if(!m_gState.CheckAccountAndUserID(Session,out account,out strOperator,out strError))
			{
				return false;
			}
			if(account.ReadOnly)
			{
				strError="该账套只能用于查询!";
				return false;
			}
			if(account.LockFlag)
			{
				strError="正在结账,账套已经被锁定!!";
				return false;
			}
			return account.FoundationInstance.SetFoundUploadLastTime(strFoundName, time, out strError);
		}

		/// <summary>
		/// Receives an XmlElement already parsed from the SOAP body, so there is no LoadXml step;
		/// the element goes to FoundationInstance.PostSave as is.
		/// </summary>
		[WebMethod(true)]
		public bool PostSave(XmlElement xml, out string strError)
		{
			if(!GlobalFunc.HaveDog)
			{
				strError="服务器出现错误:"+GlobalFunc.DogError;
				return false;
			}
			string strOperator;
			Account account;
			if(!m_gState.CheckAccountAndUserID(Session,out account,out strOperator,out strError))
			{
				return false;
			}
			if(account.ReadOnly)
			{
				strError="该账套只能用于查询!";
				return false;
			}
			if(account.LockFlag)
			{
				strError="正在结账,账套已经被锁定!!";
				return false;
			}
			strError="成功";
			return account.FoundationInstance.PostSave(xml,out strError);
		}

		/// <summary>
		/// Removes the entry identified by no through FoundationInstance.PostDelete after the write
		/// guards.
		/// </summary>
		[WebMethod(true)]
		public bool PostDelete(string no, out string strError)
		{
			if(!GlobalFunc.HaveDog)
			{
				strError="服务器出现错误:"+GlobalFunc.DogError;
				return false;
			}
			string strOperator;
			Account account;
			if(!m_gState.CheckAccountAndUserID(Session,out account,out strOperator,out strError))
			{
				return false;
			}
			if(account.ReadOnly)
			{
				strError="该账套只能用于查询!";
				return false;
			}
			if(account.LockFlag)
			{
				strError="正在结账,账套已经被锁定!!";
				return false;
			}
			strError="成功";			
			return account.FoundationInstance.PostDelete(no,out strError);
		}
	}
}
