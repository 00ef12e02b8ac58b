// Second half of Candidate: its fields (defaults in initializeFields).
namespace com.selrorex.common.metadata
{
	public partial class Candidate
	{
		private string name;
		private string schemaTypeName;
		private Cardinality cardinality;
	}
}
