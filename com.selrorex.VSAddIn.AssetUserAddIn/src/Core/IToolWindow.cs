using System;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Core
{
	/// <summary>
	/// The control hosted in one of the add-in's tool windows.
	/// </summary>
	public interface IToolWindow
	{
		Object getSelectedObject();
	}
}
