using System;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// Tests an object against a filter element (name and value) of the context-menu configuration.
	/// </summary>
	public interface IFilter
	{
		bool testAttribute(Object obj, string name, string value);
	}
}
