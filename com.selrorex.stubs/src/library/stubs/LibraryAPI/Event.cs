/*
 * Holds one library event as a plain data object for XML serialization, mixing scalar fields, two
 * string arrays and a nested LLDate. Copying goes through MemberwiseClone and text through the
 * runtime's ToString helper.
 */
using System;
using com.ms.vjsharp;
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>An Event represents a changed state in the library.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class Event
	{
		/// <summary>
		/// This field is not nullable, so an unset id serializes as 0.
		/// </summary>
		public int iv_eventId;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_eventType;

		/// <summary>
		/// A null array serializes as a nil element rather than being dropped.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public System.String[] iv_propertyKeys;

		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public System.String[] iv_propertyValues;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_libraryId;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_assetId;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_orgGroupName;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_userId;

		/// <summary>
		/// Serialized as a nested element holding the LLDate's own field, and a null reference
		/// becomes a nil element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public LLDate iv_timestamp;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_severity;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_category;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_component;

		/// <summary>Creates a new default Event object.</summary>
		public Event()
		{
		}

		/// <summary>Creates a shallow copy of this object.</summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// The copy is shallow: both arrays and the LLDate are shared with the original, so
			// changing their contents shows in both objects.
			return base.MemberwiseClone();
		}

		/// <summary>Returns the string representation of this object.</summary>
		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
