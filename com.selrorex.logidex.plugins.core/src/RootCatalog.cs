/*
 * A catalog root that keeps its folders in the order they were added and mounts each folder's root
 * node as its own child; reset clears every folder.
 */
using System;

namespace com.selrorex.logidex.plugins.core {

	public class RootCatalog : CatalogItem {
		
		java.util.ArrayList m_folders;
		public RootCatalog(String title, ILibraryDispatcher library, String image) : base (title, library, image) {
			m_folders = new java.util.ArrayList();
		}
		public virtual void addCatalogFolder(CatalogFolder folder) {
			m_folders.add(folder);
			m_rootNode.addChild(folder.getRootNode());
		}
		public virtual java.util.Collection getCatalogFolders() {
			return m_folders;
		}
		public virtual void reset() {
			for (int i = 0; i < m_folders.size(); i++) {
				((CatalogFolder)m_folders.get(i)).reset();
			}
		}
	}
}
