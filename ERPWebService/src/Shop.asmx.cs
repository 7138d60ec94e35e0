/*
 * Serves branch stores that log in remotely to a head-office account set. BranchLogin clears the
 * session's Branch and Account keys and sets them again only after the branch name, password and
 * GUID pass the Account's checks. The other methods gate on GlobalFunc.ChainDog and
 * CheckAccountAndBrenchNo, then, except Hello, refuse read-only or locked account sets. They then
 * delegate to FoundationInstance, ListInstance or ProofInstance. Downloads are tracked in 待下载单据目录:
 * ProofDowndLoadList lists a branch's pending numbers, ProofDownLoad returns one document's XML,
 * and ProofDownLoaded records it so it leaves later lists.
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
    /// Shop 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://www.ERPWebService.com/Service/")]
    public class Shop : System.Web.Services.WebService
    {


        public Shop()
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
        /// Returns the account's LoginDay formatted with the yyyy-MM-dd pattern. This is the only
        /// method here that checks ChainDog and the session but not ReadOnly or LockFlag.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string Hello(out string strError)
        {
            //判断登录狗在线情况
            if (!GlobalFunc.ChainDog)
            {
                strError = "总店服务器出现错误:" + GlobalFunc.DogError;
                return null;
            }
            string strBranchNo;
            Account tAccount;
            if (!m_gState.CheckAccountAndBrenchNo(Session, out tAccount, out strBranchNo, out strError))
                return null;
            return tAccount.LoginDay.ToString("yyyy-MM-dd");
        }
        // 分店远程登录
        // strError         - 含有出错信息
        // 出错             - 返回null
        // 返回             - 含有登录信息的xml字符串
        [WebMethod(EnableSession = true)]
        public string BranchLogin(string strBranch, string strBranchGuid, string strPwd, string strAccount, out string strError)
        {
            // ForceCheckDog runs before ChainDog is read here; the other methods read ChainDog
            // without it.
            GlobalFunc.ForceCheckDog();
            //判断登录狗在线情况
            if (!GlobalFunc.ChainDog)
            {
                strError = "总店服务器出现错误:" + GlobalFunc.DogError;
                return null;
            }
            // Both keys are cleared before validation, so any failed login leaves the session with
            // no branch or account.
            Session["Account"] = null;
            Session["Branch"] = null;
            strError = "";
            if (strAccount == null || strAccount == "")
            {
                strError = "账套名称不能为空";
                return null;
            }
            Account tAccount;
            try
            {
                // Any exception from Account.Init becomes strError and a null result instead of
                // propagating.
                tAccount = Account.Init(m_gState, strAccount);
            }
            catch (Exception exp)
            {
                strError = GlobalFunc.GetExceptionMessage(exp);
                return null;
            }
            // Credentials are checked before the GUID's emptiness, so a wrong password is reported
            // even when the GUID is also missing.
            if (!tAccount.CheckBranch(strBranch, strPwd))
            {
                strError = "分店登录名或口令错误";
                return null;
            }
            if (strBranchGuid == null || strBranchGuid == "")
            {
                strError = "分店Guid格式错误";
                return null;
            }
            // CheckBranchGuid supplies its own strError on failure.
            if (!tAccount.CheckBranchGuid(strBranch, strBranchGuid, out strError))
                return null;
            // The session keys are set only here, after every check has passed.
            Session["Branch"] = strBranch;
            Session["Account"] = strAccount;
            // The reply is a single <分店登录> element. Its attributes carry the account Guid, the
            // branch number as sent and GlobalState.ZongBranchID, and OuterXml returns just that
            // element.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<分店登录/>");
            XmlElement root = doc.DocumentElement;
            root.SetAttribute("GUID", tAccount.Guid);
            root.SetAttribute("分店编号", strBranch);
            root.SetAttribute("总分店系统标识", GlobalState.ZongBranchID);
            return root.OuterXml;
        }
        /// <summary>
        /// nCount is zeroed first because out parameters must be set on every return path. strType
        /// and nTime go to FoundationInstance.GetBranchUpdate, which sets nCount and returns the
        /// update string.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string GetFoundUpdate(string strClassType, string strType, out int nCount, decimal nTime, out string strError)
        {
            nCount = 0;
            //判断登录狗在线情况
            if (!GlobalFunc.ChainDog)
            {
                strError = "总店服务器出现错误:" + GlobalFunc.DogError;
                return null;
            }
            string strUserNo;
            Account tAccount;
            if (!m_gState.CheckAccountAndBrenchNo(Session, out tAccount, out strUserNo, out strError))
                return null;
            if (tAccount.ReadOnly)
            {
                strError = "该总店账套只能用于查询!";
                return null;
            }
            if (tAccount.LockFlag)
            {
                strError = "正在结账,总店账套已经被锁定!!";
                return null;
            }
            return tAccount.FoundationInstance.GetBranchUpdate(strType, out nCount, nTime, out strError);
        }
        //总店提供
        [WebMethod(EnableSession = true)]
        public bool FoundUpLoad(string strFoundType, XmlNode xml, out string strError)
        {
            //判断登录狗在线情况
            if (!GlobalFunc.ChainDog)
            {
                strError = "总店服务器出现错误:" + GlobalFunc.DogError;
                return false;
            }
            string strUserNo;
            Account tAccount;
            if (!m_gState.CheckAccountAndBrenchNo(Session, out tAccount, out strUserNo, out strError))
                return false;
            if (tAccount.ReadOnly)
            {
                strError = "该总店账套只能用于查询!";
                return false;
            }
            if (tAccount.LockFlag)
            {
                strError = "正在结账,总店账套已经被锁定!!";
                return false;
            }
            // The XmlNode arrives already bound by the SOAP serializer, so there is no LoadXml
            // step; strFoundType and the node reach BranchUploadFound unchanged.
            return tAccount.FoundationInstance.BranchUploadFound(strFoundType, xml, out strError);
        }

        /// <summary>
        /// Returns the ListInstance list named strName, with the update time as its only parameter.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public DataSet GetTableUpdate(string strName, decimal nUpdateTime, out string strError)
        {
            //判断登录狗在线情况
            if (!GlobalFunc.ChainDog)
            {
                strError = "总店服务器出现错误:" + GlobalFunc.DogError;
                return null;
            }
            string strUserNo;
            Account tAccount;
            if (!m_gState.CheckAccountAndBrenchNo(Session, out tAccount, out strUserNo, out strError))
                return null;
            if (tAccount.ReadOnly)
            {
                strError = "该总店账套只能用于查询!";
                return null;
            }
            if (tAccount.LockFlag)
            {
                strError = "正在结账,总店账套已经被锁定!!";
                return null;
            }
            // decimal.ToString uses the current culture, so under a comma-decimal culture 1.5 is
            // passed as "1,5".
            return tAccount.ListInstance.LoadList(strName, new string[] { nUpdateTime.ToString() }, out strError);
        }

        /// <summary>
        /// Same gate as GetTableUpdate; the parameter array is the update-time text followed by
        /// strNo, in that order.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public DataSet GetTableUpdateW(string strName, string strNo, decimal nUpdateTime, out string strError)
        {
            //判断登录狗在线情况
            if (!GlobalFunc.ChainDog)
            {
                strError = "总店服务器出现错误:" + GlobalFunc.DogError;
                return null;
            }
            string strUserNo;
            Account tAccount;
            if (!m_gState.CheckAccountAndBrenchNo(Session, out tAccount, out strUserNo, out strError))
                return null;
            if (tAccount.ReadOnly)
            {
                strError = "该总店账套只能用于查询!";
                return null;
            }
            if (tAccount.LockFlag)
            {
                strError = "正在结账,总店账套已经被锁定!!";
                return null;
            }
            return tAccount.ListInstance.LoadList(strName, new string[] { nUpdateTime.ToString(), strNo }, out strError);
        }

        /// <summary>
        /// Unlike Order.UpLoad, this passes the number from the session check to
        /// ProofInstance.Upload along with the parsed document.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool ProofUpload(string strXml, out string strError)
        {
            //判断登录狗在线情况
            if (!GlobalFunc.ChainDog)
            {
                strError = "总店服务器出现错误:" + GlobalFunc.DogError;
                return false;
            }
            string strUserNo;
            Account tAccount;
            if (!m_gState.CheckAccountAndBrenchNo(Session, out tAccount, out strUserNo, out strError))
                return false;
            if (tAccount.ReadOnly)
            {
                strError = "该总店账套只能用于查询!";
                return false;
            }
            if (tAccount.LockFlag)
            {
                strError = "正在结账,总店账套已经被锁定!!";
                return false;
            }
            XmlDocument doc;
            if (!GlobalFunc.LoadXml(strXml, out doc, out strError))
                return false;
            return tAccount.ProofInstance.Upload(strUserNo, doc, out strError);
        }

        /// <summary>
        /// Returns the branch's pending-download numbers as table 目录, or null with the error text
        /// on failure.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public DataSet ProofDowndLoadList(out string strError)
        {
            //判断登录狗在线情况
            if (!GlobalFunc.ChainDog)
            {
                strError = "总店服务器出现错误:" + GlobalFunc.DogError;
                return null;
            }
            string strUserNo;
            Account tAccount;
            if (!m_gState.CheckAccountAndBrenchNo(Session, out tAccount, out strUserNo, out strError))
                return null;
            if (tAccount.ReadOnly)
            {
                strError = "该总店账套只能用于查询!";
                return null;
            }
            if (tAccount.LockFlag)
            {
                strError = "正在结账,总店账套已经被锁定!!";
                return null;
            }
            strError = "";
            SqlConnection conn = new SqlConnection(tAccount.ConnectionString);
            DataSet ds = null;
            try
            {
                conn.Open();
                // The number is mapped to its 商户 ID inside the try, so an exception from the
                // lookup is reported through strError like a query failure.
                string strShopID = tAccount.FoundNoToID("商户", strUserNo);
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                ds = new DataSet();
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                // AND binds tighter than OR, so a row qualifies in one of two ways. It may be this
                // shop's own entry with [下载] = 0. Or it may have 分店ID = 0, a 分店类别 equal to the
                // literal or to one of this shop's 门店类别 values, and a 编号 with no row for this shop
                // where [下载] = 1. Example: shared entry A with 分店ID 0 is listed until
                // ProofDownLoaded inserts (shopId, A, 1); after that the NOT IN excludes it.
                string sql = "SELECT 编号 FROM 待下载单据目录\r\n"
                            + "    WHERE (分店ID = @shopId) AND (下载 = 0) OR\r\n"
                            + "    (分店ID = 0) AND (分店类别 = '**++**' OR 分店类别 <> '**++**' AND 分店类别 IN\r\n"
                            + "    (SELECT [门店类别] FROM [门店信息] WHERE [ID] = @shopId)) AND \r\n"
                            + "    (编号 NOT IN (SELECT 编号 FROM 待下载单据目录 WHERE 分店ID = @shopId AND 下载 = 1))";
                cmd.CommandText = sql;
                // A null ID is sent as an empty string, so the parameter always carries a value.
                cmd.Parameters.AddWithValue("@shopId", strShopID ?? "");
                 
                da.Fill(ds, "目录");
            }
            catch (Exception exp)
            {
                strError = GlobalFunc.GetExceptionMessage(exp);
                ds = null;
            }
            finally
            {
                conn.Close();
            }
            return ds;
        }

        /// <summary>
        /// Returns the XML that ProofInstance.Load produces for the number, or null with its error.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string ProofDownLoad(string strProofNo, out string strError)
        {
            //判断登录狗在线情况
            if (!GlobalFunc.ChainDog)
            {
                strError = "总店服务器出现错误:" + GlobalFunc.DogError;
                return null;
            }
            string strUserNo;
            Account tAccount;
            if (!m_gState.CheckAccountAndBrenchNo(Session, out tAccount, out strUserNo, out strError))
                return null;
            if (tAccount.ReadOnly)
            {
                strError = "该总店账套只能用于查询!";
                return null;
            }
            if (tAccount.LockFlag)
            {
                strError = "正在结账,总店账套已经被锁定!!";
                return null;
            }
            string strDoc = null;
            if (!tAccount.ProofInstance.Load(strProofNo, out strDoc, out strError))
                return null;
            return strDoc;
        }

        /// <summary>
        /// Records that this branch downloaded a number. It first sets [下载] to 1 on the branch's
        /// existing row, and inserts a row with [下载] = 1 when none was updated. That inserted row
        /// is what makes ProofDowndLoadList skip a shared 分店ID = 0 entry for this branch.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool ProofDownLoaded(string strProofNo, out string strError)
        {
            //判断登录狗在线情况
            if (!GlobalFunc.ChainDog)
            {
                strError = "总店服务器出现错误:" + GlobalFunc.DogError;
                return false;
            }
            string strUserNo;
            Account tAccount;
            if (!m_gState.CheckAccountAndBrenchNo(Session, out tAccount, out strUserNo, out strError))
                return false;
            if (tAccount.ReadOnly)
            {
                strError = "该总店账套只能用于查询!";
                return false;
            }
            if (tAccount.LockFlag)
            {
                strError = "正在结账,总店账套已经被锁定!!";
                return false;
            }
            strError = "";
            SqlConnection conn = new SqlConnection(tAccount.ConnectionString);
            bool bRet = true;
            try
            {
                conn.Open();
                string strShopID = tAccount.FoundNoToID("商户", strUserNo);
                SqlCommand cmd = new SqlCommand();
                // CommandTimeout is in seconds, so each statement may run for up to ten minutes.
                cmd.CommandTimeout = 600;// 设置批量执行命令的等待时间
                cmd.Connection = conn;
                // Both parameters are added once and reused by the update and the insert.
                cmd.Parameters.AddWithValue("@shopId", strShopID ?? "");
                cmd.Parameters.AddWithValue("@no", strProofNo ?? "");
                cmd.CommandText = "update [待下载单据目录] set [下载] = '1' where [分店ID]=@shopId" +
                    " and [编号]=@no";
                // Zero affected rows means the branch has no row for this number yet, as with a
                // shared entry, so one is inserted.
                if (cmd.ExecuteNonQuery() <= 0)
                {
                    cmd.CommandText = "insert into [待下载单据目录] ([分店ID], [编号], [下载]) values (@shopId, @no, 1)";
                    cmd.ExecuteNonQuery();
                }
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
