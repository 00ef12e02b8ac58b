/*
 * Carries out three commands on the item selected in the add-in's tool windows: running a saved
 * asset query, saving and closing an asset's open edit page, and subscribing to an asset. Each Run
 * reads the selection and pulls the identifiers it needs from the wrapper. It then acts through
 * the library or the wrapper and refreshes the matching page in the info view window, which it
 * finds by URN or id and page type. The first two classes get the selection and framework through
 * ViewActionDelegateAdapter and log any exception instead of throwing it. SubscribeAssetAction is
 * given its selection in its constructor and has no catch, so its exceptions reach the caller.
 */
using System;

using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;

using com.selrorex.automation.asset;

using com.selrorex.logidex.plugins.core;
using com.selrorex.external.library;

using com.selrorex.common.logging;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Actions
{
  #region Run Query Action Class
  /// <summary>
  /// Summary description for RunQueryAction.
  /// </summary>
  public class RunQueryAction : ViewActionDelegateAdapter
  {
  private static string CLASS_NAME = "RunQueryAction";
  /// <summary>
  /// Static, so it is shared by every instance; each constructor call reassigns it, and the catch
  /// in Run logs through it.
  /// </summary>
  private static com.selrorex.common.logging.Logger logger;

  public  RunQueryAction()
    {
    logger = com.selrorex.common.logging.Logger.getLogger(CLASS_NAME);
    }

  /// <summary>
  /// Runs the selected query and updates its open query page with the result. Only a selection that
  /// is an AssetQueryIdentifierWrapper is handled; anything else, including null, does nothing.
  /// </summary>
  public override void Run()
    {
    try {
      object selObject = getSelection();
      if (null != selObject && selObject is AssetQueryIdentifierWrapper) {
          string urn        = null;
          AssetQueryIdentifierWrapper queryIdWrap   = null;

          queryIdWrap       = (AssetQueryIdentifierWrapper)selObject;
          // The selection must also be a DefaultAssetQueryIdentifierWrapper; otherwise the cast
          // throws and the outer catch logs the error.
          urn               = ((DefaultAssetQueryIdentifierWrapper) queryIdWrap).getURN();
          SearchManager sm  = SearchManager.getInstance();

          // Opened or created before the type check so that both branches can look up the query
          // page in it.
          InfoViewCtrl controlWindow         = (InfoViewCtrl)GetFramework().OpenOrCreateToolWindow(InfoViewCtrl.GUID);
          // The query type picks the branch. The TAQ type uses the asset query page, standard
          // selected assets and operation code 10; every other type uses the model-based page,
          // model-based selected assets and code 11.
          if (queryIdWrap.getType().Equals(AssetQueryIdentifierWrapper.getTYPE_TAQ() ) ) {
            if (controlWindow != null) {
              ITabPage assetViewer      = controlWindow.FindPage(urn, PageType.ASSET_QUERY_PAGE );
              try {
                if (assetViewer != null) {
                  // Unsaved edits are saved first, with warnings switched off, so the search runs
                  // against the stored query. The finally block turns warnings back on even if the
                  // save or the search throws.
                  if (assetViewer.Dirty) {
                    assetViewer.ShowWarnings     = false;
                    assetViewer.Save();
                  }
                }

                SearchResultCtrl resultWindow     = (SearchResultCtrl)GetFramework().OpenOrCreateToolWindow(SearchResultCtrl.GUID);
                resultWindow.setVisible(true);

                SearchOperation op                = new SearchOperation(((DefaultAssetQueryIdentifierWrapper)queryIdWrap).getLibrary(), queryIdWrap, ((AssetQueryIdentifierWrapper)queryIdWrap).getName(), 10);
                // Runs through the SearchManager singleton, and its result items are read straight
                // afterwards.
                SearchResult searchResult         = sm.ExecuteOperation(op);
                ILibraryDispatcher Library        = GetFramework().getActiveLibrary();
                // The query wrapper comes from the open page, so its attached assets are the ones
                // marked below and then reloaded into that page.
                AssetQueryWrapper assetQueryWrap  = (AssetQueryWrapper)assetViewer.GetInfo();
                java.util.ArrayList resultSet     = searchResult.getResultItems();
                for (int i=0; i<resultSet.size(); i++) {
                  AssetQueryResultAsset sasset    = (AssetQueryResultAsset)resultSet.get(i);
                  int resAndSel                   = sasset.getResultAndSelectedMembership();
                  // Membership 1 leaves the attached asset untouched; any other value sets its
                  // valid flag, which is true only for 2. For example, results with memberships 1,
                  // 2 and 3 leave the first alone, mark the second valid and mark the third
                  // invalid.
                  if (resAndSel != 1) {
                    StandardQuerySelectedAsset selAsset = (StandardQuerySelectedAsset)assetQueryWrap.getAttachedAsset(sasset.getURN());
                    selAsset.setValid(resAndSel == 2);
                  }
                }

                // Reloading the page shows the updated valid flags.
                assetViewer.LoadInfo(assetQueryWrap);
                resultWindow.setVisible(true);
              }
              finally {
                if (assetViewer != null) {
                  assetViewer.ShowWarnings     = true;
                }
              }
            }
          }
          else {
            if (controlWindow != null) {
              ITabPage assetViewer     = controlWindow.FindPage(urn, PageType.MBS_QUERY_PAGE );
              try {
                if (assetViewer != null) {
                  if (assetViewer.Dirty) {
                    assetViewer.ShowWarnings     = false;
                    assetViewer.Save();
                  }
                }

                SearchResultCtrl resultWindow     = (SearchResultCtrl)GetFramework().OpenOrCreateToolWindow(SearchResultCtrl.GUID);
                resultWindow.setVisible(true);

                // Same steps as the TAQ branch; only the page type, the cast of the selected
                // assets and the operation code differ.
                SearchOperation op                = new SearchOperation(((DefaultAssetQueryIdentifierWrapper)queryIdWrap).getLibrary(), queryIdWrap, ((AssetQueryIdentifierWrapper)queryIdWrap).getName(), 11);
                SearchResult searchResult         = sm.ExecuteOperation(op);
                ILibraryDispatcher Library        = GetFramework().getActiveLibrary();
                AssetQueryWrapper assetQueryWrap  = (AssetQueryWrapper)assetViewer.GetInfo();
                java.util.ArrayList resultSet     = searchResult.getResultItems();
                for (int i=0; i<resultSet.size(); i++) {
                  AssetQueryResultAsset sasset    = (AssetQueryResultAsset)resultSet.get(i);
                  int resAndSel                   = sasset.getResultAndSelectedMembership();
                  if (resAndSel != 1) {
                    ModelBasedQuerySelectedAsset selAsset = (ModelBasedQuerySelectedAsset)assetQueryWrap.getAttachedAsset(sasset.getURN());
                    selAsset.setValid(resAndSel == 2);
                  }
                }
                assetViewer.LoadInfo(assetQueryWrap);
                resultWindow.setVisible(true);
              }
              finally {
                if (assetViewer != null) {
                  assetViewer.ShowWarnings     = true;
                }
              }
            }
          }
        }
    }
    catch(Exception e)
      {
      // Errors from either branch end here and are only logged.
      logger.severe(CLASS_NAME,"Run", e.ToString());
      }
    }
  }
  #endregion

  #region Submit For Publish Action Class
  /// <summary>
  /// Summary description for SubmitForPublishAssetAction.
  /// </summary>
  public class SubmitForPublishAssetAction : ViewActionDelegateAdapter
  {
  private static string CLASS_NAME = "SubmitForPublishAssetAction";
  private static com.selrorex.common.logging.Logger logger;

  public  SubmitForPublishAssetAction()
    {
    logger = com.selrorex.common.logging.Logger.getLogger(CLASS_NAME);
    }

  /// <summary>
  /// Saves and closes the open edit page of a selected catalog or captured asset; the page is
  /// looked up by the asset's id.
  /// </summary>
  public override void Run()
    {
    try {
      object selObject = getSelection();
      if (null != selObject) {
        // Catalog assets give their id directly; captured assets give the id of the captured asset
        // they wrap.
        if (selObject is CatalogAssetWrapper || selObject is CapturedAssetWrapper) {
          string  id = null;
          string title = null;
          if (selObject is CatalogAssetWrapper) {
            id = ((CatalogAssetWrapper)selObject).getId();
            title = ((CatalogAssetWrapper)selObject).getDisplayTitle();
            }
          else {
            id = ((CapturedAssetWrapper)selObject).getCapturedAsset().getId();
            title = ((CapturedAssetWrapper)selObject).getCapturedAsset().getName();
            }

          // FindToolWindow does not create the info view, so when that window is not open nothing
          // is saved or closed.
          object obj = GetFramework().FindToolWindow(InfoViewCtrl.GUID);
          if (obj != null) {
            InfoViewCtrl controlWindow = (InfoViewCtrl)obj;

            if (controlWindow != null) {
              ITabPage assetEdView        = controlWindow.FindPage(id, PageType.ASSET_EDIT_PAGE );
              if (assetEdView != null) {
                // A dirty page is brought to the front before it is saved; a clean page is saved
                // and closed without being activated.
                if (assetEdView.Dirty) {
                  controlWindow.ActivatePage(assetEdView);
                }
                controlWindow.SavePage(assetEdView);
                controlWindow.PageClose(assetEdView);
              }
            }
          }
        }
      }
    }
    catch(Exception e)
      {
      logger.severe(CLASS_NAME,"Run", e.ToString());
      }
    }
  }
  #endregion

  #region Subscribe Asset Command Class
  /// <summary>
  /// Summary description for SubscribeAssetAction.
  /// </summary>
  public class SubscribeAssetAction
  {
  /// <summary>
  /// The item supplied by the caller; Run does nothing when it is null.
  /// </summary>
  private object m_selection = null;

  public  SubscribeAssetAction(object targetObject)
    {
    m_selection = targetObject;
    }

  /// <summary>
  /// Subscribes to a display, published or captured asset and then updates the open pages that show
  /// it. The identifiers that get set decide which pages are refreshed: display and captured assets
  /// set both URN and id, while a published asset sets only the URN.
  /// </summary>
  public void Run()
    {
    if (null != m_selection) {
      if (m_selection is DisplayAssetWrapper || m_selection is PublishedAssetWrapper || m_selection is CapturedAssetWrapper) {
        string urn=null;
        string id=null;
        ILibraryDispatcher Library        = FrameworkObj.getInstance().getActiveLibrary();
        
        if (m_selection is DisplayAssetWrapper) {
          DisplayAssetWrapper       assetWrapper    = (DisplayAssetWrapper)m_selection;
          urn                   = assetWrapper.getURN();
          id                    = assetWrapper.getId();
          assetWrapper.subscribe();
        }
        else if (m_selection is PublishedAssetWrapper) {
          PublishedAssetWrapper     assetWrapper    = (PublishedAssetWrapper)m_selection;
          urn                   = assetWrapper.getURN();
          assetWrapper.subscribe();
        }
        else {
          CapturedAssetWrapper      assetWrapper    = (CapturedAssetWrapper)m_selection;
          // A captured asset is handled only when the library model holds a display asset with the
          // same id. It is then registered for notification by URN rather than subscribed through
          // the wrapper; otherwise both identifiers stay null and no page is touched.
          DisplayAsset dispAsset= Library.getLibraryModel().findDisplayAssetById(assetWrapper.getCapturedAsset().getId());
          if (dispAsset != null) {
            urn                 = assetWrapper.getURN();
            id                  = assetWrapper.getId();
            Library.registerForNotification(new string[]{urn});
          }
        }

        object obj = FrameworkObj.getInstance().FindToolWindow(InfoViewCtrl.GUID);
        if (obj != null) {
          InfoViewCtrl controlWindow = (InfoViewCtrl)obj;
          if (controlWindow != null) {
            if (urn != null) {
              AssetViewer assetViewer   = (AssetViewer)controlWindow.FindPage(urn, PageType.ASSET_PAGE);
              if (assetViewer != null) {
                object info = assetViewer.GetInfo();
                // Exact type match: a page whose info is a subclass of PublishedAssetWrapper is
                // not updated.
                if (info.GetType().Equals(typeof(PublishedAssetWrapper))) {
                  PublishedAssetWrapper pAssetWrapper = (PublishedAssetWrapper)info;
                  pAssetWrapper. getPublishedAsset().setSubscribed(true);
                  assetViewer.UpdateSubscriptionStatus();
                }
              }
            }
            // The edit page is keyed by id, so it is refreshed only for display and captured
            // assets.
            if (id != null) {
              AssetPropertiesEditor assetEd = (AssetPropertiesEditor)controlWindow.FindPage(id, PageType.ASSET_EDIT_PAGE );
              if (assetEd != null)
                assetEd.MarkAssetAsSubscribed();
            }
          }
        }
      }
    }
    }
  }
  #endregion
}
