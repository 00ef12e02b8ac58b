using System;
using com.ms.vjsharp;
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>A ProjectUser object describes a user.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class ProjectUser
	{
		/// <summary>The first name of this user.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mFirstName;

		/// <summary>The last name of this user.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mLastName;

		/// <summary>The URN of this user.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mURN;

		/// <summary>The email address of this user.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mEmail;

		/// <summary>The URN of the current project to which this user belongs.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mProjectURN;

		/// <summary>The name of the current account to which this user belongs.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mAccountName;

		/// <summary>Whether the user is a project manager or not.</summary>
		public bool isProjectManager;

		/// <summary>Whether the user is anonymous </summary>
		public bool isAnonymous;

		/// <summary>The roles of this user.</summary>
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public System.String[] mRoles;

		/// <summary>Creates a new ProjectUser object.</summary>
		public ProjectUser()
		{
		}

		/// <summary>Creates a shallow copy of this object.</summary>
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// Shallow copy, so the mRoles array is shared with the original.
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
