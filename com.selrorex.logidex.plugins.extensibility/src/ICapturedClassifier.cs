/*
 * A classifier, given as a schema string and a value string.
 */
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.extensibility
{
	[JavaInterface]
	public interface ICapturedClassifier
	{
		string getSchema();

		string getValue();
	}
}
