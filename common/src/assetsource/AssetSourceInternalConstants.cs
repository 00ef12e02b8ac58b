using System;

namespace com.selrorex.assetsource
{
	/// <summary>The AssetSourceInternalConstants class contains internal constants.</summary>
	public class AssetSourceInternalConstants
	{
		
		public static System.String COPYRIGHT = "Copyright (c) 2003 Northwind Software, Inc. All Rights Reserved.";
		
		/// <summary>The Asset Repository Table name</summary>
		public static System.String ASSETREPOSITORY_ASSET_TABLE = "LLASSET";
		
		/// <summary>The AssetId column in the Asset Repository Table</summary>
		public static System.String ASSETREPOSITORY_ASSET_ASSETID_COL = "ASSETID";
		
		/// <summary>The AssetSourceId column in the Asset Repository Table</summary>
		public static System.String ASSETREPOSITORY_ASSET_ASSETSOURCEID_COL = "ASSETSOURCEID";
		
		/// <summary>The AssetName column in the Asset Repository Table</summary>
		public static System.String ASSETREPOSITORY_ASSET_ASSETNAME_COL = "ASSETNAME";
		
		/// <summary>The AssetVersion column in the Asset Repository Table</summary>
		public static System.String ASSETREPOSITORY_ASSET_ASSETVERSION_COL = "ASSETVERSION";
		
		/// <summary>The AssetDescription column in the Asset Repository Table</summary>
		public static System.String ASSETREPOSITORY_ASSET_ASSETDESCRIPTION_COL = "ASSETDESCRIPTION";
		
		/// <summary>The AssetState column in the Asset Repository Table</summary>
		public static System.String ASSETREPOSITORY_ASSET_STATE_COL = "STATE";
		
		/// <summary>The UserId column in the Asset Repository Table</summary>
		public static System.String ASSETREPOSITORY_ASSET_USERID_COL = "UserId";
		
		/// <summary>The AssetType column in the Asset Repository Table</summary>
		public static System.String ASSETREPOSITORY_ASSET_TYPE_COL = "TYPE";
		
		/// <summary>The Complete column in the Asset Repository Table</summary>
		public static System.String ASSETREPOSITORY_ASSET_COMPLETE_COL = "COMPLETE";
		
		/// <summary>The CompletingUser column in the Asset Repository Table</summary>
		public static System.String ASSETREPOSITORY_ASSET_COMPLETINGUSER_COL = "COMPLETED_BY";
		
		/// <summary>The Created column in the Asset Repository Table</summary>
		public static System.String ASSETREPOSITORY_ASSET_CREATED_COL = "CREATED";
		
		/// <summary>The LastMod column in the AssetRepository Table</summary>
		public static System.String ASSETREPOSITORY_ASSET_LASTMOD_COL = "LASTMOD";
		
		/// <summary>The Originating AssetSourceId column in the Asset Repository Table</summary>
		public static System.String ASSETREPOSITORY_ASSET_ORIGINATINGASSETSOURCEID_COL = "ORIGASSETSOURCEID";
		
		/// <summary>The Originating AssetSourceName column in the Asset Repository Table</summary>
		public static System.String ASSETREPOSITORY_ASSET_ORIGINATINGASSETSOURCENAME_COL = "ORIGASSETSOURCENAME";
		
		/// <summary>The Asset Data Table name</summary>
		public static System.String ASSETREPOSITORY_ASSETDATA_TABLE = "LLASSETDATA";
		
		/// <summary>The AssetId column in the Asset Data Table</summary>
		public static System.String ASSETREPOSITORY_ASSETDATA_ASSETID_COL = "ASSETID";
		
		/// <summary>The AssetSourceId column in the Asset Data Table</summary>
		public static System.String ASSETREPOSITORY_ASSETDATA_ASSETSOURCEID_COL = "ASSETSOURCEID";
		
		/// <summary>The AssetData column in the Asset Data Table</summary>
		public static System.String ASSETREPOSITORY_ASSETDATA_ASSETDATA_COL = "ASSETDATA";
		
		/// <summary>The Classifier Table name</summary>
		public static System.String ASSETREPOSITORY_CLASSIFIER_TABLE = "LLCLASSIFIER";
		
		/// <summary>The AssetId column in the Classifier Table</summary>
		public static System.String ASSETREPOSITORY_CLASSIFIER_ASSETID_COL = "ASSETID";
		
		/// <summary>The AssetSourceId column in the Classifier Table</summary>
		public static System.String ASSETREPOSITORY_CLASSIFIER_ASSETSOURCEID_COL = "ASSETSOURCEID";
		
		/// <summary>The Created column in the Classifier Table</summary>
		public static System.String ASSETREPOSITORY_CLASSIFIER_CREATED_COL = "CREATED";
		
		/// <summary>The Name column in the Classifier Table</summary>
		public static System.String ASSETREPOSITORY_CLASSIFIER_NAME_COL = "NAME";
		
		/// <summary>The StringValue column in the Classifier Table</summary>
		public static System.String ASSETREPOSITORY_CLASSIFIER_STRING_VALUE_COL = "STRING_VALUE";
		
		/// <summary>The NumericValue column in the Classifier Table</summary>
		public static System.String ASSETREPOSITORY_CLASSIFIER_NUMERIC_VALUE_COL = "NUMERIC_VALUE";
		
		/// <summary>The BooleanValue column in the Classifier Table</summary>
		public static System.String ASSETREPOSITORY_CLASSIFIER_BOOLEAN_VALUE_COL = "BOOLEAN_VALUE";
		
		/// <summary>The DateValue column in the Classifier Table</summary>
		public static System.String ASSETREPOSITORY_CLASSIFIER_DATE_VALUE_COL = "DATE_VALUE";
		
		/// <summary>The Change Table name</summary>
		public static System.String ASSETREPOSITORY_CHANGE_TABLE = "LLASSETCHANGE";
		
		/// <summary>The AssetId column in the Change Table</summary>
		public static System.String ASSETREPOSITORY_CHANGE_ASSETID_COL = "ASSETID";
		
		/// <summary>The AssetSourceId column in the Change Table</summary>
		public static System.String ASSETREPOSITORY_CHANGE_ASSETSOURCEID_COL = "ASSETSOURCEID";
		
		/// <summary>The UserId column in the Change Table</summary>
		public static System.String ASSETREPOSITORY_CHANGE_USERID_COL = "USERID";
		
		/// <summary>The ChangeType column in the Change Table</summary>
		public static System.String ASSETREPOSITORY_CHANGE_TYPE_COL = "TYPE";
		
		/// <summary>The Created column in the Change Table</summary>
		public static System.String ASSETREPOSITORY_CHANGE_CREATED_COL = "CREATED";
		
		/// <summary>The Note column in the Change Table</summary>
		public static System.String ASSETREPOSITORY_CHANGE_NOTE_COL = "NOTE";
		
		/// <summary>The Delta column in the Change Table</summary>
		public static System.String ASSETREPOSITORY_CHANGE_DELTA_COL = "DELTA";
		
		/// <summary>The AssetSource Table name</summary>
		public static System.String ASSETSOURCEREPOSITORY_ASSETSOURCE_TABLE = "LLASSETSOURCE";
		
		/// <summary>The AssetSourceId column in the AssetSource Table</summary>
		public static System.String ASSETSOURCEREPOSITORY_ASSETSOURCE_ID_COL = "ASSETSOURCEID";
		
		/// <summary>The AssetSourceName column in the AssetSource Table</summary>
		public static System.String ASSETSOURCEREPOSITORY_ASSETSOURCE_NAME_COL = "ASSETSOURCENAME";
		
		/// <summary>The AssetSourceLibraryId column in the AssetSource Table</summary>
		public static System.String ASSETSOURCEREPOSITORY_ASSETSOURCE_LIBRARYID_COL = "LIBRARYID";
		
		/// <summary>The AssetSourceDescription column in the AssetSource Table</summary>
		public static System.String ASSETSOURCEREPOSITORY_ASSETSOURCE_DESCRIPTION_COL = "DESCRIPTION";
		
		/// <summary>The AssetSourceCreated column in the AssetSource Table</summary>
		public static System.String ASSETSOURCEREPOSITORY_ASSETSOURCE_CREATED_COL = "CREATED";
		
		/// <summary>The AssetSourceLastMod column in the AssetSource Table</summary>
		public static System.String ASSETSOURCEREPOSITORY_ASSETSOURCE_LASTMOD_COL = "LASTMOD";
		
		/// <summary>The AssetSourceData Table name</summary>
		public static System.String ASSETSOURCEREPOSITORY_ASSETSOURCEDATA_TABLE = "LLASSETSOURCEDATA";
		
		/// <summary>The ID column of the AssetSourceData Table</summary>
		public static System.String ASSETSOURCEREPOSITORY_ASSETSOURCEDATA_ID_COL = "ID";
		
		/// <summary>The AssetSourceData column of the AssetSourceData Table</summary>
		public static System.String ASSETSOURCEREPOSITORY_ASSETSOURCEDATA_DATA_COL = "ASSETSOURCEDATA";
		
		/// <summary>The AssetSourceTicker Table name</summary>
		public static System.String ASSETSOURCETICKER_TABLE = "LLASSETSOURCETICKER";
		
		/// <summary>The AssetSourceId column in the AssetSourceTicker Table</summary>
		public static System.String ASSETSOURCETICKER_ASSETSOURCEID_COL = "ASSETSOURCEID";
		
		/// <summary>The Interval column in the AssetSourceTicker Table</summary>
		public static System.String ASSETSOURCETICKER_INTERVAL_COL = "INTERV";
		
		/// <summary>The Ticking column in the AssetSourceTicker Table</summary>
		public static System.String ASSETSOURCETICKER_TICKING_COL = "TICKING";
		
		/// <summary>The Created column in the AssetSourceTicker Table</summary>
		public static System.String ASSETSOURCETICKER_CREATED_COL = "CREATED";
		
		/// <summary>The LastMod column in the AssetSourceTicker Table</summary>
		public static System.String ASSETSOURCETICKER_LASTMOD_COL = "LASTMOD";
		
		/// <summary>The AssetTypeDefinition Table name</summary>
		public static System.String ASSETTYPEDEFINITIONREPOSITORY_ASSETTYPEDEFINITION_TABLE = "LLASSETTYPEDEFINITION";
		
		/// <summary>The Name column in the AssetSchema Table</summary>
		public static System.String ASSETTYPEDEFINITIONREPOSITORY_ASSETTYPEDEFINITION_NAME_COL = "NAME";
		
		/// <summary>The LibraryId column in the AssetSchema Table</summary>
		public static System.String ASSETTYPEDEFINITIONREPOSITORY_ASSETTYPEDEFINITION_LIBRARYID_COL = "LIBRARYID";
		
		/// <summary>The DefaultConstraintGroup column in the AssetSchema Table</summary>
		public static System.String ASSETTYPEDEFINITIONREPOSITORY_ASSETTYPEDEFINITION_DEFAULTCONSTRAINTTEMPLATE_COL = "DEFAULTCONSTRAINTTEMPLATE";
		
		/// <summary>The ConstraintGroups column in the AssetSchema Table</summary>
		public static System.String ASSETTYPEDEFINITIONREPOSITORY_ASSETTYPEDEFINITION_CONSTRAINTTEMPLATES_COL = "CONSTRAINTTEMPLATES";
		
		/// <summary>The Description column in the AssetSchema Table</summary>
		public static System.String ASSETTYPEDEFINITIONREPOSITORY_ASSETTYPEDEFINITION_DESCRIPTION_COL = "DESCRIPTION";
		
		/// <summary>The Created column in the AssetSchema Table</summary>
		public static System.String ASSETTYPEDEFINITIONREPOSITORY_ASSETTYPEDEFINITION_CREATED_COL = "CREATED";
		
		/// <summary>The LastMod column in the AssetSchema Table</summary>
		public static System.String ASSETTYPEDEFINITIONREPOSITORY_ASSETTYPEDEFINITION_LASTMOD_COL = "LASTMOD";
		
		/// <summary>The AssetStereotype Table name</summary>
		public static System.String ASSETSTEREOTYPEREPOSITORY_ASSETSTEREOTYPE_TABLE = "LLASSETSTEREOTYPE";
		
		/// <summary>The Name column in the AssetStereotype Table</summary>
		public static System.String ASSETSTEREOTYPEREPOSITORY_ASSETSTEREOTYPE_NAME_COL = "NAME";
		
		/// <summary>The LibraryId column in the AssetStereotype Table</summary>
		public static System.String ASSETSTEREOTYPEREPOSITORY_ASSETSTEREOTYPE_LIBRARYID_COL = "LIBRARYID";
		
		/// <summary>The ISAConstraints column in the AssetStereotype Table</summary>
		public static System.String ASSETSTEREOTYPEREPOSITORY_ASSETSTEREOTYPE_CLASSIFICATIONCRITERIA_COL = "CLASSIFICATIONCRITERIA";
		
		/// <summary>The Description column in the AssetStereotype Table</summary>
		public static System.String ASSETSTEREOTYPEREPOSITORY_ASSETSTEREOTYPE_DESCRIPTION_COL = "DESCRIPTION";
		
		/// <summary>The Created column in the AssetStereotype Table</summary>
		public static System.String ASSETSTEREOTYPEREPOSITORY_ASSETSTEREOTYPE_CREATED_COL = "CREATED";
		
		/// <summary>The LastMod column in the AssetStereotype Table</summary>
		public static System.String ASSETSTEREOTYPEREPOSITORY_ASSETSTEREOTYPE_LASTMOD_COL = "LASTMOD";
		
		/// <summary>The AssetSourceNotification Table name</summary>
		public static System.String ASSETSOURCENOTIFICATION_ASSETSOURCENOTIFICATION_TABLE = "LLASSETSOURCENOTIFY";
		
		/// <summary>The ID column in the Asset Source Notification Table</summary>
		public static System.String ASSETSOURCENOTIFICATION_ASSETSOURCENOTIFICATION_ID_COL = "ID";
		
		/// <summary>The AssetSourceId column in the AssetSource Notification Table</summary>
		public static System.String ASSETSOURCENOTIFICATION_ASSETSOURCENOTIFICATION_ASSETSOURCEID_COL = "ASSETSOURCEID";
		
		/// <summary>The Object column in the Asset Source Notification Table</summary>
		public static System.String ASSETSOURCENOTIFICATION_ASSETSOURCENOTIFICATION_OBJECT_COL = "NOTE";
		
		/// <summary>The Created column in the Asset Source Notification Table</summary>
		public static System.String ASSETSOURCENOTIFICATION_ASSETSOURCENOTIFICATION_CREATED_COL = "CREATED";
		
		/// <summary>The LastMod column in the Asset Source Notification Table</summary>
		public static System.String ASSETSOURCENOTIFICATION_ASSETSOURCENOTIFICATION_LASTMOD_COL = "LASTMOD";
		
		/// <summary>The SEQUENCE for the Primary Key of the Asset Source Notification Table</summary>
		public static System.String ASSETSOURCENOTIFICATION_ASSETSOURCENOTIFICATION_ASSETSOURCEID_SEQUENCE = "ASSETSOURCENOTIFICATION";
		
		/// <summary>The ArtifactInfo Table name</summary>
		public static System.String ARTIFACTREPOSITORY_ARTINFO_TABLE = "LLASSETARTIFACTINFO";
		
		/// <summary>The AssetSourceId column in the ArtifactInfo Table</summary>
		public static System.String ARTIFACTREPOSITORY_ARTINFO_ASSETSOURCEID_COL = "ASSETSOURCEID";
		
		/// <summary>The AssetId column in the ArtifactInfo Table</summary>
		public static System.String ARTIFACTREPOSITORY_ARTINFO_ASSETID_COL = "ASSETID";
		
		/// <summary>The ArtifactId column in the ArtifactInfo Table</summary>
		public static System.String ARTIFACTREPOSITORY_ARTINFO_ARTIFACTID_COL = "ARTIFACTID";
		
		/// <summary>The FileName column in the ArtifactInfo Table</summary>
		public static System.String ARTIFACTREPOSITORY_ARTINFO_FILENAME_COL = "FILENAME";
		
		/// <summary>The MimeType column in the ArtifactInfo Table</summary>
		public static System.String ARTIFACTREPOSITORY_ARTINFO_MIMETYPE_COL = "MIMETYPE";
		
		/// <summary>The Created column in the ArtifactInfo Table</summary>
		public static System.String ARTIFACTREPOSITORY_ARTINFO_CREATED_COL = "CREATED";
		
		/// <summary>The LastMod column in the ArtifactInfo Table</summary>
		public static System.String ARTIFACTREPOSITORY_ARTINFO_LASTMOD_COL = "LASTMOD";
		
		/// <summary>The SEQUENCE for the Primary Key of the ArtifactInfo Table</summary>
		public static System.String ARTIFACTREPOSITORY_ARTINFO_LASTMOD_SEQUENCE = "ARTIFACT";
		
		/// <summary>The ArtifactData Table name</summary>
		public static System.String ARTIFACTREPOSITORY_ARTDATA_TABLE = "LLASSETARTIFACTDATA";
		
		/// <summary>The AssetSourceId column in the ArtifactData Table</summary>
		public static System.String ARTIFACTREPOSITORY_ARTDATA_ASSETSOURCEID_COL = "ASSETSOURCEID";
		
		/// <summary>The AssetId column in the ArtifactData Table</summary>
		public static System.String ARTIFACTREPOSITORY_ARTDATA_ASSETID_COL = "ASSETID";
		
		/// <summary>The ArtifactId column in the ArtifactData Table</summary>
		public static System.String ARTIFACTREPOSITORY_ARTDATA_ARTIFACTID_COL = "ARTIFACTID";
		
		/// <summary>The Data column in the ArtifactData Table</summary>
		public static System.String ARTIFACTREPOSITORY_ARTDATA_DATA_COL = "ARTIFACT";
		
		/// <summary>The Created column in the ArtifactData Table</summary>
		public static System.String ARTIFACTREPOSITORY_ARTDATA_CREATED_COL = "CREATED";
		
		/// <summary>The LastMod column in the ArtifactData Table</summary>
		public static System.String ARTIFACTREPOSITORY_ARTDATA_LASTMOD_COL = "LASTMOD";
		
		/// <summary>The SEQUENCE for the Primary Key of the ArtifactData Table</summary>
		public static System.String ARTIFACTREPOSITORY_ARTDATA_SEQUENCE = "ARTIFACT";
		
		/// <summary>The name of the Asset Change View</summary>
		public static System.String RPT_ASSET_CHANGE_VIEW = "LAST_100_CHANGES";
		
		/// <summary>The name of the Asset Source View</summary>
		public static System.String RPT_ASSET_SOURCE_VIEW = "ASSET_SOURCES";
		
		/// <summary>The name of the Asset View</summary>
		public static System.String RPT_ASSETSOURCE_ASSET_VIEW = "ASSETS";
		
		/// <summary>The name of the Artifact Information View</summary>
		public static System.String RPT_ARTIFACT_INFORMATION_VIEW = "ARTIFACT_INFORMATION";
		
		/// <summary>The name of the Constraint Template View</summary>
		public static System.String RPT_CONSTRAINT_TEMPLATE_VIEW = "CONSTRAINT_TEMPLATES";
		
		/// <summary>The name of the Asset Definition Template View</summary>
		public static System.String RPT_ASSET_DEFINITION_TEMPLATE_VIEW = "ASSET_DEFINITION_TEMPLATES";
		
		/// <summary>The Definition Template Table name</summary>
		public static System.String ASSETSCHEMAMANAGER_DEFINITIONTEMPLATE_TABLE = "LLDEFINITIONTEMPLATE";
		
		/// <summary>The SchemaTemplate column in the Definition Template Table</summary>
		public static System.String ASSETSCHEMAMANAGER_DEFINITIONTEMPLATE_TEMPLATE_COL = "TEMPLATE";
		
		/// <summary>The LibraryId column in the DefinitionTemplate Table</summary>
		public static System.String ASSETSCHEMAMANAGER_DEFINITIONTEMPLATE_LIBRARYID_COL = "LIBRARYID";
		
		/// <summary>The Created column in the Definition Template Table</summary>
		public static System.String ASSETSCHEMAMANAGER_DEFINITIONTEMPLATE_CREATED_COL = "CREATED";
		
		/// <summary>The LastMod column in the Definition Template Table</summary>
		public static System.String ASSETSCHEMAMANAGER_DEFINITIONTEMPLATE_LASTMOD_COL = "LASTMOD";
		
		/// <summary>The ConstraintTemplate Table name</summary>
		public static System.String ASSETSCHEMAMANAGER_CONSTRAINTTEMPLATE_TABLE = "LLCONSTRAINTTEMPLATE";
		
		/// <summary>The SchemaTemplate column in the ConstraintTemplate Table</summary>
		public static System.String ASSETSCHEMAMANAGER_CONSTRAINTTEMPLATE_TEMPLATE_COL = "TEMPLATE";
		
		/// <summary>The LibraryId column in the ConstraintTemplate Table</summary>
		public static System.String ASSETSCHEMAMANAGER_CONSTRAINTTEMPLATE_LIBRARYID_COL = "LIBRARYID";
		
		/// <summary>The Name column in the Constraint Template Table</summary>
		public static System.String ASSETSCHEMAMANAGER_CONSTRAINTTEMPLATE_NAME_COL = "NAME";
		
		/// <summary>The Created column in the Constraint Template Table</summary>
		public static System.String ASSETSCHEMAMANAGER_CONSTRAINTTEMPLATE_CREATED_COL = "CREATED";
		
		/// <summary>The LastMod column in the Constraint Template Table</summary>
		public static System.String ASSETSCHEMAMANAGER_CONSTRAINTTEMPLATE_LASTMOD_COL = "LASTMOD";
		
		/// <summary>The JNDI name for the EJB used to access the Asset Repository</summary>
		public static System.String ASSETREPOSITORY_JNDI_NAME = "com.selrorex.assetsource.assetrepository.AssetRepository";
		
		/// <summary>The JNDI name for the EJB used to access the Asset Manager</summary>
		public static System.String ASSETSCHEMAMANAGER_JNDI_NAME = "com.selrorex.assetsource.assetschemamanager.AssetSchemaManager";
		
		/// <summary>The JNDI name for the EJB used to access the AssetSourceClientAPI</summary>
		public static System.String ASSETSOURCECLIENTAPI_JNDI_NAME = "com.selrorex.assetsource.assetsourceclientapi.AssetSourceClientAPI";
		
		/// <summary>The JNDI name for the EJB used to perform AssetSource Notification</summary>
		public static System.String ASSETSOURCENOTIFICATION_JNDI_NAME = "com.selrorex.assetsource.assetsourcenotification.AssetSourceNotification";
		
		/// <summary>The JNDI name for the EJB used to access the AssetSource Repository</summary>
		public static System.String ASSETSOURCEREPOSITORY_JNDI_NAME = "com.selrorex.assetsource.assetsourcerepository.AssetSourceRepository";
		
		/// <summary>The JNDI name for the EJB used to access the AssetStereotype Repository</summary>
		public static System.String ASSETSTEREOTYPEREPOSITORY_JNDI_NAME = "com.selrorex.assetsource.assetstereotyperepository.AssetStereotypeRepository";
		
		/// <summary>The JNDI name for the EJB used to access the AssetTypeDefinition Repository</summary>
		public static System.String ASSETTYPEDEFINITIONREPOSITORY_JNDI_NAME = "com.selrorex.assetsource.assettypedefinitionrepository.AssetTypeDefinitionRepository";
		
		/// <summary>The JNDI name for the EJB used to access the ArtifactInfoRepository</summary>
		public static System.String ARTIFACTREPOSITORY_JNDI_NAME = "com.selrorex.assetsource.artifactrepository.ArtifactRepository";
		
		/// <summary>The JNDI name for the EJB used to access the AssetSourceTransactions</summary>
		public static System.String ASSETSOURCETRANSACTIONS_JNDI_NAME = "com.selrorex.assetsource.assetsourcetransactions.AssetSourceTransactions";
		
		/// <summary>The name of the Classifier Rules Directory in the Resources Tree</summary>
		public static System.String SCHEMA_RESOURCES_DIR = "SchemaTemplates";
		
		/// <summary>
		/// No initializer here, so this is null unless assigned elsewhere.
		/// </summary>
		public static System.String TEMPLATE_RESOURCES_DIR;
		
		/// <summary>The name of the Default Asset Schema file</summary>
		public static System.String ASSET_SCHEMA_FILE_NAME = "default.jar";
		
		/// <summary>The name of the Default Asset Definition file</summary>
		public static System.String ASSET_DEFINITION_FILE_NAME = "base.jar";
		
		/// <summary>The LLAPI.INFO.URL property key</summary>
		public static System.String URL_PROPERTY = "LLAPI.INFO.URL";
		
		/// <summary>The Key used to lookup the URL of the endpoint of the LDAP module</summary>
		public static System.String AUTHENTICATOR = "LLAPI.Authenticator";
		
		/// <summary>The Key used to look up the URL component of the AssetSource Client URL</summary>
		public static System.String ASSETSOURCECLIENTAPI_ENDPOINT = "LLAPI.INFO.ASSETSOURCECLIENTAPI.ENDPOINT";
		
		/// <summary>The Key used to look up the URL component of the Library URL</summary>
		public static System.String LIBRARYAPI_ENDPOINT = "LLAPI.INFO.LIBRARYAPI.ENDPOINT";
		
		/// <summary>The Key used to look up the URL component of the Asset Manager URL</summary>
		public static System.String ASSETSCHEMAMANAGER_ENDPOINT = "LLAPI.INFO.ASSETMANAGER.ENDPOINT";
		
		/// <summary>The Key used to look up the URL component of the AssetSchema Repository URL</summary>
		public static System.String ASSETTYPEDEFINITIONREPOSITORY_ENDPOINT = "LLAPI.INFO.ASSETTYPEDEFINITIONREPOSITORY.ENDPOINT";
		
		/// <summary>The Key used to look up the URL component of the AssetStereotype Repository URL</summary>
		public static System.String ASSETSTEREOTYPEREPOSITORY_ENDPOINT = "LLAPI.INFO.ASSETSTEREOTYPEREPOSITORY.ENDPOINT";
		
		/// <summary>The Key used to look up the URL component of the AssetSource Listener URL</summary>
		public static System.String ASSETSOURCELISTENER_ENDPOINT = "LLAPI.INFO.ASSETSOURCELISTENER.ENDPOINT";
		
		/// <summary>The Key used to look up the URL component of the ServerInfo URL</summary>
		public static System.String SERVERINFO_ENDPOINT = "LLAPI.INFO.SERVERINFO.ENDPOINT";
		
		/// <summary>Standard constructor for class AssetSourceInternalConstants.</summary>
		public AssetSourceInternalConstants()
		{
			// All members are static; an instance carries no state.
			;
		}
	}
}
