/*
 * Deletes one asset through the library's asset source and tracks progress with a StatusEvent. On
 * failure the exception is logged and registered on the status event, and the event is flagged to
 * cancel further execution.
 */
using System;
using System.Windows.Forms;
using com.selrorex.common.logging;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.operations;
using com.selrorex.common;
using com.selrorex.@internal.automation;
using StatusEvent = com.selrorex.logidex.plugins.core.operations.StatusEvent;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
	public class DeleteAssetOperation
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private static string CLASS_NAME = "DeleteAssetOperation";
		private static Logger logger = Logger.getLogger(CLASS_NAME);


		private ILibraryDispatcher m_library;
		private string m_assetID;
		private string m_assetName;

		public DeleteAssetOperation(string assetID, string assetName, ILibraryDispatcher library)
		{
			this.m_assetID = assetID;
			this.m_assetName = assetName;
			this.m_library = library;
		}

		public void Run()
		{
			// Create a StatusEvent for tracking progress
			StatusEvent se = new StatusEvent();

			try
			{
				string message = "Deleting " + m_assetName + "...";
				se.setTaskName(message);


				// The asset source must be an LLAssetSource; otherwise the cast below throws and
				// the error path runs.
				CommonAssetSource csDispatcher = m_library.getAssetSource();

				((LLAssetSource)csDispatcher).deleteAsset(m_assetID);

			}
			catch (Exception e)
			{
				logger.severe(CLASS_NAME, "Run", e.ToString());
				// Caption and message are passed as empty strings, so the exception itself carries
				// all the detail.
				se.registerGeneratedException("", "", e);
				se.setCancelExecuting();
			}
			finally
			{
				se.finished();
				se = null;
			}			
		}
	}
}
