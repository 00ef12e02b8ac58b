/*
 * Contract for a capture participant given the configurator and the resource being captured; it
 * supplies a collection of artifact controls.
 */
using java.util;
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.extensibility
{
	[JavaInterface]
	public interface ICaptureContributor
	{
		void init(ICaptureConfigurator configurator, object resourceToCapture);

		bool isEnabled();

		Collection getArtifactControls();

		void saveProperties();
	}
}
