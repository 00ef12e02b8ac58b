/*
 * Shows the artifact categories that fit the asset artifact being downloaded and lets the user
 * choose one. The constructor fills the list from the extensions registry and preselects the
 * artifact's current category, or else the first entry. Init must run before the page is used,
 * because it supplies the session and wizard control that the handlers use and hooks Next and
 * Finish. Choosing an item stores the category in the session and switches between Next and
 * Finish. Next rebuilds the later wizard pages through RunDownloadWizardOperation, and Finish runs
 * the category's executable extension instead.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.selrorex.VSAddIn.ExtensibilitySupport;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport;
using com.selrorex.VSAddIn.AssetUserAddIn.Operations;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.common.logging;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.extensibility;


using Crownwood.Magic.Controls;
using com.selrorex.VSAddIn.Utility.ShellApi;
using com.selrorex.VSAddIn.Utility;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
using VSLangProj;
using java.util;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	/// <summary>
	/// Summary description for DownloadArtifactTypePage.
	/// </summary>
	public class DownloadArtifactTypePage : System.Windows.Forms.UserControl, IExtensibleWizardPage
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
		private static string CLASS_NAME = "DownloadArtifactTypePage";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		private System.Windows.Forms.ListView listArtifactTypes;
		private System.Windows.Forms.ColumnHeader colArtifactType;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// These three stay null until Init assigns them; the Enter, selection and Next handlers
		/// dereference them, so Init has to run before the page is shown.
		/// </summary>
		private ISession                m_session    = null;
		private WizardControl			m_wizardControl = null;
		private WizardPage              m_wizardPage = null;
		/// <summary>
		/// Set only by the selection handler when exactly one item is selected, and read by Next
		/// and Finish; it stays null until a selection has been handled.
		/// </summary>
		private IArtifactCategory		m_selectedCategory;

		private string			m_assetName;
		private AssetArtifactWrapper m_artifactWrap;
		private ILibraryDispatcher m_lib;
		private ImportArtifactWizard m_importArtifactWizard;

		/// <summary>
		/// Fills the list at construction time, before Init, so nothing here touches the session or
		/// wizard control.
		/// </summary>
		public DownloadArtifactTypePage( ImportArtifactWizard importArtifactWizard, AssetArtifactWrapper artifactWrap, string assetName)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			try 
			{
				m_importArtifactWizard = importArtifactWizard;
				m_assetName    = assetName;
				m_artifactWrap = artifactWrap;
				m_lib = m_artifactWrap.getLibrary();

				// SmallImageList
				listArtifactTypes.SmallImageList = IconManager.GetMainImageList();

				//Fill ArtifactTypes
				FrameworkObj frameworkObj = FrameworkObj.getInstance();
				ExtensionsRegistry extensionsRegistry = frameworkObj.ExtensionsRegistry;
				ArtifactCategoryRegistry artifactCategoryRegistry = extensionsRegistry.GetArtifactCategoryRegistry();
				java.util.Collection categoriesCollection = null;
				// A by-reference wrapper asks the registry for category set 2 and a by-value one
				// for set 1; if neither test holds, the list stays empty.
				if (m_artifactWrap.isByReference()) 
				{
					categoriesCollection = artifactCategoryRegistry.GetCategories(2);

				} 
				else if (m_artifactWrap.isByValue()) 
				{
					categoriesCollection = artifactCategoryRegistry.GetCategories(1);
				}
			
				if (categoriesCollection != null)
				{
					java.util.Iterator catIterator = categoriesCollection.iterator();
					
					// existing category
					string categoryName = m_artifactWrap.getAssetArtifact().getCategory();
					// Looked up by the name stored on the artifact so that its current category
					// can be preselected; the lookup may return null.
					IArtifactCategory existingCategory = artifactCategoryRegistry.GetCategory(categoryName);
				
					while (catIterator.hasNext()) 
					{
						IArtifactCategory category = (IArtifactCategory) catIterator.next();

						// Each item shows the category ID and keeps the category object in Tag,
						// which the selection handler reads back.
						ListViewItem lvItem = listArtifactTypes.Items.Add(category.ID);
						lvItem.ImageIndex = IconManager.getImageNum(category.Image);
						lvItem.Tag = category;
						// The IDs are compared rather than the objects, so a matching ID selects
						// the item whichever instance the registry returned.
						if (existingCategory !=null)
						{
							if (existingCategory.ID.Equals(category.ID))
							{
								lvItem.Selected = true;
							}
						}
					}
					// If the artifact had no known category, the first entry is selected so that
					// Next or Finish always has a category to work with.
					if ( (existingCategory == null ) && (listArtifactTypes.Items.Count > 0 ))
					{
						listArtifactTypes.Items[0].Selected = true;
					}
				}
			} 
			catch (Exception ex) 
			{
				// Failures are logged and swallowed, so the page is still built, possibly with an
				// empty or partly filled list.
				logger.severe ( ex.ToString());
			}
		}

		/// <summary>
		/// Wraps another extensible page in a new WizardPage, appends it to the shared wizard
		/// control, and only then calls Init on it so the page receives its own WizardPage.
		/// </summary>
		void AddPage(IExtensibleWizardPage page)
		{
			WizardPage wizardPage = new WizardPage();
			wizardPage.Control = page.Control;
			this.m_wizardControl.WizardPages.Add(wizardPage);
			page.Init(this.m_session, this.m_wizardControl, wizardPage);
		}

		public void OnNext(object sender, CancelEventArgs cancelEvent)
		{
			// NextClick is raised on the shared wizard control for every page, so the handler does
			// nothing unless this page is the current one.
			if (this.m_wizardControl.SelectedIndex != this.m_wizardControl.WizardPages.IndexOf(this.m_wizardPage))
			{
				return;
			}

			RunDownloadWizardOperation op = new RunDownloadWizardOperation(m_artifactWrap,
				m_assetName, m_artifactWrap.getAssetID());

			//remove all pages except first
			for (int i= this.m_wizardControl.WizardPages.Count - 1; i > 0; --i) 
			{
				// Walks backwards from the last index down to 1 so that removals never shift the
				// indexes still to be visited; with three pages it removes index 2, then index 1,
				// and keeps index 0.
				WizardPage page = this.m_wizardControl.WizardPages[i];
				this.m_wizardControl.WizardPages.RemoveAt (i);
				// Each removed page's control is disposed here, so pages from an earlier pass are
				// rebuilt, never reused.
				page.Control.Dispose();
				page.Control = null;
			}

			// The operation adds the pages for the chosen category to the import wizard; if it
			// reports failure, the move to the next page is cancelled.
			if (!op.createImportWizardPages(m_selectedCategory, m_importArtifactWizard))
			{
				cancelEvent.Cancel = true;
				return;
			}
		}
		private void listArtifactTypes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try 
			{
				// MultiSelect is off, so the count is 0 or 1; on a deselection the previously
				// stored category and button states are kept.
				if (listArtifactTypes.SelectedItems.Count == 1) 
				{
					this.m_selectedCategory =  (IArtifactCategory) this.listArtifactTypes.SelectedItems[0].Tag;
					this.m_session.setProperty("SelectedArtifactCategory", this.m_selectedCategory);

					// A category flagged to finish after type selection turns this page into the
					// last step, with Finish enabled and Next disabled; other categories do the
					// opposite.
					if (m_selectedCategory.FinishAfterTypeSelection == true)
					{
						this.m_wizardControl.EnableNextButton = WizardControl.Status.No;
						this.m_wizardControl.EnableFinishButton = WizardControl.Status.Yes;
					}
					else
					{
						this.m_wizardControl.EnableNextButton = WizardControl.Status.Yes;
						this.m_wizardControl.EnableFinishButton = WizardControl.Status.No;
					}
				}
			} 
			catch (Exception ex) 
			{
				logger.severe("listArtifactTypes_SelectedIndexChanged catch");
				logger.severe(ex.ToString());
			}
		}

		/// <summary>
		/// Runs each time focus enters the page and resets the captions, which later pages may have
		/// changed.
		/// </summary>
		private void DownloadArtifactTypePage_Enter(object sender, System.EventArgs e)
		{
			this.m_wizardPage.CaptionTitle = "Download Artifact";
			this.m_wizardPage.SubTitle = "";
			this.m_wizardControl.Title = "Select Artifact Type";
			m_wizardControl.TitleColor = System.Drawing.SystemColors.ControlText;

			// then disable Finish and enable Next Buttons
			this.m_wizardControl.EnableFinishButton = WizardControl.Status.No;
			// These defaults are set first and then overridden by the selection handler, which is
			// re-run so the buttons match the item already selected.
			this.m_wizardControl.EnableNextButton = WizardControl.Status.Yes;

			// To update the state of last category.
			listArtifactTypes_SelectedIndexChanged(null, null);
		}		

		#region IExtensibleWizardPage member
		public Control Control 
		{
			get 
			{
				return this;
			}
		}

		/// <summary>
		/// Builds a fresh operation from the same wrapper and runs the selected category's
		/// executable extension, bypassing the page-building path that Next uses.
		/// </summary>
		public void OnFinishClick(object sender, System.EventArgs args) 
		{
			RunDownloadWizardOperation op = new RunDownloadWizardOperation(m_artifactWrap,
				m_assetName, m_artifactWrap.getAssetID());
			op.runExecutableExtension(m_selectedCategory);
		}
		#endregion 

		public void WizardPage_Init()
		{
			// Subscribed once per Init call, so calling Init again would run OnNext and
			// OnFinishClick twice for each click.
			this.m_wizardControl.NextClick += new CancelEventHandler(OnNext);
			this.m_wizardControl.FinishClick += new EventHandler(OnFinishClick);
		}

		#region IPlugin member
		public void Init(ISession session, WizardControl  wizardControl, WizardPage wizardPage) 
		{
			this.m_session = session;
			this.m_wizardControl = wizardControl;
			this.m_wizardPage = wizardPage;
			WizardPage_Init();
		}

		public void OnFinish()
		{
		}
		#endregion

		#region Component Designer generated code
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// MultiSelect is off and HideSelection is off, so exactly one row stays highlighted even
		/// when the list loses focus.
		/// </summary>
		private void InitializeComponent() {
			this.listArtifactTypes = new System.Windows.Forms.ListView();
			this.colArtifactType = new System.Windows.Forms.ColumnHeader();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// listArtifactTypes
			// 
			this.listArtifactTypes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								this.colArtifactType});
			this.listArtifactTypes.FullRowSelect = true;
			this.listArtifactTypes.GridLines = true;
			this.listArtifactTypes.HideSelection = false;
			this.listArtifactTypes.Location = new System.Drawing.Point(12, 32);
			this.listArtifactTypes.MultiSelect = false;
			this.listArtifactTypes.Name = "listArtifactTypes";
			this.listArtifactTypes.Size = new System.Drawing.Size(496, 228);
			this.listArtifactTypes.TabIndex = 4;
			this.listArtifactTypes.View = System.Windows.Forms.View.Details;
			this.listArtifactTypes.SelectedIndexChanged += new System.EventHandler(this.listArtifactTypes_SelectedIndexChanged);
			// 
			// colArtifactType
			// 
			this.colArtifactType.Text = "ArtifactType";
			this.colArtifactType.Width = 484;
			// 
			// label1
			// 
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(512, 16);
			this.label1.TabIndex = 5;
			this.label1.Text = "Select  Artifact Type:";
			// 
			// DownloadArtifactTypePage
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label1,
																		  this.listArtifactTypes});
			this.Name = "DownloadArtifactTypePage";
			this.Size = new System.Drawing.Size(520, 272);
			this.Enter += new System.EventHandler(this.DownloadArtifactTypePage_Enter);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
