/*
 * Holds a library project's name, library id, description, URN and profile URN as plain
 * serializable fields with getters and setters. It defines no Equals or GetHashCode, so two
 * projects compare by reference.
 */
namespace com.selrorex.external.library
{
	using System;
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class LibraryProject : java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String COPYRIGHT;
		public String iv_name;
		public String iv_libraryID;
		public String iv_description;
		public String iv_urn;
		public String iv_ProfileURN;

		public LibraryProject()
		{
		}

		/// <summary>
		/// Sets only the name; the other four fields stay null until set.
		/// </summary>
		public LibraryProject(System.String name)
		{
			iv_name = name;
		}

		public virtual System.String getName()
		{
			return iv_name;
		}

		public virtual System.String getLibraryID()
		{
			return iv_libraryID;
		}

		public virtual System.String getProfileURN()
		{
			return iv_ProfileURN;
		}

		public virtual void  setProfileURN(System.String value)
		{
			iv_ProfileURN = value;
		}

		public virtual System.String getURN()
		{
			return iv_urn;
		}

		public virtual System.String getDescription()
		{
			return iv_description;
		}

		public virtual void  setURN(System.String urn)
		{
			iv_urn = urn;
		}

		public virtual void  setDescription(System.String description)
		{
			iv_description = description;
		}

		public virtual void  setName(System.String name)
		{
			iv_name = name;
		}

		public virtual void  setLibraryID(System.String libraryID)
		{
			iv_libraryID = libraryID;
		}

		public override System.String ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();

			// Only the name, URN and library id are printed; the description and profile URN are
			// left out. For name "P", URN "u" and id "7", the text is "LibraryProject\n Name: P\n
			// URN: u\n LibraryID: 7".
			buffer.append("LibraryProject").append("\n Name: ").append(getName()).append("\n URN: ").append(getURN()).append("\n LibraryID: ").append(getLibraryID());
			return buffer.ToString();
		}

		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
