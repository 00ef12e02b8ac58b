/*
 * Holds a reference model's name, description, URN and asset ID for XML serialization. Each field
 * maps to an element, which is written with xsi:nil when the field is null.
 */
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>A reference model (DRM) of the library.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class ReferenceModel
	{
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_name;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_description;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_urn;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_assetID;

		/// <summary>
		/// XmlSerializer needs this public parameterless constructor to create instances.
		/// </summary>
		public ReferenceModel()
		{
		}
	}
}
