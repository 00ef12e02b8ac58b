using com.ms.vjsharp;
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>This object is the intermediate node of a ClassifiedAssetTree. An intermediate node represents a classifier and its associated values in the asset tree.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class ClassifierIntermediateNode : ClassifierNode
	{
		/// <summary>
		/// Children are typed as the abstract ClassifierNode. The XmlInclude attributes on that
		/// base let either leaf or intermediate nodes appear here.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public ClassifierNode[] iv_childNodes;

		/// <summary>Creates a new ClassifierIntermediateNode.</summary>
		public ClassifierIntermediateNode()
		{
		}
	}
}
