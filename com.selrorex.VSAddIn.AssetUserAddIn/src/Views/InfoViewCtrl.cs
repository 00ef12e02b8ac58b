/*
 * Hosts asset viewers, asset editors and query result pages as tabs in a tool window, on top of a
 * TabContainer that keeps the map from pages to tabs. Each Load/Edit method first looks for an
 * open page with the same ID and page type and activates it. If none is open, it fetches data from
 * an ILibraryDispatcher, often as operations run under a ProgressBarDialog2, then adds a new page
 * and fills it. Closing goes through PageClose or the Save dialog so dirty pages can be saved, and
 * RefreshInformation drops stale pages and reloads the rest through the nested RefreshOperation.
 * Mouse and drag handlers let asset catalogers drag one tab's asset onto an asset editor tab to
 * add a relation, using m_draggedITabPage to tell a tab from itself.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using com.selrorex;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Pages;
using com.selrorex.VSAddIn.AssetUserAddIn.Operations;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.KeyConfig;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.logidex.plugins.core.operations;
using com.selrorex.logidex.plugins.core;
using com.selrorex.external.library;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Views
{
	/// <summary>
	/// Tool window that shows asset and query pages as tabs.
	/// </summary>
	public class InfoViewCtrl : TabContainer, IToolWindow
	{
		/// <summary>
		/// GUID and ID hold the same constant taken from FrameworkObj.
		/// </summary>
		public const string GUID = FrameworkObj.constInfoViewGuid, ID = GUID;
		private static string CLASS_NAME = "InfoViewCtrl";
		/// <summary>
		/// CLASS_NAME is also passed as the source name in every entering, exiting and severe call
		/// below, so the log lines name this class.
		/// </summary>
		private static com.selrorex.common.logging.Logger logger = com.selrorex.common.logging.Logger.getLogger(CLASS_NAME);

		/// <summary>
		/// Context menu captions; {0} becomes the page caption, so a page captioned Foo yields the
		/// item Close "Foo".
		/// </summary>
		const string CLOSE_PAGE = "Close \"{0}\"";
		const string CLOSE_ALL_EXCEPT = "Close All Except \"{0}\"";
		const string CLOSE_DIALOG = "Windows...";
		const string SAVE_PAGE = "Save \"{0}\"";

		/// <summary>
		/// Property id handed to the window frame's GetProperty and SetProperty to read or write
		/// the tool window's caption.
		/// </summary>
		const int VSFPROPID_CAPTION = -3004;

		private LLToolBar m_ToolBar;
		private Panel m_PanelToolBar;
		private BaseActionsBar m_ActionsBar;
		private ImageList m_ImageList;
		private FrameworkObj m_framework;

        /// <summary>
        /// Filled lazily by getVsWindowFrame; while the lookup keeps failing it stays null and the
        /// lookup is retried on every call.
        /// </summary>
        private LogidexPackageLib.IVsWindowFrame m_windowFrame = null;
		/// <summary>
		/// Set when a left-button drag of a tab starts, so TabCtrl_DragOver can refuse a drop of
		/// that tab onto itself.
		/// </summary>
		private ITabPage m_draggedITabPage = null;

		#region Constructor

		/// <summary>
		/// InitializeComponent must run first because it creates m_ToolBar, which BaseActionsBar
		/// wraps; the control then registers itself with KeyConfigManager.
		/// </summary>
		public InfoViewCtrl()
		{			
			InitializeComponent();
			m_framework = FrameworkObj.getInstance();
			m_ActionsBar = new BaseActionsBar(m_ToolBar);
			// Sets the inherited ImageList from TreeViewIconManager; the toolbar keeps the
			// IconManager list assigned in InitializeComponent.
			ImageList = TreeViewIconManager.GetMainImageList();
			KeyConfigManager.GetInstance().registerControl(this);
		}

		#endregion

		/// <summary>
		/// False when there is no active library; this gate decides whether tabs can be dragged and
		/// dropped.
		/// </summary>
		private bool IsAssetCataloger()
		{
			bool isAssetCataloger = false;
			ILibraryDispatcher lib = m_framework.getActiveLibrary();
			if (lib != null)
			{
				isAssetCataloger = lib.isAssetCataloger();
			}

			return isAssetCataloger;
		}

		/// <summary>
		/// Treated as anonymous when there is no active library, which skips save prompts, the Save
		/// dialog and license retrieval.
		/// </summary>
		private bool IsAnonymous()
		{
			bool isAnon = true;
			ILibraryDispatcher lib = m_framework.getActiveLibrary();
			if (lib != null)
			{
				isAnon = lib.isAnonymous();
			}

			return isAnon;
		}

		/// <summary>
		/// Returns the strip of tool buttons
		/// </summary>
		/// <returns></returns>
		protected override IActionsBar GetActionsBar()
		{
			return m_ActionsBar;
		}

		/// <summary>
		/// Looks the frame up once and caches it; callers must handle a null result, which each
		/// IToolWindow method here does by logging.
		/// </summary>
		private LogidexPackageLib.IVsWindowFrame getVsWindowFrame()
		{
			if (m_windowFrame == null)
			{
				m_windowFrame = m_framework.FindToolWindowFrame("{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");
			}
			return m_windowFrame;
		}

		#region IToolWindow Members

		/// <summary>
		/// Does nothing but log at INFO level when the frame cannot be found.
		/// </summary>
		public void setCaption(string caption)
		{
			LogidexPackageLib.IVsWindowFrame windowFrame = getVsWindowFrame();

			if (windowFrame != null)
			{
				windowFrame.SetProperty(VSFPROPID_CAPTION, caption);
			}
			else
			{
				if (logger.isLoggable(common.logging.Level.INFO))
				{
					logger.info("unable to set caption: window object is null");
				}
			}
		}

		/// <summary>
		/// Returns an empty string when the frame is missing or the caption property comes back
		/// null.
		/// </summary>
		public string getCaption()
		{
			LogidexPackageLib.IVsWindowFrame windowFrame = getVsWindowFrame();
			string caption = "";
			if (windowFrame != null)
			{
				object captionObj = null;
				windowFrame.GetProperty(VSFPROPID_CAPTION, out captionObj);
				if (captionObj != null)
				{
					caption = captionObj.ToString();
				}
			}
			else
			{
				if (logger.isLoggable(common.logging.Level.INFO))
				{
					logger.info("unable to get caption: window object is null");
				}
			}

			return caption;
		}

		/// <summary>
		/// Shows or hides the hosting frame, not this control; with no frame it only logs.
		/// </summary>
		public void setVisible(bool bVisible)
		{
			LogidexPackageLib.IVsWindowFrame windowFrame = getVsWindowFrame();

			if (windowFrame != null)
			{
				if (bVisible)
				{
					windowFrame.Show();
				}
				else
				{
					windowFrame.Hide();
				}
			}
			else
			{
				if (logger.isLoggable(common.logging.Level.INFO))
				{
					logger.info("unable to set visibility: window object is null");
				}
			}
		}


		/// <summary>
		/// Returns the info object of the page held in the selected tab's Tag, or null when nothing
		/// is selected or the Tag is not an ITabPage.
		/// </summary>
		public System.Object getSelectedObject()
		{
			Crownwood.Magic.Controls.TabPage tabpage = this.m_TabCtrl.SelectedTab;

			if ((tabpage != null) && (tabpage.Tag is ITabPage))
			{
				ITabPage tPage = (ITabPage)tabpage.Tag;
				return tPage.GetInfo();
			}
			else
			{
				return null;
			}
		}

		#endregion

		/// <summary>
		/// Replaces the framework captured in the constructor; later library checks and
		/// RefreshOperation use whatever instance is set here.
		/// </summary>
		public void SetFramework(FrameworkObj FObj)
		{
			m_framework = FObj;
		}

		#region Tab Methods

		/// <summary>
		/// Routes removal through PageClose so a dirty page still gets its save prompt; the close
		/// result is dropped here.
		/// </summary>
		public override void RemovePage(ITabPage Page)
		{
			PageClose(Page);
		}

		/// <summary>
		/// Resolves the asset id to a URN through the library model's display asset, and does
		/// nothing when the id is unknown there.
		/// </summary>
		public void LoadAssetInfoById(string assetId, ILibraryDispatcher library)
		{
			
			DisplayAsset displayAsset = library.getLibraryModel().findDisplayAssetById(assetId);
			if (displayAsset != null)
			{
				String assetURN = displayAsset.getAssetURNString();

				// An asset page already open for this URN is only brought to the front, with no
				// new fetch.
				ITabPage page = FindPage(assetURN, PageType.ASSET_PAGE);
				if (page != null)
				{
					ActivatePage(page);
				}
				else
				{
					// This published asset is only checked for null; the full wrapper with its
					// license comes from getPublishedAssetWrapper below.
					PublishedAsset publishedAsset = ((DefaultAssetIdentifierWrapper) library.getPublishedAsset(assetURN)).getPublishedAsset();
					if (publishedAsset != null)
					{
						PublishedAssetWrapper publishedAssetWrapper = getPublishedAssetWrapper(assetURN, library);
						// A null wrapper means retrieval failed and the error was already shown or
						// logged, so no page is added.
						if (publishedAssetWrapper == null)
						{
							return;
						}
						AssetViewer assetViewer = new AssetViewer(publishedAssetWrapper);
						// The page is added before LoadInfo fills it, the same order used by every
						// other loader here.
						this.AddPage(assetViewer, true);
						assetViewer.LoadInfo(publishedAssetWrapper);
					}
				}
			}
		}

		/// <summary> Load information about the selected URN
		/// </summary>
		/// <param name="URN"> URN of the selected Asset</param>
		public void LoadAssetInfo(string URN, ILibraryDispatcher library)
		{
			ITabPage page = FindPage(URN, PageType.ASSET_PAGE);
			if (page != null)
			{
				ActivatePage(page);
			}
			else
			{
				PublishedAssetWrapper publishedAsset = library.getPublishedAsset(URN);
				if (publishedAsset != null)
				{
					AssetViewer assetViewer = new AssetViewer(publishedAsset);
					this.AddPage(assetViewer, true);
					assetViewer.LoadInfo(publishedAsset);
				}
			}
		}

		/// <summary>
		/// Runs the asset retrieval and, for signed-in users, the license retrieval in one progress
		/// dialog, then wraps the result with the library. On an operation error it tries
		/// web-exception handling first, then general handling, and returns null. Any other
		/// exception is logged and null is returned.
		/// </summary>
		public PublishedAssetWrapper getPublishedAssetWrapper(String assetURN, ILibraryDispatcher lib)
		{
			PublishedAssetWrapper returnAsset = null;
			try
			{
				ProgressBarDialog2 progressDialog = new ProgressBarDialog2();
				RetreivePublishedAsset retreiveAsset = new RetreivePublishedAsset(lib, assetURN);
				progressDialog.Add(new ProgressBarHelper.OperationCallBack(retreiveAsset.Run));

				RetreiveAssetLicense retreiveLicense = new RetreiveAssetLicense(lib, assetURN);
				// The license operation is always built but only queued for non-anonymous users;
				// the same check later decides whether to attach its result.
				if (!IsAnonymous())
				{
					progressDialog.Add(new ProgressBarHelper.OperationCallBack(retreiveLicense.Run));
				}

				progressDialog.RunWithProgress();

				Exception ex = (Exception)progressDialog.GetException();
				if (ex != null)
				{
					if (!progressDialog.HandleWebException())
					{
						progressDialog.HandleGeneralException();
					}

					return null;
				}
				returnAsset = new PublishedAssetWrapper(retreiveAsset.GetPublishedAsset(), lib);

				if (!IsAnonymous())
				{
					returnAsset.setAssetLicense(retreiveLicense.GetAssetLicense());
				}
			}
			catch (System.Exception ex)
			{
				logger.severe(CLASS_NAME, "getPublishedAssetWrapper", "Unexpected exception" + ex.ToString());
			}

			return returnAsset;
		}

		/// <summary>
		/// Opens or reuses an editor page keyed by asset id. When an existing page is read-only it
		/// prunes and re-adds optionals on the held captured asset, refreshes metadata and makes it
		/// editable again. When no page is open it retrieves the asset for edit and marks it locked
		/// in the catalog.
		/// </summary>
		public void EditAssetInfo(string AssetId, ILibraryDispatcher library)
		{
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering(CLASS_NAME, "EditAssetInfo", new object[]{AssetId, library});
			}

			/*PageId is AssetId*/
			ITabPage page = FindPage(AssetId, PageType.ASSET_EDIT_PAGE);
			if (page != null)
			{
				ActivatePage(page);
                
              
				//If page is readonly, we need to release the lock and reload the publishedassetwrapper
				if (page.ReadOnly)
				{
					((CapturedAssetWrapper)page.GetInfo()).getCapturedAsset().prune();
					((CapturedAssetWrapper)page.GetInfo()).getCapturedAsset().addOptionals();
					((AssetPropertiesEditor)page).RefreshMetadata();
					page.ReadOnly = false;
				}
				// This early return leaves the method without the FINER exiting log.
				return;
			}
			else
			{
				// The true argument asks GetCapturedAsset to retrieve the asset for editing; null
				// means the user already saw an error or lock message.
				CapturedAssetWrapper capturedAsset = GetCapturedAsset(AssetId, library, true);

				if (capturedAsset != null)
				{
					AssetPropertiesEditor assetEditor = 
						new AssetPropertiesEditor(capturedAsset, AssetId);

					this.AddPage(assetEditor, true);
					assetEditor.LoadInfo(capturedAsset);
					// The catalog lock mark happens only after the editor page was added and
					// loaded.
					library.getCatalog().markAssetAsLocked(AssetId);
				}
			}

			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting(CLASS_NAME, "EditAssetInfo");
			}
		}

		/// <summary>
		/// Returns the open or new model-based query page, or null when the identifier has no
		/// library or the library returns no query. The FindPage result is cast, so a page of type
		/// MBS_QUERY_PAGE must be an MBSQueryInfoTabCtrl.
		/// </summary>
		public ITabPage LoadModelBasedQueryInfo(AssetQueryIdentifierWrapper QueryId)
		{
			MBSQueryInfoTabCtrl queryPage = (MBSQueryInfoTabCtrl) FindPage(QueryId.getURN(), PageType.MBS_QUERY_PAGE);
			if (queryPage != null)
			{
				ActivatePage(queryPage);
				return queryPage;
			}
			else
			{
				ILibraryDispatcher library = QueryId.getLibrary();

				if (library != null)
				{
					ModelBasedQueryWrapper Query = library.getModelBasedQuery(QueryId.getIdentifier());

					if (Query != null)
					{
						if (queryPage == null)
						{
							queryPage = new MBSQueryInfoTabCtrl(Query);
							this.AddPage(queryPage, true);
						}
						
						queryPage.LoadInfo(Query);
					}
				}

				return queryPage;
			}
		}	
				
		/// <summary>
		/// Same flow as LoadModelBasedQueryInfo, for standard queries held in QueryInfoTabCtrl
		/// pages of type ASSET_QUERY_PAGE.
		/// </summary>
		public ITabPage LoadStandardQueryInfo(AssetQueryIdentifierWrapper QueryId)
		{
			QueryInfoTabCtrl queryPage = (QueryInfoTabCtrl) FindPage(QueryId.getURN(), PageType.ASSET_QUERY_PAGE);
			if (queryPage != null)
			{
				ActivatePage(queryPage);
				return queryPage;
			}
			else
			{
				ILibraryDispatcher library = QueryId.getLibrary();

				if (library != null)
				{
					StandardQueryWrapper Query = library.getStandardQuery(QueryId.getIdentifier());

					if (Query != null)
					{
						if (queryPage == null)
						{
							queryPage = new QueryInfoTabCtrl(Query);
							this.AddPage(queryPage, true);
						}
						
						queryPage.LoadInfo(Query);
					}
				}

				return queryPage;
			}
		}

		/// <summary>
		/// Closes one page and returns false only when the user cancels the save prompt. The prompt
		/// appears only for a page that is dirty, complete and owned by a signed-in user. Yes saves
		/// before closing and No closes without saving.
		/// </summary>
		public bool PageClose(ITabPage Page)
		{
			String Key = Page.Caption;

			// Strips a leading asterisk from the caption for the prompt, so "*MyAsset" is shown as
			// 'MyAsset'.
			if (Key.StartsWith("*"))
				Key = Key.Substring(1);
			
			if (Page.Dirty && Page.IsComplete() && (!IsAnonymous()))
			{
				DialogResult Result;
				Result = MessageBox.Show(this, "Page '" +
					Key + "' has been modified. Save Changes?", "Save changes",
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (DialogResult.Cancel == Result)
                {
					return false;
                }
				else if (DialogResult.Yes == Result)
				{
					Page.Save();
				}
			}
			// Calls the base removal directly; the RemovePage override would route back into
			// PageClose and prompt again.
			base.RemovePage(Page);
			return true;
		}

		/// <summary>
		/// Non-forced save of all dirty pages, whose Cancel result is discarded here.
		/// </summary>
		public void Save()
		{
			this.Save(false);
		}

		/// <summary>
		/// Lists every dirty page in a SaveChangesToItem dialog, and returns true at once for
		/// anonymous users or when nothing is dirty. When not forced, Cancel returns false and any
		/// other result saves the selected items. When forced, only Yes saves, and every result
		/// returns true so closing goes on.
		/// </summary>
		private bool Save(bool isForcedToClose)
		{
			if (!IsAnonymous())
			{
				SaveChangesToItem dialog = new SaveChangesToItem();
				dialog.ClearItems();
				foreach (Crownwood.Magic.Controls.TabPage TabPage in m_TabCtrl.TabPages)
				{
					ITabPage Page = (ITabPage) TabPage.Tag;
					if (Page.Dirty)
					{
						dialog.AddItem(Page.Caption, Page);
					}
				}

				if (dialog.getItemCount() != 0)
				{
					dialog.SetForceToClose(isForcedToClose);

					DialogResult result = dialog.ShowDialog(FrameworkObj.getInstance().GetHandle());
					if (!isForcedToClose)
					{
						if (DialogResult.Cancel.Equals(result))
						{
							return false;
						}

						foreach (ITabPage item in dialog.getSeletedItems())
						{
							item.Save();
						}
					}
					else if (DialogResult.Yes.Equals(result))
					{
						foreach (ITabPage item in dialog.getSeletedItems())
						{
							item.Save();
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Runs Save first and stops with false if the user cancels. It then removes pages from the
		/// last index down to 0, so removal never shifts a page still to be visited; with 3 tabs it
		/// takes indices 2, 1 and 0.
		/// </summary>
		public bool closeAll(bool isForcedToClose)
		{
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering(CLASS_NAME, "closeAll");
			}

			if (!Save(isForcedToClose))
			{
				return false;
			}

			for (int i = m_TabCtrl.TabPages.Count; i > 0; i--)
			{
				Crownwood.Magic.Controls.TabPage TabPage = m_TabCtrl.TabPages[i-1];
				ITabPage Page = (ITabPage) TabPage.Tag;
				// Base removal is used because Save already handled dirty pages, so no page gets a
				// second prompt.
				base.RemovePage(Page);
			}

			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting(CLASS_NAME, "closeAll");
			}

			return true;
		}

		/// <summary>
		/// Non-forced close of every page, cancellable from the Save dialog.
		/// </summary>
		public bool closeAll()
		{
			return closeAll(false);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			m_PanelToolBar = new Panel();

			m_ImageList = IconManager.GetMainImageList();
			m_ToolBar = new LLToolBar();
			m_PanelToolBar.SuspendLayout();
			SuspendLayout();
			// 
			// m_ToolBar
			// 
			m_ToolBar.ButtonSize = new Size(23, 22);
			m_ToolBar.ImageList = m_ImageList;
			m_ToolBar.Name = "m_ToolBar";
			m_ToolBar.Size = new Size(520, 24);
			m_ToolBar.TabIndex = 0;
			// 
			// m_PanelToolBar
			// 
			m_PanelToolBar.Dock = DockStyle.Top;

			m_PanelToolBar.Name = "m_PanelToolBar";
			m_PanelToolBar.Size = new Size(520, 24);
			m_PanelToolBar.TabIndex = 1;
            m_PanelToolBar.Controls.AddRange(new Control[] { m_ToolBar });
			// 
			// TabCtrl
			// 
			m_TabCtrl.Appearance = Crownwood.Magic.Controls.TabControl.VisualAppearance.MultiDocument;
			m_TabCtrl.Dock = DockStyle.Fill;
			m_TabCtrl.IDEPixelArea = true;
			m_TabCtrl.IDEPixelBorder = false;
			m_TabCtrl.Name = "m_TabCtrl";
			m_TabCtrl.Size = new Size(528, 288);
			m_TabCtrl.TabIndex = 2;
			m_TabCtrl.ShowClose = true;
			m_TabCtrl.ShowArrows = true;
			m_TabCtrl.ClosePressed += new EventHandler(TabCtrl_ClosePressed);
			m_TabCtrl.MouseDown += new MouseEventHandler(TabCtrl_MouseDown);
			m_TabCtrl.AllowDrop = true;
			m_TabCtrl.DragOverSelect = true;
			m_TabCtrl.DragFromControl = true;
			m_TabCtrl.DragOver += new DragEventHandler(TabCtrl_DragOver);
			m_TabCtrl.DragDrop += new DragEventHandler(TabCtrl_DragDrop);
			// 
			// InfoViewCtrl
			// 
			Controls.AddRange(new Control[] {m_TabCtrl, m_PanelToolBar});
			this.Name = "InfoViewCtrl";
			this.Size = new Size(520, 293);
			m_PanelToolBar.ResumeLayout(false);
			ResumeLayout(false);

		}
		#endregion

		#region TabCtrl methods

        /// <summary>
        /// Handles a drop only when DragOver set the effect to Copy, the user is an asset cataloger
        /// and the target tab is an asset editor. The dropped data is tried in order as captured,
        /// published, display, query-result and model-based query-result asset. The first format
        /// present is added as a relation on the editor's related-assets tab, and that tab is made
        /// active. Exceptions are logged, not rethrown.
        /// </summary>
        private void TabCtrl_DragDrop(object sender, DragEventArgs e)
		{
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering(CLASS_NAME, "TabCtrl_DragDrop", new object[]{sender, e});
			}

            if ((DragDropEffects)e.Effect != DragDropEffects.Copy)
            {
                return;
            }

            try
            {
                if (IsAssetCataloger())
                {
                    // Drag event coordinates are screen coordinates, so they are converted to tab
                    // control client space before hit testing.
                    ITabPage dropPage = this.getTabPageFromScreenCoordinates(e.X, e.Y);

                    if (dropPage != null)
                    {
                        if (dropPage.PageType == PageType.ASSET_EDIT_PAGE)
                        {
                            AssetPropertiesEditor relatedAssetsPage = (AssetPropertiesEditor)dropPage;
                            // The editor page is expected to hold a related-assets sub-page of
                            // type ASSET_EDIT_RELASSET.
                            ITabPage tabPage = relatedAssetsPage.FindPage(PageType.ASSET_EDIT_RELASSET);
                            AE_RelatedAssetsPage assetRelationsTab = (AE_RelatedAssetsPage)tabPage;

                            if (e.Data.GetDataPresent(typeof(CapturedAssetWrapper).FullName))
                            {
                                CapturedAssetWrapper capturedAssetWrapper =
                                    (CapturedAssetWrapper)e.Data.GetData(typeof(CapturedAssetWrapper).FullName);
                                assetRelationsTab.getEditor().addRelation(capturedAssetWrapper);
                                dropPage.setActiveTab(PageType.ASSET_EDIT_RELASSET);
                            }
                            else if (e.Data.GetDataPresent(typeof(PublishedAssetWrapper).FullName))
                            {
                                PublishedAssetWrapper pubAssetInfo = (PublishedAssetWrapper)
                                    e.Data.GetData(typeof(PublishedAssetWrapper).FullName);
                                assetRelationsTab.getEditor().addRelation(pubAssetInfo);
                                dropPage.setActiveTab(PageType.ASSET_EDIT_RELASSET);
                            }
                            else if (e.Data.GetDataPresent(typeof(DisplayAssetWrapper).FullName))
                            {
                                DisplayAssetWrapper assetSummary =
                                    (DisplayAssetWrapper)e.Data.GetData(typeof(DisplayAssetWrapper).FullName);
                                assetRelationsTab.getEditor().addRelation(assetSummary);
                                dropPage.setActiveTab(PageType.ASSET_EDIT_RELASSET);
                            }
                            else if (e.Data.GetDataPresent(typeof(AssetQueryResultAsset).FullName))
                            {
                                AssetQueryResultAsset queryResultAssetInfo =
                                    (AssetQueryResultAsset)e.Data.GetData(typeof(AssetQueryResultAsset).FullName);
                                assetRelationsTab.getEditor().addRelation(queryResultAssetInfo);
                                dropPage.setActiveTab(PageType.ASSET_EDIT_RELASSET);
                            }
                            else if (e.Data.GetDataPresent(typeof(ModelBasedQueryResultAsset).FullName))
                            {
                                AssetQueryResultAsset queryResultAssetInfo =
                                    (AssetQueryResultAsset)e.Data.GetData(typeof(ModelBasedQueryResultAsset).FullName);
                                assetRelationsTab.getEditor().addRelation(queryResultAssetInfo);
                                dropPage.setActiveTab(PageType.ASSET_EDIT_RELASSET);
                            }
                            else
                            {
                                if (logger.isLoggable(common.logging.Level.FINEST))
                                {
                                    logger.finest(CLASS_NAME, "TabCtrl_DragDrop", "Unsupported drop data");
                                }
                            }
                        }
                        else
                        {
                            if (logger.isLoggable(common.logging.Level.FINEST))
                            {
                                logger.finest(CLASS_NAME, "TabCtrl_DragDrop", "dropPage != PageType.ASSET_EDIT_PAGE");
                            }
                        }
                    }
                    else
                    {
                        if (logger.isLoggable(common.logging.Level.FINEST))
                        {
                            logger.finest(CLASS_NAME, "TabCtrl_DragDrop", "dropPage=null");
                        }
                    }
                }
                else
                {
                    if (logger.isLoggable(common.logging.Level.FINEST))
                    {
                        logger.finest(CLASS_NAME, "TabCtrl_DragDrop", "Drop not supported for non AssetCataloger users");
                    }
                }
			}
			catch (Exception ex)
			{
				logger.severe(CLASS_NAME, "TabCtrl_DragDrop", ex.Message);
				logger.severe(CLASS_NAME, "TabCtrl_DragDrop", ex.StackTrace);
			}

			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting(CLASS_NAME, "TabCtrl_DragDrop");
			}
		}

        /// <summary>
        /// Sets Copy only for a cataloger dragging over an asset editor tab other than the dragged
        /// one, with data in a supported format. When the user is not a cataloger or no tab is
        /// under the cursor, the effect is left as it was.
        /// </summary>
        private void TabCtrl_DragOver(object sender, DragEventArgs e)
		{
            if (this.IsAssetCataloger())
            {
                ITabPage dropPage = this.getTabPageFromScreenCoordinates(e.X, e.Y);
                if (dropPage != null)
                {
                    if (m_draggedITabPage == dropPage)
                    {
                        //disable dragging a tab over itself.
                        e.Effect = DragDropEffects.None;
                    }
                    else if (dropPage.PageType == PageType.ASSET_EDIT_PAGE)
                    {
                        if (e.Data.GetDataPresent(typeof(CapturedAssetWrapper).FullName) ||
                            e.Data.GetDataPresent(typeof(PublishedAssetWrapper).FullName) ||
                            e.Data.GetDataPresent(typeof(DisplayAssetWrapper).FullName) ||
                            e.Data.GetDataPresent(typeof(AssetQueryResultAsset).FullName) ||
                            e.Data.GetDataPresent(typeof(ModelBasedQueryResultAsset).FullName))
                        {
                            e.Effect = DragDropEffects.Copy;
                        }
                        else
                        {
                            e.Effect = DragDropEffects.None;
                        }
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }

            }
		}
            
        /// <summary>
        /// Converts screen coordinates to tab control client coordinates, then hit tests.
        /// </summary>
        private ITabPage getTabPageFromScreenCoordinates(int x, int y)
        {
            return this.getTabPageFromPoint(this.m_TabCtrl.PointToClient(new Point(x, y)));
        }

        /// <summary>
        /// Takes coordinates already relative to the tab control, so no conversion is done.
        /// </summary>
        private ITabPage getTabPage(int x, int y)
        {
            return this.getTabPageFromPoint(new Point(x, y));
        }

        /// <summary>
        /// Returns the ITabPage stored in the Tag of the tab under the point, or null when no tab
        /// is there.
        /// </summary>
        private ITabPage getTabPageFromPoint(Point thePoint)
        {
            ITabPage page = null;
            Crownwood.Magic.Controls.TabPage tPage = this.m_TabCtrl.TabPageFromPoint(thePoint);
            if (tPage != null)
            {
                page = (ITabPage)tPage.Tag;
            }

            return page;
        }

        /// <summary>
        /// A right click sets the tab control's context menu for the tab under the cursor, or
        /// clears it over an empty area. A left click by a cataloger starts a drag of the tab's
        /// asset info. That drag happens only for a published or captured asset wrapper, with Copy
        /// or Move allowed.
        /// </summary>
        private void TabCtrl_MouseDown(object sender, MouseEventArgs e)
        {
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering(CLASS_NAME, "TabCtrl_MouseDown", new object[]{sender, e});
			}

			try
			{
				if (e.Button == MouseButtons.Right)
				{
					if (logger.isLoggable(common.logging.Level.FINEST))
					{
						logger.finest(CLASS_NAME, "TabCtrl_MouseDown", "Right button");
					}

					// Mouse event coordinates are already client coordinates of the tab control,
					// so no screen conversion is needed here.
					Point CursorPoint = new Point(e.X, e.Y);
					Crownwood.Magic.Controls.TabPage TabPage = this.m_TabCtrl.TabPageFromPoint(CursorPoint);
					ITabPage clickedPage = (TabPage != null) ? (ITabPage)TabPage.Tag : null;
					if (clickedPage != null)
					{
						if (logger.isLoggable(common.logging.Level.FINEST))
						{
							logger.finest(CLASS_NAME, "TabCtrl_MouseDown", "clickedPage=" + clickedPage.Caption);
						}
					
						m_TabCtrl.ContextPopupMenu = GetPageContextMenu(clickedPage);
					}
					else
					{
						if (logger.isLoggable(common.logging.Level.FINEST))
						{
							logger.finest(CLASS_NAME, "TabCtrl_MouseDown", "clickedPage=null");
						}

						m_TabCtrl.ContextPopupMenu = null;
					}
				}
                else if (e.Button == MouseButtons.Left)
                {
					if (logger.isLoggable(common.logging.Level.FINEST))
					{
						logger.finest(CLASS_NAME, "TabCtrl_MouseDown", "Left button");
					}

					if (IsAssetCataloger())
					{
						if (logger.isLoggable(common.logging.Level.FINEST))
						{
							logger.finest(CLASS_NAME, "TabCtrl_MouseDown", "isAssetCataloger=true");
						}

						Point CursorPoint = new Point(e.X, e.Y);
						Crownwood.Magic.Controls.TabPage TabPage = this.m_TabCtrl.TabPageFromPoint(CursorPoint);
						ITabPage clickedPage = (TabPage != null) ? (ITabPage)TabPage.Tag : null;
                            
						if (clickedPage != null)
						{
							if (logger.isLoggable(common.logging.Level.FINEST))
							{
								logger.finest(CLASS_NAME, "TabCtrl_MouseDown", "clickedPage=" + clickedPage.Caption);
							}

							// Recorded before DoDragDrop so DragOver, which fires during the drag,
							// can spot the source tab.
							m_draggedITabPage = clickedPage;

							object page = clickedPage.GetInfo();
							if (page is PublishedAssetWrapper)
							{
								// DoDragDrop blocks until the drag ends; the data is stored under
								// its runtime type's full name, which the drop handlers test with
								// GetDataPresent.
								DoDragDrop((PublishedAssetWrapper)page, DragDropEffects.Copy | DragDropEffects.Move);
								if (logger.isLoggable(common.logging.Level.FINEST))
								{
									logger.finest(CLASS_NAME, "TabCtrl_MouseDown", "dragging PublishedAssetWrapper");
								}
							}
							else if (page is CapturedAssetWrapper)
							{
								if (logger.isLoggable(common.logging.Level.FINEST))
								{
									logger.finest(CLASS_NAME, "TabCtrl_MouseDown", "dragging CapturedAssetWrapper");
								}
								DoDragDrop((CapturedAssetWrapper)page, DragDropEffects.Copy | DragDropEffects.Move);
							}
							else
							{
								if (logger.isLoggable(common.logging.Level.FINEST))
								{
									logger.finest(CLASS_NAME, "TabCtrl_MouseDown", "Drag not supported for " + page);
								}
							}
						}
						else
						{
							if (logger.isLoggable(common.logging.Level.FINEST))
							{
								logger.finest(CLASS_NAME, "TabCtrl_MouseDown", "clickedPage=null");
							}
						}
					}
					else
					{
						if (logger.isLoggable(common.logging.Level.FINEST))
						{
							logger.finest(CLASS_NAME, "TabCtrl_MouseDown", "Drag not supported for non-AssetCataloger");
						}
					}
                }
            }
            catch(Exception ex)
            {
				logger.severe(CLASS_NAME, "TabCtrl_MouseDown", ex.Message);
				logger.severe(CLASS_NAME, "TabCtrl_MouseDown", ex.StackTrace);
            }
            
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting(CLASS_NAME, "TabCtrl_MouseDown");
			}
        }

		/// <summary>
		/// Builds Close, Close All Except and Windows items captioned with the page caption.
		/// Read-only pages get no separator or Save item, and Save is enabled only while the page
		/// is dirty.
		/// </summary>
		private Crownwood.Magic.Menus.PopupMenu GetPageContextMenu(ITabPage Page)
		{
			Crownwood.Magic.Menus.MenuCommand miClose = new Crownwood.Magic.Menus.MenuCommand(
				string.Format(CLOSE_PAGE, Page.Caption),
				new EventHandler(PageClose));

			Crownwood.Magic.Menus.PopupMenu popUpMenu = new Crownwood.Magic.Menus.PopupMenu();

			Crownwood.Magic.Menus.MenuCommand miCloseAllExcept = new Crownwood.Magic.Menus.MenuCommand(
				string.Format(CLOSE_ALL_EXCEPT, Page.Caption),
				new EventHandler(PageCloseAllExcept));

			Crownwood.Magic.Menus.MenuCommand miCloseDialog = new Crownwood.Magic.Menus.MenuCommand(
				CLOSE_DIALOG,
				new EventHandler(ShowCloseDialog));
				
			Crownwood.Magic.Menus.MenuCommand miSeparator = new Crownwood.Magic.Menus.MenuCommand("-");

			Crownwood.Magic.Menus.MenuCommand miSave = new Crownwood.Magic.Menus.MenuCommand(
				string.Format(SAVE_PAGE, Page.Caption),
				IconManager.GetMainImageList(),
				IconManager.getImageNum("save.gif"),
				new EventHandler(SavePage));

			if (Page.Dirty)
			{
				miSave.Enabled = true;
			}
			else
			{
				miSave.Enabled = false;
			}
				
			//read-only pages get no save option
			if (Page.ReadOnly)
			{
				popUpMenu.MenuCommands.AddRange
					(new Crownwood.Magic.Menus.MenuCommand[] {
						miClose,
						miCloseAllExcept,
						miCloseDialog});
			}
			else
			{
				popUpMenu.MenuCommands.AddRange
					(new Crownwood.Magic.Menus.MenuCommand[] {
						miClose,
						miCloseAllExcept,
						miCloseDialog,
						miSeparator,
						miSave});
			}
						
			return popUpMenu;
		}

		/// <summary>
		/// Menu handler that closes the currently selected tab, with its save prompt, rather than a
		/// page captured when the menu was built; it does nothing when no tab is selected.
		/// </summary>
		private void PageClose(object sender, EventArgs e) 
		{
			if (m_TabCtrl.SelectedTab != null)
			{
				ITabPage Page = (ITabPage)m_TabCtrl.SelectedTab.Tag;
				PageClose(Page);
			}
		}

		/// <summary>
		/// Queues asset type definitions only when the library model has not retrieved them yet,
		/// then the asset retrieval, and runs both in one progress dialog. Only the asset
		/// operation's exception is checked. On success the result is wrapped with its overview
		/// file and mapping data.
		/// </summary>
		private CapturedAssetWrapper GetCapturedAsset(string AssetId, ILibraryDispatcher library, bool forEdit)
		{
			ProgressBarDialog2 progressDialog = new ProgressBarDialog2();
			RetreiveAssetTypeDefinitions retreiveAssetTypeDefs = new RetreiveAssetTypeDefinitions(library);
			if (!library.getLibraryModel().isAssetTypeDefinitionsRetrieved())
				progressDialog.Add(new ProgressBarHelper.OperationCallBack(retreiveAssetTypeDefs.Run), 3);

			RetreiveAssetOperation retreiveAsset = new RetreiveAssetOperation(AssetId, library, forEdit);
			progressDialog.Add(new ProgressBarHelper.OperationCallBack(retreiveAsset.Run));

			progressDialog.RunWithProgress();

			Exception ex = retreiveAsset.GetException();
			if (ex != null)
			{
				logger.severe(ex.ToString());
				LibOperExceptionDialog dialog = null;
				// A web exception shows a connection error, and any other exception besides a lock
				// shows a generic dialog with the exception text.
				if (ex is System.Net.WebException)
				{
					dialog = new LibOperExceptionDialog("Connection Error", LibraryMessages.GetString("CONNECTION_ERROR_MSG"), null);
				}
				else if (ex is com.selrorex.automation.AssetLockException)
				{
					FrameworkObj framework = FrameworkObj.getInstance();
					DialogResult result = MessageBox.Show(framework.GetHandle(), LibraryMessages.GetString("ASSET_LOCK_EXCEPTION"), "Edit Canceled", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
					if (DialogResult.Yes == result)
					{
						framework.getLibraryManager().reconnect(framework.getActiveLibrary());
					}
					return null;
				}
				else
				{
					dialog = new LibOperExceptionDialog("Error", "Error occurred while attempting to open asset", ex.ToString());
				}
				dialog.ShowDialog(FrameworkObj.getInstance().GetHandle());
                
				return null;
			}

			CapturedAssetWrapper capturedAsset = new CapturedAssetWrapper(retreiveAsset.GetResultAsset(), library);
			capturedAsset.setOverviewFile(retreiveAsset.GetOverviewFile());
			capturedAsset.setMappingData(retreiveAsset.getMappingData());
			
			return capturedAsset;
		}

		/// <summary>
		/// Walks tabs from last to first and sends each page other than the selected one through
		/// PageClose, then reactivates the kept page. A Cancel on one page's prompt leaves only
		/// that page open, and the loop goes on.
		/// </summary>
		private void PageCloseAllExcept(object sender, EventArgs e) 
		{
			if (m_TabCtrl.SelectedTab != null)
			{
				ITabPage Page = (ITabPage)m_TabCtrl.SelectedTab.Tag;

				for (int i = m_TabCtrl.TabPages.Count; i > 0; i--)
				{
					ITabPage targetTabPage = (ITabPage)m_TabCtrl.TabPages[i - 1].Tag;
					if (Page != targetTabPage)
					{
						PageClose(targetTabPage);
					}
				}

				ActivatePage(Page);
			}
		}

		/// <summary>
		/// Shows the modal WindowsDialog for this container, owned by the framework's window
		/// handle.
		/// </summary>
		private void ShowCloseDialog(object sender, EventArgs e) 
		{
			WindowsDialog Dialog = new WindowsDialog(this);
			Dialog.ShowDialog(FrameworkObj.getInstance().GetHandle());
		}
        
        /// <summary>
        /// Menu handler that saves the page in the selected tab, if any.
        /// </summary>
        private void SavePage(object sender, EventArgs e) 
        {
            if (m_TabCtrl.SelectedTab != null)
            {
                ITabPage Page = (ITabPage)m_TabCtrl.SelectedTab.Tag;
                SavePage(Page);
            }
        }

        /// <summary>
        /// The tab strip's close button goes through the RemovePage override, so dirty pages are
        /// prompted for saving.
        /// </summary>
        private void TabCtrl_ClosePressed(object sender, EventArgs e)
		{
			if (m_TabCtrl.SelectedTab != null)
			{
				ITabPage Page = (ITabPage)m_TabCtrl.SelectedTab.Tag;
				RemovePage(Page);
			}
		}

		#endregion

		/// <summary>
		/// Adds nothing beyond the base disposal.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose(disposing);
		}

		#region Public Methods and Properties

		/// <summary>
		/// Saves unconditionally; no dirty or anonymous check is made here.
		/// </summary>
		public void SavePage(ITabPage Page)
		{
			Page.Save();
		}
        /// <summary>
        /// Returns the open page with the given identifier and type, or null
        /// </summary>
        /// <param name="PageId">TabPage identifier</param>
        /// <param name="pageType">Type of the Tab</param>
        /// <returns></returns>
		public ITabPage FindPage(string PageId, PageType pageType)
		{
			// Linear search over the container's page map; both ID and type must match, so one ID
			// can be open as a viewer and an editor at once.
			foreach (ITabPage page in this.mapIPageToTabPage.Keys)
			{
				if (page.ID.Equals(PageId) && pageType.Equals(page.PageType))
				{
					return page;
				}
			}

			return null;
		}

        //Helper method to return all tab pages belonging to a single PageType
        public System.Collections.ArrayList getPagesByType(PageType pageType)
        {
            // Collects pages in tab order by reading each tab's Tag.
            System.Collections.ArrayList pages = new System.Collections.ArrayList();
            Crownwood.Magic.Collections.TabPageCollection allPages = this.m_TabCtrl.TabPages;
            for (int i = 0, limit =allPages.Count; i < limit; i++)
            {
                Crownwood.Magic.Controls.TabPage tabPage = allPages[i];
                ITabPage iPage = (ITabPage)tabPage.Tag;
                if (iPage.PageType.Equals(pageType))
                {
                    pages.Add(iPage);
                }
            }

            return pages;
        }

        /// <summary>
        /// Sorts open pages into refresh and remove lists. Query pages are kept only while the
        /// library model still has a query under the page ID, and are skipped entirely for
        /// anonymous users. Asset pages are kept while the model has the URN, and editor pages are
        /// always refreshed. Stale pages are removed, then the rest are reloaded under a progress
        /// dialog.
        /// </summary>
        public void RefreshInformation()
        {
            //build a list of pages to refresh/remove
            System.Collections.ArrayList openpages = getPagesByType(PageType.ASSET_QUERY_PAGE);
            System.Collections.ArrayList removeList = new System.Collections.ArrayList();
            System.Collections.ArrayList refreshList = new System.Collections.ArrayList();

            //Standard Query Pages
            for (int i = 0; !this.IsAnonymous() && i < openpages.Count; i++)
            {
                // The loop condition checks IsAnonymous on every pass, so an anonymous user's
                // query pages go in neither list and stay open unchanged.
                ITabPage page = (ITabPage)openpages[i];
                string queryName = page.ID;

                StandardQueryWrapper query = (StandardQueryWrapper)page.GetInfo();
                //if standard query, 
                if (query.getLibrary().getLibraryModel().getStandardQueries().containsKey(queryName))
                {
                    refreshList.Add(page);

                }
                else
                {
                    removeList.Add(page);
                }
            }

            //Model Based Query Pages
            openpages = getPagesByType(PageType.MBS_QUERY_PAGE);
            for (int i = 0; !this.IsAnonymous() && i < openpages.Count; i++)
            {
                ITabPage page = (ITabPage)openpages[i];
                string queryName = page.ID;

                ModelBasedQueryWrapper query = (ModelBasedQueryWrapper)page.GetInfo();
                //if query model Based Query
                if (query.getLibrary().getLibraryModel().getModelBasedQueries().containsKey(queryName))
                {
                    refreshList.Add(page);
                }
                else
                {
                    removeList.Add(page);
                }
            }

            //Asset Pages
            openpages = getPagesByType(PageType.ASSET_PAGE);

            for (int i = 0; i < openpages.Count; i++)
            {

                ITabPage page = (ITabPage)openpages[i];
                string assetUrn = page.ID;

                // Asset pages hold a PublishedAssetWrapper as their info; the cast relies on that.
                DefaultAssetIdentifierWrapper asset = (PublishedAssetWrapper)page.GetInfo();
                if (asset.getLibrary().getLibraryModel().hasAsset(assetUrn))
                {
                    refreshList.Add(page);

                }
                else
                {
                    removeList.Add(page);
                }

            }

            //Asset Editor Pages
            openpages = getPagesByType(PageType.ASSET_EDIT_PAGE);
            for (int i = 0; i < openpages.Count; i++)
            {
                ITabPage page = (ITabPage)openpages[i];
                refreshList.Add(page);

            }

            //remove pages -- bad ones
            for (int i = 0; i < removeList.Count; i++)
            {
                // Removed without a save prompt through the base method.
                base.RemovePage((ITabPage)removeList[i]);
            }

            //process refresh pages
            if (refreshList.Count > 0)
            {
                // Only built when at least one page needs refreshing, which keeps
                // RefreshOperation's step division away from zero.
                RefreshOperation refresh = new RefreshOperation(this, refreshList, m_framework);
                ProgressBarDialog2 prog = new ProgressBarDialog2();

                prog.Add(new ProgressBarHelper.OperationCallBack(refresh.Run));
                prog.RunWithProgress();

                // Web exceptions are handled first, and general handling runs only when that
                // reports it did not handle one.
                if (!prog.HandleWebException())
                {
                    prog.HandleGeneralException();
                }
            }
        }

        public System.Collections.ICollection getAllPages()
        {
            return mapIPageToTabPage.Keys;
        }

        #endregion

        #region Private Classes

        /// <summary>
        /// Reloads a list of pages against the library that is active when the operation is built,
        /// reporting progress through a StatusEvent. Each page update is marshalled onto the info
        /// control's thread with Control.Invoke and finds its page again by ID and type, so a page
        /// closed in the meantime is skipped.
        /// </summary>
        private class RefreshOperation
        {
            private System.Collections.ArrayList m_pagesToRefresh;
            private FrameworkObj m_framework;
            private ILibraryDispatcher m_library;
            private InfoViewCtrl m_infoCtrl;

            public RefreshOperation(InfoViewCtrl infoCtrl, System.Collections.ArrayList pagesToRefresh, FrameworkObj framework)
            {
                m_pagesToRefresh = pagesToRefresh;
                m_framework = framework;
                m_infoCtrl = infoCtrl;
                m_library = framework.getLibraryManager().getActiveLibraryDispatcher();
            }

            public void Run()
            {
                StatusEvent status = new StatusEvent();
                status.setTaskName("Refreshing open items...");

                System.Collections.ArrayList exceptionList = new System.Collections.ArrayList();
                // Integer step per page; with 3 pages it is floor(100/3) = 33, so progress ends at
                // 99 instead of 100.
                int progressStep = (int)System.Math.Floor((100.0f / m_pagesToRefresh.Count));
                int progressPercentage = 0;

                for (int i = 0; i < m_pagesToRefresh.Count; i++)
                {
                    ITabPage page = (ITabPage)(m_pagesToRefresh[i]);
                    status.setSubTaskName(page.Caption);

                    try
                    {
                        PageType type = page.PageType;

                        switch (type)
                        {
                            case PageType.ASSET_PAGE:
                                // Control.Invoke runs the delegate on the control's thread and
                                // rethrows its exceptions here, where they are caught per page.
                                m_infoCtrl.Invoke(new UIOperation(_RefreshAssetViewPage),
                                    new object[] { page.ID });
                                break;

                            case PageType.ASSET_QUERY_PAGE:
                                m_infoCtrl.Invoke(new UIOperation(_RefreshAssetQueryViewPage),
                                    new object[] { page.ID });
                                break;

                            case PageType.MBS_QUERY_PAGE:
                                m_infoCtrl.Invoke(new UIOperation(_RefreshMBSQueryViewPage),
                                    new object[] { page.ID });
                                break;

                            case PageType.ASSET_EDIT_PAGE:
                                m_infoCtrl.Invoke(new UIOperation(_RefreshAssetEditorPage),
                                    new object[] { page.ID });
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure on one page is logged, and the loop moves on to the next page.
                        exceptionList.Add(ex);
                        InfoViewCtrl.logger.severe(ex.ToString());
                    }
                    finally
                    {
                        // Advanced in finally, so failed pages still count toward progress.
                        status.setProgress(progressPercentage += progressStep);
                    }
                }

                status.finished();
                status = null;
            }

            private delegate void UIOperation(String urm);

            /// <summary>
            /// Fetches the asset again by URN and swaps it into the page's existing wrapper before
            /// reloading, then clears Dirty and updates the tab title. It has no catch of its own,
            /// so errors reach Run's catch through Invoke.
            /// </summary>
            private void _RefreshAssetViewPage(string urn)
            {
                ITabPage tabPage = m_infoCtrl.FindPage(urn, PageType.ASSET_PAGE);
                if (tabPage != null)
                {
                    PublishedAssetWrapper info = (PublishedAssetWrapper)tabPage.GetInfo();
                    PublishedAsset asset = ((DefaultAssetIdentifierWrapper)m_library.getPublishedAsset(urn)).getPublishedAsset();
                    info.setPublishedAsset(asset);

                    tabPage.LoadInfo(info);
                    tabPage.Dirty = false;
                    tabPage.TabContainer.updatePageTitle(tabPage);
                }
            }

            /// <summary>
            /// Re-fetches the standard query by the wrapper's query identifier and swaps it into
            /// the existing wrapper; errors are logged here and never reach Run.
            /// </summary>
            private void _RefreshAssetQueryViewPage(string urn)
            {
                try
                {
                    ITabPage tabPage = m_infoCtrl.FindPage(urn, PageType.ASSET_QUERY_PAGE);
                    if (tabPage != null)
                    {
                        StandardQueryWrapper info = (StandardQueryWrapper)tabPage.GetInfo();
                        StandardQuery query = (StandardQuery)((AssetQueryWrapper)m_library.getStandardQuery(info.getAssetQueryIdentifier())).getAssetQuery();
                        ((StandardQueryWrapper)info).setAssetQuery(query);

                        tabPage.LoadInfo(info);
                        tabPage.Dirty = false;
                        tabPage.TabContainer.updatePageTitle(tabPage);
                    }
                }
                catch (System.Exception ex)
                {
                    InfoViewCtrl.logger.severe(InfoViewCtrl.CLASS_NAME, "_RefreshAssetQueryViewPage", ex.ToString());
                }
            }

            /// <summary>
            /// Same as the standard query refresh, for model-based queries.
            /// </summary>
            private void _RefreshMBSQueryViewPage(string urn)
            {
                try
                {
                    ITabPage tabPage = m_infoCtrl.FindPage(urn, PageType.MBS_QUERY_PAGE);

                    if (tabPage != null)
                    {
                        ModelBasedQueryWrapper info = (ModelBasedQueryWrapper)tabPage.GetInfo();
                        ModelBasedQuery query = (ModelBasedQuery)((AssetQueryWrapper)m_library.getModelBasedQuery(((AssetQueryWrapper)info).getAssetQueryIdentifier())).getAssetQuery();
                        ((ModelBasedQueryWrapper)info).setAssetQuery(query);

                        tabPage.LoadInfo(info);
                        tabPage.Dirty = false;
                        tabPage.TabContainer.updatePageTitle(tabPage);
                    }
                }
                catch (System.Exception ex)
                {
                    InfoViewCtrl.logger.severe(InfoViewCtrl.CLASS_NAME, "_RefreshMBSQueryViewPage", ex.ToString());
                }
            }

            private void _RefreshAssetEditorPage(string assetID)
            {
                try
                {
                    ITabPage tabPage = m_infoCtrl.FindPage(assetID, PageType.ASSET_EDIT_PAGE);

                    if (tabPage != null)
                    {
                            // Only pages that are not read-only ask for the asset for editing; a
                            // read-only page reloads without it. The asset is retrieved as
                            // GetCapturedAsset does, with its overview file and mappings.
                            RetreiveAssetOperation retreiveAsset = new RetreiveAssetOperation(assetID, m_library, !tabPage.ReadOnly);
                            // Runs synchronously on the UI thread, since this method is reached
                            // through Invoke; an operation error is rethrown so the catch below
                            // logs it.
                            retreiveAsset.Run();
                            if (retreiveAsset.GetException() != null) throw retreiveAsset.GetException();
                            CapturedAssetWrapper tmpB = new CapturedAssetWrapper(retreiveAsset.GetResultAsset(), m_library);
                            tmpB.setOverviewFile(retreiveAsset.GetOverviewFile());
                            tmpB.setMappingData(retreiveAsset.getMappingData());
                            tabPage.LoadInfo(tmpB);
                            // Reloading replaces the page's captured asset wrapper, so unsaved
                            // edits on the page are discarded and Dirty is cleared.
                            tabPage.Dirty = false;
                        
                        tabPage.TabContainer.updatePageTitle(tabPage);
                    }
                }
                catch (System.Exception ex)
                {
                    InfoViewCtrl.logger.severe(InfoViewCtrl.CLASS_NAME, "_RefreshAssetEditorPage", ex.ToString());
                }
            }

			public Exception GetException()
			{
				return null;
			}

			public bool GetSucceeded()
			{
				return true;
			}
		}
		#endregion
	}
}
