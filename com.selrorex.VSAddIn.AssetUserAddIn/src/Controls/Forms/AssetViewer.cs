/*
 * Shows one published library asset as a tabbed info page with four sub-pages (overview,
 * artifacts, classifiers, related assets) and a toolbar of asset actions. The constructor records
 * the asset and its library and prepares the button images and tooltips. LoadInfo reads the
 * asset's URN and id, then fills the four pages from background threads. BecameVisible builds the
 * toolbar group according to the user's rights and attaches the click handler; BecameInvisible
 * detaches it, and OnButtonClick sends each button to its action. The URN and asset id used by the
 * subscribe, favorites and edit handlers are set only in LoadInfo, so it must run before those
 * buttons are used.
 */
using System;
using System.Threading;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms
{
	public class AssetViewer : InfoViewContainer
	{
        private static string CLASS_NAME = "AssetViewer";
        private static  com.selrorex.common.logging.Logger logger = com.selrorex.common.logging.Logger.getLogger(CLASS_NAME);
        
        /// <summary>
        /// Name of the toolbar group that BecameVisible creates and fills with this viewer's
        /// buttons.
        /// </summary>
        public static readonly string MAIN_GROUP = "AssetViewerGroup";
        /// <summary>
        /// Holds the object last passed to the constructor or to LoadInfo and is what GetInfo
        /// returns.
        /// </summary>
        private object _InfoObj;        
        private com.selrorex.VSAddIn.AssetUserAddIn.Services.FrameworkObj m_framework;
        /// <summary>
        /// m_URN and m_assetId stay unset until LoadInfo runs. m_assetId is kept from the previous
        /// load when the URN lookup finds no display asset.
        /// </summary>
        private string m_URN;
        private string m_assetId;
        /// <summary>
        /// Library the asset came from. It is set in the constructor and set again in LoadInfo.
        /// BecameVisible adds no buttons while it is null.
        /// </summary>
        private com.selrorex.logidex.plugins.core.ILibraryDispatcher m_Library;

        /// <summary>
        /// The buttons are created once per viewer and appended to the shared toolbar each time the
        /// page becomes visible.
        /// </summary>
        private LLToolBarButton m_btDiscuss = new LLToolBarButton();
        private LLToolBarButton m_btSubsribe = new LLToolBarButton();
        private LLToolBarButton m_btAdd2Favorites = new LLToolBarButton();
        private LLToolBarButton m_btEdit = new LLToolBarButton();
        private LLToolBarButton m_btAcquire = new LLToolBarButton();

		/// <summary>
		/// One instance of each page for the viewer's lifetime. LoadInfo refills them rather than
		/// creating new ones.
		/// </summary>
		private com.selrorex.VSAddIn.AssetUserAddIn.Pages.AV_OverviewPage m_AV_OverviewPage = new com.selrorex.VSAddIn.AssetUserAddIn.Pages.AV_OverviewPage();
		private com.selrorex.VSAddIn.AssetUserAddIn.Pages.AV_ArtifactsPage m_AV_ArtifactsPage = new com.selrorex.VSAddIn.AssetUserAddIn.Pages.AV_ArtifactsPage();
		private com.selrorex.VSAddIn.AssetUserAddIn.Pages.AV_ClassifiersPage m_AV_ClassifiersPage = new com.selrorex.VSAddIn.AssetUserAddIn.Pages.AV_ClassifiersPage();
		private com.selrorex.VSAddIn.AssetUserAddIn.Pages.AV_RelatedAssetsPage m_AV_RelatedAssetsPage = new com.selrorex.VSAddIn.AssetUserAddIn.Pages.AV_RelatedAssetsPage();

        public AssetViewer(com.selrorex.logidex.plugins.core.PublishedAssetWrapper asset)
		{
            m_framework = com.selrorex.VSAddIn.AssetUserAddIn.Services.FrameworkObj.getInstance();
            _InfoObj = asset;
            // Assembly.Load throws when the named assembly cannot be found, so construction then
            // fails before any button is set up.
            System.Reflection.Assembly.Load("SatelliteDll");
            m_btDiscuss.ImageIndex      = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers.IconManager.getImageNum("discuss.gif");
            m_btDiscuss.ToolTipText     = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers.Captions.GetString("TOOLTIP_OPEN_FORUM");
            m_btSubsribe.ImageIndex     = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers.IconManager.getImageNum("subscribe.gif");
            m_btAdd2Favorites.ImageIndex    = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers.IconManager.getImageNum("add2fav.gif");
            m_btAdd2Favorites.ToolTipText   = "Add To Favorites";
            m_btEdit.ImageIndex         = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers.IconManager.getImageNum("edit.gif");
            m_btEdit.ToolTipText        = "Edit Asset";
            m_btAcquire.ImageIndex      = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers.IconManager.getImageNum("acquired_asset.gif");
            m_btAcquire.ToolTipText     = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers.Captions.GetString("TOOLTIP_ACQUIRE_ASSET");
            ImageIndex                  = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers.TreeViewIconManager.getImageNum("asset.gif");
            // The cast throws InvalidCastException unless the asset is a
            // DefaultAssetIdentifierWrapper, so only that wrapper type can be shown here.
            m_Library = ((com.selrorex.logidex.plugins.core.DefaultAssetIdentifierWrapper)asset).getLibrary();
        }	

        /// <summary>
        /// Tabs appear in the order they are added, and only the overview page is passed the extra
        /// true flag.
        /// </summary>
        public override void Init()
        {  
            AddPage(m_AV_OverviewPage, true);  
            AddPage(m_AV_ArtifactsPage);
            AddPage(m_AV_ClassifiersPage);
            AddPage(m_AV_RelatedAssetsPage);
        }
        
		/// <summary>
		/// Only the overview page is told of disposal; the other three pages are not.
		/// </summary>
		public override void BecameDisposed()
		{
            m_AV_OverviewPage.BecameDisposed();
		}

        /// <summary>
        /// Switches the subscribe button between its unsubscribe look (already subscribed) and its
        /// subscribe look, using the same test as BecameVisible.
        /// </summary>
        public void UpdateSubscriptionStatus()
        {
            if (((com.selrorex.logidex.plugins.core.DefaultAssetIdentifierWrapper)InfoObject).getPublishedAsset().isSubscribed())
            {
                m_btSubsribe.ToolTipText = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers.Captions.GetString("TOOLTIP_UNSUBSCRIBE");
                m_btSubsribe.ImageIndex = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers.IconManager.getImageNum("unsubscribe.gif");
            }
            else
            {
                m_btSubsribe.ImageIndex = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers.IconManager.getImageNum("subscribe.gif");
                m_btSubsribe.ToolTipText = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers.Captions.GetString("TOOLTIP_SUBSCRIBE");
            }
        }

        /// <summary>
        /// Acquire stays enabled only while the asset is not attached. The artifacts and overview
        /// pages then refresh their own acquisition display.
        /// </summary>
        public void UpdateAquisitionStatus()
        {
            m_btAcquire.Enabled = !Asset.isAssetAttached();
            m_AV_ArtifactsPage.UpdateAquisitionStatus();
            m_AV_OverviewPage.UpdateAquisitionStatus();
        }

		/// <summary>
		/// Returns "" when there is no asset; otherwise it returns m_URN, which has no value until
		/// LoadInfo has run.
		/// </summary>
		public override string ID
		{
			get
			{
                if (Asset != null)
					return m_URN;
			    else
					return "";
			}
		}
		
		public override PageType PageType
		{
			get
			{
				return PageType.ASSET_PAGE;
			}
		}
		
		/// <summary>
		/// Entry and exit are logged only when FINER logging is on, so the isLoggable check avoids
		/// the logging calls otherwise.
		/// </summary>
		public override void BecameVisible()
		{
		    if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {logger.entering(CLASS_NAME, "BecameVisible");}
			if (m_Library != null)
			{
				// adding the tool bar buttons
				m_Bar.GetContainerToolBar().AppendGroup(MAIN_GROUP);
				
                // The page is set read-only whenever a library is present, whatever the user's
                // rights.
                ReadOnly = true;
                // Anonymous users get only the favorites button. Signed-in users also get discuss,
                // subscribe and acquire, and catalogers also get edit.
                if(!m_Library.getProjectUser().isAnonymous())
                {
                    m_Bar.GetContainerToolBar().AppendToGroup(MAIN_GROUP, m_btDiscuss);
                    if (((com.selrorex.logidex.plugins.core.DefaultAssetIdentifierWrapper)InfoObject).getPublishedAsset().isSubscribed())
                    {
                        m_btSubsribe.ToolTipText = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers.Captions.GetString("TOOLTIP_UNSUBSCRIBE");
                        m_btSubsribe.ImageIndex = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers.IconManager.getImageNum("unsubscribe.gif");
                    }
                    else
                    {
                        m_btSubsribe.ImageIndex = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers.IconManager.getImageNum("subscribe.gif");
                        m_btSubsribe.ToolTipText = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers.Captions.GetString("TOOLTIP_SUBSCRIBE");
                    }
                    m_Bar.GetContainerToolBar().AppendToGroup(MAIN_GROUP, m_btSubsribe);
                }
                m_Bar.GetContainerToolBar().AppendToGroup(MAIN_GROUP, m_btAdd2Favorites);
                if(!m_Library.getProjectUser().isAnonymous())
                {
                    m_Bar.GetContainerToolBar().AppendToGroup(MAIN_GROUP, m_btAcquire);
                    m_btAcquire.Enabled = !Asset.isAssetAttached();
                }
            
                // Edit is disabled when the catalog reports status 2 for m_assetId. The same test
                // is repeated in LoadInfo so a reload refreshes it.
                if(m_Library.isAssetCataloger())
                {
                    m_Bar.GetContainerToolBar().AppendToGroup(MAIN_GROUP, m_btEdit);
                    int state = m_Library.getCatalog().getAssetStatus(m_assetId);
                    m_btEdit.Enabled = !(state == 2);
                }

				// must add this for each tab since a tab group only has one toolbar
				m_Bar.GetContainerToolBar().ToolBar.ButtonClick += new LLToolBarButtonClickEventHandler(OnButtonClick);
			}
			base.BecameVisible();
            if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {logger.exiting(CLASS_NAME, "BecameVisible");}
		}
		
		public override void BecameInvisible()
		{
            if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {logger.entering(CLASS_NAME, "BecameInvisible");}
			// A new delegate for the same instance and method compares equal, so this removes the
			// handler added in BecameVisible. If none was added, the removal does nothing.
			m_Bar.GetContainerToolBar().ToolBar.ButtonClick -= new LLToolBarButtonClickEventHandler(OnButtonClick);
            base.BecameInvisible();
            if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {logger.exiting(CLASS_NAME, "BecameInvisible");}
		}
        
        /// <summary>
        /// All viewers share one container toolbar, so this handler compares the clicked button
        /// with this viewer's own instances. A click on any other button falls through with no
        /// effect.
        /// </summary>
        private void OnButtonClick(object sender, LLToolBarButtonClickEventArgs e)
        {
            if (e.Button.Equals(m_btDiscuss))
            {
                // The cast leaves null when no tool window matches the id, which is the case
                // logged below. A window of another type would make the cast throw.
                com.selrorex.VSAddIn.AssetUserAddIn.Views.InfoViewCtrl infoViewCtrl = (com.selrorex.VSAddIn.AssetUserAddIn.Views.InfoViewCtrl)m_framework.FindToolWindow("{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");
                if (infoViewCtrl != null) 
                {                
                    com.selrorex.VSAddIn.AssetUserAddIn.Actions.DiscussAssetAction da = new com.selrorex.VSAddIn.AssetUserAddIn.Actions.DiscussAssetAction();
                    da.Init(infoViewCtrl);
                    da.Run();
                }
                else
                {
                    logger.severe(CLASS_NAME, "OnButtonClick", "FindToolWindow(FrameworkObj.constInfoViewGuid) returned null, discuss asset fail.");
                }
            }
            else if (e.Button.Equals(m_btSubsribe))
            {
                // The viewer is told to select this URN before the subscription state is read and
                // changed.
                m_Library.getViewer().genericSelection(m_URN);
                // Runs the opposite of the current state. The button then flips right after Run
                // returns, based on the state read before the action, with no second check.
                if (((com.selrorex.logidex.plugins.core.DefaultAssetIdentifierWrapper)Asset).getPublishedAsset().isSubscribed())
                {
                    com.selrorex.VSAddIn.AssetUserAddIn.Actions.UnsubscribeAssetAction ua = new com.selrorex.VSAddIn.AssetUserAddIn.Actions.UnsubscribeAssetAction(Asset);
                    ua.Run();
                    m_btSubsribe.ImageIndex = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers.IconManager.getImageNum("subscribe.gif");
                    m_btSubsribe.ToolTipText = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers.Captions.GetString("TOOLTIP_SUBSCRIBE");
                }
                else
                {
                    com.selrorex.VSAddIn.AssetUserAddIn.Actions.SubscribeAssetAction sa = new com.selrorex.VSAddIn.AssetUserAddIn.Actions.SubscribeAssetAction(Asset);
                    sa.Run();
                    m_btSubsribe.ToolTipText = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers.Captions.GetString("TOOLTIP_UNSUBSCRIBE");
                    m_btSubsribe.ImageIndex = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers.IconManager.getImageNum("unsubscribe.gif");
                }
            }
            else if (e.Button.Equals(m_btAdd2Favorites))
            {
                com.selrorex.logidex.plugins.core.ILibraryDispatcher library = m_Library;
                com.selrorex.external.library.DisplayAsset displayAsset = library.getLibraryModel().findDisplayAssetByURN(m_URN);
                if (displayAsset == null)
                {
                    logger.severe(CLASS_NAME, "OnButtonClick", "findDisplayAssetByURN returned null, add to favorites fail.");
                    return;
                }
                com.selrorex.logidex.plugins.core.DisplayAssetWrapper dascre = new com.selrorex.logidex.plugins.core.DisplayAssetWrapper(displayAsset, library);

                com.selrorex.logidex.plugins.core.Favorites favorites = library.getFavorites();
                com.selrorex.VSAddIn.AssetUserAddIn.Dialogs.AddToFavorites dlg = new com.selrorex.VSAddIn.AssetUserAddIn.Dialogs.AddToFavorites(favorites);
                dlg.setAsset(displayAsset);
                // The dialog is owned by the framework's window handle. Any result other than OK
                // adds nothing.
                if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog(com.selrorex.VSAddIn.AssetUserAddIn.Services.FrameworkObj.getInstance().GetHandle()))
                {
                    com.selrorex.VSAddIn.AssetUserAddIn.Views.Node favParent = dlg.GetSelectedFolder();
                    // The favorite stores the display asset's name and version together with this
                    // viewer's URN, asset id and library.
                    com.selrorex.logidex.plugins.core.FavoriteAsset favAsset = new com.selrorex.logidex.plugins.core.FavoriteAsset(displayAsset.getAssetName(), displayAsset.getAssetVersion(), m_URN, m_assetId, library);
                    favorites.addFavAsset(favParent, favAsset);
                }
            }
            else if (e.Button.Equals(m_btEdit))
            {
                // This page is closed before the edit view opens for the same asset id and
                // library, and only then is the info view shown.
                com.selrorex.VSAddIn.AssetUserAddIn.Views.InfoViewCtrl ifctrl = (com.selrorex.VSAddIn.AssetUserAddIn.Views.InfoViewCtrl)m_framework.FindToolWindow("{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");
                if (ifctrl != null) 
                {                
                    ifctrl.PageClose(this);
                    ifctrl.EditAssetInfo(m_assetId, m_Library);
					ifctrl.setVisible(true);
                }
                else
                {
                    logger.severe(CLASS_NAME, "OnButtonClick", "FindToolWindow(FrameworkObj.constInfoViewGuid) returned null, edit asset fail.");
                }
            }
            else if (e.Button.Equals(m_btAcquire))
            {
                com.selrorex.VSAddIn.AssetUserAddIn.Views.InfoViewCtrl infoViewCtrl = (com.selrorex.VSAddIn.AssetUserAddIn.Views.InfoViewCtrl)m_framework.FindToolWindow("{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");
                if (infoViewCtrl != null) 
                {                
                    com.selrorex.VSAddIn.AssetUserAddIn.Actions.AcquireAssetAction aa = new com.selrorex.VSAddIn.AssetUserAddIn.Actions.AcquireAssetAction();
                    aa.Init(infoViewCtrl);
                    aa.Run();
                }
                else
                {
                    logger.severe(CLASS_NAME, "OnButtonClick", "FindToolWindow(FrameworkObj.constInfoViewGuid) returned null, acquire asset fail.");
                }
            }
        }

        /// <summary>
        /// Parameterless delegate used to pass each _LoadX method to Invoke.
        /// </summary>
        private delegate void LoadDataInvoker();

        private void _LoadOverview()
        {
            m_AV_OverviewPage.LoadInfo(Asset);
        }
        /// <summary>
        /// Each LoadX runs on its own worker thread and hands the matching _LoadX to the base
        /// class's Invoke, so the page is filled through Invoke rather than straight from the
        /// worker.
        /// </summary>
        private void LoadOverview()
        {
            Invoke(new LoadDataInvoker(_LoadOverview));
        }

        private void _LoadArtifacts()
        {
            m_AV_ArtifactsPage.LoadInfo(Asset);
        }
        private void LoadArtifacts()
        {
            Invoke(new LoadDataInvoker(_LoadArtifacts));
        }

        private void _LoadClassifiers()
        {
            m_AV_ClassifiersPage.LoadInfo(Asset);
        }
        private void LoadClassifiers()
        {
            Invoke(new LoadDataInvoker(_LoadClassifiers));
        }

        private void _LoadRelatedAssets()
        {
            m_AV_RelatedAssetsPage.LoadInfo(Asset);
        }
        private void LoadRelatedAssets()
        {
            Invoke(new LoadDataInvoker(_LoadRelatedAssets));
        }

        /// <summary>
        /// The URN and library are read before the threads start because the pages, the edit-state
        /// check and the button handlers all depend on them.
        /// </summary>
        public override void LoadInfo(object obj)
        {
			_InfoObj = obj;

            m_URN = ((com.selrorex.logidex.plugins.core.DefaultAssetIdentifierWrapper)Asset).getURN();
            m_Library = ((com.selrorex.logidex.plugins.core.DefaultAssetIdentifierWrapper)Asset).getLibrary();
            // Finding the display asset by URN is the only way m_assetId is set. If it is not
            // found, the old id is kept, which is null on the first load.
            com.selrorex.external.library.DisplayAsset asset = m_Library.getLibraryModel().findDisplayAssetByURN(m_URN);
            if (asset != null)
            {
                m_assetId = asset.getAssetId(); 
            }

            // Four background threads are started in the order overview, classifiers, artifacts,
            // related assets, and none is joined. LoadInfo therefore returns before the pages are
            // filled, and the threads do not keep the process alive on exit.
            Thread[] threads = new Thread[4];
            threads[0] = new Thread(new ThreadStart(LoadOverview));
			threads[0].IsBackground = true;
			threads[1] = new Thread(new ThreadStart(LoadClassifiers));
			threads[1].IsBackground = true;
			threads[2] = new Thread(new ThreadStart(LoadArtifacts));
			threads[2].IsBackground = true;
			threads[3] = new Thread(new ThreadStart(LoadRelatedAssets));
			threads[3].IsBackground = true;
			for (int i=0;i<threads.Length;i++)
			{
				threads[i].Start();
			}

            // The title is updated right away and does not wait for the page loads. Caption
            // depends only on the published asset's name and version.
            TabContainer.updatePageTitle(this);

            if(m_Library.isAssetCataloger())
            {
                int state = m_Library.getCatalog().getAssetStatus(m_assetId);
                m_btEdit.Enabled = !(state == 2);
            }
        }

        public override object GetInfo() 
        {
			return _InfoObj;
		}

		/// <summary>
		/// The viewer is read-only, so there is nothing to save.
		/// </summary>
		public override void Save() 
        {}

		/// <summary>
		/// Joins the published asset's name and version with one space; for example, name "Parser"
		/// and version "2.0" give "Parser 2.0". It is empty when there is no asset.
		/// </summary>
		override public string Caption
		{
			get
			{
                if (Asset != null)
                {
                    return ((com.selrorex.logidex.plugins.core.DefaultAssetIdentifierWrapper)Asset).getPublishedAsset().getName() + " " + ((com.selrorex.logidex.plugins.core.DefaultAssetIdentifierWrapper)Asset).getPublishedAsset().getVersion();
				}
				else
				{
					return "";
				}
			}
		}
        /// <summary>
        /// Casts the base class's InfoObject to the published-asset wrapper that all the calls
        /// above rely on.
        /// </summary>
        private com.selrorex.logidex.plugins.core.PublishedAssetWrapper Asset
        {
            get { return (com.selrorex.logidex.plugins.core.PublishedAssetWrapper)InfoObject; }
        }
	}
}
