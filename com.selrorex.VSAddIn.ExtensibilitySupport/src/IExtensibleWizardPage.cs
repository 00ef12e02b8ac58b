/*
 * A wizard page contributed by an extension. It supplies its control, receives a session, the
 * wizard control and a parent page through Init, and has an OnFinish hook.
 */
using System.Windows.Forms;

using Crownwood.Magic.Controls;

using com.selrorex.logidex.plugins.extensibility;

namespace com.selrorex.VSAddIn.ExtensibilitySupport
{
	public interface IExtensibleWizardPage
	{
		Control Control
		{
			get;
		}
		
		void Init(ISession session,WizardControl wizardControl,WizardPage parentPage);

		void OnFinish();
	}
}
