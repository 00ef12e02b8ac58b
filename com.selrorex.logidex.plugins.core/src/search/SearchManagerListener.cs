/*
 * Observer of a search manager, told when one search operation is added and when all are cleared.
 */
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.core.search
{
	[JavaInterface]
	public interface SearchManagerListener
	{
		void searchOperationAdded(SearchManagerEvent ev);
		void searchOperationsCleared(SearchManagerEvent ev);
	}
}
