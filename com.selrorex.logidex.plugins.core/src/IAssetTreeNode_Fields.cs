namespace com.selrorex.logidex.plugins.core{
	/// <summary>
	/// Constants of IAssetTreeNode: the branch types passed to the tree viewer, the same codes as
	/// AssetTreeNodeConstants (acquired assets live in the favorites branch).
	/// </summary>
	public static class IAssetTreeNode_Fields {
		public const int CAT_ROOT_NODE = AssetTreeNodeConstants.ASSET_BRANCH;
		public const int ROOT_TAQ_NODE = AssetTreeNodeConstants.QUERY_BRANCH;
		public const int ROOT_TCS_NODE = AssetTreeNodeConstants.MBSQUERY_BRANCH;
		public const int ACQUIRED_ASSETS_NODE = AssetTreeNodeConstants.FAVORITES_BRANCH;
		public const int SUBSCRIBED_ASSETS_NODE = AssetTreeNodeConstants.SUBSCRIBED_BRANCH;
		public const int CAT_NODE = AssetTreeNodeConstants.CATALOG_BRANCH;
	}
}
