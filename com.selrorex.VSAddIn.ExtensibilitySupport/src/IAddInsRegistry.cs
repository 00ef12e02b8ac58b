/*
 * Read-only queries over every loaded add-in registry and extension category; AddInsRegistry
 * implements them for the framework.
 */
using System.Collections;

namespace com.selrorex.VSAddIn.ExtensibilitySupport
{
	public interface IAddInsRegistry
	{
		IExtensionCategory GetExtensionCategory(string extensionCategoryId);

		ICollection GetExtensionCategories();

		IAddInRegistry GetAddInRegistry(string addinId);

		ICollection GetAddInRegistries();

		ICollection GetConfigurationElementsFor(string extensionCategoryId);
	}
}
