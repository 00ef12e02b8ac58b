/*
 * Serializable entity holding a description, criteria and the assets it lists; name, library id
 * and URN come from Entity.
 */
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>A named view of assets with its non-functional requirements.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class AssetView : Entity
	{
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_description;

		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public ClassifierCriteria[] iv_nonFunctionalRequirements;

		/// <summary>
		/// Each listed asset is a full AssetReference object, which carries its own view URN.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public AssetReference[] iv_assetReferences;

		public AssetView()
		{
		}
	}
}
