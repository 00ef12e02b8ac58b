/*
 * Callback contract for observers of a library dispatcher: connection, reconnection and
 * disconnection, plus queries being added, removed or renamed, each delivered as a
 * LibraryDispatcherEvent.
 */
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.core
{
	[JavaInterface]
	public interface LibraryDispatcherListener
	{
		void libraryConnected(LibraryDispatcherEvent ev);
		void libraryReconnected(LibraryDispatcherEvent ev);
		void libraryDisconnected(LibraryDispatcherEvent ev);
		void queryAdded(LibraryDispatcherEvent ev);
		void queryRemoved(LibraryDispatcherEvent ev);
		void queryRenamed(LibraryDispatcherEvent ev);
	}
}
