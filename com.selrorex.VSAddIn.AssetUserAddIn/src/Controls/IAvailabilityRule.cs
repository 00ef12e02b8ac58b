using System;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// Decides whether a menu action is enabled: canApply tells whether a rule governs the object,
	/// testAttribute whether one of its filters passes.
	/// </summary>
	public interface IAvailabilityRule
	{
		bool testAttribute(Object obj, string name, string value);
		bool canApply(Object obj, string name, string value);
	}
}
