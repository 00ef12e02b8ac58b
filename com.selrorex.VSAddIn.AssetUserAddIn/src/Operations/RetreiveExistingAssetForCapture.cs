/*
 * Loads an existing asset for capture: it fetches the asset from the dispatcher's asset source,
 * optionally locked, and wraps its metadata in a CapturedAsset with the source's state and lock
 * holder. It then downloads the stored capture properties data and the overview artifact to files.
 * Run logs any exception that reaches it and keeps it for GetException. Steps after the failing
 * one are skipped, so their getters return null. The capture data download runs first, so an
 * exception escaping it also leaves the overview file unset.
 */
namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
	using System;
	using System.Text;
	using java.io;
	using com.selrorex.common.logging;
	using com.selrorex.automation.asset;
	using com.selrorex.common.metadata.asset;
	using com.selrorex.tools.utilities; 
	using Core = com.selrorex.VSAddIn.AssetUserAddIn.Core;
	using com.selrorex.logidex.plugins.core;
	using com.selrorex.logidex.plugins.core.operations;
	using ResourceManagers = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
	using Artifact = com.selrorex.automation.asset.Artifact;


	public class RetreiveExistingAssetForCapture
	{
		new private static String CLASS_NAME = "RetreiveExistingAssetForCapture";
		private static Logger logger = Logger.getLogger(CLASS_NAME);

		public const String COPYRIGHT = 
			"Copyright (c) 2003 Example Software, Inc. All Rights Reserved.";

		private static String ASSET_OVERVIEW = "assetoverview.txt";

		private String m_assetId;
		private bool m_needLock;
		private ILibraryDispatcher m_library;
		private CapturedAsset m_capturedAsset;

		private Exception m_exception;
		private File m_captureArtifactFile = null;
		private File m_overviewFile = null;

		public RetreiveExistingAssetForCapture(String assetId, ILibraryDispatcher library, bool needLock)
		{
			m_assetId = assetId;
			m_library = library;

			m_capturedAsset = null;

			m_needLock = needLock;
		}
		public Exception GetException()
		{
			return m_exception;
		}
		public void Run()
		{

			StatusEvent statusEvent = new StatusEvent();
			String taskId = "";

			try 
			{
				taskId = ResourceManagers.LibraryMessages.GetString("ASSET");
                
				String taskName = String.Format(ResourceManagers.LibraryMessages.GetString("RETREIVING_OBJECT"), taskId);

				statusEvent.setTaskName(taskName);
				
				CommonAssetSource assetSource = m_library.getAssetSource();
				Asset asset = assetSource.getAsset(m_assetId, m_needLock);
				AssetInformation info = assetSource.getAssetInfo(m_assetId);
				
				m_capturedAsset = new CapturedAsset(asset.getAssetMetadata(), m_library.getConnection());
				
			    m_capturedAsset.setStatus(info.getState());
                m_capturedAsset.setLockedBy(info.getLockedBy());

				m_captureArtifactFile = downloadCaptureDataArtifact();

				m_overviewFile = downloadOverviewArtifact(m_capturedAsset);

			}
			catch(Exception resultException)
			{
				m_exception = resultException;
				logger.severe(CLASS_NAME,"Run", resultException.ToString());
			}
			finally
			{
				statusEvent.finished();
				statusEvent = null;
			}
		}
		/// <summary>
		/// Null when the asset has no stored capture data or Run did not reach the download.
		/// </summary>
		public File GetCaptureArtifactFile()
		{
			return m_captureArtifactFile;
		}

		public CapturedAsset GetResultAsset()
		{
			return m_capturedAsset;
		}

		private File downloadCaptureDataArtifact()
		{
			String methodName = "downloadCaptureDataArtifact";

			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, methodName);
			}

			File captureDataFile = null;

			String type = ArtifactID.LL_CAPTURE_PROPERTIES_DATA_ID;
			String fileName = CapturePropertiesData.ARTIFACT_FILE_NAME;
			ArtifactData data = null;

			try 
			{
				// Looks up stored data by asset id and the capture-properties artifact type. The
				// temp file below is named after the stored artifact's own file name.
				data = m_library.getAssetSource().getStoredArtifact( m_assetId, type );

				captureDataFile = new File(Core.ApplicationTempFolder.GetInstance().GetTempFileFullName(data.getFileName(), true));

				if (logger.isLoggable(Level.FINER))
				{
					logger.finer(CLASS_NAME, methodName, "FileName = '" + captureDataFile.getAbsolutePath() + "'");
				}

				// The artifact content is written into the temp file and the stream is closed.
				// Exceptions not of the two types caught below propagate to Run.
				java.io.FileOutputStream outStream = new java.io.FileOutputStream( captureDataFile );

				data.write( outStream );
				
				outStream.close();

			
			} 
			catch (com.selrorex.automation.NotFoundException )
			{
				// Capture data is not found, so it's OK...
				captureDataFile = null;
			}
			catch (com.selrorex.automation.AutomationException automationException)
			{
				// After this logged failure the method still returns captureDataFile. That value
				// is already set if the failure came after the temp path was built.
				logger.severe( CLASS_NAME, "getMappingsDataArtifact ",
					           "Could not access mapping engine: " + automationException.ToString() );
			}

			return captureDataFile;
		}

        public File GetOverviewFile()
        {
            return m_overviewFile;
        }

        private File downloadOverviewArtifact(CapturedAsset asset)
        {
			String methodName = "downloadOverviewArtifact";

			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, methodName);
			}

			File overviewFile = null;

			// A missing or empty overview is replaced by a new by-value artifact named
			// assetoverview.txt. An empty value is then set to the empty string before the
			// download.
			Artifact artifact = asset.getArtifact(Artifact.OVERVIEW_ID);
            
			if (artifact == null || artifact.getVal() == null || artifact.getVal().Equals(""))
			{
				try 
				{
					artifact = asset.addByValueArtifact(ArtifactID.LL_OVERVIEW,
						ArtifactID.LL_OVERVIEW,
						MiscUtilities.createArtifactVersionString(),
						ArtifactID.LL_OVERVIEW_ID,
						ASSET_OVERVIEW);
				}
				catch{}
			}

			// A null artifact here, left by a failed add, throws outside the try blocks and
			// reaches Run's catch.
			if (artifact.getVal() == null || artifact.getVal().Equals(""))
			{
				try 
				{
					artifact.setVal("");
				}
				catch{}
			}

			// Download failures are swallowed and the method returns null.
			try 
			{
                overviewFile = com.selrorex.logidex.plugins.core.CapturedAsset.downloadArtifact(m_library.getAssetSource(), asset, artifact);
			}
			catch{}

            return overviewFile;
		}		


	}
}
