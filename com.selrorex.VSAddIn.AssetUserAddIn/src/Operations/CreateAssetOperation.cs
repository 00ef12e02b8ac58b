/*
 * Builds a new CapturedAsset in memory from a name, version, template and type, using the given
 * library's connection, and gives it a temporary overview file. Failures are logged, reported
 * through the StatusEvent and mark the status as cancelled. The status is finished in every case.
 */
using System;
using com.selrorex.automation.asset;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.operations;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.common.logging;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
	/// <summary>
	/// Summary description for CreateAssetOperation.
	/// </summary>
	public class CreateAssetOperation
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private static string CLASS_NAME = "CreateAssetOperation";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		private ILibraryDispatcher m_library;
		private string m_assetName;
		private string m_assetVersion;
		private string m_assetTemplate;
		private string m_assetType;
		private CapturedAsset m_capturedAsset;

		public CreateAssetOperation(string assetName, string assetVersion, string assetType, string assetTemplate, ILibraryDispatcher library)
		{
			m_assetName = assetName;
			m_assetVersion = assetVersion;
			m_assetType = assetType;
			m_assetTemplate = assetTemplate;
			m_library = library;
		}

		public void Run()
		{
			StatusEvent status = new StatusEvent();
			try
			{
				string taskName = "Initializing asset named \"" + m_assetName + "\" ...";
				status.setTaskName(taskName);

				// m_capturedAsset is set as soon as the constructor returns, so if a later step
				// throws, getCreatedAsset returns an asset that is only partly set up.
				m_capturedAsset = new CapturedAsset(m_assetName, m_assetVersion, m_assetTemplate, m_library.getConnection());
				m_capturedAsset.getAssetMetadata().setAssetType(m_assetType);
                m_capturedAsset.getAssetMetadata().addOptionals();
				m_capturedAsset.setProperty(CapturedAsset.PROP_OVERVIEW_FILE, CapturedAsset.createTemporaryArtifactFile(com.selrorex.common.metadata.asset.Overview.OVERVIEW_FILENAME));
			}
			catch(LibraryException e)
			{
				logger.severe(CLASS_NAME, "Run", e.ToString());
				// For a LibraryException, the wrapped target exception is reported to the user,
				// while the log line records the wrapper.
				status.registerGeneratedException(LibraryMessages.GetString("ERROR_HEADER"), "Create Asset Failed", e.getTargetException());
				status.setCancelExecuting();
			}
			catch(System.Exception e)
			{
				logger.severe(CLASS_NAME, "Run", e.ToString());
				status.registerGeneratedException(LibraryMessages.GetString("ERROR_HEADER"), "Create Asset Failed", e);
				status.setCancelExecuting();
			}
			finally
			{
				status.finished();
				status = null;
			}
		}// end of Run method

		public CapturedAsset getCreatedAsset()
		{
			// This is null if Run was not called or the CapturedAsset constructor failed.
			return m_capturedAsset;
		}// end of getCreatedAsset method

	}// end of CreateAssetOperation class
}
