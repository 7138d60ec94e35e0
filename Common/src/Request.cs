/*
 * Single client-side gateway to the server's six SOAP services, whose proxies all share one cookie
 * container so the session from the UserManager login applies to every service. Most methods
 * follow one pattern: start the asynchronous Begin call, wait through Waitting.Loop, then read the
 * result with the matching End call. A false result from Loop returns the failure value without
 * calling End, and any exception becomes its message in sError. Failure values are null for
 * strings and data sets, false for flags and -1 for decimals. Global creates instances in
 * InitRequest and Login and keeps the logged-in one in Global.Request.
 */
using System;
using System.Data;
using System.Net;
using System.Xml;
using Common.localhostBasic;
using Common.localhostDataMaintenance;
using Common.localhostOrder;
using Common.localhostPurview;
using Common.localhostToolService;
using Common.localhostUserManager;

namespace Common
{
	/// <summary>
	/// Global.Request: 客户端对服务器各个Web服务的统一访问入口。
	/// 每个方法失败时返回null/false，错误信息放在sError中。
	/// </summary>
	public class Request
	{
		/// <summary>
		/// Base address with a trailing slash, or "" when no server address was given.
		/// </summary>
		private string m_sURL;
		// 服务器在Session中保存账套和用户, 所以各个服务共用一个Cookie容器
		private CookieContainer m_Cookies = new CookieContainer();
		/// <summary>
		/// The proxies exist before the constructor body runs, which then gives each one its
		/// address and the shared cookies.
		/// </summary>
		private Basic m_Basic = new Basic();
		private DataMaintenance m_DataMaintenance = new DataMaintenance();
		private Order m_Order = new Order();
		private Purview m_Purview = new Purview();
		private ToolService m_ToolService = new ToolService();
		private UserManager m_UserManager = new UserManager();

		public Request(string sURL)
		{
			// m_sURL must be assigned before SetService, which reads it.
			m_sURL = sURL;
			SetService(m_Basic, "Basic.asmx");
			SetService(m_DataMaintenance, "DataMaintenance.asmx");
			SetService(m_Order, "Order.asmx");
			SetService(m_Purview, "Purview.asmx");
			SetService(m_ToolService, "ToolService.asmx");
			SetService(m_UserManager, "UserManager.asmx");
		}

		private void SetService(System.Web.Services.Protocols.SoapHttpClientProtocol service, string sFile)
		{
			// 没有地址(Global.InitRequest(""), 如试用期满)时不能连到服务器, 调用时返回错误
			if (m_sURL != "")
				service.Url = m_sURL + sFile;
			// The cookie container is attached even without an address, so every proxy of one
			// Request shares one session.
			service.CookieContainer = m_Cookies;
		}

		public string Url
		{
			get { return m_sURL; }
		}

		#region 查询
		/// <summary>
		/// These overloads only pack one to four parameters, in order, into the array that the
		/// private QueryDecimal sends.
		/// </summary>
		public decimal QueryDecimal(string sListName, string sParam1, out string sError)
		{
			return QueryDecimal(sListName, new string[] { sParam1 }, out sError);
		}

		public decimal QueryDecimal(string sListName, string sParam1, string sParam2, out string sError)
		{
			return QueryDecimal(sListName, new string[] { sParam1, sParam2 }, out sError);
		}

		public decimal QueryDecimal(string sListName, string sParam1, string sParam2, string sParam3, out string sError)
		{
			return QueryDecimal(sListName, new string[] { sParam1, sParam2, sParam3 }, out sError);
		}

		public decimal QueryDecimal(string sListName, string sParam1, string sParam2, string sParam3, string sParam4, out string sError)
		{
			return QueryDecimal(sListName, new string[] { sParam1, sParam2, sParam3, sParam4 }, out sError);
		}

		// 服务器找不到值时返回-1, 错误信息原样传回
		private decimal QueryDecimal(string sListName, string[] sParams, out string sError)
		{
			// Both the abandoned wait and an exception yield -1, so callers cannot tell them apart
			// from a server result of -1 except through sError.
			try
			{
				IAsyncResult ar = m_ToolService.BeginQueryDecimal(sListName, sParams, null, null);
				if (!new Waitting(ar).Loop(out sError)) return -1;
				return m_ToolService.EndQueryDecimal(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return -1;
			}
		}

		public string QueryString(string sListName, string sParam1, out string sError)
		{
			try
			{
				// Only a single parameter is supported here, wrapped in a one-element array.
				IAsyncResult ar = m_ToolService.BeginQueryString(sListName, new string[] { sParam1 }, null, null);
				if (!new Waitting(ar).Loop(out sError)) return null;
				return m_ToolService.EndQueryString(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return null;
			}
		}

		/// <summary>
		/// 服务器模板目录中的列表(QuerysList, ToolsList, 报表列表, 报表级别管理表),
		/// 其它名称(单个报表)取客户端文件: Clients/<客户端目录>/<名称>.xml
		/// </summary>
		public string LoadXmlFromServer(string sName, out string sError)
		{
			// Example: "QuerysList" is read from the server's list files, while "Sales" becomes
			// Sales.xml under Global.ClientDir, so Login must have set that directory first.
			if (IsServerList(sName))
				return LoadSvrXmlFuncFileContent(sName, out sError);
			return LoadClientXmlFileContent(Global.ClientDir, sName + ".xml", out sError);
		}

		/// <summary>
		/// 服务器只能保存它的列表文件
		/// </summary>
		public bool SaveXmlToServer(string sName, string sXml, out string sError)
		{
			// Client-side files cannot be written back, so any other name fails before contacting
			// the server.
			if (!IsServerList(sName))
			{
				sError = "服务器不能保存[" + sName + "]";
				return false;
			}
			return SaveSvrXmlFuncFileContent(sName, sXml, out sError);
		}

		private static bool IsServerList(string sName)
		{
			// Exact, case-sensitive comparison against the four fixed list names.
			return sName == "QuerysList" || sName == "ToolsList" || sName == "报表列表" || sName == "报表级别管理表";
		}

		public string LoadClientXmlFileContent(string sDir, string sFile, out string sError)
		{
			try
			{
				IAsyncResult ar = m_ToolService.BeginLoadClientXmlFileContent(sDir, sFile, null, null);
				if (!new Waitting(ar).Loop(out sError)) return null;
				string sXml = m_ToolService.EndLoadClientXmlFileContent(ar, out sError);
				// An empty reply is turned into null, so callers only need to test null;
				// Global.Init relies on this to fall back to an empty company document.
				return sXml == "" ? null : sXml;
			}
			catch (Exception e)
			{
				sError = e.Message;
				return null;
			}
		}
		#endregion

		#region 账套
		// 异常不在这里处理, 由调用者捕获WebException/SoapException
		public DataSet EnumAccount()
		{
			// Called directly without Waitting, so this blocks until the server answers, and any
			// network or SOAP exception reaches the caller.
			return m_DataMaintenance.EnumAccount();
		}

		// 账套类型, 以逗号分隔; 异常同样由调用者处理
		public string EnumAccountTemplateName()
		{
			return m_DataMaintenance.EnumAccountTemplateName();
		}

		public bool AdminLogin(out string sError)
		{
			// sError is preset so it has a value on every path, although Loop and End both
			// overwrite it.
			sError = null;
			try
			{
				IAsyncResult ar = m_DataMaintenance.BeginAdminLogin(null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_DataMaintenance.EndAdminLogin(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool GetDataServerInfo(out string sServer, out string sUser, out string sPassword, out string sError)
		{
			// All out values are preset to null because the early return after Loop skips the End
			// call that would fill them.
			sServer = sUser = sPassword = sError = null;
			try
			{
				IAsyncResult ar = m_DataMaintenance.BeginGetDataServerInfo(null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_DataMaintenance.EndGetDataServerInfo(ar, out sServer, out sUser, out sPassword, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool SetDataServerInfo(string sServer, string sUser, string sPassword, out string sError)
		{
			sError = null;
			try
			{
				// The three values are sent as given, and the result is only the server's success
				// flag and message.
				IAsyncResult ar = m_DataMaintenance.BeginSetDataServerInfo(sServer, sUser, sPassword, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_DataMaintenance.EndSetDataServerInfo(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool CheckDataServerInfo(out string sError)
		{
			sError = null;
			try
			{
				IAsyncResult ar = m_DataMaintenance.BeginCheckDataServerInfo(null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_DataMaintenance.EndCheckDataServerInfo(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}
		#endregion

		public DataSet QueryList(string sListName, out string sError, params string[] sParams)
		{
			sError = null;
			try
			{
				// The params array goes to the server unchanged, so QueryList("x", out e, "a",
				// "b") sends two parameters and a call with none sends an empty array.
				IAsyncResult ar = m_ToolService.BeginLoadList(sListName, sParams, null, null);
				if (!new Waitting(ar).Loop(out sError)) return null;
				return m_ToolService.EndLoadList(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return null;
			}
		}

		public DataSet ExecuteSQLQuery(string sSql, out string sError)
		{
			sError = null;
			try
			{
				// The proxy spells the operation ExcuteSqlQuery; the SQL text is passed through
				// unchanged.
				IAsyncResult ar = m_ToolService.BeginExcuteSqlQuery(sSql, null, null);
				if (!new Waitting(ar).Loop(out sError)) return null;
				return m_ToolService.EndExcuteSqlQuery(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return null;
			}
		}

		public string LoadSvrXmlFuncFileContent(string sType, out string sError)
		{
			sError = null;
			try
			{
				// Reads one of the server-side list files named by sType; LoadXmlFromServer routes
				// the four list names here.
				IAsyncResult ar = m_ToolService.BeginLoadSvrXmlFuncFileContent(sType, null, null);
				if (!new Waitting(ar).Loop(out sError)) return null;
				return m_ToolService.EndLoadSvrXmlFuncFileContent(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return null;
			}
		}

		public bool SaveSvrXmlFuncFileContent(string sType, string sContent, out string sError)
		{
			sError = null;
			try
			{
				// The whole content replaces the list file named by sType; SaveXmlToServer only
				// forwards the four list names.
				IAsyncResult ar = m_ToolService.BeginSaveSvrXmlFuncFileContent(sType, sContent, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_ToolService.EndSaveSvrXmlFuncFileContent(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool UpdateTable(string sName, DataSet ds, out string sError)
		{
			sError = null;
			try
			{
				// Sends the whole DataSet under the given name through the UploadTable operation.
				IAsyncResult ar = m_ToolService.BeginUploadTable(sName, ds, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_ToolService.EndUploadTable(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public string Hello(out string sError)
		{
			sError = null;
			try
			{
				// A call with no arguments, whose returned string shows whether the UserManager
				// service answers.
				IAsyncResult ar = m_UserManager.BeginHello(null, null);
				if (!new Waitting(ar).Loop(out sError)) return null;
				return m_UserManager.EndHello(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return null;
			}
		}

		public string Login(string sUser, string sPassword, string sAccount, out string sError)
		{
			sError = null;
			try
			{
				// The returned XML carries the attributes Global.Login reads (GUID, 职员编号, 登录日期,
				// 版本标识); null means the login failed or could not be completed.
				IAsyncResult ar = m_UserManager.BeginUserLogin(sUser, sPassword, sAccount, null, null);
				if (!new Waitting(ar).Loop(out sError)) return null;
				return m_UserManager.EndUserLogin(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return null;
			}
		}

		public bool LockAccount(DateTime date, out string sError)
		{
			sError = null;
			try
			{
				// The date is passed to the server as given, and only the success flag and message
				// come back.
				IAsyncResult ar = m_UserManager.BeginLockAccount(date, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_UserManager.EndLockAccount(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool SettleAccount(out string sError)
		{
			sError = null;
			try
			{
				// No arguments are sent, so the server's settlement acts on the session's account
				// set and user.
				IAsyncResult ar = m_UserManager.BeginSettleAccount(null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_UserManager.EndSettleAccount(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool SettleRetail(out string sError)
		{
			sError = null;
			try
			{
				IAsyncResult ar = m_UserManager.BeginSettleRetail(null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_UserManager.EndSettleRetail(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public string GetSettleDayInfo(out string sError)
		{
			sError = null;
			try
			{
				// The settlement day information is returned as the server's string, unparsed.
				IAsyncResult ar = m_UserManager.BeginGetSettleDayInfo(null, null);
				if (!new Waitting(ar).Loop(out sError)) return null;
				return m_UserManager.EndGetSettleDayInfo(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return null;
			}
		}

		public bool CreateAccount(string sName, string sType, string sRemark, int nSettleDay, int nSettleMonth, DateTime dateBegin, string sAdmin, string sPassword, out string sError)
		{
			sError = null;
			try
			{
				// All account-creation settings are sent in one call through the DataMaintenance
				// service.
				IAsyncResult ar = m_DataMaintenance.BeginCreateAccount(sName, sType, sRemark, nSettleDay, nSettleMonth, dateBegin, sAdmin, sPassword, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_DataMaintenance.EndCreateAccount(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool DeleteAccount(string sName, out string sError)
		{
			sError = null;
			try
			{
				// The account set is identified only by its name.
				IAsyncResult ar = m_DataMaintenance.BeginDeleteAccount(sName, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_DataMaintenance.EndDeleteAccount(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool ClassAdd(string sType, string sXml, out string sError)
		{
			sError = null;
			try
			{
				// The class operations send the type and an XML description as-is, and only
				// success and an error text come back.
				IAsyncResult ar = m_Basic.BeginClassAdd(sType, sXml, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_Basic.EndClassAdd(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool ClassEdit(string sType, string sXml, out string sError)
		{
			sError = null;
			try
			{
				IAsyncResult ar = m_Basic.BeginClassEdit(sType, sXml, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_Basic.EndClassEdit(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool ClassDelete(string sType, string sXml, out string sError)
		{
			sError = null;
			try
			{
				IAsyncResult ar = m_Basic.BeginClassDelete(sType, sXml, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_Basic.EndClassDelete(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool FoundationSetClass(string sType, string sClassNo, string sXml, out string sError)
		{
			sError = null;
			try
			{
				// Moves or assigns an item of sType to the class sClassNo, with the item described
				// in sXml.
				IAsyncResult ar = m_Basic.BeginSetClass(sType, sClassNo, sXml, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_Basic.EndSetClass(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool FoundationAdd(string sType, string sClassNo, string sXml, out string sError)
		{
			sError = null;
			try
			{
				// Unlike Edit and Delete, Add also needs the target class number.
				IAsyncResult ar = m_Basic.BeginAdd(sType, sClassNo, sXml, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_Basic.EndAdd(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool FoundationEdit(string sType, string sXml, out string sError)
		{
			sError = null;
			try
			{
				IAsyncResult ar = m_Basic.BeginEdit(sType, sXml, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_Basic.EndEdit(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool FoundationDelete(string sType, string sXml, out string sError)
		{
			sError = null;
			try
			{
				IAsyncResult ar = m_Basic.BeginDelete(sType, sXml, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_Basic.EndDelete(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public string FoundationLoad(string sType, string sNo, out string sError)
		{
			sError = null;
			try
			{
				// Returns the item's XML by type and number, or null on failure.
				IAsyncResult ar = m_Basic.BeginLoad(sType, sNo, null, null);
				if (!new Waitting(ar).Loop(out sError)) return null;
				return m_Basic.EndLoad(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return null;
			}
		}

		public DataSet FoundationUpdate(string sType, string sTableType, decimal nTime, out string sError)
		{
			sError = null;
			try
			{
				// nTime is passed as a decimal timestamp, and the rows the server returns for it
				// come back as a DataSet.
				IAsyncResult ar = m_Basic.BeginGetUpdate(sType, sTableType, nTime, null, null);
				if (!new Waitting(ar).Loop(out sError)) return null;
				return m_Basic.EndGetUpdate(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return null;
			}
		}

		public decimal[] BranchUpdateTime(string sType, out string sError)
		{
			sError = null;
			try
			{
				// Returns the server's timestamps for sType as an array, or null on failure.
				IAsyncResult ar = m_Basic.BeginGetUpdateTime(sType, null, null);
				if (!new Waitting(ar).Loop(out sError)) return null;
				return m_Basic.EndGetUpdateTime(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return null;
			}
		}

		public bool UpdateArticle(string sXml, out string sError)
		{
			sError = null;
			try
			{
				// The type is always "商品", so this only updates goods records.
				IAsyncResult ar = m_Basic.BeginUpdate("商品", sXml, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_Basic.EndUpdate(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool GetUpLoadLastTime(string sName, out decimal dTime, out string sError)
		{
			sError = null;
			try
			{
				IAsyncResult ar = m_Basic.BeginGetFoundUploadLastTime(sName, null, null);
				// dTime must be assigned on every path because it is an out parameter, so the
				// failure paths set 0 where End is skipped.
				if (!new Waitting(ar).Loop(out sError))
				{
					dTime = 0;
					return false;
				}
				return m_Basic.EndGetFoundUploadLastTime(ar, out dTime, out sError);
			}
			catch (Exception e)
			{
				dTime = 0;
				sError = e.Message;
				return false;
			}
		}

		public bool SetUploadLastTime(string sName, decimal dTime, out string sError)
		{
			sError = null;
			try
			{
				// Stores dTime for sName, to be read back later through GetUpLoadLastTime.
				IAsyncResult ar = m_Basic.BeginSetFoundUploadLastTime(sName, dTime, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_Basic.EndSetFoundUploadLastTime(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool GetFoundUploadData(string sName, decimal dTime, out decimal dNewTime, out int nCount, out XmlNode xmlData, out string sError)
		{
			sError = null;
			try
			{
				IAsyncResult ar = m_Basic.BeginGetFoundUploadData(sName, dTime, null, null);
				// All three data outs are zeroed or nulled on each failure path, so callers must
				// check the return value before using them.
				if (!new Waitting(ar).Loop(out sError))
				{
					dNewTime = 0;
					nCount = 0;
					xmlData = null;
					return false;
				}
				return m_Basic.EndGetFoundUploadData(ar, out dNewTime, out nCount, out xmlData, out sError);
			}
			catch (Exception e)
			{
				dNewTime = 0;
				nCount = 0;
				xmlData = null;
				sError = e.Message;
				return false;
			}
		}

		public bool ChangeUser(string sOperatorNo, string sUser, string sPassword, out string sError)
		{
			sError = null;
			try
			{
				// Links the operator number to a user name and password on the server.
				IAsyncResult ar = m_Basic.BeginChangeUser(sOperatorNo, sUser, sPassword, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_Basic.EndChangeUser(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool AddUser(string sOperatorNo, string sUser, string sPassword, out string sError)
		{
			sError = null;
			try
			{
				IAsyncResult ar = m_Basic.BeginAddUser(sOperatorNo, sUser, sPassword, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_Basic.EndAddUser(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool AddBranch(string sBranchNo, string sPassword, out string sError)
		{
			sError = null;
			try
			{
				// Registers the branch number with its password.
				IAsyncResult ar = m_Basic.BeginAddBranch(sBranchNo, sPassword, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_Basic.EndAddBranch(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool ProofNew(string sXml, out string sError)
		{
			sError = null;
			try
			{
				// The Order methods pass a document as XML and receive only success and an error
				// message.
				IAsyncResult ar = m_Order.BeginNew(sXml, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_Order.EndNew(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool ProofSave(string sXml, out string sError)
		{
			sError = null;
			try
			{
				IAsyncResult ar = m_Order.BeginSave(sXml, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_Order.EndSave(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool ProofNewAudit(string sXml, out string sError)
		{
			sError = null;
			try
			{
				// Named for auditing, but this calls the NewSettleProof operation.
				IAsyncResult ar = m_Order.BeginNewSettleProof(sXml, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_Order.EndNewSettleProof(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool ProofAudit(string sXml, out string sError)
		{
			sError = null;
			try
			{
				IAsyncResult ar = m_Order.BeginAudit(sXml, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_Order.EndAudit(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool Red(string sXml, out string sError)
		{
			sError = null;
			try
			{
				// Sends the document XML to the Red operation.
				IAsyncResult ar = m_Order.BeginRed(sXml, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_Order.EndRed(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool ProofDelete(string sXml, out string sError)
		{
			sError = null;
			try
			{
				IAsyncResult ar = m_Order.BeginDelete(sXml, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_Order.EndDelete(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool ProofGet(string sNo, out string sXml, out string sError)
		{
			sError = null;
			try
			{
				// sXml is null whenever the result is false because of the wait or an exception.
				IAsyncResult ar = m_Order.BeginLoad(sNo, null, null);
				if (!new Waitting(ar).Loop(out sError))
				{
					sXml = null;
					return false;
				}
				return m_Order.EndLoad(ar, out sXml, out sError);
			}
			catch (Exception e)
			{
				sXml = null;
				sError = e.Message;
				return false;
			}
		}

		public bool ProofGetHeader(string sNo, out string sXml, out string sError)
		{
			sError = null;
			try
			{
				IAsyncResult ar = m_Order.BeginLoadHeader(sNo, null, null);
				if (!new Waitting(ar).Loop(out sError))
				{
					sXml = null;
					return false;
				}
				return m_Order.EndLoadHeader(ar, out sXml, out sError);
			}
			catch (Exception e)
			{
				sXml = null;
				sError = e.Message;
				return false;
			}
		}

		public DataSet ProofDir(string sQueryXml, int nMaxSize, out int nTotalCount, out string sError)
		{
			sError = null;
			try
			{
				// nMaxSize is sent with the query XML, and nTotalCount reports the server's total,
				// which may exceed the rows returned.
				IAsyncResult ar = m_Order.BeginDir(sQueryXml, nMaxSize, null, null);
				if (!new Waitting(ar).Loop(out sError))
				{
					nTotalCount = 0;
					return null;
				}
				return m_Order.EndDir(ar, out nTotalCount, out sError);
			}
			catch (Exception e)
			{
				nTotalCount = 0;
				sError = e.Message;
				return null;
			}
		}

		public bool SaveRetailProof(string sXml, out string sError)
		{
			sError = null;
			try
			{
				// Retail documents have their own save operation, separate from ProofSave.
				IAsyncResult ar = m_Order.BeginSaveRetailProof(sXml, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_Order.EndSaveRetailProof(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool UpLoad(string sXml, out string sError)
		{
			sError = null;
			try
			{
				// UpLoad sends a document, UpLoadList reads the pending list and UpLoaded marks a
				// document number as done.
				IAsyncResult ar = m_Order.BeginUpLoad(sXml, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_Order.EndUpLoad(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public DataSet UpLoadList(out string sError)
		{
			sError = null;
			try
			{
				IAsyncResult ar = m_Order.BeginUpLoadList(null, null);
				if (!new Waitting(ar).Loop(out sError)) return null;
				return m_Order.EndUpLoadList(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return null;
			}
		}

		public bool UpLoaded(string sNo, out string sError)
		{
			sError = null;
			try
			{
				IAsyncResult ar = m_Order.BeginUpLoaded(sNo, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_Order.EndUpLoaded(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public string GetNameCredence(string sType, string sName, out string sError)
		{
			sError = null;
			try
			{
				// GetNameCredence returns a string and the other Purview reads return DataSets,
				// each null on failure.
				IAsyncResult ar = m_Purview.BeginGetNameCredence(sType, sName, null, null);
				if (!new Waitting(ar).Loop(out sError)) return null;
				return m_Purview.EndGetNameCredence(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return null;
			}
		}

		public DataSet GetNameUserCredence(string sType, string sName, string sUserNo, out string sError)
		{
			sError = null;
			try
			{
				IAsyncResult ar = m_Purview.BeginGetNameUserCredence(sType, sName, sUserNo, null, null);
				if (!new Waitting(ar).Loop(out sError)) return null;
				return m_Purview.EndGetNameUserCredence(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return null;
			}
		}

		public DataSet GetNameCredenceList(string sType, string sUserNo, out string sError)
		{
			sError = null;
			try
			{
				// Global.CredenceTable calls this once per right type with the operator number
				// when Init runs.
				IAsyncResult ar = m_Purview.BeginGetNameCredenceList(sType, sUserNo, null, null);
				if (!new Waitting(ar).Loop(out sError)) return null;
				return m_Purview.EndGetNameCredenceList(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return null;
			}
		}

		public bool SaveNameCredence(string sType, string sXml, out string sError)
		{
			sError = null;
			try
			{
				// Saves the rights of type sType described in sXml.
				IAsyncResult ar = m_Purview.BeginSaveNameCredence(sType, sXml, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_Purview.EndSaveNameCredence(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool SavePostFoundCredence(string sPostNo, XmlElement xml, out string sError)
		{
			sError = null;
			try
			{
				// The SavePost methods pass the XmlElement itself to the proxy rather than its
				// text, one method per right category for a post number.
				IAsyncResult ar = m_Purview.BeginSavePostFoundCredence(sPostNo, xml, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_Purview.EndSavePostFoundCredence(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool SavePostProofCredence(string sPostNo, XmlElement xml, out string sError)
		{
			sError = null;
			try
			{
				IAsyncResult ar = m_Purview.BeginSavePostProofCredence(sPostNo, xml, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_Purview.EndSavePostProofCredence(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool SavePostQueryCredence(string sPostNo, XmlElement xml, out string sError)
		{
			sError = null;
			try
			{
				IAsyncResult ar = m_Purview.BeginSavePostQueryCredence(sPostNo, xml, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_Purview.EndSavePostQueryCredence(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}

		public bool SavePostReportCredence(string sPostNo, XmlElement xml, out string sError)
		{
			sError = null;
			try
			{
				// Same shape as the other SavePost methods, for report rights.
				IAsyncResult ar = m_Purview.BeginSavePostReportCredence(sPostNo, xml, null, null);
				if (!new Waitting(ar).Loop(out sError)) return false;
				return m_Purview.EndSavePostReportCredence(ar, out sError);
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}
		}
	}
}
