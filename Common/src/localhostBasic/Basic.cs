/*
 * Wraps a remote SOAP service as a client object: every remote operation gets a blocking method
 * that calls Invoke and a Begin/End pair that runs the same request through BeginInvoke and
 * EndInvoke. Arguments are packed into an object array in parameter order. The reply comes back as
 * an object array whose slot 0 is the return value and whose later slots are the out parameters in
 * declaration order. All methods share the inherited Url, timeout and credentials of one instance,
 * so those must be set before a call is made, and each End method needs the IAsyncResult returned
 * by its own Begin method.
 */
namespace Common.localhostBasic {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    
    /// <summary>
    /// The attributes let the debugger step over these members, make designers open the class as
    /// code, and name the SOAP binding and the XML namespace that every operation below belongs to.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicSoap", Namespace="http://www.ERPWebService.com/Service/")]
    public class Basic : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Sets the endpoint that every call posts to; Url is an ordinary inherited property, so a
        /// caller can point the same instance at another server by assigning it after construction
        /// and before the first Invoke or BeginInvoke.
        /// </summary>
        public Basic() {
            this.Url = "http://localhost/ERPWebService/Basic.asmx";
        }

        /// <summary>
        /// Document/literal with wrapped parameters: the request body is one element named after
        /// the operation, holding one child element per argument named after the C# parameter, so
        /// renaming strClassType, strClassNo or strXml changes the message the server receives. The
        /// action string is sent in the SOAPAction header.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/Add", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Add(string strClassType, string strClassNo, string strXml, out string strError) {
            // Invoke uses the name passed in to find this method's SOAP metadata, serializes the
            // array and blocks until the reply arrives; the out parameter is not sent because its
            // value comes back in the reply.
            object[] results = this.Invoke("Add", new object[] {
                        strClassType,
                        strClassNo,
                        strXml});
            // A SOAP fault makes Invoke throw a SoapException, so these assignments run only on a
            // normal reply. For a reply of {true, text}, slot 1 becomes strError and slot 0 is
            // returned as the flag.
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Starts the same Add request without blocking and returns at once; callback runs when the
        /// exchange finishes, and asyncState is handed back through the IAsyncResult. There is no
        /// strError here because out values exist only after the exchange ends.
        /// </summary>
        public System.IAsyncResult BeginAdd(string strClassType, string strClassNo, string strXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Add", new object[] {
                        strClassType,
                        strClassNo,
                        strXml}, callback, asyncState);
        }
        
        /// <summary>
        /// If the request started by BeginAdd has not finished, EndInvoke blocks until it does, and
        /// any transport error or SOAP fault from the request is thrown here rather than from
        /// BeginAdd. The result array has the same layout as in Add.
        /// </summary>
        public bool EndAdd(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Same wrapped literal layout as Add, but the request element carries only two children,
        /// strClassType and strXml, with no class number.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/Edit", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Edit(string strClassType, string strXml, out string strError) {
            // The name string must stay identical to this method's name, since Invoke uses it to
            // look up the attribute and parameter list above.
            object[] results = this.Invoke("Edit", new object[] {
                        strClassType,
                        strXml});
            // Reply layout {bool, string}: slot 1 is copied to strError before slot 0 is returned,
            // because C# requires every out parameter to be assigned before the method returns.
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Packs the two Edit inputs in signature order; the returned IAsyncResult is what EndEdit
        /// needs later.
        /// </summary>
        public System.IAsyncResult BeginEdit(string strClassType, string strXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Edit", new object[] {
                        strClassType,
                        strXml}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the exchange begun by BeginEdit; exceptions from the request surface here, so
        /// error handling for the asynchronous path belongs around this call.
        /// </summary>
        public bool EndEdit(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Takes the same three inputs as Add, in the same order, but is a separate operation with
        /// its own action string and wrapper element name, which is how the two are told apart on
        /// the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/SetClass", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetClass(string strClassType, string strClassNo, string strXml, out string strError) {
            // Entries follow the signature order strClassType, strClassNo, strXml; because
            // serialization is positional, swapping two of them would send each value under the
            // other's element name.
            object[] results = this.Invoke("SetClass", new object[] {
                        strClassType,
                        strClassNo,
                        strXml});
            // Slot 1 holds the out value and slot 0 the return value, the same {bool, string}
            // shape as every boolean operation here that has a single out parameter.
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Same three inputs as SetClass, in the same order, so the async request matches the
        /// synchronous one element for element.
        /// </summary>
        public System.IAsyncResult BeginSetClass(string strClassType, string strClassNo, string strXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetClass", new object[] {
                        strClassType,
                        strClassNo,
                        strXml}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the two-slot reply of the SetClass exchange once BeginSetClass's request has
        /// completed.
        /// </summary>
        public bool EndSetClass(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Two-input operation with the same shape as Edit; only the action string and the wrapper
        /// element name differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/Delete", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Delete(string strClassType, string strXml, out string strError) {
            // Two entries, strClassType then strXml, matching the two parameters the
            // attribute-driven serializer expects.
            object[] results = this.Invoke("Delete", new object[] {
                        strClassType,
                        strXml});
            // Same {bool, string} reply layout as Edit.
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginDelete(string strClassType, string strXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Delete", new object[] {
                        strClassType,
                        strXml}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes a BeginDelete request; a fault raised during it is thrown here.
        /// </summary>
        public bool EndDelete(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Unlike the record operations above, the return value is a string rather than a flag, so
        /// slot 0 of the reply carries text instead of a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/Load", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Load(string strClassType, string strNo, out string strError) {
            // strNo is sent under the element name strNo, not strClassNo as in Add and SetClass,
            // because element names come from each method's own parameter names.
            object[] results = this.Invoke("Load", new object[] {
                        strClassType,
                        strNo});
            strError = ((string)(results[1]));
            // Casting to string accepts a null slot, so this line does not throw on a null value;
            // callers should allow for a null result.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Same two inputs as Load; the string result is only available from EndLoad.
        /// </summary>
        public System.IAsyncResult BeginLoad(string strClassType, string strNo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Load", new object[] {
                        strClassType,
                        strNo}, callback, asyncState);
        }
        
        /// <summary>
        /// Slot 0 is the returned text and slot 1 the error text, as in Load.
        /// </summary>
        public string EndLoad(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// ClassAdd, ClassEdit, ClassSetParent and ClassDelete share this exact signature; only the
        /// operation name in the attribute and in the Invoke call tells them apart, so both places
        /// must be changed together.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/ClassAdd", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ClassAdd(string strClassType, string strXml, out string strError) {
            // Two inputs in signature order, strClassType then strXml.
            object[] results = this.Invoke("ClassAdd", new object[] {
                        strClassType,
                        strXml});
            // Reply layout {bool, string}, read out parameter first, then the flag.
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginClassAdd(string strClassType, string strXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ClassAdd", new object[] {
                        strClassType,
                        strXml}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginClassAdd request and unpacks the same two slots as ClassAdd.
        /// </summary>
        public bool EndClassAdd(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Identical parameter list to ClassAdd; the action string and wrapper element are the only
        /// differences on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/ClassEdit", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ClassEdit(string strClassType, string strXml, out string strError) {
            // The operation name here must match both this method's name and the name inside the
            // attribute's action string.
            object[] results = this.Invoke("ClassEdit", new object[] {
                        strClassType,
                        strXml});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginClassEdit(string strClassType, string strXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ClassEdit", new object[] {
                        strClassType,
                        strXml}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginClassEdit request; blocks if it is still running.
        /// </summary>
        public bool EndClassEdit(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Same two-input, one-out shape as the other class operations, sent under its own action
        /// string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/ClassSetParent", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ClassSetParent(string strClassType, string strXml, out string strError) {
            // Packs strClassType and strXml in the order the wrapped request expects.
            object[] results = this.Invoke("ClassSetParent", new object[] {
                        strClassType,
                        strXml});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginClassSetParent(string strClassType, string strXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ClassSetParent", new object[] {
                        strClassType,
                        strXml}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the {bool, string} reply of a BeginClassSetParent request.
        /// </summary>
        public bool EndClassSetParent(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Last of the four class operations sharing one signature; it differs from them only in
        /// the operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/ClassDelete", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ClassDelete(string strClassType, string strXml, out string strError) {
            // Two entries in signature order; the out parameter comes back in slot 1 of the reply.
            object[] results = this.Invoke("ClassDelete", new object[] {
                        strClassType,
                        strXml});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginClassDelete(string strClassType, string strXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ClassDelete", new object[] {
                        strClassType,
                        strXml}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes a BeginClassDelete request and throws any fault it produced.
        /// </summary>
        public bool EndClassDelete(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Returns a DataSet deserialized from the reply. nTime is a decimal, which is written as
        /// an XML decimal value, so its digits are carried exactly rather than as a binary
        /// floating-point number.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/GetUpdate", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUpdate(string strClassType, string strTableType, decimal nTime, out string strError) {
            // Three inputs in order strClassType, strTableType, nTime; nTime is boxed into the
            // object array.
            object[] results = this.Invoke("GetUpdate", new object[] {
                        strClassType,
                        strTableType,
                        nTime});
            strError = ((string)(results[1]));
            // A reference cast: a null slot becomes a null DataSet, so callers should check before
            // reading its tables.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Same three inputs as GetUpdate; the DataSet is only available from EndGetUpdate.
        /// </summary>
        public System.IAsyncResult BeginGetUpdate(string strClassType, string strTableType, decimal nTime, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUpdate", new object[] {
                        strClassType,
                        strTableType,
                        nTime}, callback, asyncState);
        }
        
        /// <summary>
        /// Slot 0 is the DataSet and slot 1 the error text, as in GetUpdate.
        /// </summary>
        public System.Data.DataSet EndGetUpdate(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Two-input operation with the common {bool, string} reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/Update", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Update(string strClassType, string strXml, out string strError) {
            // strClassType then strXml, in signature order.
            object[] results = this.Invoke("Update", new object[] {
                        strClassType,
                        strXml});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdate(string strClassType, string strXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Update", new object[] {
                        strClassType,
                        strXml}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginUpdate request and unpacks its two slots.
        /// </summary>
        public bool EndUpdate(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Single-input operation whose return value is an array of decimals.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/GetUpdateTime", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal[] GetUpdateTime(string strClassType, out string strError) {
            // Even a single input has to go into an array, because Invoke always takes object[].
            object[] results = this.Invoke("GetUpdateTime", new object[] {
                        strClassType});
            strError = ((string)(results[1]));
            // The cast to decimal[] is a reference cast, so a null slot gives a null array and the
            // caller must check before indexing; a zero-length array is also possible.
            return ((decimal[])(results[0]));
        }
        
        /// <summary>
        /// One input, plus the usual callback and state arguments.
        /// </summary>
        public System.IAsyncResult BeginGetUpdateTime(string strClassType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUpdateTime", new object[] {
                        strClassType}, callback, asyncState);
        }
        
        /// <summary>
        /// Slot 0 is the decimal array and slot 1 the error text.
        /// </summary>
        public decimal[] EndGetUpdateTime(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((decimal[])(results[0]));
        }
        
        /// <summary>
        /// Three string inputs in order operator number, user and password; ChangeUser below uses
        /// the same signature and order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/AddUser", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddUser(string strOperatorNo, string strUsr, string strPwd, out string strError) {
            // Array order must match the signature, or the user and password values would be sent
            // under each other's element names.
            object[] results = this.Invoke("AddUser", new object[] {
                        strOperatorNo,
                        strUsr,
                        strPwd});
            // Same {bool, string} reply layout as the record operations.
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginAddUser(string strOperatorNo, string strUsr, string strPwd, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddUser", new object[] {
                        strOperatorNo,
                        strUsr,
                        strPwd}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes a BeginAddUser request; a fault raised during it is thrown here.
        /// </summary>
        public bool EndAddUser(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Same parameter list and order as AddUser, sent under a different action string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/ChangeUser", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ChangeUser(string strOperatorNo, string strUsr, string strPwd, out string strError) {
            // strOperatorNo, strUsr, strPwd, in that order.
            object[] results = this.Invoke("ChangeUser", new object[] {
                        strOperatorNo,
                        strUsr,
                        strPwd});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginChangeUser(string strOperatorNo, string strUsr, string strPwd, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ChangeUser", new object[] {
                        strOperatorNo,
                        strUsr,
                        strPwd}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginChangeUser request and unpacks its two slots.
        /// </summary>
        public bool EndChangeUser(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Takes only the user name, so the request element has a single child.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/DeleteUser", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteUser(string strUsr, out string strError) {
            // A one-entry array holding strUsr.
            object[] results = this.Invoke("DeleteUser", new object[] {
                        strUsr});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteUser(string strUsr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteUser", new object[] {
                        strUsr}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the {bool, string} reply of a BeginDeleteUser request.
        /// </summary>
        public bool EndDeleteUser(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Two inputs, branch number then password, with the common {bool, string} reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/AddBranch", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddBranch(string strBranchNo, string strPwd, out string strError) {
            // strBranchNo first, then strPwd, as in the signature.
            object[] results = this.Invoke("AddBranch", new object[] {
                        strBranchNo,
                        strPwd});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginAddBranch(string strBranchNo, string strPwd, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddBranch", new object[] {
                        strBranchNo,
                        strPwd}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginAddBranch request.
        /// </summary>
        public bool EndAddBranch(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Only the branch number is sent, as the single child of the request element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/DeleteBranch", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteBranch(string strBranchNo, out string strError) {
            // A one-entry array holding strBranchNo.
            object[] results = this.Invoke("DeleteBranch", new object[] {
                        strBranchNo});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteBranch(string strBranchNo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteBranch", new object[] {
                        strBranchNo}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes a BeginDeleteBranch request and unpacks its two slots.
        /// </summary>
        public bool EndDeleteBranch(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Has four out parameters, so the reply array holds five slots: the return value first,
        /// then newMaxTime, nCount, data and strError in declaration order. data is handed back as
        /// an XmlNode, not mapped to a typed object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/GetFoundUploadData", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetFoundUploadData(string strFoundName, decimal time, out decimal newMaxTime, out int nCount, out System.Xml.XmlNode data, out string strError) {
            // Only strFoundName and time are sent; the four out values arrive in the reply.
            object[] results = this.Invoke("GetFoundUploadData", new object[] {
                        strFoundName,
                        time});
            // Worked layout: a reply {true, 12.5m, 3, node, null} gives newMaxTime 12.5, nCount 3,
            // data node and strError null. The decimal and int casts are unboxing conversions, so
            // each of these slots must hold exactly that boxed type.
            newMaxTime = ((decimal)(results[1]));
            nCount = ((int)(results[2]));
            data = ((System.Xml.XmlNode)(results[3]));
            strError = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Sends the same two inputs as GetFoundUploadData; the outs are read only in
        /// EndGetFoundUploadData.
        /// </summary>
        public System.IAsyncResult BeginGetFoundUploadData(string strFoundName, decimal time, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFoundUploadData", new object[] {
                        strFoundName,
                        time}, callback, asyncState);
        }
        
        /// <summary>
        /// Uses the same five-slot layout as the synchronous method, so both must be changed
        /// together if an out parameter is added or reordered.
        /// </summary>
        public bool EndGetFoundUploadData(System.IAsyncResult asyncResult, out decimal newMaxTime, out int nCount, out System.Xml.XmlNode data, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            newMaxTime = ((decimal)(results[1]));
            nCount = ((int)(results[2]));
            data = ((System.Xml.XmlNode)(results[3]));
            strError = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Here time is an out parameter declared before strError, so strError moves to slot 2 of
        /// the reply instead of the slot 1 used by operations with a single out parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/GetFoundUploadLastTime", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetFoundUploadLastTime(string strFoundName, out decimal time, out string strError) {
            object[] results = this.Invoke("GetFoundUploadLastTime", new object[] {
                        strFoundName});
            // Slot 1 is unboxed to decimal, so it must hold a boxed decimal value.
            time = ((decimal)(results[1]));
            strError = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Only the found name is sent; time comes back through EndGetFoundUploadLastTime.
        /// </summary>
        public System.IAsyncResult BeginGetFoundUploadLastTime(string strFoundName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFoundUploadLastTime", new object[] {
                        strFoundName}, callback, asyncState);
        }
        
        /// <summary>
        /// Same three-slot layout: flag in 0, time in 1, error text in 2.
        /// </summary>
        public bool EndGetFoundUploadLastTime(System.IAsyncResult asyncResult, out decimal time, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            time = ((decimal)(results[1]));
            strError = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// time is an input here rather than an output, so the reply returns to the two-slot {bool,
        /// string} layout.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/SetFoundUploadLastTime", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetFoundUploadLastTime(string strFoundName, decimal time, out string strError) {
            // strFoundName then time, with time boxed as a decimal.
            object[] results = this.Invoke("SetFoundUploadLastTime", new object[] {
                        strFoundName,
                        time});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginSetFoundUploadLastTime(string strFoundName, decimal time, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetFoundUploadLastTime", new object[] {
                        strFoundName,
                        time}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginSetFoundUploadLastTime request and reads its two slots.
        /// </summary>
        public bool EndSetFoundUploadLastTime(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Sends an XmlElement rather than XML text: the serializer writes the element as markup
        /// inside the xml child of the request, instead of escaping it as a string the way the
        /// strXml operations do.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/PostSave", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PostSave(System.Xml.XmlElement xml, out string strError) {
            // A one-entry array holding the element.
            object[] results = this.Invoke("PostSave", new object[] {
                        xml});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginPostSave(System.Xml.XmlElement xml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PostSave", new object[] {
                        xml}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes a BeginPostSave request; a fault raised during it is thrown here.
        /// </summary>
        public bool EndPostSave(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Single string input whose wire element is named no, after the parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/PostDelete", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PostDelete(string no, out string strError) {
            // A one-entry array holding no.
            object[] results = this.Invoke("PostDelete", new object[] {
                        no});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginPostDelete(string no, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PostDelete", new object[] {
                        no}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the {bool, string} reply of a BeginPostDelete request.
        /// </summary>
        public bool EndPostDelete(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
