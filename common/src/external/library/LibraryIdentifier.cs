/*
 * Pairs a library id with a library name as a serializable value object. Equality requires both
 * strings to match, while the hash uses only the id. Equal identifiers therefore always hash
 * alike, and identifiers that share an id but not a name merely collide.
 */
namespace com.selrorex.external.library
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class LibraryIdentifier : java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String COPYRIGHT;
		/// <summary>
		/// Fixed serialization version. Changing it makes previously serialized forms incompatible.
		/// </summary>
		private const long serialVersionUID = 5030214640072468372L;
		public String iv_libraryId;
		public String iv_libraryName;

		public virtual System.String getLibraryId()
		{
			return iv_libraryId;
		}

		public virtual System.String getLibraryName()
		{
			return iv_libraryName;
		}

		public virtual void  setLibraryName(System.String libName)
		{
			iv_libraryName = libName;
		}

		public LibraryIdentifier()
		{
		}

		/// <summary>
		/// Stores both values as given, with no null or empty check.
		/// </summary>
		public LibraryIdentifier(System.String libraryId, System.String libraryName)
		{
			iv_libraryId = libraryId;
			iv_libraryName = libraryName;
		}

		public virtual void  setLibraryId(System.String libId)
		{
			iv_libraryId = libId;
		}

		public override bool Equals(System.Object obj)
		{
			if (!(obj is LibraryIdentifier))
			{
				return false;
			}
			LibraryIdentifier otherIdentifier = (LibraryIdentifier) obj;
			if (!com.ms.vjsharp.lang.StringImpl.equals(iv_libraryId, otherIdentifier.getLibraryId()) || !com.ms.vjsharp.lang.StringImpl.equals(iv_libraryName, otherIdentifier.getLibraryName()))
			{
				return false;
			}
			return true;
		}

		public override int GetHashCode()
		{
			return com.ms.vjsharp.lang.StringImpl.hashCode(iv_libraryId);
		}

		public override System.String ToString()
		{
			// For id "L1" and name "Main" this yields "LibraryIdentifier:\nLibrary Id =
			// L1\nLibrary Name = Main", built through three nested StringBuffers.
			return new java.lang.StringBuffer().append(new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("LibraryIdentifier:\nLibrary Id = ").append(iv_libraryId).ToString()).append("\nLibrary Name = ").ToString()).append(iv_libraryName).ToString();
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
