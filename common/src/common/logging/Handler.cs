/*
 * Abstract base for log output; subclasses implement publish to write one LogRecord.
 */
using System;
using com.selrorex.common.logging;

namespace com.selrorex.common.logging
{
public abstract class Handler
{
	public abstract void  publish(LogRecord logRecord);

	public Handler()
	{
	}

	public new virtual System.Object MemberwiseClone()
	{
		return base.MemberwiseClone();
	}
}
}
