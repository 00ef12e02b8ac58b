/*
 * Builds a new Catalog for the given library on each call.
 */
using com.selrorex.logidex.plugins.core;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Services
{
	public class VSCatalogFactory : ICatalogFactory
	{
		public VSCatalogFactory()
		{
		}

		public Catalog createCatalog(ILibraryDispatcher library)
		{
			return new Catalog(library);
		}

	}
}
