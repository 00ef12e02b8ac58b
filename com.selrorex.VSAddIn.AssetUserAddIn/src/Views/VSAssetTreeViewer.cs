/*
 * Shows a library's top-level asset branches in a Windows Forms tree under a given root node, and
 * implements the abstract asset tree viewer contract on top of that tree. The constructor stores
 * the root and the library dispatcher and subscribes to the library filter. update() rebuilds the
 * branches through fillLibraryTree when the library is connected, or calls release() when it is
 * not. fillLibraryTree creates and fills the folder nodes, then attaches the ones the filter
 * accepts in a fixed order. propertyChange walks the same branches in the same order to insert or
 * remove each one when the filter changes. Anonymous sessions get no query, model-based query or
 * subscribed branches.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using java.util;
using com.selrorex.common.logging;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.ExtensibilitySupport;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Views
{
    public partial class VSAssetTreeViewer : AbstractAssetTreeViewer, IPropertyChangeListener
    {
        /// <summary>
        /// Used both as the logger name and as the source class in entering, exiting and severe log
        /// entries.
        /// </summary>
        private static string CLASS_NAME = "VSAssetTreeViewer";
        private static Logger logger = Logger.getLogger(CLASS_NAME);

        /// <summary>
        /// Sorts children of a query folder by display title; every child's Tag must be an
        /// AssetQueryIdentifierWrapper, or the cast throws InvalidCastException.
        /// </summary>
        private class AssetQueryComparator : IComparer
        {
            public int Compare(object o1, object o2)
            {
                Node node1 = (Node)o1 ;
                Node node2 = (Node)o2 ;

                AssetQueryIdentifierWrapper aqiw1 = (AssetQueryIdentifierWrapper)node1.Tag ;
                AssetQueryIdentifierWrapper aqiw2 = (AssetQueryIdentifierWrapper)node2.Tag ;

                // String.Compare is culture-sensitive and places a null title before any non-null
                // title.
                return String.Compare(aqiw1.getDisplayTitle(), aqiw2.getDisplayTitle());
            }
        }

        /// <summary>
        /// Sorts children of the subscribed folder by title; each Tag must be a
        /// SubscribedAssetWrapper.
        /// </summary>
        private class SubscribedAssetComparator : IComparer
        {
            public int Compare(object o1, object o2)
            {
                Node node1 = (Node)o1 ;
                Node node2 = (Node)o2 ;

                SubscribedAssetWrapper aqiw1 = (SubscribedAssetWrapper)node1.Tag ;
                SubscribedAssetWrapper aqiw2 = (SubscribedAssetWrapper)node2.Tag ;

                return String.Compare(aqiw1.getDisplayTitle(), aqiw2.getDisplayTitle());
            }
        }

        /// <summary>
        /// Sorts children of the models folder by title; each Tag must be a ReferenceModelItem.
        /// </summary>
        private class ModelComparator : IComparer
        {
            public int Compare(object o1, object o2)
            {
                Node node1 = (Node)o1 ;
                Node node2 = (Node)o2 ;

                ReferenceModelItem rmi1 = (ReferenceModelItem)node1.Tag ;
                ReferenceModelItem rmi2 = (ReferenceModelItem)node2.Tag ;

                return String.Compare(rmi1.getDisplayTitle(), rmi2.getDisplayTitle());
            }
        }

        private delegate void UIOperation() ;

        /// <summary>
        /// Supplies the connection state, the anonymous and cataloger flags, the filter, the
        /// favorites and catalog, and the viewer whose redraw is suspended during filter changes.
        /// </summary>
        private ILibraryDispatcher m_library;

        /// <summary>
        /// All tree operations go through this node's TreeView, so the root must already belong to
        /// a TreeView before most methods are called.
        /// </summary>
        private Node m_root = null;

        /// <summary>
        /// After this runs, every change to the library filter calls propertyChange on this
        /// instance.
        /// </summary>
        public VSAssetTreeViewer(Node root, ILibraryDispatcher library)
        {
            m_root = root;
            m_library = library;
            setLibrary(library);

            // register with filter events
            library.getFilter().addPropertyChangeListener(this);
        }

        /**
         * Implements the IAssetTreeViewer interface.
         */
        public override IAssetTreeNode getRoot()
        {
            return m_root;
        }

        public override IAssetTreeNode getSelectedNode()
        {
            // The selected TreeNode is cast to IAssetTreeNode; a null selection stays null.
            return (IAssetTreeNode) m_root.TreeView.SelectedNode;
        }

        public override bool getExpandedState(IAssetTreeNode node)
        {
            Node theNode = (Node) node;
            return theNode.IsExpanded;
        }

        public override bool isViewerAvailable()
        {
            // update() checks this first so it never touches a tree that is missing or has been
            // disposed.
            return ((m_root.TreeView != null) && (! m_root.TreeView.IsDisposed));
        }

        public override void refresh()
        {
            m_root.TreeView.Refresh();
        }

        public override void refresh(IAssetTreeNode node)
        {
            Node theNode = (Node) node;
            theNode.refresh();
        }

        public override void setExpandedState(IAssetTreeNode node , bool flag)
        {
            Node theNode = (Node) node;
            if (flag)
            {
                theNode.Expand();
            }
            else
            {
                theNode.Collapse();
            }
        }

        /// <summary>
        /// false calls BeginUpdate and true calls EndUpdate, so the calls must come in pairs;
        /// propertyChange pairs them through try/finally.
        /// </summary>
        public override void setRedraw(bool flag)
        {
            if (flag)
            {
                m_root.TreeView.EndUpdate();
            }
            else
            {
                m_root.TreeView.BeginUpdate();
            }
        }

        public override void setSelectedNode(IAssetTreeNode node)
        {
            Node theNode = (Node) node;
            m_root.TreeView.SelectedNode = theNode;
        }

        /// <summary>
        /// Same as refresh(node): the node is refreshed directly.
        /// </summary>
        public override void syncRefresh(IAssetTreeNode node)
        {
            Node theNode = (Node) node;
            theNode.refresh();
        }

        public override void update()
        {
            if (!isViewerAvailable())
            {
                return;
            }
            // The previous cursor is saved so the finally block can put it back even if filling
            // the tree fails.
            Cursor oldCursor = m_root.TreeView.Cursor;
            m_root.TreeView.Cursor = Cursors.WaitCursor;
            try
            {
                if (m_library.isConnected())
                {
                    fillLibraryTree();
                }
                else
                {
                    // A disconnected library shows no branches; release() is called in place of a
                    // rebuild.
                    release();
                }
            }
            catch (Exception e)
            {
                // The exception is logged as severe and not rethrown, so callers of update() do
                // not see the failure.
                logger.severe(CLASS_NAME, "update", e.ToString());
            }
            finally
            {
                m_root.TreeView.Cursor = oldCursor;
            }
        }

        private void SetComparator(IAssetTreeNode treenode , IComparer comp)
        {
            Node vsnode = (Node) treenode;
            vsnode.SetComparator(comp);
        }

        /// <summary>
        /// Builds new folder nodes on every call and stores them in the branch fields that
        /// propertyChange reads later.
        /// </summary>
        private void fillLibraryTree()
        {
            bool isAnonymous = m_library.isAnonymous();

            AssetTreeFilter filter = m_library.getFilter();
            // Each folder item carries its title, the library and an icon file name.
            m_AssetRoot = AssetTreeNodeBuilder.createNode(new AssetTreeFolderItem(AssetTreeViewerConstants.ASSET_ROOT_TITLE, m_library, "asset_folder.gif"), 1);
            m_modelsRoot = AssetTreeNodeBuilder.createNode(new AssetTreeFolderItem(AssetTreeViewerConstants.MODELS_ROOT_TITLE, m_library, "reference_model_folder.gif"), 5);
            // Only the models, query, model-based query and subscribed folders get a comparator,
            // so only those sort their children by title.
            SetComparator(m_modelsRoot, new ModelComparator());
            if (!isAnonymous)
            {
                m_queryRoot = AssetTreeNodeBuilder.createNode(new AssetTreeFolderItem(AssetTreeViewerConstants.ASSETQUERIES_ROOT_TITLE, m_library, "query_asset_folder.gif"), 2);
                SetComparator(m_queryRoot, new AssetQueryComparator());
                m_MBSQueryRoot = AssetTreeNodeBuilder.createNode(new AssetTreeFolderItem(AssetTreeViewerConstants.MBSTQUERIES_ROOT_TITLE, m_library, "model_based_folder.gif"), 3);
                SetComparator(m_MBSQueryRoot, new AssetQueryComparator());
                m_SubsribedRoot = AssetTreeNodeBuilder.createNode(new AssetTreeFolderItem(AssetTreeViewerConstants.SUBSCRIBED_ROOT_TITLE, m_library, "subscribed_asset_folder.gif"), 6);
                SetComparator(m_SubsribedRoot, new SubscribedAssetComparator());
            }

            fillAssetsBranch();
            fillModelsBranch();
            if (!isAnonymous)
            {
                fillSubscribedAssetsBranch();
                fillAssetQueriesBranch();
                fillMBSQueries();
            }

            ILibraryModel libModel = m_library.getLibraryModel();
            // The library model's acquired assets go into favorites only for a named session and
            // only when at least one is present.
            if(!isAnonymous && libModel.getAcquiredAssets().size() > 0)
                m_library.getFavorites().addAcquiredAssets(libModel.getAcquiredAssets().values());

            // Branches are attached in this order: assets, queries, model-based queries, models,
            // subscribed, favorites, catalog. propertyChange relies on the same order.
            if (VSFilter.select(m_AssetRoot, filter))
                m_root.addChild(m_AssetRoot);

            if (!isAnonymous)
            {
                if (VSFilter.select(m_queryRoot, filter))
                    m_root.addChild(m_queryRoot);
                if (VSFilter.select(m_MBSQueryRoot, filter))
                    m_root.addChild(m_MBSQueryRoot);
            }

            if (VSFilter.select(m_modelsRoot, filter))
                m_root.addChild(m_modelsRoot);
            if (!isAnonymous && VSFilter.select(m_SubsribedRoot, filter))
                m_root.addChild(m_SubsribedRoot);
            if(VSFilter.select(m_library.getFavorites().getFavRoot(), filter))
                m_root.addChild(m_library.getFavorites().getFavRoot());

            if (m_library.isAssetCataloger())
            {
                // The previous catalog's flags are dropped before a new Catalog replaces it on the
                // library.
                if (m_library.getCatalog() != null)
                    m_library.getCatalog().dropFlags();
                Catalog aCatalog = new Catalog(m_library);
                m_library.setCatalog(aCatalog);
                m_catalogRoot = aCatalog.getRootNode();
                if (VSFilter.select(m_catalogRoot, filter))
                    m_root.addChild(m_catalogRoot);
                // LoadCatalogAssets runs on a new thread, so fillLibraryTree returns without
                // waiting for it.
                System.Threading.ThreadStart start = new System.Threading.ThreadStart(LoadCatalogAssets);
                System.Threading.Thread thread = new System.Threading.Thread(start);
                thread.Start();
            }
        }

		/// <summary>
		/// Shows or hides one branch and returns the next insert position. A selected branch that
		/// is detached is inserted at the position and the position goes up by one. A selected
		/// branch that is already attached only advances the position. A rejected branch that is
		/// attached is removed, and the position stays the same. Example: assets selected and
		/// attached gives 0→1; queries rejected and attached are removed, still 1; model-based
		/// queries selected and detached are inserted at index 1, giving 2.
		/// </summary>
		private int applyFilterOptionToNode(Node node, AssetTreeFilter filter, int currentNodePos)
		{
			if (VSFilter.select(node, filter))
			{
				if (logger.isLoggable(Level.FINER))
				{
					logger.finer("filter.IsSelected = true for branch " + node.getBranchType().ToString());
				}
				// A null Parent means the branch is not in the tree yet.
				if (node.Parent == null)
				{
					m_root.insertChild(currentNodePos++, node);
				}
				else
				{
					// An attached branch is taken to be at this slot already, because every branch
					// before it was handled in the same order.
					currentNodePos++;
				}
			}
			else if (node.Parent != null)
			{
				node.Remove();
			}
			return currentNodePos;
		}

        /// <summary>
        /// Notifies the Filter listener of a filter change.
        /// </summary>
				public void propertyChange(PropertyChangeEvent e)
				{
					if (logger.isLoggable(Level.FINER))
					{
						logger.entering(CLASS_NAME, "filterChanged");
					}
					// Counts the selected branches seen so far, which is the index where the next
					// detached branch is inserted.
					int currentNodePos = 0;
					// Redraw is suspended through the library's viewer so the tree repaints once
					// after all inserts and removes.
					m_library.getViewer().setRedraw(false);
					try
					{
					bool isAnonymous = m_library.isAnonymous();
					Node n;
					// Branches are visited in the order fillLibraryTree attached them, so the
					// running position matches their real indexes.
					n = (Node)m_AssetRoot;
					AssetTreeFilter filter = m_library.getFilter();
					currentNodePos = applyFilterOptionToNode(n, filter, currentNodePos);
					if(!isAnonymous)
					{
						n = (Node)m_queryRoot;
						currentNodePos = applyFilterOptionToNode(n, filter, currentNodePos);
						n = (Node)m_MBSQueryRoot;
						currentNodePos = applyFilterOptionToNode(n, filter, currentNodePos);
					}
					n = (Node)m_modelsRoot;
					currentNodePos = applyFilterOptionToNode(n, filter, currentNodePos);
					if(!isAnonymous)
					{
						n = (Node)m_SubsribedRoot;
						currentNodePos = applyFilterOptionToNode(n, filter, currentNodePos);
					}
					n = (Node)m_library.getFavorites().getFavRoot();
					currentNodePos = applyFilterOptionToNode(n, filter, currentNodePos);
					if (m_library.isAssetCataloger())
					{
						n = (Node)m_catalogRoot;
						currentNodePos = applyFilterOptionToNode(n, filter, currentNodePos);
					}
					// The root is expanded so that branches that have just been inserted are
					// visible.
					if (!m_root.IsExpanded)
					{
						m_root.Expand();
					}
					}
					finally
					{
						// Runs even if a branch cast or filter check throws, so the tree is never
						// left with updates suspended.
						m_library.getViewer().setRedraw(true);
					}
					if (logger.isLoggable(Level.FINER))
					{
						logger.exiting(CLASS_NAME, "filterChanged");
					}
				}
    }
}
