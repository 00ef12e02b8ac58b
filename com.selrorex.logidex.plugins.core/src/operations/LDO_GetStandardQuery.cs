using System;

 using com.ms.vjsharp.lang;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.utility;
using com.selrorex.common.logging;

namespace com.selrorex.logidex.plugins.core.operations
{
	/// <summary> Operation to obtain a standard query from library.</summary>
	public class LDO_GetStandardQuery:ILibraryDispatcherOperation
	{
		public ILibraryDispatcher m_library;
		public com.selrorex.external.library.AssetQueryIdentifier m_identifier;
		public com.selrorex.external.library.StandardQuery m_query;
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_GetStandardQuery";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		/// <summary> Public constructor</summary>
		/// <param name="library">- an instance of <code>ILibraryDispatcher</code> object
		/// </param>
		/// <param name="identifier">- an instance of <code>AssetQueryIdentifier</code>
		/// </param>
		public LDO_GetStandardQuery(ILibraryDispatcher library, com.selrorex.external.library.AssetQueryIdentifier identifier)
		{
			// Stored as given; the identifier decides which standard query is fetched.
			m_library = library;
			m_identifier = identifier;
		}
		/// <returns> Instance of <code>StandardQuery</code>.
		/// </returns>
		public virtual com.selrorex.external.library.StandardQuery getStandardQuery()
		{
			// Null until the operation has loaded the query.
			return m_query;
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			// Shallow copy: the clone shares the identifier and the query.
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
				m_query = m_library.getILibraryAPI().getStandardQuery(m_identifier);
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}
	}
}
