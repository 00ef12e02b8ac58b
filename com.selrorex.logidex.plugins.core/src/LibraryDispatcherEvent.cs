/*
 * Event for library dispatcher notifications that carries only its source object.
 */
namespace com.selrorex.logidex.plugins.core
{
    public class LibraryDispatcherEvent : java.util.EventObject
    {
        public LibraryDispatcherEvent(object source) : base(source)
        {
        }
    }
}
