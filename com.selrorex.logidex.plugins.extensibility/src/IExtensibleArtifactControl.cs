/*
 * Contract for a capture control bound to a configurator and a resource. Along with its UI object
 * and labels, it reports a category, a result artifact and a check state whose enabling can vary.
 */
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.extensibility
{
	[JavaInterface]
	public interface IExtensibleArtifactControl
	{
		void init(ICaptureConfigurator configurator, object resourceToCapture);

		void updateState();

		bool isEnabled();

		object getControl();

		string getTitle();

		string getHoverText();

		string getCategory();

		void completeWork();

		IExtensibleArtifact getResultArtifact();

		void saveProperties();

		bool getChecked();

		void setChecked(bool isChecked);

		bool getCheckEnabled();
	}
}
