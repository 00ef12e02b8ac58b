namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms
{
	/// <summary>
	/// Gives a page the toolbar of its container, to add its button groups to.
	/// </summary>
	public interface IActionsBar
	{
		ContainerToolbar GetContainerToolBar();
	}
}
