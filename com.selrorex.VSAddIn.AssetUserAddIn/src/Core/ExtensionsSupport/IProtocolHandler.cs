/*
 * Declares a protocol handler contract that exposes its class, protocol string, description and
 * configuration element through getter methods.
 */
namespace com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport{
	using IConfigurationElement=com.selrorex.VSAddIn.ExtensibilitySupport.IConfigurationElement;

	public interface IProtocolHandler{
		string GetClass();
		string GetProtocol();
		string GetDescription();
		IConfigurationElement GetConfigurationElement();
	}
}
