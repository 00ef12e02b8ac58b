/*
 * Store of named string values; the two-argument getProperty also takes a default value, and the
 * names can be enumerated.
 */
using java.util;
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.extensibility
{
	[JavaInterface]
	public interface ICaptureProperties
	{
		string getProperty(string name);

		string getProperty(string name, string defaultValue);

		void setProperty(string name, string value);

		Enumeration getPropertyNames();

		bool containsProperty(string name);
	}
}
