/*
 * Provides the wizard page where a model-based query gets its name, description, reference model
 * and alert subscription. LoadInfo fills the combos from the active library and binds the page to
 * a query wrapper, which it takes either from an ad-hoc strategy (locking the model and
 * copy-source choices) or directly from the info object. Edits trigger RefreshButtonState, IsValid
 * checks name and model before the wizard proceeds, and OnSave writes the field values back into
 * the wrapper. setWizard must come before any event or OnActivate, and LoadInfo before IsValid or
 * OnSave, because those use the wizard and wrapper fields unguarded.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;


using com.selrorex.logidex.plugins.core;
using com.selrorex.external.library;

using java.util;

using com.selrorex.logidex.plugins.core.search;
using com.selrorex.common.logging;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	/// <summary>
	/// Summary description for MainPage.
	/// </summary>
	public class MBSQueryMainPage : ScalableControl, IWizardPage
	{
		public const string COPYRIGHT = "Copyright (c) 2003 Example Corp, Inc. All Rights Reserved.";
		private static string CLASS_NAME = "MBSQueryMainPage";
		private static Logger logger = Logger.getLogger(CLASS_NAME);

		private System.Windows.Forms.TextBox editQueryDescription;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox comboCopyFrom;
		private System.Windows.Forms.TextBox editQueryName;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboGRM;
		private System.Windows.Forms.CheckBox cbAlert;
		private System.Windows.Forms.Label lblAlertImg;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private IWizard wizard;
		private ILibraryDispatcher lib;
		/// <summary>
		/// Reference models in iteration order; combo index N in comboGRM is mapped back to element
		/// N of this collection when saving.
		/// </summary>
		private Collection GRMs;
		/// <summary>
		/// Query being edited; set by LoadInfo and updated both by the copy-from handler and
		/// OnSave.
		/// </summary>
		private ModelBasedQueryWrapper TCSWrap = null;

		public MBSQueryMainPage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Icons for wizard checkbox
			if (!FrameworkObj.getInstance().getActiveLibrary().isAnonymous())
			{
				lblAlertImg.Image = IconManager.GetMainImageList().Images[IconManager.getImageNum("alert_16.gif")];
			}
			else
			{
				lblAlertImg.Visible = cbAlert.Visible = false;
			}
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.comboGRM = new System.Windows.Forms.ComboBox();
            this.editQueryDescription = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboCopyFrom = new System.Windows.Forms.ComboBox();
            this.editQueryName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbAlert = new System.Windows.Forms.CheckBox();
            this.lblAlertImg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Location = new System.Drawing.Point(8, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Reference Model:";
            // 
            // comboGRM
            // 
            this.comboGRM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.comboGRM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboGRM.Location = new System.Drawing.Point(128, 80);
            this.comboGRM.Name = "comboGRM";
            this.comboGRM.Size = new System.Drawing.Size(368, 21);
            this.comboGRM.TabIndex = 5;
            this.comboGRM.SelectedIndexChanged += new System.EventHandler(this.comboGRM_SelectedIndexChanged);
            // 
            // editQueryDescription
            // 
            this.editQueryDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.editQueryDescription.Location = new System.Drawing.Point(128, 112);
            this.editQueryDescription.MaxLength = 480;
            this.editQueryDescription.Multiline = true;
            this.editQueryDescription.Name = "editQueryDescription";
            this.editQueryDescription.Size = new System.Drawing.Size(368, 88);
            this.editQueryDescription.TabIndex = 6;
            this.editQueryDescription.Text = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 112);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Query description:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(128, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "copy from:";
            // 
            // comboCopyFrom
            // 
            this.comboCopyFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.comboCopyFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCopyFrom.Location = new System.Drawing.Point(200, 48);
            this.comboCopyFrom.Name = "comboCopyFrom";
            this.comboCopyFrom.Size = new System.Drawing.Size(296, 21);
            this.comboCopyFrom.TabIndex = 2;
            this.comboCopyFrom.SelectedIndexChanged += new System.EventHandler(this.comboCopyFrom_SelectedIndexChanged);
            // 
            // editQueryName
            // 
            this.editQueryName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.editQueryName.Location = new System.Drawing.Point(128, 16);
            this.editQueryName.MaxLength = 80;
            this.editQueryName.Name = "editQueryName";
            this.editQueryName.Size = new System.Drawing.Size(368, 20);
            this.editQueryName.TabIndex = 1;
            this.editQueryName.Text = "";
            this.editQueryName.TextChanged += new System.EventHandler(this.editQueryName_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Query name:";
            // 
            // cbAlert
            // 
            this.cbAlert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.cbAlert.Location = new System.Drawing.Point(32, 216);
            this.cbAlert.Name = "cbAlert";
            this.cbAlert.Size = new System.Drawing.Size(464, 24);
            this.cbAlert.TabIndex = 8;
            this.cbAlert.Text = "Alert me when new or updated assets that match this search are published";
            // 
            // lblAlertImg
            // 
            this.lblAlertImg.Location = new System.Drawing.Point(8, 216);
            this.lblAlertImg.Name = "lblAlertImg";
            this.lblAlertImg.Size = new System.Drawing.Size(16, 16);
            this.lblAlertImg.TabIndex = 9;
            // 
            // MBSQueryMainPage
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.lblAlertImg,
                                                                          this.cbAlert,
                                                                          this.label4,
                                                                          this.editQueryName,
                                                                          this.label5,
                                                                          this.comboCopyFrom,
                                                                          this.label1,
                                                                          this.comboGRM,
                                                                          this.label6,
                                                                          this.editQueryDescription});
            this.Name = "MBSQueryMainPage";
            this.Size = new System.Drawing.Size(512, 328);
            this.ResumeLayout(false);

		}
		#endregion

		#region IWizardPage interface implementation
		public void LoadInfo(Object infoObject)
		{
			lib = FrameworkObj.getInstance().getActiveLibrary ();

			Iterator iter = lib.getLibraryModel().getModelBasedQueries().values().iterator();
			comboCopyFrom.Items.Clear ();
			// Blank first entry means "copy nothing"; the change handler ignores it because it is
			// a string, not a QueryIdentifierWrapper.
			comboCopyFrom.Items.Add ("");

			while (iter.hasNext ())
			{
				AssetQueryIdentifier queryId = (AssetQueryIdentifier) iter.next ();

				comboCopyFrom.Items.Add (new QueryIdentifierWrapper (queryId));
			}

			// Exact type match, so a subclass of AdHocStrategy takes the else branch and is cast
			// to ModelBasedQueryWrapper.
			if (infoObject.GetType ().Equals (
				typeof (AdHocStrategy)))
			{
				AdHocStrategy AHS = (AdHocStrategy) infoObject;
				ModelBasedQuery adHocQuery = (ModelBasedQuery) AHS.getAdHocQuery ();

				TCSWrap = (ModelBasedQueryWrapper) LibraryUtils.getAssetQueryWrapper (lib, adHocQuery);

				loadGRMs ();

				// FindString matches the first item starting with the text, case-insensitively,
				// and returns -1 when none does.
				int grmIndex = comboGRM.FindString (adHocQuery.getReferenceModel().getName ());

				try
				{
					// If the combo is empty, setting index 0 throws and is swallowed, leaving no
					// selection; a -1 from FindString clears the selection.
					comboGRM.SelectedIndex = 0;
					comboGRM.SelectedIndex = grmIndex;
				}
				catch (Exception)
				{
				}

				// The reference model comes from the ad-hoc query, so it and the copy source are
				// fixed for this path.
				comboCopyFrom.Enabled = comboGRM.Enabled = false;
			}
			else
			{
				TCSWrap = (ModelBasedQueryWrapper) infoObject;

				loadGRMs ();

				if (lib.getProjectUser().isAnonymous())
				{
					comboCopyFrom.Enabled = false;
					// The handler is detached around the programmatic text change so it does not
					// call RefreshButtonState for it, then reattached.
					editQueryName.TextChanged -= new EventHandler(editQueryName_TextChanged);
					editQueryName.Text = "Model Based Query";
					editQueryName.TextChanged += new EventHandler(editQueryName_TextChanged);
					editQueryName.ReadOnly = true;
				}
			}

			java.util.ArrayList profileCriteria = LibraryUtils.getProfileClassificationCriteria (lib);

			// Non-empty profile criteria replace the query's non-functional requirements,
			// including any set by the ad-hoc query.
			if (TCSWrap != null && profileCriteria.size () > 0)
			{
				TCSWrap.getAssetQuery().setNonFunctionalRequirements (profileCriteria);
			}
		}

		private void loadGRMs ()
		{
			GRMs = lib.getLibraryModel().getLibraryDRMs ();

			Iterator iter = GRMs.iterator ();

			while (iter.hasNext ())
			{
				ReferenceModel grm = (ReferenceModel) iter.next ();

				string displayName = grm.getName ();

				comboGRM.Items.Add (displayName);
			}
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
			wizard.setWizardCaption("Model Based Query Base Information");
		}

		public bool OnFinish()
		{
			return true;
		}

		public bool OnSave ()
		{
			TCSWrap.getAssetQuery().setName (editQueryName.Text);
			TCSWrap.setDescription (editQueryDescription.Text);

			if (comboGRM.SelectedIndex > -1)
			{
				// Relies on combo items having been added in GRMs iteration order, which toArray
				// preserves.
				TCSWrap.setDRM ((ReferenceModel) GRMs.toArray ().GetValue (comboGRM.SelectedIndex));
			}

			TCSWrap.getAssetQuery().setSubscribed (cbAlert.Checked);

			return true;
		}

		public bool IsValid()
		{
			// Whitespace-only names count as missing, and the trimmed name is the one checked for
			// duplicates, while OnSave stores the untrimmed text.
			string queryName = editQueryName.Text.Trim ();
			int grmIndex = comboGRM.SelectedIndex;

			if (queryName == "")
			{
				wizard.setWizardErrorMessage("Query name is missing. Please enter valid name");

				return false;
			}

			if (grmIndex == -1)
			{
				wizard.setWizardErrorMessage("Graphical Reference Model is not selected");

				return false;
			}

			ILibraryDispatcher dispatcher = TCSWrap.getLibrary();

			// A name clashes if any asset query or model-based query in the wrapper's library
			// already uses it.
			if (dispatcher.getLibraryModel().hasAssetQueryWithName(queryName) ||
				dispatcher.getLibraryModel().hasModelBasedQueryWithName(queryName))
			{
				wizard.setWizardErrorMessage("Query with this name already exists. Please enter valid name");

				return false;
			}

			// Clears the sub-caption only when every check passes; failed checks leave their error
			// message in place.
			wizard.setWizardSubCaption ("");

			return true;
		}

		public bool CanFinish()
		{
			return true;
		}
		#endregion

		private void editQueryName_TextChanged(object sender, System.EventArgs e)
		{
			this.wizard.RefreshButtonState ();
		}

		private void comboGRM_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.wizard.RefreshButtonState ();
		}

		private void comboCopyFrom_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (comboCopyFrom.SelectedItem is QueryIdentifierWrapper)
			{
				QueryIdentifierWrapper queryIdentifierWrapper = (QueryIdentifierWrapper) comboCopyFrom.SelectedItem;

				ILibraryDispatcher dispatcher = FrameworkObj.getInstance().getActiveLibrary ();

				ModelBasedQuery TCSSelected = null;

				try
				{
					// Loads the chosen query from the active library; any failure is logged and
					// leaves TCSSelected null, so nothing is copied.
					TCSSelected = (ModelBasedQuery) ((AssetQueryWrapper)dispatcher.getModelBasedQuery(queryIdentifierWrapper.QueryIdentifier)).getAssetQuery();
				}
				catch (Exception ex)
				{
					logger.severe(CLASS_NAME, "comboCopyFrom_SelectedIndexChanged", ex.ToString());
				}

				if (TCSSelected != null && TCSWrap != null)
				{
					// Copies requirements, selected functions, description and subscription; the
					// name and reference model are left as entered.
					TCSWrap.setNonFunctionalRequirements (TCSSelected.getNonFunctionalRequirements());
					TCSWrap.setSelectedFunctions (TCSSelected.getSelectedFunctions());
					TCSWrap.setDescription (TCSSelected.getDescription());
					TCSWrap.setSubscribed (TCSSelected.isSubscribed());

					// Only description and alert state have controls on this page, so only they
					// are refreshed to show the copied values.
					editQueryDescription.Text = TCSSelected.getDescription();
					cbAlert.Checked = TCSSelected.isSubscribed();
				}
			}
		}

		/// <summary>
		/// Combo item whose ToString supplies the query name as display text while keeping the
		/// identifier for lookup.
		/// </summary>
		private class QueryIdentifierWrapper
		{
			private AssetQueryIdentifier m_assetQueryIdentifier;

			public QueryIdentifierWrapper (AssetQueryIdentifier assetQueryIdentifier)
			{
				m_assetQueryIdentifier = assetQueryIdentifier;
			}

			public override string ToString()
			{
				return m_assetQueryIdentifier.getName ();
			}

			public AssetQueryIdentifier QueryIdentifier
			{
				get
				{
					return m_assetQueryIdentifier;
				}
			}
		}
	}
}
