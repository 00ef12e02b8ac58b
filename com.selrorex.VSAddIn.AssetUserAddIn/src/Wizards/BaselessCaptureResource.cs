namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	using EnvDTE;
	using com.selrorex.logidex.plugins.extensibility;
	using LOGIDEXOPTIONPAGELib;

	/// <summary>
	/// Capture resource without a base.
	/// </summary>
	public class BaselessCaptureResource 
	{
		/// <summary>
		/// Holds no state and does no work; it only marks a capture that has no base.
		/// </summary>
		public BaselessCaptureResource()
		{
		}
	}
}
