/*
 * Runs asset searches and saved-query runs against a library and reports each result to
 * subscribers of the SearchMsg event. ExecuteOperation branches on the operation type. Standard
 * and model-based query runs execute directly, and run transiently for an anonymous user. Searches
 * by idealized component and the other asset searches run an AssetSearchOperation under a progress
 * dialog. They show an error dialog on failure and open the search-result tool window on success.
 * Every kind except the by-IC search is recorded in a history, most recent first, of at most ten
 * entries. A separate list keeps up to twenty search strings, and the single instance is created
 * by getInstance on first use.
 */
using java.lang;
namespace com.selrorex.VSAddIn.AssetUserAddIn.Core
{
	using System;
	using System.Windows.Forms;
	using System.Collections;

	using com.selrorex.logidex.plugins.core;
	using com.selrorex.logidex.plugins.core.search;
	using com.selrorex.common.logging;
	using EnvDTE;
	using LOGIDEXOPTIONPAGELib;
	using com.selrorex.VSAddIn.AssetUserAddIn.Operations;
	using AxSHDocVw;
	using com.selrorex.external.library;
	using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
	using com.selrorex.VSAddIn.AssetUserAddIn.Services;
	using com.selrorex.VSAddIn.AssetUserAddIn.Views;

	/// <summary>
	/// Summary description for SearchManager.
	/// </summary>

	public class SearchManager
	{
		/// <summary>
		/// These are the Type values carried in SearchEventArgs. They are separate from the type
		/// codes in SearchOperation.
		/// </summary>
		public const int ASSET_SEARCH_RESULT = 1;
		public const int QUERY_SEARCH_RESULT = 2;
		public const int QUERY_RUN_RESULT = 3;
		public const int MBS_QUERY_RUN_RESULT = 4;
		public const int ASSET_SEARCH_BY_IC = 5;

		#region Search Event Definition
		/// <summary>
		/// Source carries the SearchResult that ExecuteOperation also returns.
		/// </summary>
		public class SearchEventArgs: EventArgs
      {
            public readonly Object Source;
            public readonly Int32 Type;

            public SearchEventArgs(Object Source, Int32 Type)
            {
                  this.Source = Source;
                  this.Type = Type;
            }
      }

      public delegate void SearchEventHandler(object sender, SearchEventArgs args);
      public event SearchEventHandler SearchMsg;

      /// <summary>
      /// Subscribers are called synchronously on the caller's thread. With no subscribers, nothing
      /// happens.
      /// </summary>
      private void OnSearch(SearchEventArgs args)
      {
            if (SearchMsg != null)
            	SearchMsg(this, args);
      }
      #endregion

		private static int HISTORY_LENGTH = 10;
		private static String CLASS_NAME = "SearchManager";
        private static Logger logger = Logger.getLogger(CLASS_NAME);
		private static SearchManager SearchMan = null;
		/// <summary>
		/// Set by addOperation, so it tracks the latest recorded operation. A by-IC search does not
		/// change it.
		/// </summary>
		private static SearchOperation currentOperation = null;
	
		private  System.Collections.ArrayList Operations = new System.Collections.ArrayList();

        /// <summary>
        /// The initial capacity matches the cap of 20 that AddSearchEntry enforces.
        /// </summary>
        private System.Collections.ArrayList SearchEntries = new System.Collections.ArrayList(20);

	
		// empty private constructor
		private SearchManager()
		{
		}

		/// <summary>
		/// Get an instance of SearchManager. If instance is not created, create one.
		/// Singleton pattern
		/// </summary>
		public static SearchManager getInstance()
		{
			if (SearchMan == null)
				SearchMan = new SearchManager();
		
			return SearchMan;
		}
	
		/// <summary>
		/// Reture the Arraylist
		/// </summary>
		/// <returns></returns>
		public ArrayList getOperations()
		{
			return Operations;
		}

		/// <summary>
		/// Executes the search operation. Lets the underlying library do the search
		/// and populates the operations list accordingly. This method also adds the
		/// search operation in the seaerch operations list
		/// </summary>
		public SearchResult ExecuteOperation(SearchOperation operation)
		{
			if(logger.isLoggable(Level.FINER)) 
			{
				logger.entering(CLASS_NAME, "ExecuteOperation");
			}
			ILibraryDispatcher library = operation.getLibrary();
			int type =  operation.getType();         
			SearchEventArgs args = null;

			if (type == SearchOperation.ASSET_QUERY_RUN || type == SearchOperation.MBS_QUERY_RUN)
			{
				AssetQueryIdentifierWrapper wrapper = null;
				java.util.ArrayList nl = null;		
				QuerySearchResult searchResult = null;

				if (type == SearchOperation.ASSET_QUERY_RUN)
				{
					wrapper = (AssetQueryIdentifierWrapper)operation.getQueryObject();
            
					// if we're the anonymous user, we need to to a transient query run.
					if (library.getProjectUser().isAnonymous()) 
					{
						// An anonymous user runs the stored query's definition transiently. Other
						// users run the stored query by its URN.
						StandardQuery sq = (StandardQuery)((AssetQueryWrapper)library.getStandardQuery(wrapper.getAssetQueryIdentifier())).getAssetQuery();
						nl = new java.util.ArrayList(library.runTransientStandardQuery(sq));
					}
					else 
					{
						nl = new java.util.ArrayList(library.runStandardQuery(((DefaultAssetQueryIdentifierWrapper)wrapper).getURN()));
					}
            
					searchResult = new QuerySearchResult(library, wrapper, nl);
                
					args = new SearchManager.SearchEventArgs(searchResult, QUERY_RUN_RESULT);
					// addOperation runs before OnSearch, so a handler that calls
					// getCurrentOperation already sees this operation.
					addOperation(operation);
                
					this.OnSearch(args);

				}
				else  //MBS_QUERY_RUN
				{
					wrapper = (AssetQueryIdentifierWrapper)operation.getQueryObject();
            
					// if we're the anonymous user, we need to to a transient query run.
					if (library.getProjectUser().isAnonymous()) 
					{
						ModelBasedQuery mbq = (ModelBasedQuery)((AssetQueryWrapper)library.getModelBasedQuery(wrapper.getAssetQueryIdentifier())).getAssetQuery();
						nl = new java.util.ArrayList(library.runTransientModelBasedQuery(mbq));
					}
					else 
					{
						nl = new java.util.ArrayList(library.runModelBasedQuery(((DefaultAssetQueryIdentifierWrapper)wrapper).getURN()));
					}
            
					searchResult = new QuerySearchResult(library, wrapper, nl);
                
					args = new SearchManager.SearchEventArgs(searchResult, MBS_QUERY_RUN_RESULT);
					addOperation(operation);
                
					this.OnSearch(args);
			
				}

				return searchResult;
			}
			else if (type == SearchOperation.ASSET_SEARCH_BY_IC)
			{
				AssetSearchOperation so = null;
                
				SearchByICStructure ic = (SearchByICStructure)operation.getQueryObject();

				so = new AssetSearchOperation(library, ic, type);
				ProgressBarDialog2 ProgBar = new ProgressBarDialog2();
				ProgBar.Add(new ProgressBarHelper.OperationCallBack(so.Run));
				// so.Run executes under the progress dialog. Its outcome is checked afterwards
				// through GetException.
				ProgBar.RunWithProgress();

				System.Exception e = so.GetException();
				if (e != null)
				{
					string object_name = ResourceManagers.LibraryMessages.GetString("ASSETS");
					string error_str = String.Format(ResourceManagers.LibraryMessages.GetString("SEARCHING_OBJECT_FAILED"), object_name);
					LibOperExceptionDialog dlg = new LibOperExceptionDialog(ResourceManagers.LibraryMessages.GetString("ERROR_HEADER"), error_str, e.ToString());
					dlg.ShowDialog(FrameworkObj.getInstance().GetHandle());
					// After a failure the error dialog is shown, and the method returns null
					// without raising an event or touching the history.
					return null;
				}
				else
				{
                   
					ReferenceModel refModel = ic.getRefModel();
					java.util.ArrayList nl2 = so.getResults();

					// The results are wrapped with an ad hoc strategy built from a new
					// ModelBasedQuery over the structure's reference model and selected functions.
					ModelBasedQuery query = new ModelBasedQuery();
					query.setReferenceModel(refModel);
					query.setSelectedFunctions(ic.getSelectedFunctions());
					AdHocStrategy ahs = new AdHocStrategy(library, query);
					AdHocTCSSearchResult searchResult = new com.selrorex.logidex.plugins.core.search.AdHocTCSSearchResult(library, nl2, ahs);

					args = new SearchEventArgs(searchResult, ASSET_SEARCH_BY_IC);

					// The same window identifier is used in the asset-search path below, so both
					// kinds of result go to one tool window.
					SearchResultCtrl searchctl = (SearchResultCtrl)FrameworkObj.getInstance().OpenOrCreateToolWindow("{D7370093-1670-4032-B49E-462CE4A38C75}");
					searchctl.setVisible(true);

					OnSearch(args);

					return searchResult;
				}
			}
			else
			{
				AssetSearchOperation so = null;
                
				so = new AssetSearchOperation(library, operation.getQueryString(), type);

				ProgressBarDialog2 ProgBar = new ProgressBarDialog2();
				ProgBar.Add(new ProgressBarHelper.OperationCallBack(so.Run));
				ProgBar.RunWithProgress();

				System.Exception e = so.GetException();
				if (e != null)
				{
					string object_name = ResourceManagers.LibraryMessages.GetString("ASSETS");
					string error_str = String.Format(ResourceManagers.LibraryMessages.GetString("SEARCHING_OBJECT_FAILED"), object_name);
					LibOperExceptionDialog dlg = new LibOperExceptionDialog(ResourceManagers.LibraryMessages.GetString("ERROR_HEADER"), error_str, e.ToString());
					dlg.ShowDialog(FrameworkObj.getInstance().GetHandle());
					return null;
				}

				java.util.ArrayList nl = so.getResults();

				SearchResultCtrl searchctl = (SearchResultCtrl)FrameworkObj.getInstance().OpenOrCreateToolWindow("{D7370093-1670-4032-B49E-462CE4A38C75}");
				searchctl.setVisible(true);

				addOperation(operation);

				// These four asset search types share one path: a strategy from
				// AdHocStrategyBuilder and the results, reported as ASSET_SEARCH_RESULT.
				switch (type)
				{
					case SearchOperation.ASSET_SEARCH:
					case SearchOperation.ASSET_SEARCH_NAME:
					case SearchOperation.ASSET_SEARCH_KEYWORD:
					case SearchOperation.ASSET_SEARCH_FUNCTION:
						IAdHocStrategy ahs = AdHocStrategyBuilder.getInstance().getStrategy((ISearchOperation)operation);
						args = new SearchEventArgs(new AdHocAbleSearchResult(library, nl, ahs), ASSET_SEARCH_RESULT);
						break;
				}

				this.OnSearch(args);

				// The object returned here is the same one handed to subscribers.
				return (SearchResult)args.Source;
			}
		}


		/// <summary>
		/// Contains and Remove use SearchOperation.Equals, which compares type and query string.
		/// Repeating a search therefore moves it to the front instead of duplicating it. When the
		/// history is full at 10, index 9 is dropped before the insert, so the count stays at 10.
		/// </summary>
		private void addOperation(SearchOperation operaton) 
		{
			// if already contains elem , delete the elem first , then insert
			if (Operations.Contains(operaton)){
				Operations.Remove(operaton);	        }
        
			if (Operations.Count == HISTORY_LENGTH) 
			{
				Operations.RemoveAt(HISTORY_LENGTH - 1);
			}
        
			Operations.Insert(0, operaton);
			currentOperation = operaton;
		}





		/// <summary>
		/// Returns the live history list, the same object as getOperations, not a copy.
		/// </summary>
		public System.Collections.ArrayList getLastSearchOperations()
		{
			return Operations;
		}

		public SearchOperation getCurrentOperation()
		{
			return currentOperation;
		}


		/// <summary>
		/// Empties only the history. currentOperation and the search entries are left as they are.
		/// </summary>
		public void clear()
		{
			Operations.Clear();
		}

		/// <summary>
		/// Adds an entry to the SearchEntries arrayList managed by SearchManager
		/// </summary>
		/// <param name="entry">search string to add</param>
		public void AddSearchEntry(string entry)
		{
			// if SearchEntries already contains entry, we remove it. This will position any
			// existing search string at the top of the list
			if (SearchEntries.Contains(entry))
				SearchEntries.Remove(entry);

			// When the list is full at 20 entries, the oldest one at index 19 is dropped before
			// the new entry goes to index 0.
			if (SearchEntries.Count == 20)
				SearchEntries.RemoveAt(19);

			// insert search string at index 0
			SearchEntries.Insert(0, entry);
		}

		/// <summary>
		/// Retrieves the SearchEntries arrayList
		/// </summary>
		/// <returns>SearchEntries arrayList</returns>
		public ArrayList GetSearchEntries()
		{
			// Returns the live list, so a caller's changes affect the list SearchManager manages.
			return SearchEntries;
		}





	}
}
