/*
 * Holds an asset's URN and id together with the library dispatcher it came from. The id and URN
 * are returned as stored, while getPublishedAsset asks the dispatcher by URN on each call and
 * unwraps the result, giving null when the dispatcher returns no wrapper.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace com.selrorex.logidex.plugins.core
{
	[JavaInterfaces("1;com/selrorex/logidex/plugins/core/IAssetIdentifierWrapper;")]
	public class DefaultAssetIdentifierWrapper : com.selrorex.logidex.plugins.core.IAssetIdentifierWrapper
	{
		[JavaFlags(0x00000004)]
		public com.selrorex.logidex.plugins.core.ILibraryDispatcher libraryDispatcher;

		[JavaFlags(0x00000004)]
		public string assetURN;

		[JavaFlags(0x00000004)]
		public string assetId;

		public DefaultAssetIdentifierWrapper(string assetURN, string assetId, com.selrorex.logidex.plugins.core.ILibraryDispatcher libraryDispatcher)
		{
			this.libraryDispatcher = libraryDispatcher;
			this.assetURN = assetURN;
			this.assetId = assetId;
		}

		public virtual com.selrorex.logidex.plugins.core.ILibraryDispatcher getLibrary()
		{
			return this.libraryDispatcher;
		}

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public virtual com.selrorex.external.library.PublishedAsset getPublishedAsset()
		{
			com.selrorex.logidex.plugins.core.PublishedAssetWrapper wrapper = this.libraryDispatcher.getPublishedAsset(this.assetURN);
			// A null wrapper from the dispatcher gives null instead of an exception; a
			// LibraryException from the dispatcher propagates.
			return (wrapper != null) ? wrapper.getPublishedAsset() : null;
		}

		public virtual string getURN()
		{
			return this.assetURN;
		}

		public virtual string getId()
		{
			return this.assetId;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x00008004)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(0x00008001)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
