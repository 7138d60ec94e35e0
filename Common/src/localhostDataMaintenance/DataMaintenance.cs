/*
 * Provides a SOAP client in which each method forwards one web-service operation to the endpoint
 * held in Url, in a blocking form and as a Begin/End pair for asynchronous use. Each call packs
 * its inputs into an object array in parameter order and hands it, with the operation name, to the
 * base protocol. It reads back an object array whose element 0 is the return value and whose later
 * elements are the out values in declared order. The class declares no fields beyond what it
 * inherits, so the client side enforces no call order, but every Begin call must be completed by
 * the matching End call on its IAsyncResult.
 */
namespace Common.localhostDataMaintenance {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    
    
    /// <summary>
    /// The debugger steps over these members and the designer treats the class as code. The binding
    /// name and namespace must match the service description so that the SOAP actions below
    /// resolve.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DataMaintenanceSoap", Namespace="http://www.ERPWebService.com/Service/")]
    public class DataMaintenance : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Sets the default endpoint. To target another server, assign Url after construction and
        /// before any call, because Invoke and BeginInvoke use the Url current when they send.
        /// </summary>
        public DataMaintenance() {
            this.Url = "http://localhost/ERPWebService/DataMaintenance.asmx";
        }
        
        /// <summary>
        /// Document/literal wrapped: the request is one element named after the operation in the
        /// service namespace, with a child per argument, and the action URI must equal the one the
        /// service publishes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/AdminLogin", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AdminLogin(out string strError) {
            // Sends no arguments. The reply array holds the bool result at index 0 and the error
            // text at index 1, following the order of the wrapped response. A SOAP fault surfaces
            // as an exception from Invoke, not through strError.
            object[] results = this.Invoke("AdminLogin", new object[0]);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Starts the same operation without blocking. Keep the returned IAsyncResult and pass it
        /// to EndAdminLogin, which is where the results and any fault are delivered.
        /// </summary>
        public System.IAsyncResult BeginAdminLogin(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AdminLogin", new object[0], callback, asyncState);
        }
        
        public bool EndAdminLogin(System.IAsyncResult asyncResult, out string strError) {
            // EndInvoke waits for the reply if it has not arrived yet, then yields the same array
            // layout as the blocking call, so the index mapping here must stay identical to
            // AdminLogin's.
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/SetDataServerInfo", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetDataServerInfo(string strServer, string strUser, string strPwd, out string strError) {
            // The array is positional: server, user, then password, matching the parameter order
            // of the operation. Swapping entries would send values under the wrong element names
            // without any compile-time error.
            object[] results = this.Invoke("SetDataServerInfo", new object[] {
                        strServer,
                        strUser,
                        strPwd});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginSetDataServerInfo(string strServer, string strUser, string strPwd, System.AsyncCallback callback, object asyncState) {
            // Must build the array in exactly the same order as SetDataServerInfo so that both
            // forms serialize the same request.
            return this.BeginInvoke("SetDataServerInfo", new object[] {
                        strServer,
                        strUser,
                        strPwd}, callback, asyncState);
        }
        
        public bool EndSetDataServerInfo(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/GetDataServerInfo", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetDataServerInfo(out string strServer, out string strUser, out string strPwd, out string strError) {
            // The reply carries five values: the bool at 0, then server, user, password and error
            // text at 1 through 4, following the out parameter order. Any change to the out list
            // must move these indexes together.
            object[] results = this.Invoke("GetDataServerInfo", new object[0]);
            strServer = ((string)(results[1]));
            strUser = ((string)(results[2]));
            strPwd = ((string)(results[3]));
            strError = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginGetDataServerInfo(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDataServerInfo", new object[0], callback, asyncState);
        }
        
        public bool EndGetDataServerInfo(System.IAsyncResult asyncResult, out string strServer, out string strUser, out string strPwd, out string strError) {
            // Same five-slot layout as GetDataServerInfo. Every out value is assigned before the
            // bool is returned, so all of them hold whatever the service sent even when the result
            // is false.
            object[] results = this.EndInvoke(asyncResult);
            strServer = ((string)(results[1]));
            strUser = ((string)(results[2]));
            strPwd = ((string)(results[3]));
            strError = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/CheckDataServerInfo", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckDataServerInfo(out string strError) {
            // Takes no input. The result is read from index 0 and the error text from index 1, the
            // same layout as AdminLogin.
            object[] results = this.Invoke("CheckDataServerInfo", new object[0]);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginCheckDataServerInfo(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckDataServerInfo", new object[0], callback, asyncState);
        }
        
        public bool EndCheckDataServerInfo(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/EnumAccount", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EnumAccount() {
            // Only a DataSet comes back, at index 0. There is no error out value, so a fault
            // raised by the service reaches the caller only as an exception from Invoke.
            object[] results = this.Invoke("EnumAccount", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginEnumAccount(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EnumAccount", new object[0], callback, asyncState);
        }
        
        public System.Data.DataSet EndEnumAccount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/CreateAccount", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CreateAccount(string strAccountName, string strTemplateName, string strDescription, int nSettleDay, int nSettleMonth, System.DateTime dateBegin, string strAdmin, string strAdminPwd, out string strError) {
            // Eight values go out in this order: account name, template name, description, settle
            // day, settle month, begin date, admin name and admin password. The two ints and the
            // DateTime are boxed into the array and serialized as their XML schema types.
            object[] results = this.Invoke("CreateAccount", new object[] {
                        strAccountName,
                        strTemplateName,
                        strDescription,
                        nSettleDay,
                        nSettleMonth,
                        dateBegin,
                        strAdmin,
                        strAdminPwd});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginCreateAccount(string strAccountName, string strTemplateName, string strDescription, int nSettleDay, int nSettleMonth, System.DateTime dateBegin, string strAdmin, string strAdminPwd, System.AsyncCallback callback, object asyncState) {
            // Uses the same eight-entry order as CreateAccount. The callback and state are passed
            // outside the array and are not sent to the service.
            return this.BeginInvoke("CreateAccount", new object[] {
                        strAccountName,
                        strTemplateName,
                        strDescription,
                        nSettleDay,
                        nSettleMonth,
                        dateBegin,
                        strAdmin,
                        strAdminPwd}, callback, asyncState);
        }
        
        public bool EndCreateAccount(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/EnumAccountTemplateName", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string EnumAccountTemplateName() {
            // Returns a single string at index 0 with no error slot, unlike the account calls,
            // which return a bool plus strError.
            object[] results = this.Invoke("EnumAccountTemplateName", new object[0]);
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginEnumAccountTemplateName(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EnumAccountTemplateName", new object[0], callback, asyncState);
        }
        
        public string EndEnumAccountTemplateName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/DeleteAccount", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteAccount(string strAccountName, out string strError) {
            // Takes one argument, the account name. The reply follows the bool-then-error layout
            // used by the other maintenance calls.
            object[] results = this.Invoke("DeleteAccount", new object[] {
                        strAccountName});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteAccount(string strAccountName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteAccount", new object[] {
                        strAccountName}, callback, asyncState);
        }
        
        public bool EndDeleteAccount(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/CheckDog", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckDog() {
            // Takes nothing and returns only a bool. With no error text, a false result carries no
            // reason, and a fault arrives as an exception.
            object[] results = this.Invoke("CheckDog", new object[0]);
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginCheckDog(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckDog", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Reads only index 0, matching CheckDog's single-value reply.
        /// </summary>
        public bool EndCheckDog(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
    }
}
