/*
 * Records one change to an asset: which asset, which user, the kind of change, an optional note, a
 * time, and for updates an XML delta of what differs. The delta is built in one of two ways.
 * generateDelta can build it from two AssetMetadata snapshots by filling a Metadata tree shaped by
 * the embedded schema. Otherwise a delta string is passed in, and getMetadata parses it lazily
 * into that same tree. The getChanged*Text methods walk the tree's four sections and print each
 * Add, Remove or Change child as readable lines, and getChangeText joins them or falls back to a
 * one-line create or delete message. iv_metadata is a cache that is not serialized, so only
 * iv_delta has to survive transport for the tree to be rebuilt.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.io;
using java.util;
using System.Xml.Serialization;
using com.selrorex.common;
using com.selrorex.common.metadata;
using com.selrorex.common.metadata.asset;

namespace com.selrorex.external.assetsource
{
	
	/// <summary>
	/// Serializable value object; the public iv_ fields hold its state and the public getters and
	/// setters below access them.
	/// </summary>
	[Serializable, JavaInterfaces("1;java/io/Serializable;")]
	public class AssetChange:Serializable
	{
		[JavaFlags(25)]
		public static String COPYRIGHT = "Licensed Materials - Property of Sample Vendor Inc.";
		private const long serialVersionUID = - 3339436474307926324L;
		public String iv_assetId;
		public String iv_userId;
		public String iv_type;
		public String iv_note;
		/// <summary>
		/// Milliseconds taken from Date.getTime(), with -1 meaning no time was given; constructors,
		/// InitBlock and setTime all use that sentinel.
		/// </summary>
		public long iv_time;
		/// <summary>
		/// XML text of the delta tree. The first constructor keeps it only when the type is UPDATE,
		/// and generateDelta always overwrites it.
		/// </summary>
		public String iv_delta;
		/// <summary>
		/// Cached parse of iv_delta, excluded from both serialization and XML serialization; after
		/// either kind of round trip it is null until getMetadata rebuilds it from iv_delta.
		/// </summary>
		[NonSerialized]
		[JavaFlags(132)]
		[XmlIgnoreAttribute]
		public Metadata iv_metadata;
		
		/// <summary>
		/// Maps attribute element names such as AssetVersion to display labels such as "Asset
		/// Version"; built on first use by getTranslateMap unless setTranslate supplies one.
		/// </summary>
		public HashMap iv_translate;
		/// <summary>
		/// Values for iv_type; the first constructor checks for UPDATE, and getChangeText checks
		/// for DELETE and CREATE.
		/// </summary>
		public static String UPDATE = "Update";
		public static String DELETE = "Delete";
		public static String CREATE = "Create";
		public static String COMPLETE = "Complete";
		public static String UNKNOWN_NAME = "UNKNOWN";
		public static String UNKNOWN_VERSION = "1.0";
		[JavaFlags(12)]
		public static String XML_HEADER = "<?xml version=\"1.0\" standalone=\"yes\"?>";
		[JavaFlags(12)]
		public static String ASSET_CHANGE = "AssetChange";
		[JavaFlags(12)]
		public static String ASSET_CHANGE_OPEN_TAG = "<AssetChange>";
		[JavaFlags(12)]
		public static String ASSET_CHANGE_CLOSE_TAG = "</AssetChange>";
		[JavaFlags(12)]
		public static String ASSET_ATTRIBUTES = "AssetAttributes";
		[JavaFlags(12)]
		public static String ASSET_ATTRIBUTES_OPEN_TAG = "<AssetAttributes>";
		[JavaFlags(12)]
		public static String ASSET_ATTRIBUTES_CLOSE_TAG = "</AssetAttributes>";
		[JavaFlags(12)]
		public static String CLASSIFIERS = "AssetClassifiers";
		[JavaFlags(12)]
		public static String CLASSIFIERS_OPEN_TAG = "<AssetClassifiers>";
		[JavaFlags(12)]
		public static String CLASSIFIERS_CLOSE_TAG = "</AssetClassifiers>";
		[JavaFlags(12)]
		public static String ARTIFACTS = "AssetArtifacts";
		[JavaFlags(12)]
		public static String ARTIFACTS_OPEN_TAG = "<AssetArtifacts>";
		[JavaFlags(12)]
		public static String ARTIFACTS_CLOSE_TAG = "</AssetArtifacts>";
		[JavaFlags(12)]
		public static String RELATED_ASSETS = "AssetRelatedAssets";
		[JavaFlags(12)]
		public static String RELATED_ASSETS_OPEN_TAG = "<AssetRelatedAssets>";
		[JavaFlags(12)]
		public static String RELATED_ASSETS_CLOSE_TAG = "</AssetRelatedAssets>";
		/// <summary>
		/// Dotted paths passed to Metadata.getElement to reach each section of the delta tree; for
		/// example, ASSET_ATTRIBUTES_PATH works out to "AssetRelatedAssets.AssetAttributes".
		/// </summary>
		[JavaFlags(12)]
		public static String ASSET_ATTRIBUTES_PATH = RELATED_ASSETS + "." + ASSET_ATTRIBUTES;
		[JavaFlags(12)]
		public static String CLASSIFIERS_PATH = RELATED_ASSETS + "." + CLASSIFIERS;
		[JavaFlags(12)]
		public static String ARTIFACTS_PATH = RELATED_ASSETS + "." + ARTIFACTS;
		[JavaFlags(12)]
		public static String RELATED_ASSETS_PATH = RELATED_ASSETS + "." + RELATED_ASSETS;
		/// <summary>
		/// Element and attribute names written by generateDelta and diffAttribute and read back by
		/// the text methods; they must match the names inside ASSET_CHANGE_SCHEMA.
		/// </summary>
		[JavaFlags(12)]
		public static String REMOVE_ATTRIBUTE = "RemoveAttribute";
		[JavaFlags(12)]
		public static String ADD_ATTRIBUTE = "AddAttribute";
		[JavaFlags(12)]
		public static String CHANGE_ATTRIBUTE = "ChangeAttribute";
		[JavaFlags(12)]
		public static String ATTRIBUTE_NAME = "AttributeName";
		[JavaFlags(12)]
		public static String ATTRIBUTE_OLD_VALUE = "OldAttributeValue";
		[JavaFlags(12)]
		public static String ATTRIBUTE_NEW_VALUE = "NewAttributeValue";
		[JavaFlags(12)]
		public static String ATTRIBUTE_VALUE = "AttributeValue";
		[JavaFlags(12)]
		public static String REMOVE_CLASSIFIER = "RemoveClassifier";
		[JavaFlags(12)]
		public static String ADD_CLASSIFIER = "AddClassifier";
		[JavaFlags(12)]
		public static String CLASSIFIER_NAME = "ClassifierName";
		[JavaFlags(12)]
		public static String CLASSIFIER_VALUE = "ClassifierValue";
		[JavaFlags(12)]
		public static String REMOVE_ARTIFACT = "RemoveArtifact";
		[JavaFlags(12)]
		public static String ADD_ARTIFACT = "AddArtifact";
		[JavaFlags(12)]
		public static String ARTIFACT_CATEGORY = "ArtifactCategory";
		[JavaFlags(12)]
		public static String ARTIFACT_NAME = "ArtifactName";
		[JavaFlags(12)]
		public static String ARTIFACT_TYPE = "ArtifactType";
		[JavaFlags(12)]
		public static String ARTIFACT_REFERENCE = "ArtifactReference";
		[JavaFlags(12)]
		public static String ARTIFACT_ID = "ArtifactId";
		[JavaFlags(12)]
		public static String ARTIFACT_VERSION_INFO = "ArtifactVersionInfo";
		[JavaFlags(12)]
		public static String REMOVE_RELATED_ASSET = "RemoveAsset";
		[JavaFlags(12)]
		public static String ADD_RELATED_ASSET = "AddAsset";
		[JavaFlags(12)]
		public static String RELATED_ASSET_NAME = "RelatedAssetName";
		[JavaFlags(12)]
		public static String RELATED_ASSET_RELATIONSHIP_TYPE = "RelatedAssetRelationshipType";
		[JavaFlags(12)]
		public static String RELATED_ASSET_ASSET_NAME = "RelatedAssetAssetName";
		[JavaFlags(12)]
		public static String RELATED_ASSET_ASSET_VERSION = "RelatedAssetAssetVersion";
		[JavaFlags(12)]
		public static String RELATED_ASSET_ID = "RelatedAssetId";
		[JavaFlags(12)]
		public static String PAD = "                                   ";
		[JavaFlags(12)]
		public static String ASSET_NAME = "AssetName";
		[JavaFlags(12)]
		public static String ASSET_VERSION = "AssetVersion";
		[JavaFlags(12)]
		public static String ASSET_DESCRIPTION = "AssetDescription";
		[JavaFlags(12)]
		public static String ASSET_TEMPLATE = "AssetTemplate";
		[JavaFlags(12)]
		public static String ASSET_ID = "AssetId";
		[JavaFlags(12)]
		public static String ASSETSOURCE_ID = "AssetsourceId";
		
		/// <summary>
		/// Display labels that getTranslateMap pairs with the matching element names for the
		/// attributes text.
		/// </summary>
		public static String ASSET_NAME_TEXT = "Asset Name";
		public static String ASSET_VERSION_TEXT = "Asset Version";
		public static String ASSET_DESCRIPTION_TEXT = "Asset Description";
		
		public static String ASSET_TEMPLATE_TEXT = "Asset Template";
		public static String ASSET_ID_TEXT = "Asset Id";
		
		public static String ASSETSOURCE_ID_TEXT = "Assetsource Id";
		/// <summary>
		/// Schema for the delta tree: an attributes section with Remove, Add and Change entries,
		/// and classifier, artifact and related-asset sections with Remove and Add entries, each
		/// listing the attributes it carries. It is parsed anew each time generateDelta or
		/// getMetadata builds a tree.
		/// </summary>
		[JavaFlags(12)]
		public static String ASSET_CHANGE_SCHEMA = "<MetadataSchema>\n<Element Name=\"RelatedAssets\">\n<Element Name=\"AssetAttributes\">\n<Element Name=\"RemoveAttribute\">\n<Element Name=\"AttributeName\"/>\n<Element Name=\"AttributeValue\"/>\n</Element>\n<Element Name=\"AddAttribute\">\n<Element Name=\"AttributeName\"/>\n<Element Name=\"AttributeValue\"/>\n</Element>\n<Element Name=\"ChangeAttribute\">\n<Element Name=\"AttributeName\"/>\n<Element Name=\"OldAttributeValue\"/>\n<Element Name=\"NewAttributeValue\"/>\n</Element>\n</Element>\n<Element Name=\"AssetClassifiers\">\n<Element Name=\"RemoveClassifier\">\n<Element Name=\"ClassifierName\"/>\n<Element Name=\"ClassifierValue\"/>\n</Element>\n<Element Name=\"AddClassifier\">\n<Element Name=\"ClassifierName\"/>\n<Element Name=\"ClassifierValue\"/>\n</Element>\n</Element>\n<Element Name=\"AssetArtifacts\">\n<Element Name=\"RemoveArtifact\">\n<Element Name=\"ArtifactCategory\"/>\n<Element Name=\"ArtifactType\"/>\n<Element Name=\"ArtifactName\"/>\n<Element Name=\"ArtifactId\"/>\n<Element Name=\"ArtifactReference\"/>\n<Element Name=\"ArtifactVersionInfo\"/>\n</Element>\n<Element Name=\"AddArtifact\">\n<Element Name=\"ArtifactCategory\"/>\n<Element Name=\"ArtifactType\"/>\n<Element Name=\"ArtifactName\"/>\n<Element Name=\"ArtifactId\"/>\n<Element Name=\"ArtifactReference\"/>\n<Element Name=\"ArtifactVersionInfo\"/>\n</Element>\n</Element>\n<Element Name=\"AssetRelatedAssets\">\n<Element Name=\"RemoveAsset\">\n<Element Name=\"RelatedAssetName\"/>\n<Element Name=\"RelatedAssetAssetName\"/>\n<Element Name=\"RelatedAssetAssetVersion\"/>\n<Element Name=\"RelatedAssetRelationshipType\"/>\n<Element Name=\"RelatedAssetId\"/>\n</Element>\n<Element Name=\"AddAsset\">\n<Element Name=\"RelatedAssetName\"/>\n<Element Name=\"RelatedAssetAssetName\"/>\n<Element Name=\"RelatedAssetAssetVersion\"/>\n<Element Name=\"RelatedAssetRelationshipType\"/>\n<Element Name=\"RelatedAssetId\"/>\n</Element>\n</Element>\n</Element>\n</MetadataSchema>\n";
		
		public virtual String getAssetId()
		{
			return iv_assetId;
		}
		
		public virtual String getUserId()
		{
			return iv_userId;
		}
		
		public virtual String getType()
		{
			return iv_type;
		}
		
		public virtual String getNote()
		{
			return iv_note;
		}
		
		public virtual String getDelta()
		{
			return iv_delta;
		}
		
		/// <summary>
		/// Any value that is not positive comes back as null, so the -1 sentinel and an epoch time
		/// of 0 both read as no time.
		/// </summary>
		public virtual Date getTime()
		{
			return iv_time > 0?new Date(iv_time):null;
		}
		
		
		/// <summary>
		/// Builds a change from a ready-made delta string. Only UPDATE keeps the delta; any other
		/// type drops both delta and metadata. For UPDATE, getMetadata parses the delta at once, so
		/// a delta that does not fit the schema makes this constructor throw LLException. A null
		/// delta leaves the metadata null.
		/// </summary>
		public AssetChange(String assetId, String userId, String type, String note, Date time, String delta)
		{
			InitBlock();
			iv_assetId = assetId;
			iv_userId = userId;
			iv_type = type;
			iv_note = note;
			// A null date is stored as -1 rather than 0; getTime turns either back into null.
			iv_time = time == null?- 1:time.getTime();
			if (!Helper.equal(type, UPDATE))
			{
				iv_delta = null;
				iv_metadata = null;
			}
			else
			{
				iv_delta = delta;
				getMetadata();
			}
		}
		
		
		/// <summary>
		/// Builds a change by comparing two snapshots. The type is not checked here, so a delta is
		/// generated for any type. Both snapshots must be non-null because generateDelta calls
		/// getters on them.
		/// </summary>
		public AssetChange(String assetId, String userId, String type, String note, Date time, com.selrorex.common.metadata.asset.AssetMetadata oldAsset, com.selrorex.common.metadata.asset.AssetMetadata newAsset)
		{
			InitBlock();
			iv_assetId = assetId;
			iv_userId = userId;
			iv_type = type;
			iv_note = note;
			iv_time = time == null?- 1:time.getTime();
			generateDelta(oldAsset, newAsset);
		}
		
		
		/// <summary>
		/// Leaves every string null and the time at -1, to be filled in through the setters.
		/// </summary>
		public AssetChange()
		{
			InitBlock();
		}
		
		/// <summary>
		/// Compares the six stored values with Helper.equal. Time goes through getTime, so -1 and 0
		/// compare the same, and the cached metadata and translate map are ignored.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			if (!(obj is com.selrorex.external.assetsource.AssetChange))
			{
				return false;
			}
			com.selrorex.external.assetsource.AssetChange change = (com.selrorex.external.assetsource.AssetChange) obj;
			return Helper.equal(iv_assetId, change.getAssetId()) && Helper.equal(iv_userId, change.getUserId()) && Helper.equal(iv_type, change.getType()) && Helper.equal(iv_note, change.getNote()) && Helper.equal(getTime(), change.getTime()) && Helper.equal(iv_delta, change.getDelta());
		}
		
		/// <summary>
		/// Uses only the asset id, which stays consistent with Equals because equal changes always
		/// share an asset id.
		/// </summary>
		public override int GetHashCode()
		{
			return iv_assetId == null?0:StringImpl.hashCode(iv_assetId);
		}
		
		
		/// <summary>
		/// Prints the raw millisecond value, so an unset time shows as -1.
		/// </summary>
		public override String ToString()
		{
			return "AssetChange:\nAsset Id = " + iv_assetId + "\nUser Id = " + iv_userId + "\nType = " + iv_type + "\nNote = " + iv_note + "\nTime = " + iv_time + "\nDelta = " + iv_delta;
		}

        
		/// <summary>
		/// Adds at most one child under parent describing how one attribute changed, and returns
		/// it, or null when the two values are equal. An empty previous value gives AddAttribute
		/// with the new value. An empty current value gives RemoveAttribute with the old value.
		/// Otherwise it gives ChangeAttribute with both values. For example, name AssetVersion with
		/// "1.0" then "2.0" gives ChangeAttribute with OldAttributeValue 1.0 and NewAttributeValue
		/// 2.0.
		/// </summary>
		[JavaFlags(4), JavaThrownExceptions("2;com/selrorex/common/metadata/MetadataSchemaConflictException;java/io/IOException;")]
		public virtual Element diffAttribute(com.selrorex.common.metadata.Element parent, String name, String prevValue, String currValue)
		{
			com.selrorex.common.metadata.Element child = null;
			
			if (!Helper.equal(prevValue, currValue))
			{
				if (Helper.isEmpty(prevValue))
				{
					child = parent.createChild(ADD_ATTRIBUTE, null, false);
					child.setAttribute(ATTRIBUTE_NAME, name);
					child.setAttribute(ATTRIBUTE_VALUE, currValue);
				}
				else if (Helper.isEmpty(currValue))
				{
					child = parent.createChild(REMOVE_ATTRIBUTE, null, false);
					child.setAttribute(ATTRIBUTE_NAME, name);
					child.setAttribute(ATTRIBUTE_VALUE, prevValue);
				}
				else
				{
					child = parent.createChild(CHANGE_ATTRIBUTE, null, false);
					child.setAttribute(ATTRIBUTE_NAME, name);
					child.setAttribute(ATTRIBUTE_OLD_VALUE, prevValue);
					child.setAttribute(ATTRIBUTE_NEW_VALUE, currValue);
				}
			}
			
			return child;
		}
		
		/// <summary>
		/// Builds the map once and then returns the same instance on each call.
		/// </summary>
		[JavaFlags(4)]
		public virtual HashMap getTranslateMap()
		{
			if (iv_translate == null)
			{
				iv_translate = new HashMap();
				iv_translate.put(ASSET_NAME, ASSET_NAME_TEXT);
				iv_translate.put(ASSET_VERSION, ASSET_VERSION_TEXT);
				iv_translate.put(ASSET_DESCRIPTION, ASSET_DESCRIPTION_TEXT);
				iv_translate.put(ASSET_TEMPLATE, ASSET_TEMPLATE_TEXT);
				iv_translate.put(ASSET_ID, ASSET_ID_TEXT);
				iv_translate.put(ASSETSOURCE_ID, ASSETSOURCE_ID_TEXT);
			}
			return iv_translate;
		}

        /// <summary>
        /// Replaces iv_metadata with a new tree built from the schema and no source text, fills its
        /// four sections by comparing prev with curr, and stores the tree's XML in iv_delta. IO and
        /// schema errors are rethrown as LLException.
        /// </summary>
        [JavaFlags(4)]
		public virtual void generateDelta(com.selrorex.common.metadata.asset.AssetMetadata prev, com.selrorex.common.metadata.asset.AssetMetadata curr)
		{
			try
			{
				com.selrorex.common.metadata.SchemaInfo schema = new com.selrorex.common.metadata.SchemaInfo(new StringReader(ASSET_CHANGE_SCHEMA), ASSET_CHANGE);
				iv_metadata = new com.selrorex.common.metadata.Metadata(schema, null, com.selrorex.common.metadata.ParseInfo.createWithNoOptionals());
				
				// Compare asset attributes
				com.selrorex.common.metadata.Element attrElement = iv_metadata.getElement(ASSET_ATTRIBUTES_PATH, (String) null);
				// Both sides pass through nullToEmptyString, so null and empty count as unchanged.
				// The AssetTemplate entry is fed from the asset profile name.
				diffAttribute(attrElement, ASSET_NAME, Helper.nullToEmptyString(prev.getAssetName()), Helper.nullToEmptyString(curr.getAssetName()));
				diffAttribute(attrElement, ASSET_VERSION, Helper.nullToEmptyString(prev.getAssetVersion()), Helper.nullToEmptyString(curr.getAssetVersion()));
				diffAttribute(attrElement, ASSET_DESCRIPTION, Helper.nullToEmptyString(prev.getAssetDescription()), Helper.nullToEmptyString(curr.getAssetDescription()));
				diffAttribute(attrElement, ASSET_ID, Helper.nullToEmptyString(prev.getAssetId()), Helper.nullToEmptyString(curr.getAssetId()));
				diffAttribute(attrElement, ASSET_TEMPLATE, Helper.nullToEmptyString(prev.getAssetProfileName()), Helper.nullToEmptyString(curr.getAssetProfileName()));
				diffAttribute(attrElement, ASSETSOURCE_ID, Helper.nullToEmptyString(prev.getAssetsourceId()), Helper.nullToEmptyString(curr.getAssetsourceId()));
				
				// Compare classifiers
				com.selrorex.common.metadata.Element classifiersElement = iv_metadata.getElement(CLASSIFIERS_PATH, (String) null);
				// Classifiers are matched by the key name%value; for example, a classifier
				// Color=Red gets the key "Color%Red".
				Vector classifiersPrev = prev.getClassifiers();
				Vector classifiersCurr = curr.getClassifiers();
				// Keyed lookup of current classifiers; when two share a key, the later one wins
				// the map slot.
				HashMap classifiersCurrK = new HashMap();
				Enumeration eCurrClf = classifiersCurr.elements();
				while (eCurrClf.hasMoreElements())
				{
					com.selrorex.common.metadata.asset.Classifier clf = (com.selrorex.common.metadata.asset.Classifier) eCurrClf.nextElement();
					String name = Helper.nullToEmptyString(clf.getName());
					String value_Renamed = Helper.nullToEmptyString(clf.getValue());
					classifiersCurrK.put(name + "%" + value_Renamed, clf);
				}
				Enumeration ePrevClf = classifiersPrev.elements();
				Vector v = new Vector();
				while (ePrevClf.hasMoreElements())
				{
					com.selrorex.common.metadata.asset.Classifier clf = (com.selrorex.common.metadata.asset.Classifier) ePrevClf.nextElement();
					String name = Helper.nullToEmptyString(clf.getName());
					String value_Renamed = Helper.nullToEmptyString(clf.getValue());
					
					// A previous classifier with a matching key cancels one current entry, which
					// is removed from classifiersCurr, while an unmatched one goes to v.
					// Afterwards v holds the removals and classifiersCurr the additions. For
					// example, prev {A%1, B%2} and curr {B%2, C%3} yield RemoveClassifier A=1 and
					// AddClassifier C=3.
					if (classifiersCurrK.containsKey(name + "%" + value_Renamed))
					{
						classifiersCurr.removeElement(classifiersCurrK.get(name + "%" + value_Renamed));
					}
					else
					{
						v.addElement(clf);
					}
				}
				classifiersPrev = v;
				ePrevClf = classifiersPrev.elements();
				while (ePrevClf.hasMoreElements())
				{
					com.selrorex.common.metadata.asset.Classifier clf = (com.selrorex.common.metadata.asset.Classifier) ePrevClf.nextElement();
					String name = Helper.nullToEmptyString(clf.getName());
					String value_Renamed = Helper.nullToEmptyString(clf.getValue());
					com.selrorex.common.metadata.Element clfElement = classifiersElement.createChild(REMOVE_CLASSIFIER, null, false);
					clfElement.setAttribute(CLASSIFIER_NAME, name);
					clfElement.setAttribute(CLASSIFIER_VALUE, value_Renamed);
				}
				// Whatever the matching pass left in classifiersCurr is written out as an
				// addition.
				eCurrClf = classifiersCurr.elements();
				while (eCurrClf.hasMoreElements())
				{
					com.selrorex.common.metadata.asset.Classifier clf = (com.selrorex.common.metadata.asset.Classifier) eCurrClf.nextElement();
					String name = Helper.nullToEmptyString(clf.getName());
					String value_Renamed = Helper.nullToEmptyString(clf.getValue());
					com.selrorex.common.metadata.Element clfElement = classifiersElement.createChild(ADD_CLASSIFIER, null, false);
					clfElement.setAttribute(CLASSIFIER_NAME, name);
					clfElement.setAttribute(CLASSIFIER_VALUE, value_Renamed);
				}
				
				// Compare artifacts
				com.selrorex.common.metadata.Element artifactsElement = iv_metadata.getElement(ARTIFACTS_PATH, (String) null);
				// Artifacts follow the same match-and-cancel steps as classifiers.
				// getContainment() and getId() are dereferenced directly, so neither may return
				// null, and the id is not passed through nullToEmptyString.
				Vector artifactsPrev = prev.getArtifacts();
				Vector artifactsCurr = curr.getArtifacts();
				HashMap artifactsCurrK = new HashMap();
				Enumeration eCurrArtf = artifactsCurr.elements();
				while (eCurrArtf.hasMoreElements())
				{
					com.selrorex.common.metadata.asset.Artifact artf = (com.selrorex.common.metadata.asset.Artifact) eCurrArtf.nextElement();
					String category = Helper.nullToEmptyString(artf.getCategory());
					String type = Helper.nullToEmptyString(artf.getContainment().getValue());
					String name = Helper.nullToEmptyString(artf.getName());
					String reference = Helper.nullToEmptyString(artf.getReference());
					String id = artf.getId().getValue();
					String versionInfo = Helper.nullToEmptyString(artf.getVersionInfo());
					// The key joins category, type, name, id, reference and version info in that
					// order. A change in any one of them shows up as a RemoveArtifact of the old
					// entry plus an AddArtifact of the new one.
					String key = category + "%" + type + "%" + name + "%" + id + "%" + reference + "%" + versionInfo;
					artifactsCurrK.put(key, artf);
				}
				Vector artfv = new Vector();
				Enumeration ePrevArtf = artifactsPrev.elements();
				while (ePrevArtf.hasMoreElements())
				{
					com.selrorex.common.metadata.asset.Artifact artf = (com.selrorex.common.metadata.asset.Artifact) ePrevArtf.nextElement();
					String category = Helper.nullToEmptyString(artf.getCategory());
					String type = Helper.nullToEmptyString(artf.getContainment().getValue());
					String name = Helper.nullToEmptyString(artf.getName());
					String reference = Helper.nullToEmptyString(artf.getReference());
					String id = artf.getId().getValue();
					String versionInfo = Helper.nullToEmptyString(artf.getVersionInfo());
					String key = category + "%" + type + "%" + name + "%" + id + "%" + reference + "%" + versionInfo;
					// A match removes the current artifact from artifactsCurr, so it is reported
					// as neither added nor removed; unmatched previous artifacts are collected in
					// artfv.
					if (artifactsCurrK.containsKey(key))
					{
						artifactsCurr.removeElement(artifactsCurrK.get(key));
					}
					else
					{
						artfv.addElement(artf);
					}
				}
				artifactsPrev = artfv;
				ePrevArtf = artifactsPrev.elements();
				while (ePrevArtf.hasMoreElements())
				{
					com.selrorex.common.metadata.asset.Artifact artf = (com.selrorex.common.metadata.asset.Artifact) ePrevArtf.nextElement();
					String category = Helper.nullToEmptyString(artf.getCategory());
					String type = Helper.nullToEmptyString(artf.getContainment().getValue());
					String name = Helper.nullToEmptyString(artf.getName());
					String reference = Helper.nullToEmptyString(artf.getReference());
					String id = artf.getId().getValue();
					String versionInfo = Helper.nullToEmptyString(artf.getVersionInfo());
					com.selrorex.common.metadata.Element artfElement = artifactsElement.createChild(REMOVE_ARTIFACT, null, false);
					artfElement.setAttribute(ARTIFACT_CATEGORY, category);
					artfElement.setAttribute(ARTIFACT_NAME, name);
					artfElement.setAttribute(ARTIFACT_TYPE, type);
					artfElement.setAttribute(ARTIFACT_REFERENCE, reference);
					artfElement.setAttribute(ARTIFACT_ID, id);
					artfElement.setAttribute(ARTIFACT_VERSION_INFO, versionInfo);
				}
				// The ePrevArtf variable is reused here to walk the current artifacts left over
				// after matching, and each one is written as AddArtifact.
				ePrevArtf = artifactsCurr.elements();
				while (ePrevArtf.hasMoreElements())
				{
					com.selrorex.common.metadata.asset.Artifact artf = (com.selrorex.common.metadata.asset.Artifact) ePrevArtf.nextElement();
					String category = Helper.nullToEmptyString(artf.getCategory());
					String type = Helper.nullToEmptyString(artf.getContainment().getValue());
					String name = Helper.nullToEmptyString(artf.getName());
					String reference = Helper.nullToEmptyString(artf.getReference());
					String id = artf.getId().getValue();
					String versionInfo = Helper.nullToEmptyString(artf.getVersionInfo());
					com.selrorex.common.metadata.Element artfElement = artifactsElement.createChild(ADD_ARTIFACT, null, false);
					artfElement.setAttribute(ARTIFACT_CATEGORY, category);
					artfElement.setAttribute(ARTIFACT_NAME, name);
					artfElement.setAttribute(ARTIFACT_TYPE, type);
					artfElement.setAttribute(ARTIFACT_REFERENCE, reference);
					artfElement.setAttribute(ARTIFACT_ID, id);
					artfElement.setAttribute(ARTIFACT_VERSION_INFO, versionInfo);
				}
				
				// Compare related assets
				com.selrorex.common.metadata.Element relatedAssetsElement = iv_metadata.getElement(RELATED_ASSETS_PATH, (String) null);
				// Related assets are matched on name, relationship type and reference only. Asset
				// name, asset version and id do not affect matching, but they are what gets
				// written out, and the reference is not written.
				Vector relatedAssetsPrev = prev.getRelatedAssets();
				Vector relatedAssetsCurr = curr.getRelatedAssets();
				HashMap relatedAssetsCurrK = new HashMap();
				Enumeration eCurrRA = relatedAssetsCurr.elements();
				while (eCurrRA.hasMoreElements())
				{
					com.selrorex.common.metadata.asset.RelatedAsset rA = (com.selrorex.common.metadata.asset.RelatedAsset) eCurrRA.nextElement();
					String raName = Helper.nullToEmptyString(rA.getName());
					String raRelationshipType = Helper.nullToEmptyString(rA.getRelationshipType());
					String raRef = Helper.nullToEmptyString(rA.getReference());
					String key = raName + "%" + raRelationshipType + "%" + raRef;
					relatedAssetsCurrK.put(key, rA);
				}
				Vector raV = new Vector();
				Enumeration ePrevRA = relatedAssetsPrev.elements();
				while (ePrevRA.hasMoreElements())
				{
					com.selrorex.common.metadata.asset.RelatedAsset rA = (com.selrorex.common.metadata.asset.RelatedAsset) ePrevRA.nextElement();
					String raName = Helper.nullToEmptyString(rA.getName());
					String raRef = Helper.nullToEmptyString(rA.getReference());
					String raRelationshipType = Helper.nullToEmptyString(rA.getRelationshipType());
					// The local variables are read in a different order than in the current-side
					// loop, but the key is joined in the same order, name%type%reference, so the
					// two sides still match.
					String key = raName + "%" + raRelationshipType + "%" + raRef;
					if (relatedAssetsCurrK.containsKey(key))
					{
						relatedAssetsCurr.removeElement(relatedAssetsCurrK.get(key));
					}
					else
					{
						raV.addElement(rA);
					}
				}
				relatedAssetsPrev = raV;
				ePrevRA = relatedAssetsPrev.elements();
				while (ePrevRA.hasMoreElements())
				{
					com.selrorex.common.metadata.asset.RelatedAsset rA = (com.selrorex.common.metadata.asset.RelatedAsset) ePrevRA.nextElement();
					String raName = Helper.nullToEmptyString(rA.getName());
					String raAssetName = Helper.nullToEmptyString(rA.getAssetName());
					String raAssetVersion = Helper.nullToEmptyString(rA.getAssetVersion());
					String raRelationshipType = Helper.nullToEmptyString(rA.getRelationshipType());
					String raId = Helper.nullToEmptyString(rA.getId());
					com.selrorex.common.metadata.Element rAElement = relatedAssetsElement.createChild(REMOVE_RELATED_ASSET, null, false);
					rAElement.setAttribute(RELATED_ASSET_NAME, raName);
					rAElement.setAttribute(RELATED_ASSET_RELATIONSHIP_TYPE, raRelationshipType);
					rAElement.setAttribute(RELATED_ASSET_ASSET_NAME, raAssetName);
					rAElement.setAttribute(RELATED_ASSET_ASSET_VERSION, raAssetVersion);
					rAElement.setAttribute(RELATED_ASSET_ID, raId);
				}
				ePrevRA = relatedAssetsCurr.elements();
				while (ePrevRA.hasMoreElements())
				{
					com.selrorex.common.metadata.asset.RelatedAsset rA = (com.selrorex.common.metadata.asset.RelatedAsset) ePrevRA.nextElement();
					String raName = Helper.nullToEmptyString(rA.getName());
					String raAssetName = Helper.nullToEmptyString(rA.getAssetName());
					String raAssetVersion = Helper.nullToEmptyString(rA.getAssetVersion());
					String raRelationshipType = Helper.nullToEmptyString(rA.getRelationshipType());
					String raId = Helper.nullToEmptyString(rA.getId());
					com.selrorex.common.metadata.Element rAElement = relatedAssetsElement.createChild(ADD_RELATED_ASSET, null, false);
					rAElement.setAttribute(RELATED_ASSET_NAME, raName);
					rAElement.setAttribute(RELATED_ASSET_RELATIONSHIP_TYPE, raRelationshipType);
					rAElement.setAttribute(RELATED_ASSET_ASSET_NAME, raAssetName);
					rAElement.setAttribute(RELATED_ASSET_ASSET_VERSION, raAssetVersion);
					rAElement.setAttribute(RELATED_ASSET_ID, raId);
				}
				
				// The serialized tree becomes the delta, and iv_metadata stays set, so getMetadata
				// does not parse it again.
				iv_delta = iv_metadata.toXml();
			}
			catch (java.io.IOException e)
			{
				// Both checked exceptions are rethrown as LLException with the cause attached, so
				// callers of the constructor see only that type.
				throw new LLException("IOException caught while creating asset change from delta string", e);
			}
			catch (com.selrorex.common.metadata.MetadataSchemaConflictException e)
			{
				throw new LLException("MetadataSchemaConflictException caught while creating asset change from delta string", e);
			}
		}

        public virtual String getSchema()
		{
			return ASSET_CHANGE_SCHEMA;
		}
		
		/// <summary>
		/// Returns an empty string when there is no metadata. The entries are printed in the order
		/// they were created, with the attribute's label taken from the translate map. For example,
		/// a version change from 1.0 to 2.0 prints "Changed attribute", then "attribute: Asset
		/// Version", then "old value: 1.0" and "new value: 2.0".
		/// </summary>
		public virtual String getChangedAttributesText()
		{
			java.lang.StringBuffer text = new java.lang.StringBuffer();
			Metadata metaData = getMetadata();
			if (metaData != null)
			{
				HashMap translateMap = getTranslateMap();

				// Compare attributes.
				com.selrorex.common.metadata.Element attribElement = iv_metadata.getElement(ASSET_ATTRIBUTES_PATH, (String) null);
				java.util.Iterator eCh = attribElement.getChildren().iterator();
				while (eCh.hasNext())
				{
					com.selrorex.common.metadata.Element elem = (com.selrorex.common.metadata.Element) eCh.next();
					String name = elem.getName();
					String attr = elem.getAttributeValue(ATTRIBUTE_NAME);
					if (name.Equals(REMOVE_ATTRIBUTE))
					{
						text.append("Removed attribute\n");
						text.append("    attribute: ");
						text.append(translateMap.get(attr));
						text.append("\n");
						text.append("    value: ");
						text.append(elem.getAttributeValue(ATTRIBUTE_VALUE));
						text.append("\n");
					}
					else if (name.Equals(ADD_ATTRIBUTE))
					{
						text.append("Added attribute\n");
						text.append("    attribute: ");
						text.append(translateMap.get(attr));
						text.append("\n");
						text.append("    value: ");
						text.append(elem.getAttributeValue(ATTRIBUTE_VALUE));
						text.append("\n");
					}
					else if (name.Equals(CHANGE_ATTRIBUTE))
					{
						text.append("Changed attribute\n");
						text.append("    attribute: ");
						text.append(translateMap.get(attr));
						text.append("\n");
						text.append("    old value: ");
						text.append(elem.getAttributeValue(ATTRIBUTE_OLD_VALUE));
						text.append("\n");
						text.append("    new value: ");
						text.append(elem.getAttributeValue(ATTRIBUTE_NEW_VALUE));
						text.append("\n");
					}
				}
			}
			return text.ToString();
		}
		
		/// <summary>
		/// Prints each classifier entry as a header, its name and its value. The entries are first
		/// sorted by Helper.sortElements using AssetChangeComparator, so the output order depends
		/// on that comparator rather than on the order they were created.
		/// </summary>
		public virtual String getChangedClassifiersText()
		{
			java.lang.StringBuffer text = new java.lang.StringBuffer();
			Metadata metaData = getMetadata();
			if (metaData != null)
			{
				HashMap translateMap = getTranslateMap();

				// Compare classifiers.
				com.selrorex.common.metadata.Element classifierElement = iv_metadata.getElement(CLASSIFIERS_PATH, (String) null);

                System.Collections.IEnumerator iter = Helper.sortElements
                        (classifierElement.getChildren(), new AssetChangeComparator(AssetChangeComparator.COMPARE_CLASSIFIERS)).GetEnumerator();
                while (iter.MoveNext())
				{
					com.selrorex.common.metadata.Element elem = (com.selrorex.common.metadata.Element) iter.Current;
					String name = elem.getName();
					String attr = elem.getAttributeValue(CLASSIFIER_NAME);
					if (name.Equals(REMOVE_CLASSIFIER))
					{
						text.append("Removed classifier\n");
						text.append("    name: ");
						text.append(attr);
						text.append("\n");
						text.append("    value: ");
						text.append(elem.getAttributeValue(CLASSIFIER_VALUE));
						text.append("\n");
					}
					else if (name.Equals(ADD_CLASSIFIER))
					{
						text.append("Added classifier\n");
						text.append("    name: ");
						text.append(attr);
						text.append("\n");
						text.append("    value: ");
						text.append(elem.getAttributeValue(CLASSIFIER_VALUE));
						text.append("\n");
					}
				}
			}
			return text.ToString();
		}
		
		/// <summary>
		/// Prints each artifact entry. The "Removed" or "Added" header appears only for those two
		/// element names, but all six detail lines are printed for every child regardless.
		/// </summary>
		public virtual String getChangedArtifactsText()
		{
			java.lang.StringBuffer text = new java.lang.StringBuffer();
			Metadata metaData = getMetadata();
			if (metaData != null)
			{
				HashMap translateMap = getTranslateMap();

				// Compare artifacts.
				com.selrorex.common.metadata.Element artifactElement = iv_metadata.getElement(ARTIFACTS_PATH, (String) null);
                System.Collections.IEnumerator iter = Helper.sortElements
                        (artifactElement.getChildren(), new AssetChangeComparator(AssetChangeComparator.COMPARE_ARTIFACTS)).GetEnumerator();
                while (iter.MoveNext())
				{
					com.selrorex.common.metadata.Element elem = (com.selrorex.common.metadata.Element) iter.Current;
					String name = elem.getName();
					String attr = elem.getAttributeValue(ARTIFACT_NAME);
					if (name.Equals(REMOVE_ARTIFACT))
					{
						text.append("Removed artifact\n");
					}
					else if (name.Equals(ADD_ARTIFACT))
					{
						text.append("Added artifact\n");
					}
					text.append("    name: ");
					text.append(attr);
					text.append("\n");
					text.append("    category: ");
					text.append(elem.getAttributeValue(ARTIFACT_CATEGORY));
					text.append("\n");
					text.append("    type: ");
					text.append(elem.getAttributeValue(ARTIFACT_TYPE));
					text.append("\n");
					text.append("    reference: ");
					text.append(elem.getAttributeValue(ARTIFACT_REFERENCE));
					text.append("\n");
					text.append("    id: ");
					text.append(elem.getAttributeValue(ARTIFACT_ID));
					text.append("\n");
					text.append("    version info: ");
					text.append(elem.getAttributeValue(ARTIFACT_VERSION_INFO));
					text.append("\n");
				}
			}
			return text.ToString();
		}
		
		/// <summary>
		/// Prints related-asset entries after sorting them through AssetChangeComparator. The
		/// header depends on the element name, and five detail lines are printed for every child.
		/// </summary>
		public virtual String getChangedRelatedAssetsText()
		{
			java.lang.StringBuffer text = new java.lang.StringBuffer();
			Metadata metaData = getMetadata();
			if (metaData != null)
			{
				HashMap translateMap = getTranslateMap();

				// Compare related assets.
				com.selrorex.common.metadata.Element relatedAssetsElement = iv_metadata.getElement(RELATED_ASSETS_PATH, (String) null);
                System.Collections.IEnumerator iter = Helper.sortElements
                        (relatedAssetsElement.getChildren(), new AssetChangeComparator(AssetChangeComparator.COMPARE_CLASSIFIERS)).GetEnumerator();
                while (iter.MoveNext())
				{
					com.selrorex.common.metadata.Element elem = (com.selrorex.common.metadata.Element) iter.Current;
					String name = elem.getName();
					String attr = elem.getAttributeValue(RELATED_ASSET_NAME);
					if (name.Equals(REMOVE_RELATED_ASSET))
					{
						text.append("Removed related asset\n");
					}
					else if (name.Equals(ADD_RELATED_ASSET))
					{
						text.append("Added related asset\n");
					}
					text.append("    name: ");
					text.append(attr);
					text.append("\n");
					text.append("    asset name: ");
					text.append(elem.getAttributeValue(RELATED_ASSET_ASSET_NAME));
					text.append("\n");
					text.append("    asset version: ");
					text.append(elem.getAttributeValue(RELATED_ASSET_ASSET_VERSION));
					text.append("\n");
					text.append("    relationship type: ");
					text.append(elem.getAttributeValue(RELATED_ASSET_RELATIONSHIP_TYPE));
					text.append("\n");
					text.append("    id: ");
					text.append(elem.getAttributeValue(RELATED_ASSET_ID));
					text.append("\n");
				}
			}
			return text.ToString();
		}
		
		
		/// <summary>
		/// Whether metadata exists decides the branch: with it, the four sections are joined in a
		/// fixed order; without it, DELETE and CREATE get a one-line message. Every other type
		/// without a delta, including COMPLETE or UPDATE with no delta, yields an empty string.
		/// </summary>
		public virtual String getChangeText()
		{
			java.lang.StringBuffer text = new java.lang.StringBuffer();

			if (getMetadata() != null)
			{
				text.append(getChangedAttributesText());
				text.append(getChangedClassifiersText());
				text.append(getChangedArtifactsText());
				text.append(getChangedRelatedAssetsText());
			}
			else if (Helper.equal(iv_type, DELETE))
			{
				text.append("Asset was deleted.");
			}
			else if (Helper.equal(iv_type, CREATE))
			{
				text.append("Asset was created.");
			}
			
			return text.ToString();
		}
		
		/// <summary>
		/// Parses iv_delta against the schema the first time it is needed, including after
		/// deserialization, and returns the cached tree afterwards. It returns null when there is
		/// no delta. Once a tree is cached, a later setDelta does not replace it.
		/// </summary>
		[JavaFlags(4)]
		public virtual com.selrorex.common.metadata.Metadata getMetadata()
		{
			if (iv_metadata == null && this.iv_delta != null)
			{
				try
				{
					iv_metadata = new com.selrorex.common.metadata.Metadata(new com.selrorex.common.metadata.SchemaInfo(new StringReader(ASSET_CHANGE_SCHEMA), ASSET_CHANGE), new StringReader(this.iv_delta), com.selrorex.common.metadata.ParseInfo.createWithNoOptionals());
				}
				catch (java.io.IOException e)
				{
					throw new LLException("IOException caught while creating asset change from delta string", e);
				}
				catch (com.selrorex.common.metadata.MetadataSchemaConflictException e)
				{
					throw new LLException("MetadataSchemaConflictException caught while creating asset change from delta string", e);
				}
			}
			return iv_metadata;
		}
		
		public virtual void  setAssetId(String iv_assetId)
		{
			this.iv_assetId = iv_assetId;
		}
		
		public virtual void  setDelta(String iv_delta)
		{
			this.iv_delta = iv_delta;
		}
		
		public virtual void  setNote(String iv_note)
		{
			this.iv_note = iv_note;
		}
		
		/// <summary>
		/// Uses the same null-to -1 rule as the constructors.
		/// </summary>
		public virtual void  setTime(Date iv_time)
		{
			this.iv_time = iv_time == null?- 1:iv_time.getTime();
		}
		
		public virtual void  setTranslate(HashMap iv_translate)
		{
			this.iv_translate = iv_translate;
		}
		
		public virtual void  setType(String iv_type)
		{
			this.iv_type = iv_type;
		}
		
		public virtual void  setUserId(String iv_userId)
		{
			this.iv_userId = iv_userId;
		}
		
		/// <summary>
		/// Resets the time to -1 and the delta, metadata and translate map to null. Each
		/// constructor calls this first, so the assignments that follow it take precedence.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
		private void  InitBlock()
		{
			iv_time = - 1;
			iv_delta = null;
			iv_metadata = null;
			iv_translate = null;
		}

        /// <summary>
        /// Returns base.MemberwiseClone(), a shallow copy, so the clone shares the original's
        /// iv_metadata tree and iv_translate map.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(32772)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
