/*
 * Declares the operations a library service offers: listing libraries, projects, users, groups and
 * profiles; browsing and searching assets; managing stored standard and model-based queries;
 * acquiring asset licenses; and registering for notifications and event listeners. Most results
 * come back as untyped java.util.Collection or string arrays, so this contract does not fix
 * element types. Methods that may fail carry JavaThrownExceptions naming the checked exceptions an
 * implementation may throw, mostly NotFoundException and DuplicateException.
 */
namespace com.selrorex.external.library
{
	[com.ms.vjsharp.cor.JavaInterface]
    public interface ILibraryAPI
    {
		/// <summary>
		/// Library-level calls take a library ID string and project-level calls a project URN;
		/// getLibraryByName returns a single LibraryIdentifier.
		/// </summary>
		java.util.Collection getAssets(string libraryId, string userId);
		java.util.Collection getLibraries();
		java.util.Collection validatePublishTemplate(string libraryId, string publishTemplate);
		LibraryIdentifier getLibraryByName(string name);
		/// <summary>
		/// In each JavaThrownExceptions string, the leading number counts the exception types that
		/// follow, separated by semicolons.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		ClassifiedAssetTree getClassifiedAssetTree(string projectURN, string userID, string[] av_sortClassifiers);
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		string[] getProjectSortClassifiers(string projectURN, string userID);
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		java.util.Collection getUnclassifiedAssets(string projectURN, string userID);
		/// <summary>
		/// A published asset can be fetched either by asset URN or by library ID plus asset ID.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		PublishedAsset getPublishedAsset(string assetURN, string userId);
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		PublishedAsset getPublishedAssetById(string libraryId, string assetId, string userID);
		/// <summary>
		/// getProjects is overloaded: this form adds a user ID and declares NotFoundException,
		/// while the form taking only a library ID declares nothing.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		java.util.Collection getProjects(string libraryID, string userID);
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		java.util.Collection getStandardQueries(string projectURN, string userID);
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		java.util.Collection getModelBasedQueries(string projectURN, string userID);
		java.util.Collection getLibraryClassificationCriteria(string libraryID);
		java.util.Collection getLibraryReferenceModels(string libraryID);
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		java.util.Collection getReferenceModels(string projectURN);
		/// <summary>
		/// Stored queries are addressed by AssetQueryIdentifier for fetch, delete, rename, notes
		/// and results, while create and update take the whole query object.
		/// </summary>
		StandardQuery getStandardQuery(AssetQueryIdentifier iden);
		ModelBasedQuery getModelBasedQuery(AssetQueryIdentifier identifier);
		/// <summary>
		/// Creating a query returns a string and declares DuplicateException; the two update
		/// methods return a bool and may also throw NotFoundException.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/DuplicateException;")]
		string createModelBasedQuery(ModelBasedQuery modelBasedQuery);
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/DuplicateException;")]
		string createStandardQuery(StandardQuery standardQuery);
		/// <summary>
		/// deleteAssetQuery is the only operation here that declares NotAllowedOperationException.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/library/NotAllowedOperationException;")]
		void deleteAssetQuery(AssetQueryIdentifier identifier);
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;com/selrorex/external/NotFoundException;com/selrorex/external/DuplicateException;")]
		bool updateStandardQuery(StandardQuery standardQuery);
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;com/selrorex/external/NotFoundException;com/selrorex/external/DuplicateException;")]
		bool updateModelBasedQuery(ModelBasedQuery modelBasedQuery);
		java.util.Collection getStandardQueryResult(AssetQueryIdentifier standardQuery);
		java.util.Collection getModelBasedQueryResult(AssetQueryIdentifier modelBasedQuery);
		/// <summary>
		/// Asset search comes in several forms: by the drmURN, icName, iName and fName values; by
		/// name, function or keyword; and a multi-search that takes no user ID.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		java.util.Collection getAssetsByIC(string projectURN, string userID, string drmURN, string icName, string iName, string fName);
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		java.util.Collection getAssetsByName(string query, string projectURN, string userID);
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		java.util.Collection getAssetsByFunction(string query, string projectURN, string userID);
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		java.util.Collection getAssetsByKeyword(string query, string projectURN, string userID);
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		java.util.Collection getMultiSearchAssets(string query, string projectURN);
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		java.util.Collection getStandardQueriesByName(string searchString, string projectURN, string userID);
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		java.util.Collection getModelBasedQueriesByName(string searchString, string projectURN, string userID);
		/// <summary>
		/// Registration and its removal take the same asset URN array, library ID and user ID.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		void registerForNotification(string[] assetURNs, string libraryID, string userID);
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		void removeUserNotificationRegistration(string[] assetURNs, string libraryID, string userID);
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		java.util.Collection getSubscribedAssets(string libraryId, string userID);
		string[] getAssetQueryStatuses(string libraryId);
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		java.util.Collection getAcquiredAssets(string libraryId, string projectURN);
		/// <summary>
		/// acquireAsset takes a comment and declares NotFoundException, while getAssetLicense reads
		/// a license for a project and asset without declaring any.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		AssetLicense acquireAsset(string libraryId, string projectURN, string userID, string assetURN, string comment);
		AssetLicense getAssetLicense(string libraryId, string projecURN, string assetURN);
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		ProjectUser getProjectUser(string libraryID, string projectURN, string userId);
		/// <summary>
		/// The transient runners take a query object rather than an identifier and return a
		/// collection directly.
		/// </summary>
		java.util.Collection runTransientStandardQuery(StandardQuery query);
		java.util.Collection runTransientModelBasedQuery(ModelBasedQuery query);
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		java.util.Collection getProfileClassificationCriteria(string libraryId, string projectName);
		/// <summary>
		/// registerListener returns an int, and removeListener takes a library ID with an int
		/// listener ID; the properties, filter and retry count are given only at registration.
		/// </summary>
		int registerListener(string libraryId, java.util.Properties properties, com.selrorex.external.notification.EventFilter eventFilter, int retryAttemptsAllowed);
		void removeListener(string libraryId, int listenerId);
		/// <summary>
		/// Takes a single Event and declares no checked exception.
		/// </summary>
		void notifyListeners(com.selrorex.external.notification.Event event_Renamed);
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;com/selrorex/external/NotFoundException;com/selrorex/external/DuplicateException;")]
		void renameAssetQuery(AssetQueryIdentifier iden);
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		java.util.Collection getAssetQueryNotes(AssetQueryIdentifier iden);
		/// <summary>
		/// Notes are added as a whole collection and read back through getAssetQueryNotes.
		/// </summary>
		void addNotesToAssetQuery(AssetQueryIdentifier iden, java.util.Collection notes);
		java.util.Collection getOrganizationalGroups(string libraryId);
		java.util.Collection getProjects(string libraryId);
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		Project getProject(string libraryId, string projectname);
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		OrgGroup getOrganizationalGroup(string libraryId, string groupname);
		java.util.Collection getProfiles(string libraryId);
		java.util.Collection getAssetViews(string libraryId);
		java.util.Collection getUsers(string libraryId);
		string[] getPublishTemplates(string libraryId, string orgGroupName);
		/// <summary>
		/// The project, user and group create and update calls all take a requestorURN alongside
		/// the object; createUser declares only DuplicateException.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;com/selrorex/external/NotFoundException;com/selrorex/external/DuplicateException;")]
		string createProject(Project project, string requestorURN);
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/DuplicateException;")]
		string createUser(User user, string requestorURN);
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;com/selrorex/external/NotFoundException;com/selrorex/external/DuplicateException;")]
		bool updateProject(Project project, string requestorURN);
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		User getUser(string libraryId, string account);
		/// <summary>
		/// updateUser returns nothing, whereas updateProject and updateGroup return a bool.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;com/selrorex/external/NotFoundException;com/selrorex/external/DuplicateException;")]
		void updateUser(User user, string requestorURN);
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;com/selrorex/external/NotFoundException;com/selrorex/external/DuplicateException;")]
		string createGroup(OrgGroup og, string requestorURN);
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;com/selrorex/external/NotFoundException;com/selrorex/external/DuplicateException;")]
		bool updateGroup(OrgGroup og, string requestorURN);
		/// <summary>
		/// Takes only a profile URN, with no library ID.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		Profile getProfile(string profileURN);
	}
}
