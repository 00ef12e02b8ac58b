/*
 * Named string values and message texts for wizards, grouped by name prefix. Unlike the const
 * fields elsewhere in this namespace, these are static fields that are not readonly, so any code
 * can reassign them at runtime. Readers see whatever value a field holds at the time they read it.
 */
using System;

namespace com.selrorex.VSAddIn.ExtensibilitySupport
{
	public class WizardConsts
	{
		public const string COPYRIGHT="Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private WizardConsts()
		{
		}

		public static String DTE = "_DTE";
		public static String DW_SELECTED_ARTIFACT_CATEGORY = "DWSelectedArtifactCategory";
		public static String DW_DOWNLOAD_REFERENCE = "DWDownloadArtifactReference";
		public static String DW_DOWNLOAD_SCC_HANDLER = "DWDownloadArtifactSCCHandler" ;
		public static String DW_DOWNLOAD_ARTIFACT_TEMP_FILENAME = "DWDownloadArtifactTempFileName" ;
		public static String DW_DOWNLOAD_ARTIFACT_TEMP_FOLDERNAME = "DWDownloadArtifactTempFolderName";
		public static String DW_ASSET_NAME = "DWassetName";

		public static String QW_QUERY_TYPE ="QueryType";
		public static String QW_QUERY_OBJECT = "QueryObject";

		public static String CW_SUBMISSION_DIALOG_NEEDED = "CWSubmissionDialogNeeded";
		public static String CW_CREATED_ASSET = "CWFreshCreatedAsset";
		public static String CW_CREATED_OVERVIEW = "CWCreatedOverview";
		public static String CW_CREATED_CAPTURE_ARTIFACT = "CWCreatedCaptureArtifact";
		public static String CW_RECAP_EXISTING_ASSET= "CWRecapExistingAsset";
		public static String CW_CURRENT_CONTRIBUTORS = "CurrentContributors";

		public static String CW_CONSTS_OUTPUT_FILE = "physical-implementation" ;
		public static String CW_CONSTS_PROJECT_SOURCES = "net-project" ;
		public static String CW_CONSTS_SOLUTION_SOURCES = "net-solution";
		public static String CW_CONSTS_RESOURCE ="resource";

		/// <summary>
		/// These values contain spaces, so they only match when written exactly, spaces included.
		/// </summary>
		public static String AAW_METADATA = "Asset Metadata";
		public static String AAW_EXTENSIBLE_ARTIFACT = "Extensible Artifact";
		public static String AAW_SELECTED_CANDIDATE = "Selected Candidate";
		public static String AAW_ARTIFACT_TO_REPLACE = "Artifact to replace";
		public static String AAW_DROPPED_OBJECT ="Dropped Object";


		//string formats
		public static String ARTIFACT_MISSING_WARNING =
			"The selected template does not support capture of the {0} artifacts.  Please choose another template or attach your desired artifacts through the Asset Editor.  The Asset Editor can be launched at the completion of this wizard";
		/// <summary>
		/// Plain text with no placeholder, unlike ARTIFACT_MISSING_WARNING above and
		/// ARTIFACT_SAVE_MESSAGE below.
		/// </summary>
		public static  String OUTPUT_FILE_MISSING =
			"Output file is missing, possibly the Project is not compiled. Please compile the project and rerun wizard or attach your desired artifacts through the Asset Editor.  The Asset Editor can be launched at the completion of this wizard";
		/// <summary>
		/// String.Format fills {0}. For example, String.Format(ARTIFACT_SAVE_MESSAGE, "Source")
		/// gives "Following artifact will be saved as Source:".
		/// </summary>
		public static  String ARTIFACT_SAVE_MESSAGE = "Following artifact will be saved as {0}:";
	
		/// <summary>
		/// Also fixed text with no placeholder, so it needs no formatting.
		/// </summary>
		public static  String ARTIFACT_EXCEPTION_MESSAGE = "Exception occured while capturing this artifact. You can attach your desired artifacts through the Asset Editor.  The Asset Editor can be launched at the completion of this wizard";

	}
}
