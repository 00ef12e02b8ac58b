/*
 * Declares a drop extension contract: its ID, its class, an exclusivity flag, a
 * java.util.Collection of supported formats and its configuration element.
 */
namespace com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport{
	using Collection=java.util.Collection;
	using IConfigurationElement=com.selrorex.VSAddIn.ExtensibilitySupport.IConfigurationElement;

	public interface IDropExtension{
		string GetID();
		string GetClass();
		bool GetIsExclusive();
		Collection GetSupportedFormats();
		IConfigurationElement GetConfigurationElement();
	}
}
