/*
 * Shows the results of a model-based query run as a checkable, sortable list, with a toolbar for
 * clearing results, starting a new search, rerunning the current search or picking a recent one.
 * LoadInfo is the entry point. It takes a QuerySearchResult, stores the query wrapper and the
 * result assets, and fills one row per asset, attaching the asset to the row's Tag. Checking or
 * unchecking a row adds or removes that asset on the query's page in the Info View tool window,
 * and asks to open that page first when it is not shown. A double-click opens the selected asset
 * in the same window, and MouseDown, ItemCheck and DoubleClick share two fields so that the check
 * toggle caused by the double-click is undone rather than sent to the Info View.
 */
#region Using directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using com.selrorex.common.logging;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;

#endregion

namespace com.selrorex.VSAddIn.AssetUserAddIn.Views
{
    /// <summary>
    /// Acts as a read-only IViewPage: SaveInfo, setActiveTab and FillToolbar do nothing, GetInfo
    /// returns null, IsDirty is always false and IsReadOnly is always true.
    /// </summary>
    public class SearchMBSQueryResultPage : System.Windows.Forms.UserControl,
        IViewPage
    {
        /// <summary>
        /// Used both as the logger name and as the source argument of every log call in this class.
        /// </summary>
        private static string CLASS_NAME = "SearchMBSQueryResultPage";

		public const string COPYRIGHT =  "Copyright (c) 2003 SelroRex, Inc. " + 
                                         "All Rights Reserved.";
        private static Logger logger =
            Logger.getLogger(CLASS_NAME);

        /// <summary>
        /// Replaced with a new button from SearchButtonActions each time LoadInfo rebuilds the
        /// toolbar; its drop-down menu holds the recent-search entries.
        /// </summary>
        private Controls.LLToolBarButton btRecentSearches = null;

        #region Windows Form Designer generated members
        
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panelTop;
        private Controls.LLToolBar toolBarTop;
        /// <summary>
        /// Column positions are fixed by the designer code: 0 holds the check box, 1 the "!"
        /// marker, 2 Name, 3 Version, 4 Description and 5 Score. The sub-items LoadInfo adds and
        /// the column index passed to the comparer must follow this order.
        /// </summary>
        private System.Windows.Forms.ListView listMBSQueryRunRes;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.ComponentModel.IContainer components;

		#endregion
        /// <summary>
        /// The only sorter the list uses. LoadInfo resets it to Name ascending after each fill, and
        /// each column click points it at a new column.
        /// </summary>
        private ListViewItemComparer SearchResultComparer;

		/// <summary>
		/// Builds the controls, installs the sorter, then registers the list with the shared
		/// context menu manager together with this page, a result filter and an availability rule.
		/// The framework reference is kept because most actions open or find tool windows through
		/// it.
		/// </summary>
		public SearchMBSQueryResultPage(FrameworkObj framework)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            m_framework = framework;
			
			SearchResultComparer =
				new ListViewItemComparer();

            listMBSQueryRunRes.ListViewItemSorter =
                SearchResultComparer;

            ContextMenuManager.GetInstance().registerControl(
                listMBSQueryRunRes, new SearchResultFilter(), new SearchResultAvailabilityRule(),
                this);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Child components are released only on an explicit dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if (components != null) 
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
            this.components =
                new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = 
                new System.Resources.ResourceManager(typeof(SearchMBSQueryResultPage));
            this.imageList1 =
                new System.Windows.Forms.ImageList(this.components);
            this.panelTop =
                new System.Windows.Forms.Panel();
            this.toolBarTop =
                new LLToolBar();
            this.listMBSQueryRunRes =
                new System.Windows.Forms.ListView();
            this.columnHeader13 =
                new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 =
                new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 =
                new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 =
                new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 =
                new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 =
                new System.Windows.Forms.ColumnHeader();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth =
                System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = 
                new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream =
                ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = 
                System.Drawing.Color.Transparent;
            // 
            // panelTop
            // 
            this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                   this.toolBarTop});
            this.panelTop.Dock =
                System.Windows.Forms.DockStyle.Top;
            this.panelTop.DockPadding.Bottom = 1;
            this.panelTop.DockPadding.Left = 1;
            this.panelTop.DockPadding.Right = 1;
            this.panelTop.DockPadding.Top = 1;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = 
                new System.Drawing.Size(400, 26);
            this.panelTop.TabIndex = 5;
            this.toolBarTop.ButtonSize = 
                new System.Drawing.Size(24, 22);
            this.toolBarTop.Dock =
                System.Windows.Forms.DockStyle.Fill;
            this.toolBarTop.ImageList = null;
            this.toolBarTop.Location = 
                new System.Drawing.Point(1, 1);
            this.toolBarTop.Name = "toolBarTop";
            this.toolBarTop.Size = 
                new System.Drawing.Size(398, 24);
            this.toolBarTop.TabIndex = 3;
            this.toolBarTop.ButtonClick +=
                new LLToolBarButtonClickEventHandler(this.toolBarTop_ButtonClick);
            this.listMBSQueryRunRes.CheckBoxes = true;
            this.listMBSQueryRunRes.Columns.AddRange(
                new System.Windows.Forms.ColumnHeader[]
                    {this.columnHeader13,
                     this.columnHeader14,
                     this.columnHeader15,
                     this.columnHeader16,
                     this.columnHeader17,
                     this.columnHeader18});
            this.listMBSQueryRunRes.Dock =
                System.Windows.Forms.DockStyle.Fill;
            this.listMBSQueryRunRes.FullRowSelect = true;
            this.listMBSQueryRunRes.GridLines = true;
            this.listMBSQueryRunRes.HideSelection = false;
            this.listMBSQueryRunRes.Location = 
                new System.Drawing.Point(0, 26);
            this.listMBSQueryRunRes.Name = "listMBSQueryRunRes";
            this.listMBSQueryRunRes.Size = 
                new System.Drawing.Size(400, 182);
            this.listMBSQueryRunRes.TabIndex = 6;
            this.listMBSQueryRunRes.View =
                System.Windows.Forms.View.Details;
            this.listMBSQueryRunRes.MouseDown +=
                new System.Windows.Forms.MouseEventHandler(this.listMBSQueryRunRes_MouseDown);
            this.listMBSQueryRunRes.DoubleClick +=
                new System.EventHandler(this.listMBSQueryRunRes_DoubleClick);
            this.listMBSQueryRunRes.ColumnClick += 
                new System.Windows.Forms.ColumnClickEventHandler(this.listMBSQueryRunRes_ColumnClick);
            this.listMBSQueryRunRes.ItemDrag +=
                new System.Windows.Forms.ItemDragEventHandler(this.listMBSQueryRunRes_ItemDrag);
            this.columnHeader13.Text = "";
            this.columnHeader13.Width = 20;
            this.columnHeader14.Text = "!";
            this.columnHeader14.Width = 20;
            // Name	
            this.columnHeader15.Text =
                "Name";
            this.columnHeader15.Width = 150;
            this.columnHeader16.Text =
                "Version";
            this.columnHeader17.Text =
                "Description";
            this.columnHeader17.Width = 150;
            this.columnHeader18.Text =
                "Score";
            // 
            // SearchMBSQueryResultPage
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[]
                                       {this.listMBSQueryRunRes,
                                        this.panelTop});
            this.Name = "SearchMBSQueryResultPage";
            this.Size = 
                new System.Drawing.Size(400, 208);
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Public handler with the standard EventHandler signature; it ignores its arguments and
        /// opens the selected row's asset.
        /// </summary>
        public void listMBSQueryRunRes_OpenAsset(object sender, System.EventArgs e)
        {
            OpenCurrentlySelectedAsset();
        }

        /// <summary>
        /// Public handler with the standard EventHandler signature; it ignores its arguments and
        /// opens the selected row's asset for editing.
        /// </summary>
        public void listMBSQueryRunRes_EditAsset(object sender, System.EventArgs e)
        {
            EditCurrentlySelectedAsset();
        }

        /// <summary>
        /// Opens the selected asset for editing in the Info View. An asset with a non-blank id is
        /// edited against the framework's active library. Otherwise the asset is looked up by URN
        /// in the model of the query's own library; if it is found, it is edited there and also
        /// selected in that library's viewer. With no selection, or when the URN lookup finds
        /// nothing, nothing happens.
        /// </summary>
        private void EditCurrentlySelectedAsset()
        {
            ModelBasedQueryResultAsset asset =
                getCurrentlySelectedasset();
            if (asset != null)
            {
                if (asset.getId() != null && 
                    asset.getId().Trim().Length >0 )
                {
                    InfoViewCtrl ti = (InfoViewCtrl)m_framework.OpenOrCreateToolWindow(
                        "{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");
                    ti.EditAssetInfo(asset.getId(), m_framework.getActiveLibrary());
                    ti.setVisible(true);
                }
                else
                {
                    // Requires m_tacId to be a DefaultAssetQueryIdentifierWrapper as stored by
                    // LoadInfo; any other wrapper type throws InvalidCastException here.
                    DisplayAsset dasset = ((DefaultAssetQueryIdentifierWrapper)m_tacId).
                        getLibrary().getLibraryModel().findDisplayAssetByURN(asset.getURN());
                    if (dasset!= null)
                    {
                        InfoViewCtrl ti = (InfoViewCtrl)
                            m_framework.OpenOrCreateToolWindow("{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");
                        ti.EditAssetInfo(dasset.getAssetId(),((DefaultAssetQueryIdentifierWrapper)m_tacId).getLibrary());
                        ti.setVisible(true);
                        ((DefaultAssetQueryIdentifierWrapper)m_tacId).getLibrary().getViewer().genericSelection(asset.getURN());
                    }
                }
            }
        }

        /// <summary>
        /// Builds the page caption from the query name and a count label. Both the singular and
        /// plural resource strings are passed with the count so SearchResultLabelProvider can
        /// choose, and a null result list counts as 0. LoadInfo must have run first, because
        /// m_tacId is dereferenced here.
        /// </summary>
        public string getTitle()
        {
            int resCount = 0;
            if(m_resAssets != null)
            {
                resCount = m_resAssets.size();
            }
            string ss = SearchResultLabelProvider.getTitle(
                LibraryMessages.GetString("ASSET"),
                LibraryMessages.GetString("ASSETS"),
                resCount);
            string st = String.Format(ViewMessages.GetString("SEARCH_VIEW.SUBCAPTION2"),
                new string[]{
                                m_tacId.getName(),
                                ss
                            });
            return st;
        }

        /// <summary>
        /// The page name is the same text as its title.
        /// </summary>
        public string getName()
        {
            return getTitle();
        }

        public void SaveInfo()
        {
        }

        public object GetInfo()
        {
            return null;
        }

        /// <summary>
        /// Replaces the page contents with a new QuerySearchResult. The list is emptied and the
        /// search window caption is reset first. The sorter is removed so that each Add does not
        /// trigger a re-sort, and the ItemCheck handler is detached so that rows created as checked
        /// cannot push additions into the Info View. Both are reattached after the fill.
        /// </summary>
        public void LoadInfo(object InfoObject)
        {
            this.cleanSearchResult();
            
			listMBSQueryRunRes.ListViewItemSorter = null;

            this.listMBSQueryRunRes.ItemCheck -=
                new ItemCheckEventHandler(this.listMBSQueryRunRes_ItemCheck);

            QuerySearchResult result =
                (QuerySearchResult)InfoObject ;
            // The wrapper is kept for the title, the Info View page lookup and the library lookups
            // used by open, edit and check actions.
            m_tacId =
                (AssetQueryIdentifierWrapper)
                    result.getAssetQueryIdentifierWrapper();
            m_resAssets =
                result.getResultItems();
            if (m_resAssets != null)
            {
                java.util.Iterator it =
                    m_resAssets.iterator();
                while (it.hasNext())
                {
                    ModelBasedQueryResultAsset asset =
                        (ModelBasedQueryResultAsset)it.next();
                    ListViewItem item = 
                        new ListViewItem("");
                    // Maps the membership code to the row state. 0 gives a checked row marked "!",
                    // 2 gives a checked row with no marker, and any other value, for example 1,
                    // gives an unchecked row with an empty marker column.
                    int selectedState = 
                        asset.getResultAndSelectedMembership();
                    if (selectedState == 0 ||
                        selectedState == 2)
                    {
                        item.Checked = true;
                    }
                    else
                    {
                        item.Checked = false;
                    }
                    if (selectedState == 0)
                    {
                        item.SubItems.Add("!");
                    }
                    else
                    {
                        item.SubItems.Add("");
                    }
                    
                    item.SubItems.Add(asset.getName());

                    item.SubItems.Add(asset.getVersion());
                    
                    item.SubItems.Add(asset.getDescription());
                    
                    // The score is stored as text, so the comparer receives its string form for
                    // this column.
                    item.SubItems.Add(""+asset.getScore());
                    
                    //Attaching resultAsset to tem
                    item.Tag = asset;
                    
                    listMBSQueryRunRes.Items.Add(item);
                }
            }
            // Resets the comparer and sorts by column 2 (Name) ascending, so every new result set
            // starts in name order whatever column was clicked before.
            SearchResultComparer.ToInitialState();
            this.SearchResultComparer.SetColumn(2);
            this.SearchResultComparer.
                SetColumnSortOrder(2, SortOrder.Ascending);
            this.listMBSQueryRunRes.ListViewItemSorter =
                SearchResultComparer;

            this.listMBSQueryRunRes.ItemCheck +=
                new ItemCheckEventHandler(this.listMBSQueryRunRes_ItemCheck);

            // The toolbar is rebuilt on every load with Clear, Search and Recent Searches in that
            // order; toolBarTop_ButtonClick dispatches on the Int32 stored in each button's Tag.
            this.toolBarTop.ImageList = IconManager.GetMainImageList();

            this.toolBarTop.Buttons.Clear();
            this.toolBarTop.Buttons.Add(
                SearchButtonActions.getButtonClear());
            this.toolBarTop.Buttons.Add(
                SearchButtonActions.getButtonSearch());
            this.btRecentSearches = SearchButtonActions.getButtonRecentSearch();
            this.toolBarTop.Buttons.Add(this.btRecentSearches);
            this.updateRecentMenuButton(
                this.btRecentSearches);

        }

        
        /// <summary>
        /// Appends one drop-down entry per recorded search operation, in SearchManager order,
        /// followed by a separator and a "Clear Recent Searches" entry. The button is enabled only
        /// when at least one operation exists. With none, only the separator and the clear entry
        /// are added and Enabled is left unchanged.
        /// </summary>
        private void updateRecentMenuButton(Controls.LLToolBarButton butResentSearch)
        {
            ContextMenu cx = new ContextMenu();

            SearchManager sm =
                SearchManager.getInstance();
            ArrayList operations = 
                sm.getOperations();
            int slen = operations.Count;
            if (slen > 0)
            {
                for (int i = 0; i < slen; i++)
                {
                    SearchOperation operation =
                        (SearchOperation)operations[i];
                    butResentSearch.DropDownMenu.MenuItems.Add(
                        operation.getDescription(),
                        new EventHandler(DropDownHistory_Click));
                }
                butResentSearch.DropDownMenu.MenuItems.Add("-");
                butResentSearch.DropDownMenu.MenuItems.Add(
                    "Clear Recent Searches", new EventHandler(CleanRecentSearches_Click));
                butResentSearch.Enabled = true;
            }
            else
            {
                butResentSearch.DropDownMenu.MenuItems.Add("-");
                butResentSearch.DropDownMenu.MenuItems.Add(
                    "Clear Recent Searches", new EventHandler(CleanRecentSearches_Click));
            }
        }
        
        /// <summary>
        /// Reruns the recent search that matches the clicked entry's position. This relies on each
        /// menu index equalling its operation's index in getOperations(), because
        /// updateRecentMenuButton adds the operations first and in list order. Any exception is
        /// logged as severe and not rethrown.
        /// </summary>
        private void DropDownHistory_Click(object sender, System.EventArgs e)
        {
            try
            {
                SearchManager sm =
                    SearchManager.getInstance();
                ArrayList operations = sm.getOperations();
                System.Windows.Forms.MenuItem item =
                    (System.Windows.Forms.MenuItem)sender;
                sm.ExecuteOperation( 
                    (SearchOperation)operations[item.Index]);
            }
            catch (Exception ex)
            {
                logger.severe(CLASS_NAME,
                    "DropDownHistory_Click() Catch()",
                    ex.ToString());
            }

        }
        /// <summary>
        /// Clears the stored history and the current results, then rebuilds the menu that owns the
        /// clicked entry so it holds only a separator and the clear entry. This is the same layout
        /// updateRecentMenuButton produces when there is no history.
        /// </summary>
        private void CleanRecentSearches_Click(object sender, System.EventArgs e)
        { 
            try 
            {
                clearHistory();
                cleanSearchResult();
                MenuItem item =
                    (MenuItem)sender;
                ContextMenu parent =
                    (ContextMenu)item.Parent;
                parent.MenuItems.Clear();
                parent.MenuItems.Add("-");
                parent.MenuItems.Add(
                    "Clear Recent Searches", new EventHandler(CleanRecentSearches_Click));
            }
            catch (Exception ex)
            {
                logger.severe(CLASS_NAME,
                    "CleanRecentSearches_Click() Catch()",
                    ex.ToString());
            }
        }
        /// <summary>
        /// Static, so it clears the history in the SearchManager singleton without needing a page
        /// instance.
        /// </summary>
        public static void clearHistory()
        {
            SearchManager sm = SearchManager.getInstance();
            sm.clear();
        }

        public void setView(IView View)
        {
            m_parentView = View;
        }

        public IView getView()
        {
            return m_parentView;
        }

        public int getImageIndex()
        {
                return TreeViewIconManager.getImageNum("asset.gif");
        }

        public int getPageType()
        {
            return 12;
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

        public void FillToolbar(LLToolBar toolBarTop)
        {
        }

        /// <summary>
        /// Returns the asset of the first selected row, or null when nothing is selected. With
        /// several rows selected, only the first counts.
        /// </summary>
        private ModelBasedQueryResultAsset getCurrentlySelectedasset()
        {
            ModelBasedQueryResultAsset asset =
                null;
            if (listMBSQueryRunRes.
                SelectedItems.Count > 0)
            {
                ListViewItem selectedItem =
                    listMBSQueryRunRes.SelectedItems[0];
                asset =
                    (ModelBasedQueryResultAsset)selectedItem.Tag;
            }
            return asset;
        }

        /// <summary>
        /// Loads the selected asset into the Info View, preferring its URN and falling back to its
        /// id. If both are blank, the window is still shown but nothing is loaded. The asset is
        /// selected in the library viewer only when it has a URN.
        /// </summary>
        private void OpenCurrentlySelectedAsset()
        {
            ModelBasedQueryResultAsset asset =
                getCurrentlySelectedasset();

            if (asset != null)
            {
                InfoViewCtrl IFCDialog = 
                    (InfoViewCtrl)m_framework.
                        OpenOrCreateToolWindow("{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");

                if (asset.getURN() != null && 
                    asset.getURN().Trim().Length > 0 )
                {
                    IFCDialog.LoadAssetInfo(asset.getURN(), ((DefaultAssetQueryIdentifierWrapper)m_tacId).getLibrary());
                }
                else if (asset.getId() != null && 
                    asset.getId().Trim().Length > 0)
                {
                    IFCDialog.LoadAssetInfoById(asset.getId(), ((DefaultAssetQueryIdentifierWrapper)m_tacId).getLibrary());
                }
                IFCDialog.setVisible(true);
                
                if (asset.getURN() != null && 
                    asset.getURN().Trim().Length > 0 )
                {
                    ((DefaultAssetQueryIdentifierWrapper)m_tacId).
                        getLibrary().getViewer().genericSelection(asset.getURN());
                }
            }
        }

        /// <summary>
        /// Records a left-button double-click and the row under the pointer for the double-click
        /// handling below. While the flag is set, ItemCheck skips syncing. GetItemAt returns null
        /// when no row is under the pointer, and DoubleClick then skips the revert but still clears
        /// the flag.
        /// </summary>
        private void listMBSQueryRunRes_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(CLASS_NAME, "listMBSQueryRunRes_MouseDown()");
            }
            try
            {
                if (e.Button == MouseButtons.Left && e.Clicks == 2)
                {
                    m_isNeedToDefaultCheck = true;
                    m_itemChecked = listMBSQueryRunRes.GetItemAt(e.X, e.Y);
                    if (logger.isLoggable(Level.FINER))
                    {
                        logger.finer(CLASS_NAME, "listMBSQueryRunRes_MouseDown", "m_isNeedToDefaultCheck = true");
                    }
                }
            }
            catch (Exception ee)
            {
                logger.severe(CLASS_NAME, "listMBSQueryRunRes_MouseDown", ee.ToString());
            }
            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(CLASS_NAME, "listMBSQueryRunRes_MouseDown()");
            }
        }
        /// <summary>
        /// Empties the list and resets the caption of the search results tool window, creating that
        /// window if it is not open.
        /// </summary>
        private void cleanSearchResult()
        {
            listMBSQueryRunRes.Items.Clear();
            SearchResultCtrl src =
                (SearchResultCtrl)m_framework.OpenOrCreateToolWindow(
                "{D7370093-1670-4032-B49E-462CE4A38C75}");
            src.setCaption(
                ViewMessages.GetString("SEARCH_VIEW.CAPTION"));
        }

        /// <summary>
        /// Dispatches on the Int32 action code in the clicked button's Tag. 0 clears the results, 1
        /// opens the search dialog and 2 reruns the SearchManager's current operation if there is
        /// one. Other codes and non-Int32 tags do nothing, and exceptions are logged.
        /// </summary>
        private void toolBarTop_ButtonClick(object sender, 
            Controls.LLToolBarButtonClickEventArgs e)
        {
            try
            {
                if (e.Button.Tag.GetType().Equals(typeof(Int32)))
                {
                    int action =
                        (Int32)e.Button.Tag;
                    switch (action)
                    {
                        case 0:
                            cleanSearchResult();
                            break;
                        case 1:
                            SearchButtonActions.showSearchDialog(m_framework);
                            break;
                        case 2:
                            SearchOperation o =
                                SearchManager.getInstance().
                                getCurrentOperation();
                            if (o != null)
                            {
                                SearchManager.getInstance().
                                    ExecuteOperation(o);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.severe(CLASS_NAME,
                    "toolBarTop_ButtonClick",
                    ex.ToString());
            }
        }

        /// <summary>
        /// Mirrors a check change onto the query's page in the Info View, unless a double-click is
        /// pending. The page is looked up by the query URN and activated if found. If it is not
        /// found, the user is asked whether to open it, and answering No leaves the change in this
        /// list only. Only an MBSQueryInfoTabCtrl page receives the add or remove.
        /// </summary>
        private void listMBSQueryRunRes_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(CLASS_NAME, "listMBSQueryRunRes_ItemCheck");
            }
            if (!m_isNeedToDefaultCheck)
            {
                ListViewItem changedItem = 
                    this.listMBSQueryRunRes.Items[e.Index];
                ModelBasedQueryResultAsset changedAsset =
                    (ModelBasedQueryResultAsset)changedItem.Tag;
                object framework =
                    m_framework.FindToolWindow("{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");

                ITabPage t = null;
                if (framework != null)
                {
                    InfoViewCtrl info =
                        (InfoViewCtrl)framework;
                    t = info.FindPage(
                        ((DefaultAssetQueryIdentifierWrapper)m_tacId).
                            getURN(),
                        PageType.MBS_QUERY_PAGE);
                    if (t != null)
                    {
                        info.ActivatePage(t);
                        info.setVisible(true);
                    }
                }
                if (t == null)
                {
                    DialogResult result =
                        MessageBox.Show(this, 
                        "Query named '" +
                        m_tacId.getDisplayTitle()+
                        "' is not opened in Info View. Do you "+
                        "want to open it?", "Open Query", 
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        InfoViewCtrl info =
                            (InfoViewCtrl)m_framework.OpenOrCreateToolWindow(
                             "{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");
                            t = info.LoadModelBasedQueryInfo(m_tacId);
                        info.setVisible(true);
                    }
                }
                if (t != null)
                {
                    if (t.GetType().Equals(
                        typeof(MBSQueryInfoTabCtrl)))
                    {
                        t.setActiveTab(PageType.MB_QUERY_PAGE_TAB_ATTACHED_ASSETS);
                        MBSQueryInfoTabCtrl info =
                            (MBSQueryInfoTabCtrl)t;
                        ModelBasedQuerySelectedAsset newAsset = 
                        new ModelBasedQuerySelectedAsset();
                        // Rows with membership 0, the ones marked "!", produce an asset flagged as
                        // not valid.
                        bool valid =
                            !(changedAsset.getResultAndSelectedMembership() == 0);
                        newAsset.setURN(changedAsset.getURN());
                        newAsset.setDescription(changedAsset.getDescription());
                        newAsset.setName(changedAsset.getName());
                        newAsset.setValid(valid);
                        newAsset.setVersion(changedAsset.getVersion());
                    
                        newAsset.setScore(changedAsset.getScore());
                        newAsset.setSerializedScoringInfo(changedAsset.getSerializedScoringInfo());
                    
                        // NewValue is the state about to be applied, because ItemCheck fires
                        // before the item's Checked property changes.
                        if (e.NewValue == CheckState.Checked)
                        {
                            info.addAsset(newAsset);
                        }
                        else
                        {
                            info.removeAsset(newAsset);
                        }
                    }
                }
            }
            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(CLASS_NAME, "listMBSQueryRunRes_ItemCheck");
            }
        }

        /// <summary>
        /// Points the comparer at the clicked column and re-sorts; whether a repeated click
        /// reverses the order depends on ListViewItemComparer.
        /// </summary>
        private void listMBSQueryRunRes_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
			try
			{
                this.SearchResultComparer.SetColumn(e.Column);
                this.listMBSQueryRunRes.Sort();
			}
			catch (Exception ex)
			{
                logger.severe(CLASS_NAME,
                    "listMBSQueryRunRes_ColumnClick() Catch()",
                    ex.ToString());
			}

        }

        /// <summary>
        /// Undoes the check toggle from a double-click by flipping the recorded row back. The
        /// handler is detached during the flip so the revert is not sent to the Info View. The flag
        /// is then cleared and the selected asset is opened.
        /// </summary>
        private void listMBSQueryRunRes_DoubleClick(object sender, System.EventArgs e)
        {
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(CLASS_NAME, "listMBSQueryRunRes_DoubleClick");
            }
            try
            {
                if (m_isNeedToDefaultCheck)
                {
                    if (m_itemChecked != null)
                    {
                        listMBSQueryRunRes.ItemCheck -=
                            new ItemCheckEventHandler(this.listMBSQueryRunRes_ItemCheck);
                        m_itemChecked.Checked = !m_itemChecked.Checked;
                        listMBSQueryRunRes.ItemCheck +=
                            new ItemCheckEventHandler(this.listMBSQueryRunRes_ItemCheck);
                    }
                    m_isNeedToDefaultCheck = false;
                }
                this.OpenCurrentlySelectedAsset();
            }
            catch (Exception ex)
            {
                logger.severe(CLASS_NAME,
                    "listMBSQueryRunRes_DoubleClick() Catch()",
                    ex.ToString());
            }
            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(CLASS_NAME, "listMBSQueryRunRes_DoubleClick");
            }
        }

        /// <summary>
        /// Returns false when the framework has no active library.
        /// </summary>
        private bool IsAssetCataloger()
        {
            bool isAssetCataloger =
                false;
            ILibraryDispatcher library =
                m_framework.getActiveLibrary();
            if (library != null)
            {
                isAssetCataloger =
                    library.isAssetCataloger();
            }
            return isAssetCataloger;
        }

        /// <summary>
        /// Treats the user as anonymous when the framework has no active library.
        /// </summary>
        private bool IsAnonymous()
        {
            bool isAnonymous =
                true;
            ILibraryDispatcher library =
                m_framework.getActiveLibrary();
            if (library != null)
            {
                isAnonymous =
                    library.isAnonymous();
            }
            return isAnonymous;
        }

        private com.selrorex.VSAddIn.AssetUserAddIn.Core.IView m_parentView;
        
        /// <summary>
        /// Set only by LoadInfo; getTitle and the Info View actions dereference it and cast it.
        /// </summary>
        private com.selrorex.logidex.plugins.core.AssetQueryIdentifierWrapper m_tacId;
        
        private FrameworkObj m_framework;

        /// <summary>
        /// Java list of result assets from the last LoadInfo call; it may be null, which getTitle
        /// and LoadInfo both allow for.
        /// </summary>
        private java.util.
            ArrayList m_resAssets =
            null;

        /// <summary>
        /// Set by a left double-click in MouseDown and cleared in DoubleClick; while it is true,
        /// ItemCheck does not sync to the Info View.
        /// </summary>
        private bool m_isNeedToDefaultCheck =
            false;

        /// <summary>
        /// Row under the pointer at the double-click, or null; DoubleClick flips its check state
        /// back.
        /// </summary>
        private System.Windows.Forms.ListViewItem m_itemChecked =
            null;

        /// <summary>
        /// Starts a drag only for asset catalogers with a selected row. The asset object itself is
        /// the drag data, and both copy and move are offered.
        /// </summary>
        private void listMBSQueryRunRes_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            if (IsAssetCataloger())
            {
                if (logger.isLoggable(Level.FINEST))
                {
                    logger.finest(CLASS_NAME, "listMBSQueryRunRes_MouseDown", "isAssetCataloger=true");
                }
                AssetQueryResultAsset asset =
                    this.getCurrentlySelectedasset();
                if (asset != null)
                {
                    if (logger.isLoggable(Level.FINEST))
                    {
                        logger.finest(CLASS_NAME, "listMBSQueryRunRes_MouseDown", "draggedObject=" + asset);
                    }
                    DoDragDrop(asset, DragDropEffects.Copy | DragDropEffects.Move);
                    if (logger.isLoggable(Level.FINEST))
                    {
                        logger.finest(CLASS_NAME, "listMBSQueryRunRes_MouseDown", "dragging AssetQueryResultAsset");
                    }
                }
            }
        }
    }
}
