/*
 * Uploads one artifact file to the library for a given asset ID and artifact ID, and reports
 * progress through a status event. Run is the only operation. Failures are logged and shown to the
 * user rather than thrown, and no exception is kept, so a caller cannot detect failure from this
 * object.
 */
using System;
using EnvDTE;

using com.selrorex.@internal.automation;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.operations;
using com.selrorex.logidex.plugins.extensibility;

using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;

using com.selrorex.common.logging;

using auto=com.selrorex.automation;
using java.util;
using java.io;


using com.selrorex.automation.asset;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations {
	/// <summary>Contains a single method for StoreArtifactOpreration invokation.</summary>
  public class StoreArtifactOperation
  {
    private static string CLASS_NAME = "StoreArtifactOperation";
    private static Logger logger = Logger.getLogger(CLASS_NAME);

    public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

    private string m_assetId;
    private string m_artifactId;
    private string m_artifactName;
    private CommonAssetSource m_assetSource;
    /// <summary>
    /// The file content to upload, passed unchanged to storeArtifact.
    /// </summary>
    private File m_artifactFile = null;

    /// <summary>Constructor.</summary>
    public StoreArtifactOperation
      (CommonAssetSource assetSource,
      string assetId,
      string artifactId,
      string artifactName,
			File			artifactFile
      )
		{
    m_assetSource = assetSource;
			m_assetId = assetId;
      m_artifactId = artifactId;
      m_artifactName = artifactName;
			m_artifactFile = artifactFile;
		}

    /// <summary>Runs the invokation.</summary>
    public void Run()
    {
      // The finally block finishes the status event on success and failure alike.
      StatusEvent oStat = new StatusEvent();
      // Declared outside the try so that the failure message can also name the object type.
      String strObjectName = LibraryMessages.GetString("ARTIFACT");
      try
      {

        String strArtifacts = LibraryMessages.GetString("ARTIFACTS");
        String strTaskName = LibraryMessages.GetString("STORING_OBJECT");
        oStat.setTaskName(String.Format(strTaskName, strArtifacts));

        String strSubTaskName = LibraryMessages.GetString("STORING_OBJECT_WITH_NAME");
        String strNewSubTask = String.Format(strSubTaskName, strObjectName, m_artifactName);
        // After the sub-task is shown, the source is cast to LLAssetSource for the upload; a
        // source of another type throws InvalidCastException, which is reported like any upload
        // failure.
        oStat.setSubTaskName(strNewSubTask);
        ((LLAssetSource)m_assetSource).storeArtifact(m_assetId, m_artifactId, m_artifactFile);

      }
      catch (Exception e)
      {
        logger.severe(CLASS_NAME, "Run", e.ToString());

        String sMsg = LibraryMessages.GetString("STORING_OBJECT_WITH_NAME_FAILED");
        sMsg = String.Format(sMsg, strObjectName, m_artifactName);

        // The message includes the exception text and stack trace, and the exception is not
        // rethrown.
        oStat.showMessage("Save Failed", sMsg, e.ToString() + e.StackTrace);
      }
      finally
      {
        oStat.finished();
        oStat = null;
      }
    }

  }
}
