/*
 * Wraps a stored asset query identifier with the library dispatcher that resolves it. The type
 * string picks the path: "TAQ" uses the dispatcher's standard-query calls, and any other type uses
 * the model-based ones. getTAC fetches the query definition and returns null when none is found.
 * getTACResult runs the query by URN, copies the assets into a new list, and wraps it in a
 * QuerySearchResult with this identifier.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace com.selrorex.logidex.plugins.core
{
	[JavaInterfaces("1;com/selrorex/logidex/plugins/core/IAssetQueryIdentifierWrapper;")]
	public class DefaultAssetQueryIdentifierWrapper : com.selrorex.logidex.plugins.core.IAssetQueryIdentifierWrapper
	{
		[JavaFlags(0x00000004)]
		public com.selrorex.logidex.plugins.core.ILibraryDispatcher libraryDispatcher;

		[JavaFlags(0x00000004)]
		public com.selrorex.external.library.AssetQueryIdentifier identifier;

		public DefaultAssetQueryIdentifierWrapper(com.selrorex.external.library.AssetQueryIdentifier identifier, com.selrorex.logidex.plugins.core.ILibraryDispatcher libraryDispatcher)
		{
			this.libraryDispatcher = libraryDispatcher;
			this.identifier = identifier;
		}

		public virtual com.selrorex.logidex.plugins.core.ILibraryDispatcher getLibrary()
		{
			return this.libraryDispatcher;
		}

		public virtual com.selrorex.external.library.AssetQueryIdentifier getIdentifier()
		{
			return this.identifier;
		}

		public virtual bool isSpecificationChanged()
		{
			return this.identifier.isSpecificationChanged();
		}

		public virtual string getURN()
		{
			return this.identifier.getURN();
		}

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public virtual com.selrorex.external.library.AssetQuery getTAC()
		{
			string type = this.identifier.getType();
			com.selrorex.logidex.plugins.core.AssetQueryWrapper queryWrapper = null;
			// Only the exact type "TAQ" selects a standard query; every other value, including an
			// unknown one, is treated as model-based.
			if (StringImpl.equals(type, "TAQ"))
			{
				queryWrapper = this.libraryDispatcher.getStandardQuery(this.identifier);
			}
			else
			{
				queryWrapper = this.libraryDispatcher.getModelBasedQuery(this.identifier);
			}
			return (queryWrapper != null) ? queryWrapper.getAssetQuery() : null;
		}

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public virtual com.selrorex.logidex.plugins.core.IQuerySearchResult getTACResult()
		{
			string type = this.identifier.getType();
			// The assets are copied into a fresh list, and the same list is passed to
			// QuerySearchResult.
			java.util.ArrayList/*<Asset>*/ assets = new java.util.ArrayList(5);
			if (StringImpl.equals(type, "TAQ"))
			{
				com.selrorex.logidex.plugins.utility.CollectionsUtil.addAll(assets, this.libraryDispatcher.runStandardQuery(this.identifier.getURN()));
				// Passing this identifier lets the result refer back to the query that produced
				// it.
				return new QuerySearchResult(this.libraryDispatcher, this, assets);
			}
			com.selrorex.logidex.plugins.utility.CollectionsUtil.addAll(assets, this.libraryDispatcher.runModelBasedQuery(this.identifier.getURN()));
			return new QuerySearchResult(this.libraryDispatcher, this, assets);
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
