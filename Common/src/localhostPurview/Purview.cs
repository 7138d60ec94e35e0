/*
 * Client for the Purview SOAP service. Each public method puts its arguments into an object array
 * in parameter order and passes it to SoapHttpClientProtocol.Invoke or BeginInvoke under the
 * operation's name. It then reads the reply array by position. Every operation has a synchronous
 * form and a Begin/End pair, and the End method must get the IAsyncResult that its Begin returned;
 * only then are the result and strError filled. The operations save or read data keyed by strType,
 * strName and strUserNo as XML strings or DataSets. Four SavePost…Credence calls post an
 * XmlElement under a number. All calls share the instance's Url and connection settings.
 */
namespace Common.localhostPurview {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these wrappers, and DesignerCategory "code"
    /// opens the class in code view rather than a designer. The binding Namespace is the XML
    /// namespace that the request and response elements are written in.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PurviewSoap", Namespace="http://www.ERPWebService.com/Service/")]
    public class Purview : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Sets the default endpoint. To reach another server, assign Url after construction and
        /// before the first call, because every Invoke reads it.
        /// </summary>
        public Purview() {
            this.Url = "http://localhost/ERPWebService/Purview.asmx";
        }
        
        /// <summary>
        /// The first attribute argument is sent as the SOAPAction header. Wrapped with Literal
        /// means the parameters travel as child elements of one element named after the operation,
        /// so renaming strType or strXml changes the element names the service receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/SaveNameCredence", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveNameCredence(string strType, string strXml, out string strError) {
            // Invoke looks up this method's SOAP settings by the name string, so the string must
            // equal the method name, and the array must follow the parameter order. A SOAP fault
            // from the service surfaces as a SoapException, not as a false result.
            object[] results = this.Invoke("SaveNameCredence", new object[] {
                        strType,
                        strXml});
            // The reply array holds the return value first and then the out parameters in
            // declaration order, so strError is at index 1. Unboxing index 0 to bool throws if the
            // reply carried no value.
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Starts the same call without blocking. BeginInvoke reuses the SOAP settings of the
        /// synchronous SaveNameCredence, found by name, so that method and its attribute must stay.
        /// callback runs when the reply arrives, and asyncState comes back through the
        /// IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginSaveNameCredence(string strType, string strXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveNameCredence", new object[] {
                        strType,
                        strXml}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call started by BeginSaveNameCredence finishes and rethrows any error
        /// it hit. It unpacks the reply exactly like the synchronous form. Call it once for each
        /// Begin.
        /// </summary>
        public bool EndSaveNameCredence(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/GetNameCredence", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetNameCredence(string strType, string strName, out string strError) {
            // Same layout as SaveNameCredence, but results[0] is a string, and casting a missing
            // value gives null instead of throwing.
            object[] results = this.Invoke("GetNameCredence", new object[] {
                        strType,
                        strName});
            strError = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetNameCredence(string strType, string strName, System.AsyncCallback callback, object asyncState) {
            // Relies on the synchronous GetNameCredence for its SOAP settings, as
            // BeginSaveNameCredence does.
            return this.BeginInvoke("GetNameCredence", new object[] {
                        strType,
                        strName}, callback, asyncState);
        }
        
        public string EndGetNameCredence(System.IAsyncResult asyncResult, out string strError) {
            // Call it only with the IAsyncResult from BeginGetNameCredence; any other call's
            // result does not fit these casts.
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/GetNameUserCredence", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetNameUserCredence(string strType, string strName, string strUserNo, out string strError) {
            // The three arguments become three child elements in this order. results[0] is a
            // DataSet rebuilt from the schema and rows in the reply.
            object[] results = this.Invoke("GetNameUserCredence", new object[] {
                        strType,
                        strName,
                        strUserNo});
            strError = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetNameUserCredence(string strType, string strName, string strUserNo, System.AsyncCallback callback, object asyncState) {
            // The argument order here must stay the same as in GetNameUserCredence, because both
            // calls share one operation description.
            return this.BeginInvoke("GetNameUserCredence", new object[] {
                        strType,
                        strName,
                        strUserNo}, callback, asyncState);
        }
        
        public System.Data.DataSet EndGetNameUserCredence(System.IAsyncResult asyncResult, out string strError) {
            // The returned DataSet is built when EndInvoke reads the reply, so it is complete once
            // this returns.
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/GetNameCredenceList", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetNameCredenceList(string strType, string strUserNo, out string strError) {
            // strUserNo comes second here, while in GetNameUserCredence it comes third; each array
            // follows its own method's signature.
            object[] results = this.Invoke("GetNameCredenceList", new object[] {
                        strType,
                        strUserNo});
            strError = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetNameCredenceList(string strType, string strUserNo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetNameCredenceList", new object[] {
                        strType,
                        strUserNo}, callback, asyncState);
        }
        
        public System.Data.DataSet EndGetNameCredenceList(System.IAsyncResult asyncResult, out string strError) {
            // Unpacks the reply the same way as GetNameCredenceList.
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/SavePostProofCredence", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavePostProofCredence(string no, System.Xml.XmlElement xml, out string strError) {
            // xml is an XmlElement, so it is embedded in the request as literal XML. The string
            // XML of SaveNameCredence is escaped as text instead.
            object[] results = this.Invoke("SavePostProofCredence", new object[] {
                        no,
                        xml});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginSavePostProofCredence(string no, System.Xml.XmlElement xml, System.AsyncCallback callback, object asyncState) {
            // Passes the XmlElement by reference, and it is serialized only when the request is
            // written, so it should not be changed until the call completes.
            return this.BeginInvoke("SavePostProofCredence", new object[] {
                        no,
                        xml}, callback, asyncState);
        }
        
        public bool EndSavePostProofCredence(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/SavePostFoundCredence", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavePostFoundCredence(string no, System.Xml.XmlElement xml, out string strError) {
            // Same contract as SavePostProofCredence; only the operation name and SOAPAction
            // differ.
            object[] results = this.Invoke("SavePostFoundCredence", new object[] {
                        no,
                        xml});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginSavePostFoundCredence(string no, System.Xml.XmlElement xml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SavePostFoundCredence", new object[] {
                        no,
                        xml}, callback, asyncState);
        }
        
        public bool EndSavePostFoundCredence(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/SavePostReportCredence", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavePostReportCredence(string no, System.Xml.XmlElement xml, out string strError) {
            // Same contract as SavePostProofCredence, under the SavePostReportCredence operation.
            object[] results = this.Invoke("SavePostReportCredence", new object[] {
                        no,
                        xml});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginSavePostReportCredence(string no, System.Xml.XmlElement xml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SavePostReportCredence", new object[] {
                        no,
                        xml}, callback, asyncState);
        }
        
        public bool EndSavePostReportCredence(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/SavePostQueryCredence", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavePostQueryCredence(string no, System.Xml.XmlElement xml, out string strError) {
            // Same contract as SavePostProofCredence, under the SavePostQueryCredence operation.
            object[] results = this.Invoke("SavePostQueryCredence", new object[] {
                        no,
                        xml});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginSavePostQueryCredence(string no, System.Xml.XmlElement xml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SavePostQueryCredence", new object[] {
                        no,
                        xml}, callback, asyncState);
        }
        
        public bool EndSavePostQueryCredence(System.IAsyncResult asyncResult, out string strError) {
            // Unpacks the reply like the other boolean saves: the result at index 0 and strError
            // at index 1.
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
