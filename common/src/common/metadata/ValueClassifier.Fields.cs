// Second half of ValueClassifier: its name and the shared classifiers, named as in the schema's lli:valueClassifier.
namespace com.selrorex.common.metadata
{
	public partial class ValueClassifier
	{
		public static readonly ValueClassifier ENUMERATION = new ValueClassifier("enumeration");
		public static readonly ValueClassifier OPEN_ENUMERATION = new ValueClassifier("open-enumeration");
		public static readonly ValueClassifier ORDERED = new ValueClassifier("ordered");
		public static readonly ValueClassifier FREE_FORM = new ValueClassifier("free-form");
		private System.String name;
	}
}
