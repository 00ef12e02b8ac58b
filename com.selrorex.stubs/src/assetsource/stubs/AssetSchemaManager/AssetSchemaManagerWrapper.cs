/*
 * Converts asset template data between the XML-serializable stub types of this namespace and the
 * matching classes under com.selrorex.common.metadata. Overloads that return a value build new
 * stubs from metadata objects. Void overloads write into a destination the caller supplies, in
 * most cases a metadata object filled from a stub. Every template conversion first copies the
 * shared AssetTemplate fields through wrapAssetTemplate and then the subtype's own fields, and
 * composite templates recurse into their definition template, schema and individual templates.
 * Lists are ArrayListImpl on the metadata side and arrays on the stub side, and no state is kept
 * between calls.
 */
namespace com.selrorex.assetsource.stubs.AssetSchemaManager {
    
    
    public class AssetSchemaManagerWrapper {
        
        
        /// <summary>
        /// Creates a fresh stub holding the same schema string; src must be non-null, which is why
        /// a composite with no schema cannot pass through the returning
        /// wrapCompositeConstraintTemplate.
        /// </summary>
        public static AssetSchema EncodeAssetSchema(com.selrorex.common.metadata.asset.AssetSchema src) {
            AssetSchema result = new AssetSchema();
            result.iv_schema = src.iv_schema;
            return result;
        }
        
        
        /// <summary>
        /// Copies only the schema string into an existing dest; both arguments must be non-null.
        /// </summary>
        public static void wrapAssetSchema(AssetSchema src, com.selrorex.common.metadata.asset.AssetSchema dest) {
            dest.iv_schema = src.iv_schema;
        }
        
        
        /// <summary>
        /// Appends one new metadata CompositeConstraintTemplate per array element, so dest keeps
        /// any items it already held. src must be non-null here, whereas wrapIndividualTemplates
        /// skips a null array, and each element must be a stub CompositeConstraintTemplate or the
        /// cast throws InvalidCastException.
        /// </summary>
        public static void wrapCompleteCaptureTemplates(object[] src, com.selrorex.common.ArrayListImpl dest) {
            for (int i = 0; (i < src.Length); i = (i + 1)) {
                com.selrorex.common.metadata.asset.CompositeConstraintTemplate frTemplate = new com.selrorex.common.metadata.asset.CompositeConstraintTemplate();
                AssetSchemaManagerWrapper.wrapCompositeConstraintTemplate(((CompositeConstraintTemplate)(src[i])), frTemplate);
                dest.add(frTemplate);
            }
        }
        
        
        /// <summary>
        /// Returns an array whose entry i is converted from src.get(i); its declared element type
        /// is AssetConstraintTemplate, but every entry is a CompositeConstraintTemplate stub, and
        /// every list item must be a metadata CompositeConstraintTemplate for the cast to succeed.
        /// </summary>
        public static AssetConstraintTemplate[] wrapCompleteCaptureTemplates(com.selrorex.common.ArrayListImpl src) {
            AssetConstraintTemplate[] result;
            int loop;
            int size = src.size();
            // A size below zero raises NegativeArraySizeException before allocation; zero passes,
            // so an empty list returns a zero-length array rather than null.
            if ((size >= 0)) {
            }
            else {
                throw new java.lang.NegativeArraySizeException();
            }
            result = new AssetConstraintTemplate[size];
            for (loop = 0; (loop < result.Length); loop = (loop + 1)) {
                result[loop] = AssetSchemaManagerWrapper.wrapCompositeConstraintTemplate(((com.selrorex.common.metadata.asset.CompositeConstraintTemplate)(src.get(loop))));
            }
            return result;
        }
        
        
        /// <summary>
        /// Copies the ten permission flags plus name and template string from stub to metadata;
        /// every derived converter calls this first, so a field added to AssetTemplate must be
        /// added here and in the reverse overload to survive a round trip.
        /// </summary>
        public static void wrapAssetTemplate(AssetTemplate src, com.selrorex.common.metadata.AssetTemplate dest) {
            dest.iv_allow_1_2_style_tags = src.iv_allow_1_2_style_tags;
            dest.iv_allow_define_artifact = src.iv_allow_define_artifact;
            dest.iv_allow_define_asset_relationship = src.iv_allow_define_asset_relationship;
            dest.iv_allow_define_classifier = src.iv_allow_define_classifier;
            dest.iv_allow_remove_artifact = src.iv_allow_remove_artifact;
            dest.iv_allow_remove_asset_relationship = src.iv_allow_remove_asset_relationship;
            dest.iv_allow_remove_classifier = src.iv_allow_remove_classifier;
            dest.iv_allow_use_artifact = src.iv_allow_use_artifact;
            dest.iv_allow_use_asset_relationship = src.iv_allow_use_asset_relationship;
            dest.iv_allow_use_classifier = src.iv_allow_use_classifier;
            dest.iv_name = src.iv_name;
            dest.iv_template_string = src.iv_template_string;
        }
        
        
        /// <summary>
        /// Same field set as the stub-to-metadata overload but writing into a stub; the two must
        /// stay field-for-field identical.
        /// </summary>
        public static void wrapAssetTemplate(com.selrorex.common.metadata.AssetTemplate src, AssetTemplate dest) {
            dest.iv_allow_1_2_style_tags = src.iv_allow_1_2_style_tags;
            dest.iv_allow_define_artifact = src.iv_allow_define_artifact;
            dest.iv_allow_define_asset_relationship = src.iv_allow_define_asset_relationship;
            dest.iv_allow_define_classifier = src.iv_allow_define_classifier;
            dest.iv_allow_remove_artifact = src.iv_allow_remove_artifact;
            dest.iv_allow_remove_asset_relationship = src.iv_allow_remove_asset_relationship;
            dest.iv_allow_remove_classifier = src.iv_allow_remove_classifier;
            dest.iv_allow_use_artifact = src.iv_allow_use_artifact;
            dest.iv_allow_use_asset_relationship = src.iv_allow_use_asset_relationship;
            dest.iv_allow_use_classifier = src.iv_allow_use_classifier;
            dest.iv_name = src.iv_name;
            dest.iv_template_string = src.iv_template_string;
        }
        
        
        /// <summary>
        /// Copies base fields, then converts each nested part through the returning overloads.
        /// Definition template, schema and individual list must all be non-null because their
        /// converters read src members directly; an empty list gives an empty array.
        /// </summary>
        public static CompositeConstraintTemplate wrapCompositeConstraintTemplate(com.selrorex.common.metadata.asset.CompositeConstraintTemplate src) {
            CompositeConstraintTemplate result = new CompositeConstraintTemplate();
            AssetSchemaManagerWrapper.wrapAssetTemplate(src, result);
            result.iv_definitionTemplate = AssetSchemaManagerWrapper.wrapDefinitionTemplate(src.iv_definitionTemplate);
            result.iv_schema = AssetSchemaManagerWrapper.EncodeAssetSchema(src.iv_schema);
            result.iv_theIndividualTemplates = AssetSchemaManagerWrapper.wrapIndividualTemplates(src.iv_theIndividualTemplates);
            return result;
        }
        
        
        /// <summary>
        /// Fills dest from a stub, replacing its definition template, schema and individual list
        /// with new objects instead of updating the ones it held.
        /// </summary>
        public static void wrapCompositeConstraintTemplate(CompositeConstraintTemplate src, com.selrorex.common.metadata.asset.CompositeConstraintTemplate dest) {
            AssetSchemaManagerWrapper.wrapAssetTemplate(src, dest);
            dest.iv_definitionTemplate = new com.selrorex.common.metadata.asset.AssetDefinitionTemplate();
            AssetSchemaManagerWrapper.wrapDefinitionTemplate(src.iv_definitionTemplate, dest.iv_definitionTemplate);
            dest.iv_schema = new com.selrorex.common.metadata.asset.AssetSchema();
            AssetSchemaManagerWrapper.wrapAssetSchema(src.iv_schema, dest.iv_schema);
            // A fresh list is needed because wrapIndividualTemplates only appends; a null
            // individual array leaves it empty, while a null definition template or schema makes
            // the calls above throw.
            dest.iv_theIndividualTemplates = new com.selrorex.common.ArrayListImpl();
            AssetSchemaManagerWrapper.wrapIndividualTemplates(src.iv_theIndividualTemplates, dest.iv_theIndividualTemplates);
        }
        
        
        /// <summary>
        /// Copies base fields, then the target schema string, into an existing metadata definition
        /// template.
        /// </summary>
        public static void wrapDefinitionTemplate(AssetDefinitionTemplate src, com.selrorex.common.metadata.asset.AssetDefinitionTemplate dest) {
            AssetSchemaManagerWrapper.wrapAssetTemplate(src, dest);
            dest.iv_target_schema = src.iv_target_schema;
        }
        
        
        /// <summary>
        /// Creates a stub definition template from metadata; src must be non-null.
        /// </summary>
        public static AssetDefinitionTemplate wrapDefinitionTemplate(com.selrorex.common.metadata.asset.AssetDefinitionTemplate src) {
            AssetDefinitionTemplate result = new AssetDefinitionTemplate();
            AssetSchemaManagerWrapper.wrapAssetTemplate(src, result);
            result.iv_target_schema = src.iv_target_schema;
            return result;
        }
        
        
        /// <summary>
        /// Appends one metadata IndividualConstraintTemplate per element, each filled by
        /// wrapIndividualTemplate; every element must be a stub IndividualConstraintTemplate for
        /// the cast.
        /// </summary>
        public static void wrapIndividualTemplates(object[] src, com.selrorex.common.ArrayListImpl dest) {
            // A null array adds nothing and leaves dest as it was.
            if ((src != null)) {
                for (int i = 0; (i < src.Length); i = (i + 1)) {
                    com.selrorex.common.metadata.asset.IndividualConstraintTemplate frTemplate = new com.selrorex.common.metadata.asset.IndividualConstraintTemplate();
                    AssetSchemaManagerWrapper.wrapIndividualTemplate(((IndividualConstraintTemplate)(src[i])), frTemplate);
                    dest.add(frTemplate);
                }
            }
        }
        
        
        /// <summary>
        /// Converts item i to entry i, so a three-item list yields a three-element array of new
        /// stubs; src must be non-null, and a negative size throws NegativeArraySizeException.
        /// </summary>
        public static IndividualConstraintTemplate[] wrapIndividualTemplates(com.selrorex.common.ArrayListImpl src) {
            IndividualConstraintTemplate[] result;
            int loop;
            int size = src.size();
            if ((size >= 0)) {
            }
            else {
                throw new java.lang.NegativeArraySizeException();
            }
            result = new IndividualConstraintTemplate[size];
            for (loop = 0; (loop < result.Length); loop = (loop + 1)) {
                result[loop] = AssetSchemaManagerWrapper.wrapIndividualTemplate(((com.selrorex.common.metadata.asset.IndividualConstraintTemplate)(src.get(loop))));
            }
            return result;
        }
        
        
        /// <summary>
        /// Copies base fields and the four individual-template fields into an existing metadata
        /// object.
        /// </summary>
        public static void wrapIndividualTemplate(IndividualConstraintTemplate src, com.selrorex.common.metadata.asset.IndividualConstraintTemplate dest) {
            AssetSchemaManagerWrapper.wrapAssetTemplate(src, dest);
            dest.iv_is_complete = src.iv_is_complete;
            dest.iv_isSubmissionTemplate = src.iv_isSubmissionTemplate;
            dest.iv_parent_name = src.iv_parent_name;
            dest.iv_target_definition = src.iv_target_definition;
        }
        
        
        /// <summary>
        /// Creates a stub carrying the same fields as the void overload, so a new field must be
        /// added to both.
        /// </summary>
        public static IndividualConstraintTemplate wrapIndividualTemplate(com.selrorex.common.metadata.asset.IndividualConstraintTemplate src) {
            IndividualConstraintTemplate result = new IndividualConstraintTemplate();
            AssetSchemaManagerWrapper.wrapAssetTemplate(src, result);
            result.iv_is_complete = src.iv_is_complete;
            result.iv_isSubmissionTemplate = src.iv_isSubmissionTemplate;
            result.iv_parent_name = src.iv_parent_name;
            result.iv_target_definition = src.iv_target_definition;
            return result;
        }
    }
}
