/*
 * Exposes list queries, scalar lookups, table saves and server or client file access as
 * session-bound web methods. Most methods pass the same gate: GlobalFunc.HaveDog, then
 * m_gState.CheckAccountAndUserID, which turns the Session into an Account. The work is then handed
 * to that account's ListInstance or SaveTableInstance, or to the GlobalFunc file helpers. Failures
 * come back through the out strError together with a sentinel return value: null, an empty string,
 * false, -1 or Int32.MinValue. Methods that write refuse a read-only or locked account. Reads of
 * client files are confined under BaseDirectory plus "Clients/" by IsPathUnderFolder.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.Services;
using System.Xml;
using System.Data.SqlClient;
using System.IO;

namespace ERPWebService
{
	/// <summary>
	/// ToolService 的摘要说明。
	/// </summary>
	[WebService(Namespace="http://www.ERPWebService.com/Service/")]
	public class ToolService : System.Web.Services.WebService
	{
		/// <summary>
		/// Built from the Application state in the constructor. It resolves the session to an
		/// Account and supplies the server file paths used by the XML file methods.
		/// </summary>
		private GlobalState m_gState;

		public ToolService()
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
        /// strToday from the session check is not used here. A null return with strError set means
        /// the request was refused or the load failed.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public DataSet LoadList(String strListName, String[] strConditions, out string strError)
        {
            if (!GlobalFunc.HaveDog)
            {
                strError = "服务器出现错误:" + GlobalFunc.DogError;
                return null;
            }

            string strToday;
            Account acct;
            if (!m_gState.CheckAccountAndUserID(Session, out acct, out strToday, out strError))
                return null;

            DataSet ds = acct.ListInstance.LoadList(strListName, strConditions, out strError);

            return ds;
        }

        [WebMethod(EnableSession = true)]
        public String QueryString(String strListName, String[] strParam, out string strError)
        {
            string strToday;
            Account acct;
            if (!m_gState.CheckAccountAndUserID(Session, out acct, out strToday, out strError))
                return null;

            Object obj = acct.ListInstance.QueryObject(strListName, strParam, out strError);
            // An error from QueryObject takes precedence over any value. This branch returns an
            // empty string, while the other failures return null, so callers should test strError
            // rather than the return value.
            if (strError != null) return "";
            // A null reference and a database NULL are both treated as "not found".
            if (obj == null || obj == DBNull.Value)
            {
                strError = "找不到所需值";
                return null;
            }

            String str = "";
            try
            {
                str = obj.ToString();
            }
            catch (Exception e)
            {
                strError = GlobalFunc.GetExceptionMessage(e);
                str = null;
            }
            
            return str;
        }

        /// <summary>
        /// -1 is also the failure sentinel, so a genuine -1 result can only be told apart by
        /// strError being null.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public Decimal QueryDecimal(String strListName, String[] strParam, out string strError)
        {
            string strToday;
            Account acct;
            if (!m_gState.CheckAccountAndUserID(Session, out acct, out strToday, out strError))
                return -1;

            Object obj = acct.ListInstance.QueryObject(strListName, strParam, out strError);
            if (strError != null) return -1;
            if (obj == null || obj == DBNull.Value)
            {
                strError = "找不到所需值";
                return -1;
            }

            Decimal str = -1;
            try
            {
                // This is an unbox, so the stored value must be exactly Decimal. A boxed Int32 or
                // Double throws InvalidCastException, which is caught and reported through
                // strError.
                str = (Decimal)obj;
            }
            catch (Exception e)
            {
                strError = GlobalFunc.GetExceptionMessage(e);
                str = -1;
            }

            return str;
        }

        /// <summary>
        /// Int32.MinValue marks failure. As with QueryDecimal, a real value equal to it is only
        /// distinguishable by a null strError.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public Int32 QueryInt32(String strListName, String[] strParam, out string strError)
        {
            string strToday;
            Account acct;
            if (!m_gState.CheckAccountAndUserID(Session, out acct, out strToday, out strError))
                return Int32.MinValue;

            Object obj = acct.ListInstance.QueryObject(strListName, strParam, out strError);
            if (strError != null) return Int32.MinValue;
            if (obj == null || obj == DBNull.Value)
            {
                strError = "找不到所需值";
                return Int32.MinValue;
            }

            Int32 str = 0;
            try
            {
                // An unbox to Int32 fails for a value stored as Int64 or Decimal; it does not
                // convert it.
                str = (Int32)obj;
            }
            catch (Exception e)
            {
                strError = GlobalFunc.GetExceptionMessage(e);
                str = Int32.MinValue;
            }

            return str;
        }

		/// <summary>
		/// This method has no strError out parameter, so a failed session check shows only as an
		/// empty string.
		/// </summary>
		[WebMethod(EnableSession=true)]
		public String GetQueryList()
		{
			String strToday, strError;
			Account acct;
			if (!m_gState.CheckAccountAndUserID(Session, out acct,out strToday, out strError))
				return "";

			return acct.GetQueryListTemplate();
		}

		[WebMethod(EnableSession=true)]
		public DataSet GetQuerySchema(String strName, out String strError)
		{
            if (!GlobalFunc.HaveDog)
            {
                strError = "服务器出现错误:" + GlobalFunc.DogError;
                return null;
            }

            // An empty name is rejected before the session is checked.
            if (strName == null || strName == "")
            {
                strError = "没有查询名称";
                return null;
            }

            String strToday;
            Account acct;
            if (!m_gState.CheckAccountAndUserID(Session, out acct, out strToday, out strError))
                return null;

            return acct.GetQuerySchema(strName, out strError);
		}

		[WebMethod(EnableSession=true)]
		public DataSet ExcuteSqlQuery(String strSql, out String strError)
		{
            if (!GlobalFunc.HaveDog)
            {
                strError = "服务器出现错误:" + GlobalFunc.DogError;
                return null;
            }

            if (strSql == null || strSql == "")
            {
                strError = "没有查询语句";
                return null;
            }

            String strToday;
            Account acct;
            if (!m_gState.CheckAccountAndUserID(Session, out acct, out strToday, out strError))
                return null;

            return acct.ExcuteSqlQuery(strSql, out strError);
		}

		[WebMethod(EnableSession=true)]
		public bool SaveToTable(String strTableName, String strXml, out String strError)
		{
			// This method tests the table name and the session but not GlobalFunc.HaveDog.
			if (strTableName == null || strTableName == "")
			{
				strError = "没有表名";
				return false;
			}

			String strToday;
			Account acct;
			if (!m_gState.CheckAccountAndUserID(Session, out acct, out strToday, out strError))
				return false;
			// ReadOnly is tested before LockFlag, so an account that is both read-only and locked
			// reports the read-only message.
			if (acct.ReadOnly)
			{
				strError = "该账套只能用于查询!";
				return false;
			}
			else if (acct.LockFlag)
			{
				strError = "正在结账,账套已经被锁定!!";
				return false;
			}
			XmlDocument xmlDoc;
			// The XML is parsed before anything is saved. A parse failure returns false with the
			// parser's message already placed in strError by GlobalFunc.LoadXml.
			if (!GlobalFunc.LoadXml(strXml, out xmlDoc, out strError))
				return false;

			bool ret = acct.SaveTableInstance.Save(strTableName, xmlDoc, out strError);

			return ret;
		}

		[WebMethod(EnableSession=true)]
		public bool UploadTable(String strName, DataSet ds, out String strError)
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
			else if (acct.LockFlag)
			{
				strError = "正在结账,账套已经被锁定!!";
				return false;
			}

			// An empty DataSet, or an empty first table, counts as success without touching the
			// database. Only Tables[0] is uploaded; any further tables are ignored.
			if (ds.Tables.Count <= 0)
				return true;

			DataTable dt = ds.Tables[0];
			if (dt.Rows.Count <= 0)
				return true;

			return acct.SaveTableInstance.SaveUpdate(strName, dt, out strError);
        }

        [WebMethod(EnableSession = true)]
        public String LoadClientXmlFileContent(String strDirType, String strFileName, out String strError)
        {
            // strDirType and strFileName are appended unchecked. The containment test below is
            // what stops a value such as "../x" from resolving outside the Clients folder.
            string strPath = GlobalFunc.BaseDirectory + "Clients/" + strDirType + "/" + strFileName;
            if (!IsPathUnderFolder(strPath, GlobalFunc.BaseDirectory + "Clients/"))
            {
                strError = "文件路径无效";
                return "";
            }
            XmlDocument dom;
            if (!GlobalFunc.LoadXmlFile(strPath, out dom, out strError))
                return "";

            return dom.OuterXml;
        }

        [WebMethod(EnableSession = true)]
        public byte[] LoadClientPicFileContent(String strFileName, out String strError)
        {
            // The same containment rule applies here, with the pics folder as the root.
            string strPath = GlobalFunc.BaseDirectory + "Clients/pics/" + strFileName;
            if (!IsPathUnderFolder(strPath, GlobalFunc.BaseDirectory + "Clients/pics/"))
            {
                strError = "文件路径无效";
                return null;
            }
            byte[] buf;
            if (!GlobalFunc.LoadPictureFile(strPath, out buf, out strError))
                return null;

            return buf;
        }

        /// <summary>
        /// Normalises both paths with Path.GetFullPath, which resolves ".." segments, then requires
        /// the file path to start with the root, ignoring case. For example,
        /// "Clients/pics/../web.config" resolves to a path outside the pics folder, so it returns
        /// false.
        /// </summary>
        private static bool IsPathUnderFolder(string strPath, string strFolder)
        {
            try
            {
                string strFull = Path.GetFullPath(strPath);
                string strRoot = Path.GetFullPath(strFolder);
                string strSep = Path.DirectorySeparatorChar.ToString();
                // Without the trailing separator, a root ending in "pics" would also accept a
                // sibling folder such as "pics2".
                if (!strRoot.EndsWith(strSep))
                    strRoot += strSep;
                return strFull.StartsWith(strRoot, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

		[WebMethod(EnableSession=true)]
		public String LoadSvrXmlFuncFileContent(String FileType,
			out String strError)
		{
			String strToday;
			Account acct;
			if (!m_gState.CheckAccountAndUserID(Session, out acct,out strToday, out strError))
				return "";

            // The account style decides which query-list file is used.
            string strCompanyType = acct.SaveTableInstance.FindAccountStyle(out strError);

			string strPath;
			// Any unrecognised FileType falls to the default branch and so reads the same
			// query-list file as "QuerysList".
			switch(FileType)
			{
				case "ToolsList":
					strPath = m_gState.ToolFile;
					break;
				case "报表列表":
					strPath = m_gState.ReportFile;
					break;
				case "报表级别管理表":
					strPath = m_gState.ReportClassFile;
					break;
				case "QuerysList":
					strPath = m_gState.QueryFile;
					// Only the file name gets the "B_" prefix; the directory stays the same. For
					// example, dir\q.xml becomes dir\B_q.xml.
					if (strCompanyType == "医药门店")
                        strPath = Path.Combine(Path.GetDirectoryName(strPath), "B_" + Path.GetFileName(strPath));
					break;
				default:
                    strPath = m_gState.QueryFile;
					if(strCompanyType == "医药门店")
                        strPath = Path.Combine(Path.GetDirectoryName(strPath), "B_" + Path.GetFileName(strPath));
					break;
			}

			XmlDocument dom;
			if (!GlobalFunc.LoadXmlFile(strPath, out dom, out strError))
				return "";

			return dom.OuterXml;
		}

		/// <summary>
		/// The FileType-to-path mapping mirrors the one in LoadSvrXmlFuncFileContent, so a given
		/// type reads and writes the same file. The two switches must be changed together.
		/// </summary>
		[WebMethod(EnableSession=true)]
		public bool SaveSvrXmlFuncFileContent(String FileType,
			String strFileContent,
			out String strError)
		{
			String strToday;
			Account acct;
			if (!m_gState.CheckAccountAndUserID(Session, out acct,out strToday, out strError))
				return false;
            string strCompanyType = acct.SaveTableInstance.FindAccountStyle(out strError);
			
			string strPath;
			switch(FileType)
			{
				case "ToolsList":
					strPath = m_gState.ToolFile;
					break;
				case "报表列表":
					strPath = m_gState.ReportFile;
					break;
				case "报表级别管理表":
					strPath = m_gState.ReportClassFile;
					break;
				case "QuerysList":
					strPath = m_gState.QueryFile;
					if (strCompanyType == "医药门店")
                        strPath = Path.Combine(Path.GetDirectoryName(strPath), "B_" + Path.GetFileName(strPath));
					break;
				default:
					strPath = m_gState.QueryFile;
					if(strCompanyType == "医药门店")
                        strPath = Path.Combine(Path.GetDirectoryName(strPath), "B_" + Path.GetFileName(strPath));
					break;
			}

			// strFileContent is handed to GlobalFunc.SaveXmlFile as a string; this method does not
			// parse it first.
			if (!GlobalFunc.SaveXmlFile(strPath, strFileContent, out strError))
				return false;

			return true; 
		}
    }
}
