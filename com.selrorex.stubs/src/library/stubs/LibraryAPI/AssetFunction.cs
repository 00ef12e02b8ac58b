using System;
using com.ms.vjsharp;
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>An AssetFunction object describes an asset function. This is an entry point into the asset or complex functionality provided by an asset.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class AssetFunction
	{
		/// <summary>The name of this function.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String m_name;

		/// <summary>The description of this function. This can be null.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String m_description;

		/// <summary>Creates a new AssetFunction object.</summary>
		public AssetFunction()
		{
		}

		/// <summary>Creates a shallow copy of this object.</summary>
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// Returns the base.MemberwiseClone copy; both fields are immutable strings.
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
