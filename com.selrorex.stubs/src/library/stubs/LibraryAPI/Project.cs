/*
 * OrgGroup subclass, written with xsi:type when it sits in an OrgGroup or Entity slot. It adds the
 * project's managers and participants as full User objects rather than URNs.
 */
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>A project: an organizational group with managers and participants.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class Project : OrgGroup
	{
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mOldProjectManager;

		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public User[] mPMs;

		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public User[] mParticipants;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mOrgGroup;

		/// <summary>
		/// This bool is always serialized and is false unless set.
		/// </summary>
		public bool mUpdateProjectFlag;

		public Project()
		{
		}
	}
}
