using System;
using System.Collections;
using System.IO;

namespace com.selrorex.common.metadata.asset
{

	public class AssetDefinitionTemplate : AssetTemplate, java.io.Serializable
	{
		new public static System.String COPYRIGHT = new System.String(
		      "Copyright 2003, Fabrikam Systems, Inc.".ToCharArray());
		private const  long serialVersionUID = 4831166312222528327l;
		public  String      iv_target_schema;
		public static  String TEMPLATE_TARGET_SCHEMA_ATTRIBUTE = "targetschema";
		public static  String DEFINE_CLASSIFIER_SCHEMA_TYPE_NAME = "define_classifier";
		public static  String DEFINE_CLASSIFIER_ADD_VALUE_SCHEMA_TYPE_NAME = "add_value";
        /// <summary>Schema of the template documents, compiled in as the resource AssetTemplate.xsd.</summary>
        public static String ASSET_DEFINITION_TEMPLATE_SCHEMA = new StreamReader(typeof(AssetDefinitionTemplate).Assembly.GetManifestResourceStream("com.selrorex.common.metadata.asset.AssetTemplate.xsd")).ReadToEnd();

		public override String getAssetTemplateSchema()
		{
			return ASSET_DEFINITION_TEMPLATE_SCHEMA;
		}

		/// <summary>
		/// Constructor of AssetDefinitionTemplate.
		/// </summary>
		public AssetDefinitionTemplate() : base( )
		{
			// The no-argument constructor leaves the target schema null, unlike the reader
			// constructor.
			initFields();
		}

		/// <summary>
		/// Constructor of AssetDefinitionTemplate.
		/// </summary>
		/// <exception>com.selrorex.common.metadata.MetadataSchemaConflictException </exception>
		public AssetDefinitionTemplate(java.io.Reader templateReader) : base(templateReader)
		{
			initFields();
			// A missing target schema attribute becomes an empty string, so a template read from
			// XML never has a null target schema.
			Attribute ta = (Attribute) getRoot().getAttribute(TEMPLATE_TARGET_SCHEMA_ATTRIBUTE);
			if (ta != null)
			{
				iv_target_schema = ta.getValue();
			}
			else
			{
				iv_target_schema = "";
			}

			// A definition template may only define classifiers, artifacts and relationships,
			// never use or remove them.
			setAllowDefineClassifier(true);
			setAllowUseClassifier(false);
			setAllowRemoveClassifier(false);

			setAllowDefineArtifact(true);
			setAllowUseArtifact(false);
			setAllowRemoveArtifact(false);

			setAllowDefineAssetRelationship(true);
			setAllowUseAssetRelationship(false);
			setAllowRemoveAssetRelationship(false);

			// Run last so the asset-type rules are applied to whatever the parsed XML held.
			fixAssetTypeDefinition();
		}

		/// <summary>
		/// Sets up the template to explicitly define asset type classifier values,
		/// and only those assets with a type defined in the values in the template 
		/// can be classified using the template.
		/// </summary>
		/// <exception>com.selrorex.common.metadata.MetadataSchemaConflictException </exception>
		public virtual void  fixAssetTypeDefinition()
		{
			Element root = getRoot();
			if (root != null)
			{
				Element define = root.getChildByAttribute(
					DEFINE_CLASSIFIER, DEFINE_CLASSIFIER_NAME, AssetMetadata.ASSET_TYPE_CLASSIFIER_NAME);
				if (define == null)
				{
					define = root.createChild(DEFINE_CLASSIFIER, 
						DEFINE_CLASSIFIER_SCHEMA_TYPE_NAME, false);
					define.setAttribute(
						DEFINE_CLASSIFIER_NAME, AssetMetadata.ASSET_TYPE_CLASSIFIER_NAME);
				}
				// Any existing definition is reset here: the asset-type classifier is closed to
				// new values and must hold exactly one string value.
				define.setAttribute(DEFINE_CLASSIFIER_OPEN, "false");
				define.setAttribute(DEFINE_CLASSIFIER_MIN_OCCURS, "1");
				define.setAttribute(DEFINE_CLASSIFIER_MAX_OCCURS, "1");
				define.setAttribute(DEFINE_CLASSIFIER_TYPE, "string");
				// Remove-value entries are dropped so the template can only add asset-type values,
				// never take them away; iter.remove() is used so the child list is not changed
				// outside the iterator while it is being walked.
				java.util.Iterator iter = define.getChildren().iterator();
				while (iter.hasNext())
				{
					Element el = (Element) iter.next();
					if (el.getName().Equals(DEFINE_CLASSIFIER_REMOVE_VALUE))
					{
						iter.remove();
					}
				}
			}
		}

		/// <summary>
		/// Gets a Collection of the values stored in the template
		/// define_classifier where its value is assetType.
		/// </summary>
		/// <exception>com.selrorex.common.metadata.MetadataSchemaConflictException </exception>
		public virtual java.util.Collection getAssetTypeValues()
		{
			java.util.Collection validValues = new java.util.ArrayList();
			Element root = getRoot();
			// No null check is made here; a template without an asset-type define_classifier
			// throws when its children are read.
			Element define = root.getChildByAttribute(
				DEFINE_CLASSIFIER, DEFINE_CLASSIFIER_NAME, AssetMetadata.ASSET_TYPE_CLASSIFIER_NAME);
			java.util.List siblings = define.getChildren();
			java.util.Iterator asset_types = siblings.iterator();
			while (asset_types.hasNext())
			{
				Element e = (Element) asset_types.next();
				if (e.getName().Equals(DEFINE_CLASSIFIER_ADD_VALUE))
				{
					// An add_value element without a value attribute adds a null entry to the
					// collection.
					String val = e.getAttributeValue(DEFINE_CLASSIFIER_VALUE);
					validValues.add(val);
				}
			}
			return validValues;
		}

		/// <summary>
		/// Sets the values for define_classifier where its name is assetType 
		/// </summary>
		/// <exception>com.selrorex.common.metadata.MetadataSchemaConflictException </exception>
		public virtual void  setAssetTypeValues(java.util.Vector validValues)
		{
			Element root = getRoot();
			Element define = root.getChildByAttribute(
				DEFINE_CLASSIFIER, DEFINE_CLASSIFIER_NAME, AssetMetadata.ASSET_TYPE_CLASSIFIER_NAME);
			if (define == null)
			{
				define = root.createChild(DEFINE_CLASSIFIER, 
					DEFINE_CLASSIFIER_SCHEMA_TYPE_NAME, false);
				define.setAttribute(
					DEFINE_CLASSIFIER_NAME, AssetMetadata.ASSET_TYPE_CLASSIFIER_NAME);
			}

			// remove the children, since they are probably out of date.
			define.removeChildren();

			// add the new types.
			java.util.Enumeration values = validValues.elements();
			while (values.hasMoreElements())
			{
				String type = (String) values.nextElement();
				Element add_val =
					define.createChild(
					DEFINE_CLASSIFIER_ADD_VALUE,
					DEFINE_CLASSIFIER_ADD_VALUE_SCHEMA_TYPE_NAME,
					false);
				add_val.setAttribute(DEFINE_CLASSIFIER_VALUE, type);
			}

			// reset the required atributes of the assetType element.
			fixAssetTypeDefinition();

			// sync the strings.
			setTemplateString(iv_metadata.toXml());
		}

		/// <summary>
		/// Compares this agains the other object for equality.
		/// Overrides: com.selrorex.common.metadata.AssetTemplate.equals
		/// Overrides: java.lang.Object.equals
		/// </summary>
		public override bool Equals(System.Object other)
		{
			if (!(other is AssetDefinitionTemplate))
			{
				return false;
			};
			AssetDefinitionTemplate a = (AssetDefinitionTemplate) other;
			// Equality is decided by the template string alone, so name and target schema do not
			// count; == on two String values compares their contents.
			return (iv_template_string == a.iv_template_string);
		}
    
		/// <summary>
		/// Gets the target schema.
		/// Returns: The target schema
		/// </summary>
		public virtual String getTargetSchema()
		{
			return iv_target_schema;
		}

		/// <summary>
		/// Sets the target schema.
		/// </summary>
		public virtual void  setTargetSchema(String targetSchema)
		{
			iv_target_schema = targetSchema;
		}

		/// <summary>
		/// Returns the template string as a StringReader.
		/// Returns: The StringReader to the template
		/// </summary>
		/// <seealso cref="#getTemplateAsString()">
		/// </seealso>
		public virtual java.io.Reader getTemplateDoc()
		{
			// Each call gives a new reader positioned at the start of the current template string.
			return new java.io.StringReader(iv_template_string);
		}

		/// <summary>
		/// Returns the template string.
		/// Returns: The template string
		/// </summary>
		/// <seealso cref="#getTemplateDoc()">
		/// </seealso>
		public virtual String getTemplateAsString()
		{
			return iv_template_string;
		}

		/// <summary>
		/// Sets the template string.
		/// </summary>
		public virtual void  setTemplateAsString(String tmplString)
		{
			iv_template_string = tmplString;
		}

		/// <summary>
		/// Sets the name of this Metadata
		/// </summary>
		public virtual String setName(String name)
		{
			// Returns the name that was just set.
			return iv_name = name;
		}

		/// <summary>
		/// Gets the name of this Metadata
		/// Overrides: com.selrorex.common.metadata.AssetTemplate.getName
		/// </summary>
		public override String getName()
		{
			return iv_name;
		}

		/// <summary>
		/// Gets the hash code for this object.
		/// Overrides: com.selrorex.common.metadata.AssetTemplate.hashCode
		/// Overrides: java.lang.Object.hashCode
		/// </summary>
		public override int GetHashCode()
		{
			// Matches Equals by hashing only the template string; it throws if that string is
			// null.
			return iv_template_string.GetHashCode();
		}

		/// <summary>
		/// Hidden from editor browsing; it only resets the target schema and is called first by
		/// both constructors.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		private void  initFields()
		{
			iv_target_schema = null;
		}
	}
}
