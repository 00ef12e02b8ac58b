/*
 * A search result tied to an asset query, exposing that query's identifier wrapper alongside the
 * library and result items.
 */
namespace com.selrorex.logidex.plugins.core{
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/selrorex/logidex/plugins/core/ISearchResult;")]
	public interface IQuerySearchResult : com.selrorex.logidex.plugins.core.ISearchResult {
		com.selrorex.logidex.plugins.core.IAssetQueryIdentifierWrapper getAssetQueryIdentifierWrapper();
	}
}
