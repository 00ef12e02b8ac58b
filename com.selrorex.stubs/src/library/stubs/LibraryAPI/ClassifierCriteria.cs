using System;
using com.ms.vjsharp;
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>Represents a search criteria for a Query.  A criteria has a name and a value type that describe the search or classification field.</summary>
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ClosedEnumClassifierCriteria))]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(EnumClassifierCriteria))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(OpenEnumClassifierCriteria))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(OrderedClassifierCriteria))]
	public abstract class ClassifierCriteria
	{
		/// <summary>Name of the search criteria. </summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_name;

		/// <summary>
		/// Nullable, so a missing value type is sent as xsi:nil.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_valueType;

		/// <summary>Constructor for a ClassifierCriteria</summary>
		public ClassifierCriteria()
		{
		}

		/// <summary>Creates a shallow copy of this object.</summary>
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// Shallow copy, so subclass value arrays are shared with the original.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>Returns the string representation of this object.</summary>
		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public override System.String ToString()
		{
			// Java-style object string from the J# runtime.
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
