/*
 * Serializable filter made of seven string arrays (event types, asset ids, group names, user ids,
 * severities, components and categories) plus one stereotype name. A null array is written as a
 * nil element rather than omitted.
 */
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>Selects the notification events a listener receives.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class EventFilter
	{
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public System.String[] iv_eventTypes;

		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public System.String[] iv_assetIds;

		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public System.String[] iv_orgGroupNames;

		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public System.String[] iv_userIds;

		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public System.String[] iv_severities;

		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public System.String[] iv_components;

		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public System.String[] iv_categories;

		/// <summary>
		/// Unlike the other criteria, the stereotype is a single string rather than an array.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_stereotypeName;

		public EventFilter()
		{
		}
	}
}
