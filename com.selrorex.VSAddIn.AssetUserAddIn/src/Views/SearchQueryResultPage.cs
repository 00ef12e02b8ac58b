/*
 * Shows the assets returned by one search query in a checkable, sortable list, with a toolbar for
 * clearing the list, opening the search dialog and rerunning recent searches. LoadInfo receives a
 * QuerySearchResult, keeps its query identifier and result list, adds one row per asset with the
 * asset object stored in the row's Tag, then sorts by name and rebuilds the toolbar. Opening,
 * editing and dragging all read the first selected row's Tag, and opening and editing route the
 * asset to the InfoViewCtrl tool window. Checking a row adds or removes that asset on the query's
 * attached-assets tab in the info view. A double-click is detected in MouseDown, and the checkbox
 * toggle it causes is undone in DoubleClick. Most handlers cast m_tacId to
 * DefaultAssetQueryIdentifierWrapper, so LoadInfo must run before them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.logidex.plugins.core;
using com.selrorex.external.library;
using com.selrorex.common.logging;
using java.util;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Views
{
	/// <summary>
	/// Summary description for SearchQueryResultPage.
	/// </summary>
	public class SearchQueryResultPage : System.Windows.Forms.UserControl, IViewPage
	{
        /// <summary>
        /// Passed as the source argument to every logger call in the class, so log entries from
        /// this page share one name.
        /// </summary>
        private static string CLASS_NAME = "SearchQueryResultPage";
        private static Logger logger = Logger.getLogger(CLASS_NAME);
        public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

        private System.Windows.Forms.Panel panelTop;
        private LLToolBar toolBarTop;
        private System.Windows.Forms.ListView listQueryRunRes;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private LLToolBarButton btRecentSearches = null;

        /// <summary>
        /// Sorter for the result list. LoadInfo detaches it while rows are added and reattaches it
        /// afterwards, and a column click only changes its column before re-sorting.
        /// </summary>
        private ListViewItemComparer SearchResultComparer;
        

        private IView m_parentView;
        /// <summary>
        /// Query whose results are shown. It is assigned only in LoadInfo and stays null until
        /// then, so getTitle and the selection handlers need LoadInfo to have run first.
        /// </summary>
        private AssetQueryIdentifierWrapper m_tacId;
        FrameworkObj m_framework;

        /// <summary>
        /// Designer container. Dispose releases it only when disposing is true.
        /// </summary>
        private System.ComponentModel.Container components = null;

        //store the result assets for query
        private ArrayList m_resAssets = null;

        //deal with double click
        private bool b_isNeedDisableDefaultCheck = false;
        /// <summary>
        /// Row under the cursor at the second click of a double-click. It is null if that click
        /// landed on empty space, and DoubleClick then toggles nothing.
        /// </summary>
        private ListViewItem m_itemChecked = null;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="framework"></param>
        public SearchQueryResultPage( FrameworkObj framework )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Kept for opening or finding tool windows and for reading the active library in later
            // handlers.
            this.m_framework = framework;

            //init list view sorting rule
            this.SearchResultComparer = new ListViewItemComparer();
            // With a sorter assigned, the ListView keeps its rows ordered through the comparer as
            // items are added.
            this.listQueryRunRes.ListViewItemSorter = SearchResultComparer;

            //register context menu for result list
            ContextMenuManager.GetInstance().registerControl(this.listQueryRunRes, 
                new SearchResultFilter(), 
                new SearchResultAvailabilityRule(),
                this);
		}


        #region Dispose(bool disposing)

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose. On the finalizer path
			// (disposing false), only the base class cleans up.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTop = new System.Windows.Forms.Panel();
            this.toolBarTop = new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBar();
            this.listQueryRunRes = new System.Windows.Forms.ListView();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.toolBarTop);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.DockPadding.Bottom = 1;
            this.panelTop.DockPadding.Left = 1;
            this.panelTop.DockPadding.Right = 1;
            this.panelTop.DockPadding.Top = 1;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(536, 26);
            this.panelTop.TabIndex = 4;
            // 
            // toolBarTop
            // 
            this.toolBarTop.ButtonSize = new System.Drawing.Size(24, 22);
            this.toolBarTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolBarTop.ImageList = null;
            this.toolBarTop.Location = new System.Drawing.Point(1, 1);
            this.toolBarTop.Name = "toolBarTop";
            this.toolBarTop.Size = new System.Drawing.Size(534, 24);
            this.toolBarTop.TabIndex = 3;
            this.toolBarTop.ButtonClick += new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBarButtonClickEventHandler(this.toolBarTop_ButtonClick);
            // 
            // listQueryRunRes
            // 
            this.listQueryRunRes.CheckBoxes = true;
            this.listQueryRunRes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							   this.columnHeader12,
																							   this.columnHeader11,
																							   this.columnHeader8,
																							   this.columnHeader9,
																							   this.columnHeader10});
            this.listQueryRunRes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listQueryRunRes.FullRowSelect = true;
            this.listQueryRunRes.GridLines = true;
            this.listQueryRunRes.Location = new System.Drawing.Point(0, 26);
            this.listQueryRunRes.MultiSelect = false;
            this.listQueryRunRes.Name = "listQueryRunRes";
            this.listQueryRunRes.Size = new System.Drawing.Size(536, 182);
            this.listQueryRunRes.TabIndex = 5;
            this.listQueryRunRes.View = System.Windows.Forms.View.Details;
            this.listQueryRunRes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listQueryRunRes_MouseDown);
            this.listQueryRunRes.DoubleClick += new System.EventHandler(this.listQueryRunRes_DoubleClick);
            this.listQueryRunRes.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listQueryRunRes_ColumnClick);
            this.listQueryRunRes.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listQueryRunRes_ItemDrag);
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "";
            this.columnHeader12.Width = 20;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "!";
            this.columnHeader11.Width = 20;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Name";
            this.columnHeader8.Width = 150;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Version";
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Description";
            this.columnHeader10.Width = 200;
            // 
            // SearchQueryResultPage
            // 
            this.Controls.Add(this.listQueryRunRes);
            this.Controls.Add(this.panelTop);
            this.Name = "SearchQueryResultPage";
            this.Size = new System.Drawing.Size(536, 208);
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#endregion

        #region  list and button click events

        /// <summary>
        /// open currently selected asset
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void listResult_OpenAsset(object sender, EventArgs e)
        {
            this.OpenCurrentlySelectedAsset();

        }

        public void listResult_EditAsset(object sender, EventArgs e)
        {
            this.EditCurrentlySelectedAsset();
        }

        /// <summary>
        /// to open the asset editor
        /// </summary>
        private void EditCurrentlySelectedAsset()
        {
            AssetQueryResultAsset asset = this.getCurrentlySelectedasset();
            if (asset != null)
            {
                InfoViewCtrl infoView;
                // A non-empty id edits the asset by id in the framework's active library.
                // Otherwise the asset is found by URN in the query's own library model.
                if (asset.getId() != null && asset.getId().Trim().Length > 0) //==>Remote Actions
                {
                    infoView = (InfoViewCtrl)m_framework.OpenOrCreateToolWindow(InfoViewCtrl.ID);
                    infoView.EditAssetInfo(asset.getId(), m_framework.getActiveLibrary());
                    infoView.setVisible(true);
                }
                else //==>Local Action
                {
                    // If the library model has no display asset with this URN, nothing is opened
                    // or selected.
                    DisplayAsset local = ((DefaultAssetQueryIdentifierWrapper)this.m_tacId).getLibrary().getLibraryModel().findDisplayAssetByURN(asset.getURN());
                    if (local != null)
                    {
                        infoView = (InfoViewCtrl)m_framework.OpenOrCreateToolWindow(InfoViewCtrl.ID);
                        infoView.EditAssetInfo(local.getAssetId(), ((DefaultAssetQueryIdentifierWrapper)this.m_tacId).getLibrary());
                        infoView.setVisible(true);
                        ((DefaultAssetQueryIdentifierWrapper)m_tacId).getLibrary().getViewer().genericSelection( asset.getURN() );
                    }
                }
            }
        }

        #endregion

        #region implement IViewPage member functions

        public string getTitle()
        {
            // Stays zero when no result list is loaded, so the title is still built as a zero
            // count.
            int listCount = 0;
            if(m_resAssets != null)
                listCount = m_resAssets.size();
            // Gets the asset wording for the current count, passing both the singular and plural
            // message strings.
            string assetString = SearchResultLabelProvider.getTitle(LibraryMessages.GetString("ASSET"),
                LibraryMessages.GetString("ASSETS"),
                listCount);
            string queryString = ViewMessages.GetString("SEARCH_VIEW.SUBCAPTION2");
            // The format string is filled with two arguments in order: the query name and the
            // asset-count text.
            return string.Format(queryString, new object[]{m_tacId.getName(), assetString});	
        }
 
        public string getName()
        {
            // The page name mirrors the title, so it also carries the current asset count.
            return this.getTitle();
        }

        public void SaveInfo()
        {
           
        }

        public object GetInfo()
        {
            return null;
        }

        /// <summary>
        /// Replaces the page content with a new QuerySearchResult. It clears the old rows, fills
        /// new ones, restores the default sort and rebuilds the toolbar buttons. The order matters:
        /// the sorter and the check handler are both detached before the fill and reattached after
        /// it.
        /// </summary>
        public void LoadInfo(object InfoObject)
        {
            //clean the previously searched data
            cleanSearchResult();
            //to disable sorting while inserting
            this.listQueryRunRes.ListViewItemSorter = null;
            // Detached while rows are filled, so that no ItemCheck raised during population
            // triggers the info-view synchronisation or its Open Query prompt. It is reattached as
            // the last step.
            this.listQueryRunRes.ItemCheck -= new ItemCheckEventHandler(listQueryRunRes_ItemCheck);
            // InfoObject must be a QuerySearchResult, otherwise the cast throws
            // InvalidCastException.
            QuerySearchResult queryResult = (QuerySearchResult)InfoObject;
            this.m_tacId = (AssetQueryIdentifierWrapper)queryResult.getAssetQueryIdentifierWrapper();
            m_resAssets = queryResult.getResultItems();
            //popolate the search result
            if (m_resAssets != null)
            {
                // The result list is a java.util list, so rows are added in the iterator's order
                // before sorting.
                Iterator iter = m_resAssets.iterator();
                while (iter.hasNext())
                {
                    AssetQueryResultAsset resultAsset = (AssetQueryResultAsset)iter.next();
                    // The first column has empty text and shows only the checkbox. The sub-items
                    // follow the column order: mark, Name, Version, Description.
                    ListViewItem item = new ListViewItem("");
                    int resultAndSelResult = resultAsset.getResultAndSelectedMembership();
                    // A membership of 0 gives a checked row with "!" in the mark column. A value
                    // of 2 gives a checked row with a blank mark, and any other value, for example
                    // 1, gives an unchecked, blank row.
                    if (resultAndSelResult == 0 || resultAndSelResult == 2)
                    {
                        item.Checked = true;
                    }
                    else
                    {
                        item.Checked = false;
                    }
                    if (resultAndSelResult == 0)
                    {
                        item.SubItems.Add("!");
                    }
                    else
                    {
                        item.SubItems.Add("");
                    }
                    item.SubItems.Add(resultAsset.getName());
                    item.SubItems.Add(resultAsset.getVersion());
                    item.SubItems.Add(resultAsset.getDescription());
                    // The asset object rides on the row, so selection, check and drag handlers can
                    // recover it without a separate lookup.
                    item.Tag = resultAsset;
                    this.listQueryRunRes.Items.Add(item);
                }
            }
            //reset to the default and sort            
            this.SearchResultComparer.ToInitialState();
            // Column index 2 is Name, because index 0 is the checkbox column and index 1 is the
            // "!" column. The comparer is reset and set to sort on Name ascending.
            this.SearchResultComparer.SetColumn(2);
            this.SearchResultComparer.SetColumnSortOrder(2, SortOrder.Ascending);
            // Reassigning the sorter makes the ListView sort the newly added rows with the reset
            // comparer.
            this.listQueryRunRes.ListViewItemSorter = SearchResultComparer;


            toolBarTop.ImageList =
                IconManager.GetMainImageList();
            // Clearing first keeps repeated LoadInfo calls from stacking duplicate buttons. The
            // clear, search and recent-search buttons then go in at positions 0, 1 and 2.
            toolBarTop.Buttons.Clear();
            toolBarTop.Buttons.Insert(0,SearchButtonActions.getButtonClear());
            toolBarTop.Buttons.Insert(1, SearchButtonActions.getButtonSearch());

            btRecentSearches = SearchButtonActions.getButtonRecentSearch();
            toolBarTop.Buttons.Insert(2, btRecentSearches);
            updateRecentMenuButton(btRecentSearches);

            this.listQueryRunRes.ItemCheck += new ItemCheckEventHandler(listQueryRunRes_ItemCheck);
        }

        /// <summary>
        /// Adds one drop-down menu item per stored search operation, in list order, followed by a
        /// separator and a Clear Recent Searches item. Because the operation items come first, a
        /// menu item's index equals that operation's position in the list, which
        /// DropDownHistory_Click relies on. Enabled is set only when at least one operation exists.
        /// With none, the button keeps the state getButtonRecentSearch gave it.
        /// </summary>
        private void updateRecentMenuButton(LLToolBarButton butResentSearch)
        {
            SearchManager sMgr = SearchManager.getInstance();
            System.Collections.ArrayList hsOpera = sMgr.getOperations();
            int iOperaCount = hsOpera.Count;

            if (iOperaCount > 0)
            {
                for (int i = 0; i < iOperaCount; i++)
                {
                    SearchOperation sOpera = (SearchOperation)hsOpera[i];
                    butResentSearch.DropDownMenu.MenuItems.Add(sOpera.getDescription(), new EventHandler(this.DropDownHistory_Click));

                }

                // Add explicit seperator menu item.
                butResentSearch.DropDownMenu.MenuItems.Add("-");

                // Add the Clear History menu item to the Recent Search DDM.
                butResentSearch.DropDownMenu.MenuItems.Add("Clear Recent Searches", new EventHandler(this.CleanRecentSearches_Click));

                butResentSearch.Enabled = true;
            }
            else
            {
                butResentSearch.DropDownMenu.MenuItems.Add("-");
                butResentSearch.DropDownMenu.MenuItems.Add("Clear Recent Searches", new EventHandler(this.CleanRecentSearches_Click));
            }
        }

        // Recent history button dropdown item click event handler.
        private void DropDownHistory_Click(Object sender, EventArgs e)
        {
            try
            {
                SearchManager sMgr = SearchManager.getInstance();
                System.Collections.ArrayList hsOpera = sMgr.getOperations();
                MenuItem item = (MenuItem)sender;
                // Maps the clicked item's position in its menu back to the operation list. For
                // example, the first menu item runs operations[0]. An out-of-range index throws
                // and is logged by the catch below.
                sMgr.ExecuteOperation((SearchOperation)hsOpera[item.Index]);                                
            }
            catch (Exception exc)
            {
                logger.severe(CLASS_NAME, "DropDownHistory_Click() Catch()", exc.ToString());
            }
        }

        /// <summary>
        /// Clean up search history
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event args</param>
        private void CleanRecentSearches_Click(Object sender, EventArgs e)
        {
            try
            {
                // Empties the stored search history, then the displayed results and the caption.
                clearHistory();
                this.cleanSearchResult();

                // Append menu items to the Menu drop down.
                MenuItem item = (MenuItem)sender;
                // Rebuilds the drop-down that owns the clicked item with only a separator and the
                // clear item, matching what updateRecentMenuButton builds when there is no
                // history.
                ContextMenu cm = (ContextMenu)item.Parent;
                cm.MenuItems.Clear();
                cm.MenuItems.Add("-");
                cm.MenuItems.Add("Clear Recent Searches", new EventHandler(this.CleanRecentSearches_Click));
            }
            catch (Exception exc)
            {
                logger.severe(CLASS_NAME, "CleanRecentSearches_Click() Catch()", exc.ToString());
            }         
        }
        
        /// <summary>
        /// Static, so the history can be cleared without a page instance. It affects the shared
        /// SearchManager, not only this page.
        /// </summary>
        public static void clearHistory()
        {
            SearchManager.getInstance().clear();
        }

        public void setView(IView View)
        {
            this.m_parentView = View;
        }

        public IView getView()
        {
            return this.m_parentView;
        }

        public int getImageIndex()
        {
            return TreeViewIconManager.getImageNum("asset.gif");
        }

        public int getPageType()
        {
            return 11;
        }

        public string getID()
        {
            return "";
        }

        public bool IsDirty()
        {
            // The page only displays results, so it never reports unsaved changes and is always
            // read-only.
            return false;
        }

        public bool IsReadOnly()
        {
            return true;
        }

        public void setActiveTab( int TabIndex)
        {

        }

        public void FillToolbar(LLToolBar toolBarTop)
        {            
           
        }

        #endregion

        #region private ui handlers

        /// <summary>
        /// get selection asset
        /// </summary>
        /// <returns></returns>
        private AssetQueryResultAsset getCurrentlySelectedasset()
        {
            AssetQueryResultAsset asset = null;
            // MultiSelect is off, so at most one row is selected. The method returns null when no
            // row is selected.
            if( this.listQueryRunRes.SelectedItems.Count > 0 )
            {
                ListViewItem item = this.listQueryRunRes.SelectedItems[0];
                asset = (AssetQueryResultAsset)item.Tag;
            }
            return  asset;
        }

        /// <summary>
        /// open asset in browser
        /// </summary>
        private void OpenCurrentlySelectedAsset()
        {
            AssetQueryResultAsset asset = this.getCurrentlySelectedasset();
            if (asset != null)
            {
                InfoViewCtrl InfoView = (InfoViewCtrl)m_framework.OpenOrCreateToolWindow(InfoViewCtrl.ID);
               
                // The URN is preferred over the id. If neither is a non-empty string, the info
                // view is still shown but nothing is loaded into it.
                if (asset.getURN() != null && asset.getURN().Trim().Length > 0)
                {
                    InfoView.LoadAssetInfo(asset.getURN(), ((DefaultAssetQueryIdentifierWrapper)m_tacId).getLibrary());
                }
                else if (asset.getId() != null && asset.getId().Trim().Length > 0)
                {
                    InfoView.LoadAssetInfoById(asset.getId(), ((DefaultAssetQueryIdentifierWrapper)m_tacId).getLibrary());
                }
                InfoView.setVisible(true);          

                // The library viewer can only select the asset by URN, so an asset found by id
                // alone is not selected there.
                if (asset.getURN() != null && asset.getURN().Trim().Length > 0)
                {
                    ((DefaultAssetQueryIdentifierWrapper)m_tacId).getLibrary().getViewer().genericSelection( asset.getURN());
                }
            }
        }

        /// <summary>
        /// handle click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listQueryRunRes_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(CLASS_NAME, "listQueryRunRes_MouseDown()", new object[] { sender, e });
            }
            try
            {                
                // for double click the item (filter out the double mouse click)
                if ((e.Button == MouseButtons.Left) && (e.Clicks == 2))
                {
                    b_isNeedDisableDefaultCheck = true;
                    m_itemChecked = this.listQueryRunRes.GetItemAt(e.X, e.Y);

                    if (logger.isLoggable(Level.FINER))
                    {
                        logger.finer(CLASS_NAME, "listQueryRunRes_MouseDown", "b_isNeedDisableDefaultCheck = true");
                    }
                }
                
            }
            catch (Exception exc)
            {
                logger.severe(CLASS_NAME, "listQueryRunRes_MouseDown", "catch()");
                logger.severe(exc.ToString());
            }

            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(CLASS_NAME, "listQueryRunRes_MouseDown()");
            }
        }

        /// <summary>
        /// clear search result
        /// </summary>
        private void cleanSearchResult()
        { 
            //clear the data
            this.listQueryRunRes.Items.Clear();
            // Opens the search result tool window if needed and resets its caption to the plain
            // search caption, removing any query-specific text.
            SearchResultCtrl searchResultWindow = (SearchResultCtrl)m_framework.OpenOrCreateToolWindow(SearchResultCtrl.ID);
            searchResultWindow.setCaption(ViewMessages.GetString("SEARCH_VIEW.CAPTION"));
        }

        /// <summary>
        /// handle button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolBarTop_ButtonClick(object sender, LLToolBarButtonClickEventArgs e)
        {
            try
            {
                // tool bar button clicked
                if (e.Button.Tag.GetType().Equals(typeof(System.Int32)))
                {
                    switch ((int)e.Button.Tag)
                    {
                        // This action empties the displayed list only. The stored search history
                        // is kept, unlike CleanRecentSearches_Click.
                        case (int)SearchButtonActions.ActionIdentifier.ClearHistory:
                            this.cleanSearchResult();
                            break;
                        case (int)SearchButtonActions.ActionIdentifier.DoSearch:
                            SearchButtonActions.showSearchDialog(this.m_framework);
                            break;
                        case (int)SearchButtonActions.ActionIdentifier.doRecentSearch:
                            // Reruns the manager's current operation. Nothing happens if there is
                            // none.
                            SearchOperation sOpera = SearchManager.getInstance().getCurrentOperation();
                            if (sOpera != null)
                            {
                                SearchManager.getInstance().ExecuteOperation(sOpera);
                            }
                            break;
                   }

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// handle item click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listQueryRunRes_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(CLASS_NAME, "listQueryRunRes_ItemCheck");
            }
            //sync the attach member in info view when members are checked
            if (!this.b_isNeedDisableDefaultCheck)
            {
                // The Tag is read from the row being changed. e.NewValue, not the row's Checked
                // property, gives the state being applied.
                ListViewItem selItem = this.listQueryRunRes.Items[e.Index];
                AssetQueryResultAsset selAsset = (AssetQueryResultAsset)selItem.Tag;

                object obj = m_framework.FindToolWindow(InfoViewCtrl.ID);
                ITabPage pge = null;
                if (obj != null)
                {
                    InfoViewCtrl infoCtrl = (InfoViewCtrl)obj;                    
                    // The query's page is looked up by the query URN. If it exists, it is brought
                    // to the front before the asset is added or removed.
                    pge = infoCtrl.FindPage(((DefaultAssetQueryIdentifierWrapper)m_tacId).getURN(), PageType.ASSET_QUERY_PAGE);
                    if (pge != null)
                    {
                        infoCtrl.ActivatePage(pge);
                        infoCtrl.setVisible(true);
                    }                    
                }

                if (pge == null)
                {
                    // If the user answers No, pge stays null, so the checkbox changes in the list
                    // only and the query page is not updated.
                    DialogResult res = MessageBox.Show(this,
                        "Query named '" + m_tacId.getDisplayTitle() + "' is not opened in Info View. Do you want to open it?",
                        "Open Query",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);

                    if (res == DialogResult.Yes)
                    {
                        InfoViewCtrl infoView = (InfoViewCtrl)m_framework.OpenOrCreateToolWindow(InfoViewCtrl.ID);
                        pge = infoView.LoadStandardQueryInfo(m_tacId);
                        infoView.setVisible(true);
                    }
                }

                // This is an exact type comparison, so the asset is synchronised only when the
                // page is a QueryInfoTabCtrl itself.
                if (pge != null && pge.GetType().Equals(typeof(QueryInfoTabCtrl)))
                {
                    pge.setActiveTab(PageType.QUERY_PAGE_TAB_ATTACHED_ASSETS);
                    QueryInfoTabCtrl queryPage = (QueryInfoTabCtrl)pge;
                    StandardQuerySelectedAsset curAsset
                        = new StandardQuerySelectedAsset();
                    // Any membership other than 0 is marked valid. For example, 2 gives valid and
                    // 0, the "!" rows, gives invalid.
                    bool isValid = (selAsset.getResultAndSelectedMembership()
                        != 0) ? true : false;
                    curAsset.setURN(selAsset.getURN());
                    curAsset.setDescription(selAsset.getDescription());
                    curAsset.setName(selAsset.getName());
                    curAsset.setValid(isValid);
                    curAsset.setVersion(selAsset.getVersion());

                    // NewValue is the state after this change, so checking adds the asset and
                    // unchecking removes it.
                    if (e.NewValue == CheckState.Checked)
                    {
                        queryPage.addAsset(curAsset);
                    }
                    else
                    {
                        queryPage.removeAsset(curAsset);
                    }
                }
            }
            

            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(CLASS_NAME, "listQueryRunRes_ItemCheck");
            }
        }

        // Handle the click of a list view column header.
        private void listQueryRunRes_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                // The comparer decides how the new column affects ordering, and Sort reapplies it
                // to all rows.
                SearchResultComparer.SetColumn(e.Column);
                listQueryRunRes.Sort();
            }
            catch (Exception exc)
            {
                logger.severe(CLASS_NAME, "listQueryRunRes_ColumnClick() Catch()", exc.ToString());
            }
        }

        //handler for double click
        private void listQueryRunRes_DoubleClick(object sender, EventArgs e)
        {
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(CLASS_NAME, "listQueryRunRes_DoubleClick");
            }
            try
            {
                //if need to out check the checkbox, change it
                if (this.b_isNeedDisableDefaultCheck)
                {
                    if (m_itemChecked != null)
                    {
                        // The handler is detached so that the programmatic flip does not run
                        // synchronisation. Inverting Checked undoes the toggle the double-click
                        // produced.
                        this.listQueryRunRes.ItemCheck -= new ItemCheckEventHandler(listQueryRunRes_ItemCheck);
                        m_itemChecked.Checked = !m_itemChecked.Checked;
                        this.listQueryRunRes.ItemCheck += new ItemCheckEventHandler(listQueryRunRes_ItemCheck);
                    }

                    // Cleared so that later single clicks synchronise the info view again.
                    b_isNeedDisableDefaultCheck = false;
      
                }
                // After the checkbox is restored, the double-click opens the selected asset.
                OpenCurrentlySelectedAsset();
            }
            catch (Exception exc)
            {
                logger.severe(CLASS_NAME, "listQueryRunRes_DoubleClick() Catch()", exc.ToString());
            }

            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(CLASS_NAME, "listQueryRunRes_DoubleClick");
            }
        }

        /// <summary>
        /// determine whether user is super user (who can edit standard query)
        /// </summary>
        /// <returns></returns>
        private bool IsAssetCataloger()
        {
            // With no active library, the user is treated as not a cataloger.
            bool ret = false;
            ILibraryDispatcher library = m_framework.getActiveLibrary();

            if (library != null)
            {
                ret = library.isAssetCataloger();
            }

            return ret;	
        }

        /// <summary>
        /// determine whether user is anonymous (who cannot edit standard query)
        /// </summary>
        /// <returns></returns>
        private bool IsAnonymous()
        {
            // The default is true, so with no active library the user counts as anonymous.
            bool ret = true;
            ILibraryDispatcher library = m_framework.getActiveLibrary();

            if (library != null)
            {
                ret = library.isAnonymous();
            }

            return ret;	
        }

        /// <summary>
        /// start drag and drop
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listQueryRunRes_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Only asset catalogers can start a drag. For other users the drag gesture does
            // nothing.
            if (this.IsAssetCataloger()) //==>Drag 'n Drop is allowed for supervisors
            {
                if (logger.isLoggable(Level.FINEST))
                {
                    logger.finest(CLASS_NAME, "listQueryRunRes_ItemDrag", "isAssetCataloger=true");
                }

                //get dragging AssetQueryResultAsset
                AssetQueryResultAsset draggedObject = this.getCurrentlySelectedasset();

                if (draggedObject != null)
                {
                    if (logger.isLoggable(Level.FINEST))
                    {
                        logger.finest(CLASS_NAME, "listQueryRunRes_ItemDrag", "draggedObject=" + draggedObject);
                    }

                    //do drag
                    this.DoDragDrop(draggedObject, DragDropEffects.Copy | DragDropEffects.Move);

                    if (logger.isLoggable(Level.FINEST))
                    {
                        logger.finest(CLASS_NAME, "listQueryRunRes_ItemDrag", "dragging AssetQueryResultAsset");
                    }
                }
            }
        }
        #endregion
    }
}
