/*
 * Creates a standard query on the library server and builds its identifier. execute stores the
 * query, puts the returned URN into the caller's query object, and then fills a new identifier of
 * type "TAQ" from the library ID, project URN, URN, user ID and name. getQueryIdentifier returns
 * null before execute or after a failed create.
 */
using System;
using com.ms.win32;
using com.ms.vjsharp.lang;
using com.ms.com;
using java.lang;
using java.util;
using com.selrorex.common.logging;
using com.selrorex.external.library;

namespace com.selrorex.logidex.plugins.core.operations
{
	public class LDO_CreateStandardQuery : ILibraryDispatcherOperation
	{
		/// <summary>
		/// The caller's object, whose URN execute overwrites with the server's value.
		/// </summary>
		public com.selrorex.external.library.StandardQuery m_query = null;
		
		public com.selrorex.external.library.AssetQueryIdentifier m_identifier = null;
		
		public ILibraryDispatcher m_library = null;
		
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_CreateStandardQuery";
		
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		public LDO_CreateStandardQuery(ILibraryDispatcher library, StandardQuery standardQuery) : base()
		{
			m_library = library;
			m_query = standardQuery;
		}
		
		public virtual com.selrorex.external.library.AssetQueryIdentifier getQueryIdentifier()
		{
			return m_identifier;
		}

		/// <summary> Stores the query on the server, gives it the new URN and builds its "TAQ" identifier.</summary>
		public virtual void  execute()
		{
			try
			{
				// The server-assigned URN is written back before the identifier reads it from the
				// query.
				m_query.setURN(m_library.getILibraryAPI().createStandardQuery(m_query));
				m_identifier = new com.selrorex.external.library.AssetQueryIdentifier();
				m_identifier.setLibraryID(m_query.getLibraryID());
				m_identifier.setProjectURN(m_query.getProjectURN());
				m_identifier.setURN(m_query.getURN());
				m_identifier.setUserID(m_query.getUserID());
				m_identifier.setName(m_query.getName());
				m_identifier.setType("TAQ");
			}
			catch (java.lang.Exception e)
			{
				// Every Java exception, including one from the create call, reaches the caller as
				// LibraryException.
				throw new LibraryException(e);
			}
		}
	} //LDO_CreateStandardQuery
}
