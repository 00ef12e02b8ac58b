/*
 * Base of the serializable library objects. The XmlInclude list registers every derived type with
 * XmlSerializer, so an Entity field or array can carry any of them, tagged with xsi:type. Project
 * is listed even though it derives from OrgGroup, because it also needs registering.
 */
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>Base of the library's administered objects: library id, name and URN.</summary>
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetReference))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetView))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(OrgGroupAssociation))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Profile))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(OrgGroup))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Project))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Contact))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(User))]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class Entity
	{
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_name;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_libraryId;

		/// <summary>
		/// Derived classes link to other objects by URN strings, as OrgGroupAssociation does,
		/// rather than by nesting them.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_urn;

		public Entity()
		{
		}
	}
}
