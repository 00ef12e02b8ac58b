/*
 * Builds a Catalog for a given library dispatcher.
 */
namespace com.selrorex.logidex.plugins.core{
	public interface ICatalogFactory {
		com.selrorex.logidex.plugins.core.Catalog createCatalog(com.selrorex.logidex.plugins.core.ILibraryDispatcher library);
	}
}
