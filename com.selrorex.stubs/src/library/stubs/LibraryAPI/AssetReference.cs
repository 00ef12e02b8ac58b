/*
 * Serializable entity that pairs a view URN with an asset URN and adds notes; name, library id and
 * URN come from Entity.
 */
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>An asset listed in an asset view, with its notes.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class AssetReference : Entity
	{
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_assetViewURN;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_theAssetURN;

		/// <summary>
		/// A null array is written as a nil element; otherwise each Note becomes one child item.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public Note[] iv_theNotes;

		public AssetReference()
		{
		}
	}
}
