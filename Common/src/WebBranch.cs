/*
 * Gives callers a branch client that reports failures as text instead of throwing. BranchRequest
 * owns one WebBranch proxy and one cookie container, and each public method forwards to the
 * matching proxy call. Every wrapper first resets its out values, then returns the proxy's result
 * and error text as they are. Any exception is caught, its message goes into sError, and the
 * wrapper returns null or false. The container is created once and handed to the proxy, so all
 * calls made through one BranchRequest share the same cookie store.
 */
using System;

namespace Common
{
    public class BranchRequest
    {
        WebBranch m_Branch;

        string m_sURL;
        /// <summary>
        /// Created with the instance and passed to the proxy in the constructor, so every call
        /// through this object uses these same cookies.
        /// </summary>
        System.Net.CookieContainer m_Cookies = new System.Net.CookieContainer();

        public BranchRequest(string sURL)
        {
            m_sURL = sURL;
            m_Branch = new WebBranch(sURL, m_Cookies);
        }

        public string BranchLogin(string sBranch, string sGUID, string sPwd, string sAccount, out string sError)
        {
            sError = null;
            try
            {
                return m_Branch.BranchLogin(sBranch, sGUID, sPwd, sAccount, out sError);
            }
            catch (Exception er)
            {
                sError = er.Message;
                return null;
            }
        }

        public string GetFoundUpdate(string sInfoType, string sType, decimal nTime, out int nCount, out string sError)
        {
            sError = null;
            // The catch path does not assign nCount, so it is zeroed here to meet the rule that
            // out values must be set on every path.
            nCount = 0;
            try
            {
                return m_Branch.GetFoundUpdate(sInfoType, sType, nTime, out nCount, out sError);
            }
            catch (Exception er)
            {
                sError = er.Message;
                return null;
            }
        }

        public System.Data.DataSet GetTableUpdate(string strName, decimal nTime, out string sError)
        {
            sError = null;
            try
            {
                return m_Branch.GetTableUpdate(strName, nTime, out sError);
            }
            catch (Exception er)
            {
                sError = er.Message;
                return null;
            }
        }

        /// <summary>
        /// This overload calls GetTableUpdateW, which takes strNo before nTime, the reverse of the
        /// order in this signature.
        /// </summary>
        public System.Data.DataSet GetTableUpdate(string strName, decimal nTime, string strNo, out string sError)
        {
            sError = null;
            try
            {
                return m_Branch.GetTableUpdateW(strName, strNo, nTime, out sError);
            }
            catch (Exception er)
            {
                sError = er.Message;
                return null;
            }
        }

        public bool FoundUpload(string sInfoName, System.Xml.XmlNode sXml, out string sError)
        {
            sError = null;
            try
            {
                return m_Branch.FoundUpLoad(sInfoName, sXml, out sError);
            }
            catch (Exception er)
            {
                sError = er.Message;
                // False here means the call threw. A false returned by the proxy itself arrives
                // together with the proxy's own sError.
                return false;
            }
        }

        public bool ProofUpload(string sXml, out string sError)
        {
            sError = null;
            try
            {
                return m_Branch.ProofUpload(sXml, out sError);
            }
            catch (Exception er)
            {
                sError = er.Message;
                return false;
            }
        }

        public System.Data.DataSet ProofDowndLoadList(out string sError)
        {
            sError = null;
            try
            {
                return m_Branch.ProofDowndLoadList(out sError);
            }
            catch (Exception er)
            {
                sError = er.Message;
                return null;
            }
        }

        public string ProofDownLoad(string sProofNo, out string sError)
        {
            sError = null;
            try
            {
                return m_Branch.ProofDownLoad(sProofNo, out sError);
            }
            catch (Exception er)
            {
                sError = er.Message;
                return null;
            }
        }

        public bool ProofDownLoaded(string sProofNo, out string sError)
        {
            sError = null;
            try
            {
                return m_Branch.ProofDownLoaded(sProofNo, out sError);
            }
            catch (Exception er)
            {
                sError = er.Message;
                return false;
            }
        }

    }

    /// <summary>
    /// Adds no members and only sets the endpoint and cookie store of the base proxy when it is
    /// built.
    /// </summary>
    class WebBranch : Common.localhostShop.Shop
    {
        //初始化
        public WebBranch(string sURL, System.Net.CookieContainer Cookies)
        {
            // The service file name is appended as it is, so sURL must end with a path separator;
            // without the trailing slash the name is joined onto the base's last segment.
            this.Url = sURL + "Shop.asmx";
            this.CookieContainer = Cookies;
        }
    }
}
