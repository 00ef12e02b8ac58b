/*
 * Holds a note's text, a date kept as a raw long, and its author's URN and full name, each with a
 * plain getter and setter.
 */
namespace com.selrorex.external.library
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class Note : java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String COPYRIGHT;
		public String iv_text;
		/// <summary>
		/// The long passes through setDate and getDate unchanged; no Date object is built here.
		/// </summary>
		public long iv_date;
		public String iv_userURN;
		public String iv_userFullName;

		/// <summary>
		/// The author accessors read and write the iv_user fields; there is no separate author
		/// field.
		/// </summary>
		public virtual System.String getAuthorURN()
		{
			return iv_userURN;
		}

		public virtual void  setAuthorURN(System.String userURN)
		{
			iv_userURN = userURN;
		}

		public virtual System.String getAuthorFullName()
		{
			return iv_userFullName;
		}

		public virtual System.String getText()
		{
			return iv_text;
		}

		public virtual void  setText(System.String text)
		{
			iv_text = text;
		}

		public virtual long getDate()
		{
			return iv_date;
		}

		public virtual void  setDate(long date)
		{
			iv_date = date;
		}

		public virtual void  setAuthorFullName(System.String userFullName)
		{
			iv_userFullName = userFullName;
		}

		public Note()
		{
		}

		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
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
