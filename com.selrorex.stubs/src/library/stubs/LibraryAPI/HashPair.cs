namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>One key/value entry of a map sent as an array of pairs.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class HashPair
	{
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_key;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_value;

		public HashPair()
		{
		}
	}
}
