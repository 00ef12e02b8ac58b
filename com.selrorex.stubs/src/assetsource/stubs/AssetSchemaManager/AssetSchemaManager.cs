/*
 * Declares the server-side SOAP contract for a template and schema service, plus two of the
 * serializable template types it exchanges. AssetSchemaManager is abstract and derives from
 * WebService, so an ASMX host can only run a concrete subclass that overrides every web method.
 * Each method is bound as document/literal with wrapped parameters under one shared XML namespace
 * and SOAP action prefix. Templates go in as raw strings keyed by a library id and come back as
 * typed objects. The XmlInclude attributes let XmlSerializer write and read derived template types
 * returned through base-typed results.
 */
namespace com.selrorex.assetsource.stubs.AssetSchemaManager {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Registers AssetTemplate with XmlSerializer for this service, so a value typed as a base
    /// class can be emitted with an xsi:type that names its derived type. Without it, such values
    /// fail to serialize.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetTemplate))]
    [System.Web.Services.WebServiceBindingAttribute(Name="AssetSchemaManagerSoap", Namespace="http://www.selrorex.com/types")]
    public abstract class AssetSchemaManager : System.Web.Services.WebService {
        
        /// <summary>
        /// The first argument is the SOAPAction the request must carry. Literal use with Wrapped
        /// style means the parameters travel as child elements of one element named after the
        /// method, in the shared namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/setIndividualConstraintTemplate2", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WebMethod]
        public abstract bool setIndividualConstraintTemplate2(string libraryId, string constraintTemplate, bool validate);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/setIndividualConstraintTemplate", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WebMethod]
        public abstract bool setIndividualConstraintTemplate(string libraryId, string constraintTemplate);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/setDefinitionTemplate", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WebMethod]
        public abstract void setDefinitionTemplate(string libraryId, string definitionTemplate);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/removeIndividualConstraintTemplates", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WebMethod]
        public abstract void removeIndividualConstraintTemplates(string libraryId);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/removeIndividualConstraintTemplate", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WebMethod]
        public abstract void removeIndividualConstraintTemplate(string libraryId, string name);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/removeDefinitionTemplate", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WebMethod]
        public abstract void removeDefinitionTemplate(string libraryId);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getIndividualConstraintTemplates", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WebMethod]
        public abstract IndividualConstraintTemplate[] getIndividualConstraintTemplates(string libraryId);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getIndividualConstraintTemplate", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WebMethod]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public abstract IndividualConstraintTemplate getIndividualConstraintTemplate(string libraryId, string name);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getDefinitionTemplate", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WebMethod]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public abstract AssetDefinitionTemplate getDefinitionTemplate(string libraryId);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getCompositeDefinitionTemplate", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WebMethod]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public abstract CompositeConstraintTemplate getCompositeDefinitionTemplate(string libraryId);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getCompositeConstraintTemplate", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WebMethod]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public abstract CompositeConstraintTemplate getCompositeConstraintTemplate(string libraryId, string name);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getCompleteCaptureTemplates", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WebMethod]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public abstract AssetConstraintTemplate[] getCompleteCaptureTemplates(string libraryId);
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetSchema", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WebMethod]
        public abstract AssetSchema getAssetSchema();
    }
    
    /// <summary>
    /// These includes let XmlSerializer map xsi:type values on AssetConstraintTemplate elements to
    /// the two derived classes. A new subclass needs its own include here, or it cannot be read.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CompositeConstraintTemplate))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IndividualConstraintTemplate))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selrorex.com/types")]
    public abstract class AssetConstraintTemplate : AssetTemplate {
        
        /// <summary>
        /// XmlSerializer maps public fields like this one, and each becomes a child element of the
        /// same name.
        /// </summary>
        public int iv_stub;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selrorex.com/types")]
    public class IndividualConstraintTemplate : AssetConstraintTemplate {
        
        /// <summary>
        /// Nullable string: a null value is written as a nil element rather than dropped.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string iv_parent_name;
        
        /// <summary>
        /// Value-type fields are always emitted, and a missing element on input leaves the field at
        /// false.
        /// </summary>
        public bool iv_is_complete;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string iv_target_definition;
        
        public bool iv_isSubmissionTemplate;
    }
}
