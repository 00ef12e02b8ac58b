/*
 * Removes the user's notification registration for the given asset URNs through the dispatcher's
 * library API, passing its library id and user. Run catches any exception, logs it as severe and
 * keeps it for GetException instead of rethrowing. GetSucceeded reports the outcome afterwards.
 */
namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
	using System;
	using System.Text;
	using com.selrorex.common.logging;
	using Core = com.selrorex.VSAddIn.AssetUserAddIn.Core;
	using com.selrorex.external.library;
    using com.selrorex.logidex.plugins.core;
    using com.selrorex.logidex.plugins.core.operations;
	using ResourceManagers = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
	
	public class RemoveUserNotificationRegistration
	{
		new private static String CLASS_NAME = "RemoveUserNotificationRegistration";
		private static Logger logger = Logger.getLogger(CLASS_NAME);

		private String[] assetURNs;
		private ILibraryDispatcher m_lib;
		private bool bSucceeded = false;
		private Exception exception = null;

		public RemoveUserNotificationRegistration(ILibraryDispatcher lib, String[] assetURNs)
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
			// Both conditions are needed: before Run, exception is null but bSucceeded is still
			// false.
			if (exception == null && bSucceeded)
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
				String m_TaskName = ResourceManagers.LibraryMessages.GetString("UNSUBSCRIBING_OBJECT");

				statusEvent.setTaskName(m_TaskName);

				m_lib.getILibraryAPI().removeUserNotificationRegistration(assetURNs, m_lib.getLibraryIdentifier().getLibraryId(), m_lib.getUser());
				bSucceeded = true;
			}
			catch(Exception t)
			{
				exception = t;
				logger.severe(CLASS_NAME,"Run()", exception.ToString());
			}
			finally
			{
				// Reached on both paths, so the status event is finished even when the unsubscribe
				// call throws.
				statusEvent.finished();
				statusEvent = null;
			}
		}
	}
}
