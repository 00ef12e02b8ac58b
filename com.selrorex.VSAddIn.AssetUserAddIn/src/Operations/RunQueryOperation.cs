using System;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.operations;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;

using com.selrorex.common.logging;

using java.util;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
	/// <summary>This class runs a query and gets results from library when Run is executed</summary>
  public class RunQueryOperation
  {
    private static string CLASS_NAME = "RunQueryOperation";
    private static Logger logger = Logger.getLogger(CLASS_NAME);

    /// <summary>Constructor</summary>
    /// <param name="libCon">Library the query is run against.</param>
    /// <param name="TACid">Identifier of the query to run.</param>
    public RunQueryOperation(
        ILibraryDispatcher libCon,
        AssetQueryIdentifier TACid
        )
    {
      this.TACid = TACid;
      Lib = libCon;
    }

    /// <summary>Indicates whether this operation has been canceled</summary>
    /// <returns>Always false</returns>
    public bool isCanceled()
    {
      // Cancelling is not supported, so this is constant.
      return false;
    }

    private AssetQueryIdentifier TACid;
    private ILibraryDispatcher Lib;

    private bool bSucceeded = false;
    /// <summary>Returns exception if was thrown during the Run operation</summary>    
    public Exception GetException() { return exception; }

    private System.Exception exception = null;

    /// <summary>
    /// Starts empty so that getResults never returns null, even after a failed Run.
    /// </summary>
    private ArrayList Results = new ArrayList();

    /// <summary>Returns true if the Run operation succeeded without an exception</summary>    
    public bool GetSucceeded()
    {
      // Success needs both a completed Run and no recorded exception; before Run this returns
      // false.
      if (exception == null && bSucceeded)
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    /// <summary>Executes the Run operation, that invokes api call to retrieve results</summary>
    public void Run()
    {
      StatusEvent oStat = new StatusEvent();
      try
      {
        // Standard queries and model-based queries follow the same pattern; any type other than
        // the standard one is treated as model-based.
        if (TACid.getType().Equals(AssetQueryIdentifierWrapper.getTYPE_TAQ()))
        {
          String strObjectName = LibraryMessages.GetString("ASSET_QUERY");
          String strTaskName = String.Format(LibraryMessages.GetString("RUNNING_OBJECT"), strObjectName);
          oStat.setTaskName(strTaskName);

          // Anonymous users run the query definition transiently instead of asking for stored
          // results by identifier.
          if (Lib.getProjectUser().isAnonymous())
          {
            Results = (ArrayList)Lib.getILibraryAPI().runTransientStandardQuery((StandardQuery)((AssetQueryWrapper)Lib.getStandardQuery(TACid)).getAssetQuery());
          }
          else
          {
            Results = (ArrayList)Lib.getILibraryAPI().getStandardQueryResult(TACid);
          }
        }
        else
        {
          String strObjectName = LibraryMessages.GetString("MBS_QUERY");
          String strTaskName = String.Format(LibraryMessages.GetString("RUNNING_OBJECT"), strObjectName);
          oStat.setTaskName(strTaskName);

          if (Lib.getProjectUser().isAnonymous())
          {
            Results = (ArrayList)Lib.getILibraryAPI().runTransientModelBasedQuery((ModelBasedQuery)((AssetQueryWrapper)Lib.getModelBasedQuery(TACid)).getAssetQuery());
          }
          else
          {
            Results = (ArrayList)Lib.getILibraryAPI().getModelBasedQueryResult(TACid);
          }
        }
        bSucceeded = true;
      } 
       catch (Exception exData)
       {
        exception = exData;
        logger.severe(CLASS_NAME, "Run()", exception.ToString());
       }
       finally
       {
         // The status is always finished, so the progress display closes even when the query
         // fails.
         oStat.finished();
         oStat = null;
       }
    }

    public ArrayList getResults()
    {
      return Results;
    }
  }
}
