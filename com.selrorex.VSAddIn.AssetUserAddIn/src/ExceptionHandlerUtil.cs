/*
 * Shows the first exception recorded in a list of ExceptionGeneratedArgs as a modal
 * LibOperExceptionDialog, parented to the framework window. It picks the caption, message and
 * detail text by the type of the recorded exception. Only the first entry is displayed; any extra
 * entries are only reported in the log.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Net;

using com.selrorex.logidex.plugins.core.operations;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.common.logging;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;

namespace com.selrorex.VSAddIn.AssetUserAddIn
{
	/// <summary>
	/// Summary description for ExceptionHandlerUtil.
	/// </summary>
	public class ExceptionHandlerUtil
	{
		private static string CLASS_NAME = "ExceptionHandlerUtil";
		private static Logger logger = Logger.getLogger(CLASS_NAME);

        /// <summary>
        /// Private constructor, so the class is used only through its static method.
        /// </summary>
        private ExceptionHandlerUtil() 
		{
		}

		/// <summary>
		/// Returns true when the list held at least one entry and a dialog was built for it, and
		/// false for an empty list, where nothing is displayed.
		/// </summary>
		public static bool HandleGeneralException(java.util.ArrayList exceptionsList)
		{
			bool exceptionWasProcessed = false;
            // A list with more than one entry still goes ahead, but only entry 0 is shown, so the
            // other entries are known only through these log lines.
            if (exceptionsList.size() > 1)
			{
                logger.severe(CLASS_NAME, "HandleGeneralException", "HandleGeneralException was used when multiply exceptions was registered. Must use HandleGeneralExceptions instead");
                logger.severe(CLASS_NAME, "HandleGeneralException", "exceptionsList.Count = " + exceptionsList.size());
			}
            if (exceptionsList.size() > 0)
			{
				exceptionWasProcessed = true;

                ExceptionGeneratedArgs args = (ExceptionGeneratedArgs)(exceptionsList.get(0));
				object exceptionDetails = args.getDetails();

				LibOperExceptionDialog dlg = null;

				// A WebException gets a fixed connection-error caption and a localized message
				// with no details, and the caption and message in args are ignored.
				if (exceptionDetails is WebException)
				{
                    WebException exception = (WebException)exceptionDetails;
                    logger.severe(exception.ToString());
					dlg = new LibOperExceptionDialog("Connection Error",
						LibraryMessages.GetString("CONNECTION_ERROR_MSG"),
						null);
				}
				else if (exceptionDetails is LibraryException)
				{
				    // For a LibraryException, both the log entry and the detail text come from its
				    // chainedException, not from the wrapper.
				    LibraryException ex = (LibraryException)exceptionDetails;
                    logger.severe(ex.chainedException.ToString());

					dlg = new LibOperExceptionDialog(args.getCaption(),
						args.getMessage(), 
						ex.chainedException.ToString());
				}
				else if (exceptionDetails is System.Exception)
				{
					Exception ex = (Exception)exceptionDetails;

					dlg = new LibOperExceptionDialog(args.getCaption(),
						args.getMessage(), 
						ex.ToString());
				}
				
				dlg.ShowDialog(FrameworkObj.getInstance().GetHandle());
			}
			return exceptionWasProcessed;
		} 
	
	}
}
