using System.Windows.Forms;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Dialogs
{
	/// <summary>
	/// The favourites root and its folders, expanded, with the root selected. Each tree node's Tag
	/// is the favourites Node it shows. Assets and read-only folders (the library's own favourites)
	/// are left out.
	/// </summary>
	public class FavTree : TreeView
	{
		public FavTree(Favorites favorites)
		{
			ImageList = TreeViewIconManager.GetMainImageList();
			HideSelection = false;
			TreeNode root = AddFolder(Nodes, favorites.getFavRoot());
			ExpandAll();
			SelectedNode = root;
		}

		private TreeNode AddFolder(TreeNodeCollection nodes, IAssetTreeNode folder)
		{
			ILibraryItem item = (ILibraryItem)folder.getUserData();
			int image = TreeViewIconManager.getImageNum(item.getDisplayImage());
			TreeNode treeNode = new TreeNode(item.getDisplayTitle(), image, image);
			treeNode.Tag = folder;
			nodes.Add(treeNode);
			foreach (IAssetTreeNode child in folder.getChildren())
			{
				FavoriteFolder childFolder = child.getUserData() as FavoriteFolder;
				if (childFolder != null && !childFolder.isReadOnly())
					AddFolder(treeNode.Nodes, child);
			}
			return treeNode;
		}
	}
}
