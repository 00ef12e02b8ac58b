/*
 * Static helpers that link a library dispatcher with asset queries. They build a connection key,
 * stamp a query with the dispatcher's library, project and user, and wrap a query with its
 * identifier. They also send select and refresh requests to the viewer by URN. The private
 * constructor keeps the class from being instantiated.
 */
using com.selrorex.external.library;
using com.selrorex.external.assetsource;
using com.selrorex.logidex.plugins.utility;
using com.selrorex.common;

namespace com.selrorex.logidex.plugins.core
{
    public class LibraryUtils
    {
        private LibraryUtils()
        {
        }

        /// <summary>
        /// Joins the four parts with colons and no escaping; for example host "srv", library
        /// "main", project "p1" and user "ann" give "srv:main:p1:ann".
        /// </summary>
        public static string getConnectionID(string host, string libraryName, string projectName, string userName)
        {
            return host + ":" + libraryName + ":" + projectName + ":" + userName;
        }

        /// <summary>
        /// Copies the library id, project URN and user from the dispatcher onto the query. Call it
        /// before getAssetQueryIdentifier so the identifier picks these values up.
        /// </summary>
        public static void setTACLibraryParams(ILibraryDispatcher lib, AssetQuery TAC)
        {
            TAC.setLibraryID(lib.getLibraryIdentifier().getLibraryId());
            TAC.setProjectURN(lib.getLibraryProject().getURN());
            TAC.setUserID(lib.getUser());
        }


        /// <summary>
        /// A StandardQuery gets a StandardQueryWrapper; any other query is cast to ModelBasedQuery,
        /// which throws for other types. The identifier comes from getAssetQueryIdentifier, which
        /// has already set type "TAQ" for standard queries.
        /// </summary>
        public static AssetQueryWrapper getAssetQueryWrapper(ILibraryDispatcher lib, AssetQuery TAC)
        {
            AssetQueryWrapper wrapper;
            AssetQueryIdentifier identifier = getAssetQueryIdentifier(TAC);
            if (TAC is StandardQuery)
            {
                identifier.setType("TAQ");
                wrapper = new StandardQueryWrapper((StandardQuery) TAC, identifier, lib);
            }
            else
            {
                wrapper = new ModelBasedQueryWrapper((ModelBasedQuery) TAC, identifier, lib);
            }
            return wrapper;
        }

        // Utility method to create AssetQueryIdentifier
        public static AssetQueryIdentifier getAssetQueryIdentifier(AssetQuery TAC)
        {
            // Copies the query's library id, project URN, URN, user id and name; the type is "TAQ"
            // for a StandardQuery and "TCS" for any other query.
            AssetQueryIdentifier identifier = new AssetQueryIdentifier();
            identifier.setLibraryID(TAC.getLibraryID());
            identifier.setProjectURN(TAC.getProjectURN());
            identifier.setURN(TAC.getURN());
            identifier.setUserID(TAC.getUserID());
            identifier.setName(TAC.getName());
            if (TAC is StandardQuery)
            {
                identifier.setType("TAQ");
            }
            else
            {
                identifier.setType("TCS");
            }
            return identifier;
        }

        /// <summary>
        /// Asks the viewer to select the item by URN, handling only these three types and ignoring
        /// any other item. For a FavoriteAsset the URN comes from getAssetURN.
        /// </summary>
        public static void selectItem(ILibraryDispatcher lib, ILibraryItem item)
        {
            if (item is DisplayAssetWrapper)
                lib.getViewer().genericSelection(((DisplayAssetWrapper) item).getURN());
            if (item is AssetQueryIdentifierWrapper)
                lib.getViewer().genericSelection(((AssetQueryIdentifierWrapper) item).getURN());
            if (item is FavoriteAsset)
                lib.getViewer().genericSelection(((FavoriteAsset) item).getAssetURN());

        }


        // refresh just an item in the viewer
        public static void refreshItem(ILibraryDispatcher lib, ILibraryItem item)
        {
            // Only DisplayAssetWrapper and AssetQueryIdentifierWrapper items are refreshed; other
            // types, FavoriteAsset included, are ignored.
            if (item is DisplayAssetWrapper)
                lib.getViewer().genericRefresh(((DisplayAssetWrapper) item).getURN());
            if (item is AssetQueryIdentifierWrapper)
                lib.getViewer().genericRefresh(((AssetQueryIdentifierWrapper) item).getURN());
        }

        /// <summary>
        /// Collects the model's profile classification criteria into a list and passes each through
        /// Helper.copySerializedObject, returning the results in the same order. Every element must
        /// be a ClassifierCriteria that is Serializable, or a cast fails.
        /// </summary>
        public static java.util.ArrayList getProfileClassificationCriteria(ILibraryDispatcher library)
        {
            java.util.ArrayList tmpList = new java.util.ArrayList();
            CollectionsUtil.addAll(tmpList, library.getLibraryModel().getProfileClassificationCriteria());
            java.util.ArrayList returnList = new java.util.ArrayList(tmpList.size());
            for (int i = 0; i < tmpList.size(); i++)
            {
                ClassifierCriteria criteria = (ClassifierCriteria) tmpList.get(i);
                ClassifierCriteria cloned = (ClassifierCriteria) Helper.copySerializedObject((java.io.Serializable) criteria);
                returnList.add(cloned);
            }
            return returnList;
        }
    }
}
