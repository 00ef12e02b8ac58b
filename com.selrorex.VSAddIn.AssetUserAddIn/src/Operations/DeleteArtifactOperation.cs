/*
 * Deletes one stored artifact of an asset through the given asset source and reports progress
 * through a StatusEvent. A failure is logged and shown to the user in a message built from
 * localized strings; it is not rethrown.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.operations;
using com.selrorex.common.logging;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.@internal.automation;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
	/// <summary>
	/// Summary description for DeleteArtifactOperation.
	/// </summary>
	public class DeleteArtifactOperation
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private string m_assetId;
		private string m_artifactId;
		private string m_artifactName;
		private CommonAssetSource m_assetSource;

		private static string CLASS_NAME = "DeleteArtifactOperation";
		private static Logger logger = Logger.getLogger(CLASS_NAME);

        public DeleteArtifactOperation(CommonAssetSource assetSource, string assetId, string artifactId, string artifactName)
		{
            this.m_assetSource = assetSource;
			this.m_assetId = assetId;
			this.m_artifactId = artifactId;
			this.m_artifactName = artifactName;
		}

	    /// <summary>
	    /// The finally block finishes the status event on every path, including the early returns
	    /// from both try and catch.
	    /// </summary>
	    public void Run()
		{
			StatusEvent st = new StatusEvent();

			string artifactLabel = LibraryMessages.GetString("ARTIFACT"); ;
			try
			{
				string artifactsLabel = LibraryMessages.GetString("ARTIFACTS");
				string deleteMessage = LibraryMessages.GetString("DELETING_OBJECT");
                // The task name is the DELETING_OBJECT template formatted with the plural
                // ARTIFACTS label as its first argument.
                st.setTaskName(string.Format(deleteMessage, artifactsLabel));
				string storeMessage = LibraryMessages.GetString("STORING_OBJECT_WITH_NAME");
				string message = "Deleting artifact named " + m_artifactName + "...";
				// The cast below requires the asset source to be an LLAssetSource; any exception,
				// including a failed cast, goes to the catch block.
				st.setSubTaskName(message);
                ((LLAssetSource)this.m_assetSource).deleteStoredArtifact(m_assetId, m_artifactId);
				return;
			}
			catch (Exception e)
			{
                logger.severe(CLASS_NAME, "Run", e.ToString());
				string m = LibraryMessages.GetString("STORING_OBJECT_WITH_NAME_FAILED");
				// The failure text is the STORING_OBJECT_WITH_NAME_FAILED template formatted with
				// the singular artifact label and the artifact name.
				m = string.Format(m, artifactLabel, m_artifactName);

				// The detail text shows the exception string followed by its stack trace.
				st.showMessage("Delete Failed", m, e.ToString() + e.StackTrace);
				return;
			}
			finally
			{
				st.finished();
				st = null;
			}
		}

	}
}
