using System;
using com.ms.vjsharp;
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>
	/// A PublishedAsset object describes an asset. 
	/// The name of the PublishedAsset object is that of the associated asset.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class PublishedAsset
	{
		/// <summary>The name of this asset.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String m_name;

		/// <summary>The version of this asset.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String m_version;

		/// <summary>The string URN of this asset.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String m_stringURN;

		/// <summary>A description of this asset.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String m_overview;

		/// <summary>A brief description of this asset.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String m_description;

		/// <summary>The id of this asset</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String m_assetID;

		/// <summary>The functions of this asset.</summary>
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public AssetFunction[] m_functions;

		/// <summary>The artifacts of this asset.</summary>
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public AssetArtifact[] m_artifacts;

		/// <summary>The related assets of this asset.</summary>
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public RelatedAsset[] m_relatedAssets;

		/// <summary>The classifiers of this asset (e.g., "Industry", "Language", etc.).</summary>
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public AssetClassifier[] m_assetClassifiers;

		/// <summary>
		/// Unlike the m_ fields, this is a value type, so it always serializes and reads false when
		/// unset.
		/// </summary>
		public bool iv_isSubscribed;

		/// <summary>Constructs a new PublishedAsset object.</summary>
		public PublishedAsset()
		{
		}

		/// <summary>Creates a shallow copy of this object.</summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		public virtual System.Object MemberwiseClone()
		{
			// Shallow copy, so the function, artifact, related-asset and classifier arrays are
			// shared with the original.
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
