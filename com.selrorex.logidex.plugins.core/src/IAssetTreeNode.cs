/*
 * Contract for a node in an asset tree. Each node has one parent, a list of children, an arbitrary
 * user-data object and an integer branch type. Nodes can be searched by name object, title or path
 * string, and can report their level, root, sibling count and path. Parent and child links are set
 * through separate calls (setParent, addChild), so the interface itself does not keep the two
 * directions in step.
 */
namespace com.selrorex.logidex.plugins.core{
	public interface IAssetTreeNode {
		bool hasChildren();
		
		void removeChild(com.selrorex.logidex.plugins.core.IAssetTreeNode child);
		
		com.selrorex.logidex.plugins.core.IAssetTreeNode[] getChildren();
		
		com.selrorex.logidex.plugins.core.IAssetTreeNode getParent();
		
		void setParent(com.selrorex.logidex.plugins.core.IAssetTreeNode parent);
		
		void addChild(com.selrorex.logidex.plugins.core.IAssetTreeNode child);
		
		com.selrorex.logidex.plugins.core.IAssetTreeNode findNode(object oname);
		
		com.selrorex.logidex.plugins.core.IAssetTreeNode findNodeByTitle(string title);
		
		System.Object getUserData();
		
		void setUserData(System.Object userdata);
		
		int getBranchType();
		
		void setBranchType(int branchType);
		
		void removeAll();
		
		int getLevel();
		
		com.selrorex.logidex.plugins.core.IAssetTreeNode getRoot();
		
		bool isRoot();
		
		int getChildCount();
		
		int getSiblingCount();
		
		string getPath();
		
		string getPathFromAncestorToNode(com.selrorex.logidex.plugins.core.IAssetTreeNode ancestor);
		
		com.selrorex.logidex.plugins.core.IAssetTreeNode getNodeByPath(string path);
	}
}
