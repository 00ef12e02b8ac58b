/*
 * Callback contract for objects told when a library dispatcher is added, removed, connected or
 * disconnected. Each callback receives a DispatchingManagerEvent.
 */
namespace com.selrorex.logidex.plugins.core{
	public interface DispatchingManagerListener {
		void libraryDispatcherAdded(com.selrorex.logidex.plugins.core.DispatchingManagerEvent ev);
		
		void libraryDispatcherRemoved(com.selrorex.logidex.plugins.core.DispatchingManagerEvent ev);
		
		void libraryDispatcherConnected(com.selrorex.logidex.plugins.core.DispatchingManagerEvent ev);
		
		/// <summary>
		/// The method name is spelled as declared, and implementers must match it exactly to
		/// satisfy the interface.
		/// </summary>
		void libraryDispatcherDisonnected(com.selrorex.logidex.plugins.core.DispatchingManagerEvent ev);
	}
}
