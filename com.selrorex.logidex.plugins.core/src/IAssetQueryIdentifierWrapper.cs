/*
 * Wraps a saved asset query. It gives the query identifier and a flag for whether its
 * specification changed, and fetches the full query through getTAC, which can throw
 * LibraryException.
 */
namespace com.selrorex.logidex.plugins.core{
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/selrorex/logidex/plugins/core/IWrapper;")]
	public interface IAssetQueryIdentifierWrapper : com.selrorex.logidex.plugins.core.IWrapper {
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		com.selrorex.external.library.AssetQuery getTAC();
		
		bool isSpecificationChanged();
		
		com.selrorex.external.library.AssetQueryIdentifier getIdentifier();
		
		/// <summary>
		/// Redeclared with new, so it hides IWrapper.getURN. One public getURN in an implementing
		/// class satisfies both declarations.
		/// </summary>
		new string getURN();
	}
}
