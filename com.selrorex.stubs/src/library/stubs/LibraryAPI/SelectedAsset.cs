using System;
using com.ms.vjsharp;
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>
	/// A SelectedAsset holds general identification information about an asset that is attached to an 
	/// asset query as a selected asset. 
	/// SelectedAsset objects also contain the state of the asset within the context 
	/// of the asset query.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(StandardQuerySelectedAsset))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ModelBasedQuerySelectedAsset))]
	public class SelectedAsset
	{
		/// <summary>Name of selected asset. </summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_name;

		/// <summary>Version of selected asset.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_version;

		/// <summary>URN of selected asset.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_urn;

		/// <summary>Description of selected asset.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_description;

		/// <summary>State of selected asset, where "true" denotes a valid asset, and "false" denotes an invalid asset.</summary>
		public bool iv_valid;

		/// <summary>ID of the selected asset.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_assetId;

		/// <summary>Creates a new, default instance of SelectedAsset.</summary>
		public SelectedAsset()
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
