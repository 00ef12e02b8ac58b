/*
 * Declares read access to one asset source: its id, name, description and library id, and assets
 * by id or as an AssetIdentifier. It also covers asset lists by search, by type, by name and
 * version, or by completeness, plus artifact streams and artifact info. IWriteableAssetSource
 * extends it with write members.
 */
using System;
using com.ms.vjsharp.cor;
using com.selrorex.common;
namespace com.selrorex.external.assetsource
{
    /// <summary>
    /// Interface IAssetSource. </summary>
    [JavaInterface]
    public  interface IAssetSource
    {

        System.String getAsset(System.String id);
        AssetIdentifier getAssetIdentifier(System.String id);
        System.String getId();

        System.String getDescription();
        System.String getName();
        ArtifactInputStream getArtifact(System.String assetId, System.String artifactId);
        ArtifactInfo getArtifactInfo(System.String assetId, System.String artifactId);
        
        java.util.Collection getArtifactInfos(System.String assetId);

       
        
        /// <summary>
        /// Only this search form declares NotFoundException. states is an array, so one call can
        /// pass several state names.
        /// </summary>
        [JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
        java.util.Collection getAssets(System.String assetStereotypeName, System.String[] states, System.String searchString);
        
        java.util.Collection getAssetsByType(System.String assetTypeDefinitionName, System.String[] states);

        java.util.Collection getAssets(System.String assetName, System.String assetVersion);
        
        System.String getLibraryId();
        int registerExternalListener(java.util.Properties properties);
        void removeExternalListener(int listenerId);

        java.util.Collection getCompleteAssets();
        java.util.Collection getIncompleteAssets();
    }

	/// <summary>
	/// These are plain static fields, not const, so assigning one anywhere changes what every
	/// reader sees.
	/// </summary>
	public static class IAssetSource_Fields
	{
		public static System.String EDITABLE_STATE = "editable";
		public static System.String READONLY_STATE = "readonly";
	}
}
