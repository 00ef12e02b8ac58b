/*
 * Defines the SOAP contract for sending asset-source events to a listener: a client proxy that
 * sends them, an abstract service base that receives them, and the XML-serializable types inside
 * the message. A caller fills an AssetSourceEvent, optionally with a Properties map and an
 * AssetIdentifier, and passes it to handleEvent on the client, either blocking or through the
 * Begin/End pair. A server subclasses AssetSourceListener and implements handleEvent. Both sides
 * repeat the same binding name, namespace and SOAP action, and these must stay identical for
 * messages to match.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace com.selrorex.assetsource.stubs.AssetSourceListener
{


        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Web.Services.WebServiceBindingAttribute(Name="AssetSourceListenerSoap", Namespace="http://www.selrorex.com/types")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dictionary))]
        public class AssetSourceListenerClient : System.Web.Services.Protocols.SoapHttpClientProtocol 
        {
            public AssetSourceListenerClient() 
            {
                // Default endpoint; set Url after construction to reach another host.
                this.Url = "http://assetsource.example/Services/AssetSourceListener.asmx";
            }

            /// <summary>
            /// Document/literal wrapped: the request body is a handleEvent element in the types
            /// namespace that wraps the event. The action string must match the server's attribute.
            /// </summary>
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/handleEvent", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public void handleEvent(AssetSourceEvent @event) 
            {
                // Invoke serializes the arguments by position, so the array order must match the
                // parameter list. The operation is void, so no result is read.
                this.Invoke("handleEvent", new object[] {
                    @event} );
            }
            
            /// <summary>
            /// Starts the same call without blocking; the IAsyncResult must be passed to
            /// EndhandleEvent to finish it and surface any fault.
            /// </summary>
            public System.IAsyncResult BeginhandleEvent(AssetSourceEvent @event, System.AsyncCallback callback, object asyncState) 
            {
                return this.BeginInvoke("handleEvent", new object[] {
                    @event}, callback, asyncState);
            }
            
            public void EndhandleEvent(System.IAsyncResult asyncResult) 
            {
                this.EndInvoke(asyncResult);
            }
        }

        [System.Web.Services.WebServiceBindingAttribute(Name="AssetSourceListenerSoap", Namespace="http://www.selrorex.com/types")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dictionary))]
        public abstract class AssetSourceListener : System.Web.Services.WebService 
        {
            /// <summary>
            /// Subclasses supply the handling. WebMethod exposes it, and the SOAP attributes match
            /// the client's so both ends agree on the message shape.
            /// </summary>
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/handleEvent", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            [System.Web.Services.WebMethodAttribute()]
            public abstract void handleEvent(AssetSourceEvent @event);

            public AssetSourceListener() 
            {
            }
        }

        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selrorex.com/types")]
        public class AssetSourceEvent 
        {
            /// <summary>
            /// With IsNullable=true, a null field is sent as an xsi:nil element rather than left
            /// out.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string iv_eventType;
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string iv_assetSourceId;
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public Properties iv_eventProperties;
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public AssetIdentifier iv_assetIdentifier;

            public AssetSourceEvent() 
            {
            }
        }

        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selrorex.com/types")]
        public class Properties : Hashtable 
        {
            /// <summary>
            /// A nested map of the same type; it is the only serializable field along the
            /// Properties, Hashtable, Dictionary chain.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public Properties defaults;
            
            public Properties() 
            {
            }
        }

        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selrorex.com/types")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(Properties))]
        public class Hashtable : Dictionary 
        {
            public Hashtable() 
            {
            }
        }

        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selrorex.com/types")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(Properties))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(Hashtable))]
        public abstract class Dictionary 
        {
            public Dictionary() 
            {
            }
        }

        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selrorex.com/types")]
        public class AssetIdentifier 
        {
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string iv_assetName;
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string iv_assetVersion;
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string iv_assetId;
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string iv_assetState;
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string iv_lockedBy;
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string iv_description;
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string iv_assetType;
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string iv_completingUser;
            
            /// <summary>
            /// A value type with no nullable attribute, so it is always written; an unset time
            /// travels as 0.
            /// </summary>
            public long iv_lastModifiedTime;

            public AssetIdentifier() 
            {
            }
        }
}
