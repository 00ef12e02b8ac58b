using System;
using System.Collections;
using com.ms.vjsharp;
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>Subclassed by {@link Hashtable Hashtable} and the serializable version of {@link Properties Properties}</summary>
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Properties))]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Hashtable))]
	public abstract class Dictionary
	{
		/// <summary>Creates a new, default instance of an abstract dictionary.</summary>
		public Dictionary()
		{
		}

		/// <summary>Creates a shallow copy of this object.</summary>
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// The copy is shallow and the runtime clone result is dropped. Subclass fields such as
			// Properties.defaults are shared, not copied.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>Returns the string representation of this object.</summary>
		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public override System.String ToString()
		{
			// The string takes the J# runtime's Java object form.
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
