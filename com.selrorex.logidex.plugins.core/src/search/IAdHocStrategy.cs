/*
 * Supplies an ad hoc AssetQuery together with the library dispatcher it belongs to.
 */
using com.selrorex.external.library;
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.core.search
{
	[JavaInterface]
	public interface IAdHocStrategy
	{
		AssetQuery getAdHocQuery();
		ILibraryDispatcher getLibrary();
	}
}
