/*
 * Declares four callbacks that each receive a StatusEvent, one each for its start, progress,
 * maximum update and finish. Extending java.util.EventListener marks implementers as event
 * listeners.
 */
using System;
using com.ms.vjsharp.cor;
using java.util;
namespace com.selrorex.common
{
	/// <summary> Interface StatusListener.
	/// </summary>
	[JavaInterfaces("1;java/util/EventListener;")]
	[JavaInterface]
	public interface StatusListener : EventListener
	{

		void  statusEventStarted(StatusEvent se);
		void  statusEventProgressed(StatusEvent se);
		void  statusEventMaxUpdated(StatusEvent se);
		void  statusEventFinished(StatusEvent se);
	}

	public static class StatusListener_Fields
	{
		public static System.String COPYRIGHT = "Copyright \x00a9 SelroRex, Inc. 1999 - 2003";
	}
}
