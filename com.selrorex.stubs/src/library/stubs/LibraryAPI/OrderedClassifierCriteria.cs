namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>Criteria over an ordered value type, bounded by a minimum and a maximum.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class OrderedClassifierCriteria : ClassifierCriteria
	{
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_minValue;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_maxValue;

		public OrderedClassifierCriteria()
		{
		}
	}
}
