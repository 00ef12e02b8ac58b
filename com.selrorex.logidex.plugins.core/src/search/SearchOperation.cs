/*
 * A user-entered search of one of the four asset search types, run against a given library.
 * execute hands the operation to the method of the shared static SearchManager that matches its
 * type, and that method records the operation in the history.
 */
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

using java.lang;
using com.ms.@internal;

namespace com.selrorex.logidex.plugins.core.search
{
	public class SearchOperation : ISearchOperation
	{
		public SearchOperation(string query, int type, ILibraryDispatcher libraryDispatcher) 
		{
			this.query = query;
			searchType = type;
			m_library = libraryDispatcher;
		}

		/// <summary>return the description of this operation.</summary>
		public virtual string getDescription()
		{
			// The prefix is looked up by type. For example, type 1 with query "abc" gives
			// shortDescriptions[1] + ": abc", so the type must be a valid index into the array.
			return (shortDescriptions[searchType] + ": ") + query;
		}

		public virtual string getQueryString()
		{
			return query;
		}
		/// <summary> Return the library this operation should executed onto</summary>
		public virtual ILibraryDispatcher getLibrary()
		{
			return m_library;
		}

		public virtual int getType()
		{
			return searchType;
		}

		/// <summary>invoked on execution of operation.</summary>
		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		public virtual void  execute()
		{
            // Types without a case here, such as ASSET_QUERY_RUN, fall through and nothing runs.
            switch (searchType)
            {
                case SearchOperationConstants.ASSET_SEARCH_NAME:
                    m_searchManager.findAssetsByName(this);
                    break;
                case SearchOperationConstants.ASSET_SEARCH_FUNCTION:
                    m_searchManager.findAssetsByFunctionName(this);
                    break;
                case SearchOperationConstants.ASSET_SEARCH_KEYWORD:
                    m_searchManager.findAssetsByKeyword(this);
                    break;
                case SearchOperationConstants.ASSET_SEARCH:
                    m_searchManager.findAssets(this);
                    break;
            }
		}

		public override bool Equals(System.Object obj)
		{
			if (!(obj is SearchOperation))
			{
				return false;
			}
			SearchOperation searchop = (SearchOperation) obj;
            // The query is compared case-insensitively, so "Foo" and "foo" of the same type count
            // as one entry in the SearchManager history.
            return getType() == searchop.getType() && StringImpl.equalsIgnoreCase(query, searchop.getQueryString());
		}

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

		private string query;

		private int searchType;

		/// <summary>
		/// Shared by every SearchOperation; execute calls through it.
		/// </summary>
		private static SearchManager m_searchManager;

		private ILibraryDispatcher m_library;

        [JavaFlags(25)]
        public static System.String[] shortDescriptions;
	}
}
