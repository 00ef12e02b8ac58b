/*
 * Passes artifact info and its input stream unchanged to the ArtifactData base constructor, adding
 * nothing.
 */
namespace com.selrorex.@internal.automation
{
	public class StoredArtifactData : com.selrorex.automation.asset.ArtifactData
	{
		public StoredArtifactData(com.selrorex.external.assetsource.ArtifactInfo artInfo, com.selrorex.external.assetsource.ArtifactInputStream @is)
			: base(artInfo, @is)
		{
		}
	}
}
