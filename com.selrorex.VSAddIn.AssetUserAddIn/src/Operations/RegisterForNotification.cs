/*
 * Asks the library API, through the dispatcher, to register the given asset URNs for notification
 * for the dispatcher's user and library id. Run does not rethrow a failure: it stores the
 * exception and logs it. A caller therefore calls Run and then reads GetSucceeded and
 * GetException.
 */
namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
	using System;
	using System.Windows.Forms;
	using com.selrorex.common.logging;
	using com.selrorex.logidex.plugins.core;
	using com.selrorex.logidex.plugins.core.operations;
	using com.selrorex.external.library;
	using ResourceManagers = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;

	public class RegisterForNotification
	{
		new private static String CLASS_NAME = "RegisterForNotification";
		private static Logger logger = Logger.getLogger(CLASS_NAME);

		private String[] assetURNs;
		private ILibraryDispatcher m_lib;
		public bool isCanceled()
		{
			return false;
		}
		private bool bSucceeded = false;
		private Exception exception = null;

		public RegisterForNotification(ILibraryDispatcher lib, String[] assetURNs)
		{
			this.assetURNs = assetURNs; 
			m_lib = lib;
		}
		public Exception GetException()
		{
			return exception;
		}
		public bool GetSucceeded()
		{
			// True only after Run completed its API call with no exception stored; false before
			// Run is called.
			if(exception == null && bSucceeded)
			{
				return true;
			}
			return false;
		}
		public void Run()
		{
			StatusEvent statusEvent = new StatusEvent();
            
			try 
			{
				String m_TaskName = ResourceManagers.LibraryMessages.GetString("SUBSCRIBING_OBJECT");

				statusEvent.setTaskName(m_TaskName);

				m_lib.getILibraryAPI().registerForNotification(assetURNs, m_lib.getLibraryIdentifier().getLibraryId(), m_lib.getUser());
				// Set only after the call returns, so a throw skips it and the result stays false.
				bSucceeded = true;
			}
			catch(Exception t)
			{
				exception = t;
				logger.severe(CLASS_NAME,"Run()", exception.ToString());
			}
			finally
			{
				statusEvent.finished();
				statusEvent = null;
			}
		}
	}
}
