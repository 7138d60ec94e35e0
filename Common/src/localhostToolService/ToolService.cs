/*
 * Client-side SOAP proxy for a tool service, in which each web method has a blocking call and a
 * Begin/End pair for the asynchronous pattern. Every variant passes its arguments as an object
 * array, in parameter order, to the base protocol's Invoke or BeginInvoke. That sends a
 * document/literal wrapped request and returns the response parts as an object array. Element 0 is
 * the return value and element 1, when present, is the strError out value, and each method casts
 * them back to its declared types. An End method must get the IAsyncResult returned by its own
 * Begin method.
 */
namespace Common.localhostToolService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    /// <summary>
    /// Every operation below binds through the ToolServiceSoap binding and its namespace, and
    /// DebuggerStepThrough makes the debugger step over these methods.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ToolServiceSoap", Namespace="http://www.ERPWebService.com/Service/")]
    public class ToolService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Only a default endpoint; set Url on the instance before calling to reach another server.
        /// </summary>
        public ToolService() {
            this.Url = "http://localhost/ERPWebService/ToolService.asmx";
        }
        
        /// <summary>
        /// The name string given to Invoke must match this C# method's name, because the base class
        /// finds the SOAP action, namespaces and wrapped literal style by looking up that method.
        /// Renaming one without the other breaks the call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/LoadList", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet LoadList(string strListName, string[] strConditions, out string strError) {
            // Values must follow the method's parameter order, because they are matched to the
            // request's child elements by position.
            object[] results = this.Invoke("LoadList", new object[] {
                        strListName,
                        strConditions});
            // The out value is read from results[1] before the return value is cast, so strError
            // is already set if the DataSet cast throws.
            strError = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts the same LoadList request without blocking, and passes callback and asyncState
        /// through to the IAsyncResult unchanged.
        /// </summary>
        public System.IAsyncResult BeginLoadList(string strListName, string[] strConditions, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LoadList", new object[] {
                        strListName,
                        strConditions}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the request started by BeginLoadList finishes, then unpacks it the same way
        /// LoadList does. A fault raised by the server is thrown here, not in the Begin call.
        /// </summary>
        public System.Data.DataSet EndLoadList(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Same wrapped literal shape as LoadList, but the reply holds one string instead of a
        /// DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/QueryString", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string QueryString(string strListName, string[] strParam, out string strError) {
            // strParam is sent as a single array element after strListName, and the order of its
            // entries is kept.
            object[] results = this.Invoke("QueryString", new object[] {
                        strListName,
                        strParam});
            strError = ((string)(results[1]));
            return ((string)(results[0]));
        }

        /// <summary>
        /// Needs EndQueryString with the returned IAsyncResult to get the string and the error
        /// text.
        /// </summary>
        public System.IAsyncResult BeginQueryString(string strListName, string[] strParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryString", new object[] {
                        strListName,
                        strParam}, callback, asyncState);
        }
        
        /// <summary>
        /// Unpacks the reply in the same order as QueryString: the value at index 0, the error at
        /// index 1.
        /// </summary>
        public string EndQueryString(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Returns one decimal for the named query and its parameters.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/QueryDecimal", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal QueryDecimal(string strListName, string[] strParam, out string strError) {
            object[] results = this.Invoke("QueryDecimal", new object[] {
                        strListName,
                        strParam});
            strError = ((string)(results[1]));
            // The cast unboxes, so results[0] must be a boxed decimal; a value of any other type
            // makes it throw InvalidCastException.
            return ((decimal)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start of QueryDecimal with the same two arguments ahead of callback and
        /// asyncState.
        /// </summary>
        public System.IAsyncResult BeginQueryDecimal(string strListName, string[] strParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryDecimal", new object[] {
                        strListName,
                        strParam}, callback, asyncState);
        }
        
        /// <summary>
        /// Unboxes the completed reply exactly as the blocking QueryDecimal does.
        /// </summary>
        public decimal EndQueryDecimal(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <summary>
        /// Integer counterpart of QueryDecimal, taking the same name and parameter array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/QueryInt32", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int QueryInt32(string strListName, string[] strParam, out string strError) {
            object[] results = this.Invoke("QueryInt32", new object[] {
                        strListName,
                        strParam});
            strError = ((string)(results[1]));
            // Unboxed to int, so the reply must deserialize as a 32-bit integer.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The Begin form has no out parameter; the error text only becomes available from
        /// EndQueryInt32.
        /// </summary>
        public System.IAsyncResult BeginQueryInt32(string strListName, string[] strParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryInt32", new object[] {
                        strListName,
                        strParam}, callback, asyncState);
        }
        
        public int EndQueryInt32(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Takes no arguments and gives no error text, so the reply has only results[0] and there
        /// is no results[1] to read.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/GetQueryList", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetQueryList() {
            // An empty array sends an empty request wrapper for this parameterless operation.
            object[] results = this.Invoke("GetQueryList", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Only callback and asyncState are needed because the operation has no inputs.
        /// </summary>
        public System.IAsyncResult BeginGetQueryList(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetQueryList", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// With no out parameter, End returns just the string.
        /// </summary>
        public string EndGetQueryList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Gets a DataSet for strName; that single argument is the only child of the request
        /// wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/GetQuerySchema", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetQuerySchema(string strName, out string strError) {
            // A one-element array, since the only parameter besides the out value is strName.
            object[] results = this.Invoke("GetQuerySchema", new object[] {
                        strName});
            strError = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form for GetQuerySchema; strError is filled only by EndGetQuerySchema.
        /// </summary>
        public System.IAsyncResult BeginGetQuerySchema(string strName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetQuerySchema", new object[] {
                        strName}, callback, asyncState);
        }
        
        /// <summary>
        /// Unpacks the schema DataSet and error text from the completed asynchronous call.
        /// </summary>
        public System.Data.DataSet EndGetQuerySchema(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Sends strSql as a text element and returns the server's result as a DataSet, with any
        /// error text in strError.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/ExcuteSqlQuery", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ExcuteSqlQuery(string strSql, out string strError) {
            // The name string keeps the spelling of the method, which Invoke needs to find its
            // metadata.
            object[] results = this.Invoke("ExcuteSqlQuery", new object[] {
                        strSql});
            strError = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts ExcuteSqlQuery without waiting; the SQL text is the only request value.
        /// </summary>
        public System.IAsyncResult BeginExcuteSqlQuery(string strSql, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ExcuteSqlQuery", new object[] {
                        strSql}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the DataSet of the finished call; any server fault is thrown here.
        /// </summary>
        public System.Data.DataSet EndExcuteSqlQuery(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// strXml goes out as a plain string element, so its markup is escaped as text and not
        /// embedded as XML nodes; the bool reports the save.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/SaveToTable", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveToTable(string strTableName, string strXml, out string strError) {
            // Table name first, then the XML text, in parameter order.
            object[] results = this.Invoke("SaveToTable", new object[] {
                        strTableName,
                        strXml});
            strError = ((string)(results[1]));
            // Unboxed to bool after strError has already been copied out.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of SaveToTable with the same two strings.
        /// </summary>
        public System.IAsyncResult BeginSaveToTable(string strTableName, string strXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveToTable", new object[] {
                        strTableName,
                        strXml}, callback, asyncState);
        }
        
        /// <summary>
        /// Gives the bool and error text from the finished SaveToTable call.
        /// </summary>
        public bool EndSaveToTable(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Sends a whole DataSet as one request element, so the request grows with the tables and
        /// rows it holds.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/UploadTable", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadTable(string strName, System.Data.DataSet ds, out string strError) {
            // The DataSet object goes into the array as it is, and the serializer writes it when
            // the request is built.
            object[] results = this.Invoke("UploadTable", new object[] {
                        strName,
                        ds});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// BeginUploadTable passes the same DataSet reference, so changing it before the request
        /// has been written may change what is sent.
        /// </summary>
        public System.IAsyncResult BeginUploadTable(string strName, System.Data.DataSet ds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UploadTable", new object[] {
                        strName,
                        ds}, callback, asyncState);
        }
        
        /// <summary>
        /// Gives the bool and error text of the finished upload.
        /// </summary>
        public bool EndUploadTable(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Gets a file's content, chosen by a directory type and a file name, as a string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/LoadClientXmlFileContent", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string LoadClientXmlFileContent(string strDirType, string strFileName, out string strError) {
            // strDirType goes first and strFileName second, matching the parameter list.
            object[] results = this.Invoke("LoadClientXmlFileContent", new object[] {
                        strDirType,
                        strFileName});
            strError = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start; the content comes back through EndLoadClientXmlFileContent.
        /// </summary>
        public System.IAsyncResult BeginLoadClientXmlFileContent(string strDirType, string strFileName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LoadClientXmlFileContent", new object[] {
                        strDirType,
                        strFileName}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the file content string with the error text from results[1].
        /// </summary>
        public string EndLoadClientXmlFileContent(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The return attribute marks the byte array as base64Binary, so the file bytes travel as
        /// base64 text and are decoded back into results[0].
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/LoadClientPicFileContent", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] LoadClientPicFileContent(string strFileName, out string strError) {
            // Only the file name is sent; no directory type is passed for this operation.
            object[] results = this.Invoke("LoadClientPicFileContent", new object[] {
                        strFileName});
            // Error text is read first, then the decoded bytes are cast to byte[].
            strError = ((string)(results[1]));
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// Begin form for the byte download; the bytes come only from EndLoadClientPicFileContent.
        /// </summary>
        public System.IAsyncResult BeginLoadClientPicFileContent(string strFileName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LoadClientPicFileContent", new object[] {
                        strFileName}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the base64-decoded bytes of the finished call.
        /// </summary>
        public byte[] EndLoadClientPicFileContent(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// Gets content for the given FileType as a string, with error text in strError.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/LoadSvrXmlFuncFileContent", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string LoadSvrXmlFuncFileContent(string FileType, out string strError) {
            // FileType is the single request value.
            object[] results = this.Invoke("LoadSvrXmlFuncFileContent", new object[] {
                        FileType});
            strError = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start of LoadSvrXmlFuncFileContent.
        /// </summary>
        public System.IAsyncResult BeginLoadSvrXmlFuncFileContent(string FileType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LoadSvrXmlFuncFileContent", new object[] {
                        FileType}, callback, asyncState);
        }
        
        /// <summary>
        /// Unpacks the content string and error text of the completed call.
        /// </summary>
        public string EndLoadSvrXmlFuncFileContent(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Sends FileType and the full new content as two string elements; the bool reports whether
        /// the server accepted the save.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ERPWebService.com/Service/SaveSvrXmlFuncFileContent", RequestNamespace="http://www.ERPWebService.com/Service/", ResponseNamespace="http://www.ERPWebService.com/Service/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveSvrXmlFuncFileContent(string FileType, string strFileContent, out string strError) {
            // FileType must come before strFileContent, as in the parameter list.
            object[] results = this.Invoke("SaveSvrXmlFuncFileContent", new object[] {
                        FileType,
                        strFileContent});
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Same two strings, sent without blocking.
        /// </summary>
        public System.IAsyncResult BeginSaveSvrXmlFuncFileContent(string FileType, string strFileContent, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveSvrXmlFuncFileContent", new object[] {
                        FileType,
                        strFileContent}, callback, asyncState);
        }
        
        /// <summary>
        /// Gives the save result and error text once the asynchronous call is done.
        /// </summary>
        public bool EndSaveSvrXmlFuncFileContent(System.IAsyncResult asyncResult, out string strError) {
            object[] results = this.EndInvoke(asyncResult);
            strError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
