using System;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Core
{
	/// <summary>
	/// Implements the common filter interface for VS supporting
	/// NET developer. this is static class
	/// </summary>
	public class VSFilter
	{
        /// <summary>
        /// determine how to filter the passed node object
        /// </summary>
        public static bool select(Object element, com.selrorex.logidex.plugins.core.AssetTreeFilter filter)
		{
			// The cast throws InvalidCastException when element is not a Node.
			Node node = (Node)element;
			com.selrorex.logidex.plugins.core.IFilterOption option = filter.getFilterOption(node.getBranchType());
			// A branch type with no filter option is always shown; otherwise the option's checked
			// state decides whether it is shown.
			return (option == null) || option.isChecked();
		}
	}
}
