/*
 * Exposes the document operations of an account set as session-enabled SOAP methods. Before
 * delegating, each method runs the same gate: it may refresh and test the GlobalFunc dog state,
 * then resolves the caller's Account and user number from the session through GlobalState. It
 * refuses locked account sets everywhere, and refuses read-only ones everywhere except Load,
 * LoadHeader, LoadRetailProof and Dir. XML input is parsed with GlobalFunc.LoadXml only after
 * those checks, and tAccount.ProofInstance's result is returned unchanged. UpLoadList and UpLoaded
 * instead query the account database directly: UpLoadList lists 待上传单据目录 entries whose [下载] is 0,
 * and UpLoaded sets it to 1 for one number.
 */
using System;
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
    /// Order 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://www.ERPWebService.com/Service/")]
    public class Order : System.Web.Services.WebService
    {
        
        
        /// <summary>
        /// Runs the empty designer init and then builds m_gState over this.Application; every web
        /// method below relies on m_gState being set here.
        /// </summary>
        public Order()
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

        
        /// <summary>
        /// Wrapper over the application state. Each method passes its Session to
        /// CheckAccountAndUserID on it to obtain the Account and user number.
        /// </summary>
        GlobalState m_gState;

        /// <summary>
        /// Gate order is CheckDog, HaveDog, session, ReadOnly, LockFlag, and only then XML parsing,
        /// so a rejected call never parses strXml. On success strError holds whatever
        /// ProofInstance.Save reports.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool Save(string strXml, out string strError)
        {
            // CheckDog runs before HaveDog is read, so the test below sees the result of this
            // call.
            GlobalFunc.CheckDog();
            if (!GlobalFunc.HaveDog)
            {
                strError = "服务器出现错误:" + GlobalFunc.DogError;
                return false;
            }
            string strUserNo;
            Account tAccount;
            // On failure CheckAccountAndUserID has already filled strError, so it is returned as
            // is.
            if (!m_gState.CheckAccountAndUserID(Session, out tAccount, out strUserNo, out strError))
                return false;
            if (tAccount.ReadOnly)
            {
                strError = "该账套只能用于查询!";
                return false;
            }
            if (tAccount.LockFlag)
            {
                strError = "正在结账,账套已经被锁定!";
                return false;
            }
            XmlDocument doc = null;
            // A parse failure returns false with LoadXml's message; doc is passed on only after
            // loading succeeded.
            if (!GlobalFunc.LoadXml(strXml, out doc, out strError))
                return false;
            return tAccount.ProofInstance.Save(doc, out strError);
        }

        /// <summary>
        /// Same gate as Save; only the final ProofInstance call differs.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool New(string strXml, out string strError)
        {
            GlobalFunc.CheckDog();
            if (!GlobalFunc.HaveDog)
            {
                strError = "服务器出现错误:" + GlobalFunc.DogError;
                return false;
            }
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
            XmlDocument doc = null;
            if (!GlobalFunc.LoadXml(strXml, out doc, out strError))
                return false;
            return tAccount.ProofInstance.New(doc, out strError);
        }
        /// <summary>
        /// Same gate as Save, ending in ProofInstance.NewSettleProof.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool NewSettleProof(string strXml, out string strError)
        {
            GlobalFunc.CheckDog();
            if (!GlobalFunc.HaveDog)
            {
                strError = "服务器出现错误:" + GlobalFunc.DogError;
                return false;
            }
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
            XmlDocument doc = null;
            if (!GlobalFunc.LoadXml(strXml, out doc, out strError))
                return false;
            return tAccount.ProofInstance.NewSettleProof(doc, out strError);
        }

        /// <summary>
        /// Runs the session, ReadOnly and LockFlag checks but no dog check before handing the
        /// parsed XML to ProofInstance.Delete.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool Delete(string strXml, out string strError)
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
            XmlDocument doc = null;
            if (!GlobalFunc.LoadXml(strXml, out doc, out strError))
                return false;
            return tAccount.ProofInstance.Delete(doc, out strError);
        }

        /// <summary>
        /// A read needs no ReadOnly test: a read-only account set can still be loaded, but a locked
        /// one cannot. The number is validated after the lock check, so a locked account set
        /// reports the lock even when strNo is empty.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool Load(string strNo, out string strXmlRet, out string strError)
        {
            // Out parameters must be assigned before any return, so the result starts as an empty
            // string and stays empty on every failure path.
            strXmlRet = "";
            string strUserNo;
            Account tAccount;
            if (!m_gState.CheckAccountAndUserID(Session, out tAccount, out strUserNo, out strError))
                return false;
            if (tAccount.LockFlag)
            {
                strError = "正在结账,账套已经被锁定!!";
                return false;
            }
            if (strNo == null || strNo == "")
            {
                strError = "输入单据号错误";
                return false;
            }
            return tAccount.ProofInstance.Load(strNo, out strXmlRet, out strError);
        }
        /// <summary>
        /// Same checks as Load; returns what ProofInstance.LoadHeader yields for the number.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool LoadHeader(string strNo, out string strXmlRet, out string strError)
        {
            strXmlRet = "";
            string strUserNo;
            Account tAccount;
            if (!m_gState.CheckAccountAndUserID(Session, out tAccount, out strUserNo, out strError))
                return false;
            if (tAccount.LockFlag)
            {
                strError = "正在结账,账套已经被锁定!!";
                return false;
            }
            if (strNo == null || strNo == "")
            {
                strError = "输入单据号错误";
                return false;
            }
            return tAccount.ProofInstance.LoadHeader(strNo, out strXmlRet, out strError);
        }
        /// <summary>
        /// The query criteria arrive as XML, and nMaxSize is passed through unchanged.
        /// ProofInstance.Dir fills nTotalCount and the returned DataSet. Null signals failure, with
        /// the reason in strError.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public DataSet Dir(string strQueryXml, int nMaxSize, out int nTotalCount, out string strError)
        {
            GlobalFunc.CheckDog();
            // Set before the first return so every failure path reports a total of zero.
            nTotalCount = 0;
            if (!GlobalFunc.HaveDog)
            {
                strError = "服务器出现错误:" + GlobalFunc.DogError;
                return null;
            }
            string strUserNo;
            Account tAccount;
            if (!m_gState.CheckAccountAndUserID(Session, out tAccount, out strUserNo, out strError))
                return null;
            if (tAccount.LockFlag)
            {
                strError = "正在结账,账套已经被锁定!!";
                return null;
            }
            XmlDocument doc = null;
            if (!GlobalFunc.LoadXml(strQueryXml, out doc, out strError))
                return null;
            return tAccount.ProofInstance.Dir(doc, nMaxSize, out nTotalCount, out strError);
        }

        /// <summary>
        /// Reads HaveDog without calling CheckDog first; the remaining gate matches Save.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool Audit(string strXml, out string strError)
        {
            if (!GlobalFunc.HaveDog)
            {
                strError = "服务器出现错误:" + GlobalFunc.DogError;
                return false;
            }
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

            XmlDocument doc = null;
            if (!GlobalFunc.LoadXml(strXml, out doc, out strError))
                return false;
            return tAccount.ProofInstance.Audit(doc, out strError);
        }
        /// <summary>
        /// Gated like Audit; passes the parsed XML to ProofInstance.Red.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool Red(string strXml, out string strError)
        {
            if (!GlobalFunc.HaveDog)
            {
                strError = "服务器出现错误:" + GlobalFunc.DogError;
                return false;
            }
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

            XmlDocument doc = null;
            if (!GlobalFunc.LoadXml(strXml, out doc, out strError))
                return false;
            return tAccount.ProofInstance.Red(doc, out strError);
        }

        /// <summary>
        /// Same gate as Save, ending in ProofInstance.SaveRetailProof.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool SaveRetailProof(string strXml, out string strError)
        {
            GlobalFunc.CheckDog();

            if (!GlobalFunc.HaveDog)
            {
                strError = "服务器出现错误:" + GlobalFunc.DogError;
                return false;
            }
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
            return tAccount.ProofInstance.SaveRetailProof(doc, out strError);
        }
        /// <summary>
        /// Read counterpart of SaveRetailProof, with the same checks as Load.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool LoadRetailProof(string strNo, out string strXmlRet, out string strError)
        {
            strXmlRet = "";
            string strUserNo;
            Account tAccount;
            if (!m_gState.CheckAccountAndUserID(Session, out tAccount, out strUserNo, out strError))
                return false;
            if (tAccount.LockFlag)
            {
                strError = "正在结账,账套已经被锁定!!";
                return false;
            }
            if (strNo == null || strNo == "")
            {
                strError = "输入单据号错误";
                return false;
            }
            return tAccount.ProofInstance.LoadRetailProof(strNo, out strXmlRet, out strError);
        }
        /// <summary>
        /// Gated like Audit. The parsed XML goes to the single-argument ProofInstance.Upload,
        /// whereas Shop.ProofUpload also passes the branch number.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool UpLoad(string strXml, out string strError)
        {
            if (!GlobalFunc.HaveDog)
            {
                strError = "服务器出现错误:" + GlobalFunc.DogError;
                return false;
            }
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
            return tAccount.ProofInstance.Upload(doc, out strError);
        }

        /// <summary>
        /// Returns the numbers in 待上传单据目录 whose [下载] is still 0, as one table named 目录. UpLoaded
        /// sets the flag, so a number drops out of later lists. Although it only reads, it refuses
        /// read-only account sets as the write methods do.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public DataSet UpLoadList(out string strError)
        {
            if (!GlobalFunc.HaveDog)
            {
                strError = "服务器出现错误:" + GlobalFunc.DogError;
                return null;
            }
            string strUserNo;
            Account tAccount;
            if (!m_gState.CheckAccountAndUserID(Session, out tAccount, out strUserNo, out strError))
                return null;
            if (tAccount.ReadOnly)
            {
                strError = "该账套只能用于查询!";
                return null;
            }
            if (tAccount.LockFlag)
            {
                strError = "正在结账,账套已经被锁定!!";
                return null;
            }
            // Cleared so a successful call reports an empty error, whatever the earlier checks
            // left in it.
            strError = "";
            SqlConnection conn = new SqlConnection(tAccount.ConnectionString);
            DataSet ds = null;
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                ds = new DataSet();
                // The adapter wraps cmd, so the CommandText set next is what Fill runs.
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                cmd.CommandText = "select [编号] from [待上传单据目录] where [下载] = 0";
                da.Fill(ds, "目录");
            }
            catch (Exception exp)
            {
                strError = GlobalFunc.GetExceptionMessage(exp);
                // A partly filled DataSet is discarded, so failure is always null plus a message.
                ds = null;
            }
            finally
            {
                // Runs on success and failure alike, so the connection is closed before returning.
                conn.Close();
            }
            return ds;
        }

        /// <summary>
        /// Marks one number in 待上传单据目录 as taken by setting [下载] to 1. The affected-row count is not
        /// examined, so a number that matches no row still returns true.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool UpLoaded(string strProofNo, out string strError)
        {
            if (!GlobalFunc.HaveDog)
            {
                strError = "服务器出现错误:" + GlobalFunc.DogError;
                return false;
            }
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
            strError = "";
            SqlConnection conn = new SqlConnection(tAccount.ConnectionString);
            bool bRet = true;
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "update [待上传单据目录] set [下载] = '1' where [编号]=@no";
                // A null number is sent as an empty string, so the parameter always carries a
                // value.
                cmd.Parameters.AddWithValue("@no", strProofNo ?? "");
                cmd.ExecuteNonQuery();
            }
            catch (Exception exp)
            {
                strError = GlobalFunc.GetExceptionMessage(exp);
                bRet = false;
            }
            finally
            {
                conn.Close();
            }
            return bRet;
        }
    }


}
