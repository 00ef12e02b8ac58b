namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>An asset query found by a search on query names.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class ResultAssetQuery : AssetQueryIdentifier
	{
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_description;

		public long iv_createdDate;

		public long iv_modifiedDate;

		public ResultAssetQuery()
		{
		}
	}
}
