/*
 * Declares a capture wizard contributor: its class, an untyped java.util.ArrayList of resources to
 * capture, and its configuration element.
 */
namespace com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport{
	using ArrayList=java.util.ArrayList;
	using IConfigurationElement=com.selrorex.VSAddIn.ExtensibilitySupport.IConfigurationElement;

	public interface ICaptureWizardContributor{
		string GetClass();
		ArrayList GetResourcesToCapture();
		IConfigurationElement GetConfigurationElement();
	}
}
