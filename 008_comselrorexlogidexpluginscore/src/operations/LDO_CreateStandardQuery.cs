using System;
using com.ms.win32;
using com.ms.vjsharp.lang;
using com.ms.com;
using java.lang;
using java.util;
using com.selrorex.common.logging;
using com.selrorex.external.classifier;
using com.selrorex.external.managed;
using com.selrorex.external.library;
using AssetRetrievalPluginsException = com.selrorex.external.exception.AssetRetrievalPluginsException;

namespace com.selrorex.logidex.plugins.core.operations
{
	/// <summary>
	/// Operation that creates a standard query. m_identifier stays null until the query is created
	/// and an identifier is assigned.
	/// </summary>
	public class LDO_CreateStandardQuery : ILibraryDispatcherOperation
	{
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
	} //LDO_CreateStandardQuery
}
