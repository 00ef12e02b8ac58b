/*
 * Fetches the license of one asset from the library API, passing the library id, the library
 * project's URN as the user id, and the asset URN. Run reports progress and failure through a
 * status event. On failure it logs, registers the exception with a localized error header and
 * message, and marks execution as cancelled. It stores nothing on failure, so GetAssetLicense then
 * returns null.
 */
namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
	using System;
	using System.Text;
	using com.selrorex.common.logging;
	using Core = com.selrorex.VSAddIn.AssetUserAddIn.Core;
	using com.selrorex.external.library;
    using com.selrorex.logidex.plugins.core;
    using com.selrorex.logidex.plugins.core.operations;
	using ResourceManagers = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
	
	public class RetreiveAssetLicense
	{
		new private static String CLASS_NAME = "RetreivePublishedAsset";
		private static Logger logger = Logger.getLogger(CLASS_NAME);

		public const String COPYRIGHT = 
			"Copyright (c) 2003 Example Software, Inc. All Rights Reserved.";
		private ILibraryDispatcher m_lib;
		private String m_assetURN;
		private AssetLicense m_assetLicense = null;

		public RetreiveAssetLicense(ILibraryDispatcher lib, String assetURN)
		{
			m_lib = lib;
			m_assetURN = assetURN;
		}
		public void Run()
		{
			StatusEvent statusEvent = new StatusEvent();

			String objectName = ResourceManagers.LibraryMessages.GetString("ASSET_LICENSE");

			try 
			{
				String taskName = String.Format(ResourceManagers.LibraryMessages.GetString("RETREIVING_OBJECT"),
					objectName);
				
				statusEvent.setTaskName(taskName);

				String libId = m_lib.getLibraryIdentifier().getLibraryId();
				// The user argument comes from the project's URN, not from getUser as in the
				// notification operations.
				String userId = m_lib.getLibraryProject().getURN();

				// The guard keeps the string concatenation from running when INFO is not enabled.
				if (logger.isLoggable(Level.INFO))
				{
					logger.info("[GETASSETLICENSE]: (" + libId + ", " + userId + ", " + m_assetURN + ")");
				}
					
				m_assetLicense = m_lib.getILibraryAPI().getAssetLicense(libId, userId, m_assetURN);
			}
			catch(Exception e)
			{
				logger.severe(CLASS_NAME,"Run", e.ToString());
 
				String errorMessage = String.Format(ResourceManagers.LibraryMessages.GetString("RETREIVE_OBJECT_FAILED"), objectName);
				statusEvent.registerGeneratedException(ResourceManagers.LibraryMessages.GetString("ERROR_HEADER"), errorMessage, e);
				statusEvent.setCancelExecuting();
			}
			finally
			{
				statusEvent.finished();
				statusEvent = null;
			}
		}

		/// <summary>
		/// Null until a Run succeeds.
		/// </summary>
		public AssetLicense GetAssetLicense()
		{
			return m_assetLicense;
		}

	}
}
