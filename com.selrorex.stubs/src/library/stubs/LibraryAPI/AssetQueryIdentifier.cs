/*
 * Data class for XmlSerializer in the types namespace. XmlInclude lets a ResultAssetQuery stand
 * wherever an AssetQueryIdentifier is declared; it is then written with an xsi:type attribute.
 * String fields marked IsNullable are written as nil elements when null instead of being left out.
 */
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>Identifies a saved asset query (standard "TAQ" or model-based "TCS").</summary>
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ResultAssetQuery))]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class AssetQueryIdentifier
	{
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_urn;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_name;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_userID;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_libraryID;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_type;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_projectName;

		/// <summary>
		/// Value types have no nil form, so both bools are always serialized and read back as false
		/// when absent.
		/// </summary>
		public bool isNeedRerun;

		public bool iv_subscribed;

		public AssetQueryIdentifier()
		{
		}
	}
}
