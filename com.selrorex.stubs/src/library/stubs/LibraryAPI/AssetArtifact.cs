using System;
using com.ms.vjsharp;
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>
	/// An AssetArtifact object describes an artifact of an asset. 
	/// An artifact can be a document, a web url, a diagram, etc.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class AssetArtifact
	{
		/// <summary>The name of this artifact.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_name;

		/// <summary>The assetId of this artifact.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_id;

		/// <summary>The description of this artifact. May be null.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_description;

		/// <summary>
		/// The category of the artifact such as "Source Code", "Manual", etc. 
		/// May be null.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_category;

		/// <summary>
		/// A reference to the actual data that constitutes this artifact. 
		/// For file artifacts, this is a file path. 
		/// For url artifacts, this can be a URL string. 
		/// For string artifacts, this is an arbitrary string.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_reference;

		/// <summary>The type of the AssetArtifact.</summary>
		public int iv_artifactType;

		/// <summary>The change action type of the AssetArtifact.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_action;

		/// <summary>
		/// These three flags are value types, always serialized, and read false when not sent.
		/// </summary>
		public bool iv_isByDescription;

		public bool iv_publiclyVisible;

		public bool iv_primaryVisibility;

		/// <summary>Creates a new default AssetArtifact object.</summary>
		public AssetArtifact()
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
