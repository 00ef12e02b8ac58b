/*
 * Read-only view of one configuration node of an extension, plus a method that creates an object
 * from a class named in an attribute.
 */
using System.Xml;

namespace com.selrorex.VSAddIn.ExtensibilitySupport
{
	public interface IConfigurationElement
	{
		IExtension Parent
		{
			get;
		}
		
		XmlNode XML
		{
			get;
		}
		
		string Value
		{
			get;
		}
		
		string GetClassName(string propertyName);
		
		object createExecutableExtension(string propertyName);		
	}
}
