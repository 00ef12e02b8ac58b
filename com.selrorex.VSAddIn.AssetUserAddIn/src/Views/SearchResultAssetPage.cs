/*
 * A Windows Forms user control that lists asset search results in a sortable details view, with a
 * toolbar above it. LoadInfo takes a SearchResult, adds one row per result asset and stores the
 * asset in the row's Tag. It then rebuilds the toolbar and restores ascending order by name.
 * Opening, editing and dragging all read the first selected row's Tag, and opening or editing show
 * the asset in the info tool window. The recent-searches drop-down and the toolbar's rerun button
 * use the shared SearchManager singleton, so its list of operations is shared with any other code
 * that uses it. The ad-hoc query button appears only for results that support ad-hoc queries.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.selrorex.common.logging;

using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.logidex.plugins.core.search;
using com.selrorex.VSAddIn.AssetUserAddIn.Wizards;
using com.selrorex.external.library;
using SearchManager = com.selrorex.VSAddIn.AssetUserAddIn.Core.SearchManager;
using SearchOperation = com.selrorex.VSAddIn.AssetUserAddIn.Core.SearchOperation;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Views{
    
	
	public class SearchResultAssetPage : System.Windows.Forms.UserControl, com.selrorex.VSAddIn.AssetUserAddIn.Core.IViewPage {
		public const String COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
		/// <summary>
		/// Unique id passed to framework.OpenOrCreateToolWindow to get the info tool window; each
		/// open, edit and new-query action reuses that one window.
		/// </summary>
		private const String INFO_VIEW_UNIQUE_ID = "{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}";
		/// <summary>
		/// Unique id used by CleanSearchResult to find the search tool window's frame, so that its
		/// caption can be reset.
		/// </summary>
		private const String SEARCH_VIEW_UNIQUE_ID = "{D7370093-1670-4032-B49E-462CE4A38C75}";
		/// <summary>
		/// Property id given to the search window frame's SetProperty, together with the caption
		/// text, in CleanSearchResult.
		/// </summary>
		private const int FRAME_CAPTION_PROPERTY = -3004;
		/// <summary>
		/// The one comparer used for sorting. LoadInfo detaches it while rows are added and
		/// reattaches it afterwards.
		/// </summary>
		private com.selrorex.VSAddIn.AssetUserAddIn.Core.ListViewItemComparer SearchResultComparer;
		/// <summary>
		/// A new button is created on every LoadInfo, so its drop-down menu is built from scratch
		/// each time.
		/// </summary>
		private LLToolBarButton btRecentSearches = null;

		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Panel panelMain;
		private System.Windows.Forms.ListView listAssetSearchRes;
		private System.Windows.Forms.ColumnHeader columnName;
		private System.Windows.Forms.ColumnHeader columnVersion;
		private System.Windows.Forms.ColumnHeader columnDescription;
		private LLToolBar toolBarTop;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private static String CLASS_NAME = "SearchResultAssetPage";
		private static Logger logger = Logger.getLogger(CLASS_NAME);

		private com.selrorex.VSAddIn.AssetUserAddIn.Core.IView parentView;
		private FrameworkObj framework;
		private ILibraryDispatcher activeLib = null;

		/// <summary>
		/// Assigned only when LoadInfo adds the ad-hoc query button; toolbar case 3 reads it.
		/// </summary>
		private AdHocAbleSearchResult adHocAbleSearchResult;
		private SearchResult searchResult;
		/// <summary>
		/// Java-style list of result assets; getTitle counts its entries.
		/// </summary>
		private java.util.ArrayList ResAssets;
		
		public SearchResultAssetPage( FrameworkObj framework ) {			
			// Must run first, because it creates toolBarTop and listAssetSearchRes, which the
			// lines below use.
			InitializeComponent();

			this.framework = framework;
			toolBarTop.ImageList = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers.IconManager.GetMainImageList();
	
			SearchResultComparer = new com.selrorex.VSAddIn.AssetUserAddIn.Core.ListViewItemComparer();
			listAssetSearchRes.ListViewItemSorter = SearchResultComparer;
			
			// Registers the list with the context menu manager, passing a filter, an availability
			// rule and this page.
			ContextMenuManager.GetInstance().registerControl(listAssetSearchRes, new SearchResultFilter(), new SearchResultAvailabilityRule(), this);
		}

		/// <summary>
		/// Returns false when there is no active library, which disables dragging.
		/// </summary>
		private Boolean IsAssetCataloger() {
			Boolean isCataloger = false;
			ILibraryDispatcher activeLibrary = framework.getActiveLibrary();

			if(activeLibrary!=null) {
				isCataloger = activeLibrary.isAssetCataloger();
			}
			return isCataloger;
		}

		/// <summary>
		/// With no active library the user counts as anonymous, so LoadInfo leaves out the ad-hoc
		/// query button.
		/// </summary>
		private Boolean IsAnonymous() {
			Boolean isAnonymous = true;
			ILibraryDispatcher activeLibrary = framework.getActiveLibrary();

			if(activeLibrary!=null) {
				isAnonymous = activeLibrary.isAnonymous();
			}
			return isAnonymous;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ){
			
			if( disposing ){
				if (components != null){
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
		private void InitializeComponent() {
			this.panelTop = new System.Windows.Forms.Panel();
			this.toolBarTop = new LLToolBar();
			this.panelMain = new System.Windows.Forms.Panel();
			this.listAssetSearchRes = new System.Windows.Forms.ListView();
			this.columnName = new System.Windows.Forms.ColumnHeader();
			this.columnVersion = new System.Windows.Forms.ColumnHeader();
			this.columnDescription = new System.Windows.Forms.ColumnHeader();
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
			this.panelTop.Size = new System.Drawing.Size(448, 26);
			this.panelTop.TabIndex = 1;
			// 
			// toolBarTop
			// 
			this.toolBarTop.ButtonSize = new System.Drawing.Size(24, 22);
			this.toolBarTop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolBarTop.ImageList = null;
			this.toolBarTop.Location = new System.Drawing.Point(1, 1);
			this.toolBarTop.Name = "toolBarTop";
			this.toolBarTop.Size = new System.Drawing.Size(446, 24);
			this.toolBarTop.TabIndex = 3;
			this.toolBarTop.ButtonClick += new LLToolBarButtonClickEventHandler(toolBarTop_ButtonClick);

			// 
			// panelMain
			// 
			this.panelMain.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.listAssetSearchRes});
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Location = new System.Drawing.Point(0, 26);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(448, 124);
			this.panelMain.TabIndex = 2;
			// 
			// listAssetSearchRes
			// 
			this.listAssetSearchRes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								  this.columnName,
																								  this.columnVersion,
																								  this.columnDescription});
			this.listAssetSearchRes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listAssetSearchRes.FullRowSelect = true;
			this.listAssetSearchRes.GridLines = true;
			this.listAssetSearchRes.Name = "listAssetSearchRes";
			this.listAssetSearchRes.Size = new System.Drawing.Size(448, 124);
			this.listAssetSearchRes.TabIndex = 1;
			this.listAssetSearchRes.View = System.Windows.Forms.View.Details;
			this.listAssetSearchRes.DoubleClick += new System.EventHandler(this.listAssetSearchRes_DoubleClick);
			this.listAssetSearchRes.ColumnClick += new ColumnClickEventHandler(this.listAssetSearchRes_ColumnClick);
			this.listAssetSearchRes.ItemDrag += new ItemDragEventHandler(this.listAssetSearchRes_ItemDrag);
			// 
			// columnName
			// 
			this.columnName.Text = "Name";
			this.columnName.Width = 100;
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
			// SearchResultAssetPage
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		   this.panelMain,
																		   this.panelTop});
			this.Name = "SearchResultAssetPage";
			this.Size = new System.Drawing.Size(448, 150);
			this.panelTop.ResumeLayout(false);
			this.panelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		

		/// <summary>
		/// Returns null when nothing is selected. When several rows are selected, only the first
		/// counts. The cast relies on LoadInfo having tagged each row with an
		/// AssetQueryResultAsset.
		/// </summary>
		private AssetQueryResultAsset getCurrentlySelectedasset() {
			AssetQueryResultAsset selectedasset = null;
			if(this.listAssetSearchRes.SelectedItems.Count>0) {
				ListViewItem lvitem = this.listAssetSearchRes.SelectedItems[0];
				selectedasset = (AssetQueryResultAsset)lvitem.Tag;
			}        			
			return(selectedasset);
		}
		  
		public void listResult_OpenAsset(object sender, System.EventArgs e) {
			OpenCurrentlySelectedAsset();
		}
		
		public void listResult_EditAsset(object sender, System.EventArgs e) {
			EditCurrentlySelectedAsset();
		}
		
		/// <summary>
		/// An asset with a non-blank id is edited by that id. Otherwise its URN is looked up in the
		/// library model: if a display asset is found, that asset is edited and also selected in
		/// the library viewer; if not, nothing happens. This needs searchResult, which LoadInfo
		/// sets.
		/// </summary>
		private void EditCurrentlySelectedAsset() {
			AssetQueryResultAsset selectedasset = this.getCurrentlySelectedasset();

			if(selectedasset != null) {
				InfoViewCtrl infoView;				
				if(selectedasset.getId()!=null && selectedasset.getId().Trim().Length>0) {
					infoView = (InfoViewCtrl)framework.OpenOrCreateToolWindow(INFO_VIEW_UNIQUE_ID);
					infoView.EditAssetInfo(selectedasset.getId(), searchResult.getLibrary());
					infoView.setVisible(true);
				} else {
					DisplayAsset dasset = this.searchResult.getLibrary().getLibraryModel().findDisplayAssetByURN(selectedasset.getURN());
				
					if (dasset != null) {
						infoView = (InfoViewCtrl)framework.OpenOrCreateToolWindow(INFO_VIEW_UNIQUE_ID);				
						infoView.EditAssetInfo(dasset.getAssetId(), this.searchResult.getLibrary());
						infoView.setVisible(true);	
						this.searchResult.getLibrary().getViewer().genericSelection(selectedasset.getURN());
					}
				} 
			}	
		}

		/// <summary>
		/// The URN takes precedence over the id. The info window is shown even when both are blank,
		/// though then nothing is loaded into it. The library viewer selection happens only when a
		/// URN is present.
		/// </summary>
		private void OpenCurrentlySelectedAsset() {
			AssetQueryResultAsset selectedasset = this.getCurrentlySelectedasset();
			
			if(selectedasset != null) {
				InfoViewCtrl infoView = (InfoViewCtrl)framework.OpenOrCreateToolWindow(INFO_VIEW_UNIQUE_ID);

				if(selectedasset.getURN()!=null && selectedasset.getURN().Trim().Length>0) {
					infoView.LoadAssetInfo(selectedasset.getURN(), this.searchResult.getLibrary());
				}
				else if(selectedasset.getId()!=null && selectedasset.getId().Trim().Length>0) {
					infoView.LoadAssetInfoById(selectedasset.getId(), this.searchResult.getLibrary());
				}
				infoView.setVisible(true);

				if(selectedasset.getURN()!=null && selectedasset.getURN().Trim().Length>0) {
					this.searchResult.getLibrary().getViewer().genericSelection(selectedasset.getURN());
				}
			}
		}
		#region IViewPage Members

		public void SaveInfo() {
		}

		public object GetInfo() {
			return null;
		}

		/// <summary>
		/// Can be called many times; each call clears the existing rows and toolbar buttons before
		/// rebuilding them. Any exception is logged, and the remaining steps are skipped, so the
		/// page can be left half loaded.
		/// </summary>
		public void LoadInfo(object InfoObject) {
			if(logger.isLoggable(Level.FINER)){
				logger.entering(CLASS_NAME,"LoadInfo");
			}
			try {
				this.CleanSearchResult();				
				// Detaching the comparer lets the rows be added unsorted. Assigning it again at
				// the end sorts the whole list once.
				listAssetSearchRes.ListViewItemSorter = null;

				// Throws InvalidCastException when InfoObject is not a SearchResult; the catch
				// below logs it.
				this.searchResult = (SearchResult)InfoObject;
				activeLib = searchResult.getLibrary();

				ResAssets = this.searchResult.getResultItems();				
				if(ResAssets!=null) {
					java.util.Iterator iter = ResAssets.iterator();
					
					AssetQueryResultAsset asset;
					while(iter.hasNext()) {
						asset = (AssetQueryResultAsset)iter.next();				
						// The subitems follow the column order Name, Version, Description.
						ListViewItem li = listAssetSearchRes.Items.Add(asset.getName());
						li.SubItems.Add(asset.getVersion());
						li.SubItems.Add(asset.getDescription());
						li.Tag = asset;
					}										
				} 
				else {
					if(logger.isLoggable(Level.INFO)){
						logger.info("ResAssets = null");
						}					
				}
				
				this.toolBarTop.ImageList = IconManager.GetMainImageList();

				// Without this clear, each reload would add another copy of every button.
				this.toolBarTop.Buttons.Clear();
				this.toolBarTop.Buttons.Add(SearchButtonActions.getButtonClear());
				this.toolBarTop.Buttons.Add(SearchButtonActions.getButtonSearch());
				
				this.btRecentSearches = SearchButtonActions.getButtonRecentSearch();				
				// Fills the new button's drop-down before the button is added to the toolbar.
				updateRecentMenuButton(btRecentSearches);

				this.toolBarTop.Buttons.Add(this.btRecentSearches);
				
				//If this is ad hoc..
				if(this.searchResult is AdHocAbleSearchResult && !IsAnonymous()) {
					this.toolBarTop.ImageList = IconManager.GetMainImageList();
					LLToolBarButton btnQuery = new LLToolBarButton();
					btnQuery.ImageIndex = IconManager.getImageNum("new_query_wizard.gif");
					btnQuery.ToolTipText = "Create ad-hoc query";
					btnQuery.Tag = 3;
					// Inserted at index 3, right after the clear, search and recent-search
					// buttons. Its Tag of 3 selects the wizard branch in toolBarTop_ButtonClick.
					this.toolBarTop.Buttons.Insert(3,btnQuery);
					this.adHocAbleSearchResult = (AdHocAbleSearchResult)this.searchResult;
				}
				
				// Resets the comparer and requests ascending order on column 0 (Name). Reattaching
				// it on the next line applies this order.
				this.SearchResultComparer.ToInitialState();
				this.SearchResultComparer.SetColumnSortOrder(0, SortOrder.Ascending);
				this.listAssetSearchRes.ListViewItemSorter = this.SearchResultComparer;

			}	catch (Exception exc){
				logger.severe(CLASS_NAME,"LoadInfo", exc.ToString());
				}
			
			if(logger.isLoggable(Level.FINER)){
				logger.exiting(CLASS_NAME,"LoadInfo");
			}
		}

		/// <summary>
		/// Adds one menu entry per SearchManager operation, in the manager's order, then a
		/// separator and "Clear Recent Searches". For example, with two operations the menu indices
		/// are 0 and 1 for history, 2 for the separator and 3 for clear. DropDownHistory_Click
		/// relies on this index mapping. The button is enabled only when there is at least one
		/// operation; otherwise its Enabled state stays as it was.
		/// </summary>
		private void updateRecentMenuButton(com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBarButton butResentSearch) {
			ContextMenu recentMenu = new ContextMenu();

			SearchManager manager = SearchManager.getInstance();
			ArrayList operations = manager.getOperations();
			int n = operations.Count;
			if (n>0) {
				for(int i=0 ; i<n ; i++){
					SearchOperation operation = (SearchOperation)operations[i];
					butResentSearch.DropDownMenu.MenuItems.Add(operation.getDescription(), new System.EventHandler(this.DropDownHistory_Click));
				}
				butResentSearch.DropDownMenu.MenuItems.Add("-");
				butResentSearch.DropDownMenu.MenuItems.Add("Clear Recent Searches", new System.EventHandler(this.CleanRecentSearches_Click));
				butResentSearch.Enabled = true;
			}
			else {
				butResentSearch.DropDownMenu.MenuItems.Add("-");
				butResentSearch.DropDownMenu.MenuItems.Add("Clear Recent Searches", new System.EventHandler(this.CleanRecentSearches_Click));
			}
		}

		/// <summary>
		/// Uses the clicked item's position in the menu as the index into the manager's current
		/// operations. This works because history entries come first and in the same order. An
		/// index out of range is caught and logged.
		/// </summary>
		private void DropDownHistory_Click(object sender, System.EventArgs e)
		{
			try	{			
				SearchManager manager = SearchManager.getInstance();
				ArrayList operations = manager.getOperations();
				MenuItem sendermi = (MenuItem)sender;
				manager.ExecuteOperation((SearchOperation)operations[sendermi.Index]);

			}catch (Exception exc){
					logger.severe(CLASS_NAME,"DropDownHistory_Click() Catch()",exc.ToString());
				}
		}	

		/// <summary>
		/// Empties the shared history and the result list. It then rebuilds the sender's menu with
		/// only the separator and the clear entry, leaving the menu in the same shape
		/// updateRecentMenuButton gives an empty history.
		/// </summary>
		private void CleanRecentSearches_Click(object sender, System.EventArgs e)  {
			try	{	
				clearHistory();
				this.CleanSearchResult();
				MenuItem item = (MenuItem)sender;
				ContextMenu parent_menu = (ContextMenu)item.Parent;
				parent_menu.MenuItems.Clear();
				parent_menu.MenuItems.Add("-");
				parent_menu.MenuItems.Add("Clear Recent Searches", new System.EventHandler(this.CleanRecentSearches_Click));
			}
			catch (Exception exc) {
				logger.severe(CLASS_NAME,"CleanRecentSearches_Click() Catch()",exc.ToString());
			}
		}

		/// <summary>
		/// Static because it only touches the SearchManager singleton; it does not update any
		/// page's menu.
		/// </summary>
		public static void clearHistory(){
			SearchManager.getInstance().clear();
		}	
		public void setView(IView View) {
			this.parentView = View;
		}

		public IView getView() {
			return this.parentView;
		}

		/// <summary>
		/// The count comes from ResAssets and is 0 before any load. Both the singular and plural
		/// labels are passed to SearchResultLabelProvider together with the count. The result fills
		/// the first placeholder of the SEARCH_VIEW.SUBCAPTION template.
		/// </summary>
		public string getTitle() {
			int n=0;
			if(ResAssets!=null)
				n = ResAssets.size();

			String assetsLabel = SearchResultLabelProvider.getTitle(LibraryMessages.GetString("ASSET"),LibraryMessages.GetString("ASSETS"),n);
			return System.String.Format(ViewMessages.GetString("SEARCH_VIEW.SUBCAPTION"), new String[] {assetsLabel});
		}

		public string getName() {
			return getTitle();
		}

		public int getImageIndex() {
			return TreeViewIconManager.getImageNum("asset.gif");
		}

		public int getPageType() {
			return 10;
		}

		public string getID() {
			return "";
		}

		public bool IsDirty() {
			return false;
		}

		public bool IsReadOnly() {
			return true;
		}

		public void FillToolbar(LLToolBar toolBarTop) {
		
		}

		public void setActiveTab(int TabIndex) {
		}

		#endregion

		/// <summary>
		/// Clears only the visible rows and resets the search window's caption when its frame is
		/// found. searchResult and ResAssets are kept, so getTitle still counts the earlier
		/// results.
		/// </summary>
		private void CleanSearchResult()	{
			this.listAssetSearchRes.Items.Clear();
			LogidexPackageLib.IVsWindowFrame vswf = framework.FindToolWindowFrame(SEARCH_VIEW_UNIQUE_ID);			
			if(vswf!=null) {
				vswf.SetProperty(FRAME_CAPTION_PROPERTY, com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers.ViewMessages.GetString("SEARCH_VIEW.CAPTION"));           
			}
		}
		
		#region EventHandlers

		/// <summary>
		/// Buttons are dispatched by their integer Tag, and buttons with any other Tag type are
		/// ignored. A null Tag throws here, and the outer catch logs it.
		/// </summary>
		private void toolBarTop_ButtonClick(object sender, com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBarButtonClickEventArgs e) {
			try	{
				if (e.Button.Tag.GetType().Equals(typeof(int)))	{
					int tag = (int)e.Button.Tag;
			
					switch (tag) {
						case 0 :
							this.CleanSearchResult();
							break;
						case 1 :
							SearchButtonActions.showSearchDialog(this.framework);
							break;
						case 2 :
							// Reruns the manager's current operation; it does nothing when there
							// is none.
							SearchOperation operation = SearchManager.getInstance().getCurrentOperation();
							if(operation!=null) {
								SearchManager.getInstance().ExecuteOperation(operation);
							}
							break;
						case 3 :
							// Builds the query wizard with three pages in the order main, search
							// criteria, NFRs. It loads them from the ad-hoc strategy and opens on
							// the first page.
							AssetQueryWizard circusRingMaster = new AssetQueryWizard();
							com.selrorex.VSAddIn.AssetUserAddIn.Wizards.AbstractWizard queryWizard = circusRingMaster.getAbstractWizard();
							AssetQueryMainPage assetqmp = new AssetQueryMainPage();							
							QueryNFRsPage qnrp = new QueryNFRsPage();
							queryWizard.AddPage(assetqmp);
							AssetQuerySearchCriteria assetqsc = new AssetQuerySearchCriteria();
							queryWizard.AddPage(assetqsc);							
							queryWizard.AddPage(qnrp);							
							queryWizard.LoadInfo(this.adHocAbleSearchResult.getAdHocStrategy());						
							queryWizard.SetPageActive(0);							
							// Modal, owned by the framework's window handle. Nothing is created
							// unless the user confirms with OK.
							if (circusRingMaster.ShowDialog(FrameworkObj.getInstance().GetHandle())== DialogResult.OK){
								ILibraryDispatcher library = this.adHocAbleSearchResult.getLibrary();
								StandardQuery query = null;
								AssetQueryIdentifier queryId = null;
								try {								
									query = (StandardQuery) this.adHocAbleSearchResult.getAdHocStrategy().getAdHocQuery();
									queryId = library.createStandardQuery(query);
								} 
								catch (LibraryException le){
									Exception targetException = le.getTargetException();
									MessageBox.Show(targetException.Message, "Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);	
								}
								
								if (queryId != null){
									InfoViewCtrl infoView = (InfoViewCtrl)framework.OpenOrCreateToolWindow(INFO_VIEW_UNIQUE_ID);
									// Wraps the new query id together with its library so the info
									// window can load the query.
									StandardQueryIdentifierWrapper qWrapper = new StandardQueryIdentifierWrapper(queryId,library);								
									infoView.LoadStandardQueryInfo(qWrapper);						
									infoView.setVisible(true);
								}
							}								
							
							break;
					}
				}
			}catch (Exception exc){
					logger.severe(CLASS_NAME,"toolBarTop_ButtonClick() Catch()",exc.ToString());
				}
		}
	
		private void listAssetSearchRes_ColumnClick(object sender, ColumnClickEventArgs e)	{
			try	{
				// The comparer is told which column was clicked, then the list is re-sorted. The
				// resulting order for a repeated click depends on the comparer.
				this.SearchResultComparer.SetColumn(e.Column);
				this.listAssetSearchRes.Sort();
				
			}	catch (Exception exc)	{
				logger.severe(CLASS_NAME,"listAssetSearchRes_DoubleClick() Catch()",exc.ToString());
				}
		}	

		private void listAssetSearchRes_DoubleClick(object sender, System.EventArgs e)	{
			try	{
				this.OpenCurrentlySelectedAsset();
				}catch (Exception exc){
					logger.severe(CLASS_NAME,"listAssetSearchRes_DoubleClick() Catch()",exc.ToString());
				}
		}

		/// <summary>
		/// Only asset catalogers may drag. The payload is the selected AssetQueryResultAsset
		/// itself, offered for copy or move.
		/// </summary>
		private void listAssetSearchRes_ItemDrag(object sender, ItemDragEventArgs e) {
			if (this.IsAssetCataloger()) {
				if (logger.isLoggable(Level.FINEST))
					logger.finest(CLASS_NAME, "listAssetSearchRes_ItemDrag", "isAssetCataloger=true");

				
				AssetQueryResultAsset draggedObject = getCurrentlySelectedasset();
				if(draggedObject != null) {
					if (logger.isLoggable(Level.FINEST))
						logger.finest(CLASS_NAME, "SearchResultAssetPage_MouseDown", "draggedObject=" + draggedObject.ToString());

					this.DoDragDrop(draggedObject, DragDropEffects.Copy | DragDropEffects.Move);

					if (logger.isLoggable(Level.FINEST))
						logger.finest(CLASS_NAME, "SearchResultAssetPage_MouseDown", "dragging AssetQueryResultAsset");
				}
			}
		}
		#endregion
	}
}
