/*
 * Creates asset tree nodes, either empty or preset with user data and a branch type.
 */
namespace com.selrorex.logidex.plugins.core{
	public interface IAssetTreeNodeFactory {
		com.selrorex.logidex.plugins.core.IAssetTreeNode createNode();
		
		com.selrorex.logidex.plugins.core.IAssetTreeNode createNode(System.Object userData, int type);
	}
}
