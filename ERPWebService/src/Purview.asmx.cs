/*
 * Session-enabled SOAP wrappers around the account's CredenceInstance. Each method first resolves
 * the Account through GlobalState.CheckAccountAndUserID and returns its failure value when that
 * fails. Only SaveNameCredence also refuses read-only or locked account sets and parses its XML
 * with GlobalFunc.LoadXml. The lookup methods take the user number to query as a parameter, so the
 * session's own user number is fetched only to pass the check and is not handed on.
 */
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Xml;
using System.Xml.Schema;
using System.Data.SqlClient;
using System.Web.Security;

namespace ERPWebService
{
    /// <summary>
    /// Purview 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://www.ERPWebService.com/Service/")]
    public class Purview : System.Web.Services.WebService
    {

        /// <summary>
        /// As in the other services, m_gState wraps this.Application for the session checks below.
        /// </summary>
        public Purview()
        {

            InitializeComponent();
            m_gState = new GlobalState(this.Application);
        }

        //Component 设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
        }

        protected override void Dispose(bool disposing)
        {
            //清理正在使用的资源
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        GlobalState m_gState;

        /// <summary>
        /// Read-only and locked account sets are refused before parsing; strType is passed through
        /// together with the parsed document.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool SaveNameCredence(string strType, string strXml, out string strError)
        {
            string strUserNo;
            Account tAccount;
            if (!m_gState.CheckAccountAndUserID(Session, out tAccount, out strUserNo, out strError))
                return false;
            if (tAccount.ReadOnly)
            {
                strError = "该账套只能用于查询!";
                return false;
            }
            if (tAccount.LockFlag)
            {
                strError = "正在结账,账套已经被锁定!!";
                return false;
            }

            XmlDocument doc;
            if (!GlobalFunc.LoadXml(strXml, out doc, out strError))
                return false;
            return tAccount.CredenceInstance.SaveNameCredence(strType, doc, out strError);
        }

        /// <summary>
        /// Returns the string from LoadNameCredence, or null with the session error; no read-only
        /// or lock check applies to this read.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string GetNameCredence(string strType, string strName, out string strError)
        {
            string strUserNo;
            Account tAccount;
            if (!m_gState.CheckAccountAndUserID(Session, out tAccount, out strUserNo, out strError))
                return null;
            return tAccount.CredenceInstance.LoadNameCredence(strType, strName, out strError);
        }

        /// <summary>
        /// strUserNo is the user being queried, which may differ from the session user held in
        /// strCurrUserNo.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public DataSet GetNameUserCredence(string strType, string strName, string strUserNo, out string strError)
        {
            string strCurrUserNo;
            Account tAccount;
            if (!m_gState.CheckAccountAndUserID(Session, out tAccount, out strCurrUserNo, out strError))
                return null;
            return tAccount.CredenceInstance.GetNameUserCredence(strType, strName, strUserNo, out strError);
        }

        [WebMethod(EnableSession = true)]
        public DataSet GetNameCredenceList(string strType, string strUserNo, out string strError)
        {
            string strCurrUserNo;
            Account tAccount;
            if (!m_gState.CheckAccountAndUserID(Session, out tAccount, out strCurrUserNo, out strError))
                return null;
            return tAccount.CredenceInstance.LoadNameCredenceList(strType, strUserNo, out strError);
        }

        /// <summary>
        /// WebMethod(true) enables session state just as EnableSession = true does. The XmlElement
        /// is bound by the SOAP serializer, so there is no LoadXml step, and no read-only or lock
        /// check is made before saving.
        /// </summary>
        [WebMethod(true)]
        public bool SavePostProofCredence(string no, XmlElement xml, out string strError)
        {
            string strCurrUserNo;
            Account tAccount;
            if (!m_gState.CheckAccountAndUserID(Session, out tAccount, out strCurrUserNo, out strError))
                return false;
            return tAccount.CredenceInstance.SavePostProofCredence(no, xml, out strError);
        }

        /// <summary>
        /// Same pattern as SavePostProofCredence, delegating to SavePostFoundCredence.
        /// </summary>
        [WebMethod(true)]
        public bool SavePostFoundCredence(string no, XmlElement xml, out string strError)
        {
            string strCurrUserNo;
            Account tAccount;
            if (!m_gState.CheckAccountAndUserID(Session, out tAccount, out strCurrUserNo, out strError))
                return false;
            return tAccount.CredenceInstance.SavePostFoundCredence(no, xml, out strError);
        }

        /// <summary>
        /// Same pattern, delegating to SavePostReportCredence.
        /// </summary>
        [WebMethod(true)]
        public bool SavePostReportCredence(string no, XmlElement xml, out string strError)
        {
            string strCurrUserNo;
            Account tAccount;

            if (!m_gState.CheckAccountAndUserID(Session, out tAccount, out strCurrUserNo, out strError))
                return false;
            return tAccount.CredenceInstance.SavePostReportCredence(no, xml, out strError);
        }
        /// <summary>
        /// Same pattern, delegating to SavePostQueryCredence.
        /// </summary>
        [WebMethod(true)]
        public bool SavePostQueryCredence(string no, XmlElement xml, out string strError)
        {
            string strCurrUserNo;
            Account tAccount;
            if (!m_gState.CheckAccountAndUserID(Session, out tAccount, out strCurrUserNo, out strError))
                return false;
            return tAccount.CredenceInstance.SavePostQueryCredence(no, xml, out strError);
        }

        [WebMethod(true)]
        public int GetLicenseCount(string name, out string strError)
        {
            string strCurrUserNo;
            Account tAccount;
            if (!m_gState.CheckAccountAndUserID(Session, out tAccount, out strCurrUserNo, out strError))
                return -1;
            strError = "";
            return 0;
        }
    }

}
