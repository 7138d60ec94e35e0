/*
 * Wraps a SOAP service whose operations mostly exchange XML strings. Write operations send one XML
 * payload and receive a bool plus error text, load operations send a number string and receive XML
 * plus error text, and listing operations return a DataSet. Each operation appears as a blocking
 * call and as a Begin/End pair, and all three forms read the same reply layout: element 0 is the
 * return value, and later elements are the out values in declared order. Nothing is kept between
 * calls except the inherited Url and transport settings, so each call stands alone on the client
 * side.
 */
namespace Common.localhostOrder {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    
    
    /// <summary>
    /// The binding name and namespace identify the OrderSoap port in the service description, and
    /// every SOAP action below is formed under the same namespace.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="OrderSoap", Namespace="http://www.ERPWebService.com/Service/")]
    public class Order : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Default endpoint. Assign Url before the first call to reach a different host, since each
        /// operation uses the Url current when it is sent.
        /// </summary>
        public Order() {
            this.Url = "http://localhost/ERPWebService/Order.asmx";
        }
        
        /// <summary>
        /// Document/literal wrapped: the request is an element named Save in the service namespace
        /// with one child per argument, and the action URI must equal the one the service
        /// publishes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/Save", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Save(string strXml, out string strError) {
            // The XML goes out as a single string argument, so it is escaped as text inside the
            // SOAP body rather than embedded as markup. The reply puts the bool at index 0 and the
            // error text at index 1.
            object[] results = this.Invoke("Save", new object[] {
                        strXml});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form of Save. The results and any fault come back only through EndSave,
        /// using this IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginSave(string strXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Save", new object[] {
                        strXml}, callback, asyncState);
        }
        
        public bool EndSave(System.IAsyncResult asyncResult, out string strError) {
            // Reads the same two slots as Save. If the two mappings drifted apart, the
            // asynchronous path would try to cast the error text to bool and throw.
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/New", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool New(string strXml, out string strError) {
            // Same shape as Save: one XML string in, a bool and error text out, and no other data
            // returned.
            object[] results = this.Invoke("New", new object[] {
                        strXml});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginNew(string strXml, System.AsyncCallback callback, object asyncState) {
            // Builds the same one-entry array as New, so both forms send an identical request.
            return this.BeginInvoke("New", new object[] {
                        strXml}, callback, asyncState);
        }
        
        public bool EndNew(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/NewSettleProof", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool NewSettleProof(string strXml, out string strError) {
            // Same one-string request and bool-plus-error reply as New; only the operation name
            // and action URI differ.
            object[] results = this.Invoke("NewSettleProof", new object[] {
                        strXml});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginNewSettleProof(string strXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("NewSettleProof", new object[] {
                        strXml}, callback, asyncState);
        }
        
        public bool EndNewSettleProof(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/Delete", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Delete(string strXml, out string strError) {
            // Also sends a whole XML string rather than a separate key. The reply reports the
            // outcome at index 0 and the reason at index 1.
            object[] results = this.Invoke("Delete", new object[] {
                        strXml});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginDelete(string strXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Delete", new object[] {
                        strXml}, callback, asyncState);
        }
        
        public bool EndDelete(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/Load", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Load(string strNo, out string strXmlRet, out string strError) {
            // Sends a number string and reads three slots: the bool at 0, the returned XML at 1
            // and the error text at 2. strXmlRet is assigned whatever the service sent regardless
            // of the bool, and a missing value arrives as null, so check the bool before using it.
            object[] results = this.Invoke("Load", new object[] {
                        strNo});
            strXmlRet = ((string)(results[1]));
            strError = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The Begin form sends only strNo. The XML and the error text are not available until
        /// EndLoad.
        /// </summary>
        public System.IAsyncResult BeginLoad(string strNo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Load", new object[] {
                        strNo}, callback, asyncState);
        }
        
        public bool EndLoad(System.IAsyncResult asyncResult, out string strXmlRet, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            // Index 1 holds the XML and index 2 the error, matching Load. Keep both mappings in
            // step if the out parameters change.
            strXmlRet = ((string)(results[1]));
            strError = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/LoadHeader", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool LoadHeader(string strNo, out string strXmlRet, out string strError) {
            // Uses the same request and the same three-slot reply as Load, aimed at the LoadHeader
            // operation.
            object[] results = this.Invoke("LoadHeader", new object[] {
                        strNo});
            strXmlRet = ((string)(results[1]));
            strError = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginLoadHeader(string strNo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LoadHeader", new object[] {
                        strNo}, callback, asyncState);
        }
        
        /// <summary>
        /// Mirrors the LoadHeader mapping: XML at 1, error at 2, bool at 0.
        /// </summary>
        public bool EndLoadHeader(System.IAsyncResult asyncResult, out string strXmlRet, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strXmlRet = ((string)(results[1]));
            strError = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/Dir", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet Dir(string strQueryXml, int nMaxSize, out int nTotalCount, out string strError) {
            // Sends the query XML and nMaxSize, in that order. The reply holds the DataSet at 0,
            // the total count at 1 and the error text at 2. nTotalCount comes from its own slot
            // and is not computed from the DataSet rows here, and unboxing it as int requires the
            // reply to carry an int in that slot.
            object[] results = this.Invoke("Dir", new object[] {
                        strQueryXml,
                        nMaxSize});
            nTotalCount = ((int)(results[1]));
            strError = ((string)(results[2]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginDir(string strQueryXml, int nMaxSize, System.AsyncCallback callback, object asyncState) {
            // Argument order must match Dir: the query XML first, then nMaxSize.
            return this.BeginInvoke("Dir", new object[] {
                        strQueryXml,
                        nMaxSize}, callback, asyncState);
        }
        
        public System.Data.DataSet EndDir(System.IAsyncResult asyncResult, out int nTotalCount, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            // Same three-slot layout as Dir, with the count at 1 and the error at 2.
            nTotalCount = ((int)(results[1]));
            strError = ((string)(results[2]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/Audit", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Audit(string strXml, out string strError) {
            // Sends one XML string and reads the bool at 0 and the error text at 1, the layout
            // shared by Save, New and Delete.
            object[] results = this.Invoke("Audit", new object[] {
                        strXml});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginAudit(string strXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Audit", new object[] {
                        strXml}, callback, asyncState);
        }
        
        public bool EndAudit(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/Red", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Red(string strXml, out string strError) {
            // Same XML-in, bool-and-error-out shape as Audit; only the operation name differs.
            object[] results = this.Invoke("Red", new object[] {
                        strXml});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginRed(string strXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Red", new object[] {
                        strXml}, callback, asyncState);
        }
        
        public bool EndRed(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/SaveRetailProof", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveRetailProof(string strXml, out string strError) {
            // One XML string in, the bool at 0 and the error at 1, like the other write
            // operations.
            object[] results = this.Invoke("SaveRetailProof", new object[] {
                        strXml});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginSaveRetailProof(string strXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveRetailProof", new object[] {
                        strXml}, callback, asyncState);
        }
        
        public bool EndSaveRetailProof(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/LoadRetailProof", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool LoadRetailProof(string strNo, out string strXmlRet, out string strError) {
            // Sends a number string and reads three slots like Load: the bool at 0, the XML at 1
            // and the error at 2.
            object[] results = this.Invoke("LoadRetailProof", new object[] {
                        strNo});
            strXmlRet = ((string)(results[1]));
            strError = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginLoadRetailProof(string strNo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LoadRetailProof", new object[] {
                        strNo}, callback, asyncState);
        }
        
        public bool EndLoadRetailProof(System.IAsyncResult asyncResult, out string strXmlRet, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            // Mapping matches LoadRetailProof, so both forms hand back the XML and error in the
            // same out parameters.
            strXmlRet = ((string)(results[1]));
            strError = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/UpLoad", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpLoad(string strXml, out string strError) {
            // Sends one XML string and reads the bool at 0 and the error text at 1.
            object[] results = this.Invoke("UpLoad", new object[] {
                        strXml});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginUpLoad(string strXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpLoad", new object[] {
                        strXml}, callback, asyncState);
        }
        
        public bool EndUpLoad(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/UpLoadList", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet UpLoadList(out string strError) {
            // Takes no arguments. Unlike the bool-returning calls, the DataSet is the value at
            // index 0 and the error text sits at 1, so there is no success flag to check.
            object[] results = this.Invoke("UpLoadList", new object[0]);
            strError = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginUpLoadList(System.AsyncCallback callback, object asyncState) {
            // Sends an empty argument array, matching UpLoadList.
            return this.BeginInvoke("UpLoadList", new object[0], callback, asyncState);
        }
        
        public System.Data.DataSet EndUpLoadList(System.IAsyncResult asyncResult, out string strError) {
            // Same layout as UpLoadList: DataSet at 0, error at 1.
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/UpLoaded", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpLoaded(string strProofNo, out string strError) {
            // Sends a single number string instead of XML. The reply is the bool at 0 and the
            // error text at 1.
            object[] results = this.Invoke("UpLoaded", new object[] {
                        strProofNo});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginUpLoaded(string strProofNo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpLoaded", new object[] {
                        strProofNo}, callback, asyncState);
        }
        
        public bool EndUpLoaded(System.IAsyncResult asyncResult, out string strError) {
            // Reads the same two slots as UpLoaded, finishing the call started by BeginUpLoaded.
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
