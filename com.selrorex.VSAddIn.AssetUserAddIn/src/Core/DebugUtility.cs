/*
 * Formats stack-trace frames as debugging text. A private helper turns one frame of a
 * System.Diagnostics.StackTrace into a line that names the source location, the declaring type,
 * the method and its parameter list.
 */
namespace com.selrorex.VSAddIn.AssetUserAddIn.Core
{
	using System;
	using EnvDTE;
	using VSLangProj;
	using System.Diagnostics;
	using System.Windows.Forms;
	using System.Text;
	using StackFrame = System.Diagnostics.StackFrame;

	public class DebugUtility
	{

		public const String COPYRIGHT   = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		public DebugUtility() 
		{
		}
		public static void DumpStack(StackTrace trace) 
		{
			int stackFrames = trace.FrameCount;
			for(int i = 0; i < stackFrames; i++) 
			{
			}
		}

		private static String StackTraceToString(StackTrace trace, int userStackFrameIndex) 
		{
			StringBuilder buff = new StringBuilder(512);

			StackFrame frame = trace.GetFrame(userStackFrameIndex);
			
			System.Reflection.MethodBase method = frame.GetMethod();

			buff.Append(",\r\nat ");
			buff.Append(frame.GetFileName() + ":" + frame.GetFileLineNumber());
			buff.Append(",\r\n ");
			buff.Append(method.ReflectedType.Name);
			buff.Append(".");
			buff.Append(method.Name);
			buff.Append("(");

			System.Reflection.ParameterInfo[] parameters = method.GetParameters();
			for(int i=0; i < parameters.Length; i++) 
			{
				System.Reflection.ParameterInfo param = parameters[i];
				if(i > 0)
					buff.Append(", ");
				buff.Append(param.ParameterType.Name);
				buff.Append(" ");
				buff.Append(param.Name);
			}

			buff.Append(")  ");
			buff.Append(frame.GetFileName());

			int lineNumber = frame.GetFileLineNumber();
			// GetFileLineNumber returns 0 when the frame carries no line information, so the
			// bracketed number is appended only when a line is known.
			if (lineNumber > 0) 
			{
				buff.Append("(");
				buff.Append(lineNumber.ToString());
				buff.Append(")");
			}

			return buff.ToString();
		}


	}
}
