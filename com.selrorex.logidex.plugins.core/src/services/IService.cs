/*
 * Base contract for every service, each identified by the string returned from getId.
 */
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.core.services
{
	[JavaInterface]
	public interface IService
	{
		string getId();
	}
}
