/*
 * Keeps a tree of user favorites: nested folders and favorite assets under a root node built in
 * the constructor, plus one read-only folder of acquired assets that is created on first use.
 * Folder and favorite-asset changes made through the add and remove methods notify registered
 * property-change listeners through fireDataChanged, while the acquired-asset methods fire no
 * events. saveState writes the tree, except the acquired-assets folder, as nested "item" elements
 * under a JDOM element. restore reads such an element back under the root and marks the instance
 * as restored. favoriteAssets is a flat list that addFavAsset and the node-based removeFavAsset
 * update alongside the tree.
 */
using System;
using System.Runtime.CompilerServices;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.utility;
using com.selrorex.common.logging;

namespace com.selrorex.logidex.plugins.core
{
    public partial class Favorites
    {
        /// <summary>
        /// Root of the whole favorites tree; path lookups, searches, saving and restoring all start
        /// here.
        /// </summary>
        private IAssetTreeNode favRoot;
        /// <summary>
        /// Tree node holding the acquired assets under favRoot; null until acquired assets are
        /// first added, and null again after clearAcquiredAssetsRoot.
        /// </summary>
        private IAssetTreeNode acquiredAssetsNode;
        /// <summary>
        /// User data of acquiredAssetsNode; it is set and cleared together with that node, and
        /// setLibrary points it at a new dispatcher.
        /// </summary>
        private FavoriteFolder acquiredAssetsFolder;
        private ILibraryDispatcher library; //back pointer to dispatcher to which this belongs

        /// <summary>
        /// Property names carried by the events from fireDataChanged, so listeners can tell folder
        /// changes from asset changes and additions from removals.
        /// </summary>
        public static string FOLDER_ADDED = "folder_added";
        public static string FOLDER_REMOVED = "folder_removed";
        public static string ASSET_ADDED = "asset_added";
        public static string ASSET_REMOVED = "asset_removed";
        public static string LOGIDEX_FAVORITES = "Logidex Favorites";
        private const int TAG_FOLDER_TYPE = 0;
        private const int TAG_ASSET_TYPE = 1;
        private static string TAG_NODE = "item";
        private static string TAG_TYPE = "folder";
        private static string TAG_ID = "id";
        private static string TAG_NAME = "name";
        private static string TAG_VERSION = "version";

        private bool restored;
        /// <summary>
        /// Flat list of the FavoriteAsset objects attached through addFavAsset, so callers can get
        /// them without walking the tree.
        /// </summary>
        private java.util.ArrayList favoriteAssets;

        // constant class related members
        private static string CLASS_NAME = typeof(Favorites).FullName;
        private static Logger logger = Logger.getLogger(CLASS_NAME);

        //
        // Property change listeners.
        //
        private java.util.Vector editorStateListeners;

        /// <summary>
        /// initialize must run first so favoriteAssets exists, and setLibrary runs before the root
        /// item is built so the root item receives the dispatcher.
        /// </summary>
        public Favorites(ILibraryDispatcher lib)
        {
            initialize();
            setLibrary(lib);
            IntermediateLibraryItem favRootItem =
                    new IntermediateLibraryItem("Favorites", "favorite_asset_folder.gif", library);
            favRoot = AssetTreeNodeBuilder.createNode(favRootItem, 4);
        }

        public virtual java.util.ArrayList getFavoriteAssets()
        {
            return favoriteAssets;
        }

        public virtual IAssetTreeNode getFavRoot()
        {
            return favRoot;
        }

        /// <summary>
        /// Wraps subfolder in a new FavoriteFolder node under parentFolder, then fires FOLDER_ADDED
        /// with the parent as source and the new node as the new value. Names are not checked for
        /// duplicates here; hasFolder can be used first.
        /// </summary>
        public virtual void addFavFolder(IAssetTreeNode parentFolder, string subfolder)
        {
            IAssetTreeNode node = AssetTreeNodeBuilder.createNode(
                            new FavoriteFolder(subfolder, library), 4);
            parentFolder.addChild(node);
            fireDataChanged(new PropertyChangeEvent(parentFolder, FOLDER_ADDED, null, node));
        }

        /// <summary>
        /// Resolves parentPath against favRoot; if no node matches, nothing is added and no event
        /// fires.
        /// </summary>
        public virtual void addFavFolder(string parentPath, string subfolder)
        {
            IAssetTreeNode parentNode = favRoot.getNodeByPath(parentPath);
            if (parentNode != null)
            {
                addFavFolder(parentNode, subfolder);
            }
        }

        /// <summary>
        /// Detaches subfolder, together with everything below it, from its parent and fires
        /// FOLDER_REMOVED with the removed node as the old value.
        /// </summary>
        public virtual void removeFavFolder(IAssetTreeNode subfolder)
        {
            IAssetTreeNode parent = subfolder.getParent();
            parent.removeChild(subfolder);
            fireDataChanged(new PropertyChangeEvent(parent, FOLDER_REMOVED, subfolder, null));
        }

        /// <summary>
        /// Replaces the contents of the acquired-assets folder with one AcquiredAsset node per
        /// element, creating the folder under favRoot on first use. An empty collection returns
        /// before anything changes, so existing contents stay. Every element is cast to
        /// DisplayAsset.
        /// </summary>
        public virtual void addAcquiredAssets(java.util.Collection assets)
        {
            if (assets.size() < 1) return;
            if (acquiredAssetsFolder == null)
            {
                acquiredAssetsFolder = new FavoriteFolder("Logidex Favorites", "logidex_asset_folder.gif", library);
                acquiredAssetsNode =
                        AssetTreeNodeBuilder.createNode(acquiredAssetsFolder, 4);
                acquiredAssetsFolder.setReadOnly(true);
                favRoot.addChild(acquiredAssetsNode);
            }
            // Clearing first makes each call a full replacement, so passing the same collection
            // twice does not duplicate entries.
            acquiredAssetsNode.removeAll(); //remove all existing children
            java.util.Iterator it = assets.iterator();
            //initially add list of assets
            while (it.hasNext())
            {
                DisplayAsset displayAsset = (DisplayAsset) it.next();
                AcquiredAsset acquiredAsset = new AcquiredAsset(displayAsset.getAssetName(), displayAsset.getAssetVersion(),
                        displayAsset.getAssetURNString(), displayAsset.getAssetId(), library);
                IAssetTreeNode childNode =
                        AssetTreeNodeBuilder.createNode(acquiredAsset, 4);
                acquiredAssetsNode.addChild(childNode);
            }
        }

        /// <summary>
        /// Takes the acquired-assets folder out of the tree and resets both fields, so the next add
        /// call builds a fresh folder.
        /// </summary>
        public virtual void clearAcquiredAssetsRoot()
        {
            if (acquiredAssetsNode != null)
            {
                acquiredAssetsNode.removeAll();
                favRoot.removeChild(acquiredAssetsNode);
                acquiredAssetsNode = null;
                acquiredAssetsFolder = null;
            }
        }

        /// <summary>
        /// Adds one acquired asset unless a direct child already matches its URN string; a null
        /// asset is ignored. Creates the read-only folder on first use, the same way
        /// addAcquiredAssets does.
        /// </summary>
        public virtual void addAcquiredAsset(DisplayAsset asset)
        {
            if (asset == null) return;
            if (acquiredAssetsFolder == null)
            {
                acquiredAssetsFolder = new FavoriteFolder("Logidex Favorites", "logidex_asset_folder.gif", library);
                acquiredAssetsNode =
                        AssetTreeNodeBuilder.createNode(acquiredAssetsFolder, 4);
                acquiredAssetsFolder.setReadOnly(true);
                favRoot.addChild(acquiredAssetsNode);
            }
            // The duplicate check compares the URN string with getAssetURN of each direct child
            // whose user data is a FavoriteAsset.
            if (!hasAssetInFolder(acquiredAssetsNode, asset.getAssetURNString()))
            {
                AcquiredAsset assetWrapper = new AcquiredAsset(
                        asset.getAssetName(), asset.getAssetVersion(), asset.getAssetURNString(), asset.getAssetId(), library);
                IAssetTreeNode childNode =
                        AssetTreeNodeBuilder.createNode(assetWrapper, 4);
                acquiredAssetsNode.addChild(childNode);
            }
        }

        /// <summary>
        /// Gives asset the current dispatcher, attaches it under parentFolder and records it in
        /// favoriteAssets. It then marks the asset valid only if the library model reports its URN,
        /// and fires ASSET_ADDED. An asset the library does not know is still added, only flagged
        /// invalid.
        /// </summary>
        public virtual void addFavAsset(IAssetTreeNode parentFolder, FavoriteAsset asset)
        {
            asset.setLibrary(library);
            IAssetTreeNode node = AssetTreeNodeBuilder.createNode(asset, 4);
            parentFolder.addChild(node);
            favoriteAssets.add(asset);
            bool exists = library.getLibraryModel().hasAsset(asset.getAssetURN());
            asset.setValid(exists);
            fireDataChanged(new PropertyChangeEvent(parentFolder, ASSET_ADDED, null, node));
        }

        /// <summary>
        /// Removes the node from its parent, removes its user data from favoriteAssets, then fires
        /// ASSET_REMOVED with the node as the old value.
        /// </summary>
        public virtual void removeFavAsset(IAssetTreeNode assetNode)
        {
            IAssetTreeNode parent = assetNode.getParent();
            parent.removeChild(assetNode);
            CollectionsUtil.removeObject(favoriteAssets, assetNode.getUserData());
            fireDataChanged(new PropertyChangeEvent(parent, ASSET_REMOVED, assetNode, null));
        }

        public virtual void removeFavAsset(FavoriteAsset asset)
        {
            removeFavAsset(favRoot, asset);
        }

        /// <summary>
        /// Depth-first walk that removes each direct FavoriteAsset child whose asset URN equals
        /// that of asset, and recurses into FavoriteFolder children, so matches in several folders
        /// are all removed. No event is fired.
        /// </summary>
        private void removeFavAsset(IAssetTreeNode parentNode, FavoriteAsset asset)
        {
            IAssetTreeNode[] children = parentNode.getChildren();
            for (int i = 0; i < children.Length; i++)
            {
                object userdata = children[i].getUserData();
                if (userdata is FavoriteAsset)
                {
                    FavoriteAsset assetNode = (FavoriteAsset) userdata;
                    if (asset.getAssetURN().Equals(assetNode.getAssetURN()))
                        parentNode.removeChild(children[i]);
                }
                if (userdata is FavoriteFolder)
                {
                    removeFavAsset(children[i], asset);
                }
            }
        }

        /// <summary>
        /// Looks only at direct children of folder, not nested folders, comparing assetID with the
        /// getAssetURN of each FavoriteAsset child.
        /// </summary>
        public virtual bool hasAssetInFolder(IAssetTreeNode folder, string assetID)
        {
            IAssetTreeNode[] children = folder.getChildren();
            for (int i = 0; i < children.Length; i++)
            {
                object udata = children[i].getUserData();
                if (udata is FavoriteAsset)
                {
                    FavoriteAsset assetNode = (FavoriteAsset) udata;
                    if (assetID.Equals(assetNode.getAssetURN())) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True if any direct child that is not a FavoriteAsset has a ToString equal to folderName
        /// ignoring case; for example "Tools" matches an existing "tools".
        /// </summary>
        public virtual bool hasFolder(IAssetTreeNode folder, string folderName)
        {
            IAssetTreeNode[] children = folder.getChildren();
            for (int i = 0; i < children.Length; i++)
            {
                object udata = children[i].getUserData();
                if (udata is FavoriteAsset) continue;
                if (udata.ToString().Equals(folderName, StringComparison.OrdinalIgnoreCase)) return true;
            }
            return false;
        }

        /// <summary>
        /// Builds a "favorites" element holding one nested "item" per top-level node, skipping
        /// acquiredAssetsNode so acquired assets are not written.
        /// </summary>
        public virtual org.jdom.Element saveState()
        {
            IAssetTreeNode[] children = favRoot.getChildren();
            org.jdom.Element root = new org.jdom.Element("favorites");
            for (int i = 0; i < children.Length; i++)
            {
                if (children[i].Equals(acquiredAssetsNode)) continue;
                saveNode(children[i], root);
            }
            return root;
        }

        //returns true if the favorites has been restored either from file or
        //from a project file open request
        public virtual bool isRestored()
        {
            return restored;
        }

        /// <summary>
        /// The path is computed relative to favRoot, the same root that addFavFolder(string,
        /// string) resolves paths against.
        /// </summary>
        public virtual string getFolderPath(IAssetTreeNode node)
        {
            return node.getPathFromAncestorToNode(favRoot);
        }

        /// <summary>
        /// Removes the first direct child of the acquired-assets folder whose getURN equals URN,
        /// then stops; does nothing if that folder has not been created. Every child's user data is
        /// cast to AcquiredAsset.
        /// </summary>
        public virtual void removeAcquiredAsset(string URN)
        {
            if (acquiredAssetsNode != null)
            {
                // The level check skips the tracing calls unless FINER logging is enabled.
                if (logger.isLoggable(Level.FINER))
                    logger.entering(CLASS_NAME, "removeAcquiredAsset");
                IAssetTreeNode[] children = acquiredAssetsNode.getChildren();
                for (int i = 0; i < children.Length; i++)
                {
                    AcquiredAsset asset = ((AcquiredAsset) children[i].getUserData());
                    if (asset.getURN().Equals(URN))
                    {
                        acquiredAssetsNode.removeChild(children[i]);
                        break;
                    }
                }
                if (logger.isLoggable(Level.FINER))
                    logger.exiting(CLASS_NAME, "removeAcquiredAsset");
            }
        }

        /// <summary>
        /// Removes every favorite asset with a getURN equal to URN anywhere under favRoot. It goes
        /// through removeFavAsset(IAssetTreeNode), so each removal also updates favoriteAssets and
        /// fires ASSET_REMOVED.
        /// </summary>
        public virtual void removeAsset(string URN)
        {
            drillRemoveAssetFromFolder(favRoot, URN);
        }

        private void drillRemoveAssetFromFolder(IAssetTreeNode folder, string URN)
        {
            IAssetTreeNode[] children = folder.getChildren();
            for (int i = 0; i < children.Length; i++)
            {
                object userdata = children[i].getUserData();
                if (userdata is FavoriteAsset)
                {
                    FavoriteAsset asset = (FavoriteAsset) userdata;
                    if (asset.getURN().Equals(URN))
                    {
                        removeFavAsset(children[i]);
                    }
                }
                else if (userdata is FavoriteFolder)
                {
                    drillRemoveAssetFromFolder(children[i], URN);
                }
            }
        }


        /// <summary>
        /// Writes one "item" element per node and recurses, so the XML nesting mirrors the tree.
        /// Assets get name, version, folder="0", id set to the asset URN, and assetId only when an
        /// id exists. Folders get folder="1" and their ToString as name. A node with any other user
        /// data still gets a bare "item" element, and its children are saved under it.
        /// </summary>
        private void saveNode(IAssetTreeNode node, org.jdom.Element parent)
        {
            object userdata = node.getUserData();
            org.jdom.Element data = new org.jdom.Element("item");
            if (userdata is FavoriteAsset)
            {
                FavoriteAsset asset = (FavoriteAsset) userdata;
                data.setAttribute("name", asset.getName());
                data.setAttribute("version", asset.getVersion());
                data.setAttribute("folder", "0");
                data.setAttribute("id", asset.getAssetURN()); //usually urn but could be id
                if (asset.getId() != null) data.setAttribute("assetId", asset.getId());
            }
            else if (userdata is FavoriteFolder)
            {
                data.setAttribute("folder", "1");
                data.setAttribute("name", userdata.ToString());
            }
            parent.addContent(data);
            IAssetTreeNode[] children = node.getChildren();
            for (int i = 0; i < children.Length; i++)
            {
                saveNode(children[i], data);
            }
        }

        /// <summary>
        /// A null root returns early and leaves restored unchanged. Each top-level "item" is handed
        /// to restoreNode with favRoot as its parent, and restored is set only after the loop.
        /// </summary>
        public virtual void restore(org.jdom.Element root)
        {
            if (root == null) return;
            java.util.List children = root.getChildren("item");
            for (int i = 0; i < children.size(); i++)
            {
                org.jdom.Element element = (org.jdom.Element) children.get(i);
                restoreNode(favRoot, element);
            }
            restored = true;
        }

        /// <summary>
        /// Synchronized on the instance. It swaps in a MemberwiseClone of the vector with l
        /// removed; a listener that is not registered leaves the field unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void removePropertyChangeListener(IPropertyChangeListener l)
        {
            if (editorStateListeners != null && editorStateListeners.contains(l))
            {
                java.util.Vector v = (java.util.Vector) editorStateListeners.MemberwiseClone();
                v.removeElement(l);
                editorStateListeners = v;
            }
        }


        /// <summary>
        /// Synchronized on the instance; the first call creates a vector with capacity 2. A
        /// listener already present is not added again, so it receives each event once.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void addPropertyChangeListener(IPropertyChangeListener l)
        {
            java.util.Vector v = editorStateListeners == null ? new java.util.Vector(2) : (java.util.Vector) editorStateListeners.MemberwiseClone();
            if (!v.contains(l))
            {
                v.addElement(l);
                editorStateListeners = v;
            }
        }

        /// <summary>
        /// Reads the current vector and its size once, then calls propertyChange on each listener
        /// in the order they were added, on the caller's thread. Nothing happens when no listener
        /// was ever registered.
        /// </summary>
        public virtual void fireDataChanged(PropertyChangeEvent changeEvent)
        {
            if (editorStateListeners != null)
            {
                java.util.Vector listeners = editorStateListeners;
                int cnt = listeners.size();
                for (int i = 0; i < cnt; i++)
                    ((IPropertyChangeListener) listeners.elementAt(i)).propertyChange(changeEvent);
            }
        }

        public virtual ILibraryDispatcher getLibrary()
        {
            return library;
        }

        /// <summary>
        /// Also gives the dispatcher to the acquired-assets folder if it exists; the root item and
        /// the other nodes keep the dispatcher they were built with.
        /// </summary>
        public virtual void setLibrary(ILibraryDispatcher library)
        {
            this.library = library;
            if (acquiredAssetsFolder != null)
                acquiredAssetsFolder.setLibrary(library);
        }

        /// <summary>
        /// Resets restored and creates an empty favoriteAssets list; the constructor calls it
        /// before anything else.
        /// </summary>
        private void initialize()
        {
            restored = false;
            favoriteAssets = new java.util.ArrayList();
        }
    }
}
