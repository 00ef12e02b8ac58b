/*
 * Base for view services, adding open, close and bring-to-top to the service id.
 */
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.core.services
{
	[JavaInterfaces("1;com/selrorex/logidex/plugins/core/services/IService;")]
	[JavaInterface]
	public interface IViewService : IService
	{
		void bringToTop();
		void open();
		void close();
	}
}
