/*
 * Declares getter methods for a capture wizard artifact: its class, ID, an integer priority and
 * its configuration element.
 */
namespace com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport{
	using IConfigurationElement=com.selrorex.VSAddIn.ExtensibilitySupport.IConfigurationElement;

	public interface ICaptureWizardArtifact{
		string GetClass();
		string GetID();
		int GetPriority();
		IConfigurationElement GetConfigurationElement();
	}
}
