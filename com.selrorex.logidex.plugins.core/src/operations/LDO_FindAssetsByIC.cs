/*
 * Fetches assets through getAssetsByIC for the current project and user, given a model URN and
 * three name strings. execute appends the server's answer to m_result, which getResult returns as
 * the same list. Any Java exception is wrapped in LibraryException.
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
	public class LDO_FindAssetsByIC : ILibraryDispatcherOperation
	{
		public java.util.ArrayList m_result = new java.util.ArrayList();
		public ILibraryDispatcher m_library = null;
		/// <summary>
		/// Receives the constructor's DRMURN argument.
		/// </summary>
		public System.String m_modelURN = null;
		public System.String m_icName = null;
		public System.String m_iName = null;
		public System.String m_fName = null;
		
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_FindAssetsByIC";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		/// <summary>
		/// The three name strings are stored under m_icName, m_iName and m_fName, in the same order
		/// they are later sent to the server.
		/// </summary>
		public LDO_FindAssetsByIC(ILibraryDispatcher library, System.String DRMURN, System.String ICName, System.String iName, System.String fName) : base()
		{
			m_library = library;
			m_modelURN = DRMURN;
			m_icName = ICName;
			m_iName = iName;
			m_fName = fName;
		}
		public virtual java.util.Collection getResult()
		{
			return m_result;
		}

		/// <summary> Finds the assets mapped to the given element of the reference model.</summary>
		public virtual void  execute()
		{
			try
			{
				// Unlike the text searches, the project URN and user come first here, followed by
				// the model URN and the three names.
				m_result.addAll(m_library.getILibraryAPI().getAssetsByIC(m_library.getLibraryProject().getURN(), m_library.getUser(), m_modelURN, m_icName, m_iName, m_fName));
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}
	} //LDO_FindAssetsByIC
}
