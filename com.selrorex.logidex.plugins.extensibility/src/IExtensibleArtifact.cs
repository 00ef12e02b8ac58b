/*
 * Read-only view of an artifact: containment mode, category, reference, name, id and source file,
 * implemented by ExtensibleArtifact.
 */
using com.selrorex.common.metadata.asset;
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.extensibility
{
	[JavaInterface]
	public interface IExtensibleArtifact
	{
		int getContainment();

		string getArtifactCategory();

		string getReference();

		string getArtifactName();

		ArtifactID getArtifactID();

		string getSourceFile();
	}
}
