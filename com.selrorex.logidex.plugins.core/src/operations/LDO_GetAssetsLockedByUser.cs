/*
 * Collects assets into m_result for the dispatcher. execute appends the collection returned by
 * getAssetsLockedBy to m_result through CollectionsUtil.addAll, with FINER entry and exit tracing
 * around it. getAssets returns that same list. This method catches nothing, so anything thrown by
 * getAssetsLockedBy passes through unchanged and the exit trace is skipped.
 */
using System;
using System.Collections;
using com.ms.win32;
using com.ms.vjsharp.lang;
using com.ms.com;
using java.lang;
using java.util;
using com.selrorex.common.logging;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using NotFoundException = com.selrorex.external.NotFoundException;
using AssetLicense = com.selrorex.external.library.AssetLicense;
using Util = com.selrorex.logidex.plugins.utility.CollectionsUtil;

namespace com.selrorex.logidex.plugins.core.operations
{
	public partial class LDO_GetAssetsLockedByUser : ILibraryDispatcherOperation
	{
		public ILibraryDispatcher m_library = null;
		
		/// <summary>
		/// Only appended to, so each execute adds to what earlier runs collected.
		/// </summary>
		public java.util.ArrayList m_result = new java.util.ArrayList();
		
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_GetAssetsLockedByUser";
		
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		public LDO_GetAssetsLockedByUser(ILibraryDispatcher library) : base()
		{
			m_library = library;
		}
		
		/// <exception cref="LibraryException">LibraryException</exception>
		public virtual void  execute()
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "execute");
			}
			// Reads the result of getAssetsLockedBy in this class and adds it after any existing
			// entries.
			Util.addAll(m_result, getAssetsLockedBy());
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "execute");
			}
		} //execute
		
		public virtual java.util.ArrayList getAssets()
		{
			return m_result;
		}
	}
}
