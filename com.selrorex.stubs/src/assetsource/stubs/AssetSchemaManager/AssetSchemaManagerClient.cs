/*
 * Client-side proxy for the same SOAP contract: each operation call becomes an HTTP request to the
 * endpoint in Url, and the response is turned back into .NET values. Every operation comes in
 * three forms: a blocking method and a Begin/End pair. All of them pass the operation name and an
 * object array of arguments to the SoapHttpClientProtocol base, which reads the SoapDocumentMethod
 * attribute on the blocking method of that name to build the message. Each wrapper casts entry 0
 * of the returned array to the declared type, and void operations ignore the array.
 */
namespace com.selrorex.assetsource.stubs.AssetSchemaManager {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these wrappers. DesignerCategory code makes
    /// designers open the class as plain code rather than as a component surface.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AssetSchemaManagerSoap", Namespace="http://www.selrorex.com/types")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetTemplate))]
    public class AssetSchemaManagerClient : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public AssetSchemaManagerClient() {
            // Sets a fixed default endpoint. To reach another server, assign Url after
            // construction and before any call, because every Invoke and BeginInvoke reads it at
            // call time.
            this.Url = "http://assetserver.example/selrorex/Services/AssetSchemaManager.asmx";
        }
        
        /// <summary>
        /// The action string and namespaces here must match the server's attribute exactly, or the
        /// server cannot match the request to its operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/setIndividualConstraintTemplate2", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool setIndividualConstraintTemplate2(string libraryId, string constraintTemplate, bool validate) {
            // Invoke finds this method by the name string through reflection, serializes the array
            // in parameter order, sends it and blocks for the reply. Renaming the method without
            // updating the string breaks the lookup. A SOAP fault from the server is thrown here
            // as a SoapException.
            object[] results = this.Invoke("setIndividualConstraintTemplate2", new object[] {
                        libraryId,
                        constraintTemplate,
                        validate});
            // Entry 0 holds the return value, which is unboxed to bool; later entries would hold
            // out parameters, and this operation has none.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Starts the call without blocking and returns at once. It has no attribute of its own, so
        /// the message shape comes from setIndividualConstraintTemplate2 through the name string.
        /// The callback runs when the reply arrives, and asyncState is handed back on the
        /// IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginsetIndividualConstraintTemplate2(string libraryId, string constraintTemplate, bool validate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setIndividualConstraintTemplate2", new object[] {
                        libraryId,
                        constraintTemplate,
                        validate}, callback, asyncState);
        }
        
        /// <summary>
        /// Pass the IAsyncResult from the matching Begin call. EndInvoke waits if the reply has not
        /// yet arrived and rethrows any fault or transport error raised during the call.
        /// </summary>
        public bool EndsetIndividualConstraintTemplate2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Same shape as the method above but without validate; the two are separate operations on
        /// the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/setIndividualConstraintTemplate", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool setIndividualConstraintTemplate(string libraryId, string constraintTemplate) {
            object[] results = this.Invoke("setIndividualConstraintTemplate", new object[] {
                        libraryId,
                        constraintTemplate});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginsetIndividualConstraintTemplate(string libraryId, string constraintTemplate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setIndividualConstraintTemplate", new object[] {
                        libraryId,
                        constraintTemplate}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the result of BeginsetIndividualConstraintTemplate, not of another Begin
        /// method, since the cast assumes a bool in entry 0.
        /// </summary>
        public bool EndsetIndividualConstraintTemplate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/setDefinitionTemplate", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void setDefinitionTemplate(string libraryId, string definitionTemplate) {
            // The result array is discarded because the operation returns nothing. Invoke still
            // blocks and throws on a fault, so a normal return means the server replied without a
            // fault.
            this.Invoke("setDefinitionTemplate", new object[] {
                        libraryId,
                        definitionTemplate});
        }
        
        public System.IAsyncResult BeginsetDefinitionTemplate(string libraryId, string definitionTemplate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setDefinitionTemplate", new object[] {
                        libraryId,
                        definitionTemplate}, callback, asyncState);
        }
        
        /// <summary>
        /// Calling End is still needed for a void operation, since that is where a server fault or
        /// transport error surfaces.
        /// </summary>
        public void EndsetDefinitionTemplate(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/removeIndividualConstraintTemplates", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void removeIndividualConstraintTemplates(string libraryId) {
            // Only the library id is sent, so the argument array has one entry; unlike
            // removeIndividualConstraintTemplate, no name goes with it.
            this.Invoke("removeIndividualConstraintTemplates", new object[] {
                        libraryId});
        }
        
        public System.IAsyncResult BeginremoveIndividualConstraintTemplates(string libraryId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("removeIndividualConstraintTemplates", new object[] {
                        libraryId}, callback, asyncState);
        }
        
        public void EndremoveIndividualConstraintTemplates(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/removeIndividualConstraintTemplate", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void removeIndividualConstraintTemplate(string libraryId, string name) {
            // Arguments are sent by position, libraryId then name, so the array order must follow
            // this method's parameter list.
            this.Invoke("removeIndividualConstraintTemplate", new object[] {
                        libraryId,
                        name});
        }
        
        public System.IAsyncResult BeginremoveIndividualConstraintTemplate(string libraryId, string name, System.AsyncCallback callback, object asyncState) {
            // Uses the same positional order as the blocking form; swapping the entries would send
            // each value under the other parameter's element.
            return this.BeginInvoke("removeIndividualConstraintTemplate", new object[] {
                        libraryId,
                        name}, callback, asyncState);
        }
        
        public void EndremoveIndividualConstraintTemplate(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/removeDefinitionTemplate", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void removeDefinitionTemplate(string libraryId) {
            this.Invoke("removeDefinitionTemplate", new object[] {
                        libraryId});
        }
        
        public System.IAsyncResult BeginremoveDefinitionTemplate(string libraryId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("removeDefinitionTemplate", new object[] {
                        libraryId}, callback, asyncState);
        }
        
        public void EndremoveDefinitionTemplate(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getIndividualConstraintTemplates", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public IndividualConstraintTemplate[] getIndividualConstraintTemplates(string libraryId) {
            object[] results = this.Invoke("getIndividualConstraintTemplates", new object[] {
                        libraryId});
            // The serializer has already built an IndividualConstraintTemplate array from the
            // reply, so the cast only changes the static type.
            return ((IndividualConstraintTemplate[])(results[0]));
        }
        
        public System.IAsyncResult BegingetIndividualConstraintTemplates(string libraryId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getIndividualConstraintTemplates", new object[] {
                        libraryId}, callback, asyncState);
        }
        
        public IndividualConstraintTemplate[] EndgetIndividualConstraintTemplates(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((IndividualConstraintTemplate[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getIndividualConstraintTemplate", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public IndividualConstraintTemplate getIndividualConstraintTemplate(string libraryId, string name) {
            object[] results = this.Invoke("getIndividualConstraintTemplate", new object[] {
                        libraryId,
                        name});
            // Because the return is marked IsNullable, a nil element in the reply arrives as null
            // and passes through the cast, so callers must check for null before use.
            return ((IndividualConstraintTemplate)(results[0]));
        }
        
        public System.IAsyncResult BegingetIndividualConstraintTemplate(string libraryId, string name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getIndividualConstraintTemplate", new object[] {
                        libraryId,
                        name}, callback, asyncState);
        }
        
        public IndividualConstraintTemplate EndgetIndividualConstraintTemplate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Same null case as the blocking form: a nil reply element comes back as null.
            return ((IndividualConstraintTemplate)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getDefinitionTemplate", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AssetDefinitionTemplate getDefinitionTemplate(string libraryId) {
            object[] results = this.Invoke("getDefinitionTemplate", new object[] {
                        libraryId});
            // May be null when the server returns a nil element, per the IsNullable setting on
            // this method.
            return ((AssetDefinitionTemplate)(results[0]));
        }
        
        public System.IAsyncResult BegingetDefinitionTemplate(string libraryId, System.AsyncCallback callback, object asyncState) {
            // The asyncState object rides on the returned IAsyncResult, so the callback can tell
            // which call finished.
            return this.BeginInvoke("getDefinitionTemplate", new object[] {
                        libraryId}, callback, asyncState);
        }
        
        public AssetDefinitionTemplate EndgetDefinitionTemplate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AssetDefinitionTemplate)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getCompositeDefinitionTemplate", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CompositeConstraintTemplate getCompositeDefinitionTemplate(string libraryId) {
            object[] results = this.Invoke("getCompositeDefinitionTemplate", new object[] {
                        libraryId});
            // Null passes through this cast when the reply element is nil.
            return ((CompositeConstraintTemplate)(results[0]));
        }
        
        public System.IAsyncResult BegingetCompositeDefinitionTemplate(string libraryId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCompositeDefinitionTemplate", new object[] {
                        libraryId}, callback, asyncState);
        }
        
        public CompositeConstraintTemplate EndgetCompositeDefinitionTemplate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CompositeConstraintTemplate)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getCompositeConstraintTemplate", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CompositeConstraintTemplate getCompositeConstraintTemplate(string libraryId, string name) {
            object[] results = this.Invoke("getCompositeConstraintTemplate", new object[] {
                        libraryId,
                        name});
            // Same nullable handling as getCompositeDefinitionTemplate, with name as a second
            // argument.
            return ((CompositeConstraintTemplate)(results[0]));
        }
        
        public System.IAsyncResult BegingetCompositeConstraintTemplate(string libraryId, string name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCompositeConstraintTemplate", new object[] {
                        libraryId,
                        name}, callback, asyncState);
        }
        
        public CompositeConstraintTemplate EndgetCompositeConstraintTemplate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CompositeConstraintTemplate)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getCompleteCaptureTemplates", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public AssetConstraintTemplate[] getCompleteCaptureTemplates(string libraryId) {
            object[] results = this.Invoke("getCompleteCaptureTemplates", new object[] {
                        libraryId});
            // Each item is an instance of the concrete derived type named by xsi:type in the
            // reply, so callers test or cast each element. The array itself is null when the reply
            // marks it nil.
            return ((AssetConstraintTemplate[])(results[0]));
        }
        
        public System.IAsyncResult BegingetCompleteCaptureTemplates(string libraryId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCompleteCaptureTemplates", new object[] {
                        libraryId}, callback, asyncState);
        }
        
        public AssetConstraintTemplate[] EndgetCompleteCaptureTemplates(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Yields the same polymorphic, possibly null array as the blocking form.
            return ((AssetConstraintTemplate[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetSchema", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AssetSchema getAssetSchema() {
            // The operation has no arguments, so an empty array is passed in place of the
            // parameter list.
            object[] results = this.Invoke("getAssetSchema", new object[0]);
            return ((AssetSchema)(results[0]));
        }
        
        public System.IAsyncResult BegingetAssetSchema(System.AsyncCallback callback, object asyncState) {
            // The empty array plays the same role when starting the asynchronous call.
            return this.BeginInvoke("getAssetSchema", new object[0], callback, asyncState);
        }
        
        public AssetSchema EndgetAssetSchema(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Entry 0 is cast to AssetSchema; End must be given the IAsyncResult from
            // BegingetAssetSchema.
            return ((AssetSchema)(results[0]));
        }
    }
}
