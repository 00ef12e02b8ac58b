using System;
namespace com.selrorex.common.metadata.asset
{
	public class AssetMetadata : System.Object, java.io.Serializable
	{
		public static readonly System.String COPYRIGHT = "Copyright (c) 2007 Dalmevo Corporation. All rights reserved.";
		
		public static System.String ASSET_TOP_ELEMENT = "asset";
		public static System.String ASSET_NAME = "name";
		public static System.String ASSET_VERSION = "version";
		public static System.String ASSET_DATE = "date";
		public static System.String ASSET_DESCRIPTION = "description";
		public static System.String ASSET_ID = "id";
		public static System.String ASSETSOURCE_ID = "assetsource-id";
		public static System.String ASSETSOURCE_NAME = "assetsource-name";
		public static System.String ASSET_PROFILE_NAME = "asset-profile-name";
		public static System.String ASSET_PROFILE_REFERENCE = "asset-profile-reference";
		public static System.String ASSET_TYPE_CLASSIFIER_NAME = "asset-type";
		public static System.String VENDOR_CLASSIFIER_NAME = "vendor";
		public static System.String ASSET_DESCRIPTOR = "classifier";
		public static System.String ASSET_DESCRIPTOR_NAME_ATTRIBUTE = "name";
		public static System.String ASSET_GENERIC_CLASSIFIER_SCHEMA_TYPE_NAME = "classifier";
		public static System.String ASSET_SOLUTION = "solution";
		public static System.String ASSET_ARTIFACT = "artifact";
		public static System.String ASSET_ARTIFACT_NAME_ATTRIBUTE = "name";
		public static System.String ASSET_ARTIFACT_CATEGORY_ATTRIBUTE = "category";
		public static System.String ASSET_RELATED_ASSET = "related-asset";
		public static System.String ASSET_OVERVIEW_PATTERN = "overview-pattern";
		public static System.String ASSET_OVERVIEW_SCHEMA_TYPE_NAME = "overview";
		public static System.String ASSET_ARTIFACT_PATH = "/asset/solution/artifact";
		public static System.String ASSET_GENERIC_ARTIFACT_SCHEMA_TYPE_NAME = "artifact";
		public static System.String ASSET_RELATED_ASSET_PATH = "/asset/related-asset";
		public static System.String ASSET_GENERIC_RELATED_ASSET_SCHEMA_TYPE_NAME = "relatedAsset";
		public static System.String ASSET_RELATED_ASSET_NAME_ATTRIBUTE = "name";
		public static System.String ASSET_RELATED_ASSET_VERSION_ATTRIBUTE = "version";
		public static System.String ASSOCIATION_RELATIONSHIP_NAME = "association";
		public static System.String SELROREX_DESCRIPTOR_GROUP_PATH = "/asset/selrorex-descriptor-group";
		public static System.String SELROREX_DESCRIPTOR_GROUP_NAME_ATTRIBUTE = "name";
		public static System.String SELROREX_DESCRIPTOR_GROUP_NAME = "selrorex-descriptor-group";
		public static System.String SELROREX_DESCRIPTOR_GROUP_TYPE = "commonAssetCommon";
		public static System.String SELROREX_DESCRIPTOR_PATH = "/asset/selrorex-descriptor-group/classifier";
		public static System.String OTHER_DESCRIPTOR_GROUP_PATH = "/asset/commonAssetCommon";
		public static System.String OTHER_DESCRIPTOR_GROUP_TYPE = "commonAssetCommon";
		public static System.String USER_DEFINED_CLASSIFIER_TYPE = "user-defined";
		public static readonly System.String LAST_TEMPLATE_NAME_KEY = "LAST_TEMPLATE_NAME_KEY";
		
		public static int ASSET_NAME_MAX_LENGTH = 128;
		public static int ASSET_VERSION_MAX_LENGTH = 16;
		public static int ASSET_DESCRIPTION_MAX_LENGTH = 1024;
		public static int CLASSIFIER_NAME_MAX_LENGTH = 128;
		public static int ASSET_ID_MAX_LENGTH = 128;
		public static int ARTIFACT_ID_MAX_LENGTH = 128;
		public static int RELATIONSHIP_ROLENAME_MAX_LENGTH = 128;
		
		private static com.selrorex.common.logging.Logger logger = com.selrorex.common.logging.Logger.getLogger("com.selrorex.toolkit");
		
		/// <summary>
		/// Custom serialization: the Element and Metadata fields are marked NonSerialized, so the
		/// state is written as the XML text followed by the schema info and parse info. A matching
		/// reader has to read these three objects back in this same order to rebuild iv_metadata
		/// and the cached elements.
		/// </summary>
		private void  writeObject(java.io.ObjectOutputStream stream)
		{
			stream.defaultWriteObject();
			stream.writeObject(iv_metadata.toXml());
			stream.writeObject(iv_metadata.getSchemaInfo());
			stream.writeObject(iv_metadata.getParseInfo());
		}
		
		[NonSerialized()]
		public Metadata iv_metadata;
		[NonSerialized()]
		public Element iv_asset;
		[NonSerialized()]
		public Element iv_lli_descriptor_group;
		[NonSerialized()]
		public Element iv_other_descriptor_group;
		[NonSerialized()]
		public java.util.Hashtable iv_lli_valid_descriptor_names;
		[NonSerialized()]
		public Element iv_solution;
		[NonSerialized()]
		public java.util.Vector iv_artifacts;
		[NonSerialized()]
		public Overview iv_overview;
		
		/// <summary>
		/// The asset element is taken once here. The descriptor group and solution are looked up
		/// lazily on first use and then cached.
		/// </summary>
		public AssetMetadata(Metadata metadata)
		{
			iv_metadata = metadata;
			iv_asset = iv_metadata.getTopElement();
			sortAll();
		}
		
		public virtual Element getLLIDescriptorGroup()
		{
			if (iv_lli_descriptor_group == null)
			{
				iv_lli_descriptor_group = iv_asset.getElementByName(SELROREX_DESCRIPTOR_GROUP_PATH, SELROREX_DESCRIPTOR_GROUP_TYPE);
			}
			return iv_lli_descriptor_group;
		}
		
		public virtual java.util.Hashtable getLLIValidDescriptorNames()
		{
			if (iv_lli_valid_descriptor_names == null)
			{
				iv_lli_valid_descriptor_names = new java.util.Hashtable();
				// Built once and cached. Later schema changes, such as setTemplate, do not refresh
				// this table, and neither does iv_lli_descriptor_group.
				java.util.Enumeration candidates = getLLIDescriptorGroup().getChildCandidates(true).elements();
				while (candidates.hasMoreElements())
				{
					Candidate c = (Candidate) candidates.nextElement();
					System.String classifierName = c.getSchemaTypeName();
					// Exclude user-defined classifiers
					if (!Helper.equal(classifierName, AssetTemplate.CLASSIFIER_SCHEMA_TYPE_NAME))
					{
						iv_lli_valid_descriptor_names.put(classifierName, "");
					}
				}
			}
			return iv_lli_valid_descriptor_names;
		}
		
		public virtual Element getSolution()
		{
			if (iv_solution == null)
			{
				iv_solution = iv_asset.getElementByName(ASSET_SOLUTION, null);
			}
			return iv_solution;
		}
		
		public virtual Element getAsset()
		{
			return iv_asset;
		}
		
		/// <summary>Gets the name of the asset </summary>
		/// <returns>The asset name
		/// </returns>
		public virtual System.String getAssetName()
		{
			return iv_asset.getAttributeValue(ASSET_NAME);
		}
		/// <summary>Gets the asset name as an <code>Item</code> </summary>
		/// <returns>The ASSET_NAME attribute as an <code>Item</code>
		/// </returns>
		public virtual Item getAssetNameItem()
		{
			return new AttributeItem((Attribute) iv_asset.getAttribute(ASSET_NAME));
		}
		
		/// <summary>Gets the asset type value </summary>
		/// <returns>The asset type value
		/// </returns>
		public virtual System.String getAssetType()
		{
			java.util.Vector classifiers = getClassifiers(ASSET_TYPE_CLASSIFIER_NAME);
			// Only the first classifier of the asset-type name counts. With none present,
			// getAssetType returns null and setAssetType creates one.
			if (classifiers.size() < 1)
			{
				return null;
			}
			Classifier c = (Classifier) classifiers.elementAt(0);
			return c.getValue();
		}
		
		/// <summary>Sets the asset type value, by default this locates an existing Type classifier or creates one if none exists. </summary>
		/// <param name="value">Asset type value
		/// </param>
		/// <exception cref="com.selrorex.common.metadata.MetadataValueNotAllowedException">
		/// 
		/// </exception>
		public virtual void  setAssetType(System.String value)
		{
			java.util.Vector classifiers = getClassifiers(ASSET_TYPE_CLASSIFIER_NAME);
			Classifier classifier = null;
			if (classifiers.size() < 1)
			{
				try
				{
					classifier = createClassifier(ASSET_TYPE_CLASSIFIER_NAME);
				}
				catch (MetadataSchemaConflictException e)
				{
					throw new LLException("MetadataSchemaConflictException caught while adding asset type classifier", e);
				}
			}
			else
			{
				classifier = (Classifier) classifiers.elementAt(0);
			}
			classifier.setValue(value);
		}
		
		/// <summary>Sets the name of the asset </summary>
		/// <param name="name">New asset name</param>
		/// <exception cref="com.selrorex.common.metadata.MetadataValueNotAllowedException">
		/// 
		/// </exception>
		public virtual void  setAssetName(System.String name)
		{
			if (!isValidAssetName(name))
			{
				throw new MetadataValueNotAllowedException("Name contains invalid characters");
			}
			try
			{
				iv_asset.setAttributeValue(ASSET_NAME, name);
			}
			catch (MetadataSchemaConflictException e)
			{
				// Break Link between error and exception
				throw new LLException("MetadataSchemaConflictException caught while attempting to set asset name", e);
			}
		}
		
		/// <summary>Gets the version of the Asset </summary>
		/// <returns>The asset version
		/// </returns>
		public virtual System.String getAssetVersion()
		{
			return iv_asset.getAttributeValue(ASSET_VERSION);
		}
		/// <summary>Gets the version of the Asset as an <code>Item</code> </summary>
		/// <returns>The attribute <code>ASSET_VERSION</code> as an Item
		/// </returns>
		public virtual Item getAssetVersionItem()
		{
			return new AttributeItem((Attribute) iv_asset.getAttribute(ASSET_VERSION));
		}
		
		/// <summary>Sets the version of the asset </summary>
		/// <param name="version">New Version
		/// </param>
		/// <exception cref="com.selrorex.common.metadata.MetadataValueNotAllowedException">
		/// 
		/// </exception>
		public virtual void  setAssetVersion(System.String version)
		{
			if (!isValidAssetVersion(version))
			{
				throw new MetadataValueNotAllowedException("Version contains invalid characters");
			}
			try
			{
				iv_asset.setAttributeValue(ASSET_VERSION, version);
			}
			catch (MetadataSchemaConflictException e)
			{
				// Break Link between error and exception
				throw new LLException("MetadataSchemaConflictException caught while attempting to set asset version", e);
			}
		}
		
		/// <summary>Gets the date of the asset </summary>
		/// <returns>The date attribute of the asset
		/// </returns>
		public virtual System.String getAssetDate()
		{
			return iv_asset.getAttributeValue(ASSET_DATE);
		}
		/// <summary>Gets the date of the asset as an <code>Item</code> </summary>
		/// <returns>The <code>ASSET_DATE</code> attribute as an Item
		/// </returns>
		public virtual Item getAssetDateItem()
		{
			return new AttributeItem((Attribute) iv_asset.getAttribute(ASSET_DATE));
		}
		
		/// <summary>Sets the date of the asset </summary>
		/// <param name="date">New date for the asset</param>
		/// <exception cref="com.selrorex.common.metadata.MetadataValueNotAllowedException">
		/// 
		/// </exception>
		public virtual void  setAssetDate(System.String date)
		{
			try
			{
				iv_asset.setAttributeValue(ASSET_DATE, date);
			}
			catch (MetadataSchemaConflictException e)
			{
				// Break Link between error and exception
				throw new LLException("MetadataSchemaConflictException caught while attempting to set asset date", e);
			}
		}
		
		/// <summary>Gets the asset profile name of the asset </summary>
		/// <returns>The asset-profile-name attribute of the asset
		/// </returns>
		public virtual System.String getAssetProfileName()
		{
			return iv_asset.getAttributeValue(ASSET_PROFILE_NAME);
		}
		/// <summary>Gets the asset-profile-name attribute of the asset as an Item </summary>
		/// <returns>The <code>ASSET_PROFILE_NAME</code> attribute as an <code>Item</code> </returns>
		public virtual Item getAssetProfileNameItem()
		{
			return new AttributeItem((Attribute) iv_asset.getAttribute(ASSET_PROFILE_NAME));
		}
		
		/// <summary>Sets the asset profile name of the asset </summary>
		/// <param name="name">New asset profile name
		/// </param>
		/// <exception cref="com.selrorex.common.metadata.MetadataValueNotAllowedException">
		/// 
		/// </exception>
		public virtual void setAssetProfileName(System.String name)
		{
			logger.entering("AssetMetadata", "setAssetProfileName(" + name + ")");
			try
			{
				iv_asset.setAttributeValue(ASSET_PROFILE_NAME, name);
			}
			catch (MetadataSchemaConflictException e)
			{
				throw new LLException("MetadataSchemaConflictException caught while attempting to set asset profile name", e);
			}
			logger.exiting("AssetMetadata", "setAssetProfileName(" + name + ")");
		}
		
		public virtual System.String getAssetProfileReference()
		{
			return iv_asset.getAttributeValue(ASSET_PROFILE_REFERENCE);
		}
		
		public virtual Item getAssetProfileReferenceItem()
		{
			return new AttributeItem((Attribute) iv_asset.getAttribute(ASSET_PROFILE_REFERENCE));
		}
		
		public virtual void setAssetProfileReference(System.String value)
		{
			try
			{
				iv_asset.setAttributeValue(ASSET_PROFILE_REFERENCE, value);
			}
			catch (MetadataSchemaConflictException e)
			{
				throw new LLException("MetadataSchemaConflictException caught while attempting to set asset profile reference", e);
			}
		}
		
		public virtual System.String getLastAppliedTemplateName()
		{
			System.String name = getAssetProfileName();
			// Falls back to a value kept in the metadata's data store when the profile name
			// attribute is null or empty.
			if (Helper.isEmpty(name))
			{
				name = (System.String) iv_metadata.getData(LAST_TEMPLATE_NAME_KEY);
			}
			return name;
		}
		
		/// <summary>Sets the date of the asset to be the current date GMT </summary>
		/// <exception cref="com.selrorex.common.metadata.MetadataValueNotAllowedException">
		/// 
		/// </exception>
		public virtual void setAssetDate()
		{
			java.util.Date now = new java.util.Date();
			// Hack to clone DateFormat object
			java.text.SimpleDateFormat df = (java.text.SimpleDateFormat) (Parse.DATE_FORMAT.MemberwiseClone());
			df.setTimeZone(java.util.TimeZone.getTimeZone("GMT"));
			System.String formattedDate = df.format(now);
			try
			{
				iv_asset.setAttributeValue(ASSET_DATE, formattedDate);
			}
			catch (MetadataSchemaConflictException e)
			{
				// Break Link between error and exception
				throw new LLException("MetadataSchemaConflictException caught while attempting to set asset date", e);
			}
		}
		
		public virtual System.String getAssetDescription()
		{
			return iv_asset.getAttributeValue(ASSET_DESCRIPTION);
		}
		
		public virtual Item getAssetDescriptionItem()
		{
			return new AttributeItem((Attribute) iv_asset.getAttribute(ASSET_DESCRIPTION));
		}
		
			/// <summary>Sets the description of the asset </summary>
			/// <param name="desc">New description for the asset</param>
			/// <exception cref="com.selrorex.common.metadata.MetadataValueNotAllowedException">
			/// 
			/// </exception>
		public virtual void setAssetDescription(System.String desc)
		{
			try
			{
				iv_asset.setAttributeValue(ASSET_DESCRIPTION, desc);
			}
			catch (MetadataSchemaConflictException e)
			{
				// Break Link between error and exception
				throw new LLException("MetadataSchemaConflictException caught while attempting to set asset description", e);
			}
		}
		
			/// <summary>Gets the id of the asset </summary>
			/// <returns>The asset id
			/// </returns>
		public virtual System.String getAssetId()
		{
			return iv_asset.getAttributeValue(ASSET_ID);
		}
		
			/// <summary>Gets the id of the asset </summary>
			/// <returns>The asset id as an Item
			/// </returns>
		public virtual Item getAssetIdItem()
		{
			return new AttributeItem((Attribute) iv_asset.getAttribute(ASSET_ID));
		}
		
			/// <summary>Gets the id of the asset source </summary>
			/// <returns>The assetsource id
			/// </returns>
		public virtual System.String getAssetsourceId()
		{
			return iv_asset.getAttributeValue(ASSETSOURCE_ID);
		}
		
			/// <summary>Gets the name of the asset source </summary>
			/// <returns>The assetsource name
			/// </returns>
		public virtual System.String getAssetsourceName()
		{
			return iv_asset.getAttributeValue(ASSETSOURCE_NAME);
		}
		
			/// <summary>Gets the id of the asset source as an Item </summary>
			/// <returns>The assetsource id
			/// </returns>
		public virtual Item getAssetsourceIdItem()
		{
			return new AttributeItem((Attribute) iv_asset.getAttribute(ASSETSOURCE_ID));
		}
		
			/// <summary>Gets the name of the asset source </summary>
			/// <returns>The assetsource name as an Item
			/// </returns>
		public virtual Item getAssetsourceNameItem()
		{
			return new AttributeItem((Attribute) iv_asset.getAttribute(ASSETSOURCE_NAME));
		}
		
			/// <summary>Sets the id of the asset </summary>
			/// <param name="id">New id for the asset</param>
			/// <exception cref="com.selrorex.common.metadata.MetadataValueNotAllowedException">
			/// 
			/// </exception>
		public virtual void setAssetId(System.String id)
		{
			try
			{
				iv_asset.setAttributeValue(ASSET_ID, id);
			}
			catch (MetadataSchemaConflictException e)
			{
				// Break Link between error and exception
				throw new LLException("MetadataSchemaConflictException caught while attempting to set asset ID", e);
			}
		}
		
			/// <summary>Sets the id of the asset source </summary>
			/// <param name="id">New id for the asset source</param>
			/// <exception cref="com.selrorex.common.metadata.MetadataValueNotAllowedException">
			/// 
			/// </exception>
		public virtual void setAssetsourceId(System.String id)
		{
			try
			{
				iv_asset.setAttributeValue(ASSETSOURCE_ID, id);
			}
			catch (MetadataSchemaConflictException e)
			{
				// Break Link between error and exception
				throw new LLException("MetadataSchemaConflictException caught while attempting to set assetsource ID", e);
			}
		}
		
			/// <summary>Sets the name of the asset source</summary>
			/// <param name="name">New name for the asset source</param>
			/// <exception cref="com.selrorex.common.metadata.MetadataValueNotAllowedException">
			/// 
			/// </exception>
		public virtual void setAssetsourceName(System.String name)
		{
			try
			{
				iv_asset.setAttributeValue(ASSETSOURCE_NAME, name);
			}
			catch (MetadataSchemaConflictException e)
			{
				throw new LLException("MetadataSchemaConflictException caught while attempting to set assetsource Name", e);
			}
		}
		
		public virtual System.String getOverview()
		{
			System.String overview = null;
			Overview overviewArtifact = getOverviewArtifact();
			if (overviewArtifact != null)
			{
				overview = overviewArtifact.getText();
			}
			return overview;
		}
		
		public virtual void  setOverview(System.String text)
		{
			Overview overviewArtifact = getOverviewArtifact();
			if (overviewArtifact != null)
			{
				overviewArtifact.setText(text);
			}
		}
		
		public virtual Overview getOverviewArtifact()
		{
            java.util.Iterator children = getSolution().getChildren().iterator();
            while (children.hasNext())
            {
                Element e = (Element)children.next();
                // Returns a new wrapper around the first overview element on each call. With no
                // overview, null is returned and setOverview does nothing.
                if (Helper.equal(e.getSchemaTypeName(), ASSET_OVERVIEW_SCHEMA_TYPE_NAME))
                {
                    return new Overview(e, this);
                }
            }
            return null;
		}
		public virtual java.util.Vector getClassifiers(System.String name)
		{
			if (name == null)
			{
				return getClassifiers();
			}
			java.util.Vector v = new java.util.Vector();
			java.util.Iterator children = getLLIDescriptorGroup().getChildren().iterator();
			while (children.hasNext())
			{
				Element e = (Element) children.next();
				if (Helper.equal(e.getAttributeValue(ASSET_DESCRIPTOR_NAME_ATTRIBUTE), name))
				{
					v.addElement(new Classifier(e));
				}
			}
			return v;
		}
		
		public virtual java.util.Vector getPredefinedClassifiers()
		{
			java.util.Vector classifiers = new java.util.Vector();
			java.util.Iterator children = getLLIDescriptorGroup().getChildren().iterator();
			while (children.hasNext())
			{
				Element child = (Element) children.next();
				System.String type = child.getSchemaTypeName();
				if (!Helper.equal(type, AssetTemplate.CLASSIFIER_SCHEMA_TYPE_NAME))
				{
					classifiers.addElement(new Classifier(child));
				}
			}
			return classifiers;
		}
		
		public virtual java.util.Vector getUserDefinedClassifiers()
		{
			java.util.Vector classifiers = new java.util.Vector();
			java.util.Iterator children = getLLIDescriptorGroup().getChildren().iterator();
			while (children.hasNext())
			{
				Element child = (Element) children.next();
				System.String type = child.getSchemaTypeName();
				if (Helper.equal(type, AssetTemplate.CLASSIFIER_SCHEMA_TYPE_NAME))
				{
					classifiers.addElement(new Classifier(child));
				}
			}
			return classifiers;
		}
		
		public virtual java.util.Vector getAllClassifiers()
		{
			return getClassifiers();
		}
		
		public virtual java.util.Vector getClassifiers()
		{
			java.util.Vector v = new java.util.Vector();
			java.util.Iterator children = getLLIDescriptorGroup().getChildren().iterator();
			while (children.hasNext())
			{
				Element child = (Element) children.next();
				v.addElement(new Classifier(child));
			}
			return v;
		}
		
		public virtual java.util.Vector getMandatoryClassifiers()
		{
			java.util.Vector v = new java.util.Vector();
			java.util.Iterator children = getLLIDescriptorGroup().getChildren().iterator();
			while (children.hasNext())
			{
				Element child = (Element) children.next();
				if (child.isMandatory())
				{
					v.addElement(new Classifier(child));
				}
			}
			return v;
		}
		
		public virtual java.util.Vector getOptionalClassifiers()
		{
			java.util.Vector v = new java.util.Vector();
			java.util.Iterator children = getLLIDescriptorGroup().getChildren().iterator();
			while (children.hasNext())
			{
				Element child = (Element) children.next();
				if (!child.isMandatory())
				{
					v.addElement(new Classifier(child));
				}
			}
			return v;
		}
		
		public virtual Classifier createClassifier(System.String name)
		{
			Classifier c = null;
			Element child = null;
			
			child = getLLIDescriptorGroup().createChild(ASSET_DESCRIPTOR, name, true, false);
			c = new Classifier(child);
			return c;
		}
		
		public virtual void  removeClassifier(Classifier classifier)
		{
			Element e = classifier.getElement();
			
			getLLIDescriptorGroup().removeChild(e);
		}
		
		public virtual java.util.Vector getClassifierCandidates()
		{
			return getLLIDescriptorGroup().getChildCandidates(false);
		}
		
		public virtual java.util.Vector getAllClassifierCandidates()
		{
			return getLLIDescriptorGroup().getAllChildCandidates(false);
		}
		
		public virtual bool isValidUserDefinedClassifierName(System.String name)
		{
			java.util.Hashtable names = getLLIValidDescriptorNames();
			// A name that is in the predefined table is rejected. Any other name is accepted,
			// including names already used by other user-defined classifiers.
			if (names.containsKey(name))
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Creates a new user-defined classifier with the given name
		/// </summary>
		/// <param name="name">A valid name for a user-defined classifier</param>
		/// <param name="type">The classifier type, or null to leave it unset</param>
		/// <returns>A user-defined classifier with a name of <code>name</code></returns>
		public virtual UserDefinedClassifier createUserDefinedClassifier(System.String name, System.String type)
		{
			UserDefinedClassifier c = null;
			if (!isValidUserDefinedClassifierName(name))
			{
				throw new MetadataSchemaConflictException("Cannot create user-defined classifier with the same name as a predefined classifier ('" + name + "')");
			}
			
			// The element is created with the user-defined schema type. The given name is then
			// stored through setName, which differs from predefined classifiers, where the name
			// picks the schema type.
			Element child = getLLIDescriptorGroup().createChild(ASSET_DESCRIPTOR, AssetTemplate.CLASSIFIER_SCHEMA_TYPE_NAME, true, false);
			c = new UserDefinedClassifier(child, this);
			c.setName(name);
			if (type != null)
			{
				c.setType(type);
			}
			return c;
		}
		
		/// <summary>
		/// Finds a classifier, with the given name, with no value and sets the value.  If no classifier with the given name is found, then
		/// a new classifier is created with the given value.
		/// </summary>
		/// <param name="name">Classifier name</param>
		/// <param name="value">Classifier value</param>
		/// <returns>The classifier selected or created</returns>
		public virtual Classifier setClassifier(System.String name, System.String value)
		{
			Classifier c = null;

			// Check for existing classifiers with null value
			java.util.Vector classifiers = getClassifiers(name);
			java.util.Enumeration eClassifiers = classifiers.elements();
			// Fills the first classifier with this name whose value is null or empty. A new
			// classifier is added only when all of them already hold a value.
			while (eClassifiers.hasMoreElements())
			{
				c = (Classifier) eClassifiers.nextElement();
				if (Helper.isEmpty(c.getValue()))
				{
					
					// Update a classifier with a null value
					c.setValue(value);
					return c;
				}
			}
			// A classifier with a null value was not found - create one and return it
			c = createClassifier(name);
			c.setValue(value);
			return c;
		}
		
		/// <summary>Returns true if asset is valid according to the schema, false otherwise </summary>
		/// <returns>Whether the asset is valid or not
		/// </returns>
		public virtual bool isValid()
		{
			// Every check below runs even after one has failed, because the results are only
			// combined at the end.
			bool v = iv_metadata.isValid();
			
			bool n = isValidAssetName(getAssetName());
			bool versionIsValid = isValidAssetVersion(getAssetVersion());
			bool d = isValidDate(getAssetDate());
			
			bool classifiersIsValid = isClassifiersValid();
			bool artifactsIsValid = isArtifactsValid();
			bool isValidRelatedAsset = isRelatedAssetsValid();
			return v && n && versionIsValid && d && classifiersIsValid && artifactsIsValid && isValidRelatedAsset;
		}
		
		public virtual Artifact getArtifact(ArtifactID id)
		{
			java.util.Vector vArtifacts = getArtifacts();
            java.util.Enumeration e = vArtifacts.elements();
            while (e.hasMoreElements())
            {
                Artifact a = (Artifact)e.nextElement();
                if (Helper.equal(a.getId().getValue(), id.getValue()))
                {
                    return a;
                }
            }
            return null;
		}
		
		public virtual java.util.Vector getArtifacts()
		{
			return getArtifacts(null);
		}
		
		public virtual java.util.Vector getArtifacts(System.String category)
		{
			logger.entering("AssetMetadata", "getArtifacts(String category)");
			// Each call replaces iv_artifacts with a new Vector, so a Vector returned by an
			// earlier call is no longer the one held in the field.
			iv_artifacts = new java.util.Vector();
			java.util.Iterator children = getSolution().getChildren().iterator();
			while (children.hasNext())
			{
				Element child = (Element) children.next();
				// Built before the filter only so its category can be read. A matching child is
				// then rebuilt as an Overview or a plain Artifact according to its schema type.
				Artifact a = new Artifact(child, this);
				if (category == null || Helper.equal(a.getCategory(), category))
				{
					if (Helper.equal(child.getSchemaTypeName(), ASSET_OVERVIEW_SCHEMA_TYPE_NAME))
					{
						a = new Overview(child, this);
					}
					else
					{
						a = new Artifact(child, this);
					}
					iv_artifacts.addElement(a);
				}
			}
			logger.exiting("AssetMetadata", "getArtifacts(String category)");
			return iv_artifacts;
		}
		
		public virtual java.util.Vector getArtifactsByName(System.String name)
		{
			logger.finest("getArtifactsByName - " + name);
			logger.finest("getArtifactsByName, asset xml - " + getXML());
			iv_artifacts = new java.util.Vector();
			java.util.Iterator children = getSolution().getChildren().iterator();
			while (children.hasNext())
			{
				Element child = (Element) children.next();
				logger.finest("found element - " + child);
				Artifact a = new Artifact(child, this);
				logger.finest("new artifact created - " + a);
				if (name == null || Helper.equal(a.getName(), name))
				{
					if (Helper.equal(child.getSchemaTypeName(), ASSET_OVERVIEW_SCHEMA_TYPE_NAME))
					{
						a = new Overview(child, this);
					}
					else
					{
						a = new Artifact(child, this);
					}
					iv_artifacts.addElement(a);
				}
			}
			return iv_artifacts;
		}
		
		public virtual bool isValidArtifactCategory(System.String category)
		{
			ParseInfo parseInfo = getMetadata().getParseInfo();
			Element e = getSolution();
			java.util.Vector childCandidates = e.getChildCandidates(parseInfo.getAddHiddens());
			java.util.Enumeration children = childCandidates.elements();
			while (children.hasMoreElements())
			{
				Candidate candidate = (Candidate) children.nextElement();
				if (Helper.equal(candidate.getSchemaTypeName(), category))
				{
					return true;
				}
			}
			return false;
		}
		
		public virtual java.util.Vector getAllArtifactCandidates()
		{
			return getSolution().getAllChildCandidates(false);
		}
		
		public virtual java.util.Vector getValidArtifactCategories()
		{
			java.util.Vector categories = new java.util.Vector();
			ParseInfo parseInfo = getMetadata().getParseInfo();
			Element e = getSolution();
			java.util.Vector childCandidates = e.getChildCandidates(parseInfo.getAddHiddens());
			java.util.Enumeration children = childCandidates.elements();
			while (children.hasMoreElements())
			{
				Candidate candidate = (Candidate) children.nextElement();
				categories.addElement(candidate.getSchemaTypeName());
			}
			return categories;
		}
		
		public virtual Artifact setArtifact(System.String category, System.String name, Containment containment, System.String reference, System.String versionInfo, ArtifactID id)
		{
			Artifact artifact = null;
			
			// With no id, the first artifact of the category whose status is UNSPECIFIED gets
			// reused before a new one is created. With an id, the artifact that owns that id is
			// reused, but only if its category matches.
			if (id == null)
			{
				// Try to find an existing artifact with a status UNSPECIFIED
				java.util.Vector artifacts = getArtifacts(category);
				java.util.Enumeration eArtifacts = artifacts.elements();
				while (eArtifacts.hasMoreElements())
				{
					Artifact a = (Artifact) eArtifacts.nextElement();
					
					// Reuses the first UNSPECIFIED artifact found and stops looking; any later
					// UNSPECIFIED artifacts stay as they are.
					if (a.getStatus().equals(Status.UNSPECIFIED))
					{
						artifact = a;
						break;
					}
				}
			}
			else
			{
				// Find the artifact using the id
				artifact = getArtifact(id);
				
				// If another artifact of a different type already uses this id, throw an exception
				if (artifact != null && !Helper.equal(artifact.getCategory(), category))
				{
					throw new MetadataSchemaConflictException("The artifact id '" + id + "' is already in use by an artifact of type '" + artifact.getCategory() + "', which differs from the given type '" + category + "'");
				}
			}
			
			// If an existing artifact with a status UNSPECIFIED could not be found, create one
			if (artifact == null)
			{
				artifact = createArtifact(category);
			}
			artifact.setName(name);
			
			// An existing id on a reused artifact is kept. A new id is generated only when the
			// current value is empty.
			if (id == null)
			{
				// Use the artifact's current id if it has one
				ArtifactID myId = artifact.getId();
				if (Helper.isEmpty(myId.getValue()))
				{
					// Otherwise come up with an appropriate id
					id = generateArtifactId(artifact);
					artifact.setId(id);
				}
			}
			else
			{
				// When the caller passes an id, it replaces whatever id the artifact already has,
				// including one on an artifact it just reused.
				artifact.setId(id);
			}
			artifact.setContainment(containment);
			artifact.setReference(reference);
			artifact.setVersionInfo(versionInfo);
			return artifact;
		}
		
		public virtual ArtifactID generateArtifactId(System.String category)
		{
			System.String prefix = ArtifactID.generatePrefix(category);
			java.util.Vector artifacts = getArtifacts(category);
			java.util.Enumeration eArtifacts = artifacts.elements();
			// The counter starts at 1 and moves past the largest integer found among same-prefix
			// ids of this category. Example: existing ids with integers 1 and 3 give 4, and no
			// matching ids give 1. Gaps such as 2 are never reused.
			int max = 1;
			while (eArtifacts.hasMoreElements())
			{
				Artifact a = (Artifact) eArtifacts.nextElement();
				ArtifactID newId = a.getId();
				
				// Ids with another prefix are ignored, so they never raise the counter.
				if ((newId != null) && (Helper.equal(newId.getPrefix(), prefix)))
				{
					int newInt = newId.getInteger();
					if (newInt >= max)
					{
						max = newInt + 1;
					}
				}
			}
			return new ArtifactID(prefix, max);
		}
		
		public virtual ArtifactID generateArtifactId(Artifact artifact)
		{
			System.String category = artifact.getCategory();
			return generateArtifactId(category);
		}
		
		public virtual Artifact createArtifact(System.String category)
		{
			Element child = getSolution().createChild(ASSET_ARTIFACT, category, true, false);
			Artifact a = null;
			if (Helper.equal(category, ASSET_OVERVIEW_SCHEMA_TYPE_NAME))
			{
				a = new Overview(child, this);
			}
			else
			{
				a = new Artifact(child, this);
			}
			a.setCategory(category);
			return a;
		}
		
		public virtual Artifact createGenericArtifact()
		{
			return createArtifact(ASSET_GENERIC_ARTIFACT_SCHEMA_TYPE_NAME);
		}
		
		public virtual void  removeArtifact(Artifact artifact)
		{
			Element child = artifact.getElement();
			getSolution().removeChild(child);
		}
		
		// Get Related Asset(s) by relationship name
		/// <summary>
		/// Gets the related assets with the given relationship name
		/// </summary>
		/// <param name="name">Relationship name, or null for all related assets</param>
		/// <returns>Related Assets whose name attribute equals name</returns>
		public virtual java.util.Vector getRelatedAssets(System.String name)
		{
			// getRelatedAssets all "related-asset" elements of a certain relationship type
			java.util.Vector relatedAssets = new java.util.Vector();
			java.util.Vector children = iv_metadata.getItems(ASSET_RELATED_ASSET_PATH);
			java.util.Enumeration eChildren = children.elements();
			while (eChildren.hasMoreElements())
			{
				Element child = (Element) eChildren.nextElement();
				if (name == null || Helper.equal(child.getAttributeValue(ASSET_RELATED_ASSET_NAME_ATTRIBUTE), name))
				{
					RelatedAsset ra = new RelatedAsset(child);
					relatedAssets.addElement(ra);
				}
			}
			return relatedAssets;
		}
		
		public virtual java.util.Vector getRelatedAssets()
		{
			return getRelatedAssets(null);
		}
		
		// Create an association related asset
		public virtual RelatedAsset createGenericRelatedAsset()
		{
			return createRelatedAsset(ASSOCIATION_RELATIONSHIP_NAME);
		}
		
		// getRelatedAssets "association" relatedAsset(s) from the Metadata object.
		/// <summary>
		/// Gets the related assets of the association type
		/// </summary>
		/// <returns>RelatedAsset[] identified by the schema type name of
		/// ASSOCIATION_RELATIONSHIP_NAME</returns>
		public virtual java.util.Vector getGenericRelatedAssets()
		{
			// getRelatedAssets all "related-asset-type=association" elements
			java.util.Vector relatedAssets = new java.util.Vector();
			java.util.Vector children = iv_metadata.getItems(ASSET_RELATED_ASSET_PATH);
			java.util.Enumeration eChildren = children.elements();
			while (eChildren.hasMoreElements())
			{
				Element child = (Element) eChildren.nextElement();
				if (Helper.equal(child.getSchemaTypeName(), ASSOCIATION_RELATIONSHIP_NAME))
				{
					RelatedAsset ra = new RelatedAsset(child);
					relatedAssets.addElement(ra);
				}
			}
			return relatedAssets;
		}
		
		public virtual RelatedAsset createRelatedAsset(System.String name)
		{
			System.String schemaTypeName = null;
			
			// First, check the list of candidates to find a name match
			java.util.AbstractList candidates = getCandidateRelatedAssets();
			java.util.Iterator eCandidates = candidates.iterator();
			
			Candidate candidate;
			System.String name1;
			System.String type1;
			while (eCandidates.hasNext())
			{
				candidate = (Candidate) eCandidates.next();
				name1 = candidate.getName();
				type1 = candidate.getSchemaTypeName();
				if (Helper.equal(name1, name))
				{
					schemaTypeName = type1;
					break;
				}
				else if (Helper.equal(type1, name))
				{
					schemaTypeName = type1;
					break;
				}
			}
			
			// Make sure that we found a match
			
			if (schemaTypeName == null)
			{
				throw new MetadataSchemaConflictException("Related asset name '" + name + "' is invalid.");
			}
			
			// Unlike classifiers and artifacts, related assets are created directly under the
			// asset element, and createChild is called with different flags here.
			Element child = iv_asset.createChild(ASSET_RELATED_ASSET, schemaTypeName, false, false);
			
			return new RelatedAsset(child);
		}
		
		public virtual java.util.Vector getAllRelatedAssetCandidates()
		{
			java.util.Vector candidates = iv_asset.getAllChildCandidates(false);
			java.util.Enumeration eCandidates = candidates.elements();
			java.util.Vector matchingCandidates = new java.util.Vector();
			while (eCandidates.hasMoreElements())
			{
				Candidate candidate = (Candidate) eCandidates.nextElement();
				if (Helper.equal(candidate.getName(), ASSET_RELATED_ASSET))
				{
					matchingCandidates.addElement(candidate);
				}
			}
			return matchingCandidates;
		}
		
		public virtual java.util.AbstractList getCandidateRelatedAssets()
		{
			java.util.AbstractList matchingCandidates = new java.util.ArrayList();
			ParseInfo parseInfo = iv_metadata.getParseInfo();
			// Hidden candidates are included only when the parse info asks for them.
			// getAllRelatedAssetCandidates and getCandidateRelatedAssetNames always pass false
			// instead.
			java.util.Vector candidates = iv_asset.getChildCandidates(parseInfo.getAddHiddens());
			java.util.Enumeration eCandidates = candidates.elements();
			
			while (eCandidates.hasMoreElements())
			{
				Candidate candidate = (Candidate) eCandidates.nextElement();
				System.String name = candidate.getName();
				if (Helper.equal(name, ASSET_RELATED_ASSET))
				{
					matchingCandidates.add(candidate);
				}
			}
			return matchingCandidates;
		}
		
		public virtual java.util.Vector getCandidateRelatedAssetNames()
		{
			java.util.Vector matchingCandidates = new java.util.Vector();
			java.util.Vector candidates = iv_asset.getChildCandidates(false);
			java.util.Enumeration eCandidates = candidates.elements();
			while (eCandidates.hasMoreElements())
			{
				Candidate candidate = (Candidate) eCandidates.nextElement();
				System.String name = candidate.getName();
				if (Helper.equal(name, ASSET_RELATED_ASSET))
				{
					// The display name comes from the schema's initial value for the name
					// attribute. When that is empty, the schema type name is shown instead.
					System.String displayName = iv_metadata.getInitialAttributeValue(ASSET_RELATED_ASSET_PATH, (System.String) candidate.getSchemaTypeName(), ASSET_RELATED_ASSET_NAME_ATTRIBUTE);
					if (Helper.isEmpty(displayName))
					{
						displayName = ((System.String) candidate.getSchemaTypeName());
					}
					matchingCandidates.addElement(displayName);
				}
			}
			return matchingCandidates;
		}
		
		public virtual void  removeRelatedAsset(RelatedAsset relatedAsset)
		{
			Element child = relatedAsset.getElement();
			iv_asset.removeChild(child);
		}
		
		/// <summary>
		/// Recursively adds optional elements and attributes of the element tree.
		/// </summary>
		public virtual void addOptionals()
		{
			iv_metadata.addOptionals();
		}
		
			/// <summary>
			/// Removes the element tree leaving only the schema type dependent and mandatory elements and attributes.
			/// </summary>
			public virtual void  prune()
		{
			iv_metadata.prune();
		}
		
			/// <summary>
			/// Removes the element tree's optional attributes.
			/// </summary>
			public virtual void  pruneAttributes()
		{
			iv_metadata.pruneAttributes();
		}
		
		/// <summary>Gets value to indicate if optional elements will be included</summary>
		public virtual bool includeOptional()
		{
			return iv_metadata.includeOptional();
		}
		/// <summary>
		/// Sets value to indicate if optional elements will be included
		/// </summary>
		/// <param name="value">Optional Flag</param>
		public virtual void  setIncludeOptional(bool value)
		{
			iv_metadata.setIncludeOptional(value);
		}
		
		/// <summary>Gets the Metadata object maintained by this wrapper. </summary>
		public virtual Metadata getMetadata()
		{
			return iv_metadata;
		}
		
		public virtual void  putData(Element element, System.String key, System.Object data)
		{
			iv_metadata.putData(element, key, data);
		}
		
		public virtual System.Object getData(Element element, System.String key)
		{
			return iv_metadata.getData(element, key);
		}
		
		public virtual void  removeData(Element element, System.String key)
		{
			iv_metadata.removeData(element, key);
		}
		
		// META-DATA TEMPLATE RELATED METHODS
		
		/// <summary>
		/// Sets the composite constraint template for this asset.
		/// </summary>
		/// <param name="assetTemplate">A composite constraint template.</param>
			/// <exception cref="com.selrorex.common.metadata.asset.MetadataTemplateException">Thrown if errors occur while applying <code>assetTemplate</code></exception>
		public virtual void  setTemplate(CompositeConstraintTemplate assetTemplate)
		{
			logger.entering("AssetMetadata", "setTemplate(CompositeConstraintTemplate)");
			try
			{
				
				java.io.Reader sr = assetTemplate.getSchema().getSchemaDoc();
				SchemaInfo schemaInfo = new AssetSchemaInfo(sr);
				
				java.io.StringWriter stringWriter = new java.io.StringWriter();
				assetTemplate.applyTemplateToSchemaInfo(schemaInfo, stringWriter);
				
				System.String applyTemplateErrors = stringWriter.ToString();
				// Any text written by applyTemplateToSchemaInfo counts as an error, and the schema
				// info is only applied to the metadata when nothing was written.
				if (applyTemplateErrors.Length > 0)
				{
					throw new MetadataTemplateException("Errors occurred while applying templates to Metadata:\n" + applyTemplateErrors);
				}
				
				// The new schema is applied before the profile name is set, so a bad template name
				// throws after the schema has already changed.
				iv_metadata.applyNewSchemaInfo(schemaInfo);
				// Update the asset profile name in the metadata
				try
				{
					setAssetProfileName(assetTemplate.getName());
				}
				catch (MetadataValueNotAllowedException)
				{
					throw new MetadataTemplateException("The template name '" + assetTemplate.getName() + "' is not a valid asset profile name");
				}
			}
			catch (java.io.IOException e)
			{
				throw new LLException("IOException caught while parsing schema and templates", e);
			}
			catch (MetadataSchemaConflictException e)
			{
				throw new LLException("MetadataSchemaConflictException caught while applying templates to Metadata", e);
			}
			logger.exiting("AssetMetadata", "setTemplate(CompositeConstraintTemplate)");
		}
		
		/// <summary>Creates a new Asset using the xmlDoc as the real metadata and the schema to parse it </summary>
		/// <param name="xmlDocReader">Real Metadata to parse
		/// </param>
		/// <param name="schemaReader">Reader containing the schema
		/// </param>
		/// <returns>A new Asset Wrapper
		/// </returns>
		/// <exception cref="com.selrorex.common.metadata.MetadataSchemaConflictException">
		/// If there is a conflict between the
		/// Schema and the AssetProfile that prevents it from being parsed
		/// </exception>
		public static AssetMetadata createExisting(java.io.Reader xmlDocReader, java.io.Reader schemaReader)
		{
			logger.entering("AssetMetadata", "createExisting(Reader, Reader)");
			Metadata newMetadata = null;
			try
			{
				// Parsed with no optionals, so optional elements missing from the XML are not
				// added.
				newMetadata = new Metadata(new AssetSchemaInfo(schemaReader), xmlDocReader, ParseInfo.createWithNoOptionals());
			}
			catch (java.io.IOException e)
			{
				throw new LLException("IOException caught while parsing schema, templates or asset XML doc", e);
			}
			logger.exiting("AssetMetadata", "createExisting(Reader, Reader)");
			
			// The constructor already calls sortAll, so this second sort has no further effect on
			// an unchanged tree.
			AssetMetadata newAsset = new AssetMetadata(newMetadata);
			// This shouldn't be necessary, but is a good idea
			newAsset.sortAll();
			return newAsset;
		}
		
		/// <summary>Creates a new AssetMetadata from a schema </summary>
		/// <param name="schemaReader">Reader containing the schema</param>
		/// <returns>An <code>AssetMetadata</code> instance
		/// </returns>
		/// <exception cref="com.selrorex.common.metadata.MetadataSchemaConflictException">
		/// If a conflict exists between schema and template which prevent assets from being created
		/// </exception>
		public static AssetMetadata createNew(java.io.Reader schemaReader)
		{
			logger.entering("AssetMetadata", "createNew(Reader)");
			Metadata newMetadata = null;
			try
			{
				// A null document reader makes Metadata build the tree from the schema alone.
				newMetadata = new Metadata(new AssetSchemaInfo(schemaReader), (java.io.Reader) null, ParseInfo.createWithNoOptionals());
			}
			catch (java.io.IOException e)
			{
				throw new LLException("IOException caught while parsing schema", e);
			}
			logger.exiting("AssetMetadata", "createNew(Reader)");
			return new AssetMetadata(newMetadata);
		}
		
		public static AssetMetadata createExisting(java.io.Reader xmlDocReader, java.io.Reader schemaReader, java.io.Reader[] templateReaders, bool addOptionals)
		{
			return createExisting(xmlDocReader, schemaReader, templateReaders, addOptionals, false);
		}
		
		public static AssetMetadata createExisting(java.io.Reader xmlDocReader, java.io.Reader schemaReader, java.io.Reader[] templateReaders, bool addOptionals, bool addHidden)
		{

			AssetSchema schema = new AssetSchema(schemaReader);

			AssetDefinitionTemplate assetDefTemplate = null;
			java.util.ArrayList individualTemplates = null;
			
			// The first reader is the asset definition template and the rest are individual
			// constraint templates. With a null or empty array, the definition template stays
			// null.
			if (templateReaders != null && templateReaders.Length > 0)
			{
				assetDefTemplate = new AssetDefinitionTemplate(templateReaders[0]);
				individualTemplates = new java.util.ArrayList(templateReaders.Length - 1);
				for (int i = 1; i < templateReaders.Length; i++)
				{
					individualTemplates.add(new IndividualConstraintTemplate(templateReaders[i]));
				}
			}
			else
			{
				individualTemplates = new java.util.ArrayList(0);
			}
			
			CompositeConstraintTemplate constraintTemplate = new CompositeConstraintTemplate(schema, assetDefTemplate, individualTemplates);
			
			return createExisting(xmlDocReader, constraintTemplate, addOptionals, addHidden);
		}
		
		public static AssetMetadata createExisting(java.io.Reader xmlDocReader, CompositeConstraintTemplate constraintTemplate, bool addOptionals)
		{
			return createExisting(xmlDocReader, constraintTemplate, addOptionals, false);
		}
		
		public static AssetMetadata createExisting(java.io.Reader xmlDocReader, CompositeConstraintTemplate constraintTemplate, bool addOptionals, bool addHidden)
		{
			logger.entering("AssetMetadata", "createExisting(Reader, CompositeConstraintTemplate, boolean, boolean)");
			
			Metadata newMetadata = null;
			try
			{
				
				java.io.Reader sr = constraintTemplate.getSchema().getSchemaDoc();
				SchemaInfo schemaInfo = new AssetSchemaInfo(sr);
				
				java.io.StringWriter stringWriter = new java.io.StringWriter();
				constraintTemplate.applyTemplateToSchemaInfo(schemaInfo, stringWriter);
				
				System.String applyTemplateErrors = stringWriter.ToString();
				if (applyTemplateErrors.Length > 0)
				{
					throw new MetadataTemplateException("Errors occurred while applying templates to Metadata:\n" + applyTemplateErrors);
				}
				ParseInfo parseInfo = new ParseInfo();
				parseInfo.setAddHiddens(addHidden);
				parseInfo.setAddOptionals(addOptionals);
				newMetadata = new Metadata(schemaInfo, xmlDocReader, parseInfo);
			}
			catch (java.io.IOException e)
			{
				throw new LLException("IOException caught while parsing schema, templates or asset XML doc", e);
			}
			logger.exiting("AssetMetadata", "createExisting(Reader, CompositeConstraintTemplate, boolean, boolean)");
			
			AssetMetadata newAsset = new AssetMetadata(newMetadata);
			newAsset.sortAll();
			return newAsset;
		}
		
		/// <summary>Creates a new <code>AssetMetadata</code> from a composite constraint template. You must specify whether or not to
		/// includes Optional candidates.
		/// </summary>
		/// <param name="constraintTemplate">The composite constraint template that provides the asset's metadata with its schema and constraints.</param>
		/// <param name="showOptionals">True when optional candidates should be included.</param>
		/// <returns>An <code>AssetMetadata</code> instance using its schema and constraints from the given template.</returns>
		/// <exception cref="com.selrorex.common.metadata.MetadataSchemaConflictException">If a conflict exists in the schema or
		/// the templates which is able to prevent asset creation.</exception>
		public static AssetMetadata createNew(CompositeConstraintTemplate constraintTemplate, bool showOptionals)
		{
			return createNew(constraintTemplate, showOptionals, false);
		}
		
		/// <summary>Creates an asset for a given schema with all classifiers, artifacts and related assets removed </summary>
		/// <param name="constraintTemplate">Combines the schema and a list of templates
		/// </param>
		/// <returns>An empty <code>AssetMetadata</code> instance
		/// </returns>
		/// <exception cref="com.selrorex.common.metadata.MetadataSchemaConflictException">
		/// </exception>
		public static AssetMetadata createEmpty(CompositeConstraintTemplate constraintTemplate)
		{
			// Starts from a new asset without optional or hidden candidates, then strips
			// classifiers, artifacts and related assets. The profile name and other root
			// attributes set by createNew stay in place.
			AssetMetadata newAsset = createNew(constraintTemplate, false, false);

			// Remove all classifiers
			java.util.Vector classifiers = newAsset.getClassifiers();
			java.util.Enumeration eClassifiers = classifiers.elements();
			while (eClassifiers.hasMoreElements())
			{
				Classifier c = (Classifier) eClassifiers.nextElement();
				newAsset.removeClassifier(c);
			}
			
			// Remove all artifacts
			java.util.Vector artifacts = newAsset.getArtifacts();
			eClassifiers = artifacts.elements();
			while (eClassifiers.hasMoreElements())
			{
				Artifact a = (Artifact) eClassifiers.nextElement();
				newAsset.removeArtifact(a);
			}
			
			// Remove all related assets
			java.util.Vector relatedAssets = newAsset.getRelatedAssets();
			eClassifiers = relatedAssets.elements();
			while (eClassifiers.hasMoreElements())
			{
				RelatedAsset ra = (RelatedAsset) eClassifiers.nextElement();
				newAsset.removeRelatedAsset(ra);
			}
			
			return newAsset;
		}
		
		/// <summary>Similar to above method, with additional capability to include all hidden candidates. </summary>
		/// <param name="constraintTemplate">Combines the schema and a list of templates</param>
		/// <param name="showOptionals">Used to show all or no optional candidates</param>
		/// <param name="showHidden">Used to show all or no hidden candidates</param>
		/// <returns>A new <code>AssetMetadata</code> instance</returns>
		/// <exception cref="com.selrorex.common.metadata.MetadataSchemaConflictException">
		/// 
		/// </exception>
		public static AssetMetadata createNew(CompositeConstraintTemplate constraintTemplate, bool showOptionals, bool showHidden)
		{
			logger.entering("AssetMetadata", "createNew(CompositeConstraintTemplate, boolean, boolean)");
			Metadata newMetadata = null;
			try
			{
				
				java.io.Reader sr = constraintTemplate.getSchema().getSchemaDoc();
				SchemaInfo schemaInfo = new AssetSchemaInfo(sr);
				
				java.io.StringWriter stringWriter = new java.io.StringWriter();
				constraintTemplate.applyTemplateToSchemaInfo(schemaInfo, stringWriter);
				
				System.String applyTemplateErrors = stringWriter.ToString();
				if (applyTemplateErrors.Length > 0)
				{
					throw new MetadataTemplateException("Errors occurred while applying templates to Metadata:\n" + applyTemplateErrors);
				}
				
				ParseInfo parseInfo = new ParseInfo();
				parseInfo.setAddHiddens(showHidden);
				parseInfo.setAddOptionals(showOptionals);
				newMetadata = new Metadata(schemaInfo, (java.io.Reader) null, parseInfo);
			}
			catch (java.io.IOException e)
			{
				throw new LLException("IOException caught while parsing schema or templates", e);
			}
			AssetMetadata assetMetadata = new AssetMetadata(newMetadata);
			System.String profileName = constraintTemplate.getName();
			// The profile name is set only when the template has a name, so an unnamed template
			// leaves the attribute untouched.
			if (!Helper.isEmpty(profileName))
			{
				try
				{
					assetMetadata.setAssetProfileName(constraintTemplate.getName());
				}
				catch (MetadataValueNotAllowedException)
				{
					throw new MetadataTemplateException("The template name '" + constraintTemplate.getName() + "' is not a valid asset profile name");
				}
			}
			logger.exiting("AssetMetadata", "createNew(CompositeConstraintTemplate, boolean)");
			return assetMetadata;
		}
		
		public static AssetMetadata createNew(java.io.Reader schema, java.io.Reader[] templates, bool showOptionals)
		{
			return createNew(schema, templates, showOptionals, false);
		}
		
		public static AssetMetadata createNew(java.io.Reader schemaReader, java.io.Reader[] templateReaders, bool showOptionals, bool showHidden)
		{
			logger.entering("AssetMetadata", "createNew(Reader schema, Reader[] templates, boolean showOptionals, boolean showHidden)");
			AssetSchema schema = new AssetSchema(schemaReader);
			// Unlike the createExisting overload, this one needs at least one template reader;
			// templateReaders[0] is read with no length check.
			AssetDefinitionTemplate assetDefTemplate = new AssetDefinitionTemplate(templateReaders[0]);
            java.util.ArrayList individualTemplates = new java.util.ArrayList(templateReaders.Length - 1);
			for (int i = 1; i < templateReaders.Length; i++)
			{
				individualTemplates.add(new IndividualConstraintTemplate(templateReaders[i]));
			}
			CompositeConstraintTemplate constraintTemplate = new CompositeConstraintTemplate(schema, assetDefTemplate, individualTemplates);
			AssetMetadata assetMetadata = createNew(constraintTemplate, showOptionals, showHidden);
			logger.exiting("AssetMetadata", "createNew(Reader schema, Reader[] templates, boolean showOptionals)");
			return assetMetadata;
		}
		
		/// <summary>Returns the complete xml representation of this Asset </summary>
		/// <returns>This Asset as xml
		/// </returns>
        public override System.String ToString()
        {
            return getXML();
        }

        public virtual System.String getXML()
        {
            return iv_metadata.toXml();
        }
		
		
		// ---------------------------------------------------------------
		// Validation
		// ---------------------------------------------------------------
		
		/// <summary>Returns true if the classifiers are valid, else false </summary>
		/// <returns>true if the classifiers are correct; false if incorrect
		/// </returns>
		public virtual bool isClassifiersValid()
		{
			bool b = true;
			b = getLLIDescriptorGroup().isValid();
			return b;
		}
		
		/// <summary>Returns true if the artifacts are valid, else false </summary>
		/// <returns>True if the artifacts are correct; false if incorrect
		/// </returns>
		public virtual bool isArtifactsValid()
		{
			bool b = true;
			java.util.Enumeration artifacts = getArtifacts().elements();
			// Stops at the first failure. Only VALID artifacts have their names checked, while
			// UNSPECIFIED artifacts pass.
			while (b && artifacts.hasMoreElements())
			{
				Artifact a = (Artifact) artifacts.nextElement();
				Status s = a.getStatus();
				if (s.equals(Status.INVALID))
				{
					b = false;
				}
				else if (s.equals(Status.VALID))
				{
					System.String name = a.getName();
					if (name == null || AssetMetadata.isValidArtifactName(name) == false)
					{
						b = false;
					}
				}
			}
			return b;
		}
		
		/// <summary>Returns true if the related assets are valid, else false </summary>
		/// <returns>True if the related assets are correct; false if incorrect
		/// </returns>
		public virtual bool isRelatedAssetsValid()
		{
			bool b = true;
			java.util.Enumeration associations = getRelatedAssets().elements();
			// Same rule as for artifacts: only VALID related assets have their name and version
			// checked, and the version is checked only if the name passed.
			while (b && associations.hasMoreElements())
			{
				RelatedAsset ra = (RelatedAsset) associations.nextElement();
				Status s = ra.getStatus();
				if (s.equals(Status.INVALID))
				{
					b = false;
				}
				else if (s.equals(Status.VALID))
				{
					System.String name = ra.getAssetName();
					if (name == null || AssetMetadata.isValidRelatedAssetName(name) == false)
					{
						b = false;
					}
					if (b)
					{
						System.String version = ra.getAssetVersion();
						if (version == null || AssetMetadata.isValidRelatedAssetVersion(version) == false)
						{
							b = false;
						}
					}
				}
			}
			return b;
		}
		
		/// <summary>
		/// The version, artifact name and related asset name checks below all use this same
		/// invalid-character rule, and none of them check the MAX_LENGTH limits.
		/// </summary>
		public static bool isValidAssetName(System.String name)
		{
			if (Helper.isValidString(name, CommonConstants.INVALID_CHARS) == true)
			{
				return true;
			}
			return false;
		}
		
		public static bool isValidDate(System.String date)
		{
			return Parse.isValidDate(date);
		}
		
		public static bool isValidAssetVersion(System.String version)
		{
			return isValidAssetName(version);
		}
		
		public static bool isValidArtifactName(System.String name)
		{
			return isValidAssetName(name);
		}
		
		public static bool isValidRelatedAssetName(System.String name)
		{
			return isValidAssetName(name);
		}
		
		public static bool isValidRelatedAssetVersion(System.String version)
		{
			return isValidAssetName(version);
		}
		
		// Handles the Artifact validation section
		public virtual System.String validateArtifacts()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			java.util.Enumeration artifacts = getArtifacts().elements();
			// One-based index used in the messages. It counts every artifact in the solution, the
			// overview included, not only artifacts of one category.
			int j = 1;
			while (artifacts.hasMoreElements())
			{
				Artifact a = (Artifact) artifacts.nextElement();
				Element e = a.getElement();
				System.String path = e.getFullPathName();
				System.String s = a.getName();
				if (s == null || AssetMetadata.isValidArtifactName(s) == false)
				{
					sb.Append("Invalid characters in attribute '" + path + "[" + j + "]/@" + "name" + "' [" + s + "] must not contain: [" + CommonConstants.INVALID_CHARS_STRING + "]\n");
				}
				if (Helper.equal(e.getSchemaTypeName(), ASSET_OVERVIEW_SCHEMA_TYPE_NAME))
				{
					// This cast holds because getArtifacts builds an Overview for every child
					// whose schema type is the overview type.
					Overview o = (Overview) a;
					System.String text = o.getText();
					if (text == null)
					{
						sb.Append("Overview artifact has missing text\n");
					}
					if (!Helper.equal(o.getContainment(), Containment.BY_VALUE))
					{
						sb.Append("Overview artifact type attribute is not '" + Containment.BY_VALUE + "'\n");
					}
				}
				j++;
			}
			return sb.ToString();
		}
		
		// Do the validate section here, and call the artifacts validate
		// We want to check each section individually (classifiers, artifacts)
		public virtual System.String validate()
		{
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			Element asset = getAsset();
			System.String assetPath = "/asset";
			if (asset == null)
			{
				result.Append("Missing required element '" + assetPath + "'\n");
				return result.ToString();
			}
			result.Append(validateTree(asset, assetPath));
			result.Append(validateArtifacts());
			// An empty result becomes null, so callers can treat null as the sign that no errors
			// were found.
			System.String resultString = result.ToString();
			// Shortcut, in case we got fooled with empty strings
			if (resultString != null && result.Length == 0)
			{
				resultString = null;
			}
			return resultString;
		}
		
		public virtual void  setIsDirty(bool isDirty)
		{
			iv_metadata.setIsDirty(isDirty);
		}
		
		public virtual bool getIsDirty()
		{
			return iv_metadata.isDirty();
		}
		
		public virtual bool isDirty()
		{
			return getIsDirty();
		}
		
		/// <summary>Reads the metadata namespace and asset attributes from an asset XML document named
		/// by the InputSource.  The asset attributes are name, date and version.  Returns an
		/// AssetAttributes object, with the uri and attributes.
		/// </summary>
		
		public static AssetAttributes getAssetAttributes(java.io.Reader assetXMLReader)
		{
			// Reads only the root element. RootElementFilter throws StopAtRootElementException
			// once the root has been seen, so the useful work happens in that catch block and the
			// rest of the document is never parsed.
			AssetAttributes intermediateObj = new AssetAttributes();
			RootElementFilter XmlNamespaceReader = null;
			try
			{
				org.xml.sax.XMLReader UnderlyingXmlReader = org.xml.sax.helpers.XMLReaderFactory.createXMLReader("org.apache.xerces.parsers.SAXParser");
				// External general and parameter entities are switched off, so parsing the root
				// element never pulls in outside content. These features must be set before parse
				// is called.
				UnderlyingXmlReader.setFeature("http://xml.org/sax/features/external-general-entities", false);
				UnderlyingXmlReader.setFeature("http://xml.org/sax/features/external-parameter-entities", false);
				XmlNamespaceReader = new RootElementFilter(UnderlyingXmlReader);
				// Parse the file; written like this so we can throw
				// exception to stop parsing once the root element has been
				// parsed
				XmlNamespaceReader.parse(new org.xml.sax.InputSource(assetXMLReader));
			}
			catch (java.io.IOException e)
			{
				throw new LLException("IOException caught while parsing asset XML: " + e.getMessage(), e);
			}
			catch (StopAtRootElementException)
			{
				// Asset Tags explicitly passed in are sent unaltered to tools.
				org.xml.sax.Attributes RootAttributes = XmlNamespaceReader.getAtts();
				System.String SchemaLocation = "";
				int NumAttrs, i;
				if (RootAttributes != null)
				{
					NumAttrs = RootAttributes.getLength();
					for (i = 0; i < NumAttrs; i++)
					{
						System.String AttName = RootAttributes.getQName(i);
						System.String AttValue = RootAttributes.getValue(i);
						if (Helper.equal(AttName, AssetMetadata.ASSET_NAME))
						{
							intermediateObj.setName(AttValue);
						}
						else if (Helper.equal(AttName, AssetMetadata.ASSET_VERSION))
						{
							intermediateObj.setVersion(AttValue);
						}
						else if (Helper.equal(AttName, AssetMetadata.ASSET_DATE))
						{
							intermediateObj.setDate(AttValue);
						}
						else if (Helper.equal(AttName, AssetMetadata.ASSET_ID))
						{
							intermediateObj.setId(AttValue);
						}
						else if (Helper.equal(AttName, AssetMetadata.ASSET_PROFILE_NAME))
						{
							intermediateObj.setProfileName(AttValue);
						}
						else if (Helper.equal(AttName, AssetMetadata.ASSET_PROFILE_REFERENCE))
						{
							intermediateObj.setProfileReference(AttValue);
						}
						else if (Helper.equal(AttName, AssetMetadata.ASSET_DESCRIPTION))
						{
							intermediateObj.setDescription(AttValue);
						}
						else if (Helper.equal(AttName, AssetMetadata.ASSETSOURCE_ID))
						{
							intermediateObj.setAssetSourceId(AttValue);
						}
						else if (Helper.equal(AttName, "xsi:noNamespaceSchemaLocation"))
						{
							// Matched by its qualified name, so the attribute is only recognised
							// when the document uses the xsi prefix for it.
							SchemaLocation = AttValue;
							intermediateObj.setXsiNamespaceURI(RootAttributes.getURI(i));
						}
					}
				}
				// Uses the xmlns listing first, followed by the schema name
				System.String AssetNamespaceURI = XmlNamespaceReader.getURI();
				if (AssetNamespaceURI == null || (AssetNamespaceURI.Length == 0))
				{
					AssetNamespaceURI = SchemaLocation;
				}
				
				intermediateObj.setNamespaceURI(AssetNamespaceURI);
			}
			catch (org.xml.sax.SAXException se)
			{
				throw new LLException("SAXException caught while parsing asset XML: " + se.getMessage(), se);
			}
			return intermediateObj;
		}
		
		/// <summary>Recursively parses the element tree looking for inconsistencies </summary>
		/// <param name="e">The root node of the subtree to be parsed
		/// </param>
		/// <param name="ePath">Concatenated Path to the element in question
		/// </param>
		/// <returns> a concatenated string listing all errors found
		/// </returns>
		public virtual System.String validateTree(Element e, System.String ePath)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			
			System.String schemaTypeName = e.getSchemaTypeName();
			
			// See if element has complete data
			if (e.getStatus() == Status.UNSPECIFIED)
			{
				// Incomplete elements are reported but still descended into, so their children may
				// add further errors of their own.
				sb.Append("Incomplete data for element '" + e.getName() + "' '" + ePath + (schemaTypeName != null?"[@xsi:type=\"" + schemaTypeName + "\"]":"") + "'\n");
			}
			
			// Validate attributes
			java.util.Enumeration avCandidates = e.getElementInfo().getAllAttributeInfo().elements();
			while (avCandidates.hasMoreElements())
			{
				AttributeInfo ava = (AttributeInfo) avCandidates.nextElement();
				Attribute a = (Attribute) e.getAttribute(ava.getName(), ava.getNamespace());
				// Attribute is missing
				if (a == null)
				{
					if (ava.isMandatory())
					{
						sb.Append("Missing required attribute '" + ava.getQName() + "' '" + ePath + "[@" + ava.getQName() + "]" + (schemaTypeName != null?"[@xsi:type=\"" + schemaTypeName + "\"]":"") + "'\n");
					}
				}
				else if (a.isValid() == false) // if not valid, try to pinpoint the error
				{
					if (a.isEmpty())
					{
						if (ava.isMandatory())
						{
							sb.Append("Missing value for attribute '" + ava.getQName() + "' '" + ePath + "[@" + ava.getQName() + "]" + (schemaTypeName != null?"[@xsi:type=\"" + schemaTypeName + "\"]":"") + "'\n");
						}
					}
					else
					{
						// set error prefix
						sb.Append("Invalid value for attribute '" + ava.getQName() + "' '" + ePath + "[@" + ava.getQName() + "=\"" + a.getValue() + "\"]");
						
						// add error suffix
						if (!Helper.equal(ava.getQName(), "xsi:type") && schemaTypeName != null)
						{
							sb.Append("[@xsi:type=\"" + schemaTypeName + "\"]");
						}
						sb.Append("'\n");
					}
				}
			}
			
			// Do another run through the possible children of the element associated with the current asset
			// candidates
			ElementInfo ei = e.getElementInfo();
			java.util.Vector candidates = ei.getChildCandidates();
			avCandidates = candidates.elements();
			while (avCandidates.hasMoreElements())
			{
				Candidate c = (Candidate) avCandidates.nextElement();
				if (c.isMandatory())
				{
					Element child = e.getChild(c.getName(), c.getSchemaTypeName());
					// Child not in element/asset being queried for valid bit
					if (child == null)
					{
						// Reassigns schemaTypeName, so the message suffix uses the candidate's
						// type from here on. The attribute checks above this loop have already
						// run, so they still used the element's own type.
						schemaTypeName = c.getSchemaTypeName();
						sb.Append("Missing required element '" + ePath + "/" + c.getName() + (schemaTypeName != null?"[@xsi:type=\"" + schemaTypeName + "\"]":"") + "'\n");
					}
				}
			}
			
			// Recursively traverse the tree via an Iterator over each Element's children
			java.util.Iterator i = e.getChildren().iterator();
			// Counts the position of each child among consecutive siblings with the same name,
			// giving one-based XPath-style indexes. Example: children a, a, b give paths a[1],
			// a[2], b[1]. The count restarts whenever the name changes, so a, b, a gives a[1],
			// b[1], a[1].
			int lastCount = 1;
			Element lastElement = null;
			while (i.hasNext())
			{
				Element child = (Element) i.next();
				if (lastElement != null)
				{
					if (Helper.equal(child.getName(), lastElement.getName()))
					{
						lastCount++;
					}
					else
					{
						lastCount = 1;
					}
				}
				lastElement = child;
				sb.Append(validateTree(child, ePath + "/" + child.getName() + "[" + lastCount + "]"));
			}
			return sb.ToString();
		}
		
		public virtual void  sortClassifiers()
		{
			// The group or solution may be missing, so sorting is skipped when it is null.
			// sortRelatedAssets sorts all children of the asset element, not only related assets.
			Element e = getLLIDescriptorGroup();
			if (e != null)
			{
				e.sortChildren();
			}
		}

		public virtual void  sortArtifacts()
		{
			Element e = getSolution();
			if (e != null)
			{
				e.sortChildren();
			}
		}
		
		public virtual void  sortRelatedAssets()
		{
			Element e = getAsset();
			if (e != null)
			{
				e.sortChildren();
			}
		}
		
		public virtual void  sortAll()
		{
			// Constructing an instance sorts its children, so the order in which the document
			// listed them is not kept.
			sortClassifiers();
			sortArtifacts();
			sortRelatedAssets();
		}
	}
}
