/*
 * Listener for PropertyChangeEvent notifications. It extends java.util.EventListener, which adds
 * no methods.
 */
namespace com.selrorex.logidex.plugins.core{
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/util/EventListener;")]
	public interface IPropertyChangeListener : java.util.EventListener {
		void propertyChange(com.selrorex.logidex.plugins.core.PropertyChangeEvent @event);
	}
}
