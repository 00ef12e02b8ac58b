/*
 * Builds a fixed-layout dialog whose three combo boxes supply the text, the search type and a
 * connected library for a SearchOperation. The text box is seeded from the search history. The
 * library list holds only connected dispatchers, preselecting the active one or else the first.
 * state_Changed keeps Search enabled only while there is non-blank text and a library, and it runs
 * once at the end of construction so the first state is right.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using SearchManager = com.selrorex.VSAddIn.AssetUserAddIn.Core.SearchManager;
using SearchOperation = com.selrorex.VSAddIn.AssetUserAddIn.Core.SearchOperation;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Dialogs
{
	/// <summary>
	/// Searches a connected library for assets: by everything, name, function or keyword. The
	/// search runs through SearchManager, which shows the hits in the Search Result window and keeps
	/// the search in its history; the dialog closes once a search has succeeded.
	/// </summary>
	public class AssetSearchDialog : Form
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private ComboBox m_cmbLibrary = new ComboBox();
		private ComboBox m_cmbText = new ComboBox();
		private ComboBox m_cmbType = new ComboBox();
		private Button m_btSearch = new Button();

		public AssetSearchDialog(DispatchingManager manager)
		{
			Text = "Asset Search";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(380, 150);

			Label lblText = new Label();
			lblText.Text = "Search for:";
			lblText.SetBounds(8, 12, 80, 16);
			m_cmbText.SetBounds(90, 10, 282, 21);
			// Earlier search entries become drop-down suggestions, but the style still allows free
			// text, which is what TextChanged watches.
			m_cmbText.Items.AddRange(SearchManager.getInstance().GetSearchEntries().ToArray());
			m_cmbText.TextChanged += new EventHandler(state_Changed);
			Label lblType = new Label();
			lblType.Text = "Search in:";
			lblType.SetBounds(8, 44, 80, 16);
			m_cmbType.SetBounds(90, 42, 282, 21);
			m_cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
			m_cmbType.Items.AddRange(SearchOperation.getSearchPageOperations());
			// The combo's index is used as the search type: ASSET_SEARCH selects its own entry
			// here, and search_Click passes SelectedIndex straight into SearchOperation.
			m_cmbType.SelectedIndex = SearchOperation.ASSET_SEARCH;
			Label lblLibrary = new Label();
			lblLibrary.Text = "Library:";
			lblLibrary.SetBounds(8, 76, 80, 16);
			m_cmbLibrary.SetBounds(90, 74, 282, 21);
			m_cmbLibrary.DropDownStyle = ComboBoxStyle.DropDownList;
			m_cmbLibrary.SelectedIndexChanged += new EventHandler(state_Changed);
			ILibraryDispatcher active = manager.getActiveLibraryDispatcher();
			foreach (ILibraryDispatcher library in manager.getLibraryDispatchers())
			{
				// Disconnected libraries never appear, so they cannot be searched from here.
				if (!library.isConnected())
					continue;
				int index = m_cmbLibrary.Items.Add(new LibraryItem(library));
				if (library == active)
					m_cmbLibrary.SelectedIndex = index;
			}
			// If the active library is not connected, or none is active, the first connected one
			// is chosen; with none connected the combo stays empty and Search stays disabled.
			if (m_cmbLibrary.SelectedIndex < 0 && m_cmbLibrary.Items.Count > 0)
				m_cmbLibrary.SelectedIndex = 0;
			m_btSearch.Text = "Search";
			m_btSearch.SetBounds(204, 116, 80, 24);
			m_btSearch.Click += new EventHandler(search_Click);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(292, 116, 80, 24);
			Controls.AddRange(new Control[] { lblText, m_cmbText, lblType, m_cmbType, lblLibrary, m_cmbLibrary, m_btSearch, cancel });
			AcceptButton = m_btSearch;
			CancelButton = cancel;
			state_Changed(null, null);
		}

		private void state_Changed(object sender, EventArgs e)
		{
			m_btSearch.Enabled = m_cmbText.Text.Trim().Length > 0 && m_cmbLibrary.SelectedItem != null;
		}

		private void search_Click(object sender, EventArgs e)
		{
			string text = m_cmbText.Text.Trim();
			ILibraryDispatcher library = ((LibraryItem)m_cmbLibrary.SelectedItem).Library;
			SearchManager manager = SearchManager.getInstance();
			// The text enters the history before the search runs, so it is kept even when the
			// search fails.
			manager.AddSearchEntry(text);
			// ExecuteOperation reports a failed search itself and then returns null; the dialog stays open.
			if (manager.ExecuteOperation(new SearchOperation(library, null, text, m_cmbType.SelectedIndex)) != null)
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		/// <summary>
		/// Lets the combo show the connection name through ToString while keeping the dispatcher
		/// itself at hand for search_Click.
		/// </summary>
		private class LibraryItem
		{
			public readonly ILibraryDispatcher Library;

			public LibraryItem(ILibraryDispatcher library)
			{
				Library = library;
			}

			public override string ToString()
			{
				return Library.getConnectionName();
			}
		}
	}
}
