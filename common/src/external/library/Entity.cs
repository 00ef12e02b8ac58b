/*
 * Base record for library entities, holding a name, a library id and a URN, each exposed through a
 * plain getter and setter. Contact extends it.
 */
namespace com.selrorex.external.library
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class Entity : java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String COPYRIGHT;
		public String iv_name;
		public String iv_libraryId;
		public String iv_urn;

		public virtual System.String getName()
		{
			return iv_name;
		}

		public virtual System.String getLibraryId()
		{
			return iv_libraryId;
		}

		public virtual void  setName(System.String value)
		{
			iv_name = value;
		}

		public virtual void  setLibraryId(System.String value)
		{
			iv_libraryId = value;
		}

		public virtual System.String getUrn()
		{
			return iv_urn;
		}

		public virtual void  setUrn(System.String value)
		{
			iv_urn = value;
		}

		/// <summary>
		/// No initialisation is done, so all three fields are null until their setters are called.
		/// </summary>
		public Entity()
		{
		}

		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// The returned object is a shallow field-by-field copy from base.MemberwiseClone.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
