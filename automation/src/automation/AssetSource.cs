namespace com.selrorex.automation
{
	using System;
	
	/// <summary>
	/// An asset source is a data source including all the data stored within. Each automation tool may read
	/// zero, one, or many individual asset sources.
	/// </summary>
	public interface AssetSource
	{
		
		///<summary>
		/// Retrieve the asset from the repository. The asset is returned as an object.
		///</summary>
		///<param name="assetId">Unique id (within asset source)</param>
		///<param name="lock">If true, it will be locked so others cannot retrieve it</param>
		///<exception cref="NotFoundException">If the id is not found.</exception>
		///<exception cref="AssetLockException">If the id has been locked</exception>
		///<exception cref="AssetStateException">If the id can not be locked or unlocked, due to asset state</exception>
		///<exception cref="AssetSourceException">If there was a problem getting the asset out of the repository</exception>
		///<exception cref="AutomationException">Other automation exceptions.</exception>
		com.selrorex.automation.asset.Asset getAsset(String assetId, bool @lock);
		
		///<summary>
		/// Retrieves the asset as a string. This is useful when you just need a hold of the asset just to pass
		/// the asset from one asset source to another. This avoids the need for a tool to know about the asset class. The XMLString
		/// can be passed directly into the storeAsset method, using an asset repository object.
		///</summary>
		///<seealso cref="com.selrorex.automation.AssetRepository">
		///</seealso> 
		///<param name="assetId">Unique id (within asset source)</param>
		///<param name="lock">If true, it will be locked so others cannot retrieve it</param>
		///<exception cref="NotFoundException">If the id is not found.</exception>
		///<exception cref="AssetLockException">If the id has been locked</exception>
		///<exception cref="AssetStateException">If the id can not be locked or unlocked, due to the asset state.</exception>
		///<exception cref="AssetSourceException">If there was a problem getting the asset out of the repository</exception>
		///<exception cref="AutomationException">Other automation exceptions.</exception>
		String getAssetString(String assetId, bool @lock);
		
		/// <summary>
		/// Gets the AssetInformation array sorted in their indexed format.  Use the
		/// constants in com.selrorex.automation.asset.AssetConstants to reference the
		/// data structure.</summary>
		/// <returns>	an AssetInformation[].
		/// </returns>
		/// <param name="name">	The name of the asset to retrieve or NULL for all assets.
		/// </param>
		/// <param name="version">	The version of the asset to retrieve or NULL for all versions.
		/// </param>
		/// <exception cref="NotFoundException">If an asset cannot be found from the parameters given or there is no asset information in the database
		/// </exception>
		/// <exception cref="AssetSourceException">If there was a database connection problem or some other problem with the database.
		/// </exception>
		com.selrorex.automation.asset.AssetInformation[] getAssetsInfo(String name, String version);
		
		///<summary>
		///Get a particular artifacts from the stored asset.
		/// 
		///</summary>
		///<param name="assetId">Unique id (within asset source)</param>
		///<param name="artifactId">Identifier for the artifact</param>
		///<exception cref="NotFoundException">If the id is not found.</exception>
		///<exception cref="AssetSourceException">If there was a problem getting the asset out of the repository</exception>
		///<exception cref="AutomationException">Other automation exceptions.</exception>
		com.selrorex.automation.asset.ArtifactData getStoredArtifact(String assetId, String artifactId);
		
		///<summary>
		///Get the stored artifacts from the stored asset.  The data will not be loaded from the streams.  It simply fetches the definition of the artifacts
		/// 
		///</summary>
		///<param name="assetId">Unique id (within asset source)</param>
		///<exception cref="NotFoundException">If the id is not found.</exception>
		///<exception cref="AssetSourceException">If there was a problem getting the asset out of the repository</exception>
		com.selrorex.automation.asset.ArtifactData[] getAllStoredArtifacts(String assetId);
		
		///<summary>
		/// Gets all the templates from the store.  It fetches the templates from the template.map, and then
		/// stores it away in the specified temporary directory.
		/// 
		///</summary>
		///<param name="destinationDir">destination directory for templates to be stored.</param>
		///<exception cref="NotFoundException">If the id is not found.</exception>
		///<exception cref="AssetSourceException">If there was a problem getting the asset out of the repository</exception>
		///<exception cref="IOException">If there was a problem writing the templates to the destination directory.</exception>
		void  getTemplates(java.io.File destinationDir);
		
		
		///<summary>
		///Store an object.  If the asset is new, it is stored as new; otherwise, it is overwritten.
		/// Make sure the asset is of the correct type.
		/// 
		///</summary>
		///<param name="asset">Asset object to be stored.</param>
		///<param name="note">The audit note for the asset.</param>
		///<exception cref="AssetLockException">Not locked or locked by another user.</exception>
		///<exception cref="AssetStateException">If the asset is in the wrong state for storing.</exception>
		///<exception cref="AssetSourceException">If there was a problem getting the asset out of the repository</exception>
		///<exception cref="AutomationException">Other automation exceptions.</exception>
		///<returns> The unique asset id
		///</returns>
		String storeAsset(com.selrorex.automation.asset.Asset asset, String note);
		
		///<summary>
		///Store an artifact within the asset.  The asset must already exist, it can not be new.  If the artifact is new, it is stored as new;
		/// otherwise, it is overwritten.
		/// 
		///</summary>
		///<param name="assetId">Unique id (within asset source)</param>
		///<param name="artifactId">Identifier for the artifact</param>
		///<param name="sourceFile">File to be stored</param>
		///<exception cref="AssetLockException">Not locked or locked by another user.</exception>
		///<exception cref="AssetStateException">If the asset is in a bad state for storing.</exception>
		///<exception cref="NotFoundException">If the asset does not already exist.</exception>
		///<exception cref="AssetSourceException">If there was a problem getting the asset out of the repository</exception>
		///<exception cref="IOException">If there was a problem reading the data.</exception>
		void  storeArtifact(String assetId, String artifactId, java.io.File sourceFile);
		
		///<summary>
		///Store an artifact within the asset.  The asset must already exist; it can not be new.  If the artifact is new, it is stored as new;
		/// otherwise, it is overwritten.
		/// For convenience, set artifactName to the simple file name (not full path name) associated with the stream.
		/// 
		///</summary>
		///<param name="assetId">Unique id (within asset source)</param>
		///<param name="artifactId">Identifier for the artifact</param>
		///<param name="artifactName">Name for the artifact</param>
		///<param name="stream">Input stream with data, may be either binary or text.</param>
		///<param name="contentType">ContentType of the data</param>
		///<exception cref="AssetLockException">Not locked or locked by another user.</exception>
		///<exception cref="AssetStateException">If the asset is in a bad state for storing.</exception>
		///<exception cref="NotFoundException">If the asset does not already exist.</exception>
		///<exception cref="AssetSourceException">If there was a problem getting the asset out of the repository</exception>
		///<exception cref="IOException">If there was a problem reading the data.</exception>
		void  storeArtifact(String assetId, String artifactId, String artifactName, java.io.InputStream stream, com.selrorex.common.ContentType contentType);
		
		///<summary>
		///Store an artifact within the asset.  The asset must already exist; it can not be new.  If the artifact is new, it is stored as new;
		/// otherwise, it is overwritten.
		/// The ArtifactData should have already been constructed. 
		/// 
		///</summary>
		///<param name="assetId">Unique id (within asset source)</param>
		///<param name="artifactData">ArtifactData object</param>
		///<exception cref="AssetLockException">Not locked or locked by another user.</exception>
		///<exception cref="AssetStateException">If the asset is in a bad state for storing.</exception>
		///<exception cref="NotFoundException">If the asset does not already exist.</exception>
		///<exception cref="AssetSourceException">If there was a problem getting the asset out of the repository</exception>
		///<exception cref="IOException">If there was a problem reading the data.</exception>
		void  storeArtifact(String assetId, com.selrorex.automation.asset.ArtifactData artifactData);
		
		
		///<summary>
		///Submits an asset to get published - the asset needs to be locked prior to calling the submit for publish.
		///This may be used for assets that are to be deployed as a batch.
		///The publish template name must be specified.  The audit note may also be specified.
		/// 
		///</summary>
		///<param name="assetId">Unique id (within asset source)</param>
		///<param name="publishTemplate">File object to publish template. Cannot be null.</param>
		///<param name="note">Audit note to be associated with this operation.</param>
		///<exception cref="AssetLockException">Not locked or locked by another user.</exception>
		///<exception cref="AssetStateException">If the asset is in a bad state for storing.</exception>
		///<exception cref="NotFoundException">If the asset does not already exist.</exception>
		///<exception cref="AssetSourceException">If there was a problem getting the asset out of the repository</exception>
		///<exception cref="IOException">If the publishTemplate type is different than this asset source type.  It should either be a java class or a .xml/XMTP file.</exception>
		void  submitForPublish(String assetId, java.io.File publishTemplate, String note);
		
		///<summary>
		///Delete a particular artifact from the store.
		/// 
		///</summary>
		///<param name="assetId">Unique id (within asset source)</param>
		///<param name="artifactId">Identifier for the artifact</param>
		///<exception cref="AssetStateException">If the asset is in a bad state for storing or artifact is not connected with the asset</exception>
		///<exception cref="AssetLockException">Asset is not locked or locked by another user.</exception>
		///<exception cref="AssetSourceException">If there was a problem deleting the artifact from the asset source.</exception>
		void  deleteStoredArtifact(String assetId, String artifactId);
		
		
		///<summary>
		///Delete an asset.  All related files to the asset will be deleted.  This includes any artifacts
		/// or versions.
		/// 
		///</summary>
		///<param name="assetId">Unique id (within asset source)</param>
		///<exception cref="AssetLockException">Asset is not locked or locked by another user.</exception>
		///<exception cref="NotFoundException">If the asset does not already exist.</exception>
		///<exception cref="AssetStateException">If the asset is in a bad state for deleting.</exception>
		///<exception cref="AssetSourceException">If there was a problem getting the asset out of the repository</exception>
		void  deleteAsset(String assetId);
		
		
		///<summary>
		///Returns the asset information of the locked assets in the asset store.
		///		
		///</summary>
		///<exception cref="AssetSourceException">If there was a problem getting the asset out of the repository</exception>
		com.selrorex.automation.asset.AssetInformation[] getLockedAssetIds();
		
		///<summary>
		///Locks the asset in the store.  This allows the store to ensure only one user is modifying the asset at a time.
		///Assets can only be locked if they are in the following states:  UNDER_DEVELOPMENT, PUBLISH_ERROR, IN_REVISION, and
		/// READY_FOR_PUBLISH. 
		///
		///</summary>
		///<param name="assetId">Unique id (within asset source)</param>
		///<exception cref="NotFoundException">If the asset does not already exist.</exception>
		///<exception cref="AssetStateException">If the asset is in a bad state for locking or unlocking</exception>
		///<exception cref="AssetLockException">Asset is not locked or locked by another user.</exception>
		///<exception cref="AssetSourceException">If there was a problem getting the asset out of the repository</exception>
		void  lockAsset(String assetId);
		
		///<summary>
		///Unlock the asset.
		///
		///</summary>
		///<param name="assetId">Unique id (within asset source)</param>
		///<exception cref="NotFoundException">If the asset does not already exist.</exception>
		///<exception cref="AssetLockException">Asset is not locked or locked by another user.</exception>
		///<exception cref="AssetSourceException">If there was a problem getting the asset out of the repository</exception>
		void  unLockAsset(String assetId);
		
		///<summary>
		///Validates the asset. This validates UML capture program, publish template artifact,
		/// content of each artifacts, and all of the templates.  The template used must be specified.
		///An empty return value indicates the asset has passed validation. Validate does not mux the template
		/// before running it.  You must manually mux the template first.
		///
		///</summary>
		///<param name="assetId">Unique id (within asset source)</param>
		///<param name="publishTemplate">File object to publish template. Cannot be null.</param>
		///<exception cref="NotFoundException">If the asset does not already exist.</exception>
		///<exception cref="AssetSourceException">If there was a problem getting the asset out of the repository</exception>
		///<exception cref="IOException">If the publishTemplate type is different than this asset source type.  It should either be a java class or a .xml/XMTP file.</exception>
		String[] validateForPublish(String assetId, java.io.File publishTemplate);
	}
	public static class AssetSource_Fields
	{
		public static readonly string COPYRIGHT = "Copyright 2000 Example Software, Inc. All Rights Reserved";
	}
}
