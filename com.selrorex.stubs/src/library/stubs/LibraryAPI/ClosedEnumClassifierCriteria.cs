namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>Criteria whose values come from a closed list of valid values.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class ClosedEnumClassifierCriteria : EnumClassifierCriteria
	{
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public System.String[] iv_validValues;

		public ClosedEnumClassifierCriteria()
		{
		}
	}
}
