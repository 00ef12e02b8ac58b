/*
 * Locks an asset through the given asset source. It then marks the asset as locked in the active
 * library's catalog, on the UI thread of the library tree tool window. The active library is
 * captured at construction, and errors are only logged.
 */
using System;
using System.Windows.Forms;

using com.selrorex.common.logging;
using com.selrorex.common;

using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.operations;
using com.selrorex.@internal.automation;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;
using com.selrorex.automation.asset;
using StatusEvent = com.selrorex.logidex.plugins.core.operations.StatusEvent;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
	public class LockAssetOperation
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private string m_assetId;
		private string m_assetName;
        private ILibraryDispatcher m_library=null;
        private CommonAssetSource m_assetSource=null;

		private static string CLASS_NAME = "LockAssetOperation";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		private delegate void UIOperation();

        public LockAssetOperation(CommonAssetSource assetSource, string assetId, string assetName)
		{
            this.m_assetId = assetId;
            this.m_assetSource = assetSource;
			this.m_assetName = assetName;
            
            // Read once here; if no library was active at that point, the lock still goes ahead
            // but the catalog is not updated.
            this.m_library = FrameworkObj.getInstance().getActiveLibrary();
		}

		public void Run()
		{
			StatusEvent se = new StatusEvent();

			try
			{
				string message = "Locking " + m_assetName;

				se.setSubTaskName(message);
				se.setTaskName(message);

                ((LLAssetSource)this.m_assetSource).lockAsset(m_assetId);
              
				// Reached only if the lock call returned without throwing, so the catalog is
				// marked only for a lock that succeeded.
				LibraryTreeCtrl ctrl = (LibraryTreeCtrl)FrameworkObj.getInstance().OpenOrCreateToolWindow("{61212654-783A-44F9-99E2-BC2FA6A4E783}");
                if (this.m_library != null)
				{
					// Invoke runs _UIOperation on the control's thread and waits for it, so the
					// catalog update happens on the UI thread.
					ctrl.Invoke(new UIOperation(this._UIOperation));
				}
                
			}
			catch (System.Exception e)
			{
				logger.severe(CLASS_NAME, "Run", e.ToString());
			}
			finally
			{
				se.finished();
				se = null;
			}
			
		}

		private void _UIOperation()
		{
			// tell model that the asset is locked
			this.m_library.getCatalog().markAssetAsLocked(this.m_assetId);
		}
	}
}
