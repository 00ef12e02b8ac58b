/*
 * Deletes one asset query on the server through the library API. The constructor stores the
 * dispatcher and identifier, execute makes the call, and any Java exception is rethrown as
 * LibraryException.
 */
using System;
using com.ms.win32;
using com.ms.vjsharp.lang;
using com.ms.com;
using java.lang;
using com.selrorex.common.logging;
using AssetQueryIdentifier = com.selrorex.external.library.AssetQueryIdentifier;

namespace com.selrorex.logidex.plugins.core.operations
{
	public class LDO_DeleteQuery : ILibraryDispatcherOperation
	{
		/// <summary>
		/// Passed to deleteAssetQuery exactly as given.
		/// </summary>
		public AssetQueryIdentifier m_identifier = null;
		
		public ILibraryDispatcher m_library = null;
		
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_DeleteQuery";
		
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		public LDO_DeleteQuery(ILibraryDispatcher library, AssetQueryIdentifier identifier)
		{
			m_library = library;
			m_identifier = identifier;
		}

		/// <summary> Deletes the query on the server.</summary>
		public virtual void  execute()
		{
			try
			{
				m_library.getILibraryAPI().deleteAssetQuery(m_identifier);
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}
	}
}
