using System;

 using com.ms.vjsharp.lang;

using com.selrorex.external.library;
using com.selrorex.logidex.plugins.utility;
using com.selrorex.common.logging;

namespace com.selrorex.logidex.plugins.core.operations
{
	/// <summary> Operation to obtain a model based query with notes from library.</summary>
	public class LDO_GetModelBasedQueryWithNotes:ILibraryDispatcherOperation
	{
		public ILibraryDispatcher m_library;
		public com.selrorex.external.library.AssetQueryIdentifier m_identifier;
		public com.selrorex.external.library.ModelBasedQuery m_query;
		public java.util.ArrayList m_notes;
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_GetModelBasedQueryWithNotes";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		/// <summary> Public constructor</summary>
		/// <param name="library">- an instance of <code>ILibraryDispatcher</code> object
		/// </param>
		/// <param name="identifier">- an instance of <code>AssetQueryIdentifier</code>
		/// </param>
		public LDO_GetModelBasedQueryWithNotes(ILibraryDispatcher library, com.selrorex.external.library.AssetQueryIdentifier identifier)
		{
			// The notes list starts empty rather than null, so getNotes is safe to iterate at any
			// time.
			m_notes = new java.util.ArrayList();
			m_library = library;
			m_identifier = identifier;
		}
		/// <returns> Instance of <code>ModelBasedQuery</code>.
		/// </returns>
		public virtual com.selrorex.external.library.ModelBasedQuery getModelBasedQuery()
		{
			// Null until the query is loaded; the notes can be empty while this is still null.
			return m_query;
		}
		/// <returns> Collection of <code>Note</code> objects.
		/// </returns>
		public virtual java.util.ArrayList getNotes()
		{
			// The live list is returned, so callers that change it also change this operation's
			// state.
			return m_notes;
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			// Shallow copy: the clone shares m_notes, so notes added through one copy appear in
			// the other.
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
				m_query = m_library.getILibraryAPI().getModelBasedQuery(m_identifier);
				m_notes.addAll(m_library.getILibraryAPI().getAssetQueryNotes(m_identifier));
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}
	}
}
