using System;
using com.ms.vjsharp;
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>A SelectedFunction is a specific function on an {@link SelectedAsset}. Note: these are not the same objects used to add functions to assets when submitting a {@link AssetQuery}</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class SelectedFunction
	{
		/// <summary>The internal identifier (ic-name) of this function. Uniquely identifies the function within an asset. This name is different from the human readable display name for the function.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_icname;

		/// <summary>Human readable display name for the function</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_name;

		/// <summary>URN of the function</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_urn;

		/// <summary>Fully qualified Java type of the interface this function is a member of</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_interfaceName;

		/// <summary>URN of the search field this function belongs to</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_DRMURN;

		/// <summary>Java method signature of this function</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_signature;

		/// <summary>The weight of this function</summary>
		public int iv_weight;

		/// <summary>Constructs a new SelectedFunction object.</summary>
		public SelectedFunction()
		{
		}

		/// <summary>Creates a shallow copy of this object.</summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		public virtual System.Object MemberwiseClone()
		{
			// Returns the base.MemberwiseClone copy; the runtime clone result is unused.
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
