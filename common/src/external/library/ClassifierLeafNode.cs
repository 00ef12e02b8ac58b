/*
 * Represents a leaf of the classifier tree: isLeaf reports true, and instead of children the node
 * carries a list of DisplayAsset objects. The assets are added one by one or replaced as a whole.
 * Naming, values and the parent link come from ClassifierNode, and equality adds a comparison of
 * the asset lists to the base checks.
 */
namespace com.selrorex.external.library
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class ClassifierLeafNode : ClassifierNode, java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String COPYRIGHT;
		public com.selrorex.common.ArrayListImpl iv_displayAssets;

		public override void  makeArraysForSerialization()
		{
		}

		public override bool isLeaf()
		{
			return true;
		}

		public virtual java.util.ArrayList getDisplayAssets()
		{
			return iv_displayAssets.getArrayList();
		}

		public virtual void  setDisplayAssets(java.util.ArrayList displayAssets)
		{
			iv_displayAssets.setArrayList(displayAssets);
		}

		public ClassifierLeafNode() : base()
		{
			ClassifierLeafNode self = this;
			self.initFields();
		}

		/// <summary>
		/// When parent is non-null, the base constructor adds this leaf to the parent's child list
		/// before the asset list here is created.
		/// </summary>
		public ClassifierLeafNode(System.String name, System.String displayValue, System.Object actualValue, ClassifierIntermediateNode parent) : base(name, displayValue, actualValue, parent)
		{
			ClassifierLeafNode self = this;
			self.initFields();
			iv_displayAssets = new com.selrorex.common.ArrayListImpl();
		}

		public virtual void  addDisplayAsset(DisplayAsset displayAsset)
		{
			iv_displayAssets.add(displayAsset);
		}

		public override bool Equals(System.Object other)
		{
			if (!(other is ClassifierLeafNode))
			{
				return false;
			}
			int result;
			// Two leaves are equal only when Helper.equal accepts their asset lists and the base
			// test on leaf flag and actual value also passes.
			if (!com.selrorex.common.Helper.equal(iv_displayAssets, ((ClassifierLeafNode)other).iv_displayAssets) || !base.Equals(other))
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
			iv_displayAssets = new com.selrorex.common.ArrayListImpl();
		}
	}
}
