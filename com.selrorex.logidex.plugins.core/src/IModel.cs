/*
 * Gives a reference model through getDRM, together with its JDOM XML document. It looks up
 * selected functions by component, interface and function name, returning one function or arrays
 * as fewer names are given, and maps an IC name to a package name.
 */
namespace com.selrorex.logidex.plugins.core{
	public interface IModel {
		com.selrorex.external.library.ReferenceModel getDRM();
		
		org.jdom.Document getXmlDocument();
		
		string getPackageNameByIC(string icName);
		
		com.selrorex.external.library.SelectedFunction getFunction(string componentName, string interfaceName, string functionName);
		
		com.selrorex.external.library.SelectedFunction[] getFunctions(string componentName, string interfaceName);
		
		com.selrorex.external.library.SelectedFunction[] getFunctions(string componentName);
	}
}
