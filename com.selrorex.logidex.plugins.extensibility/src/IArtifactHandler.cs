/*
 * Contract that receives an artifact and an environment object and runs its action in execute.
 */
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.extensibility
{
	[JavaInterface]
	public interface IArtifactHandler
	{
		void setArtifact(IExtensibleArtifact artifact);

		void setEnvironment(object objDTE);

		void execute();
	}
}
