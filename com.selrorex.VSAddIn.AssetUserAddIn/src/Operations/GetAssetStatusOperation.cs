/*
 * Refreshes a captured asset's state from the library. Run looks the asset up by ID through the
 * library's asset source. When it is found, Run writes its state and lock holder back into the
 * CapturedAsset and puts the state in AssetStatus. Until a lookup succeeds, AssetStatus holds the
 * status the captured asset had at construction.
 */
using System;
using System.Windows.Forms;

using com.selrorex.common.logging;
using com.selrorex.common;

using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.operations;
using com.selrorex.@internal.automation;
using com.selrorex.automation.asset;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using StatusEvent = com.selrorex.logidex.plugins.core.operations.StatusEvent;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
    /**
	 * The GetAssetStatusOperation class does Asset status retrieving
	 */
    public class GetAssetStatusOperation
    {
        public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

        private static string CLASS_NAME = "GetAssetStatusOperation";
        private static Logger logger = Logger.getLogger(CLASS_NAME);

        private String m_status;

        private ILibraryDispatcher m_library = null;
        private CapturedAsset m_capturedAsset = null;

        public GetAssetStatusOperation(CapturedAsset capturedAsset, ILibraryDispatcher library)
        {
            m_capturedAsset = capturedAsset;

            // Seeded from the captured asset, so a failed or empty lookup leaves the earlier value
            // in place.
            m_status = capturedAsset.getStatus();

            this.m_library = library;

        }

        public String AssetStatus
        {
            get { return m_status; }
        }

		public void Run()
		{
			string ASSET = LibraryMessages.GetString("ASSET");

			// A fixed English template with the localized asset label put in place of {0}.
			string message = "Get {0} status";
			message = string.Format(message, ASSET);

			StatusEvent se = new StatusEvent();
			se.setSubTaskName(message);

			

			try
			{
				AssetInformation assetInformation = ((LLAssetSource)m_library.getAssetSource()).getAssetInfo(m_capturedAsset.getId());
				// A null result leaves both the captured asset and AssetStatus unchanged and shows
				// no message.
				if (assetInformation!=null)
				{
					m_capturedAsset.setStatus(assetInformation.getState());
					m_capturedAsset.setLockedBy(assetInformation.getLockedBy());

					this.m_status = assetInformation.getState();
				}
			}
			catch (Exception e)
			{
				logger.severe(CLASS_NAME, "Run", e.ToString());

				string msg = "Get {0} status failed";
				msg = string.Format(msg, ASSET);
				// Errors are logged and shown to the user but not rethrown, so callers see only
				// the unchanged status.
				se.showMessage("Get Status Failed", msg, e.ToString());
			}
			finally
			{
				se.finished();
				se = null;
			}
			// The exit trace is written after the finally block, so it is also written after a
			// handled failure.
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "Run");
			}
		}
    }
}
