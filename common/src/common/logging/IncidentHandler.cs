using System;
using com.selrorex.common.logging;
using java.io;
using java.lang;
using StringBuffer = java.lang.StringBuffer;

namespace com.selrorex.common.logging
{
public class IncidentHandler:FileHandler
{
	public static new System.String HANDLER_NAME = "com.selrorex.common.logging.IncidentHandler";

	/// <summary>
	/// Runs the no-argument FileHandler constructor, so settings come from keys starting with
	/// com.selrorex.common.logging.IncidentHandler.
	/// </summary>
	public IncidentHandler()
	{
	}
}
}
