/*
 * Reads the license the current project holds for one asset URN. execute stores the server's
 * answer in m_assetLicense for getAssetLicense to return, so the getter is null before execute
 * runs. Any Java exception is rethrown as LibraryException.
 */
using System;
using com.ms.win32;
using com.ms.vjsharp.lang;
using com.ms.com;
using java.lang;
using com.selrorex.common.logging;
using AssetLicense = com.selrorex.external.library.AssetLicense;
using com.selrorex.external;

namespace com.selrorex.logidex.plugins.core.operations
{
	public class LDO_GetAssetLicense : ILibraryDispatcherOperation
	{
		public ILibraryDispatcher m_library = null;
		
		public System.String m_URN = null;
		
		/// <summary>
		/// Null until execute runs, and null afterwards when the server returns none.
		/// </summary>
		public com.selrorex.external.library.AssetLicense m_assetLicense = null;
		
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_GetAssetLicense";
		
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		public LDO_GetAssetLicense(ILibraryDispatcher library, System.String URN)
		{
			m_library = library;
			m_URN = URN;
		}
		
		public virtual com.selrorex.external.library.AssetLicense getAssetLicense()
		{
			return m_assetLicense;
		}

		/// <summary> Reads the project's license for the asset; null when there is none.</summary>
		public virtual void  execute()
		{
			try
			{
				// The library ID and project URN come from the dispatcher, which LDO_Connect fills
				// with the server's values.
				m_assetLicense = m_library.getILibraryAPI().getAssetLicense(m_library.getLibraryIdentifier().getLibraryId(), m_library.getLibraryProject().getURN(), m_URN);
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}
	}
}
