/*
 * Requests an asset from the library that was active when the operation was built, reports
 * progress through a StatusEvent, and keeps the returned license. After the request, Run finds the
 * library tree tool window and marshals the license onto that window's UI thread. There, a license
 * that has been accepted adds the asset to the library's favorites.
 */
using System;
using System.Windows.Forms;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.operations;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.common.logging;
using java.lang;
using java.io;


namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
	/// <summary>
	/// Summary description for AcquireAssetOperation.
	/// </summary>
	public class AcquireAssetOperation
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private static string CLASS_NAME = "AcquireAssetOperation";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		private string m_assetURN;
		private string m_assetName;
		private AssetLicense m_license;
		private string m_note;
		private string m_justDocPath;
		private ILibraryDispatcher m_library;

		public AcquireAssetOperation(string assetURN, string assetName, string note, string justDocPath) : base()
		{
			this.m_assetURN = assetURN;
			this.m_assetName = assetName;
			this.m_justDocPath = justDocPath;
			this.m_note = note;
			// The library is captured here, so switching the active library between construction
			// and Run does not change which library receives the request.
			this.m_library = FrameworkObj.getInstance().getActiveLibrary();
		}

		public void Run()
		{
			StatusEvent status = new StatusEvent();
			try
			{
				string taskName = "Acquiring " + m_assetName;
				status.setSubTaskName(taskName);
				status.setTaskName(taskName);
				m_license = m_library.acquireAsset(m_assetURN, m_note, new File(m_justDocPath));
				LibraryTreeCtrl libraryTree = (LibraryTreeCtrl)FrameworkObj.getInstance().OpenOrCreateToolWindow("{61212654-783A-44F9-99E2-BC2FA6A4E783}");
				
				if(m_library != null)
				{
					// Control.Invoke blocks until _UIOperation finishes on the UI thread, so
					// favorites are updated before Run returns.
					libraryTree.Invoke(new UIOperation(_UIOperation), new object[]{m_license});
				}
				
			}
			catch(LibraryException le)
			{
				// Library errors are reported to the user but not logged, while other exceptions
				// are both reported and logged.
				status.registerGeneratedException(LibraryMessages.GetString("ERROR_HEADER"), "Acquisition Failed", le);
			}
			catch(System.Exception e)
			{
				status.registerGeneratedException(LibraryMessages.GetString("ERROR_HEADER"), "Acquisition Failed", e);
				logger.severe(CLASS_NAME, "Run", e.ToString());
			}
			finally
			{
				status.finished();
				status = null;
			}
		}

		public AssetLicense GetLicense()
		{
			// This is null if Run has not been called or if acquireAsset threw.
			return m_license;
		}

		// accesses UI components, has to run in the UI thread
		private delegate void UIOperation(AssetLicense license);
		
		// executes in the UI thread
		private void _UIOperation(AssetLicense license)
		{
			if(license != null)
			{
				AssetLicenseStatus licenseStatus = license.getStatus();
				// A license that is rejected, unapproved or has no status leaves favorites
				// unchanged.
				if(licenseStatus != null && !licenseStatus.isRejectedState() && !licenseStatus.isUnapprovedState())
				{
					m_library.getFavorites().addAcquiredAsset(m_library.getLibraryModel().findDisplayAssetByURN(m_assetURN));
				}
			}
		}// end of _UIOperation method

	}// end of AcquireAssetOperation class
}
