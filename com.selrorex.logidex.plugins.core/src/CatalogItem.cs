using System;

using com.selrorex.logidex.plugins.utility;
namespace com.selrorex.logidex.plugins.core {

	/// <summary>
	/// Tree item that owns a root node for itself and supplies its display image.
	/// </summary>
	public class CatalogItem : IntermediateLibraryItem {
		/** Image display property value key. Returns key (file name) of display image.*/
		String m_imageName;
		
		/** Root node for this item */
		public IAssetTreeNode m_rootNode;

		public CatalogItem(String title, ILibraryDispatcher library, String image) : base(title, library) {
			m_imageName = image;
			// The builder gets this item as the node's data, so the node and item stay paired.
			m_rootNode = AssetTreeNodeBuilder.createNode(this, 7);
		}
		
		/**
		 * Gets the root node.
		 * @return Returns the root node
		 */
		public virtual IAssetTreeNode getRootNode() {
			return m_rootNode;
		}

		public override String getDisplayImage() {
			return m_imageName;
		}
	}
}
