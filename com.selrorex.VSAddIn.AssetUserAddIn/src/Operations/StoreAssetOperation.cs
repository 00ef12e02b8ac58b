/*
 * Saves a captured asset to the library and, when the action asks for it, submits the asset for
 * publishing. Run first uploads the overview file, if the asset has an overview artifact and a
 * file for it. It then saves the metadata and, on the publish path, validates and submits the
 * asset with the submission note. Progress and errors go through a status event. An exception is
 * caught, shown, marks the status as cancelled and is recorded for GetException.
 */
using System;
using System.IO;
using Microsoft.Win32;

using System.Windows.Forms;
using com.selrorex.logidex.plugins.core.operations;
using com.selrorex.logidex.plugins.core;
using com.selrorex.tools.utilities;
using auto = com.selrorex.automation;
using com.selrorex.automation.asset;
using com.selrorex.@internal.automation;

using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;

using com.selrorex.common.logging;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
	/// <summary>Contains a single method invokation to store assets and publish it in Library.</summary>
  public class StoreAssetOperation
  {
    private static string CLASS_NAME = "StoreAssetOperation";
    private static Logger logger = Logger.getLogger(CLASS_NAME);
    public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

    /// <summary>
    /// Action values for the constructor; Run chooses the publish path by testing bit value 2 of
    /// the action.
    /// </summary>
    public static int SAVE_ACTION = 0;
    public static int PUBLISH_ACTION = 1;

    private CapturedAsset m_capturedAsset = null;
    /// <summary>
    /// Run tests this value with a bitwise AND against 2; for example, 0 takes the save-only path.
    /// </summary>
    private int m_action;
    private string m_submissionNote;
    private ILibraryDispatcher m_library;

    /// <summary>Constructor</summary>
    public StoreAssetOperation
      (CapturedAsset capturedAsset,
      int action,
      String submissionNote,
      ILibraryDispatcher library)
    {
      m_capturedAsset = capturedAsset;
      m_action = action;
      m_submissionNote = submissionNote;
      m_library = library;
    }

    /// <summary>Runs the method to perform the operation.</summary>
    public void Run()
		{

      String strObjectName = LibraryMessages.GetString("ASSET");
      String strTaskName = LibraryMessages.GetString("STORING_OBJECT");
      String strNewTask = String.Format(strTaskName, strObjectName);

      StatusEvent oStat = new StatusEvent();
      oStat.setTaskName(strNewTask);
      String strNewSubTask = "";
      try
      {
        // The overview upload happens only when the overview artifact exists and the
        // PROP_OVERVIEW_FILE property is set; otherwise the step is skipped without any message.
        auto.asset.Artifact overviewArtifact = ((auto.asset.Asset)m_capturedAsset).getArtifact(auto.asset.Artifact.OVERVIEW_ID);
        if (overviewArtifact != null)
        {
          Object overviewObj = null;
          overviewObj = m_capturedAsset.getProperty(CapturedAsset.PROP_OVERVIEW_FILE);
          if (overviewObj != null)
          {

            java.io.File overviewFile = (java.io.File)overviewObj;

            // A fresh version string is set on the overview artifact before its file is stored.
            String sCurVer = MiscUtilities.createArtifactVersionString();
            
            String strSubTaskName = LibraryMessages.GetString("STORING_OBJECT");
            String strRes = LibraryMessages.GetString("OVERVIEW");
            strNewSubTask = String.Format(strSubTaskName, strRes);
            oStat.setSubTaskName(strNewSubTask);
            overviewArtifact.setVersion(sCurVer);
            ((LLAssetSource)m_library.getAssetSource()).storeArtifact(((auto.asset.Asset)m_capturedAsset).getId(), auto.asset.Artifact.OVERVIEW_ID, overviewFile);
            // Progress 25 marks the overview upload; later steps move it to 50 or 90.
            oStat.setProgress(25);
          }
        }

        // On the publish path, the metadata is saved before validation and submission, which
        // receive only the asset ID.
        if ((m_action & 2) != 0)
        {
          String strSubTaskName = LibraryMessages.GetString("STORING_OBJECT");
          strNewSubTask = String.Format(strSubTaskName, "Metadata");
          oStat.setSubTaskName(strNewSubTask);
          m_capturedAsset.save(true);
          oStat.setProgress(50);
          // validateForPublish runs before submitForPublish; if it throws, submission is skipped
          // and the catch reports the failure.
          oStat.setSubTaskName("Submitting for publish ...");
          ((LLAssetSource)m_library.getAssetSource()).validateForPublish(((auto.asset.Asset)m_capturedAsset).getId(), (java.io.File)null);
          ((LLAssetSource)m_library.getAssetSource()).submitForPublish(((auto.asset.Asset)m_capturedAsset).getId(), (java.io.File)null, m_submissionNote);
        }
        else
        {
          String strSubTaskName = LibraryMessages.GetString("STORING_OBJECT");
          strNewSubTask = String.Format(strSubTaskName, "Metadata");
          oStat.setSubTaskName(strNewSubTask);
          // The save-only path ends at 90, and finished() in the finally block closes the status.
          m_capturedAsset.save(true);
          oStat.setProgress(90);
        }
      }
      catch (Exception e)
      {
        logger.severe(CLASS_NAME, "Run", e.ToString());
        
        String strErrMessage = LibraryMessages.GetString("SAVING_OBJECT_WITH_NAME_FAILED");
        // The message names the asset through its getName value.
        strErrMessage = String.Format(strErrMessage, strObjectName, ((auto.asset.Asset)m_capturedAsset).getName());

        oStat.showMessage("Save Failed", strErrMessage, e.ToString());
        
        // Marks the status as cancelled and keeps the exception, so callers can detect the failure
        // through GetException.
        oStat.setCancelExecuting();
        m_exception = e;
      }
      finally
      {
        oStat.finished();
        oStat = null;
      }

      if (logger.isLoggable(Level.FINER))
      {
        logger.exiting(CLASS_NAME, "Run");
      }
    }

    /// <summary>Auxiliary attribute for gettin an Exception, that may occur during operation</summary>
    private Exception m_exception = null;
    /// <summary>
    /// Null after a successful Run; only the catch in Run sets it.
    /// </summary>
    public Exception GetException() 
    { 
      return m_exception; 
    }
  }
}
