/*
 * Runs a stored asset query, identified by its URN, as a search operation. The constructor fixes
 * the type from the identifier: "TCS" means a model-based query run, and any other type means a
 * standard query run. execute shows the result view, runs the matching library query, wraps the
 * rows in a QuerySearchResult and records the operation in the SearchManager history.
 */
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using com.selrorex.logidex.plugins.core.services;
using com.selrorex.logidex.plugins.utility;
using java.lang;

namespace com.selrorex.logidex.plugins.core.search
{
	public class QuerySearchOperation : ISearchOperation
	{
		private int type;

		private IAssetQueryIdentifierWrapper ident;

		/// <summary>Neue Klasse anlegen</summary>
		public QuerySearchOperation(IAssetQueryIdentifierWrapper ident)
		{
			// Example: an identifier of type "TCS" gives MBS_QUERY_RUN (8), and any other type
			// gives ASSET_QUERY_RUN (7).
			if (StringImpl.equals(ident.getIdentifier().getType(), "TCS"))
			{
				type = SearchOperationConstants.MBS_QUERY_RUN;
			}
			else
			{
				type = SearchOperationConstants.ASSET_QUERY_RUN;
			}
			this.ident = ident;
		}

		public virtual int getType()
		{
			return type;
		}

		public virtual string getDescription()
		{
			return ident.getIdentifier().getName();
		}

		public virtual string getQueryString()
		{
			return ident.getURN();
		}

		public virtual ILibraryDispatcher getLibrary()
		{
			return ident.getLibrary();
		}

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public virtual void execute()
		{
			ISearchResultViewService searchService = getService();
			searchService.open();
			searchService.bringToTop();

			java.util.ArrayList result = new java.util.ArrayList();

			if (type == SearchOperationConstants.MBS_QUERY_RUN)
            {
                CollectionsUtil.addAll(result, getLibrary().runModelBasedQuery(ident.getURN()));
            }
            else
            {
                CollectionsUtil.addAll(result, getLibrary().runStandardQuery(ident.getURN()));
            }
			//convert result set

			QuerySearchResult qsr = new QuerySearchResult(getLibrary(), ident, result);
			getService().setSearchResult(qsr);

			// Adding the operation to the history also makes it the current search and notifies
			// SearchManager listeners.
			getSearchManager().addOperation(this);
		}

		public  override bool Equals(System.Object obj)
		{
			if (!(obj is QuerySearchOperation))
			{
				return false;
			}
			QuerySearchOperation searchop = (QuerySearchOperation) obj;
            // Two operations are equal when both their type and their URN match. SearchManager
            // relies on this to find duplicates in its history.
            return !(type != searchop.type || !StringImpl.equals(ident.getURN(), searchop.ident.getURN()));
		}

		public  override int GetHashCode()
		{
			// The hash combines type and URN, the same fields Equals compares. For type 7: 31*11+7
			// = 348, then 31*348 = 10788, plus the hash of the URN.
			int result = 11;
			result = 31 * result + type;
			result = 31 * result + StringImpl.hashCode(ident.getURN()); ;
			return result;
		}

		public static ISearchResultViewService getService()
		{
            return (ISearchResultViewService)PluginServices.getService("ISearchResultViewService");
		}
		/// <exception cref="CloneNotSupportedException">
		/// Signals that an  attempt
		/// to clone an object has failed.
		/// </exception>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(32772)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(32769)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		public static SearchManager getSearchManager()
		{
			IApplicationService service = (IApplicationService) PluginServices.getService("IApplicationService");
			return service.getSearchManager();
		}
	}
}
