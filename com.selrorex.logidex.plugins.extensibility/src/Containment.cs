namespace com.selrorex.logidex.plugins.extensibility
{
	/// <summary>
	/// Containment codes of an IExtensibleArtifact (getContainment), the values of ExtensibleArtifact's
	/// constants. Not the metadata class com.selrorex.common.metadata.asset.Containment.
	/// </summary>
	public sealed class Containment
	{
		public const int BY_VALUE = ExtensibleArtifact.BY_VALUE;
		public const int BY_REFERENCE = ExtensibleArtifact.BY_REFERENCE;
		public const int BY_DESCRIPTION = ExtensibleArtifact.BY_DESCRIPTION;

		private Containment()
		{
		}
	}
}
