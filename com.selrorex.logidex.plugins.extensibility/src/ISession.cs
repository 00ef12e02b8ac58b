/*
 * Key-value store of objects, handed to wizard controls in their init.
 */
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.extensibility
{
	[JavaInterface]
	public interface ISession
	{
		void setProperty(string key, object val);

		object getProperty(string key);
	}
}
