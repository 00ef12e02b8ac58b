using com.selrorex.common.logging;

namespace com.selrorex.tools.utilities.log
{
	/// <summary>
	/// Reports an event to the log: severity up to 10 is an error (SEVERE), up to 30 a warning, up
	/// to 35 an action required (INFO), above that a trace (FINE).
	/// </summary>
	public class LogEvent
	{
		private static Logger logger = Logger.getLogger("com.selrorex.tools.utilities.log.LogEvent");
		
		public static void  raiseLogEvent(int severity, System.String title, System.String message, System.String detail)
		{
			raiseLogEvent(severity, title, message, detail, null);
		}
		
		public static void  raiseLogEvent(int severity, System.String title, System.String message, System.String detail, System.Exception e)
		{
			System.String text = title + (message == null ? "" : " " + message) + (detail == null ? "" : " [" + detail + "]") + (e == null ? "" : " " + e);
			if (severity <= 10)
				logger.severe(text);
			else if (severity <= 30)
				logger.warning(text);
			else if (severity <= 35)
				logger.info(text);
			else
				logger.fine(text);
		}
	}
}
