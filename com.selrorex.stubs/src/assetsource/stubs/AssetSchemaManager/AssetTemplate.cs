/*
 * Base XML-serializable template holding ten permission flags plus a name and template string,
 * which AssetSchemaManagerWrapper copies field by field in both directions.
 */
#pragma warning disable 1591

namespace com.selrorex.assetsource.stubs.AssetSchemaManager {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// XmlInclude lets XmlSerializer accept the four derived stubs wherever an AssetTemplate is
    /// declared, tagging each with xsi:type; a new subclass must be listed here too.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetDefinitionTemplate))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CompositeConstraintTemplate))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IndividualConstraintTemplate))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.selrorex.com/types")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetConstraintTemplate))]
    public class AssetTemplate {
        public bool iv_allow_define_classifier;
        public bool iv_allow_use_classifier;
        public bool iv_allow_remove_classifier;
        public bool iv_allow_define_artifact;
        public bool iv_allow_use_artifact;
        public bool iv_allow_remove_artifact;
        public bool iv_allow_define_asset_relationship;
        public bool iv_allow_use_asset_relationship;
        public bool iv_allow_remove_asset_relationship;
        public bool iv_allow_1_2_style_tags;
        /// <summary>
        /// A null string is written as an element marked xsi:nil instead of being left out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string iv_template_string;
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string iv_name;
    }
}
#pragma warning restore 1591
