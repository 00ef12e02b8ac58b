namespace com.selrorex.logidex.plugins.core
{
    public partial class Favorites
    {
        /// <summary>
        /// Rebuilds one "item" element written by saveNode, with its nested items, below the
        /// parent. Fires no events; validity of assets is left to the library model check after
        /// connect.
        /// </summary>
        private void restoreNode(IAssetTreeNode parent, org.jdom.Element element)
        {
            IAssetTreeNode node;
            if ("1".Equals(element.getAttributeValue(TAG_TYPE)))
            {
                node = AssetTreeNodeBuilder.createNode(new FavoriteFolder(element.getAttributeValue(TAG_NAME), library), 4);
                java.util.List children = element.getChildren(TAG_NODE);
                for (int i = 0; i < children.size(); i++)
                {
                    restoreNode(node, (org.jdom.Element) children.get(i));
                }
            }
            else
            {
                FavoriteAsset asset = new FavoriteAsset(element.getAttributeValue(TAG_NAME), element.getAttributeValue(TAG_VERSION),
                        element.getAttributeValue(TAG_ID), element.getAttributeValue("assetId"), library);
                node = AssetTreeNodeBuilder.createNode(asset, 4);
                favoriteAssets.add(asset);
            }
            parent.addChild(node);
        }
    }
}
