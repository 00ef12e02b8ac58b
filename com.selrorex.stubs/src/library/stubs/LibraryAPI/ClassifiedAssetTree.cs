using System;
using com.ms.vjsharp;
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>A ClassifiedAssetTree object represents an asset query result set. Asset query result sets are categorized by classifier(s), which are useful for browsing through assets that satisfy a given query.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class ClassifiedAssetTree
	{
		/// <summary>
		/// Top-level nodes of the tree. Either node subtype may appear through the base class's
		/// XmlInclude list.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public ClassifierNode[] iv_childNodes;

		/// <summary>Creates a new ClassifiedAssetTree.</summary>
		public ClassifiedAssetTree()
		{
		}

		/// <summary>Creates a shallow copy of this object.</summary>
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// Shallow copy, so the child-node array and the whole subtree are shared with the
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
