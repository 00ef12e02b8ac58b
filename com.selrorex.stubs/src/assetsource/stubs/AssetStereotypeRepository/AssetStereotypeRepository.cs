/*
 * Defines the SOAP contract for managing asset stereotypes in a library: a client proxy, an
 * abstract service base with the same five operations, and the serializable AssetStereotype and
 * ClassifierCriteria types. create and update send a whole AssetStereotype. removeAssetStereoType
 * and getAssetStereotype take a library id and a name, and getAssetStereotypes takes only a
 * library id and returns an array. Each operation has a blocking form and a Begin/End pair, and
 * each Begin must be finished with its matching End call. The client and server attributes must
 * keep identical action URIs and namespaces for requests to route to the right method.
 */
using System;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace com.selrorex.assetsource.stubs.AssetStereotypeRepository
{


        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Web.Services.WebServiceBindingAttribute(Name="AssetStereotypeRepositorySoap", Namespace="http://www.selrorex.com/types")]
        public class AssetStereotypeRepositoryClient : System.Web.Services.Protocols.SoapHttpClientProtocol 
        {
            public AssetStereotypeRepositoryClient() 
            {
                // Default endpoint; assign Url after construction to target another server.
                this.Url = "http://assetsource.example/Services/AssetStereotypeRepository.asmx";
            }

            /// <summary>
            /// Document/literal wrapped: the stereotype travels inside an update element in the
            /// types namespace.
            /// </summary>
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/update", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public void update(AssetStereotype assetStereotype) 
            {
                // Sends the whole stereotype, classifier criteria included; there is no return
                // value to read.
                this.Invoke("update", new object[] {
                    assetStereotype} );
            }
            
            /// <summary>
            /// Non-blocking form of update; pass the returned IAsyncResult to Endupdate to complete
            /// it and raise any fault.
            /// </summary>
            public System.IAsyncResult Beginupdate(AssetStereotype assetStereotype, System.AsyncCallback callback, object asyncState) 
            {
                return this.BeginInvoke("update", new object[] {
                    assetStereotype}, callback, asyncState);
            }
            
            public void Endupdate(System.IAsyncResult asyncResult) 
            {
                this.EndInvoke(asyncResult);
            }
            
            /// <summary>
            /// The operation name uses the spelling StereoType, unlike the other members, and the
            /// action string and the method name must keep it for routing.
            /// </summary>
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/removeAssetStereoType", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public void removeAssetStereoType(string libraryId, string name) 
            {
                // Arguments go in the order libraryId, then name, matching the wrapped element's
                // child order.
                this.Invoke("removeAssetStereoType", new object[] {
                    libraryId,
                    name} );
            }
            
            public System.IAsyncResult BeginremoveAssetStereoType(string libraryId, string name, System.AsyncCallback callback, object asyncState) 
            {
                return this.BeginInvoke("removeAssetStereoType", new object[] {
                    libraryId,
                    name}, callback, asyncState);
            }
            
            /// <summary>
            /// Completes BeginremoveAssetStereoType and rethrows any fault from the call.
            /// </summary>
            public void EndremoveAssetStereoType(System.IAsyncResult asyncResult) 
            {
                this.EndInvoke(asyncResult);
            }
            
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetStereotypes", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public AssetStereotype[] getAssetStereotypes(string libraryId) 
            {
                // The response wrapper holds one value, which Invoke returns as the first entry of
                // results.
                object[] results = this.Invoke("getAssetStereotypes", new object[] {
                    libraryId});
                // The cast assumes the response deserialized to an AssetStereotype array; a null
                // array in the response comes back as null.
                return ((AssetStereotype[])(results[0]));
            }
            
            public System.IAsyncResult BegingetAssetStereotypes(string libraryId, System.AsyncCallback callback, object asyncState) 
            {
                return this.BeginInvoke("getAssetStereotypes", new object[] {
                    libraryId}, callback, asyncState);
            }
            
            /// <summary>
            /// Completes BegingetAssetStereotypes and unpacks the array the same way as the
            /// blocking call.
            /// </summary>
            public AssetStereotype[] EndgetAssetStereotypes(System.IAsyncResult asyncResult) 
            {
                object[] results = this.EndInvoke(asyncResult);
                return ((AssetStereotype[])(results[0]));
            }
            
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetStereotype", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public AssetStereotype getAssetStereotype(string libraryId, string stereotypeName) 
            {
                // Sends libraryId first, then stereotypeName, matching the parameter order the
                // server expects.
                object[] results = this.Invoke("getAssetStereotype", new object[] {
                    libraryId,
                    stereotypeName});
                // A nil response element comes back as null, so callers must handle a missing
                // stereotype.
                return ((AssetStereotype)(results[0]));
            }
            
            public System.IAsyncResult BegingetAssetStereotype(string libraryId, string stereotypeName, System.AsyncCallback callback, object asyncState) 
            {
                return this.BeginInvoke("getAssetStereotype", new object[] {
                    libraryId,
                    stereotypeName}, callback, asyncState);
            }
            
            /// <summary>
            /// Completes BegingetAssetStereotype and applies the same single-value unpacking.
            /// </summary>
            public AssetStereotype EndgetAssetStereotype(System.IAsyncResult asyncResult) 
            {
                object[] results = this.EndInvoke(asyncResult);
                return ((AssetStereotype)(results[0]));
            }
            
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/create", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public void create(AssetStereotype assetStereotype) 
            {
                // Takes the same full AssetStereotype as update but is sent under the create
                // action.
                this.Invoke("create", new object[] {
                    assetStereotype} );
            }
            
            /// <summary>
            /// Non-blocking form of create; Endcreate must receive the returned IAsyncResult.
            /// </summary>
            public System.IAsyncResult Begincreate(AssetStereotype assetStereotype, System.AsyncCallback callback, object asyncState) 
            {
                return this.BeginInvoke("create", new object[] {
                    assetStereotype}, callback, asyncState);
            }
            
            public void Endcreate(System.IAsyncResult asyncResult) 
            {
                this.EndInvoke(asyncResult);
            }
        }

        [System.Web.Services.WebServiceBindingAttribute(Name="AssetStereotypeRepositorySoap", Namespace="http://www.selrorex.com/types")]
        public abstract class AssetStereotypeRepository : System.Web.Services.WebService 
        {
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/update", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            [System.Web.Services.WebMethodAttribute()]
            public abstract void update(AssetStereotype assetStereotype);
            
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/removeAssetStereoType", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            [System.Web.Services.WebMethodAttribute()]
            public abstract void removeAssetStereoType(string libraryId, string name);
            
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetStereotypes", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            [System.Web.Services.WebMethodAttribute()]
            public abstract AssetStereotype[] getAssetStereotypes(string libraryId);
            
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetStereotype", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            [System.Web.Services.WebMethodAttribute()]
            public abstract AssetStereotype getAssetStereotype(string libraryId, string stereotypeName);
            
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/create", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            [System.Web.Services.WebMethodAttribute()]
            public abstract void create(AssetStereotype assetStereotype);

            public AssetStereotypeRepository() 
            {
            }
        }

        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selrorex.com/types")]
        public class AssetStereotype 
        {
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string iv_description;
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string iv_name;
            
            /// <summary>
            /// XmlArray with IsNullable=true writes a null array as a nil wrapper element, and
            /// writes an empty array as an empty wrapper.
            /// </summary>
            [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
            public ClassifierCriteria[] iv_classifierCriteria;
            
            /// <summary>
            /// Must name the same library that the get and remove calls pass as libraryId.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string iv_libraryId;

            public AssetStereotype() 
            {
            }
        }

        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selrorex.com/types")]
        public abstract class ClassifierCriteria 
        {
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string iv_name;
            
            /// <summary>
            /// A string naming the criterion's value type; both fields are nullable and sent as nil
            /// when unset.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string iv_valueType;

            public ClassifierCriteria() 
            {
            }
        }
}
