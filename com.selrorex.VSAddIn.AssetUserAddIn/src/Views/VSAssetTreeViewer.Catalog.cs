using System;
using System.Windows.Forms;
using com.selrorex.logidex.plugins.core;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Views
{
    public partial class VSAssetTreeViewer
    {
        /// <summary>
        /// Thread body started by fillLibraryTree: fills the catalog's locked, recently edited and
        /// available folders. The folders add tree nodes, so the work runs on the tree's thread once
        /// the tree has a window. Failures are logged, since nothing above the thread could catch them.
        /// </summary>
        private void LoadCatalogAssets()
        {
            try
            {
                Catalog catalog = m_library.getCatalog();
                MethodInvoker load = delegate
                {
                    catalog.displayLockedAssets();
                    catalog.displayEditedAssets();
                    catalog.displayAvailableAssets();
                };
                TreeView tree = m_root.TreeView;
                if (tree != null && tree.IsHandleCreated)
                    tree.Invoke(load);
                else
                    load();
            }
            catch (Exception e)
            {
                logger.severe(CLASS_NAME, "LoadCatalogAssets", e.ToString());
            }
        }
    }
}
