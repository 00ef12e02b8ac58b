// Second half of AttributeInfo: its fields (defaults in initializeFields).
namespace com.selrorex.common.metadata
{
	public partial class AttributeInfo
	{
		private static com.selrorex.common.logging.Logger logger = com.selrorex.common.logging.Logger.getLogger("com.selrorex.common.metadata.AttributeInfo");
		private string name;
		private string type;
		/// <summary>
		/// Binary serialization skips this field, so it is null in a deserialized instance.
		/// </summary>
		[System.NonSerialized]
		private org.jdom.Namespace namespace_Renamed;
		private bool mandatory;
		private string initialValue;
		/// <summary>
		/// SchemaInfo passes a simple type's enumeration values for this through setValidValues. A
		/// boolean without enumerations gets "true" and "false".
		/// </summary>
		private java.util.Vector validValues;
		private bool valueRequired;
		private bool fixed_Renamed;
		private ValueClassifier valueClassifier;
		private int maxLength;
		private string helpText;
		private bool hidden;
		private bool ordinal;
		private bool multiLine;
		private string schemaTypeName;
	}
}
