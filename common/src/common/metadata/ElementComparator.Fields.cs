// Second half of ElementComparator: the element information whose candidates give the order.
namespace com.selrorex.common.metadata;

public partial class ElementComparator
{
	private ElementInfo elementInfo;
}
