/*
 * Extends IExtensibleWizardPage with a single method, setCaptureConfigurator, which passes a
 * CaptureConfigurator object into the implementing wizard page.
 */
namespace com.selrorex.VSAddIn.ExtensibilitySupport{
	using ExtensibilitySupport=com.selrorex.VSAddIn.ExtensibilitySupport;
	using CaptureConfigurator=com.selrorex.logidex.plugins.wizards.cm.CaptureConfigurator;

	public interface ICaptureWizardPage:IExtensibleWizardPage{
		void setCaptureConfigurator(CaptureConfigurator captureConfigurator);
	}
}
