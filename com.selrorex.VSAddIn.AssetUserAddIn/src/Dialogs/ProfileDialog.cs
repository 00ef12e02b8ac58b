/*
 * Edits a Profile's ordered levels and their on/off states, shown as a chain of checkable tree
 * nodes in which each level is the only child of the one before it. BuildSettingsTree builds the
 * chain from getLevels and getStates. Up and Down swap the selected node with its parent or child,
 * and Reset rebuilds the chain from the profile, discarding edits. OK walks the chain back into
 * arrays and writes them to the profile only when order or states changed, then marks it modified.
 * The constructor stores the profile before building the tree, since the build reads from it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.selrorex.logidex.plugins.core;

using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.KeyConfig;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Dialogs
{
	public class ProfileDialog : System.Windows.Forms.Form
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private static string CLASS_NAME = "ProfileDialog";
		private readonly static selrorex.common.logging.Logger logger = selrorex.common.logging.Logger.getLogger(CLASS_NAME);

		private Profile profile;

		private System.Windows.Forms.TreeView profileTree;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butOK;
		private System.Windows.Forms.Button butReset;
		private System.Windows.Forms.Button butUp;
		private System.Windows.Forms.Button butDown;
		
		private System.ComponentModel.Container components = null;

		public ProfileDialog(Profile profile)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.profile = profile;
			
			this.BuildSettingsTree();
			this.profileTree.ImageList = IconManager.GetMainImageList();
			
			KeyConfigManager.GetInstance().registerControl(this);

		}

		public Profile getProfile()
		{
			return this.profile;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}	

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.butCancel = new System.Windows.Forms.Button();
			this.butOK = new System.Windows.Forms.Button();
			this.profileTree = new System.Windows.Forms.TreeView();
			this.butReset = new System.Windows.Forms.Button();
			this.butUp = new System.Windows.Forms.Button();
			this.butDown = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Location = new System.Drawing.Point(240, 240);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(88, 24);
			this.butCancel.TabIndex = 8;
			this.butCancel.Text = "Cancel";
			// 
			// butOK
			// 
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOK.Location = new System.Drawing.Point(144, 240);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(88, 24);
			this.butOK.TabIndex = 7;
			this.butOK.Text = "OK";
			this.butOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// profileTree
			// 
			this.profileTree.CheckBoxes = true;
			this.profileTree.FullRowSelect = true;
			this.profileTree.HideSelection = false;
			this.profileTree.ImageIndex = -1;
			this.profileTree.Location = new System.Drawing.Point(8, 16);
			this.profileTree.Name = "profileTree";
			this.profileTree.SelectedImageIndex = -1;
			this.profileTree.Size = new System.Drawing.Size(320, 200);
			this.profileTree.TabIndex = 9;
			this.profileTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ProfileTree_AfterSelect);
			// 
			// butReset
			// 
			this.butReset.Location = new System.Drawing.Point(336, 240);
			this.butReset.Name = "butReset";
			this.butReset.Size = new System.Drawing.Size(88, 24);
			this.butReset.TabIndex = 10;
			this.butReset.Text = "Reset";
			this.butReset.Click += new System.EventHandler(this.buttonReset_Click);
			// 
			// butUp
			// 
			this.butUp.Location = new System.Drawing.Point(344, 16);
			this.butUp.Name = "butUp";
			this.butUp.Size = new System.Drawing.Size(80, 24);
			this.butUp.TabIndex = 11;
			this.butUp.Text = "&Up";
			this.butUp.Click += new System.EventHandler(this.buttonUp_Click);
			// 
			// butDown
			// 
			this.butDown.Location = new System.Drawing.Point(344, 48);
			this.butDown.Name = "butDown";
			this.butDown.Size = new System.Drawing.Size(80, 24);
			this.butDown.TabIndex = 12;
			this.butDown.Text = "&Down";
			this.butDown.Click += new System.EventHandler(this.buttonDown_Click);
			// 
			// ProfileDialog
			// 
			this.AcceptButton = this.butOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(434, 271);
			this.Controls.Add(this.butDown);
			this.Controls.Add(this.butUp);
			this.Controls.Add(this.butReset);
			this.Controls.Add(this.profileTree);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProfileDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Profile";
			this.ResumeLayout(false);

		}
		#endregion		

		/// <summary>
		/// Expects bottom to be top's only child. Example with the chain A&gt;B&gt;C and
		/// swapNodes(A, B): A leaves the root, A's child B is detached, C moves under A, A goes
		/// under B, and B goes back to the root, giving B&gt;A&gt;C. top.Nodes[0] needs top to have
		/// a child.
		/// </summary>
		private void swapNodes(TreeNode top, TreeNode bottom)
		{
			// Swap Nodes
			// Get collection one level above the nodes
			TreeNode parent = top.Parent;
			TreeNodeCollection parentCollection;
			if (parent != null)
			{
				parentCollection = parent.Nodes;
			}
			else
			{
				parentCollection = this.profileTree.Nodes;
			}
			// Remove Top Node from list
			parentCollection.Remove(top);

			// Remove sub nodes from top node
			top.Nodes[0].Remove();

			// Add sub nodes from bottom node to top node
			TreeNodeCollection bottomChildren = bottom.Nodes;
			// Should only have 1 child
			if (bottomChildren.Count > 0) {
				TreeNode child = bottomChildren[0];
				child.Remove();
				// The grandchild moves down with top so the rest of the chain is kept below the
				// swapped pair.
				top.Nodes.Add(child);
			}
			// Add bottom node to tree with top as it's child
			bottom.Nodes.Add(top);

			// Add lower node to parent list
			parentCollection.Add(bottom);

			//Open up nodes
			profileTree.ExpandAll();
		}

		private void ProfileTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			TreeNode selectedNode = this.profileTree.SelectedNode;
			if (selectedNode != null)
			{
				// A node without a child is the last level and cannot move down, and the root has
				// no parent and cannot move up.
				if (selectedNode.Nodes.Count > 0)
				{
					this.butDown.Enabled = true;
				}
				else
				{
					this.butDown.Enabled = false;
				}

				if (selectedNode.Parent != null)
				{
					this.butUp.Enabled = true;
				}
				else
				{
					this.butUp.Enabled = false;
				}
			}
		}

		private void BuildSettingsTree()
		{
			string[] levels = profile.getLevels();
			bool[] states = profile.getStates();

			TreeNodeCollection parentCollection = profileTree.Nodes;
			parentCollection.Clear();

			// Each new node goes into the previous node's children, so the levels become one chain
			// and not siblings. states must be at least as long as levels.
			for (int j =0; j < levels.GetLength(0); j++)
			{	
				TreeNode child = new TreeNode(levels[j],
					IconManager.getImageNum("node.gif"),
					IconManager.getImageNum("node.gif"));

				child.Checked = states[j];

				parentCollection.Add(child);
				parentCollection = child.Nodes;
			}

			this.profileTree.ExpandAll();

			if (profileTree.Nodes.Count > 0) {
				// Starts with the top level selected so Up and Down have a node to act on.
				profileTree.SelectedNode = profileTree.Nodes[0];
			}
		}

		private void buttonUp_Click(object sender, System.EventArgs e)
		{
			TreeNode selectedNode = this.profileTree.SelectedNode;
			TreeNode parent = selectedNode.Parent;
			if (parent != null)
			{
				this.swapNodes(parent, selectedNode);
				// Keeps the moved node selected at its new position.
				this.profileTree.SelectedNode = selectedNode;
			}
		}

		private void buttonDown_Click(object sender, System.EventArgs e)
		{
			TreeNode selectedNode = this.profileTree.SelectedNode;
			if (selectedNode.Nodes.Count > 0)
			{
				TreeNode child = selectedNode.Nodes[0];
				this.swapNodes(selectedNode, child);
				// The selection stays on the node that moved down.
				this.profileTree.SelectedNode = selectedNode;
			}
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			this.Save();
		}

		private void Reset()
		{
			this.BuildSettingsTree();
		}

		private void buttonReset_Click(object sender, System.EventArgs e)
		{
			this.BuildSettingsTree();
		}

		private void Save()
		{
			// The arrays are sized from the profile's level count, which matches the chain because
			// the tree is built from the same profile and swaps neither add nor remove nodes.
			string[] levels = new string[profile.getLevels().Length];
			bool[] states = new bool[levels.Length];
			TreeNode nextNode = profileTree.Nodes.Count > 0 ? profileTree.Nodes[0] : null;

			int index = 0;
			// It should not happen that node is null first time ,but if it does anyway then 
			// we will just exit this method.
			if ( nextNode != null ) {
				// We have to repeat this statement at least once. This is a do loop
				for (;;) {
					levels[index] = nextNode.Text;
					states[index] = nextNode.Checked;
					index++;
					// When nodeCount is 0, we are at the bottom, so we leave 
					if (nextNode.Nodes.Count == 0)
						break;
					nextNode = nextNode.Nodes[0];
				}
			}
			
			bool[] oldStates = profile.getStates();
			// A change to either order or checks counts. Example: levels [X, Y] reordered to [Y,
			// X] fail SequenceEqual, so setLevels runs. A null old state array is also treated as
			// a change.
			if (!System.Linq.Enumerable.SequenceEqual(levels, profile.getLevels())
				|| oldStates == null || !System.Linq.Enumerable.SequenceEqual(states, oldStates))
			{
				profile.setLevels(levels, states);
				profile.setModified(true);
			}
		}
	}
}
