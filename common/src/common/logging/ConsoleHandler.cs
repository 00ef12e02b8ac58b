/*
 * Prints each record to the console on one line: the level, a colon, the class and method when
 * present, then the message followed by a period.
 */
using System;
using com.selrorex.common.logging;
using com.selrorex.common;
using java.lang;

namespace com.selrorex.common.logging
{
public class ConsoleHandler : Handler
{
	public ConsoleHandler ():base()
	{
	}

	public override void  publish(LogRecord logRecord)
	{
		System.Object tempObject;
		tempObject = logRecord.getLevel();
		System.Console.Out.Write("" + tempObject.ToString().Trim());

		java.lang.StringBuffer tempStringBuffer;
		tempStringBuffer = new java.lang.StringBuffer(": ");
		System.Console.Out.Write("" + tempStringBuffer);
		
		System.String className = logRecord.getSourceClassName();
		// Blank or missing names are skipped, so a record with neither gives 'INFO:  msg.' with
		// two spaces after the colon.
		if (className != null && className.Trim().Length > 0)
			System.Console.Out.Write(className);

		System.String methodName = logRecord.getSourceMethodName();
		if (methodName != null && methodName.Trim().Length > 0)
		{
			System.Console.Out.Write(new StringBuffer().append(".").append(methodName).append("()").toString());
		}

		System.Console.Out.Write
			(
				new StringBuffer().append(" ").append(logRecord.getMessage()).append(".")
					.toString()
			);
		
		System.Console.Out.WriteLine();
	}
}
}
