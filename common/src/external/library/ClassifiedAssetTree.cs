/*
 * Holds the top level of a classifier tree as a list of ClassifierNode children. Callers append
 * children one at a time or replace the whole list. The getters and setters go through the
 * ArrayListImpl wrapper rather than a raw list.
 */
namespace com.selrorex.external.library
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class ClassifiedAssetTree : java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String COPYRIGHT;
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String NO_VALUE;
		/// <summary>
		/// Created in initFields during construction, so getChildNodes, setChildNodes and addNode
		/// never find it null on a tree built through the constructor.
		/// </summary>
		public com.selrorex.common.ArrayListImpl iv_childNodes;

		public virtual void  makeArraysForSerialization()
		{
		}

		public virtual java.util.ArrayList getChildNodes()
		{
			return iv_childNodes.getArrayList();
		}

		public ClassifiedAssetTree()
		{
			ClassifiedAssetTree self = this;
			self.initFields();
		}

		public virtual void  setChildNodes(java.util.ArrayList childNodes)
		{
			iv_childNodes.setArrayList(childNodes);
		}

		public virtual void  addNode(ClassifierNode classifierNode)
		{
			iv_childNodes.add(classifierNode);
		}

		[com.ms.vjsharp.cor.JavaFlags(32770)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		private void  initFields()
		{
			iv_childNodes = new com.selrorex.common.ArrayListImpl();
		}

		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// The result of this call is discarded. The copy returned is the shallow one from
			// base.MemberwiseClone, so the clone and the original share the same iv_childNodes
			// object.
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
