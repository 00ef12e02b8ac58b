using System;

 using com.ms.vjsharp.lang;

using com.selrorex.external.library;
using com.selrorex.logidex.plugins.utility;
using com.selrorex.common.logging;

namespace com.selrorex.logidex.plugins.core.operations
{
	/// <summary> Operation to update a standard query.</summary>
	public class LDO_UpdateStandardQuery:ILibraryDispatcherOperation
	{
		public ILibraryDispatcher m_library;
		public com.selrorex.external.library.StandardQuery m_query;
		public com.selrorex.external.library.AssetQueryIdentifier m_identifier;
		/// <summary>
		/// Stays false unless it is set after construction; the constructor never sets it.
		/// </summary>
		public bool m_specificationChanged;
		public java.util.ArrayList m_notes;
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_UpdateStandardQuery";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		/// <summary> Public constructor</summary>
		/// <param name="library">- an instance of <code>ILibraryDispatcher</code>
		/// </param>
		/// <param name="standardQuery">- an instance of <code>StandardQuery</code>
		/// </param>
		/// <param name="identifier">- an instance of <code>AssetQueryIdentifier</code>
		/// </param>
		/// <param name="notes">- Collection of <code>Note</code> objects
		/// </param>
		public LDO_UpdateStandardQuery(ILibraryDispatcher library, com.selrorex.external.library.StandardQuery standardQuery, com.selrorex.external.library.AssetQueryIdentifier identifier, java.util.ArrayList notes)
		{
			m_library = library;
			m_query = standardQuery;
			m_identifier = identifier;
			// The notes list is kept by reference, not copied, so the caller's later changes
			// affect the update.
			m_notes = notes;
		}
		/// <returns> True if a new standard query.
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
				m_specificationChanged = m_library.getILibraryAPI().updateStandardQuery(m_query);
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
