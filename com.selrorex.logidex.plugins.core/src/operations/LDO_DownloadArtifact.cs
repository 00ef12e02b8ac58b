/*
 * Copies one stored artifact of an asset to a local file. execute fetches the artifact from the
 * dispatcher's asset source by asset ID and artifact ID, then writes it to the path given at
 * construction. Any Java exception is wrapped in LibraryException, and nothing is returned.
 */
using System;
using com.ms.win32;
using com.ms.vjsharp.lang;
using com.ms.com;
using java.io;
using java.lang;
using com.selrorex.automation;
using com.selrorex.common.logging;
using com.selrorex.external.assetsource;
using System.IO;
using MemoryStream = System.IO.MemoryStream;
using File = System.IO.File;
using Directory = System.IO.Directory;
using com.selrorex.external;
namespace com.selrorex.logidex.plugins.core.operations
{
	public class LDO_DownloadArtifact : ILibraryDispatcherOperation
	{
		public ILibraryDispatcher m_library = null;
		
		public System.String m_assetID = null;
		
		public System.String m_artifactID = null;
		
		/// <summary>
		/// A path string, not a file object, handed unchanged to the artifact's write call.
		/// </summary>
		public System.String m_fileName = null;
		
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_DownloadArtifact";
		
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		public LDO_DownloadArtifact(ILibraryDispatcher library, System.String assetID, System.String artifactID, System.String fileName)
		{
			m_library = library;
			m_assetID = assetID;
			m_artifactID = artifactID;
			m_fileName = fileName;
		}

		/// <summary> Writes the stored artifact into the given file.</summary>
		public virtual void  execute()
		{
			try
			{
				// The asset source is the one LDO_Connect stores on the dispatcher.
				m_library.getAssetSource().getStoredArtifact(m_assetID, m_artifactID).write(m_fileName);
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}
	}
}
