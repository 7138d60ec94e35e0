/*
 * Client-side SOAP proxy for user and settlement operations in the same service namespace as the
 * tool proxy, with a blocking method and a Begin/End pair for each. Arguments are packed into an
 * object array for Invoke or BeginInvoke. The reply comes back as an array whose element 0 is the
 * return value and whose element 1 is the strError out value. TestConnection is the only operation
 * whose reply has no error text.
 */
namespace Common.localhostUserManager {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    
    
    /// <summary>
    /// Binds every method to the UserManagerSoap binding, and all the SOAP actions below share its
    /// namespace.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="UserManagerSoap", Namespace="http://www.ERPWebService.com/Service/")]
    public class UserManager : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Each new instance starts at this local endpoint; replace Url on the instance before
        /// calling to reach another server.
        /// </summary>
        public UserManager() {
            this.Url = "http://localhost/ERPWebService/userManager.asmx";
        }
        
        /// <summary>
        /// A round trip with no parameters whose reply still carries a strError element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/Hello", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Hello(out string strError) {
            // The string must match this method's name so Invoke can find its SOAP metadata; an
            // empty array sends an empty request wrapper.
            object[] results = this.Invoke("Hello", new object[0]);
            strError = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginHello(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Hello", new object[0], callback, asyncState);
        }
        
        public string EndHello(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Returns only a bool, so results has one element. No error text comes back, and a failed
        /// request surfaces as an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/TestConnection", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TestConnection() {
            object[] results = this.Invoke("TestConnection", new object[0]);
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginTestConnection(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TestConnection", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Unpacks only results[0], in the same way as TestConnection.
        /// </summary>
        public bool EndTestConnection(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The three arguments become child elements in the order strUser, strPwd, strAccount, and
        /// the reply gives a string plus strError.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/UserLogin", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UserLogin(string strUser, string strPwd, string strAccount, out string strError) {
            // The order in this array must follow the parameter list, because the base class maps
            // values to request elements by position.
            object[] results = this.Invoke("UserLogin", new object[] {
                        strUser,
                        strPwd,
                        strAccount});
            strError = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The Begin form takes the same three values ahead of callback and asyncState.
        /// </summary>
        public System.IAsyncResult BeginUserLogin(string strUser, string strPwd, string strAccount, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UserLogin", new object[] {
                        strUser,
                        strPwd,
                        strAccount}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the IAsyncResult from BeginUserLogin; a server fault is thrown here.
        /// </summary>
        public string EndUserLogin(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Sends date as the only request element and gets a bool and error text back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/LockAccount", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool LockAccount(System.DateTime date, out string strError) {
            object[] results = this.Invoke("LockAccount", new object[] {
                        date});
            strError = ((string)(results[1]));
            // Unboxed to bool after strError has already been copied out.
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginLockAccount(System.DateTime date, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LockAccount", new object[] {
                        date}, callback, asyncState);
        }
        
        public bool EndLockAccount(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Takes no input and returns a string with separate error text.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/GetSettleDayInfo", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSettleDayInfo(out string strError) {
            object[] results = this.Invoke("GetSettleDayInfo", new object[0]);
            strError = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSettleDayInfo(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSettleDayInfo", new object[0], callback, asyncState);
        }
        
        public string EndGetSettleDayInfo(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Calls a server operation with no arguments; the bool comes back in results[0] and any
        /// message in results[1].
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/SettleRetail", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SettleRetail(out string strError) {
            object[] results = this.Invoke("SettleRetail", new object[0]);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Starts SettleRetail without blocking; the outcome is only known after EndSettleRetail.
        /// </summary>
        public System.IAsyncResult BeginSettleRetail(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SettleRetail", new object[0], callback, asyncState);
        }
        
        public bool EndSettleRetail(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Same shape as SettleRetail, no arguments and a bool plus error reply, but under its own
        /// SOAP action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/SettleAccount", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SettleAccount(out string strError) {
            object[] results = this.Invoke("SettleAccount", new object[0]);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginSettleAccount(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SettleAccount", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the call begun by BeginSettleAccount and rethrows any fault it raised.
        /// </summary>
        public bool EndSettleAccount(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
