/*
 * A wizard that exposes its WizardControl and the extensible pages it holds.
 */
using Crownwood.Magic.Controls;

namespace com.selrorex.VSAddIn.ExtensibilitySupport
{
	public interface IExtensibleWizard
	{
		WizardControl WizardControl
		{
			get;
		}
		
		IExtensibleWizardPage[] getPages();
	}
}
