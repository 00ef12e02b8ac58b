/*
 * Represents an inner node of the classifier tree. It keeps a list of child ClassifierNode objects
 * and reports isLeaf as false, while the name, values and parent link come from ClassifierNode.
 * Children built with this node as parent add themselves through addNode. Equality requires
 * matching child lists on top of the base comparison.
 */
namespace com.selrorex.external.library
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class ClassifierIntermediateNode : ClassifierNode, java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String COPYRIGHT;
		public com.selrorex.common.ArrayListImpl iv_childNodes;

		public override void  makeArraysForSerialization()
		{
		}

		public override bool isLeaf()
		{
			return false;
		}

		public virtual java.util.ArrayList getChildNodes()
		{
			return iv_childNodes.getArrayList();
		}

		public ClassifierIntermediateNode() : base()
		{
			ClassifierIntermediateNode self = this;
			self.initFields();
		}

		/// <summary>
		/// The base constructor runs first and may call addNode on the given parent. This node's
		/// own child list is set up only afterward, by initFields.
		/// </summary>
		public ClassifierIntermediateNode(System.String name, System.String displayValue, System.Object actualValue, ClassifierIntermediateNode parent) : base(name, displayValue, actualValue, parent)
		{
			ClassifierIntermediateNode self = this;
			self.initFields();
			iv_childNodes = new com.selrorex.common.ArrayListImpl();
		}

		public virtual void  addNode(ClassifierNode classifierNode)
		{
			iv_childNodes.add(classifierNode);
		}

		public virtual void  setChildNodes(java.util.ArrayList childNodes)
		{
			iv_childNodes.setArrayList(childNodes);
		}

		public override bool Equals(System.Object other)
		{
			if (!(other is ClassifierIntermediateNode))
			{
				return false;
			}
			int result;
			// Both the child lists and the base checks (leaf flag and actual value) must match.
			// The name and display value are not compared.
			if (!com.selrorex.common.Helper.equal(iv_childNodes, ((ClassifierIntermediateNode)other).iv_childNodes) || !base.Equals(other))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result != 0;
		}

		[com.ms.vjsharp.cor.JavaFlags(32770)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		private void  initFields()
		{
			iv_childNodes = new com.selrorex.common.ArrayListImpl();
		}
	}
}
