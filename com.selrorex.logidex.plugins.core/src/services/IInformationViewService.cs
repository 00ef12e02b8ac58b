/*
 * View service for an information view that can refresh and handle dirty editors: check for them,
 * save them, or close all, with closeAll returning a bool.
 */
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.core.services
{
	[JavaInterfaces("1;com/selrorex/logidex/plugins/core/services/IViewService;")]
	[JavaInterface]
	public interface IInformationViewService : IViewService
	{
		void refresh();
		bool closeAll();
		void saveDirties();
		bool hasDirtyEditors();
	}
}
