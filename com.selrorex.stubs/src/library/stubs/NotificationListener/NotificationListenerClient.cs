/*
 * Defines both ends of a SOAP web service with a single operation, handleEvent, plus the
 * XML-serializable Event and LLDate types it carries and a static converter between those types
 * and the com.selrorex external and common classes. A caller can build an external Event, turn it
 * into the wire Event with NotificationListenerWrapper.EncodeEvent and send it through
 * NotificationListenerClient. On the server, a subclass of NotificationListener receives the wire
 * Event and can turn it back with WrapEvent. Client and server carry the same binding name,
 * namespaces and SOAP action, which must stay identical for requests to match.
 */
#pragma warning disable 1591
namespace com.selrorex.library.stubs.NotificationListener {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;

    /// <summary>
    /// Client proxy: each call is serialized into a SOAP request posted to Url, and the response is
    /// read back by the SoapHttpClientProtocol base.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="NotificationListenerSoap", Namespace="http://www.selrorex.com/types")]
    public class NotificationListenerClient : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public NotificationListenerClient() {
            // Sets the default endpoint; callers can assign a different Url before calling, since
            // each request reads it at call time.
            this.Url = "http://localhost/selrorex/services/NotificationListener.asmx";
        }
        
        /// <summary>
        /// Literal use with Bare parameters makes the serialized Event itself the body element,
        /// with no wrapper element named after the method; the server attribute must match it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/handleEvent", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public virtual void handleEvent(Event @event) {
            // Invoke blocks until the response arrives and reports a SOAP fault as an exception;
            // the operation returns nothing, so the results array carries no value that is needed.
            object[] results = this.Invoke("handleEvent", new object[0 + 1] {
                        @event});
        }
        
        /// <summary>
        /// Starts the same call without blocking; callback runs on completion and asyncState is
        /// handed back through the returned IAsyncResult.
        /// </summary>
        public virtual System.IAsyncResult BeginhandleEvent(Event @event, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("handleEvent", new object[0 + 1] {
                        @event}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from BeginhandleEvent; it waits if needed and raises any
        /// error the call produced.
        /// </summary>
        public virtual void EndhandleEvent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The attributes declare CloneNotSupportedException as throwable by this method.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(32772)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // The helper runs first, so an exception it raises stops the copy; its return value is
            // not used.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // The result is a shallow copy from the base class.
            return base.MemberwiseClone();
        }
    }

    /// <summary>
    /// Server side: a concrete subclass implements handleEvent, and the WebService base exposes it
    /// as an ASP.NET web method.
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name="NotificationListenerSoap", Namespace="http://www.selrorex.com/types")]
    public abstract class NotificationListener : System.Web.Services.WebService {
        
        /// <summary>
        /// WebMethod publishes handleEvent; the SOAP attribute below must equal the client's for
        /// the same requests to bind here.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/handleEvent", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public abstract void handleEvent(Event @event);
        
        /// <summary>
        /// Parameterless constructor for the web service host to create the instance.
        /// </summary>
        public NotificationListener() {
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32772)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // Same clone sequence as the client: the helper first, then the base shallow copy.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Wire form of an event; XmlSerializer writes each public field as an element in the namespace
    /// above.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selrorex.com/types")]
    public class Event {
        /// <summary>
        /// A non-nullable int, so it is always written, as 0 when never set.
        /// </summary>
        public int iv_eventId;
        
        /// <summary>
        /// IsNullable makes a null string serialize as an element marked xsi:nil instead of being
        /// left out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public String iv_eventType;
        
        /// <summary>
        /// Serialized as a wrapping array element; a null array is written as nil rather than
        /// omitted.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public String[] iv_propertyKeys;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public String[] iv_propertyValues;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public String iv_libraryId;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public String iv_assetId;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public String iv_orgGroupName;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public String iv_userId;
        
        /// <summary>
        /// Nested LLDate element; null means no timestamp and passes through both wrapper
        /// directions unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public LLDate iv_timestamp;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public String iv_severity;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public String iv_category;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public String iv_component;
        
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to build instances when
        /// reading XML.
        /// </summary>
        public Event() {
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32772)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32769)]
        public override String ToString() {
            // Text comes from the runtime helper rather than from the fields listed here.
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
    
    /// <re-write name="LLDate">
    /// <summary>
    ///This class is used to pass around dates
    ///... </summary>
    /// </re-write>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selrorex.com/types")]
    public class LLDate {
        /// <re-write name="iv_timeInMillis">
        /// <summary>
        /// holds the time in long notation where the millis() value is used.
        /// </summary>
        /// </re-write>
        public long iv_timeInMillis;

        /// <summary>
        /// Parameterless constructor required by XmlSerializer.
        /// </summary>
        public LLDate() {
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32772)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // Shallow copy; iv_timeInMillis is a value type, so the copy is independent.
            return base.MemberwiseClone();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32769)]
        public override String ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }

    /// <re-write name="NotificationListenerWrapper">
    /// <summary>
    ///This class provides wrapping and unwrapping of the NotificationListener
    ///parameters.
    ///... </summary>
    /// </re-write>
    public class NotificationListenerWrapper {
        
        /// <summary>
        /// All conversion members are static, so no instance is needed to use them.
        /// </summary>
        public NotificationListenerWrapper() {
        }
        
        /// <re-write name="encodeEvent">
        /// <summary>
        /// Encode the event object
        /// </summary>
        /// <param name="src">Event</param>
        /// <returns>Event</returns>
        /// </re-write>
        public static Event EncodeEvent(com.selrorex.external.notification.Event src) {
            // src must not be null; reading its first field would throw NullReferenceException.
            Event dest = new Event();
            dest.iv_assetId = src.iv_assetId;
            dest.iv_category = src.iv_category;
            dest.iv_component = src.iv_component;
            dest.iv_eventId = src.iv_eventId;
            dest.iv_eventType = src.iv_eventType;
            dest.iv_libraryId = src.iv_libraryId;
            dest.iv_orgGroupName = src.iv_orgGroupName;
            // The key and value arrays are assigned as they are, without any element being
            // converted.
            dest.iv_propertyKeys = src.iv_propertyKeys;
            dest.iv_propertyValues = src.iv_propertyValues;
            dest.iv_severity = src.iv_severity;
            // The only field that needs conversion; a null timestamp stays null through
            // EncodeLLDate.
            dest.iv_timestamp = EncodeLLDate(src.iv_timestamp);
            dest.iv_userId = src.iv_userId;
            return dest;
        }
        
        /// <re-write name="wrapEvent">
        /// <summary>
        /// Wrap the encoded object and return the unencoded form.
        /// </summary>
        /// <param name="src">Event</param>
        /// <returns>Event</returns>
        /// </re-write>
        public static com.selrorex.external.notification.Event WrapEvent(Event src) {
            // Mirror of EncodeEvent; src must not be null for the same reason.
            com.selrorex.external.notification.Event dest = new com.selrorex.external.notification.Event();
            dest.iv_assetId = src.iv_assetId;
            dest.iv_category = src.iv_category;
            dest.iv_component = src.iv_component;
            dest.iv_eventId = src.iv_eventId;
            dest.iv_eventType = src.iv_eventType;
            dest.iv_libraryId = src.iv_libraryId;
            dest.iv_orgGroupName = src.iv_orgGroupName;
            dest.iv_propertyKeys = src.iv_propertyKeys;
            dest.iv_propertyValues = src.iv_propertyValues;
            dest.iv_severity = src.iv_severity;
            // Converted through WrapLLDate, so a nil timestamp from the wire becomes null here.
            com.selrorex.common.LLDate timestamp = WrapLLDate(src.iv_timestamp);
            dest.iv_timestamp = timestamp;
            dest.iv_userId = src.iv_userId;
            return dest;
        }
        
        /// <re-write name="encodeLLDate">
        /// <summary>
        /// Encode the LLDate object
        /// </summary>
        /// <param name="src">LLDate</param>
        /// </re-write>
        public static LLDate EncodeLLDate(com.selrorex.common.LLDate src) {
            // A null check is needed because Event timestamps may be nil on the wire.
            if (src == null) {
                return null;
            }
            LLDate dest = new LLDate();
            // Only the millisecond count is carried; for example, getTimeInMillis returning 1000
            // gives iv_timeInMillis 1000.
            dest.iv_timeInMillis = src.getTimeInMillis();
            return dest;
        }
        
        /// <re-write name="wrapLLDate">
        /// <summary>
        /// Wrap the encoded object and return the unencoded form.
        /// </summary>
        /// <param name="src">LLDate</param>
        /// <returns>LLDate</returns>
        /// </re-write>
        public static com.selrorex.common.LLDate WrapLLDate(LLDate src) {
            // Returns null for a missing timestamp rather than creating a date with zero
            // milliseconds.
            if (src == null) {
                return null;
            }
            com.selrorex.common.LLDate dest = new com.selrorex.common.LLDate();
            // Restores the count: iv_timeInMillis 1000 becomes setTimeInMillis(1000), so encoding
            // then wrapping keeps the same millisecond value.
            dest.setTimeInMillis(src.iv_timeInMillis);
            return dest;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32772)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32769)]
        public override String ToString() {
            // Delegates to the same runtime helper as the other ToString methods.
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
