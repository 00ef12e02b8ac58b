namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>StandardQuerySelectedAsset holds general identification information about an asset that is attached to an {@link StandardQuery}.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class StandardQuerySelectedAsset : SelectedAsset
	{
		/// <summary>
		/// Value type, always serialized, and read as 0 when not sent.
		/// </summary>
		public int iv_stub;

		/// <summary>Creates a new, default instance of StandardQuerySelectedAsset.</summary>
		public StandardQuerySelectedAsset()
		{
		}
	}
}
