using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace com.selrorex.logidex.plugins.core
{
	/// <summary>
	/// Wraps a saved query identifier and sends its calls to the library dispatcher, choosing the
	/// call from the identifier type.
	/// </summary>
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
			string text1 = this.identifier.getType();
			com.selrorex.logidex.plugins.core.AssetQueryWrapper wrapper1 = null;
			if (StringImpl.equals(text1, "TAQ"))
			{
				wrapper1 = this.libraryDispatcher.getStandardQuery(this.identifier);
			}
			else
			{
				wrapper1 = this.libraryDispatcher.getModelBasedQuery(this.identifier);
			}
			return (wrapper1 != null) ? wrapper1.getAssetQuery() : null;
		}

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public virtual com.selrorex.logidex.plugins.core.IQuerySearchResult getTACResult()
		{
			string text1 = this.identifier.getType();
			java.util.ArrayList/*<Asset>*/ list1 = new java.util.ArrayList(5);
			if (StringImpl.equals(text1, "TAQ"))
			{
				com.selrorex.logidex.plugins.utility.CollectionsUtil.addAll(list1, this.libraryDispatcher.runStandardQuery(this.identifier.getURN()));
				return new QuerySearchResult(this.libraryDispatcher, this, list1);
			}
			com.selrorex.logidex.plugins.utility.CollectionsUtil.addAll(list1, this.libraryDispatcher.runModelBasedQuery(this.identifier.getURN()));
			return new QuerySearchResult(this.libraryDispatcher, this, list1);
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
