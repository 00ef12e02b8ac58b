/*
 * Implements every LibraryDispatcherListener callback as a no-op, for both connection and query
 * events. A listener can subclass it and override only the events it needs.
 */
namespace com.selrorex.logidex.plugins.core
{
    public class LibraryDispatcherEventAdapter : LibraryDispatcherListener
    {
        public virtual void libraryConnected(LibraryDispatcherEvent ev) { }

        public virtual void libraryReconnected(LibraryDispatcherEvent ev) { }

        public virtual void libraryDisconnected(LibraryDispatcherEvent ev) { }

        public virtual void queryAdded(LibraryDispatcherEvent ev) { }

        public virtual void queryRemoved(LibraryDispatcherEvent ev) { }

        public virtual void queryRenamed(LibraryDispatcherEvent ev) { }

        public LibraryDispatcherEventAdapter()
        {
        }
    }
}
