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
using ILibraryAPI = com.selrorex.external.library.ILibraryAPI;
using NotFoundException = com.selrorex.external.NotFoundException;

namespace com.selrorex.logidex.plugins.core.operations
{
	/// <summary>
	/// Operation that connects the client to m_library.
	/// </summary>
	public class LDO_Connect
		: ILibraryDispatcherOperation
	{
		public ILibraryDispatcher m_library = null;
		
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_Connect";
		
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		public LDO_Connect(ILibraryDispatcher library) : base()
		{
			m_library = library;
		}
		
		/// <exception cref="NotFoundException">NotFoundException</exception>
		/// <param name="objLibAPI">ILibraryAPI</param>
		/// <param name="libraryId">String</param>
		/// <param name="userAccount">String</param>
		/// <param name="projectName">String</param>
		/// <returns>LibraryProject</returns>
		private static LibraryProject getProjectByName(ILibraryAPI objLibAPI, System.String libraryId, System.String userAccount, System.String projectName)
		{
			Collection projects = objLibAPI.getProjects(libraryId, userAccount);
			Iterator iter = projects.iterator();
			while (iter.hasNext())
			{
				LibraryProject curProject = (LibraryProject) iter.next();
				if (System.String.Equals(projectName, curProject.getName(), System.StringComparison.OrdinalIgnoreCase))
					return curProject;
			}
			
			//not found, return null;
			return null;
		} //getProjectByName
	}
}
