using com.ms.vjsharp;
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>A ModelBasedQueryResultAsset holds general identification information about an asset in a model-based query. This extends the AssetQueryResultAsset class by holding scoring information for an asset.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class ModelBasedQueryResultAsset : AssetQueryResultAsset
	{
		/// <summary>
		/// Signed bytes, matching Java's byte type. This is serialized as an array of items rather
		/// than as a base64 value.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public sbyte[] iv_scoringInfo;

		/// <summary>
		/// Value type, always serialized; reads 0 when not sent.
		/// </summary>
		public int iv_score;

		/// <summary>Creates a new ModelBasedQueryResultAsset object.</summary>
		public ModelBasedQueryResultAsset()
		{
		}
	}
}
