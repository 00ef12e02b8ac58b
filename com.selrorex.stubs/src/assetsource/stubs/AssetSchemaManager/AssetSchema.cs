/*
 * XML-serializable holder for one schema string, written as nil when null and copied both ways by
 * AssetSchemaManagerWrapper.
 */
#pragma warning disable 1591

namespace com.selrorex.assetsource.stubs.AssetSchemaManager {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selrorex.com/types")]
    public class AssetSchema {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string iv_schema;
    }
}
#pragma warning restore 1591
