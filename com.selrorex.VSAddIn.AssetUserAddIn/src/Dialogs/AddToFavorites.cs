using System;
using System.Drawing;
using System.Windows.Forms;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Dialogs
{
	/// <summary>
	/// Picks the favourites folder an asset is added to. OK is enabled only for a folder that does
	/// not hold the asset yet; the caller adds the asset to GetSelectedFolder().
	/// </summary>
	public class AddToFavorites : Form
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private Favorites m_favorites;
		private DisplayAsset m_asset;
		private FavTree m_tree;
		private Node m_chosen;
		private Label m_lblAsset = new Label();
		private Button m_btOK = new Button();
		private Button m_btCancel = new Button();

		public AddToFavorites(Favorites favorites)
		{
			m_favorites = favorites;
			Text = "Add to Favorites";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 330);

			m_lblAsset.SetBounds(8, 8, 344, 32);
			Label lblFolder = new Label();
			lblFolder.Text = "Select the folder to add the asset to:";
			lblFolder.SetBounds(8, 44, 344, 16);
			m_tree = new FavTree(favorites);
			m_tree.SetBounds(8, 62, 344, 226);
			m_tree.AfterSelect += new TreeViewEventHandler(tree_AfterSelect);
			m_btOK.Text = "OK";
			m_btOK.DialogResult = DialogResult.OK;
			m_btOK.Click += new EventHandler(btOK_Click);
			m_btOK.SetBounds(184, 298, 80, 24);
			m_btCancel.Text = "Cancel";
			m_btCancel.DialogResult = DialogResult.Cancel;
			m_btCancel.SetBounds(272, 298, 80, 24);
			Controls.AddRange(new Control[] { m_lblAsset, lblFolder, m_tree, m_btOK, m_btCancel });
			AcceptButton = m_btOK;
			CancelButton = m_btCancel;
		}

		public void setAsset(DisplayAsset asset)
		{
			m_asset = asset;
			m_lblAsset.Text = "Asset: " + asset.getAssetName() + " " + asset.getAssetVersion();
			UpdateOK();
		}

		/// <summary>
		/// The favourites folder node chosen when OK was pressed (kept, as the tree's selection may
		/// fall back to the root once the dialog closes); before that the one selected in the
		/// tree, or null when none is.
		/// </summary>
		public Node GetSelectedFolder()
		{
			if (m_chosen != null) return m_chosen;
			return m_tree.SelectedNode == null ? null : (Node)m_tree.SelectedNode.Tag;
		}

		private void btOK_Click(object sender, EventArgs e)
		{
			m_chosen = GetSelectedFolder();
		}

		private void tree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			UpdateOK();
		}

		private void UpdateOK()
		{
			Node folder = GetSelectedFolder();
			m_btOK.Enabled = folder != null &&
				(m_asset == null || !m_favorites.hasAssetInFolder(folder, m_asset.getAssetURNString()));
		}
	}
}
