using System;
using System.Text;
using com.ms.vjsharp.lang;
using com.ms.vjsharp;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.util;
using java.util;
using java.io;
using com.selrorex.common;
using com.selrorex.common.fileio;
using com.selrorex.external.assetsource;
using com.selrorex.external.library;
using com.selrorex.common.metadata.asset;
using com.selrorex.authentication;
using com.selrorex.assetsource;

namespace com.selrorex.@internal.automation
{
	/// <summary>
	/// This utility automates the publishing of pre-created .drm, associated graphics, and synonyms files
	/// to a Logidex Reference Model within a Logidex system.
	/// </summary>
	public class DRMClientHelper
	{
	
		/// <summary>
		/// names and refs for all DRM artifacts
		/// </summary>
		[JavaFlags(25)]
		public static System.String DRMARTIFACTNAME_DRMDEFS = "drmdefs";
		[JavaFlags(25)]
		public static System.String DRMARTIFACTREF_DRMDEFS = "drmdefs.xml";
		[JavaFlags(25)]
		public static System.String DRMARTIFACTNAME_DRMPAGES = "pic-drmpages";
		[JavaFlags(25)]
		public static System.String DRMARTIFACTREF_DRMPAGES = "pages.zip";
		[JavaFlags(25)]
		public static System.String DRMARTIFACTNAME_SYNONYMS = "interface-synonyms";
		[JavaFlags(25)]
		public static System.String DRMARTIFACTREF_SYNONYMS = "synonyms.xml";
		[JavaFlags(25)]
		public static System.String DRMARTIFACTNAME_THUMBNAIL = "reference-model-thumbnail";
		[JavaFlags(25)]
		public static System.String DRMARTIFACTREF_THUMBNAIL = "thumbnail.png";
		[JavaFlags(25)]
		public static System.String DRM_TEMPLATE_NAME = "LogidexReferenceModel";
		/// <summary>
		/// Host URL used to authenticate and to reach the application server.
		/// </summary>
		private static System.String hostURL;
		/// <summary>
		/// the asset source client for the library in which the DRM should be published
		/// </summary>
		private static WriteableAssetSourceClient wasc;
		/// <summary>
		/// the library id, needed to get the AMT and CCT for the DRM
		/// </summary>
		private static System.String libraryId;
		/// <summary>
		/// the soap properties determine which SOAP adapters the AssetSourceClient
		/// uses to communicate with the application server
		/// </summary>
		private static Properties soapProperties;
		/// <summary>
		/// the DEFAULT_VERSION String used for creating new assets
		/// </summary>
		[JavaFlags(25)]
		public static System.String DEFAULT_VERSION = "1.0";
		/// <summary>
		/// A flag to determine whether or not to print tracing information
		/// </summary>
		private static bool trace = false;

		/// <summary> Creates a new reference model asset in Logidex</summary>
		/// <param name="libraryId">
		/// the library id which corresponds to the library where the DRM will be
		/// created
		/// </param>
		/// <param name="name">
		/// the name of the DRM
		/// </param>
		/// <param name="description">
		/// the description of the DRM
		/// </param>
		/// <param name="userAccountName">
		/// the userAccountName for the add asset operation
		/// </param>
		/// <param name="note">
		/// the note for the add asset operation
		/// </param>
		/// <returns>
		/// the asset id of the newly created DRM
		/// </returns>
		[JavaThrownExceptions("5;java/io/IOException;com/selrorex/common/metadata/MetadataSchemaConflictException;com/selrorex/common/metadata/MetadataValueNotAllowedException;com/selrorex/external/NotFoundException;com/selrorex/external/DuplicateException;")]
		public static System.String createNewDRM(System.String libraryId, System.String name, System.String description, System.String userAccountName, System.String note)
		{
			// The template must exist in the given library; every field set below is validated
			// against it.
			CompositeConstraintTemplate cct = AssetSchemaManagerClientAccess.getAssetSchemaManager(soapProperties).getCompositeConstraintTemplate(libraryId, "LogidexReferenceModel");
			AssetMetadata assetXML = AssetMetadata.createNew(cct, false);
			
			assetXML.setAssetName(name);
			assetXML.setAssetVersion("1.0");
			
			// A fresh id is generated for every new model and is prefixed with "DRM".
			System.String assetId = new IdGeneratorLocal().generateId("DRM");			
			assetXML.setAssetId(assetId);

			assetXML.setAssetDate();
			assetXML.setAssetDescription(description);
			
			assetXML.setAssetType("Logidex Reference Model");

			//add general artifacts
			assetXML.setOverview("");
			// The overview artifact is created only when the template did not already supply one.
			Artifact overviewArtifact = assetXML.getArtifact(new ArtifactID(ArtifactID.LL_OVERVIEW_ID));
			
			if (overviewArtifact == null)
			{
				overviewArtifact = assetXML.createArtifact("overview");
			}
			
			overviewArtifact.setReference("overview");

			//add all drm artifacts
			Artifact drmDefsArtifact = assetXML.getArtifact(new ArtifactID(ArtifactID.LL_DRM_DEFINITIONS_ID));
			// The definitions and pages artifacts are expected to come from the template, since
			// getArtifact is dereferenced here without a null check.
			drmDefsArtifact.setReference(DRMARTIFACTREF_DRMDEFS);

			Artifact drmPagesArtifact = assetXML.getArtifact(new ArtifactID(ArtifactID.LL_DRM_PAGES_ID));
			drmPagesArtifact.setReference(DRMARTIFACTREF_DRMPAGES);

			//now add the drm asset to the library at version 1.0
			wasc.addAsset(assetXML.getXML(), userAccountName, note, false);
			// The id set above is returned, which is the one the caller then locks and uploads to.
			return assetXML.getAssetId();
		}

		/// <summary>
		/// This method retrieves the DRM id if it exists, otherwise returns null.
		/// </summary>
		/// <param name="libraryId">library id</param>
		/// <param name="name">drm name</param>
		/// <returns>id if exists, null otherwise</returns>
		[JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		public static System.String getDRMId(System.String libraryId, System.String name)
		{
			System.String drmId = null;
			// Only assets named exactly like the model at version "1.0" are searched, which
			// matches the version used when creating it.
			Collection assets = wasc.getAssets(name, "1.0");

			if (!assets.isEmpty())
			{
				// If several assets match, the first one returned by the iterator is used.
				drmId = ((AssetIdentifier)assets.iterator().next()).getAssetId();
			}

			return drmId;
		}

		/// <summary>
		/// This method determines if the DRM name is currently being used.
		/// </summary>
		/// <param name="libraryId">library id</param>
		/// <param name="name">DRM name</param>
		/// <returns>true if unique, false otherwise</returns>
		[JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		public static bool isDRMNameUnique(System.String libraryId, System.String name)
		{
			Collection assets = wasc.getAssets(name, "1.0");
			// The model name counts as unique only when no asset with that name exists at version
			// "1.0".
			return assets.isEmpty();
		}

		/// <summary>
		/// This method uploads the given file as the drm asset's drmdefs artifact.
		/// If the artifact doesn't exist yet it is added, otherwise it is updated.
		/// </summary>
		/// <param name="libraryId">library id</param>
		/// <param name="assetId">asset id</param>
		/// <param name="filename">file containing drm defs (ex. drmdefs.xml)</param>
		/// <returns>
		/// true if drmdefs artifact didn't exist, false if the artifact did already exist
		/// </returns>
		[JavaThrownExceptions("4;com/selrorex/external/NotFoundException;com/selrorex/external/DuplicateException;java/io/IOException;java/io/FileNotFoundException;")]
		public static bool addDRMDefsArtifact(System.String libraryId, System.String assetId, System.String filename)
		{
			return addArtifact(libraryId, assetId, ArtifactID.LL_DRM_DEFINITIONS_ID, filename);
		}


		/// <summary>
		/// This method uploads the given file as the drm asset's drmpages artifact.
		/// If the artifact doesn't exist yet it is added, otherwise it is updated.
		/// </summary>
		/// <param name="libraryId">library id</param>
		/// <param name="assetId">asset id</param>
		/// <param name="filename">file containing drm pages (ex. pages.zip)</param>
		/// <returns>
		/// true if drmpages artifact didn't exist, false if the artifact did already exist
		/// </returns>
		[JavaThrownExceptions("4;com/selrorex/external/NotFoundException;com/selrorex/external/DuplicateException;java/io/IOException;java/io/FileNotFoundException;")]
		public static bool addPagesArtifact(System.String libraryId, System.String assetId, System.String filename)
		{
			return addArtifact(libraryId, assetId, ArtifactID.LL_DRM_PAGES_ID, filename);
		}

		/// <summary>
		/// This method uploads the given file as the drm asset's synonyms artifact.
		/// If the artifact doesn't exist yet it is added, otherwise it is updated.
		/// </summary>
		/// <param name="libraryId">library id</param>
		/// <param name="assetId">asset id</param>
		/// <param name="filename">file containing synonyms (ex. synonyms.xml)</param>
		/// <returns>
		/// true if synonyms artifact didn't exist, false if the artifact did already exist
		/// </returns>
		[JavaThrownExceptions("1;java/lang/Exception;")]
		public static bool addSynonymsArtifact(System.String libraryId, System.String assetId, System.String filename)
		{
			return addArtifact(libraryId, assetId, ArtifactID.LL_INTERFACE_SYNONYMS_ID, filename);
		}

		/// <summary>
		/// This method uploads the given file as the drm asset's thumbnail artifact.
		/// If the artifact doesn't exist yet it is added, otherwise it is updated.
		/// </summary>
		/// <param name="libraryId">library id</param>
		/// <param name="assetId">asset id</param>
		/// <param name="filename">file containing the thumbnail (ex. thumbnail.png)</param>
		/// <returns>
		/// true if thumbnail artifact didn't exist, false if the artifact did already exist
		/// </returns>
		[JavaThrownExceptions("1;java/lang/Exception;")]
		public static bool addThumbnailArtifact(System.String libraryId, System.String assetId, System.String filename)
		{
			return addArtifact(libraryId, assetId, ArtifactID.LL_DRM_THUMBNAIL_ID, filename);
		}

		///<summary>
		/// Adds the given artifact to an assets xml if it doesn't exist.
		///</summary>
		///<param name="assetId">asset id</param>
		///<param name="userId">user id</param>
		///<param name="artifactName">name of artifact to be added</param>
		///<param name="artifactId">id of artifact to be added</param>
		///<param name="artifactReference">reference of artifact to be added</param>
		///<exception cref="java.lang.Exception"></exception>
		[JavaThrownExceptions("1;java/lang/Exception;")]
		private static void addArtifactToAssetXML(System.String assetId, System.String userId, System.String artifactName, System.String artifactId, System.String artifactReference)
		{
			//get the unverified version of the asset
			System.String unverifiedXml = wasc.getAsset(assetId);

			//parse the returned XML;
			AssetMetadata assetXML = AssetMetadata.createExisting(new StringReader(unverifiedXml), 
				AssetSchemaManagerClientAccess.getAssetSchemaManager(soapProperties).getCompositeConstraintTemplate(libraryId, "LogidexReferenceModel"), false);

			//get list of artifacts with given name
			java.util.Vector artifacts = assetXML.getArtifactsByName(artifactName);

			//if the artifact doesn't exist, add it
			if (artifacts.isEmpty())
			{
				// The new entry gets the fixed reference name passed in. The asset is saved only
				// when something was added, so repeated calls cause no update.
				Artifact gart = assetXML.createArtifact(artifactName);
				gart.setReference(artifactReference);

				wasc.updateAsset(assetXML.getXML(), userId, "");
			}
		}

		///<summary>
		/// Adds the synonyms artifact to an assets xml if it doesn't exist.
		///</summary>
		///<param name="assetId">asset id</param>
		///<param name="userId">user id</param>
		///<exception cref="java.lang.Exception"></exception>
		[JavaThrownExceptions("1;java/lang/Exception;")]
		private static void addSynonymsArtifactToAssetXML(System.String assetId, System.String userId)
		{
			addArtifactToAssetXML(assetId, userId, DRMARTIFACTNAME_SYNONYMS, ArtifactID.LL_INTERFACE_SYNONYMS_ID, DRMARTIFACTREF_SYNONYMS);
		}

		///<summary>
		/// Adds the thumbnail artifact to an asset's xml if it doesn't exist.
		///</summary>
		///<param name="assetId">asset id</param>
		///<param name="userId">user id</param>
		///<exception cref="java.lang.Exception"></exception>
		[JavaThrownExceptions("1;java/lang/Exception;")]
		private static void addThumbnailArtifactToAssetXML(System.String assetId, System.String userId)
		{
			addArtifactToAssetXML(assetId, userId, DRMARTIFACTNAME_THUMBNAIL, ArtifactID.LL_DRM_THUMBNAIL_ID, DRMARTIFACTREF_THUMBNAIL);
		}

		///<summary>
		/// Adds the pages artifact to an asset's xml if it doesn't exist.
		///</summary>
		///<param name="assetId">asset id</param>
		///<param name="userId">user id</param>
		///<exception cref="java.lang.Exception"></exception>
		[JavaThrownExceptions("1;java/lang/Exception;")]
		private static void addPagesArtifactToAssetXML(System.String assetId, System.String userId)
		{
			// The name passed here is "reference-model-pages", not DRMARTIFACTNAME_DRMPAGES.
			addArtifactToAssetXML(assetId, userId, "reference-model-pages", ArtifactID.LL_DRM_PAGES_ID, DRMARTIFACTREF_DRMPAGES);
		}

		///<summary>
		/// Removes the given artifact from an assets xml if it exists.
		///</summary>
		///<param name="assetId">asset id</param>
		///<param name="userId">user id</param>
		///<param name="artifactName">name of artifact to be removed</param>
		///<exception cref="java.lang.Exception"></exception>
		[JavaThrownExceptions("1;java/lang/Exception;")]
		private static void removeArtifactFromAssetXML(System.String assetId, System.String userId, System.String artifactName)
		{
			//get the unverified version of the asset
			System.String unverifiedXml = wasc.getAsset(assetId);

			//parse the returned XML;
			AssetMetadata assetXML = AssetMetadata.createExisting(new StringReader(unverifiedXml), 
				AssetSchemaManagerClientAccess.getAssetSchemaManager(soapProperties).getCompositeConstraintTemplate(libraryId, "LogidexReferenceModel"), false);

			//get list of artifacts with given name
			java.util.Vector artifacts = assetXML.getArtifactsByName(artifactName);

			//if the artifact exists, remove it
			if (!artifacts.isEmpty())
			{
				// Only the first artifact with that name is removed. Duplicates, if present, stay.
				Artifact gart = (Artifact) artifacts.firstElement();
				assetXML.removeArtifact(gart);

				// Saving is skipped when no artifact matched, so removing something absent is a
				// no-op.
				wasc.updateAsset(assetXML.getXML(), userId, "");
			}
		}

		
		///<summary>
		///This method uploads the given file as an artifact of a model.
		///If the artifact doesn't already exist, it creates it, else it updates the existing one.
		///</summary>
		///<param name="libraryId">library id</param>
		///<param name="assetId">asset id</param>
		///<param name="artifactId">id of the artifact you wish to change (ex. LL_DRM_DEFINITIONS_ID)</param>
		///<param name="filename">file to upload as artifact</param>
		///<returns>if artifact didn't already exist</returns>
		///<exception cref="com.selrorex.external.NotFoundException"></exception>
		///<exception cref="com.selrorex.external.DuplicateException"></exception>
		///<exception cref="java.io.IOException"></exception>
		///<exception cref="java.io.FileNotFoundException"></exception>
		[JavaThrownExceptions("4;com/selrorex/external/NotFoundException;com/selrorex/external/DuplicateException;java/io/IOException;java/io/FileNotFoundException;")]
		public static bool addArtifact(System.String libraryId, System.String assetId, System.String artifactId, System.String filename)
		{
			// No artifact info means the artifact is added; otherwise it is updated. The returned
			// flag reports which path was taken.
			bool isNewArtifact = wasc.getArtifactInfo(assetId, artifactId) == null;

			File file = new File(filename);
			// The content type is derived from the file itself before the stream is opened.
			com.selrorex.common.ContentType contentType = FileUtils.createFileUtils().getContentType(file);
			
			ArtifactOutputStream os = null;
			if (isNewArtifact)
			{
				os = wasc.addArtifact(assetId, artifactId, contentType, filename);
			}
			else
			{
				os = wasc.updateArtifact(assetId, artifactId, contentType, filename);
			}

			// The returned stream only receives content here, so the add or update is completed by
			// this write.
			os.write(new File(filename));

			return isNewArtifact;
		}





		/// <summary>
		/// Marks an asset as Publish Ready.
		/// </summary>
		/// <param name="assetId">asset id</param>
		/// <param name="userAccountName">user id</param>
		/// <param name="note">note for the operation</param>
		[JavaThrownExceptions("3;com/selrorex/external/NotFoundException;com/selrorex/external/assetsource/AssetLockingException;com/selrorex/external/assetsource/AssetStateException;")]
		public static void publishDRM(System.String assetId, System.String userAccountName, System.String note)
		{
			wasc.markPublishReady(assetId, null, userAccountName, note);
		}


		/// <summary>
		/// This method publishes a drm to Logidex.
		/// If the drm name doesn't exist, it creates the model based on the information obtained from the model def file.
		/// If a model name does exist, it fetches the id of the existing model.
		/// It then locks the model and adds the drm defs, pages, synonyms, and thumbnail artifacts.
		/// It then publishes the drm.
		/// </summary>
		/// <param name="userId">user id</param>
		/// <param name="drmdefsFilename">drm defs file</param>
		/// <param name="pagesFilename">pages zip file</param>
		/// <param name="synonymsFilename">synonyms file</param>
		/// <param name="thumbnailFilename">thumbnail file</param>
		[JavaThrownExceptions("1;java/lang/Exception;")]
		public static void publishDRM(System.String userId, System.String drmdefsFilename, System.String pagesFilename, System.String synonymsFilename, System.String thumbnailFilename)
		{
			// The name read from the definitions file decides whether an existing model is reused.
			// Renaming the model in that file therefore creates a new asset.
			System.String[] modelInfo = extractModelNameAndDescription(new File(drmdefsFilename));
			System.String drmName = modelInfo[0];
			System.String drmDesc = modelInfo[1];

			// This stays empty only if neither branch below assigns an id.
			System.String drmId = "";
			//if the model name doesn't already exist create the model
			if (isDRMNameUnique(libraryId, drmName))
			{
				if (trace) System.Console.Out.WriteLine("creating new model...");
				drmId = createNewDRM(libraryId, drmName, drmDesc, userId, "");
				if (trace) System.Console.Out.WriteLine("new model created");
			}
			else
			{
				drmId = getDRMId(libraryId, drmName);
				if (trace) System.Console.Out.WriteLine("retrieved existing model");
			}

			//lock the model retrieved/created
			wasc.lockAsset(drmId, userId);	
			// The lock is taken before any artifact change, and every later step runs inside the
			// try so that the finally block releases it.
			if (trace) System.Console.Out.WriteLine("model locked by user");

			//now that the model has been created/updated and locked, update the drm artifacts
			try
			{
				addDRMDefsArtifact(libraryId, drmId, drmdefsFilename);

				addPagesArtifact(libraryId, drmId, pagesFilename);

				//if the synonyms file exists, add it, else remove the synonyms artifact if it exists
				if (synonymsFilename != null)
				{
					// The metadata entry for the artifact is added before its content is uploaded,
					// so an existing model without one gains it. The helper does nothing when the
					// entry already exists.
					addSynonymsArtifactToAssetXML(drmId, userId);
					addSynonymsArtifact(libraryId, drmId, synonymsFilename);
				}
				else
				{
					// Without a synonyms file, the metadata entry is removed first and then the
					// stored content, so a rerun never leaves a stale synonyms artifact.
					removeArtifactFromAssetXML(drmId, userId, DRMARTIFACTNAME_SYNONYMS);
					wasc.removeArtifact(drmId, ArtifactID.LL_INTERFACE_SYNONYMS_ID);
				}

				//if the thumbnail file exists, add it, else remove the thumbnail artifact if it exists
				if (thumbnailFilename != null)
				{
					// The thumbnail follows the same add-or-remove rule as the synonyms.
					addThumbnailArtifactToAssetXML(drmId, userId);
					addThumbnailArtifact(libraryId, drmId, thumbnailFilename);
				}
				else
				{
					removeArtifactFromAssetXML(drmId, userId, DRMARTIFACTNAME_THUMBNAIL);
					wasc.removeArtifact(drmId, ArtifactID.LL_DRM_THUMBNAIL_ID);
				}

				if (trace) System.Console.Out.WriteLine("model artifacts uploaded");

				//now the model has been updated with the new artifact -- tell logidex to publish the model
				if (trace) System.Console.Out.WriteLine("now publishing model...");
				// Publish-ready is requested only after all artifacts are uploaded. A failure in
				// any upload skips this step, but the unlock still runs.
				publishDRM(drmId, userId, "");

				if (trace) System.Console.Out.WriteLine("model successfully published");
			}
				//always try to unlock the model
			finally
			{
				// The unlock runs on success and on failure. An exception from it replaces any
				// exception thrown in the try block.
				wasc.unlockAsset(drmId, userId);
				if (trace) System.Console.Out.WriteLine("model unlocked by user");
			}
		}

		/// <summary>
		/// This method extracts the name and description of a drm from the drmdef file.
		/// </summary>
		/// <param name="drmdefs">model def file</param>
		/// <returns>
		/// [0] = name
		/// [1] = description
		/// </returns>
		[JavaThrownExceptions("2;java/io/FileNotFoundException;java/io/IOException;")]
		public static System.String[] extractModelNameAndDescription(File drmdefs)
		{
			// Index 0 holds the model name and index 1 holds the description, as read by
			// publishDRM.
			System.String[] modelInfo = new System.String[2];

			BufferedReader brdr = new BufferedReader(new FileReader(drmdefs));
			System.String nameDesc = (System.String) null;
			System.String i;
			while (true)
			{
				i = brdr.readLine().Trim();
				nameDesc = i;
				// The search stops at the first trimmed line that contains "drm" anywhere. IndexOf
				// returns -1 when the text is absent, so a result greater than -1 means it was
				// found, including at position 0. Name and description must both sit on that same
				// line.
				if (nameDesc.IndexOf("drm", StringComparison.Ordinal).CompareTo(-1) > 0)
				{
					break;
				}
			}

			//get quote char - might not be just quotes, but something else
			int nameStart = nameDesc.IndexOf("name=", StringComparison.Ordinal) + 6;
			// The quote character is whatever follows "name=", so both single and double quotes
			// work. For the line <drm name="Core" description="x">, "name=" is at index 5,
			// nameStart is 11 and the character at index 10 is the opening quote.
			char quote = nameDesc.Substring(nameStart - 1, (nameStart) - (nameStart - 1)).ToCharArray()[0];
			// The name ends at the next matching quote after nameStart. Only the first "name=" on
			// the line is used, so any earlier attribute whose name ends in "name=" would be
			// picked up instead.
			int nameEnd = nameDesc.IndexOf(quote.ToString(), nameStart, StringComparison.Ordinal);

			//extract name
			modelInfo[0] = nameDesc.Substring(nameStart, (nameEnd) - (nameStart));

			//get desc location and desc
			int descStart = nameDesc.IndexOf("description=", StringComparison.Ordinal) + 13;
			// This works the same way as the name: 13 is the length of "description=" plus the
			// opening quote. In the example above, "description=" is at 17, so descStart is 30 and
			// the description is "x".
			char descQuote = nameDesc.Substring(descStart - 1, (descStart) - (descStart - 1)).ToCharArray()[0];
			int descEnd = nameDesc.IndexOf(descQuote.ToString(), descStart, StringComparison.Ordinal);

			//extract description
			modelInfo[1] = nameDesc.Substring(descStart, (descEnd) - (descStart));
			// The reader is closed only after both values are extracted, so an exception above
			// leaves the file open.
			brdr.close();
			return modelInfo;
		}

		/// <summary>
		/// hostURL must already be set, or the URL entry becomes "null/selrorex/".
		/// </summary>
		public static Properties getSoapProperties()
		{
			//set up the soapProperties
			Properties retval = new Properties();

			// These adapter class names select the SOAP implementations that the client access
			// classes load.
			retval.put(AssetSourceConstants.ASSETSCHEMAMANAGER_ADAPTER_CLASS_PROPERTY, "com.selrorex.assetsource.client.AssetSchemaManagerSOAPAdapter");
			retval.put(AssetSourceConstants.ASSETSOURCECLIENTAPI_ADAPTER_CLASS_PROPERTY, "com.selrorex.assetsource.client.AssetSourceClientAPISOAPAdapter");
			retval.put(AssetSourceConstants.ASSETSTEREOTYPEREPOSITORY_ADAPTER_CLASS_PROPERTY, "com.selrorex.assetsource.client.AssetStereotypeRepositorySOAPAdapter");
			retval.put(AssetSourceConstants.ASSETTYPEDEFINITIONREPOSITORY_ADAPTER_CLASS_PROPERTY, "com.selrorex.assetsource.client.AssetTypeDefinitionRepositorySOAPAdapter");
			retval.put(AssetSourceConstants.IDGENERATOR_ADAPTER_CLASS_PROPERTY, "com.selrorex.assetsource.IdGeneratorLocal");

			retval.put("com/selrorex/library/libraryapi_class", "com.selrorex.library.client.LibraryAPISOAPAdapter");

			// The service path is appended to the host URL, so the host should be given without a
			// trailing path.
			retval.put("URL", hostURL + "/selrorex/");

			return retval;
		}

		/// <summary>
		/// This main method is for command line usage of this utility.
		/// </summary>
		/// <param name="args"> -r hostURL, [-a authenticator], -u userId, -p passwd, -l libraryName,
		/// -d drmDefsFile, -z drmPagesFile, [-s drmSynonymsFile], [-i thumbnailFile], [-t] for tracing</param>
		[JavaThrownExceptions("1;java/lang/Exception;")]
		public static void  main(System.String[] args)
		{
			try
			{
				System.String libraryName = null;
				System.String authenticator = null;
				System.String username = null;
				System.String password = null;
				System.String drmDefsFile = null;
				System.String drmPagesFile = null;
				System.String drmSynonymsFile = null;
				System.String thumbnailFile = null;

				bool valuesSpecified = false;

				// Flags are matched case-insensitively. Each option except -h and -t consumes the
				// next argument through ++i, and an unknown flag prints help and stops.
				for (int i = 0; i < args.Length; i++)
				{
					if (args[i].ToUpper().Equals("-H"))
					{
						printHelp();
						Utilities.cleanupAfterMainReturns();
						return ;
					}
					else if (args[i].ToUpper().Equals("-A"))
						authenticator = args[++i];
					else if (args[i].ToUpper().Equals("-R"))
						hostURL = args[++i];
					else if (args[i].ToUpper().Equals("-U"))
						username = args[++i];
					else if (args[i].ToUpper().Equals("-P"))
						password = args[++i];
					else if (args[i].ToUpper().Equals("-L"))
						libraryName = args[++i];
					else if (args[i].ToUpper().Equals("-D"))
						drmDefsFile = args[++i];
					else if (args[i].ToUpper().Equals("-Z"))
						drmPagesFile = args[++i];
					else if (args[i].ToUpper().Equals("-S"))
						drmSynonymsFile = args[++i];
					else if (args[i].ToUpper().Equals("-I"))
						thumbnailFile = args[++i];
					else if (args[i].ToUpper().Equals("-T"))
						trace = true;
					else
					{
						printHelp();
						Utilities.cleanupAfterMainReturns();
						return ;
					}
                    
				} // for
				// Host, user, password, definitions file, pages file and library are all required.
				// Synonyms and thumbnail are optional, and omitting them removes those artifacts.
				if ((hostURL != null && username != null && password != null) && ((drmDefsFile != null && drmPagesFile != null && libraryName != null)))
				{
					valuesSpecified = true;
				}

				// if user did not specify authenticator: use default
				if (authenticator == null)
				{
					// The LDAP authenticator is used when no -a option is given.
					authenticator = "com.selrorex.authentication.LDAPAuthenticator";
				}


				/* call execution for results */
				if (valuesSpecified == true)  //"real" values are supplied on the command line.
				{
					//login the user to ldap
					Properties authProperties = new Properties();
					authProperties.put("authenticator", authenticator);
					authProperties.put("userid", username);
					authProperties.put("password", password);
					authProperties.put("libraryname", libraryName);
					authProperties.put("authurl", hostURL);

					if (trace) System.Console.Out.WriteLine("authenticating user...");
					Authenticator.initialize(authProperties);
					if (trace) System.Console.Out.WriteLine("user authenticated");

					//set up soappPropeties
					soapProperties = getSoapProperties();
					// The authenticator must be initialized first, since it is read back here and
					// attached to every SOAP call.
					soapProperties.put("Authenticator", Authenticator.getAuthenticator(null));

					//get the library id from the library name - the library has to exist
					if (trace) System.Console.Out.WriteLine("retrieving library id...");
					// The library id must be resolved before the client is built, because the
					// client and the schema lookups are bound to it.
					libraryId = getLibraryId(libraryName);
					if (trace) System.Console.Out.WriteLine("retrieved library id: " + libraryId);

					//construct the writeable asset source client
					wasc = new WriteableAssetSourceClient(libraryId, soapProperties);

					// All static state is set up by this point, so the worker publishDRM can rely
					// on wasc, libraryId and soapProperties.
					publishDRM(username, drmDefsFile, drmPagesFile, drmSynonymsFile, thumbnailFile);
				}
				else
				{
					printHelp();
				}

			}
			//if an error occurs, determine if it's a chained exception and print that too
			catch (LLException llex) 
			{
				java.lang.Throwable thrown;
				llex.printStackTrace();
				// The loop walks the chain of LLException and LLConstraintException causes,
				// printing each one until a link has no chained exception. Other exception types
				// propagate out of main.
				for (java.lang.Throwable tt = llex; (tt is LLException && ((thrown = ((LLException) tt).getChainedException())) != null) || (tt is LLConstraintException && ((thrown = ((LLConstraintException) tt).getChainedException())) != null); tt = thrown)
				{
					System.Console.Out.Write("   chained exception:");
					thrown.printStackTrace();
				}
			}

			// Cleanup runs after normal completion, after missing arguments and after a caught
			// LLException, but not when -h or an unknown flag returns early.
			Utilities.cleanupAfterMainReturns();
		} //main

        /// <summary>
        /// This method authenticates the user, assigns the soap properties and
        /// looks up the library to prepare to publish a drm.
        /// It then calls another method to publish the drm.
        /// If a required value is missing, the help text is printed instead.
        /// </summary>
        /// <param name="libraryName">name of the library to publish to.</param>
        /// <param name="authenticator">authenticator class name.</param>
        /// <param name="hostUrl">host URL.</param>
        /// <param name="username">user name.</param>
        /// <param name="password">password.</param>
        /// <param name="drmDefsFile">drm def file.</param>
        /// <param name="drmPagesFile">pages zip file.</param>
        /// <param name="drmSynonymsFile">synonyms file (optional).</param>
        /// <param name="thumbnailFile">thumbnail file (optional).</param>
        /// <param name="soapProps">soap properties; the defaults are used when null.</param>
		[JavaThrownExceptions("1;java/lang/Exception;")]
		public static void  publishDRM(System.String libraryName, System.String authenticator, System.String hostUrl, System.String username, System.String password, System.String drmDefsFile, System.String drmPagesFile, System.String drmSynonymsFile, System.String thumbnailFile, Properties soapProps)
		{
			// The host is stored statically because getSoapProperties reads it.
			hostURL = hostUrl;

            bool valuesSpecified = false;
            if ((hostURL != null && username != null && password != null) && ((drmDefsFile != null && drmPagesFile != null && libraryName != null)))
            {
                valuesSpecified = true;
            }
			//call execution for results
			if (valuesSpecified == true) //"real" values are supplied in the request.
			{
				//login the user to ldap
				Properties authProperties = new Properties();
				authProperties.put("authenticator", authenticator);
				authProperties.put("userid", username);
				authProperties.put("password", password);
				authProperties.put("libraryname", libraryName);
				authProperties.put("authurl", hostUrl);
                
				if (trace) System.Console.Out.WriteLine("authenticating user...");
				Authenticator.initialize(authProperties);
				if (trace) System.Console.Out.WriteLine("user authenticated");

				//set up soappPropeties
				soapProperties = (soapProps == null) ? getSoapProperties() : soapProps;
				soapProperties.put("Authenticator", Authenticator.getAuthenticator(null));

				//get the library id from the library name - the library has to exist
				if (trace) System.Console.Out.WriteLine("retrieving library id...");
				// The library must exist; no check is made here before the client is built.
				libraryId = getLibraryId(libraryName);
				if (trace) System.Console.Out.WriteLine("retrieved library id: " + libraryId);

				//construct the writeable asset source client
				wasc = new WriteableAssetSourceClient(libraryId, soapProperties);

				publishDRM(username, drmDefsFile, drmPagesFile, drmSynonymsFile, thumbnailFile);
			}
			else
			{
				printHelp();
			}

		} //publishDRM

		/// <summary>
		/// Print help information to standard out.
		/// </summary>
		[JavaFlags(12)]
		public static void  printHelp()
		{
			System.Text.StringBuilder helpString = new System.Text.StringBuilder("To run the Publish Model tool, use the following command:\n");
			// In this text -z is shown as optional, although the definitions file, pages file and
			// library are all required before anything runs.
			helpString.@Append("java com.pelnevex.internal.automation.DRMClientHelper -r <hostURL> [-a <authenticator>] -u <username> -p <password> -l <libraryName> -d <drmDefsFilename> [-z <drmPagesFilename>] [-s <drmSynonymsFilename>] [-i <thumbnailFilename>] [-t]");
			System.Console.Out.WriteLine(helpString.ToString());
		}

		/// <summary>
		/// This method returns the library id associated with the given library name.
		/// If no library exists with the given name then it returns null.
		/// </summary>
		/// <param name="libraryName">library name</param>
		/// <returns>library id</returns>
		public static System.String getLibraryId(System.String libraryName)
		{
			//get a local reference to the library so that we only connect with the database once for performance's sake
			ILibraryAPI libAPI = LibraryAPIClientAccess.getLibraryAPI(soapProperties);

			//get all libraries and find the first one with library name == libraryName
			Collection libraries = libAPI.getLibraries();
			Iterator libIter;
			for (libIter = libraries.iterator(); libIter.hasNext(); )
			{
				LibraryIdentifier li = (LibraryIdentifier) libIter.next();
				// Library names are compared exactly and case-sensitively, and the first match
				// wins.
				if (li.getLibraryName().Equals(libraryName))
				{
					return li.getLibraryId();
				} //if
			} //for
			// When no library matches, null is returned and becomes the library id used by the
			// later steps.
			return null;
		} //getLibraryId
	} // DRMClientHelper
} // com.selrorex.internal.automation
