using System;
using com.ms.vjsharp;
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>A DisplayAsset object is an asset that can be selected for display.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class DisplayAsset
	{
		/// <summary>
		/// All fields are nullable strings; a missing value is sent as xsi:nil.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_assetURNString;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_assetName;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_assetVersion;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_assetDescription;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_assetSourceName;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_assetId;

		/// <summary>Creates a new DisplayAsset object.</summary>
		public DisplayAsset()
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
