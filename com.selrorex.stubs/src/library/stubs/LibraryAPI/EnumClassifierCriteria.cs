using System;
using com.ms.vjsharp;
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>Represents criteria that uses enumerated lists for selecting values for a search key on a Query.</summary>
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ClosedEnumClassifierCriteria))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(OpenEnumClassifierCriteria))]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public abstract class EnumClassifierCriteria : ClassifierCriteria
	{
		/// <summary>
		/// Null is sent as xsi:nil; an empty array is sent as an element with no items.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public System.String[] iv_selectedValues;

		/// <summary>
		/// Value type, always serialized; reads false when not sent.
		/// </summary>
		public bool iv_multiValueClassifier;

		/// <summary>Creates a new, default instance of an EnumClassifierCriteria for an {@link AssetQuery}. </summary>
		public EnumClassifierCriteria()
		{
		}
	}
}
