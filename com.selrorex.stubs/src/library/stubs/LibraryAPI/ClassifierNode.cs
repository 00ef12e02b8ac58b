using System;
using com.ms.vjsharp;
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>The internal nodes of a <tt>ClassifiedAssetTree</tt>.</summary>
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ClassifierLeafNode))]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ClassifierIntermediateNode))]
	public abstract class ClassifierNode
	{
		/// <summary>The ClassifierCriteria name.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_classifierName;

		/// <summary>The display value of the ClassifierCriteria.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_classifierDisplayValue;

		/// <summary> The actual value of the ClassifierCriteria. No guarentees to the type of object this might be. </summary>
		public System.Object iv_classifierActualValue;

		/// <summary>
		/// The actual value also travels in typed form through the string, bool, int and long
		/// fields. iv_classifierActualValueType names which of them applies.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_sClassifierActualValue;

		/// <summary>The type of iv_classifierActualValue as a string like "String", "int", "boolean", etc.</summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String iv_classifierActualValueType;

		/// <summary>
		/// This bool, int and long always serialize, so their default false or 0 cannot be told
		/// apart from a real value without the type string.
		/// </summary>
		public bool iv_bClassifierActualValue;

		public int iv_iClassifierActualValue;

		/// <summary>
		/// Despite the d prefix, this field is a long, not a double.
		/// </summary>
		public long iv_dClassifierActualValue;

		/// <summary>Creates a new ClassifierNode</summary>
		public ClassifierNode()
		{
		}

		/// <summary>Creates a shallow copy of this object.</summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		public virtual System.Object MemberwiseClone()
		{
			// Shallow copy. Subclass arrays such as child nodes and display assets are shared with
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
