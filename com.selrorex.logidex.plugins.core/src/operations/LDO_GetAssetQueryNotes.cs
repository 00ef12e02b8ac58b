/*
 * Reads the notes attached to one asset query and appends them to m_notes. getNotes returns that
 * same list, so it is empty until execute runs. Any Java exception from the server call becomes a
 * LibraryException.
 */
using System;
using System.Collections;
using com.ms.win32;
using com.ms.vjsharp.lang;
using com.ms.com;
using java.lang;
using java.util;
using com.selrorex.common.logging;
using com.selrorex.external.library;
using AssetLicense = com.selrorex.external.library.AssetLicense;

namespace com.selrorex.logidex.plugins.core.operations
{
	public class LDO_GetAssetQueryNotes : ILibraryDispatcherOperation
	{
		public ILibraryDispatcher m_library = null;
		
		public com.selrorex.external.library.AssetQueryIdentifier m_identifier = null;
		
		/// <summary>
		/// Created once and never cleared, so a second execute adds the notes again.
		/// </summary>
		public java.util.ArrayList m_notes = new java.util.ArrayList();
		
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_GetAssetQueryNotes";
		
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		public LDO_GetAssetQueryNotes(ILibraryDispatcher library, com.selrorex.external.library.AssetQueryIdentifier identifier) : base()
		{
			m_library = library;
			m_identifier = identifier;
		}
		
		public virtual java.util.ArrayList getNotes()
		{
			return m_notes;
		}

		/// <summary> Reads the notes of the query.</summary>
		public virtual void  execute()
		{
			try
			{
				// The identifier is passed to the server exactly as given.
				m_notes.addAll(m_library.getILibraryAPI().getAssetQueryNotes(m_identifier));
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}
	}
}
