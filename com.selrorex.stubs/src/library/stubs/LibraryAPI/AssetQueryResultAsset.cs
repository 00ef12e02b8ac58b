using System;
using com.ms.vjsharp;
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>An AssetQueryResultAsset holds general identification information about an asset in an asset query result.</summary>
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ModelBasedQueryResultAsset))]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class AssetQueryResultAsset
	{
		/// <summary>
		/// A ModelBasedQueryResultAsset may arrive in place of this type, through the XmlInclude
		/// attribute.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_name;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_version;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_urn;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_description;

		/// <summary>
		/// Value type, always serialized; reads 0 when not sent.
		/// </summary>
		public int iv_membership;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_assetId;

		/// <summary>Creates a new AssetQueryResultAsset object.</summary>
		public AssetQueryResultAsset()
		{
		}

		/// <summary>Creates a shallow copy of this object.</summary>
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// Returns the base.MemberwiseClone copy; any subclass scoring array is shared with the
			// original.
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
