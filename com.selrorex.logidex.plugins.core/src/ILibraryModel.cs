/*
 * Contract for the in-memory model of one library's contents. It holds maps of assets, subscribed
 * and acquired assets, and standard and model-based queries. It also holds collections of NFRs,
 * DRMs, asset templates, type definitions and classification criteria, plus the classified asset
 * tree, active user and project profile. Add methods take DisplayAsset or AssetQueryIdentifier
 * objects, while every remove method takes only a URN string.
 */
namespace com.selrorex.logidex.plugins.core{
	public interface ILibraryModel {
		java.util.Map getSubscribedAssets();
		
		java.util.Map getAcquiredAssets();
		
		java.util.Map getStandardQueries();
		
		java.util.Map getModelBasedQueries();
		
		java.util.Collection getLibraryNFRs();
		
		java.util.Collection getLibraryDRMs();
		
		string[] getQueryStatuses();
		
		com.selrorex.external.library.ClassifiedAssetTree getClassifiedAssetTree();
		
		void setClassifiedAssetTree(com.selrorex.external.library.ClassifiedAssetTree tree);
		
		java.util.Collection getProfileClassificationCriteria();
		
		com.selrorex.external.library.Profile getActiveProjectProfile();
		
		com.selrorex.external.library.User getActiveUser();
		
		java.util.Collection getAssetTypeDefinitions();
		
		java.util.Map getAssets();
		
		java.util.Collection getAssetTemplates();
		
		bool hasAsset(string URN);
		
		bool hasAssetQueryWithName(string name);
		
		bool hasModelBasedQueryWithName(string name);
		
		void addModelBasedQuery(com.selrorex.external.library.AssetQueryIdentifier identifier);
		
		void removeModelBasedQuery(string URN);
		
		void addStandardQuery(com.selrorex.external.library.AssetQueryIdentifier identifier);
		
		void removeStandardQuery(string URN);
		
		void addAcquiredAsset(com.selrorex.external.library.DisplayAsset asset);
		
		void removeAcquiredAsset(string URN);
		
		void addSubscribedAsset(com.selrorex.external.library.DisplayAsset asset);
		
		void removeSubscribedAsset(string URN);
		
		void addAsset(com.selrorex.external.library.DisplayAsset asset);
		
		void removeAsset(string URN);
		
		string getAssetIdByURN(string URN);
		
		/// <summary>
		/// These flags say whether templates and type definitions have been retrieved, before
		/// callers rely on the matching getters.
		/// </summary>
		bool isAssetsTemplatesRetrieved();
		
		bool isAssetTypeDefinitionsRetrieved();
		
		void release();
		
		/// <summary>
		/// Lookups by id and by URN both return a DisplayAsset, while getAssetIdByURN returns only
		/// the id string.
		/// </summary>
		com.selrorex.external.library.DisplayAsset findDisplayAssetById(string id);
		
		com.selrorex.external.library.DisplayAsset findDisplayAssetByURN(string urn);
	}
}
