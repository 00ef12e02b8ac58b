namespace com.selrorex.logidex.plugins.core
{
	/// <g:class xmlns:g="http://xml.gsfc.nasa.gov/doc/">
	/// <summary>
	/// extension to the search result class, to hold the result of a search and an
	/// instance of the library as well so that children objects carry the library with them
	/// </summary>
	public class SearchResult: ISearchResult
	{
		/// <summary>
		/// an ArrayList of the resulting asset urns
		/// </summary>
		public java.util.ArrayList result;
		/// <summary>
		///  a library, used so the children can carry this one around with them
		/// </summary>
		public ILibraryDispatcher library;

		
		/// <summary>
		/// The list is kept by reference; later changes to it show through getResultItems.
		/// </summary>
		public SearchResult(ILibraryDispatcher library, java.util.ArrayList result)
		{
			this.result = result;
			this.library = library;
		}
		
		virtual public ILibraryDispatcher getLibrary()
		{
			return library;
		}
		
		virtual public java.util.ArrayList getResultItems()
		{
			return result;
		}
	}
}
