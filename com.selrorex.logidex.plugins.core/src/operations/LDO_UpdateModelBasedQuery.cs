using System;

 using com.ms.vjsharp.lang;

using com.selrorex.external.library;
using com.selrorex.logidex.plugins.utility;
using com.selrorex.common.logging;

namespace com.selrorex.logidex.plugins.core.operations
{
	/// <summary> Operation to update a ModelBasedQuery.</summary>
	public class LDO_UpdateModelBasedQuery:ILibraryDispatcherOperation
	{
		public ILibraryDispatcher m_library;
		public com.selrorex.external.library.ModelBasedQuery m_query;
		public java.util.ArrayList m_notes;
		public com.selrorex.external.library.AssetQueryIdentifier m_identifier;
		/// <summary>
		/// Stays false unless it is set after construction; the constructor never sets it.
		/// </summary>
		public bool m_specificationChanged;
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_UpdateModelBasedQuery";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		/// <summary> Public constructor</summary>
		/// <param name="library">- an instance of <code>ILibraryDispatcher</code>.
		/// </param>
		/// <param name="modelBasedQuery">- an instance of <code>ModelBasedQuery</code>
		/// </param>
		/// <param name="identifier">- an instance of <code>AssetQueryIdentifier</code>.
		/// </param>
		/// <param name="notes">- Collection of <code>Note</code> objects
		/// </param>
		public LDO_UpdateModelBasedQuery(ILibraryDispatcher library, com.selrorex.external.library.ModelBasedQuery modelBasedQuery, com.selrorex.external.library.AssetQueryIdentifier identifier, java.util.ArrayList notes)
		{
			m_library = library;
			m_query = modelBasedQuery;
			m_identifier = identifier;
			// The notes list is kept by reference, not copied, so the caller's later changes
			// affect the update.
			m_notes = notes;
		}
		/// <returns> True if this is a new model based query.
		/// </returns>
		public virtual bool isSpecificationChanged()
		{
			// Returns m_specificationChanged, which is false unless set.
			return m_specificationChanged;
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			// Shallow copy: the clone shares the query, the identifier and the notes list.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		/// <summary> Updates the query, then adds the new notes.</summary>
		public virtual void  execute()
		{
			try
			{
				m_specificationChanged = m_library.getILibraryAPI().updateModelBasedQuery(m_query);
				if (m_notes.size() > 0)
				{
					m_library.getILibraryAPI().addNotesToAssetQuery(m_identifier, m_notes);
				}
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}
	}
}
