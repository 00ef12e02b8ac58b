/*
 * Turns each operation of a remote SOAP asset service into an ordinary .NET method. A call packs
 * its arguments into an object array in signature order and passes it to the
 * SoapHttpClientProtocol base class. The base class serializes a document/literal wrapped request,
 * posts it over HTTP to the current Url, and deserializes the reply into an object array whose
 * first slot holds the return value. Every operation has both a blocking virtual method and a
 * Begin/End pair that follows the IAsyncResult pattern. The pair reuses the blocking method's SOAP
 * metadata, which is found through the operation name string. The class adds no state of its own
 * beyond what the base class keeps, such as Url, credentials, timeout and cookies.
 */
namespace com.selrorex.assetsource.stubs.AssetSourceClientAPI {
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these proxy bodies, and
    /// DesignerCategory("code") makes designers open the class as code. The binding attribute names
    /// the WSDL binding and namespace these operations belong to. The two XmlInclude entries
    /// register ArtifactStream and AbstractMap with the XmlSerializer, so instances of those types
    /// can be written and read where a message declares a base type.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AssetSourceClientAPISoap", Namespace="http://www.selrorex.com/types")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArtifactStream))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AbstractMap))]
    public class AssetSourceClientAPIClient : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Sets a fixed default endpoint. To reach another server, assign Url after construction
        /// and before calling, because each Invoke and BeginInvoke builds its request from the Url
        /// it finds at that moment.
        /// </summary>
        public AssetSourceClientAPIClient() {
            // Timeout, Credentials and Proxy from the base class are not set here, so framework
            // defaults apply until a caller changes them.
            this.Url = "http://assetserver.example/selrorex/Services/AssetSourceClientAPI.asmx";
        }
        
        /// <summary>
        /// The action string, the request and response namespaces, literal use and wrapped style
        /// together fix the wire format. The request body is one element named after the operation,
        /// with one child element per parameter named after that parameter. Renaming a C# parameter
        /// therefore changes the message the server receives. Every operation below carries an
        /// attribute of this same shape.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/validateRelationship", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual bool validateRelationship(string assetSourceId, string sourceAssetId, string targetAssetId, string relationshipName) {
            // Invoke serializes the four strings in this order and blocks until a reply or a fault
            // arrives. A SOAP fault surfaces as SoapException, and HTTP or network failures
            // surface as WebException. The first argument must equal this method's name, because
            // the base class finds the operation metadata by that string.
            object[] results = this.Invoke("validateRelationship", new object[] {
                        assetSourceId,
                        sourceAssetId,
                        targetAssetId,
                        relationshipName});
            // The cast unboxes results[0], so it depends on the reply carrying a boolean result; a
            // null there would throw instead of giving false.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Starts the same operation and returns at once. The callback, if given, runs when the
        /// reply arrives, and asyncState comes back through IAsyncResult.AsyncState. This method
        /// carries no SOAP attribute, so the request format comes from validateRelationship by
        /// name.
        /// </summary>
        public System.IAsyncResult BeginvalidateRelationship(string assetSourceId, string sourceAssetId, string targetAssetId, string relationshipName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("validateRelationship", new object[] {
                        assetSourceId,
                        sourceAssetId,
                        targetAssetId,
                        relationshipName}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult that BeginvalidateRelationship returned. EndInvoke blocks
        /// until that call finishes and rethrows any fault or transport error it met, so errors
        /// from the asynchronous path appear here.
        /// </summary>
        public bool EndvalidateRelationship(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// XmlArray(IsNullable=true) lets the reply carry a nil array, which is read back as null.
        /// Callers should handle null as well as a zero-length array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getIncompleteAssets", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual AssetIdentifier[] getIncompleteAssets(string assetSourceId) {
            // Only the asset source id goes out, and the whole list comes back in one reply; this
            // client does no paging.
            object[] results = this.Invoke("getIncompleteAssets", new object[] {
                        assetSourceId});
            // Casting a null results[0] to an array type gives null without an exception, unlike
            // the bool and int unboxing casts elsewhere in this class.
            return ((AssetIdentifier[])(results[0]));
        }
        
        /// <summary>
        /// The argument array must list the same values, in the same order, as the blocking method,
        /// because it is serialized against that method's parameters.
        /// </summary>
        public System.IAsyncResult BegingetIncompleteAssets(string assetSourceId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getIncompleteAssets", new object[] {
                        assetSourceId}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the same possibly-null array that getIncompleteAssets would have returned.
        /// </summary>
        public AssetIdentifier[] EndgetIncompleteAssets(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AssetIdentifier[])(results[0]));
        }
        
        /// <summary>
        /// Has the same message shape as getIncompleteAssets; only the operation name and action
        /// differ, so both strings must stay in step with this method's name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getCompleteAssets", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual AssetIdentifier[] getCompleteAssets(string assetSourceId) {
            // Sends the single asset source id as the only child of the wrapper element.
            object[] results = this.Invoke("getCompleteAssets", new object[] {
                        assetSourceId});
            // A nil array in the reply comes back here as null.
            return ((AssetIdentifier[])(results[0]));
        }
        
        /// <summary>
        /// Only the operation name string separates this request from the getIncompleteAssets
        /// request at the base-class level.
        /// </summary>
        public System.IAsyncResult BegingetCompleteAssets(string assetSourceId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCompleteAssets", new object[] {
                        assetSourceId}, callback, asyncState);
        }
        
        /// <summary>
        /// Yields null or an array, just as the blocking call does.
        /// </summary>
        public AssetIdentifier[] EndgetCompleteAssets(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AssetIdentifier[])(results[0]));
        }
        
        /// <summary>
        /// The int id is written as an integer element. Its type matches the value that
        /// registerExternalListener returns.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/removeExternalListener", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void removeExternalListener(string assetSourceId, int id) {
            // The reply has no return value, so results is never indexed. The call still blocks
            // until the server answers, and any fault is thrown from here.
            object[] results = this.Invoke("removeExternalListener", new object[] {
                        assetSourceId,
                        id});
        }
        
        /// <summary>
        /// Both arguments go out in signature order. The int is boxed into the object array.
        /// </summary>
        public System.IAsyncResult BeginremoveExternalListener(string assetSourceId, int id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("removeExternalListener", new object[] {
                        assetSourceId,
                        id}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke must still be called to learn that the call completed and to see any fault,
        /// even though nothing is returned.
        /// </summary>
        public void EndremoveExternalListener(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// propertyKeys and propertyValues are serialized as two separate arrays. Pairing them by
        /// index is left to the caller and the server, and this proxy does not compare their
        /// lengths. Neither array carries a nullable marker, so a null array is left out of the
        /// request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/registerExternalListener", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual int registerExternalListener(string assetSourceId, string[] propertyKeys, string[] propertyValues) {
            // The two arrays are sent whole, in the order given, after the asset source id.
            object[] results = this.Invoke("registerExternalListener", new object[] {
                        assetSourceId,
                        propertyKeys,
                        propertyValues});
            // Unboxes the int result, which has the type removeExternalListener's id parameter
            // takes.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Serializes the arrays at the moment of the call, so later changes to them by the caller
        /// do not reach this request.
        /// </summary>
        public System.IAsyncResult BeginregisterExternalListener(string assetSourceId, string[] propertyKeys, string[] propertyValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("registerExternalListener", new object[] {
                        assetSourceId,
                        propertyKeys,
                        propertyValues}, callback, asyncState);
        }
        
        /// <summary>
        /// Unboxes the int result in the same way as the blocking method, so a null result would
        /// throw here.
        /// </summary>
        public int EndregisterExternalListener(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// note carries XmlElement(IsNullable=true), so a null note is sent as an explicit nil
        /// element instead of being left out; the other three strings carry no such marker. asset
        /// is a plain string, so any markup inside it is escaped as text rather than embedded as
        /// XML.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/updateAsset", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void updateAsset(string assetSourceId, string asset, string userId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string note) {
            // Four arguments in signature order. No result is read, and completion or a fault is
            // all the caller learns.
            object[] results = this.Invoke("updateAsset", new object[] {
                        assetSourceId,
                        asset,
                        userId,
                        note});
        }
        
        /// <summary>
        /// The note's nil handling carries over from updateAsset, because the asynchronous path
        /// uses that method's metadata.
        /// </summary>
        public System.IAsyncResult BeginupdateAsset(string assetSourceId, string asset, string userId, string note, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateAsset", new object[] {
                        assetSourceId,
                        asset,
                        userId,
                        note}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the asynchronous updateAsset and rethrows any failure.
        /// </summary>
        public void EndupdateAsset(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Both asset ids are strings, so a call site that swaps sourceAssetId and targetAssetId
        /// still compiles and serializes, and the server receives the two ids the other way round.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/copyArtifacts", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void copyArtifacts(string assetSourceId, string sourceAssetId, string targetAssetId) {
            // The three ids go out as elements named after the parameters.
            object[] results = this.Invoke("copyArtifacts", new object[] {
                        assetSourceId,
                        sourceAssetId,
                        targetAssetId});
        }
        
        /// <summary>
        /// Same argument order as copyArtifacts. The request is not checked until the server
        /// replies.
        /// </summary>
        public System.IAsyncResult BegincopyArtifacts(string assetSourceId, string sourceAssetId, string targetAssetId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("copyArtifacts", new object[] {
                        assetSourceId,
                        sourceAssetId,
                        targetAssetId}, callback, asyncState);
        }
        
        /// <summary>
        /// Any server-side failure of the copy surfaces only when this is called.
        /// </summary>
        public void EndcopyArtifacts(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Returns a nullable string array. The proxy passes a null reply or an empty array through
        /// unchanged, so the two remain distinct results for the caller.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/validateArtifacts", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual string[] validateArtifacts(string assetSourceId, string assetId) {
            // Asset source id first, then asset id, matching the signature.
            object[] results = this.Invoke("validateArtifacts", new object[] {
                        assetSourceId,
                        assetId});
            // The cast of results[0] needs no null check, because it is a reference type.
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Starts validateArtifacts without blocking.
        /// </summary>
        public System.IAsyncResult BeginvalidateArtifacts(string assetSourceId, string assetId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("validateArtifacts", new object[] {
                        assetSourceId,
                        assetId}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the same nullable array as the blocking call.
        /// </summary>
        public string[] EndvalidateArtifacts(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Differs from validateArtifacts by taking an asset string instead of an asset id. That
        /// string goes out as escaped element text.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/validateArtifactsForAsset", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual string[] validateArtifactsForAsset(string assetSourceId, string asset) {
            // The asset string is carried whole in the request body, so a large asset makes a
            // large request.
            object[] results = this.Invoke("validateArtifactsForAsset", new object[] {
                        assetSourceId,
                        asset});
            // Null and empty arrays are both possible results.
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Serializes the asset string when this is called.
        /// </summary>
        public System.IAsyncResult BeginvalidateArtifactsForAsset(string assetSourceId, string asset, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("validateArtifactsForAsset", new object[] {
                        assetSourceId,
                        asset}, callback, asyncState);
        }
        
        /// <summary>
        /// Yields the validation strings once the reply has arrived.
        /// </summary>
        public string[] EndvalidateArtifactsForAsset(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Sends the artifact body inline as the content string, together with contentType and
        /// fileName, in one request. updateArtifact below is a separate operation that sends no
        /// content and returns an ArtifactOutputStream instead. ContentType is written according to
        /// that type's own XML mapping.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/Update_Artifact", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void Update_Artifact(string assetSourceId, string assetId, string artifactId, ContentType contentType, string fileName, string content) {
            // Six arguments in signature order. The whole content string is held in memory and
            // placed in the request body.
            object[] results = this.Invoke("Update_Artifact", new object[] {
                        assetSourceId,
                        assetId,
                        artifactId,
                        contentType,
                        fileName,
                        content});
        }
        
        /// <summary>
        /// Mirrors Update_Artifact, including the inline content string.
        /// </summary>
        public System.IAsyncResult BeginUpdate_Artifact(string assetSourceId, string assetId, string artifactId, ContentType contentType, string fileName, string content, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Update_Artifact", new object[] {
                        assetSourceId,
                        assetId,
                        artifactId,
                        contentType,
                        fileName,
                        content}, callback, asyncState);
        }
        
        /// <summary>
        /// Completion and faults of the content upload are observed here.
        /// </summary>
        public void EndUpdate_Artifact(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The returned ArtifactOutputStream is whatever the reply deserializes into. It is an
        /// ordinary deserialized object, not an open connection, because the SOAP exchange has
        /// already ended when it is returned.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/updateArtifact", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual ArtifactOutputStream updateArtifact(string assetSourceId, string assetId, string artifactId, ContentType contentType, string fileName) {
            // Five arguments; unlike Update_Artifact, no content is sent.
            object[] results = this.Invoke("updateArtifact", new object[] {
                        assetSourceId,
                        assetId,
                        artifactId,
                        contentType,
                        fileName});
            // A null result casts to null here, because ArtifactOutputStream is a reference type.
            return ((ArtifactOutputStream)(results[0]));
        }
        
        /// <summary>
        /// Same five arguments as updateArtifact.
        /// </summary>
        public System.IAsyncResult BeginupdateArtifact(string assetSourceId, string assetId, string artifactId, ContentType contentType, string fileName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateArtifact", new object[] {
                        assetSourceId,
                        assetId,
                        artifactId,
                        contentType,
                        fileName}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the deserialized ArtifactOutputStream, or null.
        /// </summary>
        public ArtifactOutputStream EndupdateArtifact(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ArtifactOutputStream)(results[0]));
        }
        
        /// <summary>
        /// Three plain strings, none marked nullable, so a null id is omitted from the request
        /// rather than sent as nil.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/unlockAsset", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void unlockAsset(string assetSourceId, string assetId, string userId) {
            // No result is read; a refusal by the server arrives as a thrown fault.
            object[] results = this.Invoke("unlockAsset", new object[] {
                        assetSourceId,
                        assetId,
                        userId});
        }
        
        /// <summary>
        /// Starts the unlock without waiting.
        /// </summary>
        public System.IAsyncResult BeginunlockAsset(string assetSourceId, string assetId, string userId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("unlockAsset", new object[] {
                        assetSourceId,
                        assetId,
                        userId}, callback, asyncState);
        }
        
        /// <summary>
        /// Any fault raised by the unlock is rethrown here.
        /// </summary>
        public void EndunlockAsset(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Both user ids are strings, so the compiler cannot catch them swapped at a call site. On
        /// the wire they are told apart only by their element names, sourceUserId and targetUserId.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/transferLock", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void transferLock(string assetSourceId, string assetId, string sourceUserId, string targetUserId) {
            // Four arguments in signature order.
            object[] results = this.Invoke("transferLock", new object[] {
                        assetSourceId,
                        assetId,
                        sourceUserId,
                        targetUserId});
        }
        
        /// <summary>
        /// Same order as transferLock.
        /// </summary>
        public System.IAsyncResult BegintransferLock(string assetSourceId, string assetId, string sourceUserId, string targetUserId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("transferLock", new object[] {
                        assetSourceId,
                        assetId,
                        sourceUserId,
                        targetUserId}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the transfer and rethrows any fault.
        /// </summary>
        public void EndtransferLock(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Unlike updateAsset, note has no nullable marker here, so a null note is left out of the
        /// request instead of being sent as nil.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/removeAsset", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void removeAsset(string assetSourceId, string assetId, string userId, string note) {
            // No return value; success is shown only by the absence of an exception.
            object[] results = this.Invoke("removeAsset", new object[] {
                        assetSourceId,
                        assetId,
                        userId,
                        note});
        }
        
        /// <summary>
        /// Uses removeAsset's metadata, including its handling of a null note.
        /// </summary>
        public System.IAsyncResult BeginremoveAsset(string assetSourceId, string assetId, string userId, string note, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("removeAsset", new object[] {
                        assetSourceId,
                        assetId,
                        userId,
                        note}, callback, asyncState);
        }
        
        /// <summary>
        /// Observes completion of the asynchronous removal.
        /// </summary>
        public void EndremoveAsset(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Identifies the artifact by three ids, all sent as strings.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/removeArtifact", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void removeArtifact(string assetSourceId, string assetId, string artifactId) {
            // The ids are serialized in signature order.
            object[] results = this.Invoke("removeArtifact", new object[] {
                        assetSourceId,
                        assetId,
                        artifactId});
        }
        
        /// <summary>
        /// Starts removeArtifact without blocking.
        /// </summary>
        public System.IAsyncResult BeginremoveArtifact(string assetSourceId, string assetId, string artifactId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("removeArtifact", new object[] {
                        assetSourceId,
                        assetId,
                        artifactId}, callback, asyncState);
        }
        
        /// <summary>
        /// Faults from the removal surface here.
        /// </summary>
        public void EndremoveArtifact(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Five strings: asset source id, asset id, template, user id and note. None is marked
        /// nullable, so any null among them is left out of the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/markPublishReady", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void markPublishReady(string assetSourceId, string assetId, string publishTemplate, string userId, string publishNote) {
            // The argument order must match the parameter order, because values are paired with
            // parameters by position in this array.
            object[] results = this.Invoke("markPublishReady", new object[] {
                        assetSourceId,
                        assetId,
                        publishTemplate,
                        userId,
                        publishNote});
        }
        
        /// <summary>
        /// Same five values in the same order.
        /// </summary>
        public System.IAsyncResult BeginmarkPublishReady(string assetSourceId, string assetId, string publishTemplate, string userId, string publishNote, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("markPublishReady", new object[] {
                        assetSourceId,
                        assetId,
                        publishTemplate,
                        userId,
                        publishNote}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous markPublishReady.
        /// </summary>
        public void EndmarkPublishReady(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// This method name is also the SOAP operation name. The lockAsset element used by addAsset
        /// is a parameter inside a different operation, so the two do not clash.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/lockAsset", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void lockAsset(string assetSourceId, string assetId, string userId) {
            // No result is read; a failure to lock arrives as a fault.
            object[] results = this.Invoke("lockAsset", new object[] {
                        assetSourceId,
                        assetId,
                        userId});
        }
        
        /// <summary>
        /// Starts the lock without waiting.
        /// </summary>
        public System.IAsyncResult BeginlockAsset(string assetSourceId, string assetId, string userId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("lockAsset", new object[] {
                        assetSourceId,
                        assetId,
                        userId}, callback, asyncState);
        }
        
        /// <summary>
        /// The lock is not known to have succeeded until this returns without throwing.
        /// </summary>
        public void EndlockAsset(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// time carries XmlElement(IsNullable=true), so passing null sends a nil time element. This
        /// client gives that case no other meaning. The result is an AssetChange array that may be
        /// null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getChanges", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual AssetChange[] getChanges(string assetSourceId, string assetId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] LLDate time) {
            // LLDate is serialized according to its own XML mapping.
            object[] results = this.Invoke("getChanges", new object[] {
                        assetSourceId,
                        assetId,
                        time});
            // Casts to AssetChange[]; a nil reply gives null.
            return ((AssetChange[])(results[0]));
        }
        
        /// <summary>
        /// Passes time through unchanged, so null still becomes a nil element.
        /// </summary>
        public System.IAsyncResult BegingetChanges(string assetSourceId, string assetId, LLDate time, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getChanges", new object[] {
                        assetSourceId,
                        assetId,
                        time}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the changes, or null.
        /// </summary>
        public AssetChange[] EndgetChanges(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AssetChange[])(results[0]));
        }
        
        /// <summary>
        /// The return carries XmlElement(IsNullable=true), so a nil reply comes back as null, and
        /// callers should test for that before use.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetSource", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual AssetSourceIdentifier getAssetSource(string assetSourceId) {
            // Only the asset source id is sent.
            object[] results = this.Invoke("getAssetSource", new object[] {
                        assetSourceId});
            // A single AssetSourceIdentifier or null.
            return ((AssetSourceIdentifier)(results[0]));
        }
        
        /// <summary>
        /// Starts getAssetSource without blocking.
        /// </summary>
        public System.IAsyncResult BegingetAssetSource(string assetSourceId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAssetSource", new object[] {
                        assetSourceId}, callback, asyncState);
        }
        
        /// <summary>
        /// Yields the identifier, or null, once the reply has arrived.
        /// </summary>
        public AssetSourceIdentifier EndgetAssetSource(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AssetSourceIdentifier)(results[0]));
        }
        
        /// <summary>
        /// Queries by a completing user id. The result array may be null as well as empty.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetsCompletedBy", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual AssetIdentifier[] getAssetsCompletedBy(string assetSourceId, string completingUserId) {
            // completingUserId has no nullable marker, so a null is left out of the request.
            object[] results = this.Invoke("getAssetsCompletedBy", new object[] {
                        assetSourceId,
                        completingUserId});
            // A reference cast, so a null result passes through.
            return ((AssetIdentifier[])(results[0]));
        }
        
        /// <summary>
        /// Same arguments as getAssetsCompletedBy.
        /// </summary>
        public System.IAsyncResult BegingetAssetsCompletedBy(string assetSourceId, string completingUserId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAssetsCompletedBy", new object[] {
                        assetSourceId,
                        completingUserId}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the asset identifiers from the finished call.
        /// </summary>
        public AssetIdentifier[] EndgetAssetsCompletedBy(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AssetIdentifier[])(results[0]));
        }
        
        /// <summary>
        /// Same shape as getAssetsCompletedBy, but the user element is named userId.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetsChangedBy", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual AssetIdentifier[] getAssetsChangedBy(string assetSourceId, string userId) {
            // Two strings in signature order.
            object[] results = this.Invoke("getAssetsChangedBy", new object[] {
                        assetSourceId,
                        userId});
            // Null and empty results are both possible.
            return ((AssetIdentifier[])(results[0]));
        }
        
        /// <summary>
        /// Starts the query without blocking.
        /// </summary>
        public System.IAsyncResult BegingetAssetsChangedBy(string assetSourceId, string userId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAssetsChangedBy", new object[] {
                        assetSourceId,
                        userId}, callback, asyncState);
        }
        
        /// <summary>
        /// Yields the identifiers, or null.
        /// </summary>
        public AssetIdentifier[] EndgetAssetsChangedBy(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AssetIdentifier[])(results[0]));
        }
        
        /// <summary>
        /// Same request shape as getAssetsChangedBy under a different operation name and action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetsLockedBy", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual AssetIdentifier[] getAssetsLockedBy(string assetSourceId, string userId) {
            // Sends the asset source id and the user id.
            object[] results = this.Invoke("getAssetsLockedBy", new object[] {
                        assetSourceId,
                        userId});
            // A nil array in the reply becomes null.
            return ((AssetIdentifier[])(results[0]));
        }
        
        /// <summary>
        /// Starts getAssetsLockedBy without waiting.
        /// </summary>
        public System.IAsyncResult BegingetAssetsLockedBy(string assetSourceId, string userId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAssetsLockedBy", new object[] {
                        assetSourceId,
                        userId}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the identifiers once the reply has arrived.
        /// </summary>
        public AssetIdentifier[] EndgetAssetsLockedBy(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AssetIdentifier[])(results[0]));
        }
        
        /// <summary>
        /// states is a string array with no nullable marker. A null array is left out of the
        /// request, while an empty array is sent as an empty element, so the server can tell the
        /// two apart.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetsByType", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual AssetIdentifier[] getAssetsByType(string assetSourceId, string assetTypeDefinitionName, string[] states) {
            // Three arguments in signature order, with the array sent whole.
            object[] results = this.Invoke("getAssetsByType", new object[] {
                        assetSourceId,
                        assetTypeDefinitionName,
                        states});
            // Result may be null or empty.
            return ((AssetIdentifier[])(results[0]));
        }
        
        /// <summary>
        /// The states array is serialized when this is called.
        /// </summary>
        public System.IAsyncResult BegingetAssetsByType(string assetSourceId, string assetTypeDefinitionName, string[] states, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAssetsByType", new object[] {
                        assetSourceId,
                        assetTypeDefinitionName,
                        states}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the matching identifiers.
        /// </summary>
        public AssetIdentifier[] EndgetAssetsByType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AssetIdentifier[])(results[0]));
        }
        
        /// <summary>
        /// assetName and assetVersion are each marked nullable, so either can be passed as null and
        /// is then sent as a nil element. assetSourceId has no marker and is left out when null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssets", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual AssetIdentifier[] getAssets(string assetSourceId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string assetName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string assetVersion) {
            // The two optional filters follow the asset source id in signature order.
            object[] results = this.Invoke("getAssets", new object[] {
                        assetSourceId,
                        assetName,
                        assetVersion});
            // A nil reply array becomes null.
            return ((AssetIdentifier[])(results[0]));
        }
        
        /// <summary>
        /// Keeps the nil handling of getAssets, because the metadata is looked up by that name.
        /// </summary>
        public System.IAsyncResult BegingetAssets(string assetSourceId, string assetName, string assetVersion, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAssets", new object[] {
                        assetSourceId,
                        assetName,
                        assetVersion}, callback, asyncState);
        }
        
        /// <summary>
        /// Yields the identifiers, or null.
        /// </summary>
        public AssetIdentifier[] EndgetAssets(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AssetIdentifier[])(results[0]));
        }
        
        /// <summary>
        /// Takes a stereotype name, a states array and a search string. Neither the parameters nor
        /// the return carry nullable markers, so null arguments are left out of the request rather
        /// than sent as nil.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssets2", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual AssetIdentifier[] getAssets2(string assetSourceId, string assetStereotypeName, string[] states, string searchString) {
            // Four arguments in signature order.
            object[] results = this.Invoke("getAssets2", new object[] {
                        assetSourceId,
                        assetStereotypeName,
                        states,
                        searchString});
            // Casting a null result still gives null here.
            return ((AssetIdentifier[])(results[0]));
        }
        
        /// <summary>
        /// Starts getAssets2 without blocking.
        /// </summary>
        public System.IAsyncResult BegingetAssets2(string assetSourceId, string assetStereotypeName, string[] states, string searchString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAssets2", new object[] {
                        assetSourceId,
                        assetStereotypeName,
                        states,
                        searchString}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the identifiers from the finished getAssets2 call.
        /// </summary>
        public AssetIdentifier[] EndgetAssets2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AssetIdentifier[])(results[0]));
        }
        
        /// <summary>
        /// The return is marked nullable, so an asset id the server answers with nil yields null
        /// rather than an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetIdentifier", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual AssetIdentifier getAssetIdentifier(string assetSourceId, string assetId) {
            // Sends the asset source id and the asset id.
            object[] results = this.Invoke("getAssetIdentifier", new object[] {
                        assetSourceId,
                        assetId});
            // A single identifier, or null.
            return ((AssetIdentifier)(results[0]));
        }
        
        /// <summary>
        /// Starts getAssetIdentifier without blocking.
        /// </summary>
        public System.IAsyncResult BegingetAssetIdentifier(string assetSourceId, string assetId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAssetIdentifier", new object[] {
                        assetSourceId,
                        assetId}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the identifier, or null.
        /// </summary>
        public AssetIdentifier EndgetAssetIdentifier(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AssetIdentifier)(results[0]));
        }
        
        /// <summary>
        /// Returns the asset as a single string, which may be null, because the return is marked
        /// nullable. This is the same string type that updateAsset, checkinAsset and addAsset
        /// accept as their asset argument.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAsset", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual string getAsset(string assetSourceId, string assetId) {
            // Two ids in signature order.
            object[] results = this.Invoke("getAsset", new object[] {
                        assetSourceId,
                        assetId});
            // The cast to string passes null through.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Starts getAsset without blocking.
        /// </summary>
        public System.IAsyncResult BegingetAsset(string assetSourceId, string assetId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAsset", new object[] {
                        assetSourceId,
                        assetId}, callback, asyncState);
        }
        
        /// <summary>
        /// Yields the asset string, or null.
        /// </summary>
        public string EndgetAsset(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Lists artifact descriptions for one asset as a nullable ArtifactInfo array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getArtifactInfos", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual ArtifactInfo[] getArtifactInfos(string assetSourceId, string assetId) {
            // Sends the asset source id and the asset id.
            object[] results = this.Invoke("getArtifactInfos", new object[] {
                        assetSourceId,
                        assetId});
            // Null and empty arrays stay distinct.
            return ((ArtifactInfo[])(results[0]));
        }
        
        /// <summary>
        /// Starts getArtifactInfos without blocking.
        /// </summary>
        public System.IAsyncResult BegingetArtifactInfos(string assetSourceId, string assetId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getArtifactInfos", new object[] {
                        assetSourceId,
                        assetId}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the descriptions, or null.
        /// </summary>
        public ArtifactInfo[] EndgetArtifactInfos(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ArtifactInfo[])(results[0]));
        }
        
        /// <summary>
        /// Single-artifact variant of getArtifactInfos; a nil reply becomes null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getArtifactInfo", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual ArtifactInfo getArtifactInfo(string assetSourceId, string assetId, string artifactId) {
            // Three ids in signature order.
            object[] results = this.Invoke("getArtifactInfo", new object[] {
                        assetSourceId,
                        assetId,
                        artifactId});
            // Reference cast, so null passes through.
            return ((ArtifactInfo)(results[0]));
        }
        
        /// <summary>
        /// Starts getArtifactInfo without blocking.
        /// </summary>
        public System.IAsyncResult BegingetArtifactInfo(string assetSourceId, string assetId, string artifactId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getArtifactInfo", new object[] {
                        assetSourceId,
                        assetId,
                        artifactId}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the ArtifactInfo, or null.
        /// </summary>
        public ArtifactInfo EndgetArtifactInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ArtifactInfo)(results[0]));
        }
        
        /// <summary>
        /// Returns a string with no nullable marker on the return. A missing value still casts to
        /// null, because string is a reference type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/checkOutAsset", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual string checkOutAsset(string assetSourceId, string assetId, string userId) {
            // Three ids in signature order. The call blocks until the server answers.
            object[] results = this.Invoke("checkOutAsset", new object[] {
                        assetSourceId,
                        assetId,
                        userId});
            // Passes through the string that the reply carries.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Starts checkOutAsset without blocking.
        /// </summary>
        public System.IAsyncResult BegincheckOutAsset(string assetSourceId, string assetId, string userId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("checkOutAsset", new object[] {
                        assetSourceId,
                        assetId,
                        userId}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the string from the finished call.
        /// </summary>
        public string EndcheckOutAsset(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Six strings, none marked nullable, so any null is left out of the request. The asset
        /// string is escaped as element text like the other asset arguments.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/checkinAssetPublishReady", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void checkinAssetPublishReady(string assetSourceId, string asset, string userId, string changeNote, string publishTemplate, string publishNote) {
            // Values are paired with parameters by position in this array, so their order must
            // match the signature.
            object[] results = this.Invoke("checkinAssetPublishReady", new object[] {
                        assetSourceId,
                        asset,
                        userId,
                        changeNote,
                        publishTemplate,
                        publishNote});
        }
        
        /// <summary>
        /// Same six values in the same order.
        /// </summary>
        public System.IAsyncResult BegincheckinAssetPublishReady(string assetSourceId, string asset, string userId, string changeNote, string publishTemplate, string publishNote, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("checkinAssetPublishReady", new object[] {
                        assetSourceId,
                        asset,
                        userId,
                        changeNote,
                        publishTemplate,
                        publishNote}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous check-in and rethrows any fault.
        /// </summary>
        public void EndcheckinAssetPublishReady(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Four strings; unlike updateAsset, note carries no nullable marker.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/checkinAsset", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void checkinAsset(string assetSourceId, string asset, string userId, string note) {
            // No result is read, and completion is shown only by a normal return.
            object[] results = this.Invoke("checkinAsset", new object[] {
                        assetSourceId,
                        asset,
                        userId,
                        note});
        }
        
        /// <summary>
        /// Starts checkinAsset without blocking.
        /// </summary>
        public System.IAsyncResult BegincheckinAsset(string assetSourceId, string asset, string userId, string note, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("checkinAsset", new object[] {
                        assetSourceId,
                        asset,
                        userId,
                        note}, callback, asyncState);
        }
        
        /// <summary>
        /// Observes the outcome of the asynchronous check-in.
        /// </summary>
        public void EndcheckinAsset(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// lockAsset1 is sent as an element named lockAsset, because the XmlElement attribute
        /// overrides the parameter name. Renaming this C# parameter therefore leaves the wire
        /// format unchanged, unlike the other parameters. A bool has no null, so the flag is always
        /// sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/addAsset", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void addAsset(string assetSourceId, string asset, string userId, string note, [System.Xml.Serialization.XmlElementAttribute("lockAsset")] bool lockAsset1) {
            // The flag is boxed as the fifth argument.
            object[] results = this.Invoke("addAsset", new object[] {
                        assetSourceId,
                        asset,
                        userId,
                        note,
                        lockAsset1});
        }
        
        /// <summary>
        /// Keeps the lockAsset element name, because the metadata comes from addAsset by name.
        /// </summary>
        public System.IAsyncResult BeginaddAsset(string assetSourceId, string asset, string userId, string note, bool lockAsset1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addAsset", new object[] {
                        assetSourceId,
                        asset,
                        userId,
                        note,
                        lockAsset1}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous addAsset.
        /// </summary>
        public void EndaddAsset(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Counterpart of Update_Artifact for new artifacts: the content string is sent inline in
        /// the same request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/Add_Artifact", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void Add_Artifact(string assetSourceId, string assetId, string artifactId, ContentType contentType, string fileName, string content) {
            // Six arguments in signature order, including the full content.
            object[] results = this.Invoke("Add_Artifact", new object[] {
                        assetSourceId,
                        assetId,
                        artifactId,
                        contentType,
                        fileName,
                        content});
        }
        
        /// <summary>
        /// Same six arguments as Add_Artifact.
        /// </summary>
        public System.IAsyncResult BeginAdd_Artifact(string assetSourceId, string assetId, string artifactId, ContentType contentType, string fileName, string content, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Add_Artifact", new object[] {
                        assetSourceId,
                        assetId,
                        artifactId,
                        contentType,
                        fileName,
                        content}, callback, asyncState);
        }
        
        /// <summary>
        /// Faults from the upload surface here.
        /// </summary>
        public void EndAdd_Artifact(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Counterpart of updateArtifact: no content is sent, and the reply deserializes into an
        /// ArtifactOutputStream that is returned after the exchange has ended.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/addArtifact", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual ArtifactOutputStream addArtifact(string assetSourceId, string assetId, string artifactId, ContentType contentType, string fileName) {
            // Five arguments in signature order.
            object[] results = this.Invoke("addArtifact", new object[] {
                        assetSourceId,
                        assetId,
                        artifactId,
                        contentType,
                        fileName});
            // Reference cast, so a null result gives null.
            return ((ArtifactOutputStream)(results[0]));
        }
        
        /// <summary>
        /// Same five arguments as addArtifact.
        /// </summary>
        public System.IAsyncResult BeginaddArtifact(string assetSourceId, string assetId, string artifactId, ContentType contentType, string fileName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addArtifact", new object[] {
                        assetSourceId,
                        assetId,
                        artifactId,
                        contentType,
                        fileName}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the deserialized ArtifactOutputStream, or null.
        /// </summary>
        public ArtifactOutputStream EndaddArtifact(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ArtifactOutputStream)(results[0]));
        }
        
        /// <summary>
        /// Returns the artifact as a nullable string array rather than a single string. The number
        /// of elements is whatever the reply holds.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getArtifact", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual string[] getArtifact(string assetSourceId, string assetId, string artifactId) {
            // Three ids in signature order.
            object[] results = this.Invoke("getArtifact", new object[] {
                        assetSourceId,
                        assetId,
                        artifactId});
            // Null and empty arrays are both possible results.
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Starts getArtifact without blocking.
        /// </summary>
        public System.IAsyncResult BegingetArtifact(string assetSourceId, string assetId, string artifactId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getArtifact", new object[] {
                        assetSourceId,
                        assetId,
                        artifactId}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the strings from the finished getArtifact call, or null.
        /// </summary>
        public string[] EndgetArtifact(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
    }
}
