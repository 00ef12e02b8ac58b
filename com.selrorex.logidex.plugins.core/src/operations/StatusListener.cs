/*
 * Receives progress reports for a running task: start, progress against a maximum, finish, task
 * and subtask name changes, cancelability, cancellation, messages and exceptions.
 */
using com.selrorex.logidex.plugins.core;
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.core.operations
{
	/// <summary>
	/// Extends java.util.EventListener, so implementations can be passed wherever that type is
	/// expected.
	/// </summary>
	[JavaInterfaces("1;java/util/EventListener;")]
	[JavaInterface]
	public interface StatusListener : java.util.EventListener
	{
		void statusEventStarted(StatusEvent se);
		void statusEventProgressed(StatusEvent se);
		void statusEventMaxUpdated(StatusEvent se);
		void statusEventFinished(StatusEvent se);
		void statusEventSubTaskNameChanged(StatusEvent se);
		void statusEventTaskNameChanged(StatusEvent se);
		/// <summary>
		/// The last four callbacks also receive the sender object along with their argument.
		/// </summary>
		void statusEventCancelableChanged(System.Object sender, StatusEvent se);
		void statusEventCancelExecuting(System.Object sender, StatusEvent se);
		void statusShowMessage(System.Object sender, StatusEvent.MessageShowArgs args);
		void statusEventExceptionGenerated(System.Object sender, ExceptionGeneratedArgs args);
	}
}
