/*
 * Declares the SOAP contract of an asset source service and the data types that travel with it.
 * AssetSourceClientAPI is an abstract ASP.NET web service: a subclass supplies the method bodies,
 * while the attributes fix how XmlSerializer maps each call to a document/literal wrapped message
 * in one XML namespace. Every operation takes an assetSourceId as its first parameter. Assets
 * travel either as AssetIdentifier summaries or as raw strings. The other classes are plain
 * public-field types that the serializer reads and writes, and AbstractMap and ArtifactStream are
 * abstract roots whose XmlInclude attributes name their only concrete subtypes.
 */
namespace com.selrorex.assetsource.stubs.AssetSourceClientAPI
{
	using System.Web.Services;
	using System.Web.Services.Description;
	using System.Web.Services.Protocols;
	using System.Xml.Serialization;
	
	/// <summary>
	/// The binding name and namespace tie all the methods below to one WSDL port type. Each
	/// SoapDocumentMethod uses the namespace plus the method name as its SOAPAction, with literal
	/// use and wrapped style, so the parameters become child elements of an element named after the
	/// method, in declaration order. The two XmlInclude attributes register the abstract map and
	/// stream bases so that their subtypes can be written. Array returns marked XmlArray IsNullable
	/// send a null result as a nil element. getAssets2 lacks that mark, so a null array from it is
	/// left out of the response.
	/// </summary>
	[WebServiceBindingAttribute(Name="AssetSourceClientAPISoap", Namespace="http://www.selrorex.com/types")]
	[XmlIncludeAttribute(typeof(AbstractMap))]
	[XmlIncludeAttribute(typeof(ArtifactStream))]
	public abstract class AssetSourceClientAPI : WebService
	{
		// validateRelationship
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/validateRelationship", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		public abstract bool validateRelationship(string assetSourceId, string sourceAssetId, string targetAssetId, string relationshipName);
		
		// getIncompleteAssets
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/getIncompleteAssets", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		[return: XmlArrayAttribute(IsNullable=true)]
		public abstract AssetIdentifier[] getIncompleteAssets(string assetSourceId);
		
		// getCompleteAssets
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/getCompleteAssets", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		[return: XmlArrayAttribute(IsNullable=true)]
		public abstract AssetIdentifier[] getCompleteAssets(string assetSourceId);
		
		// removeExternalListener
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/removeExternalListener", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		public abstract void removeExternalListener(string assetSourceId, int id);
		
		// registerExternalListener
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/registerExternalListener", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		public abstract int registerExternalListener(string assetSourceId, string[] propertyKeys, string[] propertyValues);
		
		// updateAsset
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/updateAsset", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		public abstract void updateAsset(string assetSourceId, string asset, string userId, [XmlElementAttribute(IsNullable=true)] string note);
		
		// copyArtifacts
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/copyArtifacts", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		public abstract void copyArtifacts(string assetSourceId, string sourceAssetId, string targetAssetId);
		
		// validateArtifacts
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/validateArtifacts", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		[return: XmlArrayAttribute(IsNullable=true)]
		public abstract string[] validateArtifacts(string assetSourceId, string assetId);
		
		// validateArtifactsForAsset
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/validateArtifactsForAsset", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		[return: XmlArrayAttribute(IsNullable=true)]
		public abstract string[] validateArtifactsForAsset(string assetSourceId, string asset);
		
		// Update_Artifact
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/Update_Artifact", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		public abstract void Update_Artifact(string assetSourceId, string assetId, string artifactId, ContentType contentType, string fileName, string content);
		
		// updateArtifact
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/updateArtifact", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		public abstract ArtifactOutputStream updateArtifact(string assetSourceId, string assetId, string artifactId, ContentType contentType, string fileName);
		
		// unlockAsset
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/unlockAsset", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		public abstract void unlockAsset(string assetSourceId, string assetId, string userId);
		
		// transferLock
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/transferLock", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		public abstract void transferLock(string assetSourceId, string assetId, string sourceUserId, string targetUserId);
		
		// removeAsset
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/removeAsset", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		public abstract void removeAsset(string assetSourceId, string assetId, string userId, string note);
		
		// removeArtifact
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/removeArtifact", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		public abstract void removeArtifact(string assetSourceId, string assetId, string artifactId);
		
		// markPublishReady
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/markPublishReady", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		public abstract void markPublishReady(string assetSourceId, string assetId, string publishTemplate, string userId, string publishNote);
		
		// lockAsset
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/lockAsset", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		public abstract void lockAsset(string assetSourceId, string assetId, string userId);
		
		// getChanges
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/getChanges", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		[return: XmlArrayAttribute(IsNullable=true)]
		public abstract AssetChange[] getChanges(string assetSourceId, string assetId, [XmlElementAttribute(IsNullable=true)] LLDate time);
		
		// getAssetSource
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetSource", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		[return: XmlElementAttribute(IsNullable=true)]
		public abstract AssetSourceIdentifier getAssetSource(string assetSourceId);
		
		// getAssetsCompletedBy
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetsCompletedBy", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		[return: XmlArrayAttribute(IsNullable=true)]
		public abstract AssetIdentifier[] getAssetsCompletedBy(string assetSourceId, string completingUserId);
		
		// getAssetsChangedBy
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetsChangedBy", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		[return: XmlArrayAttribute(IsNullable=true)]
		public abstract AssetIdentifier[] getAssetsChangedBy(string assetSourceId, string userId);
		
		// getAssetsLockedBy
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetsLockedBy", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		[return: XmlArrayAttribute(IsNullable=true)]
		public abstract AssetIdentifier[] getAssetsLockedBy(string assetSourceId, string userId);
		
		// getAssetsByType
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetsByType", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		[return: XmlArrayAttribute(IsNullable=true)]
		public abstract AssetIdentifier[] getAssetsByType(string assetSourceId, string assetTypeDefinitionName, string[] states);
		
		// getAssets
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssets", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		[return: XmlArrayAttribute(IsNullable=true)]
		public abstract AssetIdentifier[] getAssets(string assetSourceId, [XmlElementAttribute(IsNullable=true)] string assetName, [XmlElementAttribute(IsNullable=true)] string assetVersion);
		
		// getAssets2
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssets2", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		public abstract AssetIdentifier[] getAssets2(string assetSourceId, string assetStereotypeName, string[] states, string searchString);
		
		// getAssetIdentifier
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetIdentifier", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		[return: XmlElementAttribute(IsNullable=true)]
		public abstract AssetIdentifier getAssetIdentifier(string assetSourceId, string assetId);
		
		// getAsset
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAsset", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		[return: XmlElementAttribute(IsNullable=true)]
		public abstract string getAsset(string assetSourceId, string assetId);
		
		// getArtifactInfos
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/getArtifactInfos", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		[return: XmlArrayAttribute(IsNullable=true)]
		public abstract ArtifactInfo[] getArtifactInfos(string assetSourceId, string assetId);
		
		// getArtifactInfo
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/getArtifactInfo", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		[return: XmlElementAttribute(IsNullable=true)]
		public abstract ArtifactInfo getArtifactInfo(string assetSourceId, string assetId, string artifactId);
		
		// checkOutAsset
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/checkOutAsset", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		public abstract string checkOutAsset(string assetSourceId, string assetId, string userId);
		
		// checkinAssetPublishReady
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/checkinAssetPublishReady", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		public abstract void checkinAssetPublishReady(string assetSourceId, string asset, string userId, string changeNote, string publishTemplate, string publishNote);
		
		// checkinAsset
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/checkinAsset", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		public abstract void checkinAsset(string assetSourceId, string asset, string userId, string note);
		
		// addAsset
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/addAsset", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		public abstract void addAsset(string assetSourceId, string asset, string userId, string note, [XmlElementAttribute("lockAsset")] bool lockAsset1);
		
		// Add_Artifact
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/Add_Artifact", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		public abstract void Add_Artifact(string assetSourceId, string assetId, string artifactId, ContentType contentType, string fileName, string content);
		
		// addArtifact
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/addArtifact", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		public abstract ArtifactOutputStream addArtifact(string assetSourceId, string assetId, string artifactId, ContentType contentType, string fileName);
		
		// getArtifact
		[SoapDocumentMethodAttribute("http://www.selrorex.com/types/getArtifact", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[WebMethodAttribute()]
		[return: XmlArrayAttribute(IsNullable=true)]
		public abstract string[] getArtifact(string assetSourceId, string assetId, string artifactId);
	}
	
	/// <summary>
	/// Summary of one asset, returned singly by getAssetIdentifier and as arrays by the list
	/// operations such as getAssets, getAssetsByType and getAssetsLockedBy. No element names are
	/// set, so each field's XML element is named exactly as the field, iv_ prefix included, and
	/// renaming a field changes the wire format.
	/// </summary>
	[XmlTypeAttribute(Namespace="http://www.selrorex.com/types")]
	public class AssetIdentifier
	{
		
		/// <summary>
		/// Marked IsNullable like every string here, so a null value is written as an empty element
		/// carrying xsi:nil="true" rather than dropped.
		/// </summary>
		[XmlElementAttribute(IsNullable=true)]
		public string iv_assetName;
		
		[XmlElementAttribute(IsNullable=true)]
		public string iv_assetVersion;
		
		/// <summary>
		/// Kept as a string, matching the string assetId parameters that the per-asset operations
		/// take.
		/// </summary>
		[XmlElementAttribute(IsNullable=true)]
		public string iv_assetId;
		
		[XmlElementAttribute(IsNullable=true)]
		public string iv_assetState;
		
		/// <summary>
		/// Plain string with no structure imposed by this type; a null value travels as nil like
		/// the other strings.
		/// </summary>
		[XmlElementAttribute(IsNullable=true)]
		public string iv_lockedBy;
		
		[XmlElementAttribute(IsNullable=true)]
		public string iv_description;
		
		[XmlElementAttribute(IsNullable=true)]
		public string iv_assetType;
		
		[XmlElementAttribute(IsNullable=true)]
		public string iv_completingUser;
		
		/// <summary>
		/// A long is a value type and has no nullable form, so it is always written, even as 0.
		/// When the element is absent from incoming XML, the field stays at its default of 0.
		/// </summary>
		public long iv_lastModifiedTime;
	}
	
	/// <summary>
	/// Describes one asset source as returned by getAssetSource, whose return element is nullable,
	/// so a null result arrives as a nil element rather than an empty object.
	/// </summary>
	[XmlTypeAttribute(Namespace="http://www.selrorex.com/types")]
	public class AssetSourceIdentifier
	{
		
		/// <summary>
		/// Nullable like each string in this class; a missing or nil element deserializes to null.
		/// </summary>
		[XmlElementAttribute(IsNullable=true)]
		public string iv_name;
		
		[XmlElementAttribute(IsNullable=true)]
		public string iv_id;
		
		[XmlElementAttribute(IsNullable=true)]
		public string iv_description;
		
		/// <summary>
		/// Plain string with no link to the other types shown here.
		/// </summary>
		[XmlElementAttribute(IsNullable=true)]
		public string iv_libraryId;
	}
	
	/// <summary>
	/// Abstract root with no members, so it cannot be instantiated and serializes no content of its
	/// own. The XmlInclude lets the serializer write a HashMap where AbstractMap is declared,
	/// tagging it with xsi:type.
	/// </summary>
	[XmlIncludeAttribute(typeof(HashMap))]
	[XmlTypeAttribute(Namespace="http://www.selrorex.com/types")]
	public abstract class AbstractMap
	{
	}
	
	/// <summary>
	/// Declares no fields, so an instance always serializes as an empty element. Any child elements
	/// in incoming XML are skipped by the serializer, which by default ignores unknown elements
	/// instead of failing.
	/// </summary>
	[XmlTypeAttribute(Namespace="http://www.selrorex.com/types")]
	public class HashMap : AbstractMap
	{
	}
	
	/// <summary>
	/// One entry of the array that getChanges returns. The getChanges time argument is an LLDate
	/// marked IsNullable, so a caller may send it as nil.
	/// </summary>
	[XmlTypeAttribute(Namespace="http://www.selrorex.com/types")]
	public class AssetChange
	{
		
		/// <summary>
		/// Nullable string; a nil element in the response reads back as null.
		/// </summary>
		[XmlElementAttribute(IsNullable=true)]
		public string iv_assetId;
		
		[XmlElementAttribute(IsNullable=true)]
		public string iv_userId;
		
		/// <summary>
		/// Free-form string; this type defines no set of allowed values.
		/// </summary>
		[XmlElementAttribute(IsNullable=true)]
		public string iv_type;
		
		[XmlElementAttribute(IsNullable=true)]
		public string iv_note;
		
		/// <summary>
		/// Value type, so it is always present on the wire and reads back as 0 when the element is
		/// missing.
		/// </summary>
		public long iv_time;
		
		/// <summary>
		/// Carried as an opaque string; nothing here parses or checks its contents.
		/// </summary>
		[XmlElementAttribute(IsNullable=true)]
		public string iv_delta;
		
		/// <summary>
		/// Typed as HashMap, which has no fields, so this element can only be nil or an empty
		/// element with no usable content.
		/// </summary>
		[XmlElementAttribute(IsNullable=true)]
		public HashMap iv_translate;
	}
	
	/// <summary>
	/// Wraps a single long and serves as the optional time argument of getChanges. A null LLDate is
	/// sent as nil, while a present one always carries its one field.
	/// </summary>
	[XmlTypeAttribute(Namespace="http://www.selrorex.com/types")]
	public class LLDate
	{
		
		/// <summary>
		/// Always serialized because a long cannot be null; an LLDate built without setting it
		/// sends 0.
		/// </summary>
		public long iv_timeInMillis;
	}
	
	/// <summary>
	/// Metadata for one artifact, returned by getArtifactInfo, as an array by getArtifactInfos, and
	/// embedded in ArtifactStream. Unlike the other types, its fields have no iv_ prefix, so its
	/// element names follow a different pattern.
	/// </summary>
	[XmlTypeAttribute(Namespace="http://www.selrorex.com/types")]
	public class ArtifactInfo
	{
		
		/// <summary>
		/// Nullable string; a nil element reads back as null.
		/// </summary>
		[XmlElementAttribute(IsNullable=true)]
		public string name;
		
		/// <summary>
		/// Value type, always written; an absent element leaves it at 0.
		/// </summary>
		public long lastModifiedTime;
		
		/// <summary>
		/// Same rules as lastModifiedTime: always present on output and 0 when missing on input.
		/// </summary>
		public long creationTime;
		
		/// <summary>
		/// Nested ContentType element that may be nil. When present, it holds a single
		/// iv_contentType child.
		/// </summary>
		[XmlElementAttribute(IsNullable=true)]
		public ContentType contentType;
		
		/// <summary>
		/// Nullable string, compared with nothing in this type. It mirrors the artifactId
		/// parameters of getArtifactInfo and removeArtifact.
		/// </summary>
		[XmlElementAttribute(IsNullable=true)]
		public string artifactId;
	}
	
	/// <summary>
	/// Passed to Add_Artifact, addArtifact, Update_Artifact and updateArtifact, and nested in
	/// ArtifactInfo, so one change here affects all of those messages.
	/// </summary>
	[XmlTypeAttribute(Namespace="http://www.selrorex.com/types")]
	public class ContentType
	{
		
		/// <summary>
		/// Has no XmlElement attribute, so IsNullable defaults to false and a null value is omitted
		/// from the XML rather than written as nil. When reading, an absent element leaves the
		/// field null.
		/// </summary>
		public string iv_contentType;
	}
	
	/// <summary>
	/// Abstract base whose XmlInclude names ArtifactOutputStream as the only subtype, so the
	/// serializer accepts that subtype wherever ArtifactStream is declared. The service class also
	/// includes ArtifactStream for the same reason.
	/// </summary>
	[XmlIncludeAttribute(typeof(ArtifactOutputStream))]
	[XmlTypeAttribute(Namespace="http://www.selrorex.com/types")]
	public abstract class ArtifactStream
	{
		
		/// <summary>
		/// The only data a stream carries on the wire. Neither this class nor its subtype has a
		/// byte or content field, so a stream returned by addArtifact or updateArtifact reaches the
		/// caller as this ArtifactInfo alone.
		/// </summary>
		public ArtifactInfo iv_theArtifactInfo;
	}
	
	/// <summary>
	/// Return type of addArtifact and updateArtifact. Their counterparts Add_Artifact and
	/// Update_Artifact take the same arguments plus a string content and return nothing, and each
	/// has its own SOAPAction. This class adds no fields, so it serializes exactly like its base,
	/// apart from an xsi:type where the base type is declared.
	/// </summary>
	[XmlTypeAttribute(Namespace="http://www.selrorex.com/types")]
	public class ArtifactOutputStream : ArtifactStream
	{
	}
}
