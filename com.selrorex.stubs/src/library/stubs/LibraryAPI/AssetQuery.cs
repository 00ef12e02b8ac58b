using System;
using com.ms.vjsharp;
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>Used to query a knowledge management interface (KMI).</summary>
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ModelBasedQuery))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(StandardQuery))]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class AssetQuery
	{
		/// <summary>
		/// A StandardQuery or ModelBasedQuery may arrive in place of this type, as listed by the
		/// XmlInclude attributes.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_name;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_description;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_urn;

		/// <summary>
		/// Value-type flag, always serialized; reads false when not sent.
		/// </summary>
		public bool isNeedRerun;

		/// <summary>
		/// Entries may be either SelectedAsset subtype, as listed on SelectedAsset's XmlInclude
		/// attributes.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public SelectedAsset[] iv_attachedAssets;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_libraryID;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_userID;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_projectNAme;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_statusName;

		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public ProjectUser[] iv_participants;

		/// <summary>
		/// Entries are concrete subtypes of the abstract ClassifierCriteria.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public ClassifierCriteria[] iv_NFRs;

		/// <summary> time at which this query was created </summary>
		public long iv_createdDate;

		/// <summary> time at which this query was last modified </summary>
		public long iv_lastModifiedDate;

		/// <summary> informs if this query is subscribed </summary>
		public bool iv_subscribed;

		/// <summary>Basic constructor. Creates a new, default instance of AssetQuery.</summary>
		public AssetQuery()
		{
		}

		/// <summary>Creates a shallow copy of this object.</summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		public virtual System.Object MemberwiseClone()
		{
			// Shallow copy, so the attached-asset, participant and criteria arrays are shared with
			// the original.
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
