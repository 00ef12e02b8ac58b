/*
 * Scoring settings serialized as XML: two integer affinity thresholds and two flags for partial
 * and additional function logic. As value types, none of them can be nil.
 */
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>Thresholds and rules for scoring model-based query results.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class ScoringParameters
	{
		public int iv_individualFunctionAffinityThreshold;

		public bool iv_allowPartialLogicInFunctions;

		public bool iv_allowAdditionalLogicInFunctions;

		public int iv_assetLevelAffinityThreshold;

		public ScoringParameters()
		{
		}
	}
}
