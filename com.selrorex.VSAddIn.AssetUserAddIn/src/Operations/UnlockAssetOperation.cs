/*
 * Unlocks one asset in its source and then marks it unlocked in the active library's catalog. The
 * constructor captures the active library. Run sets the status task names, unlocks through the
 * asset source, opens or creates the library tool window, and hands the catalog update to that
 * window's Invoke. Any failure along the way is logged and shown to the user rather than rethrown,
 * and the status is always marked finished.
 */
using System;
using com.selrorex.common.logging;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.operations;
using com.selrorex.@internal.automation;
using StatusEvent=com.selrorex.logidex.plugins.core.operations.StatusEvent;
using Thread=System.Threading.Thread;
using LibraryTreeCtrl = com.selrorex.VSAddIn.AssetUserAddIn.Views.LibraryTreeCtrl;
using FrameworkObj = com.selrorex.VSAddIn.AssetUserAddIn.Services.FrameworkObj;


namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
	public class UnlockAssetOperation     
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private static string CLASS_NAME = "UnlockAssetOperation";
		private static Logger logger = Logger.getLogger( CLASS_NAME );

		private string m_assetId;
		private string m_assetName;
		private ILibraryDispatcher m_library;
		private CommonAssetSource m_assetSource;
		private Exception m_exception;

		public UnlockAssetOperation( CommonAssetSource assetSource, string assetId, string assetName )
		{
			m_assetId = assetId;
			m_assetSource = assetSource;
			m_assetName = assetName;
			// The library is read once, here, so Run updates the catalog of whichever library was
			// active when the operation was built.
			m_library = FrameworkObj.getInstance().getActiveLibrary() ;
		}

		public Exception GetException()
		{
			return m_exception;
		}

		#region Ixi

		public void Run()
		{
			StatusEvent status = new StatusEvent();

			try
			{
				string taskName = "Unlocking " + m_assetName;

				status.setSubTaskName(taskName);
				status.setTaskName(taskName);

				( ( LLAssetSource )m_assetSource ).unLockAsset(m_assetId);

				LibraryTreeCtrl libraryCtrl = ( LibraryTreeCtrl )FrameworkObj.getInstance().OpenOrCreateToolWindow( "{61212654-783A-44F9-99E2-BC2FA6A4E783}" );

				// With no active library the asset is still unlocked, but no catalog entry is
				// changed.
				if ( m_library != null )
				{
					// The catalog change goes through the tool window's Invoke rather than being
					// made directly on this thread.
					libraryCtrl.Invoke( new UIOperation( _UIOperation ) );
				}
			}
			catch ( Exception ex )
			{
				logger.severe(CLASS_NAME, "Run", ex.ToString());
				String title = "Unlock asset failed";
				status.showMessage("Operation failed.", title, ex.ToString());
			}
			finally
			{
				status.finished();
				status = null;
			}
		}

		private delegate void UIOperation();

		private void _UIOperation()
		{
			m_library.getCatalog().markAssetAsUnlocked( m_assetId );
		}
		#endregion

	}
}
