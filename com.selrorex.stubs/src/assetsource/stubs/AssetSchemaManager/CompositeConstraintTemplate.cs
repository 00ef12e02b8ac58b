/*
 * XML-serializable composite template extending AssetConstraintTemplate with an array of
 * individual templates, a definition template and a schema, each written as nil when null;
 * AssetSchemaManagerWrapper converts it both ways.
 */
#pragma warning disable 1591

namespace com.selrorex.assetsource.stubs.AssetSchemaManager {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selrorex.com/types")]
    public class CompositeConstraintTemplate : AssetConstraintTemplate {
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public IndividualConstraintTemplate[] iv_theIndividualTemplates;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AssetDefinitionTemplate iv_definitionTemplate;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AssetSchema iv_schema;
    }
}
#pragma warning restore 1591
