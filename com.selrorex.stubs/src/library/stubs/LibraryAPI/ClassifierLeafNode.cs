using com.ms.vjsharp;
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>This object is the leaf node of a ClassifiedAssetTree. It represents a specific element of a ClassifierCriteria and contains a list of DisplayAsset objects. The DisplayAsset objects that constitute this leaf node are those assets that have satisfy the classifier for this node.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class ClassifierLeafNode : ClassifierNode
	{
		/// <summary>
		/// Null and an empty array serialize differently: null as xsi:nil, empty as an element with
		/// no items.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public DisplayAsset[] iv_displayAssets;

		/// <summary>Creates a new ClassifierLeafNode.</summary>
		public ClassifierLeafNode()
		{
		}
	}
}
