/*
 * Contract for a wizard control set up with a session, a wizard control and a parent page. It
 * takes an initial artifact and yields a result artifact.
 */
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.extensibility
{
	[JavaInterface]
	public interface IAAWExtensibleArtifactWizControl
	{
		void init(ISession session, object wizardControl, object parentPage);

		bool isEnabled();

		object getControl();

		string getTitle();

		string getHoverText();

		void completeWork();

		IExtensibleArtifact getResultArtifact();

		void setInitialArtifact(IExtensibleArtifact artifact);

		IExtensibleArtifact getInitialArtifact();
	}
}
