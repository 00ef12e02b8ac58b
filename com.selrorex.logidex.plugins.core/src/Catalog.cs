/*
 * Builds a catalog tree with three folders (locked, recently edited and available assets) under
 * one root, and fills each folder once, on demand, from a library operation run through the
 * application's operation executer. Each folder's retrieved flag is the shared state everything
 * else turns on: display methods skip a retrieved folder, while add, remove and status queries
 * touch only retrieved folders. The lock and unlock methods move an asset between folders and then
 * notify the property-change listeners. dropFlags clears every folder, so the next display call
 * fetches it again.
 */
using System;

using com.selrorex.external.assetsource;
using com.selrorex.logidex.plugins.core.services;
using com.selrorex.logidex.plugins.core.operations;
using com.selrorex.logidex.plugins.utility;
namespace com.selrorex.logidex.plugins.core {
	
	public class Catalog {
		private static string CATALOG_TITLE = "Catalog";
		private static string LOCKED_ASSETS_TITLE = "Locked Assets";
		private static string RECENTLY_EDITED_TITLE = "Recently Edited Assets";
		private static string AVAILABLE_ASSETS_TITLE = "Available Assets";
		/// <summary>
		/// Folder selectors, passed to each CatalogFolder and used by the addAsset and removeAsset
		/// overloads; any other value makes those overloads do nothing.
		/// </summary>
		public const int CATALOG_FOLDER_LOCKED=0;
		public const int CATALOG_FOLDER_EDITED=1;
		public const int CATALOG_FOLDER_AVAILABLE=2;
		
		private ListenerList list = new ListenerList(2);
		/** Library Logidex instances of EJBs */
		public ILibraryDispatcher m_library;
		/** The Root Node of this viewer tree */
		public RootCatalog m_rootCatalog;
		/// <summary>
		/// Tree node of the root catalog, exposed through getRootNode; the three folder nodes are
		/// its children.
		/// </summary>
		public IAssetTreeNode m_rootNode;
		public CatalogFolder m_lockedAssets;
		public CatalogFolder m_editedAssets;
		public CatalogFolder m_availAssets;
		public IOperationExecuter operationExecuter;	

		/// <summary>
		/// Values returned by getAssetStatus; an asset found only in the edited folder still
		/// reports AVAILABLE.
		/// </summary>
		public class CatalogAssetStatus {
			public const int LOCKED = 0;
			public const int AVAILABLE = 1;
			public const int UNKNOWN = 2;
		}
		
		/// <summary>
		/// Folders are added in the order locked, edited, available, which fixes their order in the
		/// tree and the order getAsset searches them. The closing displayCatalog call fetches
		/// nothing; it only clears the new, unretrieved folders.
		/// </summary>
		public Catalog(ILibraryDispatcher lib) {
			m_library = lib;
			
			IApplicationService isvs = (IApplicationService)PluginServices.getService("IApplicationService");
			operationExecuter = isvs.getOperationExecuter();
			
			m_rootCatalog = new RootCatalog(CATALOG_TITLE, m_library,"editable_assets.gif");
			m_rootNode = m_rootCatalog.getRootNode();
			
			m_lockedAssets = new CatalogFolder(LOCKED_ASSETS_TITLE,m_library,"locked_assets.gif", CATALOG_FOLDER_LOCKED);
			m_editedAssets = new CatalogFolder(RECENTLY_EDITED_TITLE,m_library,"recently_edited.gif", CATALOG_FOLDER_EDITED);
			m_availAssets = new CatalogFolder(AVAILABLE_ASSETS_TITLE,m_library,"editable_assets.gif", CATALOG_FOLDER_AVAILABLE);
			
			m_rootCatalog.addCatalogFolder(m_lockedAssets);
			m_rootCatalog.addCatalogFolder(m_editedAssets);
			m_rootCatalog.addCatalogFolder(m_availAssets);
			
			displayCatalog();
		}
		public virtual void addPropertyChangeListener(IPropertyChangeListener listener)
		{
			list.add(listener);
		}
		public virtual void removePropertyChangeListener(IPropertyChangeListener listener) 
		{
			list.remove(listener);
		} 

		/// <summary>
		/// Only clears folders that are not yet retrieved and leaves filled ones as they are; the
		/// display methods below are what actually fetch.
		/// </summary>
		public virtual void displayCatalog() {
			if (!m_lockedAssets.isRetrieved()) {
				m_lockedAssets.reset();
			}
			if (!m_editedAssets.isRetrieved()) {
				m_editedAssets.reset();
			}
			if (!m_availAssets.isRetrieved()) {
				m_availAssets.reset();
			}

		}

		/// <summary>
		/// Runs once until the folder is reset. Null entries, duplicate ids and the "DRM" type are
		/// skipped; for example, fetched A, A, B(DRM) loads only A. A null result returns before
		/// the tree is touched, so old nodes stay.
		/// </summary>
		public virtual void displayLockedAssets() {

			if (m_lockedAssets.isRetrieved())
				return;
			java.util.ArrayList assetsList = new java.util.ArrayList();

			// A failed fetch returns null; the folder is then left unretrieved so a later call retries.
			java.util.Collection assets = getAssetsLockedBy();
			if (assets == null)
				return;
			java.util.Iterator it = assets.iterator();
			while (it.hasNext())
			{
				AssetIdentifier iden = (AssetIdentifier)it.next();
				// The duplicate check scans the list built so far, so cost grows with the square
				// of the asset count.
				if (iden == null || getAssetByID(assetsList, iden.getAssetId()) != null || iden.getAssetType() == "DRM") 
				{
					continue;
				}
				assetsList.add(iden);
			}
			m_lockedAssets.m_rootNode.removeAll();
			m_lockedAssets.load(assetsList);
			m_lockedAssets.setRetrieved(true);
		}
		/// <summary>
		/// Adds these filters to the locked-folder ones: the type must be non-null, nobody may hold
		/// a lock, and the state must be "editable". The tree nodes are cleared only after a
		/// non-null fetch.
		/// </summary>
		public virtual void displayAvailableAssets() 
		{
			if (m_availAssets.isRetrieved()) 
				return;
			java.util.ArrayList assetsList = new java.util.ArrayList();

			java.util.Collection assets = getAssetsAvailableTo();
			if (assets == null)
				return;
			java.util.Iterator it = assets.iterator();
			m_availAssets.m_rootNode.removeAll();
			while (it.hasNext())
			{
				AssetIdentifier iden = (AssetIdentifier)it.next();
				// Entries that reach the state check must carry a non-null state, since Equals is
				// called on it.
				if (iden == null || getAssetByID(assetsList, iden.getAssetId()) != null 
					|| iden.getAssetType() == null 
					|| iden.getAssetType() == "DRM"
					|| iden.getLockedBy() != null
					|| iden.getAssetState().Equals("editable") == false) 
				{
					continue;
				}
                assetsList.add(iden);
			}
			m_availAssets.load(assetsList);
			m_availAssets.setRetrieved(true);
		}

		/// <summary>
		/// Unlike the other two, a failed fetch (null) leaves the folder empty but marked
		/// retrieved.
		/// </summary>
		public virtual void displayEditedAssets() {
			if (m_editedAssets.isRetrieved()) {
				return;
			}
			// The fetched collection is first copied into a list; a null fetch gives an empty
			// list, which is still loaded and marked retrieved.
			java.util.Collection arr= getEditedAssets();
			java.util.ArrayList editableList = new java.util.ArrayList();
			if(arr != null)
			{
				java.util.Iterator it = arr.iterator();
				while (it.hasNext())
				{
					editableList.add(it.next());
				}
			}
			m_editedAssets.m_rootNode.removeAll();

			java.util.ArrayList assetsList = new java.util.ArrayList();
			java.util.Iterator editedIt = editableList.iterator();
			while (editedIt.hasNext())
			{
				AssetIdentifier iden = (AssetIdentifier)editedIt.next();
				// Same filters as the available folder, so a recently edited asset that is still
				// locked is left out here.
				if (iden == null || getAssetByID(assetsList, iden.getAssetId()) != null 
					|| iden.getAssetType() == null 
					|| iden.getAssetType().Equals("DRM") 
					|| !iden.getAssetState().Equals("editable") 
					|| iden.getLockedBy() != null)
				{
					continue;
				}
				assetsList.add(iden); 
			}
			m_editedAssets.load(assetsList);
			m_editedAssets.setRetrieved(true);
		}
		
		/**
		 * Gets the library.
		 * @return Returns a ILibraryDispatcher
		 */
		public virtual ILibraryDispatcher getLibrary() {
			return m_library;
		}
		
		/**
		 * Gets the rootNode.
		 * @return Returns a ILibraryNode
		 */
		public virtual IAssetTreeNode getRootNode() {
			return m_rootNode;
		}

		/// <summary>
		/// Resets every folder through the root catalog, then fires one change event per folder,
		/// three in all.
		/// </summary>
		public virtual void dropFlags() {
			m_rootCatalog.reset();
			fireChangedEvent(m_editedAssets);
			fireChangedEvent(m_availAssets);
			fireChangedEvent(m_lockedAssets);
		}

		/// <summary>
		/// Removes the asset from all three folders; folders not yet retrieved are skipped.
		/// </summary>
		public virtual void removeAsset(AssetIdentifier iden) {
			removeAsset(iden,CATALOG_FOLDER_AVAILABLE);
			removeAsset(iden,CATALOG_FOLDER_EDITED);
			removeAsset(iden,CATALOG_FOLDER_LOCKED);

		}
		/// <summary>
		/// Looks up the folder's own stored identifier by id and removes that; an id the folder
		/// lacks does nothing.
		/// </summary>
		public virtual void removeAsset(String assetID, int catalog) 
		{
			if (catalog == CATALOG_FOLDER_AVAILABLE) {
				if (m_availAssets.isRetrieved()) 
				{ 
					AssetIdentifier iden = m_availAssets.getAssetByID(assetID);
					if (iden != null)
						m_availAssets.removeAsset(iden);
				}
			}
			else if (catalog == CATALOG_FOLDER_EDITED) {
				if (m_editedAssets.isRetrieved())  
				{ 
					AssetIdentifier iden = m_editedAssets.getAssetByID(assetID);
					if (iden != null)
						m_editedAssets.removeAsset(iden);
				}
			} 
			else if (catalog == CATALOG_FOLDER_LOCKED)
			{
				if (m_lockedAssets.isRetrieved()) 
				{ 
					AssetIdentifier iden = m_lockedAssets.getAssetByID(assetID);
					if (iden != null)
						m_lockedAssets.removeAsset(iden);
				}
			}
		}
		public virtual void removeAsset(String assetID) 
		{
			removeAsset(assetID,CATALOG_FOLDER_AVAILABLE);
			removeAsset(assetID,CATALOG_FOLDER_EDITED);
			removeAsset(assetID,CATALOG_FOLDER_LOCKED);

		}
		/// <summary>
		/// Passes the identifier straight on; the folder finds the node by the identifier's asset
		/// id.
		/// </summary>
		public virtual void removeAsset(AssetIdentifier iden, int catalog) 
		{
			if (catalog == CATALOG_FOLDER_AVAILABLE) {
				if (m_availAssets.isRetrieved()) { 
					m_availAssets.removeAsset(iden);
				}
			}
			else if (catalog == CATALOG_FOLDER_EDITED) {
				if (m_editedAssets.isRetrieved()) { 
					m_editedAssets.removeAsset(iden);
				}
			} 
			else if (catalog == CATALOG_FOLDER_LOCKED){
				if (m_lockedAssets.isRetrieved()) { 
					m_lockedAssets.removeAsset(iden);
				}
			}
		}

		/// <summary>
		/// Does not check for duplicates. A caller that wants none must test hasAssetByID first, as
		/// markAssetAsUnlocked does.
		/// </summary>
		public virtual void addAsset(AssetIdentifier iden, int catalog) 
		{
			if (catalog == CATALOG_FOLDER_AVAILABLE) {
				if (m_availAssets.isRetrieved()) { 
					m_availAssets.addAsset(iden);
				}
			}
			else if (catalog == CATALOG_FOLDER_EDITED) {
				if (m_editedAssets.isRetrieved()) { 
					m_editedAssets.addAsset(iden);
				}
			} 
			else if (catalog == CATALOG_FOLDER_LOCKED) {
				if (m_lockedAssets.isRetrieved()) {
					m_lockedAssets.addAsset(iden);
				}
			} 
		}

		/// <summary>
		/// While the locked folder is unfetched this answers true, so an unknown state is treated
		/// as locked.
		/// </summary>
		public virtual Boolean isAssetLocked(String assetID) {
			if (!m_lockedAssets.isRetrieved()) { 
				return true;
			}
			else {
				return m_lockedAssets.hasAssetByID(assetID);
			}
		}
		
		/// <summary>
		/// Searches retrieved folders in the order they were added (locked, edited, available); the
		/// first match wins, and null means none matched.
		/// </summary>
		public virtual AssetIdentifier getAsset(String name, String version) {
			AssetIdentifier urn = null;
			java.util.Iterator folders = m_rootCatalog.getCatalogFolders().iterator();
			while (folders.hasNext()) {
				CatalogFolder cFolder = (CatalogFolder)folders.next();
				if (cFolder.isRetrieved()) {
					urn = cFolder.getAsset(name, version);
					if (urn != null) {
						break;
					}
				}
			}
			return urn;
		}
		/// <summary>
		/// Returns UNKNOWN if no folder is retrieved; otherwise locked beats available, which beats
		/// edited. For example, an id in both the locked and available folders gives LOCKED, an id
		/// only in edited gives AVAILABLE, and an id in none gives UNKNOWN.
		/// </summary>
		public virtual int getAssetStatus(String assetID)
		{
			if (!m_lockedAssets.isRetrieved() && !m_editedAssets.isRetrieved() && !m_availAssets.isRetrieved()) {
				return CatalogAssetStatus.UNKNOWN;
			}

			if (m_lockedAssets.isRetrieved() && m_lockedAssets.hasAssetByID(assetID)) {
				return CatalogAssetStatus.LOCKED;
			}
			if(m_availAssets.isRetrieved() && m_availAssets.hasAssetByID(assetID)) {
				return CatalogAssetStatus.AVAILABLE;
			}
			if (m_editedAssets.isRetrieved() && m_editedAssets.hasAssetByID(assetID) ) {
				return CatalogAssetStatus.AVAILABLE;
			} 				
			return CatalogAssetStatus.UNKNOWN;
		}
		/// <summary>
		/// Linear search of a scratch list; entries are never null because callers skip nulls
		/// before adding.
		/// </summary>
		private AssetIdentifier getAssetByID(java.util.ArrayList assetsList, String id) {
			for (int i = 0; i < assetsList.size(); i++) {
				AssetIdentifier iden = (AssetIdentifier) assetsList.get(i);
				if (iden.getAssetId().Equals(id)) {
					return iden;
				}
			}	
			return null;
		}

		/// <summary>
		/// The event carries this catalog as its source with an empty property name and empty
		/// values, so listeners learn only that the catalog changed.
		/// </summary>
		private void fireChangedEvent(CatalogFolder folder) {
			if (!list.isEmpty()) {	
				Object[] listeners = list.getListeners();
				PropertyChangeEvent evt = new PropertyChangeEvent(this, "", "", "");
				
				for (int i =0; i < listeners.Length; i++) {
					IPropertyChangeListener listener = (IPropertyChangeListener)listeners[i];
					listener.propertyChange(evt);
				}
			}
		}
		/// <summary>
		/// Moves the asset into the locked folder from the edited folder, the available folder or
		/// both. isAdded stops a second copy: an asset in both is removed from each but added to
		/// locked once. If the locked folder is unretrieved, the asset simply leaves the other
		/// folders.
		/// </summary>
		public virtual void markAssetAsLocked(String assetID) {
			AssetIdentifier iden = m_editedAssets.getAssetByID(assetID);
			Boolean isAdded = false;
			if (iden != null && m_editedAssets.isRetrieved()) {
				m_editedAssets.removeAsset(iden);				
				if (m_lockedAssets.isRetrieved()) {
					m_lockedAssets.addAsset(iden);
					isAdded = true;
					fireChangedEvent(m_lockedAssets);
				}
			}
			iden = m_availAssets.getAssetByID(assetID);
			if (iden != null && m_availAssets.isRetrieved()) {
				m_availAssets.removeAsset(iden);
				if (!isAdded) {
					if (m_lockedAssets.isRetrieved()) {
						m_lockedAssets.addAsset(iden);
					}
				} 
				fireChangedEvent(m_lockedAssets);
			} 
		}

		/// <summary>
		/// Acts only when the asset is in the locked folder. It then goes back into each retrieved
		/// folder that lacks it, so an asset that was never in the edited folder lands there too.
		/// </summary>
		public virtual void markAssetAsUnlocked(String assetID) {
			AssetIdentifier iden = m_lockedAssets.getAssetByID(assetID);
			if (iden != null) {
				if (iden != null  && m_lockedAssets.isRetrieved()) {
					m_lockedAssets.removeAsset(iden);
					fireChangedEvent(m_lockedAssets);
				}
				if (m_availAssets.isRetrieved() && !m_availAssets.hasAssetByID(assetID))  {
					m_availAssets.addAsset(iden);
					fireChangedEvent(m_availAssets);
				}
				if (m_editedAssets.isRetrieved() && !m_editedAssets.hasAssetByID(assetID)) {
					m_editedAssets.addAsset(iden);
					fireChangedEvent(m_editedAssets);
				}
			}
		}

		/// <summary>
		/// Only LibraryException becomes null, which the display methods treat as a failed fetch;
		/// other exceptions pass to the caller.
		/// </summary>
		public virtual java.util.Collection getAssetsAvailableTo()
		{
			LDO_GetAvailableAssets op= new LDO_GetAvailableAssets(m_library);
			try {
				operationExecuter.silentlyExecute(op);
			} catch(LibraryException) {
				return null;
			}
			return op.getAssets();
		}

		public virtual java.util.Collection getEditedAssets() 
		{
			// Same pattern as getAssetsAvailableTo, with the recently-edited operation.
			LDO_GetRecentlyEditedAssets op = new LDO_GetRecentlyEditedAssets(m_library);
			try
			{
				operationExecuter.silentlyExecute(op);
			} catch(LibraryException) {
				return null;
			}
			return op.getAssets();
		}
		
		public virtual java.util.Collection getAssetsLockedBy() 
		{
			// Same pattern again; the null result makes displayLockedAssets leave the folder
			// unretrieved.
			com.selrorex.logidex.plugins.core.operations.LDO_GetAssetsLockedByUser op = new com.selrorex.logidex.plugins.core.operations.LDO_GetAssetsLockedByUser(m_library);
			try {
				operationExecuter.silentlyExecute(op);
			} catch(LibraryException) {
				return null;
			}
			return op.getAssets();
		}
	}
}
