/*
 * Holds one catalog folder's assets in three structures kept in step: a list of identifiers, a map
 * from asset id to tree node, and the child nodes of the folder's root node. The retrieved flag
 * records that the folder was filled, and Catalog gates every query and change on it. reset
 * empties all three structures and clears the flag.
 */
using System;

using com.selrorex.logidex.plugins.utility;
using com.selrorex.external.assetsource;

namespace com.selrorex.logidex.plugins.core {
	
	public class CatalogFolder : CatalogItem {
		/** If true, the acsettips have been retrieved */
		Boolean retrieved;

		/** A list of asset identifiers. */
		java.util.ArrayList m_assetsList;

		/** A hashmap of asset identifier nodes, 
		* mapped to assetIdentifier.getAssetId() */
		java.util.HashMap mapAssetIdToNode;

		/** The type of the folder: [LOCKED, EDITED, AVAILABLE]	 */
		int m_type;

		public CatalogFolder(String title, ILibraryDispatcher library, String image, int type) : base(title, library, image) {
			retrieved = false;
			m_assetsList = new java.util.ArrayList();
			mapAssetIdToNode = new java.util.HashMap();
			m_type = type;
		}
		/**
		 * Gets the type.
		 * @return Returns a int
		 */
		public virtual int getType() {
			return m_type;
		}
		/**
		 * Sets the type.
		 * @param type The type to set
		 */
		public virtual void setType(int type) {
			m_type = type;
		}
		
		public virtual void reset() {
			retrieved = false;
			m_rootNode.removeAll();
			m_assetsList.clear();
			mapAssetIdToNode.clear();
		}

		public virtual Boolean isRetrieved() {
			return retrieved;
		}
		
		
		public virtual void setRetrieved(Boolean flag) {
			retrieved = flag;
		}

		/// <summary>
		/// The wrapper takes the folder's type. For an id already present, put replaces the map
		/// entry, while the list and the tree keep both copies.
		/// </summary>
		public virtual IAssetTreeNode addAsset(AssetIdentifier ident) {
			CatalogAssetWrapper wrapper;
			wrapper = new CatalogAssetWrapper(ident, getLibrary());
		
			wrapper.setType(getType());
			IAssetTreeNode node = AssetTreeNodeBuilder.createNode(wrapper,
				7);
				
			mapAssetIdToNode.put(ident.getAssetId(), node);
			m_assetsList.add( ident );
			m_rootNode.addChild(node);
			return node;
		}
		
		/// <summary>
		/// Does nothing unless the id has a node in the map; the identifier is removed from the
		/// list through CollectionsUtil.
		/// </summary>
		public virtual void removeAsset(AssetIdentifier iden) {
			IAssetTreeNode node = (IAssetTreeNode)mapAssetIdToNode.get(iden.getAssetId());
			if (node != null) {
				mapAssetIdToNode.remove(iden.getAssetId());
				CollectionsUtil.removeObject(m_assetsList, iden);
				m_rootNode.removeChild(node);
			}
		}
		/// <summary>
		/// Adds each entry but leaves retrieved unset; the caller sets it afterwards.
		/// </summary>
		public virtual void load(java.util.ArrayList assetsList) {
			for (int i = 0; i < assetsList.size(); i++) {
				addAsset((AssetIdentifier)assetsList.get(i));
			}
		} 
		public virtual Boolean hasAssetByID(String id) {
			return (getAssetByID(id) != null);
		}
		/// <summary>
		/// Linear scan of the list; the first identifier whose id matches is returned, otherwise
		/// null.
		/// </summary>
		public virtual AssetIdentifier getAssetByID(String id) {
			for (int i=0; i < m_assetsList.size(); i++) {
				AssetIdentifier iden = (AssetIdentifier)m_assetsList.get(i);
				if (iden.getAssetId().Equals(id)) {
					return iden;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Name and version must both match; the first hit wins, and null is returned if none
		/// matches.
		/// </summary>
		public virtual AssetIdentifier getAsset(String name, String version) {
			AssetIdentifier urn = null;
			for (int i=0; i < m_assetsList.size(); i++) {
				AssetIdentifier iden = (AssetIdentifier)m_assetsList.get(i);
				if (iden.getAssetName().Equals(name) && iden.getAssetVersion().Equals(version)) {
					urn = iden;
					break;
				} 				
			}
			return urn;
		}	
	}
}
