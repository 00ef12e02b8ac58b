/*
 * Serializable entity holding a user's name parts, type, phone numbers and email. All nine fields
 * are plain nullable strings, so a null one is written as a nil element. The class does no
 * validation or formatting; name, library id and URN are inherited from Entity.
 */
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>Contact details of a user.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class Contact : Entity
	{
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mFirstName;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mMiddleName;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mLastName;

		/// <summary>
		/// mType is a plain string, and nothing in this class limits what it may hold.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mType;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mBusinessPhone;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mHomePhone;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mCellPhone;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mFax;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mEmail;

		public Contact()
		{
		}
	}
}
