using System;
using com.ms.vjsharp;
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>An AssetClassifier object describes a classification aspect of an asset. These aspects can represent any component (or combination of components) of an asset:  name, description, versions, function, etc.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class AssetClassifier
	{
		/// <summary>The name of this classifier.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_name;

		/// <summary>
		/// The classifier values are carried as one string, not an array.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_valuesAsString;

		/// <summary>Constructs a new AssetClassifier object.</summary>
		public AssetClassifier()
		{
		}

		/// <summary>Creates a shallow copy of this object.</summary>
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
