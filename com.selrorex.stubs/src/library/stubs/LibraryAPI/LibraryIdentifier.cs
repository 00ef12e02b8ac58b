using System;
using com.ms.vjsharp;
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>This class holds information that can be displayed about a given library. </summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class LibraryIdentifier
	{
		/// <summary>Library id of a library.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_libraryId;

		/// <summary>Library name of a library.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_libraryName;

		/// <summary>Creates a new default LibraryIdentifier.</summary>
		public LibraryIdentifier()
		{
		}

		/// <summary>Creates a shallow copy of this object.</summary>
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// Returns the base.MemberwiseClone copy. Both string fields are immutable, so sharing
			// them is harmless.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>Returns the string representation of this object.</summary>
		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public override System.String ToString()
		{
			// Java-style object string from the J# runtime; it does not list the library id or
			// name.
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
