/*
 * Logging handler that writes records to the console, choosing the stream and the format by
 * comparing each record's level with the shared THRESH_HOLD level.
 */
namespace com.selrorex.common
{
	using System;
	using Level = com.selrorex.common.logging.Level;
	using LogRecord = com.selrorex.common.logging.LogRecord;
	using Handler = com.selrorex.common.logging.Handler;
	
	public class CmdConsoleHandler : Handler
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String COPYRIGHT;
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String HANDLER_NAME;
		
		public static Level THRESH_HOLD;
		
		public CmdConsoleHandler()
		{
		}
		
		public override void  publish(LogRecord logRecord)
		{
			int lvl = logRecord.getLevel().intValue();
			// Records below the threshold are dropped. A record exactly at the threshold prints
			// its bare message to standard output. Anything above the threshold goes to standard
			// error with a level tag, plus the source class and method when they are present.
			if (lvl >= THRESH_HOLD.intValue())
			{
				java.lang.StringBuffer buf = new java.lang.StringBuffer();
				
				if (lvl > THRESH_HOLD.intValue())
				{
					buf.append("[");
					// SEVERE is tagged as ERROR and other levels by the upper-cased ToString text,
					// giving lines such as "[ERROR] msg, class:A, method:b".
					if (lvl == Level.SEVERE.intValue())
					{
						buf.append("ERROR");
					}
					else
					{
						buf.append(com.ms.vjsharp.lang.StringImpl.toUpperCase(logRecord.getLevel().ToString()));
					}
					buf.append("] ");
					
					buf.append(logRecord.getMessage());
					
					System.String className = logRecord.getSourceClassName();
					if (className != null && ! com.ms.vjsharp.lang.StringImpl.equals(className, ""))
					{
						buf.append(", class:");
						buf.append(className);
					}
					
					System.String methodName = logRecord.getSourceMethodName();
					if (methodName != null && ! com.ms.vjsharp.lang.StringImpl.equals(methodName, ""))
					{
						buf.append(", method:");
						buf.append(methodName);
					}
					
					java.lang.System.err.println(buf.ToString());
				}
				else
				{
					buf.append(logRecord.getMessage());
					
					java.lang.System.@out.println(buf.ToString());
				}
			}
		}
	}
}
