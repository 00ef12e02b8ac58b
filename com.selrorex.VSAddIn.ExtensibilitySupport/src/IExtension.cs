/*
 * One named extension from a manifest, linked to its add-in registry and holding its configuration
 * elements.
 */
using System.Collections;

namespace com.selrorex.VSAddIn.ExtensibilitySupport
{
	public interface IExtension
	{
		IAddInRegistry Parent
		{
			get;
		}
		
		string ExtensionName
		{
			get;
		}
		
		ICollection GetConfigurationElements();
		
		
	}
}
