/*
 * Lets the user choose between the active project's sort classifiers and a personal list, and edit
 * that personal list. Both lists are shown as single-chain trees in which each node has at most
 * one child, so depth gives the sort order. The project tree is read-only, while the personal tree
 * is edited with four buttons that insert, remove or swap nodes in the chain. Library classifier
 * names not yet in the personal chain fill a sorted list box, and names move between that list and
 * the tree so that none appears in both. On OK, save writes the radio choice and the chain, top to
 * bottom, to the active user, and Dirty reports whether anything was changed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.selrorex.external.assetsource;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Dialogs
{
	/// <summary>
	/// Summary description for SortClassifiersDialog.
	/// </summary>
	public class SortClassifiersDialog : System.Windows.Forms.Form
	{
		#region Private Properties.
		private System.Windows.Forms.RadioButton rbProject;
		private System.Windows.Forms.RadioButton rbMy;
		private System.Windows.Forms.TreeView treeProject;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btUp;
		private System.Windows.Forms.Button btDown;
		private System.Windows.Forms.Button btLeft;
		private System.Windows.Forms.Button btRight;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.TreeView treeMy;
		private System.Windows.Forms.ListBox listClassifiers;
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Active library, fetched once in the constructor; every read and write of profile and
        /// user data here goes through its library model.
        /// </summary>
        private ILibraryDispatcher m_library;
        private FrameworkObj m_framework;

        /// <summary>
        /// Set by any edit to the personal chain and by save when the project/personal choice
        /// changes; it is never cleared.
        /// </summary>
        private bool dirty = false;

        #endregion
    #region Methods.

    public SortClassifiersDialog()
    {
      InitializeComponent();

      // Load.
      m_framework = FrameworkObj.getInstance();
      m_library = m_framework.getActiveLibrary();

      loadProjectTree();

      // loadClassifiers must run before loadMyTree, because loadMyTree removes each name already
      // in the chain from the list box; in the reverse order those names would stay offered in the
      // list.
      loadClassifiers();

      loadMyTree();

      // Button states are computed after both loads so that they reflect the loaded tree and list.
      this.updateLeftButtonState();
      this.updateRightButtonState();
      this.updateUpButtonState();
      this.updateDownButtonState();

      // The stored user flag picks the radio button, and rbMy is set to the opposite so that
      // exactly one starts checked.
      this.rbProject.Checked =
          m_library.getLibraryModel().getActiveUser().getUseProfileSortClassifiers();
      this.rbMy.Checked = !this.rbProject.Checked;
    }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Exposes the dirty flag, which this class only ever sets to true.
        /// </summary>
        public bool Dirty
        {
            get
            {
                return this.dirty;
            }
        }
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.rbProject = new System.Windows.Forms.RadioButton();
            this.rbMy = new System.Windows.Forms.RadioButton();
            this.treeProject = new System.Windows.Forms.TreeView();
            this.treeMy = new System.Windows.Forms.TreeView();
            this.listClassifiers = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btRight = new System.Windows.Forms.Button();
            this.btLeft = new System.Windows.Forms.Button();
            this.btDown = new System.Windows.Forms.Button();
            this.btUp = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbProject
            // 
            this.rbProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.rbProject.Location = new System.Drawing.Point(8, 8);
            this.rbProject.Name = "rbProject";
            this.rbProject.Size = new System.Drawing.Size(544, 24);
            this.rbProject.TabIndex = 0;
            this.rbProject.Text = "Use project sort classifiers";
            // 
            // rbMy
            // 
            this.rbMy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.rbMy.Location = new System.Drawing.Point(8, 128);
            this.rbMy.Name = "rbMy";
            this.rbMy.Size = new System.Drawing.Size(544, 24);
            this.rbMy.TabIndex = 1;
            this.rbMy.Text = "Use my sort classifiers";
            // 
            // treeProject
            // 
            this.treeProject.ImageIndex = -1;
            this.treeProject.Location = new System.Drawing.Point(32, 32);
            this.treeProject.Name = "treeProject";
            this.treeProject.SelectedImageIndex = -1;
            this.treeProject.Size = new System.Drawing.Size(512, 88);
            this.treeProject.TabIndex = 2;
            // 
            // treeMy
            // 
            this.treeMy.HideSelection = false;
            this.treeMy.ImageIndex = -1;
            this.treeMy.Location = new System.Drawing.Point(16, 40);
            this.treeMy.Name = "treeMy";
            this.treeMy.SelectedImageIndex = -1;
            this.treeMy.Size = new System.Drawing.Size(216, 120);
            this.treeMy.TabIndex = 3;
            this.treeMy.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeMy_AfterSelect);
            // 
            // listClassifiers
            // 
            this.listClassifiers.Location = new System.Drawing.Point(280, 40);
            this.listClassifiers.Name = "listClassifiers";
            this.listClassifiers.Size = new System.Drawing.Size(224, 147);
            this.listClassifiers.Sorted = true;
            this.listClassifiers.TabIndex = 4;
            this.listClassifiers.SelectedIndexChanged += new System.EventHandler(this.listClassifiers_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btRight);
            this.groupBox1.Controls.Add(this.btLeft);
            this.groupBox1.Controls.Add(this.btDown);
            this.groupBox1.Controls.Add(this.btUp);
            this.groupBox1.Controls.Add(this.treeMy);
            this.groupBox1.Controls.Add(this.listClassifiers);
            this.groupBox1.Location = new System.Drawing.Point(24, 152);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(520, 200);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(280, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(208, 23);
            this.label2.TabIndex = 10;
            this.label2.Text = "Classifiers:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(176, 23);
            this.label1.TabIndex = 9;
            this.label1.Text = "My sort classifiers:";
            // 
            // btRight
            // 
            this.btRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.btRight.Location = new System.Drawing.Point(240, 104);
            this.btRight.Name = "btRight";
            this.btRight.Size = new System.Drawing.Size(32, 23);
            this.btRight.TabIndex = 8;
            this.btRight.Text = ">>";
            this.btRight.Click += new System.EventHandler(this.btRight_Click);
            // 
            // btLeft
            // 
            this.btLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.btLeft.Location = new System.Drawing.Point(240, 72);
            this.btLeft.Name = "btLeft";
            this.btLeft.Size = new System.Drawing.Size(32, 23);
            this.btLeft.TabIndex = 7;
            this.btLeft.Text = "<<";
            this.btLeft.Click += new System.EventHandler(this.btLeft_Click);
            // 
            // btDown
            // 
            this.btDown.Location = new System.Drawing.Point(168, 168);
            this.btDown.Name = "btDown";
            this.btDown.Size = new System.Drawing.Size(64, 23);
            this.btDown.TabIndex = 6;
            this.btDown.Text = "Down";
            this.btDown.Click += new System.EventHandler(this.btDown_Click);
            // 
            // btUp
            // 
            this.btUp.Location = new System.Drawing.Point(88, 168);
            this.btUp.Name = "btUp";
            this.btUp.Size = new System.Drawing.Size(64, 23);
            this.btUp.TabIndex = 5;
            this.btUp.Text = "Up";
            this.btUp.Click += new System.EventHandler(this.btUp_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(376, 368);
            this.btOK.Name = "btOK";
            this.btOK.TabIndex = 6;
            this.btOK.Text = "OK";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(464, 368);
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "Cancel";
            // 
            // SortClassifiersDialog
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(560, 399);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.treeProject);
            this.Controls.Add(this.rbMy);
            this.Controls.Add(this.rbProject);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SortClassifiersDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Profile";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion

        /// <summary>
        /// Writes the radio choice and the personal chain to the active user.
        /// </summary>
        private void save()
        {
            com.selrorex.external.library.User user = m_library.getLibraryModel().getActiveUser();

            // Dirty is raised only when the stored flag actually differs after the write, e.g. it
            // was true and rbProject is now unchecked.
            bool oldUse = user.getUseProfileSortClassifiers();
            user.setUseProfileSortClassifiers(this.rbProject.Checked);
            if (oldUse != user.getUseProfileSortClassifiers())
            {
                this.dirty = true;
            }

            // Convert.
            String[] classifiers = new String[this.computeMyTreeNodeCount()];

            // The array is sized by computeMyTreeNodeCount and filled by following first children
            // from the root, so the chain A>B>C becomes {A, B, C}; an empty tree gives a
            // zero-length array.
            if (this.treeMy.Nodes.Count > 0)
            {
                TreeNode curNode = this.treeMy.Nodes[0];
                int i = 0;
                classifiers[i] = curNode.Text;

                while (curNode.Nodes.Count > 0)
                {
                    curNode = curNode.Nodes[0];
                    classifiers[++i] = curNode.Text;
                }
            }

            user.setSortClassifiers(classifiers);
        }

        /// <summary>
        /// Builds the read-only project chain: each classifier becomes the child of the previous
        /// one, so {A, B, C} yields A&gt;B&gt;C, and a null array leaves the tree empty.
        /// </summary>
        private void loadProjectTree()
        {
            String[] classifiers = m_library.getLibraryModel().getActiveProjectProfile().getSortClassifiers();
            TreeNode curNode  = null;

            if (classifiers != null)
            {
                for (int i = 0; i < classifiers.Length; i++)
                {
                    TreeNode node = new TreeNode(classifiers[i]);

                    if (curNode == null)
                    {
                        this.treeProject.Nodes.Add(node);
                    }
                    else
                    {
                        curNode.Nodes.Add(node);
                    }

                    curNode = node;
                }
            }

            this.treeProject.ExpandAll();
            this.treeProject.Enabled = false; // This tree cannot be modified.
        }

        /// <summary>
        /// Fills the list box with the name of each classifier criterion in the library; every
        /// element of the Java collection is cast to ClassifierCriteria, and because the list is
        /// Sorted the names appear alphabetically whatever the collection order.
        /// </summary>
        private void loadClassifiers()
        {
            java.util.Collection classifiers = m_library.getLibraryModel().getLibraryNFRs();

            if (classifiers != null)
            {
                java.util.Iterator iterator = classifiers.iterator();

                while (iterator.hasNext())
                {
                    ClassifierCriteria criteria = (ClassifierCriteria)iterator.next();

                    this.listClassifiers.Items.Add(criteria.getName());
                }
            }
        }

        /// <summary>
        /// Builds the personal chain in the same way as the project tree, and also takes each name
        /// out of the list box.
        /// </summary>
        private void loadMyTree()
        {
            com.selrorex.external.library.User user = m_library.getLibraryModel().getActiveUser();
            String[] classifiers = user.getSortClassifiers();

            if (classifiers != null)
            {
                TreeNode curNode  = null;

                for (int i = 0; i < classifiers.Length; i++)
                {
                    TreeNode node = new TreeNode(classifiers[i]);
                    this.listClassifiers.Items.Remove(classifiers[i]); // Don't allow adding the same criteria multiple times.

                    if (curNode == null)
                    {
                        this.treeMy.Nodes.Add(node);
                    }
                    else
                    {
                        curNode.Nodes.Add(node);
                    }

                    curNode = node;
                }
            }

            this.treeMy.ExpandAll();
        }

        private void updateLeftButtonState()
        {
            // Adding needs a selected list item and is capped at four classifiers: with a chain of
            // 3 the button is enabled, with 4 it is disabled.
            this.btLeft.Enabled = this.listClassifiers.SelectedItem != null && this.computeMyTreeNodeCount() < 4;
        }

        private void updateRightButtonState()
        {
            this.btRight.Enabled = this.treeMy.SelectedNode != null;
        }

        private void updateUpButtonState()
        {
            // Up swaps a node with its parent, so the root cannot move up.
            this.btUp.Enabled = this.treeMy.SelectedNode != null && this.treeMy.SelectedNode.Parent != null;
        }

        private void updateDownButtonState()
        {
            // Down swaps a node with its child, so the last node in the chain cannot move down.
            this.btDown.Enabled = this.treeMy.SelectedNode != null && this.treeMy.SelectedNode.Nodes.Count > 0;
        }

        /// <summary>
        /// Find the total number of nodes in the "My Sort Classifiers" tree.
        /// </summary>
        /// <returns></returns>
        private int computeMyTreeNodeCount()
        {
            // Counts by walking first children only, which equals the total because every edit
            // keeps at most one child per node; for A>B>C the loop runs twice and returns 3.
            if (this.treeMy.Nodes.Count > 0)
            {
                TreeNode curNode = this.treeMy.Nodes[0];
                int count = 1;

                while (curNode.Nodes.Count > 0)
                {
                    curNode = curNode.Nodes[0];
                    count++;
                }

                return count;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Swap the position of two TreeNodes where the second node is a child of the first.
        /// </summary>
        /// <param name="top"></param>
        /// <param name="bottom"></param>
        private void swapNodes(TreeNode top, TreeNode bottom)
        {
            // Assuming top has only 1 child and it is bottom.
            TreeNode parent = top.Parent; // Might be null.
            // Works in place on the chain: for A>B>C>D with top B and bottom C, B leaves A's
            // children, C is detached from B, D moves under B, B goes under C and C goes under A,
            // giving A>C>B>D; when top is the root, the tree's own node collection stands in for
            // the parent's.
            TreeNodeCollection grandParentNodes;
            if (parent != null)
            {
                grandParentNodes = parent.Nodes;
            }
            else
            {
                grandParentNodes = this.treeMy.Nodes;
            }

            // top leaves its collection before bottom is added there, so the parent never holds
            // two children at once.
            grandParentNodes.Remove(top);
            // This child is taken to be bottom and is detached so that bottom can be re-parented.
            top.Nodes[0].Remove();

            TreeNodeCollection bottomChildren = bottom.Nodes;

            if (bottomChildren.Count > 0)
            {
                TreeNode child = bottomChildren[0];
                // The grandchild is detached before being re-added, since a TreeNode can belong to
                // only one collection at a time.
                child.Remove(); // Clear out
                top.Nodes.Add(child);
            }

            bottom.Nodes.Add(top);
            grandParentNodes.Add(bottom);

        }

        #region Events

        private void btUp_Click(object sender, System.EventArgs e)
        {
            if (this.treeMy.SelectedNode == null)
            {
                return; // Do nothing.
            }
            this.treeMy.ExpandAll();

            TreeNode curNode = this.treeMy.SelectedNode;
            TreeNode parent = curNode.Parent;
            // The selected node and its parent trade places; Up is enabled only when a parent
            // exists.
            this.swapNodes(parent, curNode);

            // select the new node.
            this.treeMy.ExpandAll();
            // Reselecting curNode keeps the moved classifier selected, so repeated Up clicks keep
            // moving it toward the root.
            this.treeMy.SelectedNode = curNode;
            // Up and Down are refreshed because the selected node's position changed; Left and
            // Right do not depend on position.
            this.updateUpButtonState();
            this.updateDownButtonState();
            this.dirty = true;
        }

        private void btDown_Click(object sender, System.EventArgs e)
        {
            if (this.treeMy.SelectedNode == null)
            {
                return; // Do nothing.
            }
            this.treeMy.ExpandAll();

            TreeNode parent = this.treeMy.SelectedNode;
            // Down is enabled only when the selected node has a child, so Nodes[0] exists, and the
            // selected node is passed as top.
            TreeNode curNode = parent.Nodes[0];
            this.swapNodes(parent, curNode);

            // select the moved node.
            this.treeMy.ExpandAll();
            // The originally selected node, now one level deeper, stays selected.
            this.treeMy.SelectedNode = parent;
            this.updateUpButtonState();
            this.updateDownButtonState();
            this.dirty = true;
        }

        private void btOK_Click(object sender, System.EventArgs e)
        {
            // Save.
            this.save();
            // save runs before the result is set, so the user's settings are already updated when
            // the dialog reports OK; Cancel has no handler and saves nothing.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Inserts the selected list name into the chain: directly below the selected node, taking
        /// over that node's former child, at the end of the chain when nothing is selected, or as
        /// the root of an empty tree; with A&gt;B and A selected, adding X gives A&gt;X&gt;B.
        /// </summary>
        private void btLeft_Click(object sender, System.EventArgs e)
        {
            String add = (String)this.listClassifiers.SelectedItem;

            if (add != null)
            {
                // The name leaves the list box so that it cannot be added twice.
                this.listClassifiers.Items.Remove(add);
                TreeNode newNode = new TreeNode(add);

                TreeNode selectedNode = this.treeMy.SelectedNode;

                if (selectedNode != null)
                {
                    // Update currently existing tree.
                    if (selectedNode.Nodes.Count > 0)
                    {
                        TreeNode child = selectedNode.Nodes[0];
                        selectedNode.Nodes.Remove(child);
                        newNode.Nodes.Add(child);
                    }

                    selectedNode.Nodes.Add(newNode);
                }
                else
                {
                    // No selected node.
                    if (this.treeMy.Nodes.Count > 0)
                    {
                        // Update parent.
                        TreeNode cur = this.treeMy.Nodes[0];
                        // Walks to the last node so the new name is appended to the end of the
                        // chain.
                        while (cur.Nodes.Count > 0)
                        {
                            cur = cur.Nodes[0];
                        }
                        cur.Nodes.Add(newNode);
                    }
                    else
                    {
                        // Add as top.
                        this.treeMy.Nodes.Add(newNode);
                    }
                }

                // select the new node.
                this.treeMy.SelectedNode = newNode;
                this.dirty = true;
            }

            // Left is refreshed because the chain length and list selection changed; Right also
            // depends on the new selection, which the AfterSelect handler updates.
            this.treeMy.ExpandAll();
            this.updateLeftButtonState();
            this.updateUpButtonState();
            this.updateDownButtonState();
        }

        /// <summary>
        /// Removes the selected node and returns its name to the list box, where sorting puts it
        /// back in alphabetical position; its child, if any, takes the removed node's place, so
        /// A&gt;B&gt;C with B selected becomes A&gt;C with C selected.
        /// </summary>
        private void btRight_Click(object sender, System.EventArgs e)
        {
            if (this.treeMy.SelectedNode == null)
            {
                return; // Do nothing.
            }
            TreeNode remove = this.treeMy.SelectedNode;
            String sremove = remove.Text;
            this.listClassifiers.Items.Add(sremove);

            TreeNode parent = remove.Parent;
            TreeNode child = null;
            // For the root, the tree's own node collection serves as the parent's children.
            TreeNodeCollection parentChildren = parent != null ? parent.Nodes : this.treeMy.Nodes;
            if (remove.Nodes.Count > 0)
            {
                child = remove.Nodes[0];
                // The child is detached first so it is not removed together with the node being
                // deleted.
                remove.Nodes.Remove(child);
            }
            parentChildren.Remove(remove);

            if (child != null)
            {
                // Added only after the removed node is gone, so the parent keeps a single child.
                parentChildren.Add(child);
                this.treeMy.SelectedNode = child;
            }
            this.dirty = true;
            this.updateRightButtonState();
            this.updateUpButtonState();
            this.updateDownButtonState();
        }

        private void listClassifiers_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.updateLeftButtonState();
        }

        /// <summary>
        /// Keeps Right, Up and Down in step with the tree selection, including selections made in
        /// code by the button handlers.
        /// </summary>
        private void treeMy_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            this.updateRightButtonState();
            this.updateUpButtonState();
            this.updateDownButtonState();
        }

        #endregion

    #endregion
  }
}
