/*
 * Serializable entity linking one user to one group by their URN strings, with the user's role
 * held as a string. All three fields are nullable.
 */
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>The role a user has in an organizational group.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class OrgGroupAssociation : Entity
	{
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_role;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_theUserURN;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_theOrgGroupURN;

		public OrgGroupAssociation()
		{
		}
	}
}
