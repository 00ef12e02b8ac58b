using System;
using com.ms.vjsharp;
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>An AssetLicense object describes a license of an asset.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class AssetLicense
	{
		/// <summary>The name of the requester.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String m_requester;

		/// <summary>The status of the license. This can be approved, denied, etc.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String m_statusName;

		/// <summary>The urn of the asset to which this license belongs.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String m_assetURN;

		/// <summary>The urn of this license.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String m_licenseURN;

		/// <summary>The status of the license.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public AssetLicenseStatus m_assetLicenseStatus;

		/// <summary>Constructs a new AssetLicense object.</summary>
		public AssetLicense()
		{
		}

		/// <summary>Creates a shallow copy of this object.</summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		public virtual System.Object MemberwiseClone()
		{
			// Shallow copy, so m_assetLicenseStatus refers to the same object as the original's.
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
