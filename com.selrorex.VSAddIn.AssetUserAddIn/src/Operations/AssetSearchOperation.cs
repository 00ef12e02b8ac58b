/*
 * Runs one asset search against a library dispatcher, chosen by an integer operation code, and
 * keeps the results as an ArrayList. Run reports progress through a StatusEvent, stores any
 * exception instead of throwing it, and finishes the status in every case. Callers read getResults
 * and GetException after Run.
 */
using System;
using java.util;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.operations;
using com.selrorex.external.library;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;


using com.selrorex.common.logging;


namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
	/// <summary>
	/// Summary description for AssetSearchOperation.
	/// </summary>
	public class AssetSearchOperation
	{
		/// <summary>
		/// Codes not listed here, such as 4 to 6, 8 and 9, match no case in Run and leave Results
		/// as it was, which is empty unless Run ran before.
		/// </summary>
		private const int MULTI_SEARCH = 0;
		private const int ASSET_NAME_SEARCH = 1;
		private const int ASSET_FUNCTION_SEARCH = 2;
		private const int KEY_WORD_SEARCH = 3;
		private const int ASSET_IC_SEARCH = 7;
		private const int RUN_STANDARD_QUERY = 10;
		private const int RUN_MODEL_BASED_QUERY = 11;

		private static string CLASS_NAME = "AssetSearchOperation";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		private ILibraryDispatcher lib;
		private string query;
		private int oper;
		private SearchByICStructure searchByIC;

		private System.Exception m_exception = null;

		private ArrayList Results = new ArrayList();

		public AssetSearchOperation(ILibraryDispatcher lib, string query, 
			int oper )
		{
			this.lib = lib;
			this.query = query;
			this.oper = oper;
		}//end of constructor

		/// <summary>
		/// ASSET_IC_SEARCH reads searchByIC, so it needs this constructor, while the other codes
		/// read the query string set by the first constructor.
		/// </summary>
		public AssetSearchOperation(ILibraryDispatcher lib, SearchByICStructure searchByIC, int oper) 
		{
			this.lib = lib;
			this.searchByIC = searchByIC;
			this.oper= oper;
		}//end of constructor

		public System.Exception GetException()
		{
			return m_exception;
		}

		public void Run()
		{
			if( logger.isLoggable( Level.FINER ))
			{
				logger.entering(CLASS_NAME, "Run");
			}
			string libraryType = LibraryMessages.GetString("ASSETS");
			StatusEvent status = new StatusEvent();
			try
			{
				string taskName = string.Format(LibraryMessages.GetString("SEARCHING_OBJECT"), libraryType);
				status.setSubTaskName(taskName);
				switch(oper)
				{
					case MULTI_SEARCH:
						// Each case replaces Results with a new ArrayList copied from the
						// collection the library returns.
						Results = new ArrayList(lib.getMultiSearchAssets(query));
						break;
					case ASSET_NAME_SEARCH:
						Results = new ArrayList(lib.getAssetsByName(query));
						break;
					case ASSET_FUNCTION_SEARCH:
						Results = new ArrayList(lib.getAssetsByFunction(query));
						break;
					case KEY_WORD_SEARCH:
						Results = new ArrayList(lib.getAssetsByKeyword(query));
						break;
					case RUN_STANDARD_QUERY:
						Results = new ArrayList(lib.runStandardQuery(query));
						break;
					case RUN_MODEL_BASED_QUERY:
						Results = new ArrayList(lib.runModelBasedQuery(query));
						break;
					case ASSET_IC_SEARCH:
						Results = new ArrayList(lib.getAssetsByIC(searchByIC.getRefModel().getURN(), searchByIC.getICName(), searchByIC.getIName(), searchByIC.getFName()));
						break;
				}
			}
			catch(System.Exception e)
			{
				logger.severe(e.ToString());
				// The failure is kept for GetException while Results keeps its earlier value, so
				// an empty result list can mean either no matches or an error.
				this.m_exception = e;
			}
			finally
			{
				status.finished();
				status = null;
			}
			if( logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "Run");
			}
		}
		public ArrayList getResults()
		{
			// This returns the field's own list, so changes the caller makes are seen by later
			// calls.
			return this.Results;
		}

	}
}
