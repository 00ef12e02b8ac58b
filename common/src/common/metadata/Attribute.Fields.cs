// Second half of Attribute: the attribute's schema information.
namespace com.selrorex.common.metadata
{
	public partial class Attribute
	{
		private AttributeInfo attrInfo;
	}
}
