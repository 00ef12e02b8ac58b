/*
 * Holds the descriptive fields of one asset as a plain data object for XML serialization under a
 * fixed type namespace. Every string field is written even when null, while the long timestamp is
 * always written.
 */
using System;
using com.ms.vjsharp;
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>This class holds general information about a given software asset.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class AssetIdentifier
	{
		/// <summary>
		/// IsNullable makes a null value serialize as an element marked nil rather than being left
		/// out, and the same holds for each string field below.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_assetName;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_assetVersion;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_assetId;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_assetState;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_lockedBy;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_description;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_assetType;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_completingUser;

		/// <summary>
		/// This is a value type, so it is never null and serializes as 0 when unset.
		/// </summary>
		public long iv_lastModifiedTime;

		/// <summary>Creates a new, default AssetIdentifier object.</summary>
		public AssetIdentifier()
		{
		}

		/// <summary>Creates a shallow copy of this object.</summary>
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// The result of this call is not used; the copy returned comes from
			// base.MemberwiseClone and shares its string fields with the original.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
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
