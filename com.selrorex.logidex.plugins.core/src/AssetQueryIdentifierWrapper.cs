/*
 * Adapts an AssetQueryIdentifier for display in the library tree, reading the name, type and
 * subscription state from the identifier. It builds an icon name from the query type, the
 * inherited specification-changed flag and the subscription flag. The identifier and the
 * dispatcher are held by the base class.
 */
namespace com.selrorex.logidex.plugins.core
{
	using com.ms.vjsharp.cor;
	using PropertyAttributes = System.Reflection.PropertyAttributes;
	using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;
	using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;
	using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
	using StringImpl = com.ms.vjsharp.lang.StringImpl;
	using AssetQueryIdentifier = com.selrorex.external.library.AssetQueryIdentifier;

	[JavaInterfaces("1;com/selrorex/logidex/plugins/core/ILibraryItem;")]
	public class AssetQueryIdentifierWrapper : DefaultAssetQueryIdentifierWrapper, ILibraryItem 
	{
		public AssetQueryIdentifierWrapper(AssetQueryIdentifier identifier, ILibraryDispatcher library) : base(identifier, library)
		{
		}

        /// <summary> 
        /// {@inheritDoc} 
        /// </summary> 
		public virtual string getName()
		{
			return this.identifier.getName();
		}

        /// <summary> 
        /// {@inheritDoc} 
        /// </summary> 
		public virtual string getProjectURN()
		{
			return this.identifier.getName();
		}

		public virtual AssetQueryIdentifier getAssetQueryIdentifier()
		{
			return this.identifier;
		}

        /// <summary> 
        /// {@inheritDoc} 
        /// </summary> 
		public virtual string getDisplayTitle()
		{
			return this.identifier.getName();
		}

		/// <summary>
		/// The type codes that identifier.getType() returns are compared against these values.
		/// getDisplayImage compares with the "TCS" literal directly.
		/// </summary>
		public static string getTYPE_TAQ()
		{
			return "TAQ";
		}

		public static string getTYPE_TCS()
		{
			return "TCS";
		}

        /// <summary> 
        /// {@inheritDoc} 
        /// </summary> 
		public virtual string getType()
		{
			return this.identifier.getType();
		}

		/// <summary>
		/// Builds the name as prefix + "query" + suffixes + ".gif". The prefix is "mbs" for type
		/// "TCS"; "_warning" is added when the specification changed and "_alert" when the query is
		/// subscribed. A subscribed TCS query with a changed specification gives
		/// "mbsquery_warning_alert.gif"; an unchanged, unsubscribed TAQ query gives "query.gif".
		/// </summary>
		public virtual string getDisplayImage()
		{
			string type = this.identifier.getType();
			string str = "";
			if (StringImpl.equals(type, "TCS"))
			{
				str = "mbs";
			}
			string warningSuffix = (!base.isSpecificationChanged() ? "" : "_warning");
			string alertSuffix = (!this.isSubscribed() ? "" : "_alert");
			return (str + "query") + warningSuffix + alertSuffix + ".gif";
		}

		/// <summary>
		/// The subscription state lives on the identifier, so every wrapper sharing that identifier
		/// sees the same value.
		/// </summary>
		public virtual bool isSubscribed()
		{
			return this.getAssetQueryIdentifier().isSubscribed();
		}

		public virtual void setSubscribed(bool subscribed)
		{
			this.getAssetQueryIdentifier().setSubscribed(subscribed);
		}

		/// <summary>
		/// Replaces the dispatcher field held by the base class.
		/// </summary>
		public virtual void setLibrary(ILibraryDispatcher libraryDispatcher)
		{
			this.libraryDispatcher = libraryDispatcher;
		}
	}
}
