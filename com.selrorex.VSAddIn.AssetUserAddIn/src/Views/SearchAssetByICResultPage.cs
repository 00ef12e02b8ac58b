/*
 * Displays the assets of an ad hoc search result in a sortable four-column list and lets the user
 * open, edit or drag a selected asset. LoadInfo is the entry point. It clears the list, adds one
 * row per result item with the item kept in the row's Tag, reapplies the comparer sorted by name,
 * and rebuilds a toolbar whose buttons come from SearchButtonActions. Open and edit read that Tag
 * back through getCurrentlySelectedasset and pass the asset to the info tool window, reaching its
 * library through searchResult. The recent-search menu and the clear action share the singleton
 * SearchManager history with SearchButtonActions.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.logidex.plugins.core.search;
using System.Text;
using com.selrorex.common.logging;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using SearchManager = com.selrorex.VSAddIn.AssetUserAddIn.Core.SearchManager;
using SearchOperation = com.selrorex.VSAddIn.AssetUserAddIn.Core.SearchOperation;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Views
{
	public class SearchAssetByICResultPage : System.Windows.Forms.UserControl, IViewPage
	{
        public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
        private static string CLASS_NAME = "SearchAssetByICResultPage";
        private static Logger logger = Logger.getLogger(CLASS_NAME);
		private System.Windows.Forms.Panel panelTop;
        private LLToolBar toolBarTop;
		private System.Windows.Forms.Panel panelMain;
		private System.Windows.Forms.ListView listAssetSearchRes;
		private System.Windows.Forms.ColumnHeader columnName;
		private System.Windows.Forms.ColumnHeader columnVersion;
		private System.Windows.Forms.ColumnHeader columnDescription;
		private System.Windows.Forms.ColumnHeader columnScore;
        /// <summary>
        /// Installed as the list's sorter. LoadInfo resets it to column 0 ascending, and column
        /// clicks change its column.
        /// </summary>
        private ListViewItemComparer SearchResultComparer;
        
        /// <summary>
        /// Replaced with a new button instance on every LoadInfo.
        /// </summary>
        private LLToolBarButton btRecentSearches = null;

        private System.ComponentModel.Container components = null;

        private IView parentView = null;
        /// <summary>
        /// Holds the result last passed to LoadInfo and is null until the first load. GetInfo
        /// returns it, and open and edit use it to reach the result's library and viewer.
        /// </summary>
        private AdHocTCSSearchResult searchResult = null;
        /// <summary>
        /// Item list of searchResult. Its size is the count shown in getTitle, which reads 0 while
        /// this is null.
        /// </summary>
        java.util.ArrayList ResAssets = null;

        private FrameworkObj framework;

		public SearchAssetByICResultPage(FrameworkObj framework)
		{
            InitializeComponent();
            this.framework = framework;
            this.SearchResultComparer = new ListViewItemComparer();
            listAssetSearchRes.ListViewItemSorter = SearchResultComparer;

            // Registers the result list with the shared context-menu manager, together with a
            // result filter, an availability rule and this page.
            ContextMenuManager.GetInstance().registerControl(listAssetSearchRes, new SearchResultFilter(), new SearchResultAvailabilityRule(), this);
		}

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
            this.panelTop = new System.Windows.Forms.Panel();
            this.toolBarTop = new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBar();
            this.panelMain = new System.Windows.Forms.Panel();
            this.listAssetSearchRes = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnVersion = new System.Windows.Forms.ColumnHeader();
            this.columnDescription = new System.Windows.Forms.ColumnHeader();
            this.columnScore = new System.Windows.Forms.ColumnHeader();
            this.panelTop.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                   this.toolBarTop});
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.DockPadding.Bottom = 1;
            this.panelTop.DockPadding.Left = 1;
            this.panelTop.DockPadding.Right = 1;
            this.panelTop.DockPadding.Top = 1;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(464, 26);
            this.panelTop.TabIndex = 2;
            // 
            // toolBarTop
            // 
            this.toolBarTop.ButtonSize = new System.Drawing.Size(24, 22);
            this.toolBarTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolBarTop.ImageList = null;
            this.toolBarTop.Location = new System.Drawing.Point(1, 1);
            this.toolBarTop.Name = "toolBarTop";
            this.toolBarTop.Size = new System.Drawing.Size(462, 24);
            this.toolBarTop.TabIndex = 3;
            this.toolBarTop.ButtonClick += new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBarButtonClickEventHandler(this.toolBarTop_ButtonClick);
            // 
            // panelMain
            // 
            this.panelMain.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.listAssetSearchRes});
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 26);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(464, 246);
            this.panelMain.TabIndex = 3;
            // 
            // listAssetSearchRes
            // 
            this.listAssetSearchRes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                                 this.columnName,
                                                                                                 this.columnVersion,
                                                                                                 this.columnDescription,
                                                                                                 this.columnScore});
            this.listAssetSearchRes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listAssetSearchRes.FullRowSelect = true;
            this.listAssetSearchRes.GridLines = true;
            this.listAssetSearchRes.Name = "listAssetSearchRes";
            this.listAssetSearchRes.Size = new System.Drawing.Size(464, 246);
            this.listAssetSearchRes.TabIndex = 1;
            this.listAssetSearchRes.View = System.Windows.Forms.View.Details;
            this.listAssetSearchRes.DoubleClick += new System.EventHandler(this.listAssetSearchRes_DoubleClick);
            this.listAssetSearchRes.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listAssetSearchRes_ColumnClick);
            this.listAssetSearchRes.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listAssetSearchRes_ItemDrag);
            // 
            // columnName
            // 
            this.columnName.Text = "Name";
            this.columnName.Width = 150;
            // 
            // columnVersion
            // 
            this.columnVersion.Text = "Version";
            // 
            // columnDescription
            // 
            this.columnDescription.Text = "Description";
            this.columnDescription.Width = 150;
            // 
            // columnScore
            // 
            this.columnScore.Text = "Score";
            // 
            // SearchAssetByICResultPage
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.panelMain,
                                                                          this.panelTop});
            this.Name = "SearchAssetByICResultPage";
            this.Size = new System.Drawing.Size(464, 272);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SearchAssetByICResultPage_MouseDown);
            this.panelTop.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Has an event-handler signature, so it can be attached to any event source. It opens the
        /// selected asset in the info window.
        /// </summary>
        public void listMBSQueryRunRes_OpenAsset(object sender, EventArgs e)
        {
            OpenCurrentlySelectedAsset();
        }

        public void listMBSQueryRunRes_EditAsset(object sender, EventArgs e)
        {
            EditCurrentlySelectedAsset();
        }

        /// <summary>
        /// An asset with a non-blank Id is edited by that Id in the framework's active library.
        /// Otherwise its URN is looked up in the search result library's model, the matching
        /// display asset is edited there, and the URN is selected in that library's viewer. If the
        /// lookup finds nothing, nothing happens.
        /// </summary>
        private void EditCurrentlySelectedAsset()
        {
            ModelBasedQueryResultAsset modelBasedQueryResultAsset = getCurrentlySelectedasset();
            if (modelBasedQueryResultAsset != null)
            {
                if (modelBasedQueryResultAsset.getId() != null && modelBasedQueryResultAsset.getId().Trim().Length > 0)
                {
                    InfoViewCtrl infoViewCtrl = (InfoViewCtrl)framework.OpenOrCreateToolWindow("{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");
                    infoViewCtrl.EditAssetInfo(modelBasedQueryResultAsset.getId(), framework.getActiveLibrary());
                    infoViewCtrl.setVisible(true);
                }
                else
                {
                    DisplayAsset displayAsset = searchResult.getLibrary().getLibraryModel().findDisplayAssetByURN(modelBasedQueryResultAsset.getURN());
                    if (displayAsset != null)
                    {
                        InfoViewCtrl infoViewCtrl = (InfoViewCtrl)framework.OpenOrCreateToolWindow("{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");
                        infoViewCtrl.EditAssetInfo(displayAsset.getAssetId(), searchResult.getLibrary());
                        infoViewCtrl.setVisible(true);

                        // Only the URN branch selects the asset in the library viewer.
                        searchResult.getLibrary().getViewer().genericSelection(modelBasedQueryResultAsset.getURN());
                    }
                }
           }
        }

        /// <summary>
        /// Returns the asset in the Tag of the first selected row, or null when no row is selected.
        /// With several rows selected, only the first counts. LoadInfo sets every Tag, so the cast
        /// holds for rows it created.
        /// </summary>
        private ModelBasedQueryResultAsset getCurrentlySelectedasset()
        {
            ModelBasedQueryResultAsset asset = null;
            if (listAssetSearchRes.SelectedItems.Count > 0)
            {
                ListViewItem item = listAssetSearchRes.SelectedItems[0];
                asset = (ModelBasedQueryResultAsset)item.Tag;
            }
            return asset;
        }

        /// <summary>
        /// Loads by URN when the URN is non-blank, otherwise by Id, in both cases from the search
        /// result's library. The tool window is fetched before the selection check, so
        /// OpenOrCreateToolWindow runs even with no row selected.
        /// </summary>
        private void OpenCurrentlySelectedAsset()
        {
            ModelBasedQueryResultAsset curAsset = getCurrentlySelectedasset();

            InfoViewCtrl infoViewCtrl = (InfoViewCtrl)framework.OpenOrCreateToolWindow("{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");
            if (curAsset != null && infoViewCtrl != null)
            {
                if (curAsset.getURN() != null && curAsset.getURN().Trim().Length > 0)
                {
                    infoViewCtrl.LoadAssetInfo(curAsset.getURN(), searchResult.getLibrary());
                }
                else if (curAsset.getId() != null && curAsset.getId().Trim().Length > 0)
                {
                    infoViewCtrl.LoadAssetInfoById(curAsset.getId(), searchResult.getLibrary());
                }

                // Also reached when both URN and Id are blank, so the window is made visible
                // without anything being loaded.
                infoViewCtrl.setVisible(true);

                if (curAsset.getURN() != null && curAsset.getURN().Trim().Length > 0)
                {
                    searchResult.getLibrary().getViewer().genericSelection(curAsset.getURN());
                }
            }
        }

        /// <summary>
        /// Builds the caption. It passes the result count and the singular and plural asset labels
        /// to SearchResultLabelProvider, then substitutes that text into the SEARCH_VIEW.SUBCAPTION
        /// format string. Example: after loading 3 items assetsNumber is 3, and before any load it
        /// is 0.
        /// </summary>
        public string getTitle()
        {
            int assetsNumber = 0;

            if (ResAssets != null)
            {
                assetsNumber = ResAssets.size();
            }

            String searchString = SearchResultLabelProvider.getTitle(LibraryMessages.GetString("ASSET"), LibraryMessages.GetString("ASSETS"), assetsNumber);
            String searchStringLabel = ViewMessages.GetString("SEARCH_VIEW.SUBCAPTION");
            return String.Format(searchStringLabel, new object[] { searchString });
        }

        public string getName()
        {
            return getTitle();
        }

        /// <summary>
        /// Left empty because the page builds its own toolbar in LoadInfo; the passed toolbar is
        /// not changed.
        /// </summary>
        public void FillToolbar(com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBar toolBarTop)
        {
        }

        public void SaveInfo()
		{
		}

        public object GetInfo()
        {
            return searchResult;
        }

        /// <summary>
        /// InfoObject must be an AdHocTCSSearchResult. Any other type fails the cast, and null
        /// fails at getResultItems; there is no catch here.
        /// </summary>
        public void LoadInfo(object InfoObject)
		{
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(CLASS_NAME, "LoadInfo");
            }

            // Clears the old rows and resets the search tool window caption before the new rows
            // are added.
            cleanSearchResult();
            // Detaches the comparer while rows are added. The same instance is reset and
            // reattached below, so the finished list is ordered by name ascending.
            listAssetSearchRes.ListViewItemSorter = null;

            searchResult = (AdHocTCSSearchResult)InfoObject;

            // A null item list leaves the list empty and is only logged.
            ResAssets = searchResult.getResultItems();
            if (ResAssets != null)
            {
                java.util.Iterator it = ResAssets.iterator();
                while (it.hasNext())
                {
                    // Each item must be a ModelBasedQueryResultAsset. Name, version, description
                    // and score fill the four columns in header order, and the asset itself goes
                    // into Tag for later lookup.
                    ModelBasedQueryResultAsset asset = (ModelBasedQueryResultAsset)it.next();
                    ListViewItem item = listAssetSearchRes.Items.Add(
                        asset.getName());
                    item.SubItems.Add(asset.getVersion());
                    item.SubItems.Add(asset.getDescription());
                    item.SubItems.Add(asset.getScore().ToString());
                    item.Tag = asset;
                }
            }
            else
            {
                if (logger.isLoggable(Level.FINER))
                {
                    logger.finer("ResAssets = null");
                }
            }
            
            // Every load starts sorted by Name ascending, whatever column clicks changed earlier.
            this.SearchResultComparer.ToInitialState();
            this.SearchResultComparer.SetColumn(0);
            this.SearchResultComparer.SetColumnSortOrder(0, System.Windows.Forms.SortOrder.Ascending);
            this.listAssetSearchRes.ListViewItemSorter = SearchResultComparer;

            toolBarTop.ImageList = IconManager.GetMainImageList();
            // Buttons are cleared and re-added on each load. Repeated loads therefore keep exactly
            // three buttons, clear, search and recent, whose Tags 0, 1 and 2 drive
            // toolBarTop_ButtonClick.
            toolBarTop.Buttons.Clear();

            toolBarTop.Buttons.Add(SearchButtonActions.getButtonClear());
            toolBarTop.Buttons.Add(SearchButtonActions.getButtonSearch());
            this.btRecentSearches = SearchButtonActions.getButtonRecentSearch();
            toolBarTop.Buttons.Add(btRecentSearches);
            updateRecentMenuButton(btRecentSearches);

            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(CLASS_NAME, "LoadInfo");
            }
        }

        /// <summary>
        /// Adds one item per history operation in history order, then a separator and a clear
        /// entry. A menu item's Index therefore equals its operation's position, which
        /// DropDownHistory_Click relies on. With two operations, the items are at 0 and 1, the
        /// separator at 2 and the clear entry at 3.
        /// </summary>
        private void updateRecentMenuButton(LLToolBarButton butResentSearch)
        {
            ContextMenu menu = new ContextMenu();

            SearchManager sm = SearchManager.getInstance();

            ArrayList history = sm.getOperations();
            int itemCount = history.Count;
			
            if ( itemCount > 0)
            {
                for (int i = 0; i < itemCount; i++)
                {
                    SearchOperation so = (SearchOperation)history[i];
                    butResentSearch.DropDownMenu.MenuItems.Add(so.getDescription(), new System.EventHandler(this.DropDownHistory_Click));
                }

                butResentSearch.DropDownMenu.MenuItems.Add("-");
                butResentSearch.DropDownMenu.MenuItems.Add("Clear Recent Searches", new System.EventHandler(this.CleanRecentSearches_Click));
                // The button is enabled only here. With an empty history, its Enabled state stays
                // as the factory left it.
                butResentSearch.Enabled = true;
            }
            else
            {
                butResentSearch.DropDownMenu.MenuItems.Add("-");
                butResentSearch.DropDownMenu.MenuItems.Add("Clear Recent Searches", new System.EventHandler(this.CleanRecentSearches_Click));
            }

        }

        /// <summary>
        /// Reruns the operation at the clicked item's Index. If the history changed after the menu
        /// was built, the index can point at another operation or fall outside the list; any
        /// exception is caught and logged.
        /// </summary>
        private void DropDownHistory_Click(object sender, System.EventArgs e)
        {
            try{
                SearchManager sm = SearchManager.getInstance();
                ArrayList operations = sm.getOperations();

                MenuItem parent = (MenuItem)sender;
                sm.ExecuteOperation((SearchOperation)operations[parent.Index]);
            }
            catch(Exception se)
            {
                logger.severe(CLASS_NAME, "DropDownHistory_Click() Catch()", se.ToString());
            }
        }

        /// <summary>
        /// Clears the shared history and the result rows, then rebuilds the sender's parent menu
        /// with only a separator and the clear entry. The parent must be a ContextMenu, otherwise
        /// the cast fails and the exception is logged.
        /// </summary>
        private void CleanRecentSearches_Click(object sender, System.EventArgs e)
        {
            try{
                clearHistory();
                this.cleanSearchResult();

                MenuItem item = (MenuItem)sender;
                ContextMenu parent = (ContextMenu)item.Parent;                
            
                parent.MenuItems.Clear();
                parent.MenuItems.Add("-");
                parent.MenuItems.Add("Clear Recent Searches", new System.EventHandler(this.CleanRecentSearches_Click));
            }
            catch(Exception se)
            {
                logger.severe(CLASS_NAME, "CleanRecentSearches_Click() Catch()", se.ToString());
            }
        }

        /// <summary>
        /// Empties the singleton SearchManager history, which SearchButtonActions also reads.
        /// </summary>
        public static void clearHistory()
        {
            SearchManager sm = SearchManager.getInstance();
            sm.clear();
        }

       
        public void setView(IView View)
        {
            this.parentView = View;
        }
		
        public IView getView()
        {
            return this.parentView;
        }

		public int getImageIndex()
		{
            return TreeViewIconManager.getImageNum("asset.gif");
		}

		public int getPageType()
		{
			return 14;
		}

        public string getID()
		{
            return "";
		}

        public bool IsDirty()
		{
            return false;
		}

        public bool IsReadOnly()
		{
			return true;
		}

        public void setActiveTab(int TabIndex)
        {
        }

        /// <summary>
        /// Empties the list and fetches the search result tool window to reset its caption.
        /// searchResult and ResAssets are left unchanged, so getTitle still counts the last loaded
        /// result.
        /// </summary>
        private void cleanSearchResult()
        {
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(CLASS_NAME, "cleanSearchResult()");
            }

            this.listAssetSearchRes.Items.Clear();

            SearchResultCtrl toolWindow = (SearchResultCtrl)framework.OpenOrCreateToolWindow("{D7370093-1670-4032-B49E-462CE4A38C75}");
            toolWindow.setCaption(ViewMessages.GetString("SEARCH_VIEW.CAPTION"));

            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(CLASS_NAME, "cleanSearchResult()");
            }


        }

		/// <summary>
		/// Dispatches on the button's int Tag: 0 clears the rows, 1 opens the search dialog, and 2
		/// reruns the SearchManager's current operation if there is one. Non-int Tags and other
		/// numbers do nothing. A null Tag throws at GetType and is logged by the catch.
		/// </summary>
		private void toolBarTop_ButtonClick(object sender, com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBarButtonClickEventArgs e)
		{
            try
            {
				if(e.Button.Tag.GetType().Equals(typeof(int)))
				{
					int cmd = (int)(int) e.Button.Tag;

					switch(cmd)
					{
						case 0://clear
							this.cleanSearchResult();
							break;

						case 1://query
							SearchButtonActions.showSearchDialog(framework);
							break;

						case 2://recent query
					
							SearchOperation so = SearchManager.getInstance().getCurrentOperation();
							if( so != null)
							{
								SearchManager.getInstance().ExecuteOperation(so);
							}
							
							break;
					}
				}

            }
            catch (Exception ex)
            {
                logger.severe(ex.ToString());
            }
		}

        private void listAssetSearchRes_DoubleClick(object sender, EventArgs e)
		{
            try
            {
                OpenCurrentlySelectedAsset();
            }
            catch (Exception ex)
            {
                logger.severe(CLASS_NAME, "listAssetSearchRes_DoubleClick() Catch()", ex.ToString());
            }
		}



        private bool IsAssetCataloger()
        {
            bool isAssetCataloger = false;

            ILibraryDispatcher dispatcher = framework.getActiveLibrary();
            if (dispatcher != null)
            {
                isAssetCataloger = dispatcher.isAssetCataloger();
            }

            return isAssetCataloger;
        }

        /// <summary>
        /// Defaults to true when no library is active, the opposite of IsAssetCataloger's default.
        /// </summary>
        private bool IsAnonymous()
        {
            bool isAnonymous = true;

            ILibraryDispatcher dispatcher = framework.getActiveLibrary();
            if (dispatcher != null)
            {
                isAnonymous = dispatcher.isAnonymous();
            }

            return isAnonymous;
        }

        /// <summary>
        /// A right-button press starts a drag of the selected asset, for asset catalogers only.
        /// DoDragDrop blocks until the drop finishes, so the following log entry is written after
        /// the drag ends.
        /// </summary>
        private void SearchAssetByICResultPage_MouseDown(object sender, MouseEventArgs e)
        {
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(CLASS_NAME, "SearchAssetByICResultPage_MouseDown");
            }

            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    if (IsAssetCataloger())
                    {
                        if (logger.isLoggable(Level.FINEST))
                        {
                            logger.finest(CLASS_NAME, "SearchAssetByICResultPage_MouseDown", "isAssetCataloger=true");
                        }

                        ModelBasedQueryResultAsset draggedObject = getCurrentlySelectedasset();

                        if (draggedObject != null)
                        {
                            if (logger.isLoggable(Level.FINEST))
                            {
                                logger.finest(CLASS_NAME, "SearchAssetByICResultPage_MouseDown", "draggedObject=" + draggedObject.ToString());
                            }

                            this.DoDragDrop(draggedObject, DragDropEffects.All);

                            if (logger.isLoggable(Level.FINEST))
                            {
                                logger.finest(CLASS_NAME, "SearchAssetByICResultPage_MouseDown", "dragging AssetQueryResultAsset");
                            }
                        }
                        else
                        {
                            if (logger.isLoggable(Level.FINEST))
                            {
                                logger.finest(CLASS_NAME, "SearchAssetByICResultPage_MouseDown", "clickedPage=null");
                            }
                        }
                    }
                    else
                    {
                        if (logger.isLoggable(Level.FINEST))
                        {
                            logger.finest(CLASS_NAME, "SearchAssetByICResultPage_MouseDown", "Drag not supported for non-AssetCataloger");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.severe(CLASS_NAME, "SearchAssetByICResultPage_MouseDown", ex.ToString());
            }

            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(CLASS_NAME, "SearchAssetByICResultPage_MouseDown");
            }

        }

        /// <summary>
        /// Same drag start, triggered by the list's own drag gesture. Unlike MouseDown there is no
        /// catch, so exceptions reach the caller.
        /// </summary>
        private void listAssetSearchRes_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (IsAssetCataloger())
            {
                if (logger.isLoggable(Level.FINEST))
                {
                    logger.finest(CLASS_NAME, "listAssetSearchRes_ItemDrag", "isAssetCataloger=true");
                }

                ModelBasedQueryResultAsset draggedObject = getCurrentlySelectedasset();

                if (draggedObject != null)
                {
                    if (logger.isLoggable(Level.FINEST))
                    {
                        logger.finest(CLASS_NAME, "listAssetSearchRes_ItemDrag", "draggedObject=" + draggedObject.ToString());
                    }

                    this.DoDragDrop(draggedObject, DragDropEffects.All);

                    if (logger.isLoggable(Level.FINEST))
                    {
                        logger.finest(CLASS_NAME, "listAssetSearchRes_ItemDrag", "dragging AssetQueryResultAsset");
                    }
                }
            }
        }

        /// <summary>
        /// Points the comparer at the clicked column and re-sorts. How repeated clicks on one
        /// column change the order is decided by ListViewItemComparer.
        /// </summary>
        private void listAssetSearchRes_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                this.SearchResultComparer.SetColumn(e.Column);
                this.listAssetSearchRes.Sort();
            }
            catch (Exception ex)
            {
                logger.severe(CLASS_NAME, "listAssetSearchRes_ColumnClick() Catch()", ex.ToString());
            }
        }
    }
}
