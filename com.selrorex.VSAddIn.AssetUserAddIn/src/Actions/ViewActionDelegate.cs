/*
 * Gives view commands a shared base and defines commands to acquire, delete and discuss assets,
 * along with a variant that fetches its selection from the library tree. ViewActionDelegateAdapter
 * keeps the tool window passed to Init and reads the selected object from it. Subclasses override
 * Run and act on that selection through the FrameworkObj singleton and the active library. After
 * changing an asset, a command looks up the asset's pages in the info view window by URN or id and
 * refreshes or closes them. Without a prior Init, the base getSelection returns null and Run does
 * nothing; AssetTreeActionDelegate instead opens the library tree window itself.
 */
using System;

using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Wizards;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;

using com.selrorex.logidex.plugins.core;

using System.Windows.Forms;

using com.selrorex.VSAddIn.AssetUserAddIn.Views;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Actions
{
	#region ViewActionDelegateAdaper Class
	public class ViewActionDelegateAdapter
	{
       #region Init Methods
        /// <summary>
        /// Stores the window whose selected object later commands act on; calling Init again
        /// replaces it.
        /// </summary>
        public void Init(IToolWindow toolWindow)
        {
            this.toolWindow = toolWindow;
        }
    #endregion

    #region Utility Methods
        protected FrameworkObj GetFramework() {
			return FrameworkObj.getInstance();
    }

		/// <summary>
		/// Returns null when no window was given to Init; subclasses may override this to locate a
		/// window themselves.
		/// </summary>
		protected virtual object getSelection() {
      if (toolWindow != null) {
        return toolWindow.getSelectedObject();
      }

		  return null;
		}
    #endregion

		/// <summary>
		/// Does nothing here; each command overrides it.
		/// </summary>
		public virtual void Run()
		{}

    #region Member Variable
    protected IToolWindow   toolWindow = null;

    #endregion

    /// <summary>
    /// Compares types exactly, so a selection whose type derives from testType yields null, as does
    /// an empty selection.
    /// </summary>
    protected virtual object getSelectedObject(Type testType) {
      object selObject = getSelection();
      if (selObject == null)
        return null;

      if (selObject.GetType().Equals(testType))
        return selObject;

      return null;
    }
	}
  #endregion

  #region Acquire Asset Command Class
  /// <summary>
	/// Summary description for AcquireAssetAction.
	/// </summary>
	public class AcquireAssetAction : ViewActionDelegateAdapter
	{
		/// <summary>
		/// Only a published asset runs the acquisition wizard. The license the wizard returns is
		/// stored on the wrapper, and the open asset page then refreshes its acquisition status.
		/// </summary>
		public override void Run()
		{
	    object selObject = getSelection();
		  if (null != selObject)
		  {
        if (selObject is DisplayAssetWrapper || selObject is PublishedAssetWrapper || selObject is CapturedAssetWrapper) {
          string urn    = null;
          ILibraryDispatcher _Lib = GetFramework().getActiveLibrary();
          if (selObject is PublishedAssetWrapper) {
            PublishedAssetWrapper publishWrap    = (PublishedAssetWrapper)selObject;
            urn                   = publishWrap.getURN();
            string  id                            = publishWrap.getPublishedAsset().getAssetId();

            AcquisitionWizard wizard              = new AcquisitionWizard(_Lib.getAssetSource(), urn, id, publishWrap.getPublishedAsset().getName());
            // The wizard is modal and owned by the host window; cancelling it leaves the wrapper
            // and the pages unchanged.
            if (wizard.ShowDialog(FrameworkObj.getInstance().GetHandle()) == DialogResult.OK ) {
              publishWrap.setAssetLicense(wizard.getLicense());
              // FindToolWindow does not create the info view, so if that window is closed there is
              // no page to refresh.
              object obj                          = GetFramework().FindToolWindow(InfoViewCtrl.GUID);
              if (obj != null) {
                InfoViewCtrl controlWindow        = (InfoViewCtrl)obj;
                if (controlWindow != null && urn != null) {
                  AssetViewer assetViewer         = (AssetViewer)controlWindow.FindPage(urn, PageType.ASSET_PAGE);
                  if (assetViewer != null) {
                    assetViewer.UpdateAquisitionStatus();
                  }
                }
              }
            }
          }
        }
      }
    }
	}
  #endregion

  #region Show Asset Tree Command Class
  /// <summary>
  /// Summary description for AssetTreeActionDelegate.
  /// </summary>
  public class AssetTreeActionDelegate : ViewActionDelegateAdapter
  {
    /// <summary>
    /// Falls back to the library tree window when no window was given. It opens or creates that
    /// window and keeps it in toolWindow, so later calls read from the same window.
    /// </summary>
    protected override object getSelection ()
    {
      if (toolWindow != null)
        return toolWindow.getSelectedObject();

      toolWindow            = (LibraryTreeCtrl)GetFramework().OpenOrCreateToolWindow(LibraryTreeCtrl.GUID);
      return toolWindow.getSelectedObject();
    }

  }
  #endregion

  #region Delete Asset Command Class
  /// <summary>
  /// Summary description for DeleteAssetAction.
  /// </summary>
  public class DeleteAssetAction : ViewActionDelegateAdapter
  {
  private static string CLASS_NAME = "DeleteAssetAction";
  private static com.selrorex.common.logging.Logger logger;

  public DeleteAssetAction()
    {
    logger = com.selrorex.common.logging.Logger.getLogger(CLASS_NAME);
    }

    /// <summary>
    /// Runs the command
    /// </summary>
    public override void Run() 
      {
      try
        {
        ILibraryDispatcher _Lib = FrameworkObj.getInstance().getActiveLibrary();
        object selObject = getSelection();
        if (null != selObject) 
           {
           // Catalog and display assets can be deleted. Both give the id used for deletion and the
           // title shown in the confirmation.
           if (selObject is DisplayAssetWrapper || selObject is CatalogAssetWrapper) 
             {
             string id            = null;
             string title         = null;
             if (selObject is CatalogAssetWrapper) 
               {
               id                 = ((CatalogAssetWrapper)selObject).getId();
               title              = ((CatalogAssetWrapper)selObject).getDisplayTitle();
               string  urn        = ((CatalogAssetWrapper)selObject).getURN();
               } 
             else 
               {
               id                 = ((DisplayAssetWrapper)selObject).getId();
               title              = ((DisplayAssetWrapper)selObject).getDisplayTitle();
               string  urn        = ((DisplayAssetWrapper)selObject).getURN();
               }

             if (id != null) 
               {
               // The localized header and message are format strings: both are filled with the
               // word "asset", and the message also receives the title.
               string caption     = string.Format(LibraryMessages.GetString("DELETE_DILAOG_HEADER"), "asset");
               string message     = string.Format(LibraryMessages.GetString("DELETE_DILAOG_MESSAGE"), "asset", title);
               if (System.Windows.Forms.MessageBox.Show(message,  caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK ) 
                 {
                   try 
                   {
                   // The asset is deleted in the library first; the catalog entry and the open
                   // pages are dealt with only if this call succeeds.
                   _Lib.deleteAsset(id);
                   }
                 catch (Exception e) 
                   {   // Notify the user of the problem, then rethrow the exception.
                   string  str        = LibraryMessages.GetString("ASSET");
                   Exception t        = e.InnerException;
                   String extMsg      = "";
                    // A lock held by another user is recognized only when it is the inner
                    // exception of the failure; it adds an extra phrase to the message.
                    if (t != null && t is com.selrorex.automation.AssetLockException)
                           extMsg = ": Asset is locked by other user";
                   string  _msg       = string.Format(LibraryMessages.GetString("DELETE_OBJECT_FAILED"), str);
                   LibOperExceptionDialog msgBox = new LibOperExceptionDialog(LibraryMessages.GetString("ERROR_HEADER"), _msg+extMsg, e.ToString());
                 
                   msgBox.ShowDialog(FrameworkObj.getInstance().GetHandle());
                   // Rethrown to the outer catch, which logs it, so the catalog removal and page
                   // closing below are skipped.
                   throw e;                           // Propagate original exception
                   }
                 _Lib.getCatalog().removeAsset(id);

                 ///  Close any windows that might be open that contain the asset
                 ///   This prevent the applicaiton from trying to update a deleted
                 ///   asset

                 InfoViewCtrl controlWindow;
                 // Opened or created here, unlike the lookups in the other commands, so the pages
                 // can be searched even when the info view was closed.
                 controlWindow          = (InfoViewCtrl)FrameworkObj.getInstance().OpenOrCreateToolWindow(InfoViewCtrl.GUID);  
                 ITabPage dispAsstEditor    = controlWindow.FindPage(id, PageType.ASSET_EDIT_PAGE);
                 if (dispAsstEditor != null)
                   {
                   dispAsstEditor.Dirty   = false;
                   controlWindow.PageClose(dispAsstEditor);
                   }

                 com.selrorex.external.library.DisplayAsset aDispAsset;
                 // The asset page is keyed by URN, which comes from the library model's display
                 // asset for this id. If the model no longer holds that asset, the asset page
                 // stays open.
                 aDispAsset             = _Lib.getLibraryModel().findDisplayAssetById(id);
                 if (aDispAsset != null)
                   {
                   dispAsstEditor     = controlWindow.FindPage(aDispAsset.getAssetURNString(), PageType.ASSET_PAGE);
                   if (dispAsstEditor != null)
                     {
                     dispAsstEditor.Dirty = false;
                     controlWindow.PageClose(dispAsstEditor);
                     }
                  }
                }
              }
            }
          }
        }
      catch(Exception e)
        {
        // Failures, including the rethrown delete error, are logged rather than passed to the
        // caller.
        logger.severe(CLASS_NAME,"Run", e.ToString());
        }
      }
    }
    #endregion

  #region Discuss Asset Command Class
  /// <summary>
  /// Summary description for DiscussAssetAction.
  /// </summary>
  public class DiscussAssetAction : ViewActionDelegateAdapter
    {
    private static string CLASS_NAME = "DiscussAssetAction";
    /// <summary>
    /// Unlike in the other commands, this logger is set once by the static initializer.
    /// </summary>
    private static com.selrorex.common.logging.Logger logger = com.selrorex.common.logging.Logger.getLogger(CLASS_NAME);
    private static  string START_HTML_TEMPLATE = "";

    public override void Run()
      {
      try {
        if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
          logger.entering(CLASS_NAME, "DiscussAssetAction");
                }
        object selObject = getSelection();
        if (null != selObject) {
          if (selObject is DisplayAssetWrapper || selObject is PublishedAssetWrapper) {
            string urn=null;
            ILibraryDispatcher  _Lib  = GetFramework().getActiveLibrary();

            if (selObject is DisplayAssetWrapper) {
              DisplayAssetWrapper       assetWrapper    = (DisplayAssetWrapper)selObject;
              urn                   = assetWrapper.getURN();
            }
            else if (selObject is PublishedAssetWrapper) {
              PublishedAssetWrapper     assetWrapper    = (PublishedAssetWrapper)selObject;
              urn                   = assetWrapper.getURN();
            }
            // Both wrapper types provide a URN, and the forum is opened for it with the active
            // library.
            com.selrorex.VSAddIn.AssetUserAddIn.Core.Utility.launchAssetForum(_Lib, urn);
          }
        }
      }
       catch(Exception e)
         {
         logger.severe(CLASS_NAME,"Run", e.ToString());
         }
      }
    #endregion
    }

}
