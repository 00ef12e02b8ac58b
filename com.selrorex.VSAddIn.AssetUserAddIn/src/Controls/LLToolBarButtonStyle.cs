namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// How an LLToolBarButton looks and reacts: a push button, a button with a drop-down arrow, or a separator line.
	/// </summary>
	public enum LLToolBarButtonStyle
	{
		Button,
		DropDown,
		Separator
	}

	/// <summary>
	/// The state a toolbar button is painted in.
	/// </summary>
	public enum DrawState
	{
		Normal,
		Hot,
		Pressed,
		Disable
	}
}
