/*
 * A wizard page that edits the search text, the match-all flag and seven search-in switches of a
 * StandardQuery. LoadInfo picks the query out of whatever object it is given. OnActivate copies
 * the query's settings into the controls and sets the wizard header, and OnSave copies the
 * controls back; LoadInfo must come before either of them. The page never blocks the wizard, since
 * its validation and finish methods all return true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.search;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	/// <summary>
	/// Wizard page for the search criteria of a standard query: the words to search for, whether
	/// all of them must match, and the parts of an asset searched. The controls are filled from the
	/// query each time the page is shown, since an earlier page may copy criteria into it.
	/// </summary>
	public class AssetQuerySearchCriteria : UserControl, IWizardPage
	{
		public const String COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private IWizard wizard;
		/// <summary>
		/// Shared by OnActivate and OnSave; between the two, the controls hold only a working copy.
		/// </summary>
		private StandardQuery query;
		private TextBox editSearchText = new TextBox();
		private CheckBox cbMatchAll = new CheckBox();
		private CheckBox cbAssetNames = new CheckBox();
		private CheckBox cbAssetDescriptions = new CheckBox();
		private CheckBox cbFunctionNames = new CheckBox();
		private CheckBox cbFunctionDescriptions = new CheckBox();
		private CheckBox cbOverviews = new CheckBox();
		private CheckBox cbArtifacts = new CheckBox();
		private CheckBox cbAllClassifiers = new CheckBox();

		public AssetQuerySearchCriteria()
		{
			Label lblText = new Label();
			lblText.Text = "Search for:";
			lblText.SetBounds(8, 12, 90, 16);
			editSearchText.SetBounds(100, 10, 396, 20);
			cbMatchAll.Text = "Match all words";
			cbMatchAll.SetBounds(100, 36, 300, 20);
			LinkLabel lnkHelp = new LinkLabel();
			lnkHelp.Text = "Search terms help";
			lnkHelp.SetBounds(400, 38, 96, 16);
			lnkHelp.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkHelp_LinkClicked);
			GroupBox group = new GroupBox();
			group.Text = "Search in";
			group.SetBounds(8, 64, 488, 140);
			// The order here decides the layout: boxes 0 to 3 fill the left column and the rest
			// the right, one row per 28 pixels; Artifacts, at index 5, lands at x 250, y 20 + 1 *
			// 28 = 48.
			CheckBox[] boxes = { cbAssetNames, cbAssetDescriptions, cbOverviews, cbFunctionNames, cbFunctionDescriptions, cbArtifacts, cbAllClassifiers };
			string[] texts = { "Asset names", "Asset descriptions", "Overviews", "Function names", "Function descriptions", "Artifacts", "All classifiers" };
			for (int i = 0; i < boxes.Length; i++)
			{
				boxes[i].Text = texts[i];
				boxes[i].SetBounds(i < 4 ? 12 : 250, 20 + (i % 4) * 28, 220, 20);
				group.Controls.Add(boxes[i]);
			}
			Controls.AddRange(new Control[] { lblText, editSearchText, cbMatchAll, lnkHelp, group });
			Size = new Size(512, 328);
		}

		/// <summary>
		/// Takes the ad-hoc strategy of a search being saved as a query, or the wrapper of a new
		/// standard query.
		/// </summary>
		public void LoadInfo(Object infoObject)
		{
			if (infoObject is AdHocStrategy)
				query = (StandardQuery)((AdHocStrategy)infoObject).getAdHocQuery();
			else
				query = (StandardQuery)((AssetQueryWrapper)infoObject).getAssetQuery();
		}

		public void setWizard(IWizard wizard)
		{
			this.wizard = wizard;
		}

		public void setVisibility(bool bVisible)
		{
			this.Visible = bVisible;
		}

		public void OnActivate()
		{
			wizard.setWizardCaption("Search Criteria");
			wizard.setWizardSubCaption("Specify the words to search for and where to look for them.");
			// Refilled on every activation, so edits made here and not yet saved by OnSave are
			// replaced by the query's values.
			editSearchText.Text = query.getAssetNameSpecification();
			cbMatchAll.Checked = query.getMatchAllTokens();
			cbAssetNames.Checked = query.getQueryAssetNames();
			cbAssetDescriptions.Checked = query.getQueryAssetDescriptions();
			cbFunctionNames.Checked = query.getQueryFunctionNames();
			cbFunctionDescriptions.Checked = query.getQueryFunctionDescriptions();
			cbOverviews.Checked = query.getQueryOverviews();
			cbArtifacts.Checked = query.getQueryArtifacts();
			cbAllClassifiers.Checked = query.getQueryAllClassifiers();
		}

		public bool OnFinish()
		{
			return true;
		}

		public bool OnSave()
		{
			// The search text is stored trimmed; OnSave returns true, so leaving the page is never
			// vetoed.
			query.setAssetNameSpecification(editSearchText.Text.Trim());
			query.setMatchAllTokens(cbMatchAll.Checked);
			query.setQueryAssetNames(cbAssetNames.Checked);
			query.setQueryAssetDescriptions(cbAssetDescriptions.Checked);
			query.setQueryFunctionNames(cbFunctionNames.Checked);
			query.setQueryFunctionDescriptions(cbFunctionDescriptions.Checked);
			query.setQueryOverviews(cbOverviews.Checked);
			query.setQueryArtifacts(cbArtifacts.Checked);
			query.setQueryAllClassifiers(cbAllClassifiers.Checked);
			return true;
		}

		/// <summary>
		/// No checks: an empty search text or no ticked search-in box still counts as valid.
		/// </summary>
		public bool IsValid()
		{
			return true;
		}

		public bool CanFinish()
		{
			return true;
		}

		private void lnkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Modal and owned by this page; the criteria are not touched.
			new SearchTermsHelpDialog().ShowDialog(this);
		}
	}
}
