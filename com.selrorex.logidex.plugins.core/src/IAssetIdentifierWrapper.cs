/*
 * Wraps an asset reference. It gives the asset's id string and fetches the full published asset,
 * which can fail with LibraryException.
 */
namespace com.selrorex.logidex.plugins.core{
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/selrorex/logidex/plugins/core/IWrapper;")]
	public interface IAssetIdentifierWrapper : com.selrorex.logidex.plugins.core.IWrapper {
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		com.selrorex.external.library.PublishedAsset getPublishedAsset();
		
		string getId();
	}
}
