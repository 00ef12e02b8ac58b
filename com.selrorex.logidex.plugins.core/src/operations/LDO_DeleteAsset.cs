/*
 * Deletes one asset by ID through the dispatcher's asset source, not through the library API. The
 * constructor only stores the dispatcher and the ID, execute makes the single call, and any Java
 * exception becomes a LibraryException.
 */
using System;
using com.ms.win32;
using com.ms.vjsharp.lang;
using com.ms.com;
using java.lang;
using com.selrorex.automation;
using com.selrorex.common.logging;
using com.selrorex.external.assetsource;
using com.selrorex.external;

namespace com.selrorex.logidex.plugins.core.operations
{
	public class LDO_DeleteAsset : ILibraryDispatcherOperation
	{
		public ILibraryDispatcher m_library = null;
		
		/// <summary>
		/// An asset ID, passed unchanged to deleteAsset.
		/// </summary>
		public System.String m_id = null;
		
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_DeleteAsset";
		
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		public LDO_DeleteAsset(ILibraryDispatcher library, System.String id)
		{
			m_library = library;
			m_id = id;
		}

		/// <summary> Deletes the asset from the library through the asset source.</summary>
		public virtual void  execute()
		{
			try
			{
				m_library.getAssetSource().deleteAsset(m_id);
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}
	}
}
