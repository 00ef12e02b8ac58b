/*
 * XML-serializable AssetTemplate subtype that adds one nullable target schema string, copied both
 * ways by AssetSchemaManagerWrapper.
 */
#pragma warning disable 1591

namespace com.selrorex.assetsource.stubs.AssetSchemaManager {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selrorex.com/types")]
    public class AssetDefinitionTemplate : AssetTemplate {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string iv_target_schema;
    }
}
#pragma warning restore 1591
