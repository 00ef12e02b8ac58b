/*
 * Converts classifier trees between the proxy classes of this namespace and the
 * com.selrorex.external.library classes, recursing through intermediate nodes. Both directions
 * return null for a null node, build either a leaf or an intermediate node, and then copy the same
 * eight classifier value fields. CAT and parent are only passed on to the recursive calls.
 */
using java.util;

namespace com.selrorex.library.stubs.LibraryAPI
{
	public partial class LibraryAPIWrapper
	{
		/// <summary>
		/// Nodes are decoded with a null parent link (DecodeClassifiedAssetTree sets the links
		/// afterwards); the parent is handed down only to decode its children.
		/// </summary>
		public static com.selrorex.external.library.ClassifierNode DecodeClassifierNode(com.selrorex.external.library.ClassifiedAssetTree CAT, com.selrorex.external.library.ClassifierIntermediateNode parent, ClassifierNode prxNode)
		{
			if (prxNode == null)
			{
				return null;
			}

			com.selrorex.external.library.ClassifierNode outNode;

			// Any proxy node that is not a ClassifierLeafNode is taken to be intermediate; a node
			// of another subclass would fail the cast that follows with InvalidCastException.
			if (prxNode is ClassifierLeafNode)
			{
				com.selrorex.external.library.ClassifierLeafNode outLeaf = new com.selrorex.external.library.ClassifierLeafNode();

				// The decoded display assets are cast to java.util.ArrayList before being set on
				// the leaf.
				outLeaf.setDisplayAssets((ArrayList) DecodeDisplayAssets(((ClassifierLeafNode) prxNode).iv_displayAssets));
				outNode = outLeaf;
			}
			else
			{
				ClassifierIntermediateNode prxIntNode = (ClassifierIntermediateNode) prxNode;
				com.selrorex.external.library.ClassifierIntermediateNode outIntNode = new com.selrorex.external.library.ClassifierIntermediateNode();

				// A null child array produces an intermediate node with no children.
				if (prxIntNode.iv_childNodes != null)
				{
					for (int i = 0; i < prxIntNode.iv_childNodes.Length; i++)
					{
						// Children are decoded in array order, so a null child comes back as null
						// and is passed to addNode as it is.
						outIntNode.addNode(DecodeClassifierNode(CAT, outIntNode, prxIntNode.iv_childNodes[i]));
					}
				}

				outNode = outIntNode;
			}

			// The typed value fields are copied as they are, so the value survives whichever
			// field carries it.
			outNode.iv_classifierName = prxNode.iv_classifierName;
			outNode.iv_classifierDisplayValue = prxNode.iv_classifierDisplayValue;
			outNode.iv_classifierActualValue = prxNode.iv_classifierActualValue;
			outNode.iv_sClassifierActualValue = prxNode.iv_sClassifierActualValue;
			outNode.iv_classifierActualValueType = prxNode.iv_classifierActualValueType;
			outNode.iv_bClassifierActualValue = prxNode.iv_bClassifierActualValue;
			outNode.iv_iClassifierActualValue = prxNode.iv_iClassifierActualValue;
			outNode.iv_dClassifierActualValue = prxNode.iv_dClassifierActualValue;

			return outNode;
		}

		public static ClassifierNode EncodeClassifierNode(ClassifiedAssetTree CAT, ClassifierIntermediateNode parent, com.selrorex.external.library.ClassifierNode node)
		{
			if (node == null)
			{
				return null;
			}

			ClassifierNode prxNode;

			// Encoding chooses the branch by isLeaf(), not by runtime type, and then casts to the
			// matching external class.
			if (node.isLeaf())
			{
				ClassifierLeafNode prxLeaf = new ClassifierLeafNode();

				// The leaf's display asset collection is converted to an object array before it is
				// encoded.
				prxLeaf.iv_displayAssets = EncodeDisplayAssets(((com.selrorex.external.library.ClassifierLeafNode) node).getDisplayAssets().toArray());
				prxNode = prxLeaf;
			}
			else
			{
				ArrayList children = ((com.selrorex.external.library.ClassifierIntermediateNode) node).getChildNodes();
				ClassifierIntermediateNode prxIntNode = new ClassifierIntermediateNode();

				// The array is sized to the child count and filled by index; for example, 3
				// children fill slots 0 to 2, in the same order.
				prxIntNode.iv_childNodes = new ClassifierNode[children.size()];

				for (int i = 0; i < children.size(); i++)
				{
					prxIntNode.iv_childNodes[i] = EncodeClassifierNode(CAT, prxIntNode, (com.selrorex.external.library.ClassifierNode) children.get(i));
				}

				prxNode = prxIntNode;
			}

			// The same eight fields are copied as in decoding, so a decode followed by an encode
			// keeps every typed value.
			prxNode.iv_classifierName = node.iv_classifierName;
			prxNode.iv_classifierDisplayValue = node.iv_classifierDisplayValue;
			prxNode.iv_classifierActualValue = node.iv_classifierActualValue;
			prxNode.iv_sClassifierActualValue = node.iv_sClassifierActualValue;
			prxNode.iv_classifierActualValueType = node.iv_classifierActualValueType;
			prxNode.iv_bClassifierActualValue = node.iv_bClassifierActualValue;
			prxNode.iv_iClassifierActualValue = node.iv_iClassifierActualValue;
			prxNode.iv_dClassifierActualValue = node.iv_dClassifierActualValue;

			return prxNode;
		}
	}
}
