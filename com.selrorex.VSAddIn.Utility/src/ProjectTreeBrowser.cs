using System.Windows.Forms;
using EnvDTE;

namespace com.selrorex.VSAddIn.Utility
{
	/// <summary>
	/// Tree of the open solution's projects, optionally with their folders, for picking where a
	/// download goes. Project nodes hold their Project, folder nodes their ProjectItem.
	/// </summary>
	public class ProjectTreeBrowser : UserControl
	{
		private TreeView treeViewProjects;
		private TreeNode m_activeNode = null;

		public ProjectTreeBrowser()
		{
			this.treeViewProjects = new TreeView();
			this.treeViewProjects.Dock = DockStyle.Fill;
			this.treeViewProjects.HideSelection = false;
			this.treeViewProjects.Name = "treeViewProjects";
			this.Controls.Add(this.treeViewProjects);
		}

		public TreeView getTreeViewProjects()
		{
			return treeViewProjects;
		}

		/// <summary>
		/// Refills the tree with a node per project of the solution, and with showItems their
		/// folders below them. False when no solution is open.
		/// </summary>
		public bool FillProjects(_DTE dte, bool showItems)
		{
			treeViewProjects.Nodes.Clear();
			m_activeNode = null;
			Solution solution = dte.Solution;
			if (solution == null || !solution.IsOpen) return false;
			foreach (Project project in solution.Projects)
			{
				TreeNode node = new TreeNode(project.Name);
				node.Tag = project;
				treeViewProjects.Nodes.Add(node);
				if (showItems) addFolders(node, project.ProjectItems);
			}
			return true;
		}

		private void addFolders(TreeNode parent, ProjectItems items)
		{
			if (items == null) return;
			foreach (ProjectItem item in items)
			{
				if (item.Kind != Constants.vsProjectItemKindPhysicalFolder) continue;
				TreeNode node = new TreeNode(item.Name);
				node.Tag = item;
				parent.Nodes.Add(node);
				addFolders(node, item.ProjectItems);
			}
		}

		/// <summary>
		/// Makes node the active one and returns the items of its project or folder.
		/// </summary>
		public ProjectItems getActiveItems(TreeNode node)
		{
			m_activeNode = node;
			if (node == null) return null;
			if (node.Tag is Project) return ((Project)node.Tag).ProjectItems;
			return ((ProjectItem)node.Tag).ProjectItems;
		}

		/// <summary>
		/// The project of the active node.
		/// </summary>
		public Project getActiveProject()
		{
			TreeNode node = m_activeNode;
			while (node != null && node.Parent != null) node = node.Parent;
			return node == null ? null : (Project)node.Tag;
		}

		/// <summary>
		/// Items of the project or folder selected in the tree, which becomes the active node.
		/// </summary>
		public ProjectItems getActiveProjectItems()
		{
			return getActiveItems(treeViewProjects.SelectedNode);
		}
	}
}
