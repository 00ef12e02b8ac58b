/*
 * Contract for the view that shows asset tree nodes for one library dispatcher. It tracks a
 * selected node and a per-node expanded state. It can refresh the whole tree, one branch
 * identified by an int, or one node, in both refresh and syncRefresh forms. It finds, selects,
 * removes or refreshes nodes by URN within a branch.
 */
namespace com.selrorex.logidex.plugins.core{
	public interface IAssetTreeViewer {
		void setSelectedNode(com.selrorex.logidex.plugins.core.IAssetTreeNode node);
		
		com.selrorex.logidex.plugins.core.IAssetTreeNode getSelectedNode();
		
		void genericSelection(string URN);
		
		void genericRefresh(string URN);
		
		com.selrorex.logidex.plugins.core.IAssetTreeNode getRoot();
		
		com.selrorex.logidex.plugins.core.IAssetTreeNode getBranchRoot(int branch);
		
		void refresh();
		
		void refresh(int branch);
		
		void refresh(com.selrorex.logidex.plugins.core.IAssetTreeNode node);
		
		void syncRefresh(com.selrorex.logidex.plugins.core.IAssetTreeNode node);
		
		void syncRefresh(int branch);
		
		void setRedraw(bool flag);
		
		void setLibrary(com.selrorex.logidex.plugins.core.ILibraryDispatcher librray);
		
		void setExpandedState(com.selrorex.logidex.plugins.core.IAssetTreeNode node, bool flag);
		
		bool getExpandedState(com.selrorex.logidex.plugins.core.IAssetTreeNode node);
		
		com.selrorex.logidex.plugins.core.IAssetTreeNode selectNodeByURN(string URN);
		
		com.selrorex.logidex.plugins.core.IAssetTreeNode selectNodeByURN(string URN, int branchType);
		
		com.selrorex.logidex.plugins.core.IAssetTreeNode removeNodeByURN(string URN, int branchType);
		
		com.selrorex.logidex.plugins.core.IAssetTreeNode refreshNodeByURN(string URN, int branchType);
		
		/// <summary>
		/// Returns a Collection rather than a single node, so callers must handle several matches
		/// or an empty result for one URN.
		/// </summary>
		java.util.Collection findNodesByURN(string URN, int branchType);
		
		void release();
		
		void update();
		
		void updateBranch(int branch);
		
		bool isViewerAvailable();
		
		/// <summary>
		/// Takes an IWrapper as user data, so any wrapped library object with a URN and dispatcher
		/// can become a node of the given branch.
		/// </summary>
		com.selrorex.logidex.plugins.core.IAssetTreeNode createAndAddNode(com.selrorex.logidex.plugins.core.IWrapper userData, int branchType);
	}
}
