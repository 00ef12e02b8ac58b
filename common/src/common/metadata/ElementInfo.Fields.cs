// Second half of ElementInfo: its fields (defaults in InitBlock); SchemaInfo fills them from the schema.
namespace com.selrorex.common.metadata
{
	public partial class ElementInfo
	{
		internal System.Boolean valueRequired;
		/// <summary>
		/// Through setCardinality, maxOccurs="unbounded" arrives as int.MaxValue, and elements
		/// inside a choice or an optional group get minOccurs 0.
		/// </summary>
		internal int minOccurs;
		internal int maxOccurs;
		internal System.Boolean ordinal;
		internal System.Boolean unique;
		internal System.Boolean multiLine;
		/// <summary>
		/// SchemaInfo.addElement sets this directly when the declaration has a fixed attribute.
		/// initialValue then holds that fixed value, else the default, else null.
		/// </summary>
		internal System.Boolean @fixed;
		internal System.Boolean mandatoryPublic;
		internal int maxLength;
		internal System.String pathName;
		internal System.String schemaTypeName;
		internal System.String type;
		internal System.String initialValue;
		internal System.String refPath;
		internal System.String helpText;
		internal java.util.Vector validValues;
		internal java.util.Vector childCandidates;
		internal java.util.Vector attrInfo;
		internal ValueClassifier valueClassifier;
		internal SchemaInfo schemaInfo;
	}
}
