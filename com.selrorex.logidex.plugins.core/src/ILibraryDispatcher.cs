/*
 * Extends a library connection with the work the plugin does against one library. It owns the tree
 * filter, favorites, catalog, asset source, library API handle, project user and library model,
 * and links to a tree viewer. Its remote operations fetch assets, download artifacts, manage
 * standard and model-based queries, handle notification registrations, acquire, unlock or delete
 * assets, and search. Every method from getPublishedAsset onward declares LibraryException, except
 * the two listener methods.
 */
namespace com.selrorex.logidex.plugins.core{
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/selrorex/logidex/plugins/core/ILibraryConnection;")]
	public interface ILibraryDispatcher : com.selrorex.logidex.plugins.core.ILibraryConnection {
		void dispose();
		
		com.selrorex.logidex.plugins.core.AssetTreeFilter getFilter();
		
		/// <summary>
		/// The viewer and dispatcher each have a setter for the other (setViewer here,
		/// IAssetTreeViewer.setLibrary there). The interfaces do not link them, so callers must set
		/// both.
		/// </summary>
		void setViewer(com.selrorex.logidex.plugins.core.IAssetTreeViewer viewer);
		
		com.selrorex.logidex.plugins.core.IAssetTreeViewer getViewer();
		
		com.selrorex.logidex.plugins.core.Favorites getFavorites();
		
		com.selrorex.logidex.plugins.core.CommonAssetSource getAssetSource();
		
		/// <summary>
		/// The parameter is named as, escaped with @ because as is a C# keyword. setILibraryAPI
		/// reuses the same name.
		/// </summary>
		void setAssetSource(com.selrorex.logidex.plugins.core.CommonAssetSource @as);
		
		com.selrorex.external.library.ILibraryAPI getILibraryAPI();
		
		void setILibraryAPI(com.selrorex.external.library.ILibraryAPI @as);
		
		com.selrorex.logidex.plugins.core.Catalog getCatalog();
		
		void setCatalog(com.selrorex.logidex.plugins.core.Catalog catalog);
		
		com.selrorex.external.library.ProjectUser getProjectUser();
		
		void setProjectUser(com.selrorex.external.library.ProjectUser user);
		
		/// <summary>
		/// The library model holds the asset and query maps exposed by ILibraryModel, and setting
		/// it replaces what getLibraryModel returns.
		/// </summary>
		void setLibraryModel(com.selrorex.logidex.plugins.core.ILibraryModel model);
		
		com.selrorex.logidex.plugins.core.ILibraryModel getLibraryModel();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		com.selrorex.logidex.plugins.core.PublishedAssetWrapper getPublishedAsset(string assetURN);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		void downloadArtifact(string assetID, string artifactID, string filename);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		com.selrorex.external.library.AssetQueryIdentifier createStandardQuery(com.selrorex.external.library.StandardQuery standardQuery);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		com.selrorex.external.library.AssetQueryIdentifier createModelBasedQuery(com.selrorex.external.library.ModelBasedQuery modelBasedQuery);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		bool updateStandardQuery(com.selrorex.logidex.plugins.core.StandardQueryWrapper standardQueryWrapper);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		bool updateModelBasedQuery(com.selrorex.logidex.plugins.core.ModelBasedQueryWrapper modelBasedQueryWrapper);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		com.selrorex.logidex.plugins.core.StandardQueryWrapper getStandardQuery(com.selrorex.external.library.AssetQueryIdentifier identifier);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		com.selrorex.logidex.plugins.core.ModelBasedQueryWrapper getModelBasedQuery(com.selrorex.external.library.AssetQueryIdentifier identifier);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		void deleteAssetQuery(string urn);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		java.util.Collection runStandardQuery(string URN);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		java.util.Collection runModelBasedQuery(string URN);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		java.util.Collection runTransientModelBasedQuery(com.selrorex.external.library.ModelBasedQuery query);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		java.util.Collection runTransientStandardQuery(com.selrorex.external.library.StandardQuery query);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		void removeUserNotificationRegistration(string[] URNs);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		void removeAllUserNotificationRegistration();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		void registerForNotification(string[] URNs);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		com.selrorex.external.library.AssetLicense acquireAsset(string assetURN, string comment, java.io.File attachment);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		com.selrorex.external.library.AssetLicense getAssetLicense(string assetURN);
		
		void addLibraryDispatcherListener(com.selrorex.logidex.plugins.core.LibraryDispatcherListener listener);
		
		void removeLibraryDispatcherListener(com.selrorex.logidex.plugins.core.LibraryDispatcherListener listener);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		void unLockAsset(string assetID);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		void deleteAsset(string assetID);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		void updateUser(com.selrorex.external.library.User user, bool rebuildCAT);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		java.util.Collection getMultiSearchAssets(string searchString);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		java.util.Collection getAssetsByKeyword(string searchString);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		java.util.Collection getAssetsByName(string searchString);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		java.util.Collection getAssetsByFunction(string searchString);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		java.util.Collection getAssetsByIC(string DRMURN, string ICName, string iName, string fName);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		java.util.Collection getAssetQueryNotes(com.selrorex.external.library.AssetQueryIdentifier identifier);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		void addNotesToAssetQuery(com.selrorex.external.library.AssetQueryIdentifier identifier, java.util.Collection notes);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		void renameAssetQuery(com.selrorex.external.library.AssetQueryIdentifier identifier);
	}
}
