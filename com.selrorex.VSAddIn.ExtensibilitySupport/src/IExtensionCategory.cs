/*
 * All extensions that share one name, with their configuration elements available as one flattened
 * collection.
 */
using System.Collections;

namespace com.selrorex.VSAddIn.ExtensibilitySupport
{
	public interface IExtensionCategory
	{
		string ExtensionName
		{
			get;
		}
		
		ICollection GetExtensions();
		
		ICollection GetConfigurationElements();
	}
}
