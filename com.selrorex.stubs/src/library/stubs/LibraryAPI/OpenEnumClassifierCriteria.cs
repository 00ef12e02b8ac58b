using System;
using com.ms.vjsharp;
using com.ms.vjsharp.cor;
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>This class represents the special case of the EnumClassifierCriteria where the enumerated list of values is open. Open means that the list of values is not bound, and suggested values may be provided for it.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class OpenEnumClassifierCriteria : EnumClassifierCriteria
	{
		/// <summary>The suggested values for the enumerated list.</summary>
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public System.String[] iv_suggestedValues;

		/// <summary>Creates a new, default OpenEnumClassifierCriteria object for an <tt>AssetQuery</tt></summary>
		public OpenEnumClassifierCriteria()
		{
		}
	}
}
