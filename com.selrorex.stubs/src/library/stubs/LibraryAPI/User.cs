/*
 * Serializes a user account to XML on top of Entity's fields. The strings, the Contact and the two
 * string arrays may be written as nil elements. The three flags are value types, so they always
 * carry a value.
 */
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>A library user account.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class User : Entity
	{
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mAccountName;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mPassword;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mEmail;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mDefaultProjectURN;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mRptOrgGrp;

		public bool mActiveFlag;

		public bool mNotifyOnForumReply;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mCompany;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mAddress;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public Contact mContact;

		/// <summary>
		/// With XmlArray and IsNullable, a null array becomes a nil wrapper element, while an empty
		/// array becomes an empty wrapper.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public System.String[] mRoles;

		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public System.String[] mSortClassifiers;

		public bool mUseProfileSortClassifiers;

		/// <summary>
		/// XmlSerializer needs this public parameterless constructor.
		/// </summary>
		public User()
		{
		}
	}
}
