/*
 * Client for the Shop SOAP service that has only synchronous calls, so each call blocks its thread
 * until the reply arrives or a SoapException is thrown. Each method sends its arguments by
 * position under the operation name. It reads the reply array as the return value first, then the
 * out parameters in order. The operations cover a branch login, fetching changes since a decimal
 * time, uploading XML, and the ProofDowndLoadList, ProofDownLoad and ProofDownLoaded calls keyed
 * by strProofNo.
 */
namespace Common.localhostShop {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    
    
    /// <summary>
    /// Uses the same XML namespace as the Purview client, so both services' requests are written in
    /// one namespace.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ShopSoap", Namespace="http://www.ERPWebService.com/Service/")]
    public class Shop : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Default endpoint. Reassign Url before calling if the service lives elsewhere.
        /// </summary>
        public Shop() {
            this.Url = "http://localhost/ERPWebService/Shop.asmx";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/BranchLogin", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string BranchLogin(string strBranch, string strBranchGuid, string strPwd, string strAccount, out string strError) {
            // Four arguments sent in this order. The string result is at index 0 and strError at
            // index 1.
            object[] results = this.Invoke("BranchLogin", new object[] {
                        strBranch,
                        strBranchGuid,
                        strPwd,
                        strAccount});
            strError = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/GetFoundUpdate", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetFoundUpdate(string strClassType, string strType, decimal nTime, out int nCount, out string strError) {
            object[] results = this.Invoke("GetFoundUpdate", new object[] {
                        strClassType,
                        strType,
                        nTime});
            // With two out parameters the reply holds the return value, then nCount, then
            // strError, so strError moves to index 2. Reordering the out parameters changes these
            // indexes.
            nCount = ((int)(results[1]));
            strError = ((string)(results[2]));
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/FoundUpLoad", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool FoundUpLoad(string strFoundType, System.Xml.XmlNode xml, out string strError) {
            // xml is an XmlNode sent as literal XML, while ProofUpload takes its XML as a string
            // that is escaped as text.
            object[] results = this.Invoke("FoundUpLoad", new object[] {
                        strFoundType,
                        xml});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/GetTableUpdate", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetTableUpdate(string strName, decimal nUpdateTime, out string strError) {
            // nUpdateTime is a decimal and is written as an XML decimal, so the time value keeps
            // all its digits, which a double could not promise.
            object[] results = this.Invoke("GetTableUpdate", new object[] {
                        strName,
                        nUpdateTime});
            strError = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/GetTableUpdateW", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetTableUpdateW(string strName, string strNo, decimal nUpdateTime, out string strError) {
            // Like GetTableUpdate with strNo between strName and nUpdateTime; the array must keep
            // that order.
            object[] results = this.Invoke("GetTableUpdateW", new object[] {
                        strName,
                        strNo,
                        nUpdateTime});
            strError = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/ProofUpload", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ProofUpload(string strXml, out string strError) {
            // A single argument, but the reply still carries two entries: the result and strError.
            object[] results = this.Invoke("ProofUpload", new object[] {
                        strXml});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/ProofDowndLoadList", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProofDowndLoadList(out string strError) {
            // The operation takes no arguments, so an empty array is passed; an empty request
            // element is still sent.
            object[] results = this.Invoke("ProofDowndLoadList", new object[0]);
            strError = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/ProofDownLoad", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ProofDownLoad(string strProofNo, out string strError) {
            // Returns a string at index 0, which is null when the reply has no value.
            object[] results = this.Invoke("ProofDownLoad", new object[] {
                        strProofNo});
            strError = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/ProofDownLoaded", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ProofDownLoaded(string strProofNo, out string strError) {
            // Same shape as ProofDownLoad, but the result is unboxed as a bool.
            object[] results = this.Invoke("ProofDownLoaded", new object[] {
                        strProofNo});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
