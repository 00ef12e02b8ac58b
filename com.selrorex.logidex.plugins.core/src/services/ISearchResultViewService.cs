/*
 * View service for search results that can show an ISearchResult, clear the shown result, or clear
 * the whole view.
 */
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.core.services
{
	[JavaInterfaces("1;com/selrorex/logidex/plugins/core/services/IViewService;")]
	[JavaInterface]
	public interface ISearchResultViewService : IViewService
	{
		void clear();
		void clearSearchResult();
		void setSearchResult(ISearchResult result);
	}
}
