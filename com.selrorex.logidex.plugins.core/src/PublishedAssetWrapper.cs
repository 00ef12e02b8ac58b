using System;
using com.selrorex.external.library;
		
namespace com.selrorex.logidex.plugins.core
{
	
	/// <g:class xmlns:g="http://xml.gsfc.nasa.gov/doc/">
	/// <summary>
	/// wrapper class for the "PublishedAsset" class.  "PublishedAsset" is the web object 
	/// this extension holds other information needed by the client
	/// </summary>
	public class PublishedAssetWrapper : DefaultAssetIdentifierWrapper
	{
		/// <summary>
		/// the assetLicense object for this published asset, is null if no call to retrieveSetLicense
		/// has not been performed
		/// </summary>
		private com.selrorex.external.library.AssetLicense assetLicense = null;
		private PublishedAsset asset;
		private ILibraryDispatcher library;
		
		/// <summary>
		/// asset must be non-null, as its URN and id are read before the base constructor runs.
		/// </summary>
		public PublishedAssetWrapper(PublishedAsset asset, ILibraryDispatcher library) : base(asset.getURN(), asset.getAssetId(), library)
		{
			this.asset = asset;
			this.library = library;
		}
		
		/// <summary>
		/// method to set the assetLicense for this published asset
		/// </summary>
		virtual public void  setAssetLicense(com.selrorex.external.library.AssetLicense assetLicense)
		{
			this.assetLicense = assetLicense;
		}
		
		/// <summary>
		/// method to get the assetLicense for this published asset
		/// will return null if the retrieveSetLicense has not been executed
		/// </summary>
		virtual public com.selrorex.external.library.AssetLicense getAssetLicense()
		{
			return assetLicense;
		}
		
		/// <summary>
		/// method for the underlying web object's getPublishedAsset
		/// </summary>
		public override PublishedAsset getPublishedAsset()
		{
			return asset;
		}
		
		
		/// <summary>
		/// method for the underlying web object's setPublishedAsset
		/// </summary>
		virtual public void  setPublishedAsset(PublishedAsset passet)
		{
			asset = passet;
		}
		
		/// <summary>
		/// convenience method to call registerForNotification - subscribe for notification that this
		/// asset has been updated
		/// </summary>
		public virtual void  subscribe()
		{
		    // Registers only this asset's URN for update notifications; unSubscribe removes the
		    // same single URN.
		    library.registerForNotification(new System.String[]{ getURN() });
		}
		
		/// <summary>
		/// convenience method to call removeUserNotificationRegistration - unsubscribe for notification that this
		/// asset has been updated
		/// </summary>
		public virtual void  unSubscribe()
		{
		    library.removeUserNotificationRegistration(new System.String[] { getURN() });
		}
		
		/// <summary>
		/// convenience method, tells whether this asset has been downloaded. 
		/// </summary>
		public virtual bool  isAssetAttached()
		{
			// True only when a license has been set and its status name is exactly "Registered";
			// without a license it is always false.
			bool exists = false;
			
			if (assetLicense != null)
			{
				com.selrorex.external.library.AssetLicenseStatus status = assetLicense.getStatus();
				if (status != null && status.getName().Equals("Registered"))
				{
					exists = true;
				}
			}
			return exists;
		}
		
		/// <summary>
		/// convenience method to call the library main method downloadArtifact, to get the artifact and save
		/// it wnder the specified filename
		/// </summary>
		public virtual void  downloadArtifact(System.String artifactID, System.String fileName)
		{
			// Uses the asset id of the current wrapped asset, so it follows any later
			// setPublishedAsset call.
			getLibrary().downloadArtifact(asset.getAssetId(), artifactID, fileName);
		}
		
		/// <summary>
		/// Read from the wrapped asset each time, so after setPublishedAsset it reflects the new
		/// asset rather than the URN given to the base at construction.
		/// </summary>
		public override System.String getURN()
		{
		    return asset.getURN();
		}
	}
}
