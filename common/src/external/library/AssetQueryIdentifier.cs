/*
 * Holds the identity of a query or query set: its URN, name, type, library, user and project, plus
 * subscription and rerun flags. Equality rests on the URN alone. ToString lays out the identifying
 * fields on labelled lines, and the two flags are left out of it.
 */
#region Namespace Inclusions
using System;
using com.ms.vjsharp.lang;
using java.util;
using com.selrorex.external.library;
using java;
#endregion


namespace com.selrorex.external.library
{
	/// <summary>
	/// Title:       AssetQueryIdentifier
	/// Description: Identity for an TAC
	/// </summary>
	// CLASS: AssetQueryIdentifier - C# wrapper class
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class AssetQueryIdentifier : java.io.Serializable
	{
		#region Constructors and Destructors
		public AssetQueryIdentifier()
		{
			// _init only sets isNeedRerun to false, the value a bool field has anyway.
			this._init();
		}
		#endregion Constructors and Destructors

		#region Instance and Static (shared) Methods
		public virtual bool isSubscribed()
		{
			return this.iv_subscribed;
		}
		public virtual void setSubscribed(bool subscribed)
		{
			this.iv_subscribed = subscribed;
		}
		public virtual bool isSpecificationChanged()
		{
			return this.isNeedRerun;
		}
		public virtual String getType()
		{
			return this.iv_type;
		}
		/// <summary>
		/// Returns iv_projectName, which ToString prints under the label Project Name.
		/// </summary>
		public virtual String getProjectURN()
		{
			return this.iv_projectName;
		}
		public virtual String getURN()
		{
			return this.iv_urn;
		}
		public virtual String getName()
		{
			return this.iv_name;
		}
		public virtual void setProjectURN(String projectName)
		{
			this.iv_projectName = projectName;
		}
		public virtual void setType(String type)
		{
			this.iv_type = type;
		}
		public virtual void setURN(String urn)
		{
			this.iv_urn = urn;
		}
		public virtual void setName(String name)
		{
			this.iv_name = name;
		}
		public virtual String getLibraryID()
		{
			return this.iv_libraryID;
		}
		public virtual void setLibraryID(String libraryID)
		{
			this.iv_libraryID = libraryID;
		}
		public virtual String getUserID()
		{
			return this.iv_userID;
		}
		public virtual void setUserID(String userID)
		{
			this.iv_userID = userID;
		}
		public virtual void setSpecificationChanged(bool flag)
		{
			this.isNeedRerun = flag;
		}
		#endregion Instance and Static (Shared) methods

		#region Instance and Static (shared) Fields
		public string iv_urn;
		public string iv_name;
		public string iv_userID;
		public string iv_libraryID;
		public string iv_type;
		public string iv_projectName;
		public bool isNeedRerun;
		/// <summary>
		/// Fully qualified type-name strings for the two kinds of query. setType stores any string,
		/// so nothing here limits iv_type to these two values.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string TYPE_TAQ = "com.branemex.title.library.TitleAssetQuery";
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string TYPE_TCS = "com.branemex.title.library.TitleAssetQuerySet";
		public bool iv_subscribed;
		#endregion Instance and Static (Shared) fields

		#region Object Methods
		public override bool Equals(Object other)
		{
			if (other is com.selrorex.external.library.AssetQueryIdentifier)
			{
				com.selrorex.external.library.AssetQueryIdentifier p = (com.selrorex.external.library.AssetQueryIdentifier)other;
				// A matching URN alone makes two identifiers equal, even if name, type or user
				// differ.
				return StringImpl.equals(this.iv_urn, p.getURN());
			}
			return false;
		}
		public override String ToString()
		{
			// Example: with name Q, type T, URN u, library L, user U and project P, the text is
			// "TACIdentifier" followed by lines "  Name: Q", "  Type: T", "  URN: u", "
			// LibraryID: L", "  UserID: U" and "  Project Name: P". A field that was never set
			// appears as null.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			return sb.append("TACIdentifier").append("\n  Name: ").append(this.getName()).append("\n  Type: ").append(this.getType()).append("\n  URN: ").append(this.getURN()).append("\n  LibraryID: ").append(this.getLibraryID()).append("\n  UserID: ").append(this.getUserID()).append("\n  Project Name: ").append(this.getProjectURN()).ToString();
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		[com.ms.vjsharp.cor.JavaFlags(0x8002)]
		private void _init()
		{
			this.isNeedRerun = false;
		}

		[com.ms.vjsharp.cor.JavaFlags(0x8004)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			// The copy is shallow, so the clone refers to the same strings as the original.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		#endregion Object Methods

		#region Constants
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string COPYRIGHT = "Copyright (c) SelroRex, Inc. 1999-2005.";
		#endregion Constants
	}
}
