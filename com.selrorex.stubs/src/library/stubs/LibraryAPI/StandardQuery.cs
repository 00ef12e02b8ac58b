namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>A standard query: tokens of the name specification matched over the enabled asset fields.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class StandardQuery : AssetQuery
	{
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_assetNameSpecification;

		public bool iv_queryAssetDescriptions;

		public bool iv_queryFunctionDescriptions;

		public bool iv_queryAssetNames;

		public bool iv_queryFunctionNames;

		public bool iv_queryOverviews;

		public bool iv_queryAllClassifiers;

		public bool iv_queryArtifacts;

		public bool iv_matchAllTokens;

		public StandardQuery()
		{
		}
	}
}
