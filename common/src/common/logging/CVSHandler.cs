using System;
using com.selrorex.common.logging;
using java.io;
using java.lang;
using StringBuffer = java.lang.StringBuffer;

namespace com.selrorex.common.logging
{
public class CVSHandler:FileHandler
{
	public static new System.String HANDLER_NAME = "com.selrorex.common.logging.CVSHandler";
	public override void  publish(LogRecord logRecord)
	{
		// Writes only records whose logger name is exactly "com.selrorex.common.assetcontrol.cvs";
		// every other record is dropped.
		if (!logRecord.getLoggerName().Equals((System.Object) "com.selrorex.common.assetcontrol.cvs"))
			return;
		base.publish(logRecord);
	}
}
}
