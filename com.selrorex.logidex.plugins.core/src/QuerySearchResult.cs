using com.selrorex.external.library;

namespace com.selrorex.logidex.plugins.core
{
	/// <g:class xmlns:g="http://xml.gsfc.nasa.gov/doc/">
	/// <summary>
	/// extension of SearchResult, to hold the result from a standardQuery
	/// </summary>
	public class QuerySearchResult:SearchResult, IQuerySearchResult
	{
		private IAssetQueryIdentifierWrapper ident;
		
		
		/// <summary>
		/// Keeps the query identifier that produced this result next to the result list.
		/// </summary>
		public QuerySearchResult(ILibraryDispatcher library, IAssetQueryIdentifierWrapper ident, java.util.ArrayList result):base(library, result)
		{
			this.ident = ident;
		}
		
		virtual public IAssetQueryIdentifierWrapper getAssetQueryIdentifierWrapper()
		{
			return ident;
		}
	}
}
