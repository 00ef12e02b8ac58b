/*
 * Builds the three search toolbar buttons and manages the recent-search drop-down from the
 * singleton SearchManager history. The class is used only through static members because its
 * constructor is private. The buttons carry int Tags 0, 1 and 2, the ActionIdentifier values that
 * result pages switch on. updateRecentMenuButton fills the recent button's menu, and its static
 * handlers rerun a stored operation by menu position or clear the history.
 */
using System;
using System.Windows.Forms;
using com.selrorex.common.logging;
using System.Collections;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.search;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using SearchManager = com.selrorex.VSAddIn.AssetUserAddIn.Core.SearchManager;
using SearchOperation = com.selrorex.VSAddIn.AssetUserAddIn.Core.SearchOperation;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Views
{
	public class SearchButtonActions
	{
        public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
        /// <summary>
        /// Values match the Tags set by the button factories below and the cases in
        /// toolBarTop_ButtonClick.
        /// </summary>
        public enum ActionIdentifier { ClearHistory = 0, DoSearch = 1, doRecentSearch = 2 }
        private static string CLASS_NAME = "SearchButtonActions";
        private static Logger logger = Logger.getLogger(CLASS_NAME);

        private SearchButtonActions()
        {
        }

        /// <summary>
        /// Assumes the recent-search button sits at index 2, the position it gets when added after
        /// the clear and search buttons.
        /// </summary>
        public  static void updateRecentMenu(LLToolBar toolBarTop)
        {
            LLToolBarButton recentSearchButton = toolBarTop.Buttons[2];
            updateRecentMenuButton(recentSearchButton);
        }

        /// <summary>
        /// Clears existing entries first, so it can be called repeatedly on one button without
        /// duplicating items. The handlers are static and hold no page reference.
        /// </summary>
        public static void updateRecentMenuButton(LLToolBarButton butResentSearch)
        {
            ContextMenu menu = new ContextMenu();
            butResentSearch.DropDownMenu.MenuItems.Clear();
            SearchManager sm = SearchManager.getInstance();
            ArrayList history = sm.getOperations();
            int itemCount = history.Count;
			
            if ( itemCount > 0)
            {
                for (int i = 0; i < itemCount; i++)
                {
                    SearchOperation so = (SearchOperation)history[i];
                    butResentSearch.DropDownMenu.MenuItems.Add(so.getDescription(), new System.EventHandler(DropDownHistory_Click));
                }

                butResentSearch.DropDownMenu.MenuItems.Add("-");
                butResentSearch.DropDownMenu.MenuItems.Add("Clear Recent Searches", new System.EventHandler(CleanRecentSearches_Click));
                butResentSearch.Enabled = true;
            }
            else
            {
                butResentSearch.DropDownMenu.MenuItems.Add("-");
                butResentSearch.DropDownMenu.MenuItems.Add("Clear Recent Searches", new System.EventHandler(CleanRecentSearches_Click));
            }

        }

        /// <summary>
        /// Runs the operation at the clicked item's Index, which relies on history entries coming
        /// first in the menu in history order. Errors are logged.
        /// </summary>
        private static void DropDownHistory_Click(object sender, System.EventArgs e)
        {
            try
            {
                SearchManager sm = SearchManager.getInstance();
                ArrayList operations = sm.getOperations();

                MenuItem parent = (MenuItem)sender;
                sm.ExecuteOperation((SearchOperation)operations[parent.Index]);
            }
            catch (Exception se)
            {
                logger.severe( CLASS_NAME, "DropDownHistory_Click() Catch()", se.ToString() );
            }
        }

        /// <summary>
        /// Clears the shared history and resets the menu to the clear entry only, without touching
        /// any result list.
        /// </summary>
        private static void CleanRecentSearches_Click(object sender, System.EventArgs e)
        {
            try
            {
                clearHistory();

                MenuItem item = (MenuItem)sender;
                ContextMenu parent = (ContextMenu)item.Parent;                
            
                parent.MenuItems.Clear();
                parent.MenuItems.Add("-");
                parent.MenuItems.Add("Clear Recent Searches", new System.EventHandler(CleanRecentSearches_Click));
            }
            catch (Exception se)
            {
                logger.severe( CLASS_NAME, "CleanRecentSearches_Click() Catch()", se.ToString() );
            }
        }

        public static void clearHistory()
        {
            SearchManager sm = SearchManager.getInstance();
            sm.clear();
        }
        
        /// <summary>
        /// Opens the search dialog modally, owned by the framework window and built from the
        /// FrameworkObj singleton's library manager.
        /// </summary>
        public static void showSearchDialog(FrameworkObj Framework)
        {

            FrameworkObj framework = FrameworkObj.getInstance();

            AssetSearchDialog dlg = new AssetSearchDialog(framework.getLibraryManager());

            dlg.ShowDialog(framework.GetHandle());
        }

        /// <summary>
        /// Each factory returns a fresh button whose int Tag selects the action in
        /// toolBarTop_ButtonClick. Icons are looked up in IconManager by file name.
        /// </summary>
        public static LLToolBarButton getButtonClear()
        {
            LLToolBarButton btnToBeReturned = new LLToolBarButton();
            
            btnToBeReturned.ImageIndex = IconManager.getImageNum("clear.gif");

            btnToBeReturned.ToolTipText = "Clear Result";
            btnToBeReturned.Tag = 0;
            return btnToBeReturned;
        }

        public static LLToolBarButton getButtonSearch()
        {
            LLToolBarButton btnToBeReturned = new LLToolBarButton();
            btnToBeReturned.ImageIndex = IconManager.getImageNum("asset_search.gif");
            btnToBeReturned.ToolTipText = "Search";
            btnToBeReturned.Tag = 1;
            return btnToBeReturned;
        }

        public static LLToolBarButton getButtonRecentSearch()
        {
            LLToolBarButton btnToBeReturned = new LLToolBarButton();
            btnToBeReturned.ImageIndex = IconManager.getImageNum("previous_asset_search.gif");
            btnToBeReturned.ToolTipText = "Recent Searches";
            btnToBeReturned.Tag = 2;
            // The drop-down style gives the button the menu that updateRecentMenuButton fills.
            btnToBeReturned.Style = LLToolBarButtonStyle.DropDown;
            
            return btnToBeReturned;
        }
	}
}
