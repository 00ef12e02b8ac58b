/*
 * Sends a collection of notes for one asset query to the library server. The constructor holds the
 * dispatcher, the query identifier and the notes until execute makes the single call. Any Java
 * exception is rethrown as LibraryException.
 */
using System;
using com.ms.win32;
using com.ms.vjsharp.lang;
using com.ms.com;
using java.lang;
using java.util;
using com.selrorex.common.logging;

namespace com.selrorex.logidex.plugins.core.operations
{
	public class LDO_AddNotesToAssetQuery : ILibraryDispatcherOperation
	{
		public ILibraryDispatcher m_library = null;
		
		public com.selrorex.external.library.AssetQueryIdentifier m_identifier = null;
		
		/// <summary>
		/// The reference is stored as given and handed to the server call unchanged.
		/// </summary>
		public java.util.Collection m_notes = null;
		
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_AddNotesToAssetQuery";
		
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		public LDO_AddNotesToAssetQuery(ILibraryDispatcher library, com.selrorex.external.library.AssetQueryIdentifier identifier, java.util.Collection notes)
		{
			m_library = library;
			m_identifier = identifier;
			m_notes = notes;
		}

		/// <summary> Adds the notes to the query on the server.</summary>
		public virtual void  execute()
		{
			try
			{
				m_library.getILibraryAPI().addNotesToAssetQuery(m_identifier, m_notes);
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}
	}
}
