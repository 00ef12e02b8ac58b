using System;

 using com.ms.vjsharp.lang;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.utility;
using com.selrorex.common.logging;

namespace com.selrorex.logidex.plugins.core.operations
{
	/// <summary> Operation to get model based query from library.</summary>
	public class LDO_GetModelBasedQuery:ILibraryDispatcherOperation
	{
		public ILibraryDispatcher m_library;
		public com.selrorex.external.library.AssetQueryIdentifier m_identifier;
		public com.selrorex.external.library.ModelBasedQuery m_query;
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_GetModelBasedQuery";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		/// <summary> Public constructor</summary>
		/// <param name="library">- an instance of <code>ILibraryDispatcher</code>
		/// </param>
		/// <param name="identifier">- an instance of <code>AssetQueryIdentifier</code>
		/// </param>
		public LDO_GetModelBasedQuery(ILibraryDispatcher library, com.selrorex.external.library.AssetQueryIdentifier identifier)
		{
			// The identifier selects which saved query is fetched; it is stored as given, without
			// a null check.
			m_library = library;
			m_identifier = identifier;
		}
		/// <returns> Instance of <code>ModelBasedQuery</code>.
		/// </returns>
		public virtual com.selrorex.external.library.ModelBasedQuery getModelBasedQuery()
		{
			// Null until the operation has loaded the query.
			return m_query;
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			// Shallow copy: the clone shares the identifier and the query with this instance.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		/// <summary> Reads the query.</summary>
		public virtual void  execute()
		{
			try
			{
				m_query = m_library.getILibraryAPI().getModelBasedQuery(m_identifier);
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}
	}
}
