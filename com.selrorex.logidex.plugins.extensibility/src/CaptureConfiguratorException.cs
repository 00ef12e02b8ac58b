/*
 * Exception raised by capture configuration calls that can wrap another throwable. It keeps its
 * own message and chained cause in fields, and getMessage and printStackTrace read those fields
 * rather than the base exception's state. When a cause is present, printing goes to the cause
 * instead of this exception.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace com.selrorex.logidex.plugins.extensibility
{
	public class CaptureConfiguratorException : java.lang.Exception
	{
		public CaptureConfiguratorException(string message)
		{
			InitializeFields();
			this.message = message;
		}

		public CaptureConfiguratorException(string message, java.lang.Throwable chainedException)
		{
			InitializeFields();
			this.message = message;
			this.chainedException = chainedException;
		}

		/// <summary>
		/// With only a cause given, the message is copied from the cause's getMessage once, here; a
		/// null cause leaves the message null.
		/// </summary>
		public CaptureConfiguratorException(java.lang.Throwable chainedException)
		{
			InitializeFields();
			this.chainedException = chainedException;
			if (null != chainedException)
			{
				message = chainedException.getMessage();
			}
		}

		[JavaFlags(4)]
		public java.lang.Throwable chainedException;

		[JavaFlags(4)]
		public string message;

		public override void printStackTrace()
		{
			printStackTrace(java.lang.System.err);
		}

		public virtual java.lang.Throwable getTargetException()
		{
			return chainedException;
		}

		public override string getMessage()
		{
			return message;
		}

		/// <summary>
		/// The lock on the stream keeps the prefix and the cause's trace together against other
		/// writers that lock the same stream. With no cause, the base trace is printed instead.
		/// </summary>
		public override void printStackTrace(java.io.PrintStream ps)
		{
			java.io.PrintStream printStream = ps;
			lock (printStream)
			{
				if (null != chainedException)
				{
					ps.print("LibraryException: ");
					chainedException.printStackTrace(ps);
				}
				else
				{
					base.printStackTrace(ps);
				}
			}
		}

		public override void printStackTrace(java.io.PrintWriter pw)
		{
			java.io.PrintWriter printWriter = pw;
			lock (printWriter)
			{
				if (null != chainedException)
				{
					pw.print("LibraryException: ");
					chainedException.printStackTrace(pw);
				}
				else
				{
					base.printStackTrace(pw);
				}
			}
		}

		[JavaFlags(0x8002)]
		[EditorBrowsable((EditorBrowsableState)1)]
		private void InitializeFields()
		{
			chainedException = null;
			message = null;
		}
	}
}
