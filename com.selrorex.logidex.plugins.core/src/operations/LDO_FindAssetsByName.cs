/*
 * Searches assets by name in the current project for the dispatcher's user. The server's matches
 * are appended to m_result, and getResult returns that list. Any Java exception is rethrown as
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

namespace com.selrorex.logidex.plugins.core.operations
{
	public class LDO_FindAssetsByName : ILibraryDispatcherOperation
	{
		/// <summary>
		/// Never cleared, so each execute adds its matches after any earlier ones.
		/// </summary>
		public java.util.ArrayList m_result = new java.util.ArrayList();
		
		public ILibraryDispatcher m_library = null;
		
		public System.String m_query = null;
		
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_FindAssetsByName";
		
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		public LDO_FindAssetsByName(ILibraryDispatcher library, System.String query) : base()
		{
			m_library = library;
			m_query = query;
		}
		
		public virtual java.util.Collection getResult()
		{
			return m_result;
		}

		/// <summary> Searches assets by name in the project.</summary>
		public virtual void  execute()
		{
			try
			{
				// The query is sent first, then the project URN and the user.
				m_result.addAll(m_library.getILibraryAPI().getAssetsByName(m_query, m_library.getLibraryProject().getURN(), m_library.getUser()));
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}
	}
}
