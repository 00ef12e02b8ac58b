/*
 * View service for a reference model view, adding only clear to open, close and bring-to-top.
 */
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.core.services
{
	[JavaInterfaces("1;com/selrorex/logidex/plugins/core/services/IViewService;")]
	[JavaInterface]
	public interface IReferenceModelViewService : IViewService
	{
		void clear();
	}
}
