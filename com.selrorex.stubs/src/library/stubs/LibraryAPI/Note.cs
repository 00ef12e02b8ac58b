namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>A note attached to an asset query or an asset reference.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class Note
	{
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_text;

		public long iv_date;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_userURN;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_userFullName;

		public Note()
		{
		}
	}
}
