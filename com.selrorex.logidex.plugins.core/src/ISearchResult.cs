/*
 * A list of result items together with the library dispatcher they belong to.
 */
namespace com.selrorex.logidex.plugins.core{
	public interface ISearchResult {
		com.selrorex.logidex.plugins.core.ILibraryDispatcher getLibrary();
		
		java.util.ArrayList getResultItems();
	}
}
