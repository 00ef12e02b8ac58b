using System.Windows.Forms;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// A label beside a value control (text box, combo box, check box or label).
	/// </summary>
	public interface ILabeledControl
	{
		string LabelText { get; set; }
		int LabelWidth { get; set; }
		string ValueControlText { get; set; }
		Label Label { get; }
		Control Host { get; }
	}
}
