namespace com.selrorex.VSAddIn.AssetUserAddIn.Core
{
	using System;

	using com.selrorex.logidex.plugins.core.search;
	using com.selrorex.logidex.plugins.core;
	using com.selrorex.common.logging;

	/// <summary>
	/// Encapsulates a search operation initiated by the user through the GUI.
	/// Provides utility methods to identify the type of search operation like
	/// asset, component, to.
	/// </summary>
	public class SearchOperation : ISearchOperation 
	{
		public const string COPYRIGHT       = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		/// <summary>
		/// Type codes that also index the operations array; 7, 10 and 11 fall outside it.
		/// </summary>
		public const int ASSET_SEARCH       = 0; 
		public const int ASSET_SEARCH_NAME  = 1;
		public const int ASSET_SEARCH_FUNCTION              = 2;
		public const int ASSET_SEARCH_KEYWORD               = 3;
		public const int ASSET_SEARCH_BY_IC = 7;
		public const int ASSET_QUERY_RUN                        = 10;
		public const int MBS_QUERY_RUN                          = 11;

		private static String CLASS_NAME = "SearchOperation";
        private static Logger logger = Logger.getLogger(CLASS_NAME);
			
		private static String[] operations;

		private static String[] searchPageOperations;

		private String query;

		private int searchType;
		
		private ILibraryDispatcher library;

		private object queryObj;

		public SearchOperation(ILibraryDispatcher library, object queryObj, String query, int type) 
		{
			this.library    = library;
			this.query              = query;
			this.queryObj   = queryObj;
			searchType              = type;
		}

		public object getQueryObject()
		{
			return queryObj;
		}
		/// <summary>
		/// This method returns the set of possible search operations
		/// </summary>
		/// <returns> A string array containing the types of search operations possible</returns>
		public static string[] getOperations()
		{
			return operations;
		}

		public static string[] getSearchPageOperations()
		{
			return searchPageOperations;
		}

		/// <summary>
		/// Fills the label tables once; the labels sit in the same order as the type codes 0 to 3.
		/// </summary>
		static SearchOperation()
		{
			operations = new string[]{"Asset",
										 "Asset By Name",
										 "Asset By Function",
										 "Asset By Keyword",
										 "Asset By Idealized Component"};

			searchPageOperations = new string[]{"Asset",
										 "Asset By Name",
										 "Asset By Function",
										 "Asset By Keyword"};
		}


		/**
		 * This method returns a string describing the search operation to be done. This
		 * method should return any operation performed on demand by the user ut not the
		 * results of the search operation. For example, a string representing the last
		 * search done by the user.
		 *
		 * @return a String representing the search operation to be carried out.
		 */
		public string getDescription() 
		{
			// Type 7 is past the end of the five labels, so only the query text is shown, as for
			// 10 and 11.
			if (searchType < operations.Length) 
			{
				return operations[searchType] + ": " + query;
			} 
			else 
			{
				return query;
			}
		}

		/**
		 * This is a stub method that does nothing.
		 */
		public void execute() 
		{
		}

		/**
		 * This method returns a ILibraryDispatcher object to which the search
		 * operation pertains to.
		 *
		 * @return ILibraryDispatcher object to which the search
		 * operation pertains to.
		 */
		public ILibraryDispatcher getLibrary()
		{
			return library;
		}

		/**
		 * This method returns the query string that the user has entered
		 * in the search text field.
		 *
		 * @return The query string entered by the user.
		 */
		public string getQueryString()
		{
			return query;
		}

		/**
		 * This method returns the type of the search operation.
		 *
		 * @return An int representing the type of search operation
		 * being performed.
		 */
		public int getType()
		{
			return searchType;
		}

		public override bool Equals(object obj)
		{
			// Only an exact SearchOperation matches, not a subclass; a null argument throws here.
			if (obj.GetType().Equals(typeof(SearchOperation)))
			{
				SearchOperation so = (SearchOperation)obj;
				// Two operations are equal when their type and query text match, whatever the
				// library or query object; history removal depends on this.
				return searchType.Equals( so.getType() ) && query.Equals( so.getQueryString() );
			}
			else return false;
		}

		public override int GetHashCode()
		{
			// Built from the same two fields as Equals so equal operations hash alike; a null
			// query throws.
			return searchType.GetHashCode() + query.GetHashCode();

		}
	}
}
