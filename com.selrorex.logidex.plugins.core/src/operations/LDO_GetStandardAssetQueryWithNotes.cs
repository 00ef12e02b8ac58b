using System;

 using com.ms.vjsharp.lang;

using com.selrorex.external.library;
using com.selrorex.logidex.plugins.utility;
using com.selrorex.common.logging;

namespace com.selrorex.logidex.plugins.core.operations
{
	/// <summary> Operation to obtain a standard query with notes from the library.</summary>
	public class LDO_GetStandardAssetQueryWithNotes:ILibraryDispatcherOperation
	{
		public ILibraryDispatcher m_library;
		public com.selrorex.external.library.AssetQueryIdentifier m_identifier;
		public com.selrorex.external.library.StandardQuery m_query;
		public java.util.ArrayList m_notes;
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_GetStandardAssetQueryWithNotes";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		/// <summary> Public constructor</summary>
		/// <param name="library">- an instance of <code>ILibraryDispatcher</code> object
		/// </param>
		/// <param name="identifier">- an instance of <code>AssetQueryIdentifier</code>
		/// </param>
		public LDO_GetStandardAssetQueryWithNotes(ILibraryDispatcher library, com.selrorex.external.library.AssetQueryIdentifier identifier)
		{
			// The notes list starts empty rather than null, so getNotes is safe before loading.
			m_notes = new java.util.ArrayList();
			m_library = library;
			m_identifier = identifier;
		}
		/// <returns> Instance of <code>StandardQuery</code>.
		/// </returns>
		public virtual com.selrorex.external.library.StandardQuery getStandardQuery()
		{
			// Null until the standard query is loaded.
			return m_query;
		}
		/// <returns> Collection of <code>Note</code> objects.
		/// </returns>
		public virtual java.util.ArrayList getNotes()
		{
			// The live list is returned; changes made by the caller are seen by this operation.
			return m_notes;
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			// Shallow copy: the clone shares m_notes and m_query with this instance.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		/// <summary> Reads the query and its notes.</summary>
		public virtual void  execute()
		{
			try
			{
				m_query = m_library.getILibraryAPI().getStandardQuery(m_identifier);
				m_notes.addAll(m_library.getILibraryAPI().getAssetQueryNotes(m_identifier));
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}
	}
}
