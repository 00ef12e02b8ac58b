namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>A model-based query: the functions selected from a reference model.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class ModelBasedQuery : AssetQuery
	{
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public ReferenceModel iv_drm;

		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public SelectedFunction[] iv_functions;

		public ModelBasedQuery()
		{
		}
	}
}
