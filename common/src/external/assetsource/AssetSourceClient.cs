/*
 * Client-side handle for one asset source, named by id. Each query is forwarded to an
 * IAssetSourceClientAPI adapter, with the stored id as the first argument. The constructor gets
 * the adapter from AssetSourceAPIClientAccess using the supplied properties and looks up the
 * AssetSourceIdentifier through it. It then puts the properties into its own Properties object,
 * and throws NotFoundException if the lookup returned null. Name, description and library id come
 * from the cached identifier, not from the adapter. The adapter field is not serialized, so after
 * deserialization getAssetSourceClientAPI rebuilds it lazily from the stored properties.
 */
using System;
namespace com.selrorex.external.assetsource
{
	
	/** Implements the {@link com.selrorex.external.assetsource.IAssetSource IAssetSource} interface.
	*/
	[System.Serializable]
	[com.ms.vjsharp.cor.JavaInterfaces("2;com/selrorex/external/assetsource/IAssetSource;java/io/Serializable;")]
	public class AssetSourceClient : IAssetSource, java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		new public static System.String COPYRIGHT = "(c) Copyright Sample Vendor, Inc. 2001";
		private static com.selrorex.common.logging.Logger logger;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		new public System.String iv_assetSourceId;
		[System.NonSerialized, com.ms.vjsharp.cor.JavaFlags(132)]
		new public IAssetSourceClientAPI iv_assetSourceClientAPI;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		new public AssetSourceIdentifier iv_assetSourceIdentifier;
		/// <summary>
		/// This object is never null in a constructed instance. It is empty when no properties were
		/// passed in.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		new public java.util.Properties iv_properties;
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		public AssetSourceClient(System.String assetSourceId):this(assetSourceId, (java.util.Properties) null)
		{
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		public AssetSourceClient(System.String assetSourceId, java.util.Properties properties)
		{
			iv_assetSourceId = assetSourceId;
			// The adapter must be set before the next line, because the identifier lookup goes
			// through it.
			setAssetSourceClientAPI(AssetSourceAPIClientAccess.getAssetSourceClientAPI(properties));
			iv_assetSourceIdentifier = getAssetSourceClientAPI().getAssetSource(iv_assetSourceId);
			// Entries are put into a new Properties object rather than keeping a reference to the
			// caller's object.
			iv_properties = new java.util.Properties();
			if (properties != null)
			{
				com.selrorex.common.Helper.propertiesPutAll(properties, iv_properties);
			}
			// The check comes after the adapter call and the property copy, so a missing source
			// still makes that remote lookup before it throws.
			if (iv_assetSourceIdentifier == null)
			{
				throw new NotFoundException(new java.lang.StringBuffer().append("AssetSource with id = ").append(assetSourceId).append(" could not be found").ToString());
			}
		}
		
		public virtual System.String getAsset(System.String id)
		{
			return getAssetSourceClientAPI().getAsset(iv_assetSourceId, id);
		}
		
		public virtual AssetIdentifier getAssetIdentifier(System.String id)
		{
			return getAssetSourceClientAPI().getAssetIdentifier(iv_assetSourceId, id);
		}
		
		public virtual System.String getId()
		{
			return iv_assetSourceId;
		}
		
		public virtual System.String getDescription()
		{
			return iv_assetSourceIdentifier.getDescription();
		}
		
		public virtual System.String getName()
		{
			return iv_assetSourceIdentifier.getName();
		}
		
		public virtual ArtifactInputStream getArtifact(System.String assetId, System.String artifactId)
		{
			// Passes this client to the adapter together with the ids.
			return getAssetSourceClientAPI().getArtifact(iv_assetSourceId, assetId, artifactId, this);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		public virtual java.util.Collection getAssets(System.String assetStereotypeName, System.String[] states, System.String searchString)
		{
			return getAssetSourceClientAPI().getAssets(iv_assetSourceId, assetStereotypeName, states, searchString);
		}
		
		public virtual java.util.Collection getAssets(System.String assetName, System.String assetVersion)
		{
			return getAssetSourceClientAPI().getAssets(iv_assetSourceId, assetName, assetVersion);
		}
		
		public virtual java.util.Collection getAssetsByType(System.String assetTypeDefinitionName, System.String[] states)
		{
			return getAssetSourceClientAPI().getAssetsByType(iv_assetSourceId, assetTypeDefinitionName, states);
		}
		
		public virtual System.String getLibraryId()
		{
			return iv_assetSourceIdentifier.getLibraryId();
		}
		
		public virtual ArtifactInfo getArtifactInfo(System.String assetId, System.String artifactId)
		{
			return getAssetSourceClientAPI().getArtifactInfo(iv_assetSourceId, assetId, artifactId);
		}
		
		public virtual java.util.Collection getArtifactInfos(System.String assetId)
		{
			return getAssetSourceClientAPI().getArtifactInfos(iv_assetSourceId, assetId);
		}
		
		public virtual int registerExternalListener(java.util.Properties properties)
		{
			return getAssetSourceClientAPI().registerExternalListener(iv_assetSourceId, properties);
		}
		
		public virtual void  removeExternalListener(int listenerId)
		{
			getAssetSourceClientAPI().removeExternalListener(iv_assetSourceId, listenerId);
		}
		
		/// <summary>
		/// Returns the internal object itself, so changes made by a caller affect any later lazy
		/// creation of the adapter.
		/// </summary>
		public virtual java.util.Properties getProperties()
		{
			return iv_properties;
		}
		
		public virtual java.util.Collection getCompleteAssets()
		{
			return getAssetSourceClientAPI().getCompleteAssets(iv_assetSourceId);
		}
		
		public virtual java.util.Collection getIncompleteAssets()
		{
			return getAssetSourceClientAPI().getIncompleteAssets(iv_assetSourceId);
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void  setAssetSourceClientAPI(IAssetSourceClientAPI iv_assetSourceClientAPI)
		{
			this.iv_assetSourceClientAPI = iv_assetSourceClientAPI;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual IAssetSourceClientAPI getAssetSourceClientAPI()
		{
			// Here the adapter is rebuilt from iv_properties, which is empty rather than null when
			// the client was built without properties. This differs from the argument the
			// constructor passed.
			if (iv_assetSourceClientAPI == null)
				setAssetSourceClientAPI(AssetSourceAPIClientAccess.getAssetSourceClientAPI(iv_properties));
			return iv_assetSourceClientAPI;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(32772)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// The copy is shallow, so the clone shares its adapter, identifier and properties
			// objects with the original.
			return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public  override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
