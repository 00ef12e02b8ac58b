/*
 * Dialog for creating a favorites folder. The user picks a parent folder in a FavTree and types a
 * new name. Finish is off when the dialog loads and turns on only for a non-blank name that the
 * chosen parent does not already contain, checked through Favorites.hasFolder. After an OK result,
 * the caller reads GetSelectedFolderNode and GetNewFolderName. SelectFolder can preselect the
 * parent before the dialog is shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.selrorex.common.logging;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.KeyConfig;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Dialogs
{
	/// <summary>
	/// Summary description for AddFavoriteFolder.
	/// </summary>
	public class AddFavoriteFolder : System.Windows.Forms.Form
	{
		private static string CLASS_NAME = "AddFavoriteFolder";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private System.Windows.Forms.Panel panelFirst;
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Label labelSubTitle;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butFinish;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textFolderName;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private Node selectedFolderNode;
		private String newFolderName;
		private FavTree favFoldersTree;
		private Favorites favorites;

		public AddFavoriteFolder(Favorites favorites)
		{
			// The tree is added before InitializeComponent, so it sits ahead of the designer
			// panels in Controls. It is therefore drawn on top of panelFirst, whose area it
			// overlaps.
			this.SuspendLayout();
			favFoldersTree = new FavTree(favorites);
			favFoldersTree.SetBounds(8, 81, 464, 200);
			this.Controls.Add(favFoldersTree);
			this.ResumeLayout(false);
			InitializeComponent();
			selectedFolderNode = null;
			KeyConfigManager.GetInstance().registerControl(this);
			this.favorites = favorites;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.panelFirst = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.textFolderName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.panelTop = new System.Windows.Forms.Panel();
			this.labelSubTitle = new System.Windows.Forms.Label();
			this.labelTitle = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.butCancel = new System.Windows.Forms.Button();
			this.butFinish = new System.Windows.Forms.Button();
			this.panelFirst.SuspendLayout();
			this.panelTop.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelFirst
			// 
			this.panelFirst.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.label2,
																					  this.textFolderName,
																					  this.label1});
			this.panelFirst.Location = new System.Drawing.Point(0, 48);
			this.panelFirst.Name = "panelFirst";
			this.panelFirst.Size = new System.Drawing.Size(480, 288);
			this.panelFirst.TabIndex = 100;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 244);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 16);
			this.label2.TabIndex = 4;
			this.label2.Text = "Folder Name:";
			// 
			// textFolderName
			// 
			this.textFolderName.Location = new System.Drawing.Point(96, 240);
			this.textFolderName.Name = "textFolderName";
			this.textFolderName.Size = new System.Drawing.Size(376, 20);
			this.textFolderName.TabIndex = 5;
			this.textFolderName.Text = "";
			this.textFolderName.TextChanged += new System.EventHandler(this.textFolderName_TextChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(184, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "Select folder:";
			// 
			// panelTop
			// 
			this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.labelSubTitle,
																					this.labelTitle,
																					this.label8});
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(480, 48);
			this.panelTop.TabIndex = 90;
			// 
			// labelSubTitle
			// 
			this.labelSubTitle.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.labelSubTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.labelSubTitle.Location = new System.Drawing.Point(16, 24);
			this.labelSubTitle.Name = "labelSubTitle";
			this.labelSubTitle.Size = new System.Drawing.Size(328, 24);
			this.labelSubTitle.TabIndex = 27;
			// 
			// labelTitle
			// 
			this.labelTitle.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.labelTitle.Location = new System.Drawing.Point(8, 8);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(328, 24);
			this.labelTitle.TabIndex = 26;
			this.labelTitle.Text = "Create New Folder";
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label8.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label8.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(480, 48);
			this.label8.TabIndex = 24;
			this.label8.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// panel2
			// 
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.butCancel,
																				 this.butFinish});
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 349);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(480, 39);
			this.panel2.TabIndex = 110;
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Location = new System.Drawing.Point(368, 8);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(88, 24);
			this.butCancel.TabIndex = 7;
			this.butCancel.Text = "Cancel";
			// 
			// butFinish
			// 
			this.butFinish.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butFinish.Location = new System.Drawing.Point(272, 8);
			this.butFinish.Name = "butFinish";
			this.butFinish.Size = new System.Drawing.Size(88, 24);
			this.butFinish.TabIndex = 6;
			this.butFinish.Text = "&Finish";
			this.butFinish.Click += new System.EventHandler(this.butFinish_Click);
			// 
			// AddFavoriteFolder
			// 
			this.AcceptButton = this.butFinish;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(480, 388);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelFirst,
																		  this.panelTop,
																		  this.panel2});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddFavoriteFolder";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add Folder";
			this.Load += new System.EventHandler(this.AddFavoriteFolder_Load);
			this.panelFirst.ResumeLayout(false);
			this.panelTop.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void butFinish_Click(object sender, System.EventArgs e)
		{
			// The parent is read again at click time, so a selection changed after the last
			// keystroke is still used.
			selectedFolderNode = (Node)favFoldersTree.SelectedNode.Tag;
		}

		private void AddFavoriteFolder_Load(object sender, System.EventArgs e)
		{
			// Finish starts disabled so the dialog cannot close with OK until a valid name is
			// typed.
			butFinish.Enabled = false;
		}

		private void textFolderName_TextChanged(object sender, System.EventArgs e)
		{
			// The stored name is trimmed, so "  Docs " is checked and returned as "Docs".
			newFolderName = textFolderName.Text.Trim();
			if (newFolderName.Equals(""))
			{
				butFinish.Enabled = false;
				return;
			}
			selectedFolderNode = (Node)favFoldersTree.SelectedNode.Tag;
			// A name that already exists under the selected parent keeps Finish disabled, so
			// duplicate siblings cannot be created.
			if (favorites.hasFolder(selectedFolderNode, newFolderName))
			{
				butFinish.Enabled = false;
			}
			else butFinish.Enabled = true;
		}

		public String GetNewFolderName()
		{
			return newFolderName;
		}

		public Node GetSelectedFolderNode()
		{
			return selectedFolderNode;
		}

		/**
		 * Selects tree node corresponding to specified folder
		 */
		public void SelectFolder(FavoriteFolder FolderToSelect)
		{
			// Roots are searched in order, and the search stops at the first root whose subtree
			// holds a match.
			foreach (TreeNode TreeNode in favFoldersTree.Nodes)
			{
				if (NodeSelectFolder(TreeNode, FolderToSelect))
				{
					break;
				}
			}
		}

		/**
		 * Recursive function to select corresp. tree node of specified folder
		 */
		private bool NodeSelectFolder(TreeNode ThisNode, FavoriteFolder FolderToSelect)
		{
			// Matching is by displayed text alone, depth-first. If two folders share a title, the
			// first one met in pre-order gets selected.
			if (ThisNode.Text.Equals(FolderToSelect.getDisplayTitle()))
			{
				favFoldersTree.SelectedNode = ThisNode;
				return true;
			}
			else foreach (TreeNode ChildTreeNode in ThisNode.Nodes)
			{
				if (NodeSelectFolder(ChildTreeNode, FolderToSelect))
				{
					return true;
				}
			}
			// Returning false tells the caller to keep searching sibling branches.
			return false;
		}

	} // class AddFavoriteFolder
} // namespace
