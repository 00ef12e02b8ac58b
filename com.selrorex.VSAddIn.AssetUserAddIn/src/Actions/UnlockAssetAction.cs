/*
 * Unlocks the selected asset when it is a catalog or captured asset wrapper. The id and display
 * title come from the wrapper. Any open edit page for that id in the info tool window is closed
 * first, and the unlock stops if that page will not close. The unlock runs as an
 * UnlockAssetOperation inside a progress dialog. Errors are logged, and a web failure also shows a
 * connection-error dialog.
 */
using System;
using System.Windows.Forms;

using System.Net;
using EnvDTE;

using com.selrorex.common;
using com.selrorex.common.logging;
using com.selrorex.common.metadata;
using com.selrorex.common.metadata.asset;
using com.selrorex.automation.asset;
using com.selrorex.logidex.plugins;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Actions;
using com.selrorex.VSAddIn.AssetUserAddIn.Operations;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Actions
{
	/// <summary>
	///  Unlock an asset
	/// </summary>
	public class UnlockAssetAction : ViewActionDelegateAdapter
	{
		/// <summary>
		/// Static, but assigned in the constructor, so every new instance replaces it, and it stays
		/// null until the first instance exists.
		/// </summary>
		private static Logger logger;
        private static string CLASS_NAME = "UnlockAssetAction";
	    /// <summary>
	    /// Constructor
	    /// </summary>
	    public UnlockAssetAction()
	    {
			logger	= Logger.getLogger(CLASS_NAME);
	    }
            
        /// <summary>
        /// Run the action
        /// </summary>
		public override void Run()
		{
			try
			{
				object selection = getSelection();
				if(selection != null)
				{
					// No selection, or any other selection type, leaves Run doing nothing.
					if( selection is CatalogAssetWrapper || 
						selection is CapturedAssetWrapper
					)
					{
						// point 1
						string assetId = null;
						string displayTitle = null;
						if(selection is CatalogAssetWrapper)
						{
							assetId = ((CatalogAssetWrapper) selection).getId();
							displayTitle = ((CatalogAssetWrapper) selection).getDisplayTitle();
						}
						else
						{
							// A captured asset takes its id from the captured asset and uses its
							// name, not a display title, as the title.
							assetId = ((CapturedAssetWrapper) selection).getCapturedAsset().getId();
							displayTitle = ((CapturedAssetWrapper) selection).getCapturedAsset().getName();
						}

						// point 2
						object info = GetFramework().FindToolWindow("{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");
						InfoViewCtrl views = null;
						ITabPage page = null;
						if(info != null)
						{
							views = (InfoViewCtrl) info;
							if(views != null)
							{
								// Only an edit page keyed by this asset id is closed; a plain
								// asset page stays open.
								page = views.FindPage(assetId, PageType.ASSET_EDIT_PAGE);
								if(page != null)
								{
									if(page.Dirty)
									{
										// A dirty page is activated before PageClose so it is in
										// front while it is being closed.
										views.ActivatePage(page);
									}
									if (!views.PageClose(page)) 
									{
										// PageClose returned false, so the page stayed open and
										// the unlock is not started.
										return;
									}
								}
							}
						}

						// point 3 unlock
						ProgressBarDialog2 dialog = new ProgressBarDialog2();
						UnlockAssetOperation unlockOper = new UnlockAssetOperation(GetFramework().getActiveLibrary().getAssetSource(), assetId, displayTitle);
						dialog.Add(new ProgressBarHelper.OperationCallBack(unlockOper.Run));
						dialog.RunWithProgress(); 
						// Called after RunWithProgress returns, so a failure inside the operation
						// can reach the handlers below.
						dialog.ReThrowException();




					}
				}
			}
			catch(WebException ex)
			{
				logger.severe(CLASS_NAME, "Run", ex.ToString());
				LibOperExceptionDialog dialog = new LibOperExceptionDialog("Connection Error", LibraryMessages.GetString
					("CONNECTION_ERROR_MSG"), null);
				dialog.ShowDialog(FrameworkObj.getInstance().GetHandle());
			}
			catch (LibraryException lex)
			{
				// For a LibraryException only the chained exception is logged, and no dialog is
				// shown.
				logger.severe(CLASS_NAME, "Run", lex.chainedException.ToString());
			}
			catch(Exception ex)
			{
				logger.severe(CLASS_NAME, "Run", ex.ToString());
			}
		}

	}
}
