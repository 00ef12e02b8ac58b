/*
 * Reads an asset template, an XML document whose root element carries a name attribute, and
 * applies its instructions to a SchemaInfo so that the asset schema is narrowed or extended for
 * one profile. Building from a Reader stores the whole text; getRoot then triggers getDocument,
 * which parses that text against the schema from getAssetTemplateSchema, prunes attributes,
 * validates the tree and caches the result. applyTemplateToSchemaInfo walks the root's children in
 * document order and hands each define, use or remove element for classifiers, artifacts and
 * related assets to its parse method. Those methods edit ElementInfo, AttributeInfo and Candidate
 * objects inside the one shared SchemaInfo. Mistakes the template author can correct go as lines
 * to an error Writer and processing goes on, while schema conflicts throw
 * MetadataSchemaConflictException.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using com.ms.vjsharp;
using com.ms.vjsharp.cor;
using org.jdom;
using com.selrorex.common.logging;

namespace com.selrorex.common.metadata {
/// <summary>
/// Instance state has three parts: the permission flags that decide which template operations are
/// accepted, the raw template text with its name, and parse results that are built from the text on
/// first use. Static helpers below store per-element settings as hidden attributes in the LLI info
/// namespace, so they travel with the ElementInfo rather than with this object.
/// </summary>
public class AssetTemplate : java.io.Serializable
{
    /// <summary>
    /// Both constructors call this first, so every instance starts with define, use and remove
    /// allowed for all three kinds of item. The three min-occurs flags are the exceptions: they
    /// start false, so a define element's minOccurs attribute is ignored until a setter enables it.
    /// </summary>
    private void InitBlock()
    {
        iv_allow_define_classifier = true;
        iv_allow_define_classifier_min_occurs = false;
        iv_allow_use_classifier = true;
        iv_allow_remove_classifier = true;
        iv_allow_define_artifact = true;
        iv_allow_define_artifact_min_occurs = false;
        iv_allow_use_artifact = true;
        iv_allow_remove_artifact = true;
        iv_allow_define_asset_relationship = true;
        iv_allow_define_asset_relationship_min_occurs = false;
        iv_allow_use_asset_relationship = true;
        iv_allow_remove_asset_relationship = true;
        iv_allow_1_2_style_tags = true;
    }
    public static System.String COPYRIGHT = com.selrorex.common.CommonConstants.COPYRIGHT;

    private const long serialVersionUID = 1329522732947827058L;

    private static com.selrorex.common.logging.Logger logger = com.selrorex.common.logging.Logger.getLogger(com.selrorex.common.metadata.AssetTemplate.COPYRIGHT);

    public static System.String DESCRIPTOR_NOTM = "descriptor";

    public static System.String TEMPLATE_TOP_ELEMENT_NAME = "assetTemplate";

    public static System.String TEMPLATE_MIN_OCCURS_TAG = "minOccurs";

    public static System.String TEMPLATE_MAX_OCCURS_TAG = "maxOccurs";

    //tags
    public static System.String TEMPLATE_HELP_TEXT_TAG = "helpText";

    public static System.String TEMPLATE_REVERSE_ROLE_NAME_TAG = "reverseRoleName";

    public static System.String TEMPLATE_ADD_CONTEXT_TAG = "addContext";

    public static System.String LLI_DESCRIPTOR_PATH = "/asset/selrorex-descriptor-group";

    public static System.String OTHER_DESCRIPTOR_PATH = "other.lookupExportData";

    public static System.String LLI_DESCRIPTOR_GROUP_NAME = "commonAssetCommon";

    public static System.String OTHER_DESCRIPTOR_GROUP_NAME = "OtherLookupExportDataGroup";

    public static System.String XSI_TYPE_ATTRIBUTE = "xsi:type";

    public static System.String ASSET_PROFILE_NAME_ATTRIBUTE = "asset-profile-name";

    public static System.String CLASSIFIER = "classifier";

    /// <summary>
    /// Several constants here are built from constants declared earlier, such as CLASSIFIER_TAG,
    /// CLASSIFIER_PATH and CLASSIFIER_SCHEMA_TYPE_NAME. Static initialisers run top to bottom, so
    /// moving a source constant below the constant that uses it would leave null in the derived
    /// value, or put "/" next to null in the derived path.
    /// </summary>
    public static System.String CLASSIFIER_TAG = CLASSIFIER;

    public static System.String CLASSIFIER_NAME_ATTRIBUTE = "name";

    public static System.String CLASSIFIER_OPEN_ATTRIBUTE = "open";

    public static System.String CLASSIFIER_TYPE_ATTRIBUTE = "type";

    public static System.String CLASSIFIER_VALUE_ATTRIBUTE = "value";

    public static System.String CLASSIFIER_VALUE_TYPE_STRING = "string";

    public static System.String CLASSIFIER_VALUE_TYPE_DECIMAL = "decimal";

    public static System.String CLASSIFIER_VALUE_TYPE_BOOLEAN = "boolean";

    public static System.String CLASSIFIER_VALUE_TYPE_DATE = "date";

    // template tags
    public static System.String DEFINE_CLASSIFIER = "defineClassifier";

    /// <summary>
    /// The DEFINE_CLASSIFIER_* names are attribute or child-element names read from
    /// defineClassifier and useClassifier elements in the template. They are separate from the
    /// CLASSIFIER_*_ATTRIBUTE names, which are attributes of the classifier element in the asset
    /// schema itself.
    /// </summary>
    public static System.String DEFINE_CLASSIFIER_NAME = "name";

    public static System.String DEFINE_CLASSIFIER_TYPE = "type";

    public static System.String DEFINE_CLASSIFIER_VALUE = "value";

    public static System.String DEFINE_CLASSIFIER_OPEN = "open";

    public static System.String DEFINE_CLASSIFIER_VISIBLE = "visible";

    public static System.String DEFINE_CLASSIFIER_MIN_OCCURS = "minOccurs";

    public static System.String DEFINE_CLASSIFIER_MAX_OCCURS = "maxOccurs";

    public static System.String DEFINE_CLASSIFIER_HELP_TEXT = "helpText";

    public static System.String DEFINE_CLASSIFIER_DEFAULT_VALUE = "defaultValue";

    public static System.String DEFINE_CLASSIFIER_ADD_VALUE = "addValue";

    public static System.String DEFINE_CLASSIFIER_REMOVE_VALUE = "removeValue";

    public static System.String DEFINE_CLASSIFIER_DISPLAY_NAME = "displayName";

    public static System.String DEFINE_CLASSIFIER_EXTERNAL_URI = "externalUri";

    public static System.String USE_CLASSIFIER = "useClassifier";

    public static System.String REMOVE_CLASSIFIER = "removeClassifier";

    // default values
    public static bool DEFINE_CLASSIFIER_OPEN_DEFAULT = false;

    /// <summary>
    /// These defaults apply when a define element leaves an attribute out. Only the open and
    /// visible defaults are read by the parse methods shown here; min and max occurs start from the
    /// existing ElementInfo instead.
    /// </summary>
    public static bool DEFINE_CLASSIFIER_VISIBLE_DEFAULT = true;

    public static int DEFINE_CLASSIFIER_MIN_OCCURS_DEFAULT = 0;

    public static int DEFINE_CLASSIFIER_MAX_OCCURS_DEFAULT = 1;

    public static System.String DEFINE_CLASSIFIER_HELP_TEXT_DEFAULT = "";

    // paths and schema types
    public static System.String CLASSIFIER_PATH = LLI_DESCRIPTOR_PATH + "/" + CLASSIFIER;

    public static System.String CLASSIFIER_SCHEMA_TYPE_NAME = CLASSIFIER;

    public static System.String SOLUTION_PATH = "/asset/solution";

    /// <summary>
    /// Artifact definitions are looked up in SchemaInfo under this path and keyed by their
    /// category. Their Candidate entries live on the element at SOLUTION_PATH.
    /// </summary>
    public static System.String ARTIFACT_PATH = SOLUTION_PATH + "/" + "artifact";

    public static System.String ARTIFACT = "artifact";

    public static System.String ARTIFACT_TAG = ARTIFACT;

    public static System.String ARTIFACT_SCHEMA_TYPE_NAME = ARTIFACT;

    //attributes
    public static System.String ARTIFACT_NAME_ATTRIBUTE = "name";

    public static System.String ARTIFACT_TYPE_ATTRIBUTE = "type";

    public static System.String ARTIFACT_REFERENCE_ATTRIBUTE = "reference";

    public static System.String ARTIFACT_CATEGORY_ATTRIBUTE = "category";

    public static System.String ARTIFACT_ACTION_ATTRIBUTE = "action";

    public static System.String ARTIFACT_ID_ATTRIBUTE = "id";

    // template tags
    public static System.String DEFINE_ARTIFACT = "defineArtifact";

    public static System.String DEFINE_ARTIFACT_CATEGORY = "category";

    public static System.String DEFINE_ARTIFACT_HELP_TEXT = "helpText";

    public static System.String DEFINE_ARTIFACT_MIN_OCCURS = "minOccurs";

    public static System.String DEFINE_ARTIFACT_MAX_OCCURS = "maxOccurs";

    public static System.String DEFINE_ARTIFACT_DISPLAY_NAME = "displayName";

    public static System.String DEFINE_ARTIFACT_QUERYABLE = "queryable";

    public static System.String DEFINE_ARTIFACT_PRIMARYVISIBILITY = "primaryVisibility";

    public static System.String DEFINE_ARTIFACT_ACTION = "action";

    public static System.String DEFINE_ARTIFACT_CONTAINMENT = "containment";

    /// <summary>
    /// This is the delimiter set given to StringTokenizer, not a literal separator. Comma, space
    /// and tab each split the containment attribute, so "A, B" and "A B" both give the two tokens A
    /// and B.
    /// </summary>
    public static System.String DEFINE_ARTIFACT_CONTAINMENT_SEPARATOR = ", \t";

    public static System.String DEFINE_ARTIFACT_ID = "id";

    public static System.String DEFINE_ARTIFACT_VISIBLE = "visible";

    public static System.String DEFINE_ARTIFACT_DEFAULT_TYPE = "defaultType";

    public static System.String DEFINE_ARTIFACT_MANDATORY_PUBLIC = "mandatoryPublic";

    public static System.String DEFINE_ARTIFACT_DEFAULT_REFERENCE = "defaultReference";

    // default values
    public static bool DEFINE_ARTIFACT_MANDATORY_PUBLIC_DEFAULT = false;

    public static int DEFINE_ARTIFACT_MIN_OCCURS_DEFAULT = 0;

    public static int DEFINE_ARTIFACT_MAX_OCCURS_DEFAULT = 1;

    public static System.String DEFINE_ARTIFACT_HELP_TEXT_DEFAULT = "";

    public static bool DEFINE_ARTIFACT_VISIBLE_DEFAULT = true;

    public static System.String USE_ARTIFACT = "useArtifact";

    public static System.String REMOVE_ARTIFACT = "removeArtifact";

    // paths and schema types
    public static System.String ASSET_RELATIONSHIP = "related asset";

    /// <summary>
    /// This tag's name attribute is the key under RELATED_ASSET_PATH. ASSET_RELATIONSHIP above is
    /// used only to build error messages.
    /// </summary>
    public static System.String DEFINE_ASSET_RELATIONSHIP = "defineAssetRelationship";

    public static System.String DEFINE_ASSET_RELATIONSHIP_NAME = "name";

    public static System.String DEFINE_ASSET_RELATIONSHIP_RELATIONSHIP_TYPE = "relationshipType";

    public static System.String DEFINE_ASSET_RELATIONSHIP_MIN_OCCURS = "minOccurs";

    public static System.String DEFINE_ASSET_RELATIONSHIP_MAX_OCCURS = "maxOccurs";

    public static System.String DEFINE_ASSET_RELATIONSHIP_VISIBLE = "visible";

    public static System.String DEFINE_ASSET_RELATIONSHIP_HELP_TEXT = "helpText";

    public static System.String DEFINE_ASSET_RELATIONSHIP_DISPLAY_NAME = "displayName";

    public static System.String DEFINE_ASSET_RELATIONSHIP_REVERSE_ROLE_NAME = "reverseRoleName";

    public static System.String DEFINE_ASSET_RELATIONSHIP_ADD_CONTEXT = "addContext";

    public static System.String DEFINE_ASSET_RELATIONSHIP_ADD_CONTEXT_NAME = "contextName";

    // default values
    public static System.String DEFINE_ASSET_RELATIONSHIP_RELATIONSHIP_TYPE_DEFAULT = null;

    public static System.String DEFINE_ASSET_RELATIONSHIP_REVERSE_ROLE_NAME_DEFAULT = null;

    public static bool DEFINE_ASSET_RELATIONSHIP_VISIBLE_DEFAULT = true;

    public static int DEFINE_ASSET_RELATIONSHIP_MIN_OCCURS_DEFAULT = 0;

    /// <summary>
    /// Int32.MaxValue serves as "unbounded". parseDefineAssetRelationship starts its max from this
    /// value rather than from the existing definition, so any parsable maxOccurs is accepted there.
    /// </summary>
    public static int DEFINE_ASSET_RELATIONSHIP_MAX_OCCURS_DEFAULT = Int32.MaxValue;

    public static System.String DEFINE_ASSET_RELATIONSHIP_HELP_TEXT_DEFAULT = "";

    public static System.String USE_ASSET_RELATIONSHIP = "useAssetRelationship";

    public static System.String REMOVE_ASSET_RELATIONSHIP = "removeAssetRelationship";

    // paths and schema type names

    public static System.String ASSET_PATH = "/asset";

    public static System.String RELATED_ASSET_TAG = "related-asset";

    /// <summary>
    /// Related-asset definitions are stored under this path, and their Candidate entries are kept
    /// on the ASSET_PATH element.
    /// </summary>
    public static System.String RELATED_ASSET_PATH = ASSET_PATH + "/" + RELATED_ASSET_TAG;

    public static System.String RELATED_ASSET_SCHEMA_TYPE_NAME = "relatedAsset";

    /// <summary>
    /// These aliases make the schema-side attribute share its name with the template attribute it
    /// is copied from.
    /// </summary>
    public static System.String RELATED_ASSET_NAME_ATTRIBUTE = DEFINE_ASSET_RELATIONSHIP_NAME;

    // attributes

    public static System.String RELATED_ASSET_RELATIONSHIP_TYPE_ATTRIBUTE = "relationship-type";

    // other template tags and attributes
    public static System.String TEMPLATE_NAME_ATTRIBUTE = "name";

    // related asset attributes
    public static System.String RELATED_ASSET_TARGET_ASSET_STEREOTYPE_ATTRIBUTE = "targetAssetStereotype";

    //tags
    public static System.String DEFINE_ASSET_RELATIONSHIP_TARGET_ASSET_STEREOTYPE = "targetAssetStereotype";

    public static System.String TARGET_ASSET_STEREOTYPE = "assetStereotype";

    public static System.String CONTEXT_NAME = "contextName";

    //Descriptor types
    public static System.String LLI_VALID_DESCRIPTOR_TYPES = "VALID_TYPES";

    public static System.String LLI_VALID_DESCRIPTOR_TYPES_PATH = "llem.lookupValue.valueClassifier.value";

    // context name attribute on a related asset
    public static System.String CONTEXT_NAME_ATTRIBUTE = DEFINE_ASSET_RELATIONSHIP_ADD_CONTEXT_NAME;

    /// <summary>
    /// The hidden attribute written by setReverseRoleName reuses the template attribute name
    /// reverseRoleName.
    /// </summary>
    public static System.String REVERSE_ROLE_NAME_ATTRIBUTE = DEFINE_ASSET_RELATIONSHIP_REVERSE_ROLE_NAME;

    /// <summary>
    /// The public permission flags are checked at the start of each parse method. A false flag
    /// makes that method write a "not allowed" error and change nothing; the min-occurs flags only
    /// decide whether minOccurs is read during a define.
    /// </summary>
    public bool iv_allow_define_classifier;
    public bool iv_allow_define_classifier_min_occurs;

    public bool iv_allow_use_classifier;

    public bool iv_allow_remove_classifier;

    public bool iv_allow_define_artifact;
    public bool iv_allow_define_artifact_min_occurs;

    public bool iv_allow_use_artifact;

    public bool iv_allow_remove_artifact;

    public bool iv_allow_define_asset_relationship;
    public bool iv_allow_define_asset_relationship_min_occurs;

    public bool iv_allow_use_asset_relationship;

    public bool iv_allow_remove_asset_relationship;

    public bool iv_allow_1_2_style_tags;

    /// <summary>
    /// This text is what getDocument parses. It must be set, either by the Reader constructor or by
    /// setTemplateString, before getDocument or getRoot is first called.
    /// </summary>
    public System.String iv_template_string;

    /// <summary>
    /// The parsed document, root, metadata and schema info are marked to be skipped by .NET binary
    /// and XML serialization, so after a round trip they are left at their defaults. getDocument
    /// rebuilds them lazily from iv_template_string, because it tests iv_template_doc for null.
    /// </summary>
    [NonSerialized]
    [XmlIgnore]
    public org.jdom.Document iv_template_doc = null;

    [NonSerialized]
    [XmlIgnore]
    public Element iv_root = null;

    [NonSerialized]
    [XmlIgnore]
    public com.selrorex.common.metadata.Metadata iv_metadata = null;

    [NonSerialized]
    [XmlIgnore]
    public com.selrorex.common.metadata.SchemaInfo iv_schema_info = null;

    //#String
    public System.String iv_name = "";

    /// <summary>Get reserved XML schema type</summary>
    /// <returns></returns>
    public virtual System.String getAssetTemplateSchema()
    {
        // Returns an empty string here. getDocument feeds this result to AssetTemplateSchemaInfo
        // as the schema text, and the method is virtual, so a derived type can supply a real
        // schema by overriding it.
        return "";
    }

    /// <summary>getDocument</summary>
    /// <returns>
    /// </returns>
    /// <exception cref="">MetadataSchemaConflictException</exception>
    public virtual org.jdom.Document getDocument()
    {
        // Lazy, one-time build. The schema info and metadata fields are assigned before validate
        // runs, because validate reads iv_metadata. iv_template_doc is assigned only after
        // validation passes, so a failed call leaves it null and the next call parses again from
        // the start.
        try
        {
            if (this.iv_template_doc == null)
            {
                // The schema info is created fresh from getAssetTemplateSchema on each build, and
                // the template text is then parsed against it.
                this.iv_schema_info = new com.selrorex.common.metadata.asset.AssetTemplateSchemaInfo(
                    new java.io.StringReader(this.getAssetTemplateSchema()));

                this.iv_metadata = new com.selrorex.common.metadata.Metadata(
                    this.iv_schema_info,
                    new java.io.StringReader(this.iv_template_string),
                    com.selrorex.common.metadata.ParseInfo.createWithNoOptionals());

                // Attributes are pruned before validate, so validation sees the tree with pruning
                // already applied.
                this.iv_metadata.pruneAttributes();

                if (logger.isLoggable(com.selrorex.common.logging.Level.FINEST))
                {
                    logger.finer("validating template");
                }
                // validate returns null when the template is clean. Otherwise it returns
                // newline-separated messages, which become part of the exception text below.
                System.String errStr = this.validate();

                if (errStr != null)
                {
                    logger.warning("Template is invalid");
                    throw new com.selrorex.common.metadata.MetadataSchemaConflictException(
                        "The specified template did not validate against its corresponding schema:\n" + errStr);
                }

                // The document is cached only now, so a caller can never receive a document that
                // failed validation.
                this.iv_template_doc = iv_metadata.getInstanceDoc();
            }
        }
        catch (java.io.IOException ioe)
        {
                // An IOException from reading the schema or the template text is turned into a
                // MetadataSchemaConflictException, so callers of getDocument see that one
                // exception type for both parse and validation failures.
                throw new com.selrorex.common.metadata.MetadataSchemaConflictException
                        ("IOException caught while parsing template/schema: " + ioe.getMessage());
        }

        return this.iv_template_doc;
    }

    /// <summary>getRoot</summary>
    /// <returns>
    /// </returns>
    /// <exception cref="">MetadataSchemaConflictException</exception>
    public virtual Element getRoot()
    {
        // The root is cached separately from the document. Once set, it stays even if
        // setTemplateString later replaces the text, because neither field is cleared there.
        if (this.iv_root == null)
        {
            this.iv_root = (Element)this.getDocument().getRootElement();
        }
        
        return this.iv_root;
    }

    //-------------------------------------------------------------
    /// <summary>setAllowDefineClassifier</summary>
    /// <param name="">boolean</param>
    /// <returns></returns>
    public virtual void setAllowDefineClassifier(bool value)
    {
        // These setters only change the flags. They affect parse calls made afterwards, so they
        // have to be called before applyTemplateToSchemaInfo for the new permissions to apply.
        this.iv_allow_define_classifier = value;
    }

    /// <summary>setAllowDefineClassifierMinOccurs</summary>
    /// <param name="">boolean</param>
    /// <returns></returns>
    public virtual void setAllowDefineClassifierMinOccurs(bool value)
    {
        this.iv_allow_define_classifier_min_occurs = value;
    }

    /// <summary>setAllowDefineArtifactMinOccurs</summary>
    /// <param name="">boolean</param>
    /// <returns></returns>
    public virtual void setAllowDefineArtifactMinOccurs(bool value)
    {
        this.iv_allow_define_artifact_min_occurs = value;
    }

    /// <summary>setAllowDefineAssetRelationshipMinOccurs</summary>
    /// <param name="">boolean</param>
    /// <returns></returns>
    public virtual void setAllowDefineAssetRelationshipMinOccurs(bool value)
    {
        this.iv_allow_define_asset_relationship_min_occurs = value;
    }

    /// <summary>setAllowUseClassifier</summary>
    /// <param name="">boolean</param>
    /// <returns></returns>
    public virtual void setAllowUseClassifier(bool value)
    {
        this.iv_allow_use_classifier = value;
    }

    /// <summary>setAllowRemoveClassifier</summary>
    /// <param name="">boolean</param>
    /// <returns></returns>
    public virtual void setAllowRemoveClassifier(bool value)
    {
        this.iv_allow_remove_classifier = value;
    }

    /// <summary>setAllowDefineArtifact</summary>
    /// <param name="">boolean</param>
    /// <returns></returns>
    public virtual void setAllowDefineArtifact(bool value)
    {
        this.iv_allow_define_artifact = value;
    }

    /// <summary>setAllowUseArtifact</summary>
    /// <param name="">boolean</param>
    /// <returns></returns>
    public virtual void setAllowUseArtifact(bool value)
    {
        this.iv_allow_use_artifact = value;
    }

    /// <summary>setAllowRemoveArtifact</summary>
    /// <param name="">boolean</param>
    /// <returns></returns>
    public virtual void setAllowRemoveArtifact(bool value)
    {
        this.iv_allow_remove_artifact = value;
    }

    /// <summary>setAllowDefineAssetRelationship</summary>
    /// <param name="">boolean</param>
    /// <returns></returns>
    public virtual void setAllowDefineAssetRelationship(bool value)
    {
        this.iv_allow_define_asset_relationship = value;
    }

    /// <summary>setAllowUseAssetRelationship</summary>
    /// <param name="">boolean</param>
    /// <returns></returns>
    public virtual void setAllowUseAssetRelationship(bool value)
    {
        this.iv_allow_use_asset_relationship = value;
    }

    /// <summary>setAllowRemoveAssetRelationship</summary>
    /// <param name="">boolean</param>
    /// <returns></returns>
    public virtual void setAllowRemoveAssetRelationship(bool value)
    {
        this.iv_allow_remove_asset_relationship = value;
    }

    /// <summary>setAllow_1_2_StyleTags</summary>
    /// <param name="">boolean</param>
    /// <returns></returns>
    public virtual void setAllow_1_2_StyleTags(bool value)
    {
        this.iv_allow_1_2_style_tags = value;
    }

    //-------------------------------------------------------------
    /// <summary>constructor</summary>
    /// <param name="">Reader</param>
    /// <returns></returns>
    /// <exception cref="">MetadataSchemaConflictException</exception>
    public AssetTemplate(java.io.Reader templateReader) : base()
    {
        // InitBlock runs before the template is read, so the permission flags hold their defaults
        // by the time any method that checks them is called.
        InitBlock();
        
        try
        {
            // The whole Reader is read into a string before parsing. getRoot on the next line
            // depends on this, because getDocument parses iv_template_string.
            this.iv_template_string =
                    com.selrorex.common.Helper.slurp(templateReader);

            // This first getRoot call does the parse and validation work through getDocument. A
            // template that does not validate throws MetadataSchemaConflictException from here,
            // and that exception leaves the constructor unchanged.
            Element root = this.getRoot();
            if (root == null)
            {
                throw new com.selrorex.common.metadata.MetadataSchemaConflictException(
                        "Root element not found in asset template");
            }

            // The root must carry a name attribute. The value becomes iv_name, which getName
            // returns and which writeError puts at the front of every error line.
            Attribute attr = (Attribute)root.getAttribute(TEMPLATE_NAME_ATTRIBUTE);
            if (attr == null)
            {
                throw new com.selrorex.common.metadata.MetadataSchemaConflictException(
                        "Attribute \"" + TEMPLATE_NAME_ATTRIBUTE + "\" not found in asset template");
            }

            this.iv_name = attr.getValue();

            // The name is checked against the characters in INVALID_TEMPLATE_NAME_CHARS, and the
            // readable list INVALID_TEMPLATE_NAME_CHARS_STRING goes into the message.
            if (!com.selrorex.common.Helper.isValidString(this.iv_name,
                    com.selrorex.common.CommonConstants.INVALID_TEMPLATE_NAME_CHARS))
            {
                throw new com.selrorex.common.metadata.MetadataSchemaConflictException(
                        "Invalid template name (" + this.iv_name
                        + ").  Cannot contain the characters: " +
                        com.selrorex.common.CommonConstants.INVALID_TEMPLATE_NAME_CHARS_STRING);
            }

        }  // try
        catch (java.io.IOException ioe)
        {
            // Only an IOException from reading the Reader lands here, and it is wrapped in
            // LLException. MetadataSchemaConflictException from the steps above is not caught and
            // reaches the caller as it is.
            throw new com.selrorex.common.LLException(
                    "IOException caught while reading template Reader", ioe);
        }
    }

    ////////////////////////////////////////////////////////////////////
    /// <summary>Constructor for use by subclasses</summary>
    /// <param name="">none</param>
    /// <returns></returns>
    public AssetTemplate() : base()
    {
        // This constructor leaves iv_template_string and the parse caches null. Before getDocument
        // or getRoot is used, the template text has to be supplied with setTemplateString.
        InitBlock();
    }

    ////////////////////////////////////////////////////////////////////
    /// <summary>Get name of template</summary>
    /// <returns>String</returns>
    public virtual System.String getName()
    {
        return this.iv_name;
    }

    //========================================================================
    // Static methods
    //========================================================================

    /// <summary>getOpenFlag</summary>
    /// <param name="">ElementInfo</param>
    /// <returns>
    /// </returns>
    /// <exception cref="">MetadataSchemaConflictException</exception>
    public static bool getOpenFlag(com.selrorex.common.metadata.ElementInfo eInfo)
    {
        // Reads the classifier's open flag from a hidden attribute in the LLI info namespace.
        // Although it is a getter, it has a side effect on missing data: when the attribute is
        // absent it creates it through setOpenFlag with the default of false, so the ElementInfo
        // gains that attribute.
        com.selrorex.common.metadata.AttributeInfo attrInfo = eInfo.getAttributeInfo(com.selrorex.common.metadata.AssetTemplate.CLASSIFIER_OPEN_ATTRIBUTE, com.selrorex.common.metadata.Parse.LLI_INFO_NAMESPACE);
        if (attrInfo == null)
        {
            //if not found, set it to default
            setOpenFlag(eInfo, DEFINE_CLASSIFIER_OPEN_DEFAULT);
            return DEFINE_CLASSIFIER_OPEN_DEFAULT;
        }
        else
        {
            // The stored value is compared to the literal "true" through Helper.equal, so any
            // other stored string reads as closed.
            if (com.selrorex.common.Helper.equal(attrInfo.getInitialValue(), "true"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }

    /// <summary>setOpenFlag</summary>
    /// <param name="">ElementInfo</param>
    /// <param name="">boolean</param>
    /// <returns></returns>
    public static void setOpenFlag(com.selrorex.common.metadata.ElementInfo eInfo, bool value)
    {
        com.selrorex.common.metadata.AttributeInfo attrInfo = eInfo.getAttributeInfo(com.selrorex.common.metadata.AssetTemplate.CLASSIFIER_OPEN_ATTRIBUTE, com.selrorex.common.metadata.Parse.LLI_INFO_NAMESPACE);
        if (attrInfo == null)
        {
            // A missing attribute is created as a hidden boolean in the LLI info namespace and
            // added to the ElementInfo. This is what makes later getOpenFlag calls find it. The
            // flag is stored as the attribute's initial value, in the form "true" or "false".
            attrInfo = new com.selrorex.common.metadata.AttributeInfo(
                    CLASSIFIER_OPEN_ATTRIBUTE, "boolean", com.selrorex.common.metadata.Parse.LLI_INFO_NAMESPACE, false, null, false);
            attrInfo.setHidden(true);
            eInfo.addAttributeInfo(attrInfo);
        }
        if (value)
        {
            attrInfo.setInitialValue("true");
        }
        else
        {
            attrInfo.setInitialValue("false");
        }
    }

    /// <summary>setContextNames</summary>
    /// <param name="">ElementInfo</param>
    /// <param name="">Vector</param>
    /// <returns></returns>
    public static void setContextNames(com.selrorex.common.metadata.ElementInfo eInfo, java.util.Vector names)
    {
        // The context names are kept as the valid-values list of a hidden string attribute named
        // contextName. Calling this replaces the whole list, and an empty Vector clears it.
        com.selrorex.common.metadata.AttributeInfo attrInfo = eInfo.getAttributeInfo(com.selrorex.common.metadata.AssetTemplate.CONTEXT_NAME_ATTRIBUTE, com.selrorex.common.metadata.Parse.LLI_INFO_NAMESPACE);

        if (attrInfo == null)
        {
            attrInfo = new com.selrorex.common.metadata.AttributeInfo(
                    CONTEXT_NAME_ATTRIBUTE, "string", com.selrorex.common.metadata.Parse.LLI_INFO_NAMESPACE, false, null, false);
            attrInfo.setHidden(true);
            eInfo.addAttributeInfo(attrInfo);
        }
        attrInfo.setValidValues(names);
    }

    /// <summary>addContextName</summary>
    /// <param name="">ElementInfo</param>
    /// <param name="">String</param>
    /// <returns>
    /// </returns>
    public static bool addContextName(com.selrorex.common.metadata.ElementInfo eInfo, System.String name)
    {
        // Returns true when the attribute did not exist yet: it is then created holding just this
        // name. Otherwise the result is that of addValidValue, and parseDefineAssetRelationship
        // reports a false result as the name already existing.
        bool success = true;

        com.selrorex.common.metadata.AttributeInfo attrInfo = eInfo.getAttributeInfo(com.selrorex.common.metadata.AssetTemplate.CONTEXT_NAME_ATTRIBUTE, com.selrorex.common.metadata.Parse.LLI_INFO_NAMESPACE);

        if (attrInfo == null)
        {
            java.util.Vector names = new java.util.Vector();
            names.addElement(name);
            setContextNames(eInfo, names);
        }
        else
        {
            success = attrInfo.addValidValue(name);
        }

        return success;
    }

    /// <summary>getContextNames</summary>
    /// <param name="">ElementInfo</param>
    /// <returns>
    /// </returns>
    public static java.util.Vector getContextNames(com.selrorex.common.metadata.ElementInfo eInfo)
    {
        // Returns null when no context-name attribute exists. Otherwise it returns the Vector
        // obtained from getValidValues.
        java.util.Vector contextNames = null;
        com.selrorex.common.metadata.AttributeInfo attrInfo = eInfo.getAttributeInfo(com.selrorex.common.metadata.AssetTemplate.CONTEXT_NAME_ATTRIBUTE, com.selrorex.common.metadata.Parse.LLI_INFO_NAMESPACE);
        if (attrInfo != null)
        {
            contextNames = attrInfo.getValidValues();
        }

        return contextNames;
    }

    /// <summary>setTargetAssetStereotypeName</summary>
    /// <param name="">ElementInfo</param>
    /// <param name="">String</param>
    /// <returns></returns>
    public static void setTargetAssetStereotypeName(com.selrorex.common.metadata.ElementInfo eInfo, System.String stereotypeName)
    {
        // The stereotype, reverse role name and artifact action helpers share one pattern. On
        // first use they create a hidden string attribute whose single valid value and initial
        // value are the given string. Later calls add the new string to the valid values and make
        // it the initial value, so the valid list grows while the getter reports the most recent
        // value.
        com.selrorex.common.metadata.AttributeInfo attrInfo = eInfo.getAttributeInfo(com.selrorex.common.metadata.AssetTemplate.RELATED_ASSET_TARGET_ASSET_STEREOTYPE_ATTRIBUTE, com.selrorex.common.metadata.Parse.LLI_INFO_NAMESPACE);

        if (attrInfo == null)
        {
            attrInfo = new com.selrorex.common.metadata.AttributeInfo(
                RELATED_ASSET_TARGET_ASSET_STEREOTYPE_ATTRIBUTE, "string", com.selrorex.common.metadata.Parse.LLI_INFO_NAMESPACE, false, stereotypeName, true);
            attrInfo.addValidValue(stereotypeName);
            attrInfo.setHidden(true);
            eInfo.addAttributeInfo(attrInfo);
        }
        else
        {
            attrInfo.addValidValue(stereotypeName);
            attrInfo.setInitialValue(stereotypeName);
        }

    }

    /// <summary>getTargetAssetStereotypeName</summary>
    /// <param name="">ElementInfo</param>
    /// <returns>
    /// </returns>
    public static System.String getTargetAssetStereotypeName(com.selrorex.common.metadata.ElementInfo eInfo)
    {
        // Returns null when the attribute was never set; otherwise it returns the attribute's
        // initial value.
        System.String stereotypeName = null;
        com.selrorex.common.metadata.AttributeInfo attrInfo = eInfo.getAttributeInfo(com.selrorex.common.metadata.AssetTemplate.RELATED_ASSET_TARGET_ASSET_STEREOTYPE_ATTRIBUTE, com.selrorex.common.metadata.Parse.LLI_INFO_NAMESPACE);

        if (attrInfo != null)
        {
            stereotypeName = attrInfo.getInitialValue();
        }

        return stereotypeName;
    }

    /// <summary>setReverseRoleName</summary>
    /// <param name="">ElementInfo</param>
    /// <param name="">String</param>
    /// <returns></returns>
    public static void setReverseRoleName(com.selrorex.common.metadata.ElementInfo eInfo, System.String reverseRoleName)
    {
        // Example: calling this with "parent" and then "owner" leaves valid values [parent, owner]
        // with initial value owner, so getReverseRoleName returns owner.
        com.selrorex.common.metadata.AttributeInfo attrInfo = eInfo.getAttributeInfo(com.selrorex.common.metadata.AssetTemplate.REVERSE_ROLE_NAME_ATTRIBUTE, com.selrorex.common.metadata.Parse.LLI_INFO_NAMESPACE);

        if (attrInfo == null)
        {
            attrInfo = new com.selrorex.common.metadata.AttributeInfo(
                REVERSE_ROLE_NAME_ATTRIBUTE, "string", com.selrorex.common.metadata.Parse.LLI_INFO_NAMESPACE, false, reverseRoleName, true);
            attrInfo.addValidValue(reverseRoleName);
            attrInfo.setHidden(true);
            eInfo.addAttributeInfo(attrInfo);
        }
        else
        {
            attrInfo.addValidValue(reverseRoleName);
            attrInfo.setInitialValue(reverseRoleName);
        }

    }

    /// <summary>getReverseRoleName</summary>
    /// <param name="">ElementInfo</param>
    /// <returns>
    /// </returns>
    public static System.String getReverseRoleName(com.selrorex.common.metadata.ElementInfo eInfo)
    {
        System.String reverseRoleName = null;
        com.selrorex.common.metadata.AttributeInfo attrInfo = eInfo.getAttributeInfo(com.selrorex.common.metadata.AssetTemplate.REVERSE_ROLE_NAME_ATTRIBUTE, com.selrorex.common.metadata.Parse.LLI_INFO_NAMESPACE);

        if (attrInfo != null)
        {
            reverseRoleName = attrInfo.getInitialValue();
        }

        return reverseRoleName;
    }

    //////////////////
    // artifacts
    /// <summary>setArtifactAction</summary>
    /// <param name="">ElementInfo</param>
    /// <param name="">String</param>
    /// <returns></returns>
    public static void setArtifactAction(com.selrorex.common.metadata.ElementInfo eInfo, System.String action)
    {
        // This stores the action given by a defineArtifact element's action attribute, and
        // getArtifactAction reads it back.
        com.selrorex.common.metadata.AttributeInfo attrInfo = eInfo.getAttributeInfo(com.selrorex.common.metadata.AssetTemplate.ARTIFACT_ACTION_ATTRIBUTE, com.selrorex.common.metadata.Parse.LLI_INFO_NAMESPACE);

        if (attrInfo == null)
        {
            attrInfo = new com.selrorex.common.metadata.AttributeInfo(
                    ARTIFACT_ACTION_ATTRIBUTE, "string", com.selrorex.common.metadata.Parse.LLI_INFO_NAMESPACE, false, action, true);
            attrInfo.addValidValue(action);
            attrInfo.setHidden(true);
            eInfo.addAttributeInfo(attrInfo);
        }
        else
        {
            attrInfo.addValidValue(action);
            attrInfo.setInitialValue(action);
        }

    }

    /// <summary>getArtifactAction</summary>
    /// <param name="">ElementInfo</param>
    /// <returns>
    /// </returns>
    public static System.String getArtifactAction(com.selrorex.common.metadata.ElementInfo eInfo)
    {
        System.String action = null;
        com.selrorex.common.metadata.AttributeInfo attrInfo = eInfo.getAttributeInfo(com.selrorex.common.metadata.AssetTemplate.ARTIFACT_ACTION_ATTRIBUTE, com.selrorex.common.metadata.Parse.LLI_INFO_NAMESPACE);

        if (attrInfo != null)
        {
            action = attrInfo.getInitialValue();
        }

        return action;
    }

    //////////////////
    // asset

    /// <summary> setAssetProfileName</summary>
    /// <param name="">SchemaInfo</param>
    /// <param name="">String</param>
    /// <returns></returns>
    public static void setAssetProfileName(com.selrorex.common.metadata.SchemaInfo schemaInfo, System.String name)
    {
        // The schema must contain an element at ASSET_PATH that has an asset-profile-name
        // attribute. Neither lookup is checked for null before the initial value is set.
        com.selrorex.common.metadata.ElementInfo assetEInfo = schemaInfo.getElementInfo(ASSET_PATH, null);
        com.selrorex.common.metadata.AttributeInfo assetProfileNameAttrInfo = assetEInfo.getAttributeInfo(ASSET_PROFILE_NAME_ATTRIBUTE);
        assetProfileNameAttrInfo.setInitialValue(name);
    }

    //========================================================================
    // define/use/remove Classifier
    //========================================================================

    /// <summary>parseDefineClassifier</summary>
    /// <param name="">SchemaInfo</param>
    /// <param name="">Element</param>
    /// <param name="">Writer</param>
    /// <returns></returns>
    /// <exception cref="">java.io.IOException, MetadataSchemaConflictException</exception>
    public virtual void parseDefineClassifier(com.selrorex.common.metadata.SchemaInfo schemaInfo, Element e, java.io.Writer errorWriter)
    {
        // Builds or updates one classifier definition keyed by its name attribute. It fills in the
        // fixed name, type, value kind, open flag, cardinality, help text and allowed values, then
        // registers the definition as a child candidate of the descriptor-group extension point.
        // Author errors are written to the writer and processing continues; a missing generic
        // definition, or a cardinality that Cardinality rejects, throws.
        String tagName = e.getName();
        bool visible = DEFINE_CLASSIFIER_VISIBLE_DEFAULT;

        if (iv_allow_define_classifier)
        {
            String s;
            String name = e.getAttributeValue(DEFINE_CLASSIFIER_NAME);
            // A null name means the attribute is absent, and nothing can be keyed without it. An
            // empty name is not caught here and becomes a definition named "".
            if (name == null)
            {
                writeError(errorWriter,
                        tagName + ": missing mandatory attribute '" + DEFINE_CLASSIFIER_NAME + "'.");
                return;
            }

            // look for existing definition
            String path = CLASSIFIER_PATH;
            // Definitions are looked up by path plus schema type name. A classifier that was
            // defined before, possibly by an earlier template, is edited in place, so later define
            // elements can tighten it further.
            com.selrorex.common.metadata.ElementInfo existingEInfo = schemaInfo.getElementInfo(path, name);
            com.selrorex.common.metadata.ElementInfo genericEInfo;

            // no existing classifier definition, create one from the 'generic' element
            if (existingEInfo == null)
            {
                genericEInfo = schemaInfo.getElementInfo(CLASSIFIER_PATH, CLASSIFIER_SCHEMA_TYPE_NAME);
                if (genericEInfo == null)
                {
                    throw new com.selrorex.common.metadata.MetadataSchemaConflictException(
                            "Definition of '" + CLASSIFIER_PATH + "' of type '"
                            + CLASSIFIER_SCHEMA_TYPE_NAME + "' is missing from the asset schema");
                }
                // A new classifier starts as a copy of the generic classifier definition, so the
                // generic one stays unchanged for other names. The path and schema type name below
                // turn the copy into the named definition.
                existingEInfo = (com.selrorex.common.metadata.ElementInfo)genericEInfo.copy();
            }

            existingEInfo.setPathName(path);
            existingEInfo.setSchemaTypeName(name);

            // AttributeInfos
            //name
            com.selrorex.common.metadata.AttributeInfo attrInfo = existingEInfo.getAttributeInfo(CLASSIFIER_NAME_ATTRIBUTE);
            // The name attribute is given the classifier name as its only valid value and as its
            // initial value, and it is fixed. Instances of this definition therefore cannot carry
            // another name.
            java.util.Vector vv = new java.util.Vector();
            vv.addElement(name);
            attrInfo.setValidValues(vv);
            attrInfo.setInitialValue(name);
            attrInfo.setFixed(true);

            com.selrorex.common.metadata.AttributeInfo valueAttrInfo = existingEInfo.getAttributeInfo(CLASSIFIER_VALUE_ATTRIBUTE);

            // Only the vendor classifier has its value length capped, using
            // AssetSchema.VENDOR_MAX_LENGTH.
            if (name.Equals(com.selrorex.common.metadata.asset.AssetMetadata.VENDOR_CLASSIFIER_NAME))
            {
                valueAttrInfo.setMaxLength(com.selrorex.common.metadata.asset.AssetSchema.VENDOR_MAX_LENGTH);
            }

            // type
            s = DEFINE_CLASSIFIER_TYPE;
            String type = e.getAttributeValue(s);

            com.selrorex.common.metadata.AttributeInfo typeAttrInfo = (com.selrorex.common.metadata.AttributeInfo)existingEInfo.getAttributeInfo(CLASSIFIER_TYPE_ATTRIBUTE);

            // The type must be one of the values the schema's type attribute allows. An invalid
            // type is reported, but the method goes on using the raw string for the value
            // classification below.
            if (!typeAttrInfo.isValidValue(type))
            {
                writeError(errorWriter,
                        tagName + "/" + s + ": '" + type + "' is not valid, must be one of: " + typeAttrInfo.getValidValues());
            }
            else
            {
                typeAttrInfo.setInitialValue(type);
                typeAttrInfo.setFixed(true);
            }

            bool closed;
            // For a boolean classifier the open flag is forced to false and its two values are
            // fixed as "true" and "false". Any open attribute is then ignored; for example,
            // type="boolean" open="true" still stores open as false.
            if (Helper.equal(type, CLASSIFIER_VALUE_TYPE_BOOLEAN))
            {
                closed = false;
                valueAttrInfo.addValidValue("true");
                valueAttrInfo.addValidValue("false");
            }
            else
            {
                // open
                closed = DEFINE_CLASSIFIER_OPEN_DEFAULT;
                s = DEFINE_CLASSIFIER_OPEN;

                // For other types the open attribute is matched to "true" without regard to case,
                // so "TRUE" opens the classifier, while any other non-empty string closes it. An
                // empty or missing attribute keeps the default of false.
                String strOpen = e.getAttributeValue(s);
                if (!Helper.isEmpty(strOpen))
                {
                    closed = System.String.Equals(strOpen, "true", System.StringComparison.OrdinalIgnoreCase);
                }
            }

            // The local named closed holds the parsed open value, and that value is what gets
            // stored as the open flag.
            setOpenFlag(existingEInfo, closed);

            s = DEFINE_CLASSIFIER_VISIBLE;
            String strVisible = e.getAttributeValue(s);
            if (!Helper.isEmpty(strVisible))
            {
                visible = System.String.Equals(strVisible, "true", System.StringComparison.OrdinalIgnoreCase);
            }

            // add valueClassifier attribute to value
            if (type.Equals(CLASSIFIER_VALUE_TYPE_STRING))
            {
                // Worked cases: a string type with open true gets OPEN_ENUMERATION, a string type
                // with open false gets ENUMERATION, decimal and date get ORDERED, and boolean gets
                // ENUMERATION. Any other type leaves the existing value classifier in place.
                if (closed == true)
                {
                    valueAttrInfo.setValueClassifier(com.selrorex.common.metadata.ValueClassifier.OPEN_ENUMERATION);
                }
                else
                {
                    valueAttrInfo.setValueClassifier(com.selrorex.common.metadata.ValueClassifier.ENUMERATION);
                }
            }
            else if (type.Equals(CLASSIFIER_VALUE_TYPE_DECIMAL) || type.Equals(CLASSIFIER_VALUE_TYPE_DATE))
            {
                valueAttrInfo.setValueClassifier(com.selrorex.common.metadata.ValueClassifier.ORDERED);
            }
            else if (type.Equals(CLASSIFIER_VALUE_TYPE_BOOLEAN))
            {
                valueAttrInfo.setValueClassifier(com.selrorex.common.metadata.ValueClassifier.ENUMERATION);
            }

            valueAttrInfo.setType(type);

            // minOccurs, maxOccurs

            int min = existingEInfo.getMinOccurs();

            // minOccurs is read only when this permission is on, and the value can only be raised.
            // For example, with an existing min of 0, minOccurs="1" gives 1; with an existing min
            // of 1, minOccurs="0" writes an error and keeps 1. Int32.Parse throws on text that is
            // not a number.
            if (iv_allow_define_classifier_min_occurs)
            {
                s = DEFINE_CLASSIFIER_MIN_OCCURS;
                String strMin = e.getAttributeValue(s);
                if (!Helper.isEmpty(strMin))
                {
                    int newMin = Int32.Parse(strMin);
                    if (newMin < min)
                    {
                        writeError(errorWriter,
                                tagName + "/" + s + ": cannot make " + CLASSIFIER
                                + " '" + name + "' " + s + " of '" + min
                                + "' less restrictive.");
                    }
                    else
                    {
                        min = newMin;
                    }
                }
            }

            // maxOccurs can only be lowered. For example, an existing max of 1 with maxOccurs="5"
            // writes an error and keeps 1, while maxOccurs="0" is accepted and then left to the
            // Cardinality check below. The new min and max are held in locals until setCardinality
            // runs.
            int cur_max = existingEInfo.getMaxOccurs();
            s = DEFINE_CLASSIFIER_MAX_OCCURS;
            String strMax = e.getAttributeValue(s);
            if (!Helper.isEmpty(strMax))
            {
                int newMax = Int32.Parse(strMax);
                if (newMax > cur_max)
                {
                    writeError(errorWriter,
                            tagName + "/" + s + ": cannot increase " + s + " of '"
                            + cur_max + "' for " + CLASSIFIER + " '" + name + "'.");
                }
                else
                {
                    cur_max = newMax;
                }
            }

            // helpText
            s = DEFINE_CLASSIFIER_HELP_TEXT;
            String helpText = e.getAttributeValue(s);
            if (!Helper.isEmpty(helpText))
            {
                existingEInfo.setHelpText(helpText);
            }
            // displayName
            s = DEFINE_CLASSIFIER_DISPLAY_NAME;
            String displayName = e.getAttributeValue(s);
            if (!Helper.isEmpty(displayName))
            {
                existingEInfo.setDisplayName(displayName);
            }

            // add/remove value
            java.util.Iterator children = e.getChildren().iterator();
            // Each child element of defineClassifier is an add-value option. Only addValue is
            // accepted here; removeValue, which useClassifier supports, is reported as an invalid
            // option during a define.
            while (children.hasNext())
            {
                Element valueElement = (Element)children.next();
                s = valueElement.getName();

                // Boolean classifiers refuse added values because their two values were fixed
                // above. For other types, addValidValue returns false for a value that is already
                // present, and that case is reported as a duplicate.
                if (s.Equals(DEFINE_CLASSIFIER_ADD_VALUE))
                {
                    if (Helper.equal(type, CLASSIFIER_VALUE_TYPE_BOOLEAN))
                    {
                        writeError(errorWriter,
                                tagName + "/" + s + ": cannot add a value to boolean "
                                + CLASSIFIER + " '" + name + "'.");
                    }
                    else
                    {
                        String value = valueElement.getAttributeValue(DEFINE_CLASSIFIER_VALUE);
                        if (!valueAttrInfo.addValidValue(value))
                        {
                            writeError(errorWriter,
                                    tagName + "/" + s + ": value '"
                                    + value + "' for " + CLASSIFIER + " '"
                                    + name + "' already exists.");
                        }
                    }
                }
                else
                {
                    writeError(errorWriter,
                            "invalid option '" + s + "' for template element '" + tagName + "'");
                }
            }

            // The asset type classifier always receives one extra built-in valid value, whatever
            // the template adds.
            if (name.Equals(com.selrorex.common.metadata.asset.AssetMetadata.ASSET_TYPE_CLASSIFIER_NAME))
            {
                valueAttrInfo.addValidValue("Logidex Reference Model");
            }

            // check cardinality relationship between definitions and instances
            try
            {
                // The Cardinality object is built only to check the min/max pair. The constructor
                // throws MetadataInvalidCardinalityException for a pair it rejects, and that
                // exception is reported here as a schema conflict before anything is registered.
                Cardinality c = new Cardinality(min, cur_max);
            }
            catch (MetadataInvalidCardinalityException mice)
            {
                throw new com.selrorex.common.metadata.MetadataSchemaConflictException(
                        "Invalid cardinality min/max=(" + min + "/" + cur_max
                        + ") for " + CLASSIFIER + " '" + name + "'");
            }

            try
            {

                // set cardinality for child candidate in extension point
                // NOTE: need to remove and add AFTER setting cardinality in addChildCandidate
                com.selrorex.common.metadata.ElementInfo extensionPointEInfo = schemaInfo.getElementInfo(
                        LLI_DESCRIPTOR_PATH, LLI_DESCRIPTOR_GROUP_NAME);

                // The extension point's candidate list decides which classifiers may appear under
                // the descriptor group, and with what cardinality. An existing candidate gets the
                // new cardinality; a missing one is created with it.
                Candidate candidate = extensionPointEInfo.getChildCandidate(CLASSIFIER_TAG, name);
                if (candidate != null)
                {
                    candidate.setCardinality(min, cur_max);
                    // Removing and re-adding an existing candidate moves it to the end of the
                    // list. The asset type classifier is left out of this, so it keeps its place.
                    if (!name.Equals(com.selrorex.common.metadata.asset.AssetMetadata.ASSET_TYPE_CLASSIFIER_NAME))
                    {
                        extensionPointEInfo.removeChildCandidate(candidate);
                        extensionPointEInfo.addChildCandidate(candidate);
                    }
                }
                else
                {
                    candidate = new Candidate(CLASSIFIER_TAG, name, min, cur_max);
                    extensionPointEInfo.addChildCandidate(candidate);
                }

                existingEInfo.setCardinality(min, cur_max);

            }
            catch (MetadataInvalidCardinalityException mice)
            {
                throw new com.selrorex.common.metadata.MetadataSchemaConflictException(
                        "Invalid cardinality min/max=(" + min + "/" + cur_max
                        + ") for " + CLASSIFIER + " '" + name + "'.");
            }

            // A definition stays visible when it is marked visible or when it is required. For
            // example, visible="false" with min raised to 1 still shows, while visible="false"
            // with min 0 is hidden.
            if (visible || min >= 1)
            {
                existingEInfo.setHidden(false);
            }
            else
            {
                existingEInfo.setHidden(true);
            }

            // The definition is registered with SchemaInfo. For a new classifier this is the step
            // that makes the copied definition findable by the later use and remove methods.
            schemaInfo.addElementInfo(existingEInfo);

        }
        else
        {
            // When defining classifiers is not allowed, the template element is ignored apart from
            // this message.
            writeError(errorWriter,
                    "Not allowed to define a " + CLASSIFIER
                    + " in template '" + this.getName() + "'");
        }
    }

    /// <summary>parseUseClassifier</summary>
    /// <param name="">SchemaInfo</param>
    /// <param name="">Element</param>
    /// <param name="">Writer</param>
    /// <returns></returns>
    /// <exception cref="">IOException, MetadataSchemaConflictException</exception>
    public virtual void parseUseClassifier(com.selrorex.common.metadata.SchemaInfo schemaInfo, Element e, java.io.Writer errorWriter)
    {
        // Adjusts a classifier that must already be defined. It can close an open value list,
        // raise min, lower max, replace help text, add or remove values, set a default value and
        // update the candidate. Unlike define, it writes min and max back to the ElementInfo as
        // soon as each one is accepted, and it leaves the definition visible.
        String tagName = e.getName();

        if (iv_allow_use_classifier)
        {
            String s;
            String name = e.getAttributeValue(DEFINE_CLASSIFIER_NAME);
            if (name == null)
            {
                writeError(errorWriter,
                        tagName + ": missing mandatory attribute '" + DEFINE_CLASSIFIER_NAME + "'.");
                return;
            }

            // look for existing definition
            String path = CLASSIFIER_PATH;
            // A use element cannot create a classifier. An undefined name is reported and the
            // element is skipped.
            com.selrorex.common.metadata.ElementInfo existingEInfo = schemaInfo.getElementInfo(path, name);
            if (existingEInfo == null)
            {
                writeError(errorWriter,
                        tagName + ": " + CLASSIFIER + " '" + name + "' is not defined.");
                return;
            }

            // type
            com.selrorex.common.metadata.AttributeInfo typeAttrInfo = (com.selrorex.common.metadata.AttributeInfo)existingEInfo.getAttributeInfo(CLASSIFIER_TYPE_ATTRIBUTE);
            // The type comes from the type attribute's initial value, which parseDefineClassifier
            // set when the type was valid.
            String type = (String)typeAttrInfo.getInitialValue();

            // value
            com.selrorex.common.metadata.AttributeInfo valueAttrInfo = existingEInfo.getAttributeInfo(CLASSIFIER_VALUE_ATTRIBUTE);

            //
            // open - if defined change the value type, make orderd enumeration closed
            //
            bool currentOpen = getOpenFlag(existingEInfo);
            bool newOpen;
            s = DEFINE_CLASSIFIER_OPEN;
            String strOpen = e.getAttributeValue(s);
            // Opening may only go one way. Closed to open is refused. Open to closed stores the
            // new flag and turns an OPEN_ENUMERATION value list into ENUMERATION. Ordered
            // classifiers keep their ORDERED classification.
            if (strOpen != null)
            {
                newOpen = System.String.Equals(strOpen, "true", System.StringComparison.OrdinalIgnoreCase);
                if (!currentOpen && newOpen == true)
                {                    // from closed enumeration to orderd enumeration
                    writeError(errorWriter,
                            tagName + " '" + name + "' " + s + "=\"" + strOpen + "\""
                            + ": cannot open a closed enumeration.");
                }
                else if (currentOpen != newOpen)
                {
                    // update open flag and value type
                    setOpenFlag(existingEInfo, newOpen);

                    ValueClassifier valueClassifier = valueAttrInfo.getValueClassifier();
                    if (Helper.equal(valueClassifier, ValueClassifier.OPEN_ENUMERATION))
                    {                    // from open enumeration to closed
                        valueAttrInfo.setValueClassifier(ValueClassifier.ENUMERATION);
                    }
                }
            }

            // minOccurs, maxOccurs

            // get the current min and max
            s = DEFINE_CLASSIFIER_MIN_OCCURS;
            // The local named strOpen is reused from here on to hold the minOccurs, maxOccurs,
            // helpText and defaultValue attributes in turn.
            int cur_min = existingEInfo.getMinOccurs();

            strOpen = e.getAttributeValue(s);
            // if the user has defined a minOccurs=, update it
            if (!Helper.isEmpty(strOpen))
            {
                int newMin = Int32.Parse(strOpen);
                // As in define, min may only rise and max may only fall. For example, an existing
                // min/max of 0/3 with minOccurs="1" and maxOccurs="2" becomes 1/2, each value set
                // at once through setMinOccurs and setMaxOccurs.
                if (newMin < cur_min)
                {
                    writeError(errorWriter,
                            tagName + "/" + s + ": cannot make " + CLASSIFIER
                            + " '" + name + "' " + s + " of '" + cur_min
                            + "' less restrictive.");
                }
                else
                {
                    cur_min = newMin;
                    existingEInfo.setMinOccurs(cur_min);
                }
            }

            s = DEFINE_CLASSIFIER_MAX_OCCURS;
            int cur_max = existingEInfo.getMaxOccurs();

            strOpen = e.getAttributeValue(s);

            // if the user has defined a maxOccurs=, update it
            if (!Helper.isEmpty(strOpen))
            {
                int newMax = Int32.Parse(strOpen);
                if (newMax > cur_max)
                {
                    writeError(errorWriter,
                            tagName + "/" + s + ": cannot increase " + s + " of '"
                            + cur_max + "' for " + CLASSIFIER + " '" + name + "'.");
                }
                else
                {
                    cur_max = newMax;
                    existingEInfo.setMaxOccurs(cur_max);
                }
            }

            // helptext
            s = DEFINE_CLASSIFIER_HELP_TEXT;
            strOpen = e.getAttributeValue(s);
            // This checks only for null, so an empty helpText attribute replaces the existing help
            // text with an empty string.
            if (strOpen != null)
            {
                existingEInfo.setHelpText(strOpen);
            }

            // add/remove value
            java.util.Iterator children = e.getChildren().iterator();
            while (children.hasNext())
            {
                Element valueElement = (Element)children.next();
                s = valueElement.getName();

                if (s.Equals(DEFINE_CLASSIFIER_ADD_VALUE))
                {
                    // Values may be added only when the classifier's open flag was true when this
                    // method began. Boolean classifiers and closed enumerations each get their own
                    // refusal message.
                    if (!currentOpen)
                    {
                        if (Helper.equal(type, CLASSIFIER_VALUE_TYPE_BOOLEAN))
                        {
                            writeError(errorWriter,
                                    tagName + "/" + s + ": cannot add a value to boolean "
                                    + CLASSIFIER + " '" + name + "'.");
                        }
                        else
                        {
                            writeError(errorWriter,
                                    tagName + "/" + s + ": cannot add a value to a closed enumeration for "
                                    + CLASSIFIER + " '" + name + "'.");

                        }
                    }
                    else
                    {
                        String value = valueElement.getAttributeValue(DEFINE_CLASSIFIER_VALUE);
                        if (!valueAttrInfo.addValidValue(value))
                        {
                            writeError(errorWriter,
                                    tagName + "/" + s + ": value '"
                                    + value + "' for " + CLASSIFIER + " '"
                                    + name + "' already exists.");
                        }
                    }
                }
                else if (s.Equals(DEFINE_CLASSIFIER_REMOVE_VALUE))
                {
                    // removeValue takes effect whatever the open flag says. A value that is not
                    // currently valid is reported as missing.
                    String value = valueElement.getAttributeValue(DEFINE_CLASSIFIER_VALUE);
                    if (!valueAttrInfo.removeValidValue(value))
                    {
                        writeError(errorWriter,
                                tagName + "/" + s + ": value '"
                                + value + "' for " + CLASSIFIER + " '"
                                + name + "' does not exist.");
                    }
                }
                else
                {
                    writeError(errorWriter,
                            "invalid option '" + s + "' for template element '" + tagName + "'.");
                }
            }

            // defaultValue
            s = DEFINE_CLASSIFIER_DEFAULT_VALUE;
            strOpen = e.getAttributeValue(s);
            // The default value is checked after the add and remove children have run. It can
            // therefore name a value added by this same element, and it is refused if this element
            // just removed it.
            if (strOpen != null)
            {
                if (valueAttrInfo.isValidValue(strOpen))
                {
                    valueAttrInfo.setInitialValue(strOpen);
                }
                else
                {
                    writeError(errorWriter,
                            tagName + " '" + name + "' " + s + ": '"
                            + strOpen + "' is not a valid value.");
                }
            }

            // check cardinality relationship between definitions and instances
            try
            {

                // set cardinality for child candidate in extension point
                com.selrorex.common.metadata.ElementInfo extensionPointEInfo = schemaInfo.getElementInfo(
                        LLI_DESCRIPTOR_PATH, LLI_DESCRIPTOR_GROUP_NAME);

                // Here the candidate keeps its position in the list and only its cardinality
                // changes. A classifier with no candidate yet gets one added with the current min
                // and max.
                Candidate candidate = extensionPointEInfo.getChildCandidate(CLASSIFIER_TAG, name);
                if (candidate != null)
                {
                    candidate.setCardinality(cur_min, cur_max);
                }
                else
                {
                    candidate = new Candidate(CLASSIFIER_TAG, name, cur_min, cur_max);
                    extensionPointEInfo.addChildCandidate(candidate);
                }

                existingEInfo.setCardinality(cur_min, cur_max);

            }
            catch (MetadataInvalidCardinalityException mice)
            {
                throw new com.selrorex.common.metadata.MetadataSchemaConflictException(
                        "Invalid cardinality min/max=(" + cur_min + "/" + cur_max
                        + ") for " + CLASSIFIER + " '" + name + "'.");
            }

            // A use element makes the classifier visible, even if a define marked it hidden.
            existingEInfo.setHidden(false);

        }
        else
        {
            writeError(errorWriter,
                    "Not allowed to use " + CLASSIFIER + " in template '"
                    + this.getName() + "'.");
        }

    }

    /// <summary>parseRemoveClassifier</summary>
    /// <param name="">SchemaInfo</param>
    /// <param name="">Element</param>
    /// <param name="">Writer</param>
    /// <returns></returns>
    /// <exception cref="">IOException</exception>
    public virtual void parseRemoveClassifier(com.selrorex.common.metadata.SchemaInfo schemaInfo, Element e, java.io.Writer errorWriter)
    {
        // Hides a classifier and removes its candidate from the descriptor group, so instances can
        // no longer include it. The ElementInfo itself stays in SchemaInfo, so a later
        // useClassifier can still find it.
        String tagName = e.getName();
        if (iv_allow_remove_classifier)
        {
            String name = e.getAttributeValue(DEFINE_CLASSIFIER_NAME);
            if (name == null)
            {
                writeError(errorWriter,
                        tagName + ": missing mandatory attribute '" + DEFINE_CLASSIFIER_NAME + "'.");
                return;
            }

            // The asset type classifier is refused by name before any lookup, whatever its
            // minOccurs value.
            if (name.Equals(com.selrorex.common.metadata.asset.AssetMetadata.ASSET_TYPE_CLASSIFIER_NAME))
            {
                writeError(errorWriter,
                        "Mandatory classifier \"" + com.selrorex.common.metadata.asset.AssetMetadata.ASSET_TYPE_CLASSIFIER_NAME + "\" cannot be removed");
                return;
            }

            // look for existing definition
            String path = CLASSIFIER_PATH;
            // An undefined classifier is reported and the element is skipped.
            com.selrorex.common.metadata.ElementInfo existingEInfo = schemaInfo.getElementInfo(path, name);
            if (existingEInfo == null)
            {
                writeError(errorWriter,
                        CLASSIFIER + " '" + name + "' is not defined.");
                return;
            }

            // check that minOccurs = 0
            if (existingEInfo.getMinOccurs() == 0)
            {

                // set element and extension point (or other point) to hidden
                existingEInfo.setHidden(true);

                // remove associated element from extension point
                com.selrorex.common.metadata.ElementInfo extensionPointEInfo = schemaInfo.getElementInfo(
                        LLI_DESCRIPTOR_PATH, LLI_DESCRIPTOR_GROUP_NAME);
                // Removal goes ahead only when minOccurs is 0. A classifier whose min was raised
                // to 1 or more is refused as mandatory, and it stays visible with its candidate in
                // place.
                Candidate candidate = extensionPointEInfo.getChildCandidate(CLASSIFIER_TAG, name);
                if (candidate != null)
                {
                    extensionPointEInfo.removeChildCandidate(candidate);
                }
            }
            else
            {
                // return error message
                writeError(errorWriter,
                        "cannot remove the mandatory " + CLASSIFIER + " '" + name + "'.");
            }

        }
        else
        {
            writeError(errorWriter, CLASSIFIER + " removal not allowed.");
        }

    }

    //========================================================================
    // define/use/remove Artifact
    //========================================================================

    /// <summary>parseDefineArtifact</summary>
    /// <param name="">SchemaInfo</param>
    /// <param name="">Element</param>
    /// <param name="">Writer</param>
    /// <returns></returns>
    /// <exception cref="">java.io.IOException, MetadataSchemaConflictException</exception>
    public virtual void parseDefineArtifact(com.selrorex.common.metadata.SchemaInfo schemaInfo, Element e, java.io.Writer errorWriter)
    {
        // Builds or updates one artifact definition, keyed by its category attribute rather than
        // by a name. The steps follow parseDefineClassifier: look up or copy the generic
        // definition, fix the identifying attributes, apply options, check cardinality, update the
        // Candidate on the solution element, set visibility, and register the definition.
        String tagName = e.getName();
        bool artifactVisible = DEFINE_ARTIFACT_VISIBLE_DEFAULT;

        if (iv_allow_define_artifact)
        {
            // category is the mandatory key for define, use and remove of artifacts. A missing
            // category stops processing of this element.
            String name = e.getAttributeValue(DEFINE_ARTIFACT_CATEGORY);
            if (name == null)
            {
                writeError(errorWriter,
                        tagName + ": missing mandatory attribute '" + DEFINE_ARTIFACT_CATEGORY + "'.");
                return;
            }

            String stringAttr;

            // look for existing definition
            String path = ARTIFACT_PATH;
            com.selrorex.common.metadata.ElementInfo existingEInfo = schemaInfo.getElementInfo(path, name);
            com.selrorex.common.metadata.ElementInfo genericEInfo;

            // no existing artifact definition, create one from the 'generic' element
            if (existingEInfo == null)
            {
                // As with classifiers, a new category starts from a copy of the generic artifact
                // definition, and a missing generic definition is a schema conflict.
                genericEInfo = schemaInfo.getElementInfo(path,
                        ARTIFACT_SCHEMA_TYPE_NAME);
                if (genericEInfo == null)
                {

                    throw new com.selrorex.common.metadata.MetadataSchemaConflictException(
                            "Definition of '" + ARTIFACT + "' of type '"
                            + ARTIFACT_SCHEMA_TYPE_NAME + "' is missing from the asset schema");
                }
                existingEInfo = (com.selrorex.common.metadata.ElementInfo)genericEInfo.copy();
            }

            existingEInfo.setPathName(path);
            existingEInfo.setSchemaTypeName(name);

            // AttributeInfos
            // category
            com.selrorex.common.metadata.AttributeInfo attrInfo = existingEInfo.getAttributeInfo(ARTIFACT_CATEGORY_ATTRIBUTE);

            java.util.Vector vv = new java.util.Vector();
            vv.addElement(name);
            attrInfo.setValidValues(vv);
            attrInfo.setInitialValue(name);
            attrInfo.setFixed(true);

            // name
            com.selrorex.common.metadata.AttributeInfo nameAttrInfo = existingEInfo.getAttributeInfo(ARTIFACT_NAME_ATTRIBUTE);
            // The generic artifact definition must contain a name attribute, or the template
            // cannot be applied at all.
            if (nameAttrInfo == null)
            {
                throw new com.selrorex.common.metadata.MetadataSchemaConflictException(
                        "name attribute is missing from the default " + ARTIFACT
                        + " definition in the asset schema.");
            }

            vv = new java.util.Vector();
            vv.addElement(name);
            nameAttrInfo.setValidValues(vv);
            nameAttrInfo.setInitialValue(name);
            // The category becomes the name's only valid value and its initial value, but the name
            // is left unfixed. It therefore acts as a preset that can still be changed, unlike the
            // fixed category.
            nameAttrInfo.setFixed(false);

            // mandatoryPublic is set on every define. A missing or empty attribute resets it to
            // the default of false, so a later define that leaves it out undoes an earlier true.
            bool mandatoryPublic = DEFINE_ARTIFACT_MANDATORY_PUBLIC_DEFAULT;
            stringAttr = DEFINE_ARTIFACT_MANDATORY_PUBLIC;
            String strMandatoryPublic = e.getAttributeValue(stringAttr);
            if (!Helper.isEmpty(strMandatoryPublic))
            {
                mandatoryPublic = System.String.Equals(strMandatoryPublic, "true", System.StringComparison.OrdinalIgnoreCase);
            }
            existingEInfo.setMandatoryPublic(mandatoryPublic);

            // helpText
            stringAttr = DEFINE_ARTIFACT_HELP_TEXT;
            String helpText = e.getAttributeValue(stringAttr);
            // This checks only for null, so helpText="" clears the help text. displayName below
            // checks for emptiness instead, and an empty displayName leaves the old one in place.
            if (helpText != null)
            {
                existingEInfo.setHelpText(helpText);
            }
            // displayName
            stringAttr = DEFINE_ARTIFACT_DISPLAY_NAME;
            String displayName = e.getAttributeValue(stringAttr);
            if (!Helper.isEmpty(displayName))
            {
                existingEInfo.setDisplayName(displayName);
            }

            // queryable
            stringAttr = DEFINE_ARTIFACT_QUERYABLE;
            String q = e.getAttributeValue(stringAttr);
            if (!Helper.isEmpty(q))
            {
                // queryable and primaryVisibility are set only when given, and are true only for
                // the text "true" in any case after ToLower. A missing attribute keeps the current
                // setting.
                bool queryable = Helper.equal(q.ToLower(), "true");
                existingEInfo.setQueryable(queryable);
            }

            // primaryVisibility
            stringAttr = DEFINE_ARTIFACT_PRIMARYVISIBILITY;
            String pv = e.getAttributeValue(stringAttr);
            if (!Helper.isEmpty(pv))
            {
                bool primaryVisiblity = Helper.equal(pv.ToLower(), "true");
                existingEInfo.setPrimaryVisibility(primaryVisiblity);
            }

            // action
            stringAttr = DEFINE_ARTIFACT_ACTION;
            String action = e.getAttributeValue(stringAttr);
            if (!Helper.isEmpty(action))
            {
                // The action is stored as a hidden attribute through setArtifactAction, which adds
                // to its valid values each time an artifact is defined again with another action.
                setArtifactAction(existingEInfo, action);
            }

            // containment type
            stringAttr = DEFINE_ARTIFACT_CONTAINMENT;
            String cont = e.getAttributeValue(stringAttr);
            if (!Helper.isEmpty(cont))
            {
                com.selrorex.common.metadata.AttributeInfo typeAttrInfo = existingEInfo.getAttributeInfo(
                        ARTIFACT_TYPE_ATTRIBUTE);
                java.util.Vector vv2 = new java.util.Vector();

                // Each token must be a containment that Containment.isValidContainment accepts. A
                // bad token throws and stops the whole template, rather than writing an error
                // line.
                java.util.StringTokenizer st = new java.util.StringTokenizer(
                        cont, DEFINE_ARTIFACT_CONTAINMENT_SEPARATOR);

                while (st.hasMoreTokens())
                {
                    String c = st.nextToken();
                    if (com.selrorex.common.metadata.asset.Containment.isValidContainment(c))
                    {
                        vv2.addElement(c);
                    }
                    else
                    {
                        throw new com.selrorex.common.metadata.MetadataSchemaConflictException(
                                "name attribute is missing from the default " + ARTIFACT
                                + " definition in the asset schema.");
                    }
                }
                typeAttrInfo.setValidValues(vv2);
                // The type's valid values become the listed tokens. With exactly one token the
                // whole attribute string becomes the fixed initial value; for example "A" fixes
                // the type to A, while "A, B" allows either without a preset.
                if (vv2.size() == 1)
                {
                    typeAttrInfo.setInitialValue(cont);
                    typeAttrInfo.setFixed(true);
                }
            }

            // id
            stringAttr = DEFINE_ARTIFACT_ID;
            String id = e.getAttributeValue(stringAttr);
            if (!Helper.isEmpty(id))
            {
                // An id attribute fixes the artifact's id attribute to that single value.
                com.selrorex.common.metadata.AttributeInfo idAttrInfo = existingEInfo.getAttributeInfo(
                        ARTIFACT_ID_ATTRIBUTE);
                java.util.Vector vv1 = new java.util.Vector();
                vv1.addElement(id);
                idAttrInfo.setValidValues(vv1);
                idAttrInfo.setInitialValue(id);
                idAttrInfo.setFixed(true);
            }

            // visible
            stringAttr = DEFINE_ARTIFACT_VISIBLE;
            String visible = e.getAttributeValue(stringAttr);
            if (!Helper.isEmpty(visible))
            {
                artifactVisible = System.String.Equals(visible, "true", System.StringComparison.OrdinalIgnoreCase);
            }

            // minOccurs, maxOccurs

            int min = existingEInfo.getMinOccurs();

            // minOccurs and maxOccurs work as in parseDefineClassifier. min is read only under its
            // permission flag and may only rise; max may only fall. Both are kept in locals until
            // the cardinality step.
            if (iv_allow_define_artifact_min_occurs)
            {
                // set min occurs
                stringAttr = DEFINE_ARTIFACT_MIN_OCCURS;
                String minOccurs = e.getAttributeValue(stringAttr);
                if (!Helper.isEmpty(minOccurs))
                {
                    int newMin = Int32.Parse(minOccurs);
                    if (newMin < min)
                    {
                        writeError(errorWriter,
                                tagName + "/" + stringAttr + ": cannot make "
                                + ARTIFACT + " '" + name + "' "
                                + stringAttr + " of '"
                                + min + "' less restrictive.");
                    }
                    else
                    {
                        min = newMin;
                    }
                }
            }

            // set max occurs
            stringAttr = DEFINE_ARTIFACT_MAX_OCCURS;
            int cur_max = existingEInfo.getMaxOccurs();

            String maxOccurs = e.getAttributeValue(stringAttr);

            if (!Helper.isEmpty(maxOccurs))
            {
                int newMax = Int32.Parse(maxOccurs);
                if (newMax > cur_max)
                {
                    writeError(errorWriter,
                            tagName + "/" + stringAttr + ": cannot increase " + stringAttr + " of '"
                            + cur_max + "' for " + ARTIFACT + " '" + name + "'.");
                }
                else
                {
                    cur_max = newMax;
                }
            }

            // check cardinality relationship between definitions and instances
            try
            {
                // The pair is checked through the Cardinality constructor before the candidate is
                // touched, so an invalid pair throws with the solution element left unchanged.
                Cardinality c = new Cardinality(min, cur_max);
            }
            catch (MetadataInvalidCardinalityException mice)
            {
                throw new com.selrorex.common.metadata.MetadataSchemaConflictException(
                        "Invalid cardinality min/max=(" + min + "/" + cur_max
                        + ") for " + ARTIFACT + " '" + name + "'");
            }

            try
            {

                // set cardinality for child candidate in extension point
                com.selrorex.common.metadata.ElementInfo solutionEInfo = schemaInfo.getElementInfo(SOLUTION_PATH);
                // Artifact candidates live on the solution element. Their order is not changed
                // here; only the generic artifact is moved, at the end of
                // applyTemplateToSchemaInfo.
                Candidate candidate = solutionEInfo.getChildCandidate(ARTIFACT_TAG, name);
                if (candidate != null)
                {
                    candidate.setCardinality(min, cur_max);
                }
                else
                {
                    candidate = new Candidate(ARTIFACT_TAG, name, min, cur_max);
                    solutionEInfo.addChildCandidate(candidate);
                }

                existingEInfo.setCardinality(min, cur_max);

            }
            catch (MetadataInvalidCardinalityException mice)
            {
                throw new com.selrorex.common.metadata.MetadataSchemaConflictException(
                        "Invalid cardinality min/max=(" + min + "/" + cur_max
                        + ") for " + ARTIFACT + " '" + name + "'");
            }

            // The visibility rule matches the one for classifiers: visible or required gives
            // shown; visible="false" with min 0 gives hidden.
            if (artifactVisible || min >= 1)
            {
                existingEInfo.setHidden(false);
            }
            else
            {
                existingEInfo.setHidden(true);
            }

            schemaInfo.addElementInfo(existingEInfo);

        }
        else
        {
            writeError(errorWriter,
                    "Not allowed to define " + ARTIFACT + " in template '"
                            + this.getName() + "'.");
        }

    }

    /// <summary>parseUseArtifact</summary>
    /// <param name="">SchemaInfo</param>
    /// <param name="">Element</param>
    /// <param name="">Writer</param>
    /// <returns></returns>
    /// <exception cref="">IOException, MetadataSchemaConflictException</exception>
    public virtual void parseUseArtifact(com.selrorex.common.metadata.SchemaInfo schemaInfo, Element e, java.io.Writer errorWriter)
    {
        // Adjusts an artifact that must already be defined. It can preset the default type and
        // default reference (each checked against that attribute's allowed values), replace help
        // text, raise min, lower max, and update the solution candidate. The artifact is left
        // visible.
        String tagName = e.getName();

        if (iv_allow_use_artifact)
        {
            String stringAttr;
            String name = e.getAttributeValue(DEFINE_ARTIFACT_CATEGORY);
            if (name == null)
            {
                writeError(errorWriter,
                        tagName + ": missing mandatory attribute '" + DEFINE_ARTIFACT_CATEGORY + "'.");
                return;
            }

            // look for existing definition
            String path = ARTIFACT_PATH;
            com.selrorex.common.metadata.ElementInfo existingEInfo = schemaInfo.getElementInfo(path, name);
            if (existingEInfo == null)
            {
                writeError(errorWriter,
                        tagName + ": " + ARTIFACT + " '" + name + "' is not defined.");
                return;
            }

            // AttributeInfos
            // type
            com.selrorex.common.metadata.AttributeInfo attrInfo = existingEInfo.getAttributeInfo(ARTIFACT_TYPE_ATTRIBUTE);

            // defaultType is accepted only when it is among the type attribute's valid values,
            // which a define may have limited to its containment list. For example, after
            // containment="A", defaultType="B" is reported as invalid.
            stringAttr = DEFINE_ARTIFACT_DEFAULT_TYPE;
            String strValue = e.getAttributeValue(stringAttr);
            if (strValue != null)
            {
                if (attrInfo.isValidValue(strValue))
                {
                    attrInfo.setInitialValue(strValue);
                }
                else
                {
                    writeError(errorWriter,
                            tagName + " '" + name + "' " + stringAttr + ": '"
                            + strValue + "' is not a valid value.");
                }
            }

            // reference
            attrInfo = (com.selrorex.common.metadata.AttributeInfo)existingEInfo.getAttributeInfo(ARTIFACT_REFERENCE_ATTRIBUTE);

            // defaultReference
            stringAttr = DEFINE_ARTIFACT_DEFAULT_REFERENCE;
            // defaultReference is checked the same way against the reference attribute's valid
            // values.
            strValue = e.getAttributeValue(stringAttr);
            if (strValue != null)
            {
                if (attrInfo.isValidValue(strValue))
                {
                    attrInfo.setInitialValue(strValue);
                }
                else
                {
                    writeError(errorWriter,
                            tagName + " '" + name + "' " + stringAttr + ": '"
                            + strValue + "' is not a valid value.");
                }
            }

            // help text
            stringAttr = DEFINE_ARTIFACT_HELP_TEXT;
            String stringValue = e.getAttributeValue(stringAttr);
            // A non-null helpText, including an empty one, replaces the existing text.
            if (stringValue != null)
            {
                existingEInfo.setHelpText(stringValue);
            }

            // minOccurs (default min of zero)
            // if the user has defined a minOccurs=, check against current min and update its value
            stringAttr = DEFINE_ARTIFACT_MIN_OCCURS;
            // The min and max rules are those of the define methods, without a permission flag.
            // For example, an existing min/max of 0/1 with minOccurs="1" becomes 1/1, and
            // maxOccurs="2" is reported and ignored.
            int currentMin = existingEInfo.getMinOccurs();
            String strMin = e.getAttributeValue(stringAttr);

            if (!Helper.isEmpty(strMin))
            {
                int newMin = Int32.Parse(strMin);
                if (newMin < currentMin)
                {
                    writeError(errorWriter,
                            tagName + "/" + stringAttr + ": cannot make " + ARTIFACT
                            + " '" + name + "' " + stringAttr + " of '" + currentMin
                            + "' less restrictive.");
                }
                else
                {
                    currentMin = newMin;
                }
            }

            // if the user has defined a maxOccurs=, check against current max and update its value
            stringAttr = DEFINE_ARTIFACT_MAX_OCCURS;
            int cur_max = existingEInfo.getMaxOccurs();

            String maxOccurs = e.getAttributeValue(stringAttr);

            if (!Helper.isEmpty(maxOccurs))
            {
                int newMax = Int32.Parse(maxOccurs);
                if (newMax > cur_max)
                {
                    writeError(errorWriter,
                            tagName + "/" + stringAttr + ": cannot increase " + stringAttr + " of '"
                            + cur_max + "' for " + ARTIFACT + " '" + name + "'.");
                }
                else
                {
                    cur_max = newMax;
                }
            }

            // check cardinality relationship between definitions and instances
            try
            {
                Cardinality c = new Cardinality(currentMin, cur_max);
            }
            catch (MetadataInvalidCardinalityException mice)
            {
                throw new com.selrorex.common.metadata.MetadataSchemaConflictException(
                        "Invalid cardinality min/max=(" + currentMin + "/" + cur_max
                        + ") for " + ARTIFACT + " '" + name + "'.");
            }

            // The accepted cardinality is written to the ElementInfo here, and written again after
            // the candidate update inside the next try.
            existingEInfo.setCardinality(currentMin, cur_max);

            try
            {

                // set cardinality for child candidate in extension point
                com.selrorex.common.metadata.ElementInfo solutionEInfo =
                    schemaInfo.getElementInfo(SOLUTION_PATH, null);
                // getElementInfo(SOLUTION_PATH, null) is used here, while the other artifact
                // methods call the one-argument overload for the same element.
                Candidate candidate = solutionEInfo.getChildCandidate(ARTIFACT_TAG, name);
                if (candidate != null)
                {
                    candidate.setCardinality(currentMin, cur_max);
                }
                else
                {
                    candidate = new Candidate(ARTIFACT_TAG, name, currentMin, cur_max);
                    solutionEInfo.addChildCandidate(candidate);
                }

                existingEInfo.setCardinality(currentMin, cur_max);

            }
            catch (MetadataInvalidCardinalityException mice)
            {
                throw new com.selrorex.common.metadata.MetadataSchemaConflictException(
                        "Invalid cardinality min/max=(" + currentMin + "/" + cur_max
                        + ") for " + ARTIFACT + " '" + name + "'.");
            }

            // A use element makes the artifact visible, even if its define marked it hidden.
            existingEInfo.setHidden(false);

        }
        else
        {
            writeError(errorWriter,
                    "Not allowed to use " + ARTIFACT + " in template '"
                    + this.getName() + "'.");
        }

    }

    /// <summary>parseRemoveArtifact</summary>
    /// <param name="">SchemaInfo</param>
    /// <param name="">Element</param>
    /// <param name="">Writer</param>
    /// <returns></returns>
    /// <exception cref="">IOException</exception>
    public virtual void parseRemoveArtifact(com.selrorex.common.metadata.SchemaInfo schemaInfo, Element e, java.io.Writer errorWriter)
    {
        // Hides an artifact category and removes its candidate from the solution element. The
        // definition stays in SchemaInfo, and the removal is refused when the artifact is
        // required.
        String tagName = e.getName();

        if (iv_allow_remove_artifact)
        {
            String name = e.getAttributeValue(DEFINE_ARTIFACT_CATEGORY);
            if (name == null)
            {
                writeError(errorWriter,
                        tagName + ": missing mandatory attribute '" + DEFINE_ARTIFACT_CATEGORY + "'.");
                return;
            }

            // The asset overview artifact is refused by name before any lookup.
            if (name.Equals(com.selrorex.common.metadata.asset.AssetMetadata.ASSET_OVERVIEW_SCHEMA_TYPE_NAME))
            {
                writeError(errorWriter,
                        "Mandatory artifact \"" + com.selrorex.common.metadata.asset.AssetMetadata.ASSET_OVERVIEW_SCHEMA_TYPE_NAME + "\" cannot be removed");
                return;
            }

            // look for existing definition
            String path = ARTIFACT_PATH;
            // An undefined category is reported and the element is skipped.
            com.selrorex.common.metadata.ElementInfo existingEInfo = schemaInfo.getElementInfo(path, name);
            if (existingEInfo == null)
            {
                writeError(errorWriter,
                        ARTIFACT + " '" + name + "' is not defined.");
                return;
            }

            // check that minOccurs = 0
            if (existingEInfo.getMinOccurs() == 0)
            {
                // set element and extension point (or other point) to hidden
                existingEInfo.setHidden(true);

                // remove associated element from extension point
                com.selrorex.common.metadata.ElementInfo solutionEInfo = schemaInfo.getElementInfo(
                        SOLUTION_PATH);
                // This runs only when minOccurs is 0. A missing candidate is not an error; hiding
                // the definition still happens.
                Candidate candidate = solutionEInfo.getChildCandidate(ARTIFACT_TAG, name);
                if (candidate != null)
                {
                    solutionEInfo.removeChildCandidate(candidate);
                }
            }
            else
            {
                // return error message
                writeError(errorWriter,
                        "cannot remove the required " + ARTIFACT + " '" + name + "'.");
            }

        }
        else
        {
            writeError(errorWriter,
                    ARTIFACT + " removal not allowed in template '" + this.getName() + "'.");
        }

    }

    //========================================================================
    // define/use/remove related asset
    //========================================================================

    /// <summary>parseDefineAssetRelationship</summary>
    /// <param name="">SchemaInfo</param>
    /// <param name="">Element</param>
    /// <param name="">Writer</param>
    /// <returns></returns>
    /// <exception cref="">java.io.IOException, MetadataSchemaConflictException</exception>
    public virtual void parseDefineAssetRelationship(com.selrorex.common.metadata.SchemaInfo schemaInfo, Element e, java.io.Writer errorWriter)
    {
        // Builds or updates a related-asset definition keyed by name. It fixes the name, resets
        // and then fills the context-name list, optionally fixes the relationship type and reverse
        // role name, sets cardinality and help, and inserts a candidate on the asset element next
        // to the end of its list.
        String tagName = e.getName();
        bool visible = DEFINE_ASSET_RELATIONSHIP_VISIBLE_DEFAULT;

        if (iv_allow_define_asset_relationship)
        {
            String name = e.getAttributeValue(DEFINE_ASSET_RELATIONSHIP_NAME);
            if (name == null)
            {
                writeError(errorWriter,
                        tagName + ": missing mandatory attribute '" + DEFINE_ASSET_RELATIONSHIP_NAME + "'.");
                return;
            }

            String stringType;

            // look for existing definition
            String path = RELATED_ASSET_PATH;
            // Looked up under RELATED_ASSET_PATH by name. An existing definition is edited in
            // place.
            com.selrorex.common.metadata.ElementInfo existingEInfo = schemaInfo.getElementInfo(path, name);
            com.selrorex.common.metadata.ElementInfo genericEInfo;

            // no existing related asset definition, create one from the 'generic' element
            if (existingEInfo == null)
            {
                genericEInfo = schemaInfo.getElementInfo(RELATED_ASSET_PATH,
                        RELATED_ASSET_SCHEMA_TYPE_NAME);
                if (genericEInfo == null)
                {

                    throw new com.selrorex.common.metadata.MetadataSchemaConflictException(
                            "Cannot find definition of standard related asset in the asset schema.  The schema may be out of date.");
                }
                // Unlike the classifier and artifact methods, the path and schema type name are
                // set only for a fresh copy. An existing definition keeps the ones it already has.
                existingEInfo = (com.selrorex.common.metadata.ElementInfo)genericEInfo.copy();
                existingEInfo.setPathName(path);
                existingEInfo.setSchemaTypeName(name);
            }

            // AttributeInfos
            // name
            com.selrorex.common.metadata.AttributeInfo attrInfo = existingEInfo.getAttributeInfo(RELATED_ASSET_NAME_ATTRIBUTE);

            // The name is fixed as the single valid value and initial value, as for classifiers.
            java.util.Vector vv = new java.util.Vector();
            vv.addElement(name);
            attrInfo.setValidValues(vv);
            attrInfo.setInitialValue(name);
            attrInfo.setFixed(true);

            // reset context name enumeration
            setContextNames(existingEInfo, new java.util.Vector());

            // relationshipType
            stringType = DEFINE_ASSET_RELATIONSHIP_RELATIONSHIP_TYPE;
            // The relationship type default is null. So when the attribute is missing or empty,
            // the existing relationship-type attribute is left untouched rather than cleared.
            String relationshipTypeName = DEFINE_ASSET_RELATIONSHIP_RELATIONSHIP_TYPE_DEFAULT;
            String strValue = e.getAttributeValue(stringType);

            if (!Helper.isEmpty(strValue))
            {
                relationshipTypeName = strValue;
            }

            com.selrorex.common.metadata.AttributeInfo relationshipTypeAttr;
            // A given relationship type becomes the attribute's only valid value and is fixed, so
            // every instance of this relationship carries that type.
            if (relationshipTypeName != null)
            {
                relationshipTypeAttr = existingEInfo.getAttributeInfo(RELATED_ASSET_RELATIONSHIP_TYPE_ATTRIBUTE);
                vv = new java.util.Vector();
                vv.addElement(relationshipTypeName);
                relationshipTypeAttr.setValidValues(vv);
                relationshipTypeAttr.setInitialValue(relationshipTypeName);
                relationshipTypeAttr.setFixed(true);
            }

            // reverseRoleName
            stringType = DEFINE_ASSET_RELATIONSHIP_REVERSE_ROLE_NAME;

            String reverseRoleName = DEFINE_ASSET_RELATIONSHIP_REVERSE_ROLE_NAME_DEFAULT;
            strValue = e.getAttributeValue(stringType);

            if (!Helper.isEmpty(strValue))
            {
                reverseRoleName = strValue;
            }

            // The reverse role name is written only when it is given, through the hidden-attribute
            // helper, so earlier reverse role names stay among its valid values.
            if (reverseRoleName != null)
            {
                setReverseRoleName(existingEInfo, reverseRoleName);
            }

            // minOccurs, maxOccurs

            // get the current min and max
            int min = existingEInfo.getMinOccurs();

            // min may only rise, and only when its permission flag is set, as in the other define
            // methods.
            if (iv_allow_define_asset_relationship_min_occurs)
            {
                stringType = DEFINE_ASSET_RELATIONSHIP_MIN_OCCURS;
                String strMin = e.getAttributeValue(stringType);
                if (!Helper.isEmpty(strMin))
                {
                    int newMin = Int32.Parse(strMin);
                    if (newMin < min)
                    {
                        writeError(errorWriter,
                                tagName + "/" + stringType + ": cannot make " + ASSET_RELATIONSHIP
                                + " '" + name + "' " + stringType + " of '" + min
                                + "' less restrictive.");
                    }
                    else
                    {
                        min = newMin;
                    }
                }
            }

            // The max starts from the default (unbounded), not from the existing definition.
            int cur_max = DEFINE_ASSET_RELATIONSHIP_MAX_OCCURS_DEFAULT;
            stringType = DEFINE_ASSET_RELATIONSHIP_MAX_OCCURS;
            strValue = e.getAttributeValue(stringType);
            if (!Helper.isEmpty(strValue))
            {
                // Because max starts from Int32.MaxValue, any parsable value is accepted. For
                // example, maxOccurs="3" gives 3 even when an earlier define set 1. Text above
                // Int32.MaxValue makes Int32.Parse throw an OverflowException.
                int newMax = Int32.Parse(strValue);
                if (newMax > cur_max)
                {
                    writeError(errorWriter,
                            tagName + "/" + stringType + ": cannot increase " + stringType + " of '"
                            + cur_max + "' for " + ASSET_RELATIONSHIP + " '" + name + "'.");
                }
                else
                {
                    cur_max = newMax;
                }
            }

            // helpText
            stringType = DEFINE_ASSET_RELATIONSHIP_HELP_TEXT;
            strValue = e.getAttributeValue(stringType);
            // helpText and displayName are applied only when non-empty here, so an empty attribute
            // keeps the earlier value.
            if (!Helper.isEmpty(strValue))
            {
                existingEInfo.setHelpText(strValue);
            }
            // displayName
            stringType = DEFINE_ASSET_RELATIONSHIP_DISPLAY_NAME;
            strValue = e.getAttributeValue(stringType);
            if (!Helper.isEmpty(strValue))
            {
                existingEInfo.setDisplayName(strValue);
            }

            // visible
            stringType = DEFINE_ASSET_RELATIONSHIP_VISIBLE;
            strValue = e.getAttributeValue(stringType);
            if (!Helper.isEmpty(strValue))
            {
                visible = System.String.Equals(strValue, "true", System.StringComparison.OrdinalIgnoreCase);
            }

            // add context names
            java.util.Iterator children = e.getChildren().iterator();
            while (children.hasNext())
            {
                Element valueElement = (Element)children.next();
                stringType = valueElement.getName();

                // The context list was reset to empty near the top of this method, so after the
                // define it holds exactly the addContext names in this element. A name repeated
                // within the element makes addContextName return false and is reported. Children
                // other than addContext are reported as invalid options.
                if (stringType.Equals(DEFINE_ASSET_RELATIONSHIP_ADD_CONTEXT))
                {
                    String value = valueElement.getAttributeValue(DEFINE_ASSET_RELATIONSHIP_ADD_CONTEXT_NAME);
                    if (!addContextName(existingEInfo, value))
                    {
                        writeError(errorWriter,
                                tagName + "/" + stringType + ": " + CONTEXT_NAME +
                                " '" + value + "' for '" + name + "' already exists.");
                    }
                }
                else
                {
                    writeError(errorWriter,
                            "invalid option '" + stringType + "' for template element '" + tagName + "'");
                }
            }

            try
            {
                // The pair is checked before the asset element's candidate list is touched, so an
                // invalid pair throws without changing the candidates.
                Cardinality c = new Cardinality(min, cur_max);
            }
            catch (MetadataInvalidCardinalityException mice)
            {
                throw new com.selrorex.common.metadata.MetadataSchemaConflictException(
                        "Invalid cardinality min/max=(" + min + "/" + cur_max
                        + ") for " + ASSET_RELATIONSHIP + " '" + name + "'");
            }

            try
            {
                // set cardinality for child candidate in extension point
                com.selrorex.common.metadata.ElementInfo assetEInfo = schemaInfo.getElementInfo(ASSET_PATH);

                // Related-asset candidates are kept on the asset element itself, unlike
                // classifiers (descriptor group) and artifacts (solution).
                Candidate candidate = assetEInfo.getChildCandidate(RELATED_ASSET_TAG, name);
                if (candidate != null)
                {
                    candidate.setCardinality(min, cur_max);
                }
                else
                {
                    candidate = new Candidate(RELATED_ASSET_TAG, name, min, cur_max);
                    java.util.Vector candidates = assetEInfo.getChildCandidates();
                    // A new candidate goes in at size-1, just before the last existing one. For
                    // example, with candidates [a, b, c], the new candidate lands at index 2,
                    // giving [a, b, new, c].
                    assetEInfo.addChildCandidateAt(candidate, (candidates.size() - 1));
                }

                existingEInfo.setCardinality(min, cur_max);

            }
            catch (MetadataInvalidCardinalityException mice)
            {
                throw new com.selrorex.common.metadata.MetadataSchemaConflictException(
                        "Invalid cardinality min/max=(" + min + "/" + cur_max
                        + ") for " + ASSET_RELATIONSHIP + " '" + name + "'");
            }

            // Same visibility rule as the other defines: shown when visible or required.
            if (visible || min >= 1)
            {
                existingEInfo.setHidden(false);
            }
            else
            {
                existingEInfo.setHidden(true);
            }

            // Registers the definition so that useAssetRelationship and removeAssetRelationship
            // can find it by name.
            schemaInfo.addElementInfo(existingEInfo);

        }
        else
        {
            writeError(errorWriter,
                    "Not allowed to define " + ASSET_RELATIONSHIP + " in template '"
                    + this.getName() + "'");
        }

    }

    /// <summary>parseUseAssetRelationship</summary>
    /// <param name="">SchemaInfo</param>
    /// <param name="">Element</param>
    /// <param name="">Writer</param>
    /// <returns></returns>
    /// <exception cref="">java.io.IOException, MetadataSchemaConflictException</exception>
    public virtual void parseUseAssetRelationship(com.selrorex.common.metadata.SchemaInfo schemaInfo, Element e, java.io.Writer errorWriter)
    {
        // Adjusts an existing related-asset definition. It can set the target asset stereotype,
        // raise min, lower max, replace help text, and set the candidate's cardinality on the
        // asset element. The definition is left visible.
        String tagName = e.getName();

        if (iv_allow_use_asset_relationship)
        {
            String stringAttr;
            String name = e.getAttributeValue(DEFINE_ASSET_RELATIONSHIP_NAME);
            if (name == null)
            {
                writeError(errorWriter,
                        tagName + ": missing mandatory attribute '" + DEFINE_ASSET_RELATIONSHIP_NAME + "'.");
                return;
            }

            // look for existing definition
            String path = RELATED_ASSET_PATH;
            com.selrorex.common.metadata.ElementInfo existingEInfo = schemaInfo.getElementInfo(path, name);
            if (existingEInfo == null)
            {
                writeError(errorWriter,
                        tagName + ": " + ASSET_RELATIONSHIP + " '" + name + "' is not defined.");
                return;
            }

            // targetAssetStereotype
            stringAttr = DEFINE_ASSET_RELATIONSHIP_TARGET_ASSET_STEREOTYPE;
            String stereotypeName = e.getAttributeValue(stringAttr);

            // Only a null check applies, so an empty targetAssetStereotype is stored as the empty
            // string through the hidden-attribute helper.
            if (stereotypeName != null)
            {
                setTargetAssetStereotypeName(existingEInfo, stereotypeName);
            }

            // minOccurs (default min of zero)
            // if the user has defined a minOccurs=, check against current min and update its value
            stringAttr = DEFINE_ASSET_RELATIONSHIP_MIN_OCCURS;
            // min may only rise from the existing value. For example, an existing min of 0 with
            // minOccurs="2" becomes 2.
            int currentMin = existingEInfo.getMinOccurs();
            String strMin = e.getAttributeValue(stringAttr);

            if (!Helper.isEmpty(strMin))
            {
                int newMin = Int32.Parse(strMin);
                if (newMin < currentMin)
                {
                    writeError(errorWriter,
                            tagName + "/" + stringAttr + ": cannot make " + ASSET_RELATIONSHIP +
                            " '" + name + "' " + stringAttr + " of '" + currentMin + "' less restrictive.");
                }
                else
                {
                    currentMin = newMin;
                }
            }

            // if the user has defined a maxOccurs=, check against current max and update its value
            stringAttr = DEFINE_ASSET_RELATIONSHIP_MAX_OCCURS;
            // Unlike the define, the max here starts from the existing definition, so it cannot be
            // raised. For example, after a define set max 3, maxOccurs="5" is reported and 3 is
            // kept.
            int cur_max = existingEInfo.getMaxOccurs();

            String maxOccurs = e.getAttributeValue(stringAttr);

            if (!Helper.isEmpty(maxOccurs))
            {
                int newMax = Int32.Parse(maxOccurs);
                if (newMax > cur_max)
                {
                    writeError(errorWriter,
                            tagName + "/" + stringAttr + ": cannot increase " + stringAttr + " of '"
                            + cur_max + "' for " + ASSET_RELATIONSHIP + " '" + name + "'.");
                }
                else
                {
                    cur_max = newMax;
                }
            }

            // helptext
            stringAttr = DEFINE_ASSET_RELATIONSHIP_HELP_TEXT;
            String helpText = e.getAttributeValue(stringAttr);
            // A non-null helpText, including an empty one, replaces the existing text.
            if (helpText != null)
            {
                existingEInfo.setHelpText(helpText);
            }

            try
            {

                // set cardinality for child candidate in extension point
                com.selrorex.common.metadata.ElementInfo assetEInfo = schemaInfo.getElementInfo(ASSET_PATH);

                // No separate Cardinality check runs here; an invalid pair is caught from
                // setCardinality below. A new candidate goes in before the last existing one, as
                // in the define.
                Candidate candidate = assetEInfo.getChildCandidate(RELATED_ASSET_TAG, name);
                if (candidate != null)
                {
                    candidate.setCardinality(currentMin, cur_max);
                }
                else
                {
                    candidate = new Candidate(RELATED_ASSET_TAG, name, currentMin, cur_max);
                    java.util.Vector cp = assetEInfo.getChildCandidates();
                    int endIndex = cp.size() - 1;
                    assetEInfo.addChildCandidateAt(candidate, endIndex);
                }

                existingEInfo.setCardinality(currentMin, cur_max);

            }
            catch (MetadataInvalidCardinalityException mice)
            {
                throw new com.selrorex.common.metadata.MetadataSchemaConflictException(
                        "Invalid cardinality min/max=(" + currentMin + "/" + cur_max
                        + ") for " + ASSET_RELATIONSHIP + " '" + name + "'");
            }

            // A use element makes the related asset visible.
            existingEInfo.setHidden(false);

        }
        else
        {
            writeError(errorWriter,
                    "Not allowed to add " + ASSET_RELATIONSHIP
                            + " in template '" + this.getName() + "'");
        }

    }

    /// <summary>parseRemoveAssetRelationship</summary>
    /// <param name="">SchemaInfo</param>
    /// <param name="">Element</param>
    /// <param name="">Writer</param>
    /// <returns></returns>
    /// <exception cref="">IOException</exception>
    public virtual void parseRemoveAssetRelationship(com.selrorex.common.metadata.SchemaInfo schemaInfo, Element e, java.io.Writer errorWriter)
    {
        // Hides a related-asset definition and removes its candidate from the asset element when
        // minOccurs is 0. Otherwise it reports the relationship as required. No name is refused up
        // front, unlike the classifier and artifact removals.
        String tagName = e.getName();

        if (iv_allow_remove_asset_relationship)
        {
            String name = e.getAttributeValue(DEFINE_ASSET_RELATIONSHIP_NAME);
            if (name == null)
            {
                writeError(errorWriter,
                        tagName + ": missing mandatory attribute '" + DEFINE_ASSET_RELATIONSHIP_NAME + "'.");
                return;
            }

            // look for existing definition
            String path = RELATED_ASSET_PATH;
            // An undefined relationship is reported and the element is skipped.
            com.selrorex.common.metadata.ElementInfo existingEInfo = schemaInfo.getElementInfo(path, name);
            if (existingEInfo == null)
            {
                writeError(errorWriter,
                        ASSET_RELATIONSHIP + " '" + name + "' is not defined.");
                return;
            }

            // check that minOccurs = 0
            if (existingEInfo.getMinOccurs() == 0)
            {
                // set element and extension point (or other point) to hidden
                existingEInfo.setHidden(true);

                // remove associated element from extension point
                com.selrorex.common.metadata.ElementInfo assetEInfo = schemaInfo.getElementInfo(ASSET_PATH);

                // A missing candidate is not an error; the definition is still hidden.
                Candidate candidate = assetEInfo.getChildCandidate(RELATED_ASSET_TAG, name);
                if (candidate != null)
                {
                    assetEInfo.removeChildCandidate(candidate);
                }
            }
            else
            {
                // return error message
                writeError(errorWriter,
                        "cannot remove the required " + ASSET_RELATIONSHIP + " '" + name + "'.");
            }

        }
        else
        {
            writeError(errorWriter,
                    ASSET_RELATIONSHIP + " removal not allowed in template '" +
                    this.getName() + "'.");
        }

    }

    //========================================================================

    /// <summary>applyTemplateToSchemaInfo</summary>
    /// <param name="">SchemaInfo</param>
    /// <param name="">Writer</param>
    /// <returns></returns>
    /// <exception cref="">IOException, MetadataSchemaConflictException</exception>
    public virtual void applyTemplateToSchemaInfo(com.selrorex.common.metadata.SchemaInfo schemaInfo, java.io.Writer errorWriter)
    {
        // The root's children are handled in document order, so a use or remove element has to
        // come after the define it refers to, whether in this template or in one applied earlier.
        // After the loop, the generic classifier and generic artifact are moved to the end of
        // their candidate lists, and the asset profile name is set to this template's name.
        java.util.Iterator children = getRoot().getChildren().iterator();
        while (children.hasNext())
        {
            Element e = (Element)children.next();
            String tagName = e.getName();
            // Tag names are compared with an exact, case-sensitive match against the nine
            // operation tags.
            if (tagName.Equals(DEFINE_CLASSIFIER))
            {
                parseDefineClassifier(schemaInfo, e, errorWriter);
            }
            else if (tagName.Equals(USE_CLASSIFIER))
            {
                parseUseClassifier(schemaInfo, e, errorWriter);
            }
            else if (tagName.Equals(REMOVE_CLASSIFIER))
            {
                parseRemoveClassifier(schemaInfo, e, errorWriter);
            }
            else if (tagName.Equals(DEFINE_ARTIFACT))
            {
                parseDefineArtifact(schemaInfo, e, errorWriter);
            }
            else if (tagName.Equals(USE_ARTIFACT))
            {
                parseUseArtifact(schemaInfo, e, errorWriter);
            }
            else if (tagName.Equals(REMOVE_ARTIFACT))
            {
                parseRemoveArtifact(schemaInfo, e, errorWriter);
            }
            else if (tagName.Equals(DEFINE_ASSET_RELATIONSHIP))
            {
                parseDefineAssetRelationship(schemaInfo, e, errorWriter);
            }
            else if (tagName.Equals(USE_ASSET_RELATIONSHIP))
            {
                parseUseAssetRelationship(schemaInfo, e, errorWriter);
            }
            else if (tagName.Equals(REMOVE_ASSET_RELATIONSHIP))
            {
                parseRemoveAssetRelationship(schemaInfo, e, errorWriter);
            }
            else
            {
                // An unknown tag is reported, and the remaining siblings are still processed.
                writeError(errorWriter,
                        "invalid template element '" + tagName + "'");
            }
        }

        // move generic classifier to the bottom of the candidate list within the extension point
        if (iv_allow_define_classifier)
        {
            // The generic classifier candidate is moved to the end only when this template is
            // allowed to define classifiers, so the named classifiers added during the loop come
            // before it. When the extension point or the candidate is missing, nothing happens.
            com.selrorex.common.metadata.ElementInfo extensionPointEInfo = schemaInfo.getElementInfo(
                    LLI_DESCRIPTOR_PATH, LLI_DESCRIPTOR_GROUP_NAME);
            if (extensionPointEInfo != null)
            {
                Candidate candidate = extensionPointEInfo.getChildCandidate(CLASSIFIER_TAG, com.selrorex.common.metadata.asset.AssetMetadata.ASSET_GENERIC_CLASSIFIER_SCHEMA_TYPE_NAME);
                if (candidate != null)
                {
                    extensionPointEInfo.removeChildCandidate(candidate);
                    extensionPointEInfo.addChildCandidate(candidate);
                }
            }
        }

        // move generic artifact to the bottom of the candidate list within the extension point
        if (iv_allow_define_artifact)
        {
            // The same move is done for the generic artifact on the solution element, under the
            // artifact define permission.
            com.selrorex.common.metadata.ElementInfo extensionPointEInfo = schemaInfo.getElementInfo(SOLUTION_PATH);
            if (extensionPointEInfo != null)
            {
                Candidate candidate = extensionPointEInfo.getChildCandidate(ARTIFACT_TAG, com.selrorex.common.metadata.asset.AssetMetadata.ASSET_GENERIC_ARTIFACT_SCHEMA_TYPE_NAME);
                if (candidate != null)
                {
                    extensionPointEInfo.removeChildCandidate(candidate);
                    extensionPointEInfo.addChildCandidate(candidate);
                }
            }
        }

        // add profile name for display
        setAssetProfileName(schemaInfo, this.getName());
    }

    /// <summary>writeError</summary>
    /// <param name="">Writer</param>
    /// <param name="">String<param>
    /// <returns></returns>
    /// <exception cref="">IOException</exception>
    public virtual void writeError(java.io.Writer errorWriter, System.String message)
    {
        // Each error becomes one line with the template name in brackets, so messages from several
        // templates sharing a writer can be told apart. For example, template T1 with an unknown
        // tag foo writes "[T1] invalid template element 'foo'". Writer exceptions reach the
        // caller.
        errorWriter.write("["
                + this.getName() + "] " + message + "\n");
    }

    /// <summary>applyTemplatesToSchemaInfo</summary>
    /// <param name="">Schema</param>
    /// <param name="">Array of Readers</param>
    /// <param name="">Writer</param>
    /// <returns></returns>
    /// <exception cref="">IOException, MetadataSchemaConflictException</exception>
    public static void applyTemplatesToSchemaInfo(com.selrorex.common.metadata.SchemaInfo schemaInfo, java.io.Reader[] templates, java.io.Writer errorWriter)
    {
        // An empty array does nothing. Otherwise the first reader is taken as the asset definition
        // template and every later reader as an individual constraint template. All of them are
        // applied in array order to the same SchemaInfo and writer, so later templates refine what
        // earlier ones defined.
        if (templates.Length > 0)
        {
            // Constructing each template parses and validates it. A failing template throws before
            // it changes anything, but changes from templates already applied stay in schemaInfo.
            com.selrorex.common.metadata.asset.AssetDefinitionTemplate assetDefTemplate = new com.selrorex.common.metadata.asset.AssetDefinitionTemplate(templates[0]);
            assetDefTemplate.applyTemplateToSchemaInfo(schemaInfo, errorWriter);

            // The asset profile name is set again by each template applied, so after this loop it
            // holds the name of the last template in the array.
            for (int i = 1; i < templates.Length; i++)
            {
                com.selrorex.common.metadata.asset.IndividualConstraintTemplate indivConstTemplate = new com.selrorex.common.metadata.asset.IndividualConstraintTemplate(templates[i]);
                indivConstTemplate.applyTemplateToSchemaInfo(schemaInfo, errorWriter);
            }
        }
    }

    /// <summary>setTemplateString</summary>
    /// <param name="">String</param>
    /// <returns></returns>
    public virtual void setTemplateString(System.String templateXML)
    {
        // Replaces only the stored text. Any document or root already cached by getDocument or
        // getRoot is kept.
        this.iv_template_string = templateXML;
    }

    /// <summary>Convert XML document to string</summary>
    /// <returns>String</returns>
    public override System.String ToString()
    {
        // Returns the raw template text as read or set, not a serialisation of the parsed
        // document, so it can be null for an instance built with the parameterless constructor.
        return this.iv_template_string;
    }

    /// <summary>getMetadata</summary>
    /// <returns></returns>
    public virtual com.selrorex.common.metadata.Metadata getMetadata()
    {
        // Null until getDocument has run at least once.
        return this.iv_metadata;
    }

    /// <summary>Validate this Template against its schema</summary>
    /// <returns>String or null if valid</returns>
    /// <exception cref="">MetadataSchemaConflictException</exception>
    public virtual System.String validate()
    {
        // Needs iv_metadata, so it can run only after getDocument has created the metadata.
        // Messages build up in one buffer, and the method returns null when nothing was appended.
        System.Text.StringBuilder errStr = new System.Text.StringBuilder();

        // A missing top element ends validation straight away, with a single message.
        Element e = this.iv_metadata.getTopElement();
        String ePath = "/" + TEMPLATE_TOP_ELEMENT_NAME;
        if (e == null)
        {
            errStr.Append("Missing required element '" + ePath + "'\n");
            return errStr.ToString();
        }

        Attribute a = (Attribute)e.getAttribute(TEMPLATE_NAME_ATTRIBUTE);
        String content = (a == null) ? null : a.getValue();

        if (content != null)
        {
            // The template name is added as an XPath-like predicate, so messages identify the
            // template. For example, name="Base" gives the base path /assetTemplate[@name="Base"].
            ePath = ePath + "[@" + TEMPLATE_NAME_ATTRIBUTE + "=\"" + content + "\"]";
        }
        // validateTree walks the whole tree from the top element and returns all of its messages
        // at once.
        errStr.Append(validateTree(e, ePath));

        String s = errStr.ToString();

        // An empty buffer is turned into null, which getDocument reads as "valid".
        if (s != null && errStr.Length == 0)
        {
            s = null;
        }

        return s;
    }

    /// <summary>validateTree</summary>
    /// <param name="">Element</param>
    /// <param name="">String</param>
    /// <returns>
    /// </returns>
    /// <exception cref="">MetadataSchemaConflictException</exception>
    public virtual System.String validateTree(Element e, System.String ePath)
    {
        // Checks one element and all its descendants. It reports an unspecified status, missing or
        // invalid attributes, and missing mandatory children, and returns the messages as
        // newline-separated text. Each message carries the XPath-like path passed in as ePath,
        // plus an xsi:type predicate when the element has a schema type.
        System.Text.StringBuilder sb = new System.Text.StringBuilder();

        String typeName = e.getSchemaTypeName();

        // An element whose status is UNSPECIFIED is reported as incomplete, but its attributes and
        // children are still checked.
        if (e.getStatus() == Status.UNSPECIFIED)
        {
            sb.Append("Incomplete data for element '" + e.getName() +
                    "' '" + ePath +
                    ((typeName == null)
                            ? "" : "[@xsi:type=\"" + typeName + "\"]") + "'\n");
        }

        // Every attribute the schema declares for this element is checked, looked up by name and
        // namespace.
        java.util.Enumeration attrInfos = e.getElementInfo().getAllAttributeInfo().elements();
        while (attrInfos.hasMoreElements())
        {
            com.selrorex.common.metadata.AttributeInfo attrInfo = (com.selrorex.common.metadata.AttributeInfo)attrInfos.nextElement();
            Attribute attr = (Attribute)e.getAttribute(attrInfo.getName(), attrInfo.getNamespace());
            // A missing attribute is reported only when it is mandatory; optional attributes can
            // be absent.
            if (attr == null)
            {
                if (attrInfo.isMandatory())
                {
                    sb.Append("Missing required attribute '" +
                            attrInfo.getQName() + "' '" +
                            ePath + "[@" + attrInfo.getQName() + "]" +
                            ((typeName == null) ? "" : "[@xsi:type=\"" + typeName + "\"]") + "'\n");
                }
            }
            else if (!attr.isValid())
            {
                // For an attribute that is present but invalid, an empty value is reported as
                // missing only when mandatory. A non-empty value is reported as invalid whether
                // mandatory or not.
                if (attr.isEmpty())
                {
                    if (attrInfo.isMandatory())
                    {
                        sb.Append("Missing value for attribute '" +
                                attrInfo.getQName() + "' '" +
                                ePath + "[@" + attrInfo.getQName() + "]" +
                                ((typeName == null) ? "" : "[@xsi:type=\"" + typeName + "\"]") + "'\n");
                    }
                }
                else
                {
                    // When the element has a name attribute, it is added to the path, so several
                    // siblings of the same kind can be told apart in the message.
                    String nameId = "";
                    Attribute nameAttr = (Attribute)e.getAttribute("name");
                    if (nameAttr != null)
                    {
                        nameId = "[@name=\"" + nameAttr.getValue() + "\"]";
                    }
                    sb.Append("Invalid value for attribute '" + attrInfo.getQName() + "' '" +
                            ePath + nameId + "[@" + attrInfo.getQName() + "=\"" + attr.getValue() + "\"]");
                    // For the xsi:type attribute itself, the type predicate is left out, because
                    // the message already shows the attribute's value.
                    if (!Helper.equal(attrInfo.getQName(), "xsi:type"))
                    {
                        sb.Append(((typeName == null) ? "" : "[@xsi:type=\"" + typeName + "\"]"));
                    }
                    sb.Append("'\n");
                }
            }

        }

        ElementInfo eInfo = e.getElementInfo();

        // Every mandatory child candidate must match a child by both name and schema type name.
        // For example, a mandatory candidate x of type T with no such child gives "Missing
        // required element 'path/x[@xsi:type="T"]'".
        java.util.Vector candidates = eInfo.getChildCandidates();
        java.util.Enumeration candidateEnum = candidates.elements();
        while (candidateEnum.hasMoreElements())
        {
            Candidate candidate = (Candidate)candidateEnum.nextElement();
            if (candidate.isMandatory())
            {

                Element childElement = e.getChild(candidate.getName(), candidate.getSchemaTypeName());
                if (childElement == null)
                {

                    typeName = candidate.getSchemaTypeName();

                    sb.Append("Missing required element '" +
                            ePath + "/" + candidate.getName() +
                            (((typeName == null) ? "" : "[@xsi:type=\"" + typeName + "\"]")) + "'\n");
                }
            }
        }

        // The index counts runs of same-named siblings that sit next to each other. It starts at 1
        // and goes back to 1 when the name changes.
        int index = 1;
        Element prevChildElement = null;

        java.util.Iterator children = e.getChildren().iterator();
        while (children.hasNext())
        {
            Element childElement = (Element)children.next();

            // Calculate the one-based index used in the path string.
            if (prevChildElement != null)
            {
                // Worked case: the children a, a, b, a get the paths a[1], a[2], b[1] and a[1],
                // because the count restarts after b.
                if (Helper.equal(childElement.getName(), prevChildElement.getName()))
                {
                    index++;
                }
                else
                {
                    index = 1;
                }
            }
            prevChildElement = childElement;

            // The recursion goes depth-first, so a child's messages appear right after its
            // parent's own messages, in document order.
            sb.Append(validateTree(childElement,
                    ePath + "/" + childElement.getName() + "[" + index + "]"));
        }

        return sb.ToString();
    }
}
}
