/*
 * Wraps a writeable asset-source client behind the automation AssetSource interface, and turns
 * external and common exceptions into automation exceptions tagged with an action name. The
 * constructor reads the library id, user id and properties from a Connection and creates the
 * client, which most methods then call; template and schema calls go to a schema manager created
 * on first use. Writes share one pattern: lockIt takes a lock only when no one holds it, the write
 * runs, and a finally block unlocks only if lockIt took that lock. Typed artifacts pass through
 * temporary files so they can be parsed or written.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.lang;

namespace com.selrorex.@internal.automation
{
    /// <summary>
    /// Per-connection adapter: one instance is bound to one library and one user, and every lock it
    /// takes or releases is made in the name of iv_userId.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/selrorex/automation/AssetSource;")]
    public class LLAssetSource : com.selrorex.automation.AssetSource
    {
        [com.ms.vjsharp.cor.JavaFlags(24)]
        public static string COPYRIGHT;
        [com.ms.vjsharp.cor.JavaFlags(26)]
        private static string thisClassName;
        /// <summary>
        /// Shared by all instances; the first constructor call creates it, so static code that runs
        /// before any instance exists would find it null.
        /// </summary>
        private static com.selrorex.common.logging.Logger logger;
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public com.selrorex.external.assetsource.IWriteableAssetSource w_assetsource = null;
        /// <summary>
        /// Passed to removeAsset by deleteAsset. initFields sets it to null; storeAsset and
        /// submitForPublish take their own note parameter, which hides this field inside those
        /// methods.
        /// </summary>
        private string note;
        /// <summary>
        /// Passed as the last argument of addAsset when storeAsset adds a new asset; initFields
        /// sets it to false.
        /// </summary>
        private bool lockasset;
        /// <summary>
        /// Connection settings in Properties form; they are handed to the client, to the schema
        /// manager and to the library API in getAssetsAvailableTo.
        /// </summary>
        private java.util.Properties iv_properties;
        /// <summary>
        /// Kept so that getAsset can give the connection to each Asset it parses.
        /// </summary>
        private com.selrorex.automation.Connection iv_connection;
        /// <summary>
        /// Library every lookup is scoped to; the constructor throws NotFoundException if the
        /// connection yields null. getWriteableAssetSource overwrites it with its argument.
        /// </summary>
        private string iv_libraryId;
        /// <summary>
        /// Identity used for locking, unlocking, add, update and remove, and compared with an
        /// asset's lock owner in lockIt.
        /// </summary>
        private string iv_userId;
        /// <summary>
        /// Created lazily by getSchemaManager; null until the first template or schema call.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public com.selrorex.external.assetsource.IAssetSchemaManager iv_schemaManager;

        /// <exception cref="com.selrorex.automation.NotFoundException"></exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("5;com/selrorex/automation/NotFoundException;com/selrorex/automation/AssetLockException;com/selrorex/automation/AssetStateException;com/selrorex/automation/AssetSourceException;com/selrorex/automation/AutomationException;")]
        public virtual com.selrorex.automation.asset.Asset getAsset(string assetId, bool @lock)
        {
            // Action name used both in the exceptions thrown below and in the INFO log line.
            string __actionName = "getAsset";
            com.selrorex.automation.asset.Asset @asset = null;
            try
            {
                // The lock is taken before the read, so the XML returned reflects an asset this
                // user now holds; on success the lock stays in place until unLockAsset or a later
                // release.
                if (@lock)
                {
                    w_assetsource.lockAsset(assetId, iv_userId);
                }
                // The source returns the asset as an XML string; an empty result is treated as a
                // missing asset rather than as an empty asset.
                string xml = ((com.selrorex.external.assetsource.IAssetSource)w_assetsource).getAsset(assetId);
                if (com.selrorex.common.Helper.isEmpty(xml))
                {
                    throw new com.selrorex.automation.NotFoundException(__actionName,
                                                                            assetId + " Not Found");
                }
                else
                {
                    // The XML is parsed into an Asset through a StringReader, and the connection
                    // is passed along with it.
                    java.io.StringReader sr = new java.io.StringReader(xml);
                    @asset = new com.selrorex.automation.asset.Asset(sr, iv_connection);
                }
            }
            catch (java.io.IOException)
            {
            }
            catch (com.selrorex.external.assetsource.AssetStateException __ex)
            {
                // Catches are tested in order, so the specific lock, state and not-found
                // exceptions are mapped before the general LLException clause can take them.
                throw new com.selrorex.automation.AssetStateException(__actionName, __ex);
            }
            catch (com.selrorex.external.assetsource.AssetLockingException __ex)
            {
                throw new com.selrorex.automation.AssetLockException(__actionName, __ex);
            }
            catch (com.selrorex.external.NotFoundException __ex)
            {
                throw new com.selrorex.automation.NotFoundException(__actionName, __ex);
            }
            catch (com.selrorex.common.LLException __ex)
            {
                throw new com.selrorex.automation.AssetSourceException(__actionName, __ex);
            }
            // Guarding with isLoggable keeps the string building and the full getXML serialization
            // from running when INFO is off.
            if (LLAssetSource.logger.isLoggable(com.selrorex.common.logging.Level.INFO))
            {
                LLAssetSource.logger.info("[" + __actionName.ToUpper() + "]: " +
                                          __actionName + "(" + assetId + "," + (@lock ? "true" : "false") + ")");
                logger.info(@asset.getXML());
            }
            return @asset;
        }

        /// <exception cref="com.selrorex.automation.NotFoundException"></exception>
        /// <exception cref="com.selrorex.automation.AssetLockException"></exception>
        /// <exception cref="com.selrorex.automation.AssetStateException"></exception>
        /// <exception cref="com.selrorex.automation.AssetSourceException"></exception>
        /// <exception cref="com.selrorex.automation.AutomationException"></exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("5;com/selrorex/automation/NotFoundException;com/selrorex/automation/AssetLockException;com/selrorex/automation/AssetStateException;com/selrorex/automation/AssetSourceException;com/selrorex/automation/AutomationException;")]
        public virtual string getAssetString(string assetId, bool @lock)
        {
            // Uses the same action name as getAsset, so exceptions and log lines from both methods
            // read alike.
            string __actionName = "getAsset";
            string @asset = null;
            try
            {
                if (@lock)
                {
                    w_assetsource.lockAsset(assetId, iv_userId);
                }
                // Same lookup as getAsset, but the raw XML is returned unparsed, and no Connection
                // is attached.
                @asset = ((com.selrorex.external.assetsource.IAssetSource)w_assetsource).getAsset(assetId);
                if (com.selrorex.common.Helper.isEmpty(@asset))
                {
                    throw new com.selrorex.automation.NotFoundException(__actionName,
                                                                            assetId + " Not Found");
                }
            }
            catch (com.selrorex.external.assetsource.AssetStateException __ex)
            {
                throw new com.selrorex.automation.AssetStateException(__actionName, __ex);
            }
            catch (com.selrorex.external.assetsource.AssetLockingException __ex)
            {
                throw new com.selrorex.automation.AssetLockException(__actionName, __ex);
            }
            catch (com.selrorex.external.NotFoundException __ex)
            {
                throw new com.selrorex.automation.NotFoundException(__actionName, __ex);
            }
            catch (com.selrorex.common.LLException __ex)
            {
                throw new com.selrorex.automation.AssetSourceException(__actionName, __ex);
            }
            if (LLAssetSource.logger.isLoggable(com.selrorex.common.logging.Level.INFO))
            {
                LLAssetSource.logger.info("[" + __actionName.ToUpper() + "]: " +
                                          __actionName + "(" + assetId + "," + (@lock ? "true" : "false") + ")");
                // Logs the complete XML text at INFO, which can be large for big assets.
                logger.info(@asset);
            }
            return @asset;
        }

        /// <exception cref="com.selrorex.automation.NotFoundException"></exception>
        /// <exception cref="com.selrorex.automation.AssetSourceException"></exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;com/selrorex/automation/NotFoundException;com/selrorex/automation/AssetSourceException;")]
        public virtual com.selrorex.automation.asset.AssetInformation[] getAssetsInfo(string name, string version)
        {
            // Lists identifiers matching a name and version and wraps each one as StoredAssetInfo.
            string __actionName = "getAssetsInfo";
            StoredAssetInfo[] __info = null;
            try
            {
                java.util.Collection __assetIdentifiers =
                    ((com.selrorex.external.assetsource.IAssetSource)w_assetsource).getAssets(name, version);
                // A null or empty result becomes NotFoundException. Each null part is left out of
                // the message, and the slash appears only when both are present. With name
                // "Orders" and version "1.0" the text is "Asset Orders/1.0 not found."; with only
                // the name it is "Asset Orders not found.".
                if (__assetIdentifiers == null || __assetIdentifiers.size() == 0)
                {
                    throw new com.selrorex.automation.NotFoundException(__actionName,
                                                                            "Asset " + (name != null ? name : "") +
                                                                            ((name != null && version != null) ? "/" : "") +
                                                                            (version != null ? version : "") +
                                                                            " not found.");
                }
                // The array is sized from the collection and filled in iterator order, with
                // __count as the running index; the iterator yields exactly size() elements, so no
                // slot is left null.
                __info = new StoredAssetInfo[__assetIdentifiers.size()];
                int __count = 0;
                java.util.Iterator __iterator = __assetIdentifiers.iterator();
                while (__iterator.hasNext())
                {
                    com.selrorex.external.assetsource.AssetIdentifier __id =
                        (com.selrorex.external.assetsource.AssetIdentifier)(__iterator.next());
                    // Each element is cast to AssetIdentifier; an element of another type would
                    // throw an invalid cast that is not mapped here.
                    __info[__count] = new StoredAssetInfo(__id);
                    __count++;
                }
            }
            catch (com.selrorex.common.LLException __ex)
            {
                throw new com.selrorex.automation.AssetSourceException(__actionName, __ex);
            }
            // Logs only the number of entries found, not the entries themselves.
            if (LLAssetSource.logger.isLoggable(com.selrorex.common.logging.Level.INFO))
            {
                LLAssetSource.logger.info("[" + __actionName.ToUpper() + "]: " +
                                          __actionName + "(" + name + "," + version + ") infos#->" +
                                          __info.Length);
            }
            return __info;
        }

        /// <exception cref="com.selrorex.automation.NotFoundException"></exception>
        /// <exception cref="com.selrorex.automation.AssetSourceException"></exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;com/selrorex/automation/NotFoundException;com/selrorex/automation/AssetSourceException;")]
        public virtual com.selrorex.automation.asset.AssetInformation getAssetInfo(string assetId)
        {
            // Shares the action name of getAssetsInfo, so its exceptions and log lines carry that
            // name.
            string __actionName = "getAssetsInfo";
            StoredAssetInfo __info = null;
            try
            {
                // A single lookup by id; the identifier is wrapped whatever the source returns,
                // and only LLException is mapped.
                com.selrorex.external.assetsource.AssetIdentifier __id =
                    ((com.selrorex.external.assetsource.IAssetSource)w_assetsource).getAssetIdentifier(assetId);
                __info = new StoredAssetInfo(__id);
            }
            catch (com.selrorex.common.LLException __ex)
            {
                throw new com.selrorex.automation.AssetSourceException(__actionName, __ex);
            }
            if (LLAssetSource.logger.isLoggable(com.selrorex.common.logging.Level.INFO))
            {
                LLAssetSource.logger.info("[" + __actionName.ToUpper() + "]: " +
                                          __actionName + "(" + assetId + ")" + __info);
            }
            return __info;
        }

        /// <exception cref="com.selrorex.automation.NotFoundException"></exception>
        /// <exception cref="com.selrorex.automation.AssetSourceException"></exception>
        /// <exception cref="com.selrorex.automation.AutomationException"></exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("3;com/selrorex/automation/NotFoundException;com/selrorex/automation/AssetSourceException;com/selrorex/automation/AutomationException;")]
        public virtual com.selrorex.automation.asset.ArtifactData getStoredArtifact(string assetId, string artifactId)
        {
            // Returns a parsed data object for the four known artifact ids, and an
            // info-plus-stream wrapper for any other id.
            string __actionName = "getStoredArtifact";
            com.selrorex.external.assetsource.ArtifactInfo __artifactInfo = null;
            StoredArtifactData __artifactData = null;
            try
            {
                // Metadata is fetched first so that a missing artifact fails before any content
                // stream is opened; its id is used below to pick the data type.
                __artifactInfo =
                    ((com.selrorex.external.assetsource.IAssetSource)w_assetsource).getArtifactInfo(assetId,
                                                                                                        artifactId);
                if (__artifactInfo == null)
                {
                    throw new com.selrorex.automation.NotFoundException(__actionName,
                                                                            "Artifact " + artifactId + " for Asset " +
                                                                            assetId + " was not found");
                }
                // The content stream is a separate call; a null stream also counts as not found,
                // even though metadata exists.
                com.selrorex.external.assetsource.ArtifactInputStream __artifact =
                    ((com.selrorex.external.assetsource.IAssetSource)w_assetsource).getArtifact(assetId,
                                                                                                    artifactId);
                if (__artifact == null)
                {
                    throw new com.selrorex.automation.NotFoundException(__actionName,
                                                                            "Artifact " + artifactId + " for Asset " +
                                                                            assetId + " was not found");
                }
                // For typed artifacts the stream is copied into a temporary file, the typed data
                // class is built from that file, the output stream is closed and the file deleted.
                // The method then returns straight away, so the common log at the end does not run
                // for these ids.
                if (__artifactInfo.getArtifactId().Equals(com.selrorex.automation.asset.Artifact.FUNCTIONS_ID))
                {
                    // The prefix is "functions" and the suffix ".xml"; the temporary file exists
                    // only until the FunctionsData object has been built from it.
                    java.io.File __file = com.selrorex.common.fileio.FileUtils.createFileUtils().createTempFile("functions", ".xml");
                    java.io.FileOutputStream __out = new java.io.FileOutputStream(__file);
                    __artifact.read(__out);
                    com.selrorex.automation.asset.FunctionsData __data =
                        new com.selrorex.automation.asset.FunctionsData(__file);
                    __out.close();
                    __file.delete();
                    if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
                    {
                        LLAssetSource.logger.info("[" + __actionName.ToUpper() + "]: " +
                                                  __actionName + "(" + assetId + "," + artifactId + ")");
                    }
                    return __data;
                }
                // Same temporary-file sequence as the functions branch, parsed into SynonymsData.
                if (__artifactInfo.getArtifactId().Equals(com.selrorex.automation.asset.Artifact.SYNONYMS_ID))
                {
                    java.io.File __file = com.selrorex.common.fileio.FileUtils.createFileUtils().createTempFile("synonyms", ".xml");
                    java.io.FileOutputStream __out = new java.io.FileOutputStream(__file);
                    __artifact.read(__out);
                    com.selrorex.automation.asset.SynonymsData __data =
                        new com.selrorex.automation.asset.SynonymsData(__file);
                    __out.close();
                    __file.delete();
                    if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
                    {
                        LLAssetSource.logger.info("[" + __actionName.ToUpper() + "]: " +
                                                  __actionName + "(" + assetId + "," + artifactId + ")");
                    }
                    return __data;
                }

                // Same temporary-file sequence, parsed into MappingsData.
                if (__artifactInfo.getArtifactId().Equals(com.selrorex.automation.asset.Artifact.MAPPINGS_ID))
                {
                    java.io.File __file = com.selrorex.common.fileio.FileUtils.createFileUtils().createTempFile("mappings", ".xml");
                    java.io.FileOutputStream __out = new java.io.FileOutputStream(__file);
                    __artifact.read(__out);
                    com.selrorex.automation.asset.MappingsData __data =
                        new com.selrorex.automation.asset.MappingsData(__file);
                    __out.close();
                    __file.delete();
                    if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
                    {
                        LLAssetSource.logger.info("[" + __actionName.ToUpper() + "]: " +
                                                  __actionName + "(" + assetId + "," + artifactId + ")");
                    }
                    return __data;
                }
                // Same temporary-file sequence, parsed into CapturePropertiesData.
                if (__artifactInfo.getArtifactId().Equals(com.selrorex.automation.asset.Artifact.CAPTURE_PROPERTIES_ID))
                {
                    java.io.File __file = com.selrorex.common.fileio.FileUtils.createFileUtils().createTempFile("capture-properties", ".xml");
                    java.io.FileOutputStream __out = new java.io.FileOutputStream(__file);
                    __artifact.read(__out);
                    com.selrorex.automation.asset.CapturePropertiesData __data =
                        new com.selrorex.automation.asset.CapturePropertiesData(__file);
                    __out.close();
                    __file.delete();
                    if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
                    {
                        LLAssetSource.logger.info("[" + __actionName.ToUpper() + "]: " +
                                                  __actionName + "(" + assetId + "," + artifactId + ")");
                    }
                    return __data;
                }
                // Any other artifact id keeps its metadata and open stream together in
                // StoredArtifactData; no content is read at this point.
                __artifactData = new StoredArtifactData(__artifactInfo, __artifact);
            }
            catch (java.io.IOException __ex)
            {
                // Failures in creating, writing or parsing the temporary file surface as
                // AutomationException.
                throw new com.selrorex.automation.AutomationException(__actionName, __ex);
            }
            catch (com.selrorex.external.NotFoundException __ex)
            {
                // Here a not-found error from the source is reported as AssetSourceException, not
                // as NotFoundException.
                throw new com.selrorex.automation.AssetSourceException(__actionName, __ex);
            }
            catch (com.selrorex.common.LLException __ex)
            {
                throw new com.selrorex.automation.AssetSourceException(__actionName, __ex);
            }
            if (LLAssetSource.logger.isLoggable(com.selrorex.common.logging.Level.INFO))
            {
                LLAssetSource.logger.info("[" + __actionName.ToUpper() + "]: " +
                                          __actionName + "(" + assetId + "," + artifactId + ")");
            }
            return __artifactData;
        }

        /// <exception cref="com.selrorex.automation.NotFoundException"></exception>
        /// <exception cref="java.io.IOException"></exception>
        /// <exception cref="com.selrorex.automation.AssetSourceException"></exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("3;com/selrorex/automation/NotFoundException;java/io/IOException;com/selrorex/automation/AssetSourceException;")]
        public virtual void getStoredArtifact(string assetId, string artifactId, java.io.File destinationDir)
        {
            // Writes the artifact content straight into a directory, with no metadata lookup and
            // no parsing by type.
            string __actionName = "getStoredArtifact";
            try
            {
                com.selrorex.external.assetsource.ArtifactInputStream __artifact =
                    ((com.selrorex.external.assetsource.IAssetSource)w_assetsource).getArtifact(assetId,
                                                                                                    artifactId);
                // A null stream means the source has no such artifact for this asset.
                if (__artifact == null)
                {
                    throw new com.selrorex.automation.NotFoundException(__actionName,
                                                                            "Artifact " + artifactId + " for Asset " +
                                                                            assetId + " was not found");
                }

                // The stream writes its content under destinationDir. IOException is not caught
                // here and reaches the caller as declared.
                __artifact.read(destinationDir);
                // The log call is inside the try, so it runs only after a successful read.
                if (LLAssetSource.logger.isLoggable(com.selrorex.common.logging.Level.INFO))
                {
                    LLAssetSource.logger.info("[" + __actionName.ToUpper() + "]: " +
                                              __actionName + "(" + assetId + "," + artifactId + "," + destinationDir +
                                              ")");
                }
            }
            catch (com.selrorex.external.NotFoundException __ex)
            {
                throw new com.selrorex.automation.NotFoundException(__actionName, __ex);
            }
            catch (com.selrorex.common.LLException __ex)
            {
                throw new com.selrorex.automation.AssetSourceException(__actionName, __ex);
            }
        }

        /// <exception cref="com.selrorex.automation.NotFoundException"></exception>
        /// <exception cref="com.selrorex.automation.AssetSourceException"></exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;com/selrorex/automation/NotFoundException;com/selrorex/automation/AssetSourceException;")]
        public virtual com.selrorex.automation.asset.ArtifactData[] getAllStoredArtifacts(string assetId)
        {
            // Builds one StoredArtifactData per artifact of the asset, each holding its metadata
            // and an opened content stream.
            string __actionName = "getAllStoredArtifacts";
            com.selrorex.automation.asset.ArtifactData[] __storedArtifacts = null;
            try
        		{
        			// A null collection means the asset is unknown and gives NotFoundException; an
        			// empty collection gives an empty array.
        			java.util.Collection __artifactInfos =
        				((com.selrorex.external.assetsource.IAssetSource) w_assetsource).getArtifactInfos(assetId);
        			if (__artifactInfos != null)
        			{
        				// The array is sized to the collection size and filled in iterator order.
        				__storedArtifacts = new com.selrorex.automation.asset.ArtifactData[__artifactInfos.size()];
        				java.util.Iterator __iterator = __artifactInfos.iterator();
        				int __count = 0;
        				while (__iterator.hasNext())
        				{
        					com.selrorex.external.assetsource.ArtifactInfo __info =
        						(com.selrorex.external.assetsource.ArtifactInfo) (__iterator.next());
        					// A content stream is opened for every artifact even when the caller
        					// needs only ids, as deleteAsset and deleteAllArtifacts do.
        					com.selrorex.external.assetsource.ArtifactInputStream __artifact =
        						((com.selrorex.external.assetsource.IAssetSource) w_assetsource).getArtifact(assetId,
        							__info.getArtifactId());
        					__storedArtifacts[__count] = new StoredArtifactData(__info, __artifact);
        					__count++;
        				}
        			}
        			else
        			{
        				throw new com.selrorex.automation.NotFoundException(__actionName,
        					"Asset " + assetId + " was not found");
        			}
        		}
            catch (com.selrorex.common.LLException __ex)
            {
                throw new com.selrorex.automation.AssetSourceException(__actionName, __ex);
            }
            if (LLAssetSource.logger.isLoggable(com.selrorex.common.logging.Level.INFO))
            {
                LLAssetSource.logger.info("[" + __actionName.ToUpper() + "]: " +
                                          __actionName + "(" + assetId + ")");
            }
            return __storedArtifacts;
        }

        /// <exception cref="com.selrorex.automation.NotFoundException"></exception>
        /// <exception cref="com.selrorex.automation.AssetSourceException"></exception>
        /// <exception cref="java.io.IOException"></exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("3;com/selrorex/automation/NotFoundException;com/selrorex/automation/AssetSourceException;java/io/IOException;")]
        public virtual void getTemplates(java.io.File destinationDir)
        {
            // Writes each individual constraint template to name.xml, then asset.xsd and
            // assetdef.xml, all into destinationDir.
            string __actionName = "getTemplates";
            try
            {
                // Templates are looked up by library id through the schema manager; a null
                // collection gives NotFoundException.
                java.util.Collection __templates =
                    getSchemaManager().getIndividualConstraintTemplates(iv_libraryId);
                if (__templates == null)
                {
                    throw new com.selrorex.automation.NotFoundException(__actionName, "Templates not found");
                }
                java.util.Iterator __iterator = __templates.iterator();
                java.io.FileWriter __sw = null;
                while (__iterator.hasNext())
                {
                    try
                    {
                        com.selrorex.common.metadata.asset.IndividualConstraintTemplate __template =
                            (com.selrorex.common.metadata.asset.IndividualConstraintTemplate)(__iterator.next());
                        // The file name is the template name plus ".xml": a template named
                        // "Customer" becomes destinationDir/Customer.xml, and two templates with
                        // the same name overwrite each other.
                        java.io.File file = new java.io.File(destinationDir, __template.getName() + ".xml");
                        __sw = new java.io.FileWriter(file);
                        // The text written is the template's ToString output.
                        __sw.write(__template.ToString());
                        __sw.close();
                    }
                    catch (com.selrorex.common.LLException)
                    {
                        // skip over badly formed templates
                    }
                }

                // get asset schema
                com.selrorex.common.metadata.asset.AssetSchema __schema = getSchemaManager().getAssetSchema();
                // The schema is written under the fixed name asset.xsd, whatever the library.
                java.io.File f1 = new java.io.File(destinationDir, "asset.xsd");
                __sw = new java.io.FileWriter(f1);
                __sw.write(__schema.ToString());
                __sw.close();

                // get template
                com.selrorex.common.metadata.asset.AssetDefinitionTemplate __template2 =
                    getSchemaManager().getDefinitionTemplate(iv_libraryId);
                // The definition template for the library is written under the fixed name
                // assetdef.xml.
                java.io.File f2 = new java.io.File(destinationDir, "assetdef.xml");
                __sw = new java.io.FileWriter(f2);
                __sw.write(__template2.ToString());
                __sw.close();
            }
            catch (com.selrorex.common.LLException __ex)
            {
                // Only LLException is mapped; IOException from the writers reaches the caller as
                // declared.
                throw new com.selrorex.automation.AssetSourceException(__actionName, __ex);
            }
            if (LLAssetSource.logger.isLoggable(com.selrorex.common.logging.Level.INFO))
            {
                LLAssetSource.logger.info("[" + __actionName.ToUpper() + "]: " +
                                          __actionName + "(" + destinationDir + ")");
            }
        }

        /// <exception cref="com.selrorex.automation.NotFoundException"></exception>
        /// <exception cref="com.selrorex.automation.AssetLockException"></exception>
        /// <exception cref="com.selrorex.automation.AssetStateException"></exception>
        /// <exception cref="java.io.IOException"></exception>
        /// <exception cref="com.selrorex.automation.AssetSourceException"></exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("5;com/selrorex/automation/NotFoundException;com/selrorex/automation/AssetStateException;com/selrorex/automation/AssetLockException;java/io/IOException;com/selrorex/automation/AssetSourceException;")]
        public virtual void storeArtifact(string assetId, string artifactId, java.io.File sourceFile)
        {
            // Core artifact write: fill empty typed files with defaults, lock if needed, then
            // update or add depending on whether the artifact exists.
            string __actionName = "storeArtifact(assetId,artifactId,sourceFile)";
            // The content type is taken from sourceFile before it may be overwritten below.
            com.selrorex.common.ContentType __ct = com.selrorex.common.fileio.FileUtils.createFileUtils().getContentType(sourceFile);
            bool __implicitLock = false;

            if (LLAssetSource.logger.isLoggable(com.selrorex.common.logging.Level.INFO))
            {
                LLAssetSource.logger.entering("LLAssetSource", "[" + __actionName.ToUpper() + "]: " +
                                              __actionName + "(" + assetId + "," + artifactId + ")");
            }
            try
            {
                // A zero-length file given for one of the four typed ids is overwritten with a
                // default document of that type, so the source receives valid empty content. A
                // zero-length file with any other id is stored as it is.
                if (sourceFile.length() == 0)
                {
                    if (artifactId.Equals(com.selrorex.automation.asset.Artifact.FUNCTIONS_ID))
                    {
                        com.selrorex.automation.asset.FunctionsData artifactData =
                            new com.selrorex.automation.asset.FunctionsData();
                        java.io.FileOutputStream __fos = new java.io.FileOutputStream(sourceFile);
                        artifactData.write(__fos);
                        __fos.close();
                    }
                    if (artifactId.Equals(com.selrorex.automation.asset.Artifact.SYNONYMS_ID))
                    {
                        com.selrorex.automation.asset.SynonymsData artifactData =
                            new com.selrorex.automation.asset.SynonymsData();
                        java.io.FileOutputStream __fos = new java.io.FileOutputStream(sourceFile);
                        artifactData.write(__fos);
                        __fos.close();
                    }
                    if (artifactId.Equals(com.selrorex.automation.asset.Artifact.MAPPINGS_ID))
                    {
                        com.selrorex.automation.asset.MappingsData artifactData =
                            new com.selrorex.automation.asset.MappingsData();
                        java.io.FileOutputStream __fos = new java.io.FileOutputStream(sourceFile);
                        artifactData.write(__fos);
                        __fos.close();
                    }
                    if (artifactId.Equals(com.selrorex.automation.asset.Artifact.CAPTURE_PROPERTIES_ID))
                    {
                        com.selrorex.automation.asset.CapturePropertiesData artifactData =
                            new com.selrorex.automation.asset.CapturePropertiesData();
                        java.io.FileOutputStream __fos = new java.io.FileOutputStream(sourceFile);
                        artifactData.write(__fos);
                        __fos.close();
                    }
                }
                // NotFoundException from lockIt is swallowed, so a missing asset does not stop the
                // method here and the following source calls decide the outcome; lock and state
                // exceptions from lockIt still propagate.
                try
                {
                    __implicitLock = lockIt(assetId, __actionName);
                }
                catch (com.selrorex.automation.NotFoundException)
                {
                }
                // Existence is judged by non-null metadata: present means update, absent means
                // add.
                com.selrorex.external.assetsource.ArtifactInfo artifactInfo =
                    ((com.selrorex.external.assetsource.IAssetSource)w_assetsource).getArtifactInfo(assetId,
                                                                                                        artifactId);
                bool exists = false;
                if (artifactInfo != null)
                {
                    exists = true;
                }
                if (exists)
                {
                    try
                    {
                        // The update receives the content type and file name, and then the file
                        // content is written through the returned stream.
                        com.selrorex.external.assetsource.ArtifactOutputStream artifact = w_assetsource.updateArtifact(assetId, artifactId,
                            __ct, sourceFile.getName());
                        artifact.write(sourceFile);
                        if (LLAssetSource.logger.isLoggable(com.selrorex.common.logging.Level.INFO))
                        {
                            LLAssetSource.logger.info("[UPDATED]:" + __actionName +
                                                      "(assetID,artifactId,file), ID->" + assetId + " artID->" +
                                                      artifactId);
                        }
                    }
                    catch (com.selrorex.external.NotFoundException)
                    {
                    }
                    catch (com.selrorex.common.LLException __ex)
                    {
                        throw new com.selrorex.automation.AssetSourceException(__actionName, __ex);
                    }
                }
                else
                {
                    try
                    {
                        // The add branch receives the same content type and name; a
                        // DuplicateException just below is swallowed, so a parallel add by someone
                        // else counts as success.
                        com.selrorex.external.assetsource.ArtifactOutputStream artifact = w_assetsource.addArtifact(assetId, artifactId,
                            __ct, sourceFile.getName());
                        artifact.write(sourceFile);
                        if (LLAssetSource.logger.isLoggable(com.selrorex.common.logging.Level.INFO))
                        {
                            LLAssetSource.logger.info("[ADDED]:" + __actionName + "(assetID,artifactId,file), ID->" +
                                                      assetId + " artID->" + artifactId);
                        }
                    }
                    catch (com.selrorex.external.DuplicateException)
                    {
                    }
                }
            }
            catch (com.selrorex.external.NotFoundException __ex)
            {
                throw new com.selrorex.automation.NotFoundException(__actionName, __ex);
            }
            catch (com.selrorex.common.LLException __ex)
            {
                throw new com.selrorex.automation.AssetSourceException(__actionName, __ex);
            }
            finally
            {
                // The lock is released only if lockIt took it here; a lock the user already held
                // stays in place. Not-found and locking errors from the unlock are swallowed so
                // that they do not replace the outcome of the write.
                if (__implicitLock == true)
                {
                    try
                    {
                        w_assetsource.unlockAsset(assetId, iv_userId);
                        if (LLAssetSource.logger.isLoggable(com.selrorex.common.logging.Level.FINEST))
                        {
                            LLAssetSource.logger.fine("Implicit Lock released " + assetId);
                        }
                    }
                    catch (com.selrorex.external.NotFoundException)
                    {
                    }
                    catch (com.selrorex.external.assetsource.AssetLockingException)
                    {
                    }
                }
            }
            // The exit log comes after the finally block, so it is skipped whenever an exception
            // leaves the method.
            if (LLAssetSource.logger.isLoggable(com.selrorex.common.logging.Level.INFO))
            {
                LLAssetSource.logger.exiting("LLAssetSource", "[" + __actionName.ToUpper() + "]: " +
                                             __actionName + "(" + assetId + "," + artifactId + "," + sourceFile +
                                             ")");
            }
        }

        /// <exception cref="com.selrorex.automation.NotFoundException"></exception>
        /// <exception cref="com.selrorex.automation.AssetLockException"></exception>
        /// <exception cref="com.selrorex.automation.AssetStateException"></exception>
        /// <exception cref="java.io.IOException"></exception>
        /// <exception cref="com.selrorex.automation.AssetSourceException"></exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("5;com/selrorex/automation/NotFoundException;com/selrorex/automation/AssetLockException;com/selrorex/automation/AssetStateException;java/io/IOException;com/selrorex/automation/AssetSourceException;")]
        public virtual void storeArtifact_old(string assetId, com.selrorex.automation.asset.ArtifactData artifactData)
        {
            // Writes an ArtifactData by serializing it into memory and streaming those bytes to
            // the source, with the same lock and update-or-add logic as the file-based overload.
            string __actionName = "storeArtifact(assetId,artifactData)";
            bool __implicitLock = false;
            // The content type is derived from the artifact's file name alone; a File object is
            // built from it only to be passed to getContentType.
            com.selrorex.common.ContentType __ct =
                com.selrorex.common.fileio.FileUtils.createFileUtils().getContentType(new java.io.File(artifactData.getFileName()));

            // The whole artifact is serialized into a byte array before any lock is taken, so
            // serialization errors leave the asset untouched.
            java.io.ByteArrayOutputStream baos = new java.io.ByteArrayOutputStream();
            artifactData.write(baos);

            sbyte[] bytes = baos.toByteArray();
            baos.close();

            java.io.ByteArrayInputStream bais = new java.io.ByteArrayInputStream(bytes);
            java.io.BufferedInputStream stream = new java.io.BufferedInputStream(bais);
            try
            {
                try
                {
                    __implicitLock = lockIt(assetId, __actionName);
                }
                catch (com.selrorex.automation.NotFoundException)
                {
                }

                com.selrorex.external.assetsource.ArtifactInfo artifactInfo =
                    ((com.selrorex.external.assetsource.IAssetSource)w_assetsource).getArtifactInfo(assetId,
                                                                                                        artifactData.getArtifactId());
                bool exists = false;
                if (artifactInfo != null)
                {
                    exists = true;
                }
                if (exists)
                {
                    try
                    {
                        // The update branch swallows a not-found error, while the add branch below
                        // maps it to NotFoundException.
                        com.selrorex.external.assetsource.ArtifactOutputStream artifact = w_assetsource.updateArtifact(assetId,
                            artifactData.getArtifactId(), __ct, artifactData.getFileName());
                        artifact.write(stream);
                    }
                    catch (com.selrorex.external.NotFoundException)
                    {
                    }
                    catch (com.selrorex.common.LLException __ex)
                    {
                        throw new com.selrorex.automation.AssetSourceException(__actionName, __ex);
                    }
                }
                else
                {
                    try
                    {
                        com.selrorex.external.assetsource.ArtifactOutputStream artifact = w_assetsource.addArtifact(assetId,
                            artifactData.getArtifactId(), __ct, artifactData.getFileName());
                        artifact.write(stream);
                    }
                    catch (com.selrorex.external.DuplicateException)
                    {
                    }
                    catch (com.selrorex.external.NotFoundException __ex)
                    {
                        throw new com.selrorex.automation.NotFoundException(__actionName, __ex);
                    }
                }
            }
            catch (com.selrorex.common.LLException __ex)
            {
                throw new com.selrorex.automation.AssetSourceException(__actionName, __ex);
            }
            finally
            {
                // Releases only a lock that lockIt took; not-found and locking errors from the
                // unlock are ignored.
                if (__implicitLock == true)
                {
                    try
                    {
                        w_assetsource.unlockAsset(assetId, iv_userId);
                    }
                    catch (com.selrorex.external.NotFoundException)
                    {
                    }
                    catch (com.selrorex.external.assetsource.AssetLockingException)
                    {
                    }
                }
            }
            // The in-memory streams are closed after the finally block, so this happens only when
            // no exception left the try.
            bais.close();
            stream.close();

            if (LLAssetSource.logger.isLoggable(com.selrorex.common.logging.Level.INFO))
            {
                LLAssetSource.logger.info("[" + __actionName.ToUpper() + "]: " +
                                          __actionName + "(" + assetId + "," + artifactData.getArtifactId() + ")");
            }
        }

        /// <exception cref="com.selrorex.automation.NotFoundException"></exception>
        /// <exception cref="com.selrorex.automation.AssetLockException"></exception>
        /// <exception cref="com.selrorex.automation.AssetStateException"></exception>
        /// <exception cref="java.io.IOException"></exception>
        /// <exception cref="com.selrorex.automation.AssetSourceException"></exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("5;com/selrorex/automation/NotFoundException;com/selrorex/automation/AssetLockException;com/selrorex/automation/AssetStateException;java/io/IOException;com/selrorex/automation/AssetSourceException;")]
        public virtual void storeArtifact(string assetId, com.selrorex.automation.asset.ArtifactData artifactData)
        {
            // Writes the artifact to a temporary file and hands it to the file-based
            // storeArtifact, so the empty-file defaults and the lock handling there also apply.
            string __actionName = "storeArtifact";
            string path = artifactData.getFileName();

            // The temporary file keeps the base name and extension of getFileName: if these come
            // out as "functions" and "xml", the file is created with prefix "functions" and suffix
            // ".xml".
            string name = com.selrorex.tools.utilities.MiscUtilities.getFilePartNoExt(path);
            string extension = com.selrorex.tools.utilities.MiscUtilities.getFileExtension(path);
            java.io.File __file = com.selrorex.common.fileio.FileUtils.createFileUtils().createTempFile(name, "." + extension);
            java.io.FileOutputStream __out = new java.io.FileOutputStream(__file);
            artifactData.write(__out);
            __out.close();
            // This call decides update versus add and does the locking; the temporary file is
            // deleted only if it returns normally.
            storeArtifact(assetId, artifactData.getArtifactId(), __file);
            __file.delete();
        }

        /// <exception cref="com.selrorex.automation.AssetStateException"></exception>
        /// <exception cref="com.selrorex.automation.AssetLockException"></exception>
        /// <exception cref="com.selrorex.automation.AssetSourceException"></exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("3;com/selrorex/automation/AssetStateException;com/selrorex/automation/AssetLockException;com/selrorex/automation/AssetSourceException;")]
        public virtual void deleteStoredArtifact(string assetId, string artifactId)
        {
            // Removes one artifact, taking an implicit lock around the removal when no one holds
            // one.
            string __actionName = "deleteStoredArtifact";
            bool __implicitLock = false;
            try
            {
                try
                {
                    // As in storeArtifact, a missing asset found by lockIt is swallowed, and
                    // removeArtifact then reports the outcome.
                    __implicitLock = lockIt(assetId, __actionName);
                }
                catch (com.selrorex.automation.NotFoundException)
                {
                }
                w_assetsource.removeArtifact(assetId, artifactId);
            }
            catch (com.selrorex.common.LLException __ex)
            {
                throw new com.selrorex.automation.AssetSourceException(__actionName, __ex);
            }
            finally
            {
                // Releases only a lock taken by lockIt, and ignores not-found and locking errors
                // from the unlock.
                if (__implicitLock == true)
                {
                    try
                    {
                        w_assetsource.unlockAsset(assetId, iv_userId);
                        if (LLAssetSource.logger.isLoggable(com.selrorex.common.logging.Level.FINEST))
                        {
                            LLAssetSource.logger.finest("Implicit Lock released " + assetId);
                        }
                    }
                    catch (com.selrorex.external.NotFoundException)
                    {
                    }
                    catch (com.selrorex.external.assetsource.AssetLockingException)
                    {
                    }
                }
            }
            if (LLAssetSource.logger.isLoggable(com.selrorex.common.logging.Level.INFO))
            {
                LLAssetSource.logger.info(__actionName + "(" + assetId + "," + artifactId + ")");
            }
        }

        /// <exception cref="com.selrorex.automation.NotFoundException"></exception>
        /// <exception cref="com.selrorex.automation.AssetStateException"></exception>
        /// <exception cref="com.selrorex.automation.AssetLockException"></exception>
        /// <exception cref="com.selrorex.automation.AssetSourceException"></exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("4;com/selrorex/automation/AssetLockException;com/selrorex/automation/NotFoundException;com/selrorex/automation/AssetStateException;com/selrorex/automation/AssetSourceException;")]
        public virtual void deleteAsset(string assetId)
        {
            // Deletes every artifact and then the asset itself, under an explicit lock in this
            // user's name.
            string __actionName = "deleteAsset";
            try
            {
                // The source locks the asset directly rather than through lockIt. No unlock
                // follows: on success the asset is gone, and on failure the lock stays with this
                // user.
                w_assetsource.lockAsset(assetId, iv_userId);
                // Artifact ids are read from getAllStoredArtifacts, which also opens a content
                // stream for each artifact.
                com.selrorex.automation.asset.ArtifactData[] __artifacts = getAllStoredArtifacts(assetId);
                if (__artifacts != null)
                {
                    for (int i = 0; i < __artifacts.Length; i++)
                    {
                        // Each artifact is removed one at a time before removeAsset; a failure
                        // partway leaves the remaining artifacts and the asset in place.
                        w_assetsource.removeArtifact(assetId, __artifacts[i].getArtifactId());
                    }
                }
                // The note is the instance field, not a method parameter.
                w_assetsource.removeAsset(assetId, iv_userId, note);
                // This line logs unconditionally, apart from the guarded INFO line at the end.
                logger.info("[DELETED ASSET]: ID=" + assetId);
            }
            catch (com.selrorex.external.assetsource.AssetLockingException __ex)
            {
                throw new com.selrorex.automation.AssetLockException(__actionName, __ex);
            }
            catch (com.selrorex.external.NotFoundException __ex)
            {
                throw new com.selrorex.automation.NotFoundException(__actionName, __ex);
            }
            catch (com.selrorex.external.assetsource.AssetStateException __ex)
            {
                throw new com.selrorex.automation.AssetStateException(__actionName, __ex);
            }
            catch (com.selrorex.common.LLException __ex)
            {
                throw new com.selrorex.automation.AssetSourceException(__actionName, __ex);
            }
            if (LLAssetSource.logger.isLoggable(com.selrorex.common.logging.Level.INFO))
            {
                LLAssetSource.logger.info("[" + __actionName.ToUpper() + "]: " +
                                          __actionName + "(" + assetId + ")");
            }
        }

        /// <exception cref="com.selrorex.automation.AssetSourceException"></exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/AssetSourceException;")]
        public virtual com.selrorex.automation.asset.AssetInformation[] getLockedAssetIds()
        {
            // Lists the assets the current user has locked, as StoredAssetInfo entries in the
            // source's order.
            string __actionName = "getLockedAssetIds";
            StoredAssetInfo[] __info = null;
            try
            {
                // Only iv_userId is queried; getAssetsLockedBy below lets the caller choose the
                // user.
                java.util.Collection __lockedAssets = w_assetsource.getAssetsLockedBy(iv_userId);
                __info = new StoredAssetInfo[__lockedAssets.size()];
                java.util.Iterator __iterator = __lockedAssets.iterator();
                int __count = 0;
                while (__iterator.hasNext())
                {
                    com.selrorex.external.assetsource.AssetIdentifier __id =
                        (com.selrorex.external.assetsource.AssetIdentifier)(__iterator.next());
                    __info[__count] = new StoredAssetInfo(__id);
                    __count++;
                }
            }
            catch (com.selrorex.common.LLException __ex)
            {
                throw new com.selrorex.automation.AssetSourceException(__actionName, __ex);
            }
            if (LLAssetSource.logger.isLoggable(com.selrorex.common.logging.Level.INFO))
            {
                LLAssetSource.logger.info("[" + __actionName.ToUpper() + "]: " +
                                          __actionName + "(" + ")" + " User ->" + iv_userId + ", Locked # " +
                                          __info.Length);
            }
            return __info;
        }

        /// <exception cref="com.selrorex.automation.NotFoundException"></exception>
        /// <exception cref="com.selrorex.automation.AssetStateException"></exception>
        /// <exception cref="com.selrorex.automation.AssetLockException"></exception>
        /// <exception cref="com.selrorex.automation.AssetSourceException"></exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("4;com/selrorex/automation/NotFoundException;com/selrorex/automation/AssetStateException;com/selrorex/automation/AssetLockException;com/selrorex/automation/AssetSourceException;")]
        public virtual void lockAsset(string assetId)
        {
            // Locks directly through the source with no readonly or owner pre-check as in lockIt;
            // the source's own errors are mapped to automation exceptions.
            string __actionName = "lockAsset";
            try
            {
                w_assetsource.lockAsset(assetId, iv_userId);
            }
            catch (com.selrorex.external.assetsource.AssetLockingException __ex)
            {
                throw new com.selrorex.automation.AssetLockException(__actionName, __ex);
            }
            catch (com.selrorex.external.assetsource.AssetStateException __ex)
            {
                throw new com.selrorex.automation.AssetStateException(__actionName, __ex);
            }
            catch (com.selrorex.external.NotFoundException __ex)
            {
                throw new com.selrorex.automation.NotFoundException(__actionName, __ex);
            }
            catch (com.selrorex.common.LLException __ex)
            {
                throw new com.selrorex.automation.AssetSourceException(__actionName, __ex);
            }
            if (LLAssetSource.logger.isLoggable(com.selrorex.common.logging.Level.INFO))
            {
                LLAssetSource.logger.info("[" + __actionName.ToUpper() + "]: " +
                                          __actionName + "(" + assetId + ") ,User->" + iv_userId);
            }
        }

        /// <exception cref="com.selrorex.automation.NotFoundException"></exception>
        /// <exception cref="com.selrorex.automation.AssetLockException"></exception>
        /// <exception cref="com.selrorex.automation.AssetSourceException"></exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("3;com/selrorex/automation/NotFoundException;com/selrorex/automation/AssetLockException;com/selrorex/automation/AssetSourceException;")]
        public virtual void unLockAsset(string assetId)
        {
            // Unlocks as iv_userId; the source decides whether this user may release the lock and
            // reports through AssetLockingException.
            string __actionName = "unLockAsset";
            try
            {
                w_assetsource.unlockAsset(assetId, iv_userId);
            }
            catch (com.selrorex.external.assetsource.AssetLockingException __ex)
            {
                throw new com.selrorex.automation.AssetLockException(__actionName, __ex);
            }
            catch (com.selrorex.external.NotFoundException __ex)
            {
                throw new com.selrorex.automation.NotFoundException(__actionName, __ex);
            }
            catch (com.selrorex.common.LLException __ex)
            {
                throw new com.selrorex.automation.AssetSourceException(__actionName, __ex);
            }
            if (LLAssetSource.logger.isLoggable(com.selrorex.common.logging.Level.INFO))
            {
                LLAssetSource.logger.info("[" + __actionName.ToUpper() + "]: " +
                                          __actionName + "(" + assetId + ") ,User->" + iv_userId);
            }
        }

        /// <summary>
        /// Adds the asset when the source does not know its id, otherwise overwrites it under an
        /// implicit lock. Returns the asset id.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("4;com/selrorex/automation/AssetLockException;com/selrorex/automation/AssetStateException;com/selrorex/automation/AssetSourceException;com/selrorex/automation/AutomationException;")]
        public virtual string storeAsset(com.selrorex.automation.asset.Asset asset, string note)
        {
            // The id is read before storing and returned unchanged, so the caller gets whatever id
            // the asset held at call time.
            string __actionName = "storeAsset";
            string __id = asset.getId();
            bool __implicitLock = false;
            try
            {
                com.selrorex.external.assetsource.AssetIdentifier __aid = null;
                // A not-found error during lookup is treated the same as a null identifier: the
                // asset counts as new.
                try
                {
                    __aid = ((com.selrorex.external.assetsource.IAssetSource)w_assetsource).getAssetIdentifier(__id);
                }
                catch (com.selrorex.external.NotFoundException)
                {
                }
                if (__aid == null)
                {
                    // New assets are added with the lockasset flag; no implicit lock is involved,
                    // so the finally block does nothing on this path.
                    w_assetsource.addAsset(asset.getXML(), iv_userId, note, lockasset);
                }
                else
                {
                    // Existing assets go through lockIt first: a readonly asset or a lock held by
                    // another user stops the update, and a lock the user already holds is reused
                    // without being released afterwards.
                    __implicitLock = lockIt(__id, __actionName);
                    w_assetsource.updateAsset(asset.getXML(), iv_userId, note);
                }
            }
            catch (com.selrorex.external.assetsource.AssetLockingException __ex)
            {
                throw new com.selrorex.automation.AssetLockException(__actionName, __ex);
            }
            catch (com.selrorex.external.assetsource.AssetStateException __ex)
            {
                throw new com.selrorex.automation.AssetStateException(__actionName, __ex);
            }
            catch (com.selrorex.external.BaseException __ex)
            {
                throw new com.selrorex.automation.AssetSourceException(__actionName, __ex);
            }
            catch (com.selrorex.common.LLException __ex)
            {
                throw new com.selrorex.automation.AssetSourceException(__actionName, __ex);
            }
            finally
            {
                // releaseImplicitLock runs only if lockIt took the lock, and it ignores its own
                // unlock errors.
                if (__implicitLock)
                {
                    releaseImplicitLock(__id);
                }
            }
            if (LLAssetSource.logger.isLoggable(com.selrorex.common.logging.Level.INFO))
            {
                LLAssetSource.logger.info("[" + __actionName.ToUpper() + "]: " + __actionName + "(" + __id + "," + note + ")");
            }
            return __id;
        }

        /// <exception cref="com.selrorex.automation.NotFoundException"></exception>
        /// <exception cref="com.selrorex.automation.AssetSourceException"></exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("5;com/selrorex/automation/NotFoundException;com/selrorex/automation/AssetLockException;com/selrorex/automation/AssetStateException;java/io/IOException;com/selrorex/automation/AssetSourceException;")]
        public virtual void storeArtifact(string assetId, string artifactId, string artifactName, java.io.InputStream stream, com.selrorex.common.ContentType contentType)
        {
            // Stream-based write: takes an implicit lock, chooses update or add by whether
            // artifact metadata exists, and copies the stream.
            string __actionName = "storeArtifact(assetId,artifactId,artifactName,stream,contentType)";
            bool __implicitLock = false;
            try
            {
                // Unlike the file-based overload, a missing asset reported by lockIt is not
                // swallowed here and reaches the caller.
                __implicitLock = lockIt(assetId, __actionName);
                // Non-null metadata selects updateArtifact and null selects addArtifact; both
                // receive the same content type and name.
                com.selrorex.external.assetsource.ArtifactOutputStream __artifact =
                    ((com.selrorex.external.assetsource.IAssetSource)w_assetsource).getArtifactInfo(assetId, artifactId) != null
                    ? w_assetsource.updateArtifact(assetId, artifactId, contentType, artifactName)
                    : w_assetsource.addArtifact(assetId, artifactId, contentType, artifactName);
                // The stream is read but not closed here; the caller keeps ownership of it.
                __artifact.write(stream);
            }
            catch (com.selrorex.external.NotFoundException __ex)
            {
                throw new com.selrorex.automation.NotFoundException(__actionName, __ex);
            }
            catch (com.selrorex.external.BaseException __ex)
            {
                throw new com.selrorex.automation.AssetSourceException(__actionName, __ex);
            }
            catch (com.selrorex.common.LLException __ex)
            {
                throw new com.selrorex.automation.AssetSourceException(__actionName, __ex);
            }
            finally
            {
                // Only a lock taken by lockIt is released, through the helper that ignores unlock
                // errors.
                if (__implicitLock)
                {
                    releaseImplicitLock(assetId);
                }
            }
            if (LLAssetSource.logger.isLoggable(com.selrorex.common.logging.Level.INFO))
            {
                LLAssetSource.logger.info("[" + __actionName.ToUpper() + "]: " + __actionName + "(" + assetId + "," + artifactId + ")");
            }
        }

        /// <summary>
        /// Marks the stored asset ready for publishing with the template text of publishTemplate
        /// (none when null), under an implicit lock when the user holds none.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("5;com/selrorex/automation/AssetLockException;com/selrorex/automation/AssetStateException;com/selrorex/automation/NotFoundException;com/selrorex/automation/AssetSourceException;java/io/IOException;")]
        public virtual void submitForPublish(string assetId, java.io.File publishTemplate, string note)
        {
            // The publish template is parsed before the lock is taken, so a template that is
            // unreadable or malformed fails without locking the asset.
            string __actionName = "submitForPublish";
            bool __implicitLock = false;
            try
            {
                // A null publishTemplate sends a null template string to markPublishReady.
                string __template = (publishTemplate != null) ? getPublishInfo(publishTemplate) : null;
                __implicitLock = lockIt(assetId, __actionName);
                // The asset is marked ready under this user's id with the caller's note, not the
                // note field.
                w_assetsource.markPublishReady(assetId, __template, iv_userId, note);
            }
            catch (org.jdom.JDOMException __ex)
            {
                // A parse error becomes an IOException carrying only its message, which matches
                // the IOException in the declared list.
                throw new java.io.IOException(__ex.getMessage());
            }
            catch (com.selrorex.external.NotFoundException __ex)
            {
                throw new com.selrorex.automation.NotFoundException(__actionName, __ex);
            }
            catch (com.selrorex.external.assetsource.AssetLockingException __ex)
            {
                throw new com.selrorex.automation.AssetLockException(__actionName, __ex);
            }
            catch (com.selrorex.external.assetsource.AssetStateException __ex)
            {
                throw new com.selrorex.automation.AssetStateException(__actionName, __ex);
            }
            catch (com.selrorex.external.assetsource.PublishTemplateValidationException __ex)
            {
                throw new com.selrorex.automation.AssetSourceException(__actionName, __ex);
            }
            catch (com.selrorex.external.BaseException __ex)
            {
                throw new com.selrorex.automation.AssetSourceException(__actionName, __ex);
            }
            catch (com.selrorex.common.LLException __ex)
            {
                throw new com.selrorex.automation.AssetSourceException(__actionName, __ex);
            }
            finally
            {
                if (__implicitLock)
                {
                    releaseImplicitLock(assetId);
                }
            }
            if (LLAssetSource.logger.isLoggable(com.selrorex.common.logging.Level.INFO))
            {
                LLAssetSource.logger.info("[" + __actionName.ToUpper() + "]: " + __actionName + "(" + assetId + "," + note + ")");
            }
        }

        /// <summary>
        /// One line per problem: a publish template that does not parse, each artifact the source
        /// reports without content. Empty when the asset passes.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("3;com/selrorex/automation/NotFoundException;com/selrorex/automation/AssetSourceException;java/io/IOException;")]
        public virtual string[] validateForPublish(string assetId, java.io.File publishTemplate)
        {
            // Gathers problems as strings instead of throwing, except for a missing asset or a
            // source error.
            string __actionName = "validateForPublish";
            java.util.ArrayList __problems = new java.util.ArrayList();
            try
            {
                if (publishTemplate != null)
                {
                    // The template is parsed only to prove it is well formed; the formatted text
                    // is discarded.
                    getPublishInfo(publishTemplate);
                }
                // The source returns the artifacts it finds without content. If it returns "a" and
                // "b" for asset "X", two lines follow, the first being "Artifact a of Asset X has
                // no content".
                java.util.Collection __invalid = w_assetsource.validateArtifacts(assetId);
                if (__invalid != null)
                {
                    java.util.Iterator __iterator = __invalid.iterator();
                    while (__iterator.hasNext())
                    {
                        __problems.add("Artifact " + __iterator.next() + " of Asset " + assetId + " has no content");
                    }
                }
            }
            catch (org.jdom.JDOMException __ex)
            {
                // Template parsing comes first in the same try, so a bad template yields this one
                // line and the artifact check is not reached.
                __problems.add("Publish template " + publishTemplate + " is not valid: " + __ex.getMessage());
            }
            catch (com.selrorex.external.NotFoundException __ex)
            {
                throw new com.selrorex.automation.NotFoundException(__actionName, __ex);
            }
            catch (com.selrorex.common.LLException __ex)
            {
                throw new com.selrorex.automation.AssetSourceException(__actionName, __ex);
            }
            // The list is copied into a string array of the same size; no problems gives an empty
            // array.
            string[] __result = new string[__problems.size()];
            __problems.toArray(__result);
            if (LLAssetSource.logger.isLoggable(com.selrorex.common.logging.Level.INFO))
            {
                LLAssetSource.logger.info("[" + __actionName.ToUpper() + "]: " + __actionName + "(" + assetId + ") problems#->" + __result.Length);
            }
            return __result;
        }

        /// <summary>
        /// Releases a lock taken by lockIt; failures are ignored so they cannot hide the original
        /// error.
        /// </summary>
        private void releaseImplicitLock(string assetId)
        {
            // Only not-found, locking and state exceptions are swallowed; any other exception
            // thrown by unlockAsset leaves the finally block that called this helper.
            try
            {
                w_assetsource.unlockAsset(assetId, iv_userId);
            }
            catch (com.selrorex.external.NotFoundException)
            {
            }
            catch (com.selrorex.external.assetsource.AssetLockingException)
            {
            }
            catch (com.selrorex.external.assetsource.AssetStateException)
            {
            }
        }

        /// <summary>
        /// The identifier is returned as the source gives it, with LLException mapped to
        /// AssetSourceException; lockIt calls the source directly and does not pass through this
        /// method.
        /// </summary>
        public virtual com.selrorex.external.assetsource.AssetIdentifier getAssetIdentifier(string assetId)
        {
            try
            {
                return ((com.selrorex.external.assetsource.IAssetSource)w_assetsource).getAssetIdentifier(assetId);
            }
            catch (com.selrorex.common.LLException __ex)
            {
                throw new com.selrorex.automation.AssetSourceException("getAssetIdentifier", __ex);
            }
        }

        /// <summary>
        /// Passes straight through to the source for any user id; exceptions are not mapped.
        /// </summary>
        public virtual java.util.Collection getAssetsLockedBy(string userID)
        {
            return w_assetsource.getAssetsLockedBy(userID);
        }

        /// <summary>
        /// Passes straight through to the source; exceptions are not mapped.
        /// </summary>
        public virtual java.util.Collection getAssetsChangedBy(string userID)
        {
            return w_assetsource.getAssetsChangedBy(userID);
        }

        /// <summary>
        /// Passes straight through to the source; exceptions are not mapped.
        /// </summary>
        public virtual java.util.Collection getAssetsCompletedBy(string userID)
        {
            return w_assetsource.getAssetsCompletedBy(userID);
        }

        /// <summary>
        /// The source's incomplete assets; the source does not keep them per user.
        /// </summary>
        public virtual java.util.Collection getIncompleteAssets(string userID)
        {
            return ((com.selrorex.external.assetsource.IAssetSource)w_assetsource).getIncompleteAssets();
        }

        /// <summary>
        /// Goes to the library API built from the connection properties, not to w_assetsource, and
        /// lists the assets in this library available to userID.
        /// </summary>
        public virtual java.util.Collection getAssetsAvailableTo(string userID)
        {
            return com.selrorex.external.library.LibraryAPIClientAccess.getLibraryAPI(iv_properties).getAssets(iv_libraryId, userID);
        }

        /// <summary>
        /// Delegates to the lazily created schema manager, scoped to this library.
        /// </summary>
        public virtual java.util.Collection getCompleteCaptureTemplates()
        {
            return getSchemaManager().getCompleteCaptureTemplates(iv_libraryId);
        }

        /// <exception cref="java.io.IOException"></exception>
        /// <exception cref="org.jdom.JDOMException"></exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;org/jdom/JDOMException;")]
        private string getPublishInfo(java.io.File publishTemplate)
        {
            // The template file is parsed without DTD validation, so only well-formedness is
            // checked; a malformed file throws JDOMException.
            java.io.FileReader fileReader = new java.io.FileReader(publishTemplate);
            org.jdom.input.SAXBuilder builder = new org.jdom.input.SAXBuilder(false);
            org.jdom.Document document = builder.build(fileReader);
            fileReader.close();

            java.io.StringWriter sw = new java.io.StringWriter();
            org.jdom.output.XMLOutputter outputter = new org.jdom.output.XMLOutputter();
            // Re-serializing with newlines, indentation and trimmed text gives a normalized form
            // of the template, whatever its original layout.
            outputter.setNewlines(true);
            outputter.setIndent(true);
            outputter.setTextTrim(true);
            outputter.output(document, sw);
            return sw.ToString();
        }

        [com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual string getLibraryId()
        {
            return iv_libraryId;
        }

        [com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual com.selrorex.external.assetsource.IAssetSchemaManager getSchemaManager()
        {
            // The manager is created from the connection properties on first call and reused
            // afterwards.
            if (iv_schemaManager == null)
            {
                iv_schemaManager =
                    com.selrorex.external.assetsource.AssetSchemaManagerClientAccess.getAssetSchemaManager(
                        iv_properties);
            }
            return iv_schemaManager;
        }

        /// <exception cref="com.selrorex.automation.NotFoundException"></exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/NotFoundException;")]
        public LLAssetSource(com.selrorex.automation.Connection connection)
        {
            // initFields runs first so that w_assetsource is null; getWriteableAssetSource relies
            // on that to create a new client.
            initFields();
            // The static logger is created only once, by the first instance constructed.
            if (logger == null)
            {
                logger = com.selrorex.common.logging.Logger.getLogger("com.selrorex.internal.automation.LLAssetSource");
            }
          
            iv_properties = connection.getAsProperties();
            iv_connection = connection;
            iv_libraryId = connection.getLibraryId();
            // A null library id means the connection could not resolve its library, and the
            // message names the library by name.
            if (iv_libraryId == null)
            {
                throw new com.selrorex.automation.NotFoundException("LLAssetSource()", "The library " +
                    connection.getLibraryName() + " was not found.");
            }
            iv_userId = connection.getUserId();
            try
            {
                // Creates the client and sets iv_libraryId again to the same value; client errors
                // are mapped to NotFoundException or AssetSourceException.
                w_assetsource = getWriteableAssetSource(iv_libraryId, iv_properties);
            }
            catch (com.selrorex.external.NotFoundException __ex)
            {
                throw new com.selrorex.automation.NotFoundException("LLAssetSource()", __ex);
            }
            catch (com.selrorex.common.LLException __ex)
            {
                throw new com.selrorex.automation.AssetSourceException("LLAssetSource()", __ex);
            }
        }

        /// <exception cref="com.selrorex.external.NotFoundException"></exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual com.selrorex.external.assetsource.IWriteableAssetSource getWriteableAssetSource(
            string libraryId, java.util.Properties properties)
        {
            // The library id is overwritten on every call, but the client is created only when
            // none exists, so a later call with another library keeps the first client.
            iv_libraryId = libraryId;
            if (w_assetsource == null)
            {
                w_assetsource = new com.selrorex.external.assetsource.WriteableAssetSourceClient(libraryId, properties);
            }
            return w_assetsource;
        }

        /// <exception cref="com.selrorex.automation.AssetLockException"></exception>
        /// <exception cref="com.selrorex.automation.NotFoundException"></exception>
        /// <exception cref="com.selrorex.automation.AssetStateException"></exception>
        /// <exception cref="com.selrorex.automation.AssetSourceException"></exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("4;com/selrorex/automation/AssetLockException;com/selrorex/automation/NotFoundException;com/selrorex/automation/AssetStateException;com/selrorex/automation/AssetSourceException;")]
        public virtual void deleteAllArtifacts(string assetId)
        {
            // Removes every artifact of the asset, without taking a lock and without removing the
            // asset.
            string __actionName = "deleteAllArtifacts";
            try
            {
                // Ids come from getAllStoredArtifacts, which opens a stream per artifact and
                // throws NotFoundException when the source returns null for the asset.
                com.selrorex.automation.asset.ArtifactData[] __artifacts = getAllStoredArtifacts(assetId);
                if (__artifacts != null)
                {
                    for (int i = 0; i < __artifacts.Length; i++)
                    {
                        w_assetsource.removeArtifact(assetId, __artifacts[i].getArtifactId());
                    }
                }
            }
            catch (com.selrorex.common.LLException __ex)
            {
                throw new com.selrorex.automation.AssetSourceException(__actionName, __ex);
            }
            if (LLAssetSource.logger.isLoggable(com.selrorex.common.logging.Level.INFO))
            {
                LLAssetSource.logger.info("[" + __actionName.ToUpper() + "]: " +
                                          __actionName + "(" + assetId + ")");
            }
        }

        /// <exception cref="com.selrorex.automation.NotFoundException"></exception>
        /// <exception cref="com.selrorex.automation.AssetStateException"></exception>
        /// <exception cref="com.selrorex.automation.AssetLockException"></exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("3;com/selrorex/automation/NotFoundException;com/selrorex/automation/AssetStateException;com/selrorex/automation/AssetLockException;")]
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual bool lockIt(string assetId, string opName)
        {
            // Returns true when it took a lock that the caller must release, false when the
            // current user already held it, and throws in every other case. Errors from
            // getAssetIdentifier are not mapped.
            com.selrorex.external.assetsource.AssetIdentifier __aid =
                ((com.selrorex.external.assetsource.IAssetSource)w_assetsource).getAssetIdentifier(assetId);
            bool __status;
            if (__aid != null)
            {
                // An asset whose state string is exactly "readonly" is refused before any lock is
                // tried.
                if ("readonly".Equals(__aid.getAssetState()))
                {
                    throw new com.selrorex.automation.AssetStateException(opName, assetId + " is READ_ONLY");
                }
                string __lockby = __aid.getLockedBy();
                // No owner: lock as iv_userId. For example, with lockedBy null the method locks
                // and returns true; with lockedBy equal to iv_userId it returns false; with any
                // other owner it throws AssetLockException.
                if (__lockby == null)
                {
                    try
                    {
                        w_assetsource.lockAsset(assetId, iv_userId);
                        if (LLAssetSource.logger.isLoggable(com.selrorex.common.logging.Level.FINE))
                        {
                            LLAssetSource.logger.fine("Implicit Lock obtained " + assetId);
                        }
                        __status = true;
                    }
                    catch (com.selrorex.external.assetsource.AssetLockingException __ex)
                    {
                        throw new com.selrorex.automation.AssetLockException(opName, __ex);
                    }
                    catch (com.selrorex.external.assetsource.AssetStateException __ex)
                    {
                        throw new com.selrorex.automation.AssetStateException(opName, __ex);
                    }
                    catch (com.selrorex.external.NotFoundException __ex)
                    {
                        throw new com.selrorex.automation.NotFoundException(opName, __ex);
                    }
                }
                else
                {
                    if (__lockby.Equals(iv_userId))
                    {
                        return false;
                    }
                    throw new com.selrorex.automation.AssetLockException(opName, " Asset " + assetId +
                        "already locked by user " + __lockby);
                }
            }
            else
            {
                // A null identifier gives NotFoundException, which several callers catch in order
                // to carry on without a lock.
                throw new com.selrorex.automation.NotFoundException(opName, "Asset " + assetId + " not found ");
            }
            return __status;
        }


        [com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual string validateRelationships(com.selrorex.automation.asset.Asset asset)
        {
            // Entering and exiting are logged without an isLoggable check.
            LLAssetSource.logger.entering("LLAssetSource", "validateRelationships");

            com.selrorex.automation.asset.RelatedAsset[] __related = asset.getAllRelatedAssets();

            System.Text.StringBuilder __buffer = new System.Text.StringBuilder("");

            for (int i = 0; i < __related.Length; i++)
            {
                string __id = __related[i].getId();
                string __name = __related[i].getRelationshipName();
                // The source checks each relationship from this asset to a related id by name;
                // false is reported as a cycle.
                bool __ok = w_assetsource.validateRelationship(asset.getId(), __id, __name);
                if (!__ok)
                {
                    // One line per failing relationship. If "parent" fails, the buffer gains
                    // "Relationship parent is cyclical\n".
                    __buffer.Append("Relationship " + __name + " is cyclical\n");
                }
            }

            LLAssetSource.logger.exiting("LLAssetSource", "validateRelationships");
            string __msg = __buffer.ToString();
            // No failures gives null rather than an empty string; otherwise the newline-terminated
            // lines are returned.
            if ("".Equals(__msg))
            {
                return null;
            }
            return __msg;
        }

        [com.ms.vjsharp.cor.JavaFlags(32770)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void initFields()
        {
            // Resets every instance field to its default, giving iv_properties an empty Properties
            // object until the constructor replaces it with the connection's properties.
            this.w_assetsource = null;
            this.note = null;
            this.lockasset = false;
            this.iv_properties = new java.util.Properties();
            this.iv_connection = null;
            this.iv_libraryId = null;
            this.iv_userId = null;
            this.iv_schemaManager = null;
        }
    }
}
