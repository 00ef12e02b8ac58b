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
using AssetRetrievalAPIInvocationPluginsException = com.selrorex.external.exception.AssetRetrievalAPIInvocationPluginsException;
using AssetRetrievalPluginsException = com.selrorex.external.exception.AssetRetrievalPluginsException;
using InvalidQueryException = com.selrorex.external.exception.InvalidQueryException;
using MetadataRetrievalAPIInvocationPluginsException = com.selrorex.external.exception.MetadataRetrievalAPIInvocationPluginsException;
using MetadataRetrievalPluginsException = com.selrorex.external.exception.MetadataRetrievalPluginsException;

namespace com.selrorex.logidex.plugins.core.operations
{
	/// <summary>
	/// Operation that creates a model-based query in m_library. m_identifier stays null until the
	/// query is created and an identifier is assigned.
	/// </summary>
	public class LDO_CreateModelBasedQuery : ILibraryDispatcherOperation
	{
		public com.selrorex.external.library.ModelBasedQuery m_query = null;
		
		public com.selrorex.external.library.AssetQueryIdentifier m_identifier = null;
		
		public ILibraryDispatcher m_library = null;
		
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_CreateModelBasedQuery";
		
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		public LDO_CreateModelBasedQuery(ILibraryDispatcher library, ModelBasedQuery modelBasedQuery) : base()
		{
			m_library = library;
			m_query = modelBasedQuery;
		}
		
		/// <summary>
		/// Returns null if the query has not been created yet.
		/// </summary>
		public virtual com.selrorex.external.library.AssetQueryIdentifier getQueryIdentifier()
		{
			return m_identifier;
		}
	} //LDO_CreateModelBasedQuery
}
