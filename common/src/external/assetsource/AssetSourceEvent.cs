using System;
namespace com.selrorex.external.assetsource
{
	
	/**
	* AssetSourceEvent.
	*/
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class AssetSourceEvent : java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		new public static System.String COPYRIGHT = "(c) Copyright Sample Vendor, Inc. 2001";
		/// <summary>Event Type for Asset Publish Ready</summary>
		public static System.String ASSET_PUBLISH_READY = "ASSET_PUBLISH_READY";
		
		/// <summary>Event Type for Asset Created</summary>
		public static System.String ASSET_CREATED = "ASSET_CREATED";
		
		/// <summary>Event Type for Asset Deleted</summary>
		public static System.String ASSET_DELETED = "ASSET_DELETED";
		
		/// <summary>Event Type for Asset Updated</summary>
		public static System.String ASSET_UPDATED = "ASSET_UPDATED";
		
		/// <summary>Event Type for Asset Locked</summary>
		public static System.String ASSET_LOCKED = "ASSET_LOCKED";
		
		/// <summary>Event Type for Asset Unlocked</summary>
		public static System.String ASSET_UNLOCKED = "ASSET_UNLOCKED";
		
		/// <summary>Event Type for Artifact Created</summary>
		public static System.String ARTIFACT_CREATED = "ARTIFACT_CREATED";
		
		/// <summary>Event Type for Artifact Updated</summary>
		public static System.String ARTIFACT_UPDATED = "ARTIFACT_UPDATED";
		
		/// <summary>Event Type for Artifact Deleted</summary>
		public static System.String ARTIFACT_DELETED = "ARTIFACT_DELETED";
		
		/// <summary>Key for not having a userId, if it is kept as null it gives null pointer exception</summary>
		public static System.String PROPERTY_USERID = "userId";
		
		/// <summary>Key for the Publish Note to be given by the User during the Publishing Stage of WorkFlow</summary>
		public static System.String PROPERTY_PUBLISH_NOTE = "publishnote";
		
		/// <summary>Key for the template to be given by the User during the Publishing Stage of WorkFlow</summary>
		public static System.String PROPERTY_PUBLISH_TEMPLATE = "publishtemplate";
		
		/// <summary>Key for the addition of artifact arbitrarily to the asset</summary>
		public static System.String PROPERTY_ARTIFACTID = "artifactId";
		
		/// <summary>Key for the addition of artifact file to the asset, the value should be a physical file.</summary>
		public static System.String PROPERTY_ARTIFACTFILE = "artifactFile";
		
		/// <summary>
		/// Key for the content type of an artifact given with artifactFile.
		/// </summary>
		public static System.String PROPERTY_ARTIFACTCONTENTTYPE = "artifactContentType";
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		new public AssetIdentifier iv_assetIdentifier;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		new public System.String iv_eventType;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		new public System.String iv_assetSourceId;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		new public java.util.Properties iv_eventProperties;
		/// <summary>
		/// Changing this value breaks reading of events serialized under the current value.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(28)]
		public const long serialVersionUID = 433397892539866848L;
		public virtual AssetIdentifier getAssetIdentifier()
		{
			return iv_assetIdentifier;
		}
		
		/** Create a new instance of this class.
		* @param eventType event type
		* @param assetSourceId id of asset source that contains this asset
		* @param assetId AssetIdentifier
		* @param eventProperties those required to substantiate this particular event
		*/
		public AssetSourceEvent(System.String eventType, System.String assetSourceId, AssetIdentifier assetIdentifier, java.util.Properties eventProperties):base()
		{
			// The properties object is stored by reference, not copied.
			iv_eventType = eventType;
			iv_assetIdentifier = assetIdentifier;
			iv_assetSourceId = assetSourceId;
			iv_eventProperties = eventProperties;
			
		}
		
		public AssetSourceEvent():base()
		{
			iv_eventType = null;
			iv_assetIdentifier = null;
			iv_assetSourceId = null;
			iv_eventProperties = null;
		}
		
		public virtual System.String getEventType()
		{
			return iv_eventType;
		}
		
		public virtual System.String getAssetSourceId()
		{
			return iv_assetSourceId;
		}
		
		/// <summary>
		/// Throws when the event was built without an identifier, for example by the no-argument
		/// constructor.
		/// </summary>
		public virtual System.String getAssetId()
		{
			return iv_assetIdentifier.getAssetId();
		}
		
		public virtual java.util.Properties getEventProperties()
		{
			return iv_eventProperties;
		}
		
		public override bool Equals(System.Object obj)
		{
			if ((obj is AssetSourceEvent) == false)
				return false;
			
			AssetSourceEvent test = (AssetSourceEvent) obj;
			// All four fields must match, the properties included.
			return (com.selrorex.common.Helper.equal(iv_eventType, test.getEventType()) && com.selrorex.common.Helper.equal(iv_assetSourceId, test.getAssetSourceId()) && com.selrorex.common.Helper.equal(iv_assetIdentifier, test.getAssetIdentifier()) && com.selrorex.common.Helper.equal(iv_eventProperties, test.getEventProperties()));
		}
		
		public override int GetHashCode()
		{
			// Hashes through the identifier, so an event with no identifier throws here. Equal
			// events have equal identifiers, so they hash alike.
			return iv_assetIdentifier.GetHashCode();
		}
		
		public  override System.String ToString()
		{
			return new java.lang.StringBuffer().append("AssetSourceEvent:\n" + "Event Type = ").append(iv_eventType).append("\nAssetSource Id = ").append(iv_assetSourceId).append("\nAsset Identifier = ").append((System.Object) iv_assetIdentifier).append("\nEvent Properties = ").append((System.Object) iv_eventProperties).ToString();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(32772)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
