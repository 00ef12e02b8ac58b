using com.ms.vjsharp;
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>A ModelBasedQuerySelectedAsset holds general identification information about an asset that is attached to a {@link ModelBasedQuery}</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class ModelBasedQuerySelectedAsset : SelectedAsset
	{
		/// <summary>The scoring of this asset that was the culmination of this model's execution.</summary>
		public int iv_score;

		/// <summary>Provides information at the model class-level as to how this asset was scored</summary>
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public sbyte[] iv_scoringInfo;

		/// <summary>Creates a new, default instance of ModelBasedQuerySelectedAsset.</summary>
		public ModelBasedQuerySelectedAsset()
		{
		}
	}
}
