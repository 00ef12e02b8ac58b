/*
 * Loads one asset from the dispatcher's asset source, optionally locking it, and wraps its
 * metadata in a CapturedAsset that carries the source's state and lock holder. Run then fetches
 * the overview artifact to a file and parses the mappings data, moving status progress through 50,
 * 75 and 100. Any exception reaching Run is logged and kept for GetException. Results stay null
 * for any step that was not reached, and callers read them afterwards through the getters.
 */
namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
	using System;
	using System.Text;
	using java.io;
	using com.selrorex.common.logging;
	using com.selrorex.common.metadata.asset;
	using com.selrorex.automation.asset;
	using com.selrorex.tools.utilities;
	using Core = com.selrorex.VSAddIn.AssetUserAddIn.Core;
	using com.selrorex.logidex.plugins.core;
	using com.selrorex.logidex.plugins.core.operations;
	using ResourceManagers = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
	using Artifact = com.selrorex.automation.asset.Artifact;
	using MappingsData = com.selrorex.common.metadata.asset.MappingsData;

	public class RetreiveAssetOperation
	{
		new private static String CLASS_NAME = "RetreiveAssetOperation";
		private static Logger logger = Logger.getLogger(CLASS_NAME);

		public const String COPYRIGHT = 
			"Copyright (c) 2003 Example Software, Inc. All Rights Reserved.";

		private static String ASSET_OVERVIEW = "assetoverview.txt";

		private String m_assetId;
		private bool m_needLock;
		private File m_overviewFile;
		private ILibraryDispatcher m_library;
		private CapturedAsset m_capturedAsset;
		private MappingsData m_mapping;
		private Exception m_exception;

		public RetreiveAssetOperation(String assetId, ILibraryDispatcher library, bool needLock)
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
				// The lock flag goes to getAsset; state and lock holder are read separately from
				// getAssetInfo below.
				Asset asset = assetSource.getAsset(m_assetId, m_needLock);
				AssetInformation info = assetSource.getAssetInfo(m_assetId);
				
				m_capturedAsset = new CapturedAsset(asset.getAssetMetadata(), m_library.getConnection());
                m_capturedAsset.setStatus(info.getState());
                m_capturedAsset.setLockedBy(info.getLockedBy());

				statusEvent.setProgress(50);
				statusEvent.setSubTaskName("Retrieving overview....");
				retrieveOverview(m_capturedAsset);
				statusEvent.setProgress(75);
				statusEvent.setSubTaskName("Retrieving mappings....");
				retrieveMappings(m_capturedAsset);
				statusEvent.setProgress(100);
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
		private void retrieveOverview(CapturedAsset asset)
		{
			Artifact artifact = asset.getArtifact(Artifact.OVERVIEW_ID);

			// An overview that is missing or empty is replaced by a new by-value artifact with the
			// overview ids and the assetoverview.txt file name. If adding fails, the earlier
			// reference, possibly null, is kept.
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

			// If artifact is still null here, this check throws outside any try. The exception
			// reaches Run's catch, and the mappings step is skipped.
			if (artifact.getVal() == null || artifact.getVal().Equals(""))
			{
				try 
				{
					artifact.setVal("");
				}
				catch{}
			}

			// Download failures are swallowed, leaving m_overviewFile as it was, null on a first
			// run.
			try 
			{
				m_overviewFile = com.selrorex.logidex.plugins.core.CapturedAsset.downloadArtifact(m_library.getAssetSource(), asset, artifact);
			}
			catch{}
		}

		private void retrieveMappings(CapturedAsset asset)
		{
			// A failure locating the mappings artifact is outside the try and propagates to Run.
			// Only a parse failure falls back to an empty MappingsData, and if that also throws,
			// m_mapping stays null.
			File mappingsDataFile = CapturedAsset.getMappingsDataArtifact(m_library.getAssetSource(), asset.getId());
			try 
			{
				m_mapping = new MappingsData(mappingsDataFile);
			}
			catch (Exception)
			{
				try 
				{
					m_mapping = new MappingsData();
				}
				catch{}
			}
		}
		public MappingsData getMappingData()
		{
			return m_mapping;
		}
		public CapturedAsset GetResultAsset()
		{
			return m_capturedAsset;
		}
		public File GetOverviewFile()
		{
			return m_overviewFile;
		}
	}
}
