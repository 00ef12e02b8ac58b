/*
 * Builds Node instances for the asset tree, attaching user data, a branch type and, for two branch
 * types, the comparator that matches their contents.
 */
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Services
{
	public class AssetTreeNodeFactory : IAssetTreeNodeFactory
	{
		public AssetTreeNodeFactory()
		{
		}

		public IAssetTreeNode createNode() 
		{
			return new Node();	
		}

		/// <summary>
		/// Branch type 4 gets FavAssetComparator and type 7 gets CatalogAssetComparator; any other
		/// type gets no comparator.
		/// </summary>
		public IAssetTreeNode createNode(object userData, int type)
		{
			Node myNode = new Node();
			myNode.setUserData(userData);
			myNode.setBranchType(type);
			if(type == 4) {
				myNode.SetComparator(new FavAssetComparator()); 
			}
			if(type == 7) {
				myNode.SetComparator(new CatalogAssetComparator()); 
			}
			return myNode;
		}

	}
}
