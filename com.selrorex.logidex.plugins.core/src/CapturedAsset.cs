/*
 * Represents an asset captured for storage in a repository. It extends the automation Asset,
 * caches the asset's AssetMetadata and the Metadata inside it when initialize() runs, and keeps
 * arbitrary extra values in a per-instance HashMap. When saving, it prunes the metadata if asked
 * and then stores the asset as a new version through a CommonAssetSource built on the connection
 * given at construction. Static helpers write schema element attributes, create temporary files
 * through the plugin application service, and download by-value artifacts or the mappings artifact
 * into those files. The nested CaptureToolArtifact loads one downloaded artifact as java
 * Properties through the owning asset's connection, and SubmissionAction holds three submission
 * mode codes.
 */
using System;
using System.Linq;

using System.Runtime.CompilerServices;
using java.io;
using java.util;

using com.selrorex.automation;
using com.selrorex.automation.asset;
using com.selrorex.logidex.plugins;
using com.selrorex.logidex.plugins.core;
using com.selrorex.common.metadata;
using com.selrorex.common.metadata.asset;
using com.selrorex.common;
using com.selrorex.common.logging;
using com.selrorex.tools.utilities;
using com.selrorex.tools.utilities.log;
using com.selrorex.logidex.plugins.utility;
using com.selrorex.logidex.plugins.core.services;

namespace com.selrorex.logidex.plugins.core {
    public class CapturedAsset : Asset {

        public static String COPYRIGHT =
                "Copyright 2001-2007 Example Corp. All Rights Reserved.";
    
        private static String thisClassName = "CapturedAsset";

        /// <summary>
        /// Shared by all instances; the first initialize() call creates it and later calls reuse
        /// it.
        /// </summary>
        private static Logger logger;

        // map for "dynamic" asset property storage
        private HashMap dynamicProperties = new HashMap();
        
        public static String PROP_OVERVIEW_FILE = CommonAssetSource.PROP_OVERVIEW_FILE;
        public static String MAP_FUNC_MAP = "Suite Map";

        /// <summary>
        /// Cached by initialize() from getAssetMetadata(). The addOptionals, prune, save,
        /// removeArtifact, removeClassifier, getTemplateName and getType calls all go through this
        /// reference, so it must be set before any of them run.
        /// </summary>
        public AssetMetadata iv_assetMetadata = null;
        /// <summary>
        /// The Metadata held inside iv_assetMetadata; getMetadata() and isValid() read it, and
        /// saveNow prunes it.
        /// </summary>
        public Metadata iv_metadata = null;

        /// <summary>
        /// Only the constructors that take a Connection set this; the two constructors that take a
        /// templates directory leave it null. saveNow and CaptureToolArtifact.load each build a
        /// CommonAssetSource from it.
        /// </summary>
        private Connection iv_connection = null;
        
        public File iv_assetsTempDir = null;

        private String m_lockedBy;
        private String m_status;

        private static String PROP_LAST_URI;
        public static String PROP_LAST_TEMPLATE;
        public static String PROP_NEW_INTERFACE_PACKAGE;

        #region Getters/Setters for attributes

        public override void setStatus(String status) {
            m_status = status;
        }//setStatus

        public override String getStatus() {
            return m_status;
        }//getStatus
 
        public override void setLockedBy(String lockedBy) {
            m_lockedBy = lockedBy;
        }//setLockedBy

        public override String getLockedBy() {
            return m_lockedBy;
        }//getLockedBy
        #endregion

        #region implementations
        /// <summary>
        /// Returns null both when the name was never set and when null was stored under it, so a
        /// caller cannot tell the two cases apart.
        /// </summary>
        public override Object getProperty(String name) {
            if (dynamicProperties.containsKey(name)) {
                return dynamicProperties.get(name);
            }else {
                return null;
            }//if
        }//getProperty

        /// <summary>
        /// Replaces any earlier value stored under the same name.
        /// </summary>
        public override void setProperty(String name, Object value) {
            dynamicProperties.put(name, value);
        }//setProperty

        /// <summary>
        /// Override of Asset(String name, String version,
        /// String constraintTemplateName, Connection connection) constructor.
        /// Calls super() from com.selrorex.automation.asset.Asset and passes
        /// in the arguments.
        /// </summary>
        public CapturedAsset(String name, String version, 
            String constraintTemplateName, Connection connection)
            : base(name, version, constraintTemplateName, connection) {
            // initialize runs before iv_connection is assigned, so it must not rely on the
            // connection. It does need the base constructor to have produced asset metadata,
            // because it dereferences getAssetMetadata() straight away.
            initialize();
            iv_connection = connection;
        }//CapturedAsset

        /// <summary>
        /// Override of Asset(Reader theAssetReader, Connection connection)
        /// constructor.  Calls super() from com.selrorex.automation.asset.Asset
        /// and passes in the arguments
        /// </summary>
        public CapturedAsset(Reader theAssetReader, 
            Connection connection)
            : base(theAssetReader, connection) {
            
            initialize();
            iv_connection = connection;
        }//CapturedAsset

        /// <summary>
        /// Override of Asset(String name, String version, 
        /// String constraintTemplateName, File templatesDir)
        /// constructor.  Calls super() from com.selrorex.automation.asset.Asset
        /// and passes in the arguments
        /// </summary>
        public CapturedAsset(String name, String version, 
            String constraintTemplateName, File templatesDir)
            : base(name, version, constraintTemplateName, templatesDir) {
                // This constructor and the next one leave iv_connection null.
                initialize();
        }//CapturedAsset

        /// <summary>
        /// Call of Asset(Reader theAssetReader, File templatesDir)
        /// constructor.  Calls super() from com.selrorex.automation.asset.Asset
        /// and passes in the arguments
        /// </summary>
        public CapturedAsset(Reader theAssetReader, File templatesDir)
            : base(theAssetReader, templatesDir) {
            initialize();
        }//CapturedAsset

        /// <summary>
        /// Builds from existing metadata; initialize then caches that metadata and the Metadata
        /// inside it.
        /// </summary>
        public CapturedAsset(AssetMetadata assetMetaData, Connection connection)
            : base(assetMetaData) {
            initialize();
            iv_connection = connection;
        }//CapturedAsset

        public override void initialize() {
            if (logger == null) {
                logger = Logger.getLogger("com.selrorex.tools.capture.CapturedAsset");
            }//if

            // iv_metadata is read from the metadata cached here, so a null asset metadata throws
            // before iv_metadata is set.
            iv_assetMetadata = getAssetMetadata();

            //set this references
            iv_metadata = iv_assetMetadata.getMetadata();
            
        }//initialize
        
        public override void addOptionals() {
            iv_assetMetadata.addOptionals();
        }//addOptionals

        public override void prune() {
            iv_assetMetadata.prune();
        }//prune

        /// <summary>
        /// Returns a new artifact version string.
        /// </summary>
        public static String createArtifactVersionString() {
            // saveNow calls MiscUtilities directly, so each stored version gets a string created
            // the same way.
            return MiscUtilities.createArtifactVersionString();
        }//createArtifactVersionString

        #endregion implementations
                       
        public override String getXML() {
            return base.getXML();
        }//getXML

        /// <summary>
        /// Returns the field cached by initialize, not a fresh value from the base class.
        /// </summary>
        public override Metadata getMetadata() {
            return iv_metadata;
        }//getMetadata

        public override CompositeConstraintTemplate getConstraintTemplate() {
            return iv_constraint_tmpl;
        }//getConstraintTemplate

        /// <summary>
        /// Validity is decided only by the cached Metadata, not by classifiers or artifacts checked
        /// separately.
        /// </summary>
        public override bool isValid() {
            return getMetadata().isValid();
        }//isValid

        public override bool isDirty() {
            // Always true, so callers that skip saving unchanged assets will still save this one.
            return true;
        }//isDirty

        /// <summary>
        /// With prunexml true, the asset metadata is pruned here and the contained Metadata is
        /// pruned again in saveNow before storing. With false, the asset is stored as it stands.
        /// </summary>
        public override bool save(bool prunexml) {
            if (prunexml) {
                iv_assetMetadata.prune();
            }
            return saveNow(prunexml);
        }//save

        /// <summary>
        /// Walks classifiers, then artifacts, then related assets, and removes each entry whose
        /// isValid() returns false. It reads the metadata through getAssetMetadata() rather than
        /// the cached field.
        /// </summary>
        public override void removeInvalidItems() {
            AssetMetadata assetMetadata = getAssetMetadata();
            Vector classifiers = assetMetadata.getAllClassifiers();
            for (int i = 0; i < classifiers.size(); i++) {
                com.selrorex.common.metadata.asset.Classifier classifier = (com.selrorex.common.metadata.asset.Classifier)classifiers.elementAt(i);
                if (!classifier.isValid()) {
                    assetMetadata.removeClassifier(classifier);
                }
            }
            Vector artifacts = assetMetadata.getArtifacts();
            for (int i = 0; i < artifacts.size(); i++) {
                com.selrorex.common.metadata.asset.Artifact artifact =
                    (com.selrorex.common.metadata.asset.Artifact)artifacts.elementAt(i);
                if (!artifact.isValid()) {
                    assetMetadata.removeArtifact(artifact);
                }
            }
            Vector relatedAssets = assetMetadata.getRelatedAssets();
            for (int i = 0; i < relatedAssets.size(); i++) {
                com.selrorex.common.metadata.asset.RelatedAsset relatedAsset = (com.selrorex.common.metadata.asset.RelatedAsset)relatedAssets.elementAt(i);
                if (!relatedAsset.isValid()) {
                    assetMetadata.removeRelatedAsset(relatedAsset);
                }
            }
        }//removeInvalidItems

        private bool saveNow(bool prunexml) {
            if (prunexml) {
                iv_metadata.prune();
            }
            
            // A new CommonAssetSource is built for every save, using the connection passed to the
            // constructor.
            CommonAssetSource commonAssetSource = new CommonAssetSource(iv_connection);

            // add a new version
            commonAssetSource.storeAsset(this,
                MiscUtilities.createArtifactVersionString());
            
            // Returns true whenever storeAsset returns; failures reach the caller as exceptions
            // from storeAsset, not as false.
            return true;
        }//saveNow

/// <summary>
/// Finds the element by path within the named schema type. It sets the element's "reference"
/// attribute to the value, and its "type" attribute to "by-value" when byval is true or
/// "by-reference" otherwise.
/// </summary>
public static void setValueForElement(
            Metadata theMetadata,
            String theElementPath,
            String theElementValue,
            String theSchemaTypeName,
            bool byval) {

            /******************************************
             *  Sets the value for a particular Schema 
             *  attribute
             */

            Element theElement = theMetadata.getElement(theElementPath, 
                theSchemaTypeName);

            if (theElement != null) {
                String theElementName = theElement.getName();

                try {
                    ((com.selrorex.common.metadata.Attribute)theElement.getAttribute("reference"))
                        .setValueWithValidation(theElementValue);
                    // If the reference value is rejected, the exception skips this step, so the
                    // type attribute is left unchanged.
                    if (byval){
                        ((com.selrorex.common.metadata.Attribute)theElement.getAttribute("type"))
                            .setValueWithValidation("by-value");
                    }else {
                        ((com.selrorex.common.metadata.Attribute)theElement.getAttribute("type"))
                            .setValueWithValidation("by-reference");
                    }
                } catch (MetadataValueNotAllowedException mexcep) {
                    // Schema rejections are logged at level 10 and swallowed; the caller gets
                    // neither a return value nor an exception.
                    LogEvent.raiseLogEvent(10, "Asset Schema Error",
                        "Schema conflict exception raised for value \"" +
                        theElementValue + "\" on \"" + theElementName + "\"", null, mexcep);
                } 
            } else {
                // A missing element is also only logged, with a hint that names the path; nothing
                // is written.
                LogEvent.raiseLogEvent(10, "XML Element not found in schema",
                    "Could not find \"" + theElementPath + "\"", 
                    "The asset schema may be corrupt.  Please insure the schema contains " + theElementPath);                
            }//if    
        }//setValueForElement

        public static File createTemporaryArtifactFile(String fileName)
                 {
            // Looks up the application service by its registered name on every call; the cast
            // fails if that name maps to a different service type.
            IApplicationService applicationService =
                (IApplicationService)PluginServices.getService(
                    "IApplicationService");

            return applicationService.createTempFile(fileName);
        }//createTemporaryArtifactFile

        public static File createNewArtifactFile(Asset asset, ArtifactData artifactData)
                 {

            // Returns null when artifactData is null. Otherwise it creates a temporary file named
            // after the data's file name and writes the data into it.
            File artifactFile = null;

            if (artifactData != null) {
                String fileName = artifactData.getFileName();
                artifactFile = createTemporaryArtifactFile(fileName);
                artifactData.write(artifactFile);
            }
            return artifactFile;
        }//createNewArtifactFile
        
        /// <summary>
        /// Keeps only the part after the last path separator. Example: in "C:\\docs\\spec.txt" the
        /// last backslash is at index 7, so lastslash becomes 8 and "spec.txt" is returned. When
        /// both separators occur, the position after the last '/' wins because that check runs
        /// second. A reference with no separator is returned whole.
        /// </summary>
        private static String normalizeReference(String reference){
            int lastslash = 0;        

            if (reference.IndexOf('\\') != -1){
                lastslash = reference.LastIndexOf('\\') + 1;
            }
            
            if (reference.IndexOf('/') != -1){
                lastslash = reference.LastIndexOf('/') + 1;
            }
            
            reference = reference.Substring(lastslash);
            
            return reference;
        }//normalizeReference

        /// <summary>
        /// Downloads the artifact.
        /// </summary>
        public static File downloadArtifact(
                CommonAssetSource assetSource, 
                Asset asset, 
                com.selrorex.automation.asset.Artifact artifact)   {

            // Null inputs return null before any status event is created.
            if (asset == null || artifact == null)
                return null;

            StatusEvent statusEvent =
                new StatusEvent("Downloading " + artifact.getName() + "...");

            // The finally block finishes the status event on every exit path, including the early
            // return for by-reference artifacts.
            try {
                File downloadedFile = null;

                
                // By-reference artifacts have no stored content to fetch, so the method returns
                // null.
                if (!artifact.isByVal())
                    return downloadedFile;
                
                ArtifactData artifactData = null;
                try{
                    artifactData =
                        assetSource.getStoredArtifact(asset.getId(),
                        artifact.getId());
                }catch(NotFoundException exception){
                    // A missing stored artifact is logged at level 30 and the method carries on,
                    // so the caller still receives a temporary file with no content written to it.
                    LogEvent.raiseLogEvent(30,
                            "Artifact Not Found", "name=\"" + artifact.getName() + "\"",
                            null, exception);
                }

                // The temporary file is named after the last path segment of the artifact's value.
                String fileName = normalizeReference(artifact.getVal());

                downloadedFile = createTemporaryArtifactFile(fileName);

                if (artifactData != null) {
                    FileOutputStream fileOutputStream = new FileOutputStream(
                        downloadedFile);
                    artifactData.write(fileOutputStream);
                    fileOutputStream.close();
                }
                return downloadedFile;
            } finally {
                statusEvent.finished();
            }
        }//downloadArtifact

        /// <summary>
        /// Removes the artifact with the given id from the metadata; an unknown id changes
        /// nothing.
        /// </summary>
        public virtual void removeArtifact(String artifactID) {
            // The string is wrapped in an ArtifactID so it can be looked up in the cached
            // metadata.
            com.selrorex.common.metadata.asset.Artifact artifact = iv_assetMetadata.getArtifact(new ArtifactID(artifactID));
            if (artifact != null) {
                iv_assetMetadata.removeArtifact(artifact);
            }
        }//removeArtifact

        /// <summary>
        /// Removes the first classifier of the schema with the given value; none found changes
        /// nothing.
        /// </summary>
        public virtual void removeClassifier(String schema, String value) {
            Vector classifiers = iv_assetMetadata.getClassifiers(schema);
            // If getClassifiers returns null, the loop ends at once and nothing changes.
            for (int i = 0; classifiers != null && i < classifiers.size(); i++) {
                com.selrorex.common.metadata.asset.Classifier classifier = (com.selrorex.common.metadata.asset.Classifier)classifiers.elementAt(i);
                if (classifier.getValue().Equals(value)) {
                    iv_assetMetadata.removeClassifier(classifier);
                    // Returning here removes only the first match, so later classifiers with the
                    // same value remain.
                    return;
                }
            }
        }//removeClassifier

        /// <summary>
        /// Downloads the asset's mappings artifact into a temporary file; null when the asset has
        /// none.
        /// </summary>
        public static File getMappingsDataArtifact(CommonAssetSource assetSource, String assetId) {
            ArtifactData artifactData;
            try {
                // NotFoundException is the only failure turned into a null result; any other
                // failure propagates.
                artifactData = assetSource.getStoredArtifact(assetId, com.selrorex.automation.asset.Artifact.MAPPINGS_ID);
            } catch (NotFoundException) {
                return null;
            }
            // The name is fixed, so every call asks the application service for a file named
            // mappings.xml.
            File mappingsFile = createTemporaryArtifactFile("mappings.xml");
            FileOutputStream fileOutputStream = new FileOutputStream(mappingsFile);
            try {
                artifactData.write(fileOutputStream);
            } finally {
                // Closing in finally releases the stream even when the write throws.
                fileOutputStream.close();
            }
            return mappingsFile;
        }//getMappingsDataArtifact

        /// <summary>
        /// Instance shortcut that uses this asset and its own connection.
        /// </summary>
        private File downloadArtifact(com.selrorex.automation.asset.Artifact artifact)
                 {
            CommonAssetSource assetSource =
                new CommonAssetSource(iv_connection);
            
            return downloadArtifact(assetSource, this, artifact);
        }//downloadArtifact
        
        public override string getTemplateName() {
            // The template name is taken from the metadata's asset profile name.
            return iv_assetMetadata.getAssetProfileName();
        }

        public override string getType() {
            return iv_assetMetadata.getAssetType();
        }

        /// <summary>
        /// Works like setValueForElement with byval true; only the text of the not-found log
        /// message differs.
        /// </summary>
        public static void setByValueForElement(
            Metadata theMetadata, 
            String theElementPath, 
            String theElementValue,
            String theSchemaTypeName) {
            /******************************************
             *  Sets the value for a particular Schema
             *  attriubute as a by-value attribute
             */
        
            Element theElement = theMetadata.getElement(theElementPath, 
                theSchemaTypeName);

            if (theElement != null) {
                String theElementName = theElement.getName();

                try {
                    ((com.selrorex.common.metadata.Attribute)theElement.getAttribute("reference"))
                        .setValueWithValidation(theElementValue);
                    ((com.selrorex.common.metadata.Attribute)theElement.getAttribute("type"))
                        .setValueWithValidation("by-value");
                } catch (MetadataValueNotAllowedException mexcep) {
                   LogEvent.raiseLogEvent(10, "Asset Schema Error",
                        "Schema conflict exception raised for value \"" +
                        theElementValue + "\" on \"" + theElementName + "\"", null, mexcep);
                }
            } else {
                LogEvent.raiseLogEvent(10, "XML Element not found in schema",
                    "Could not find the " + theElementPath, 
                    "The asset schema may be corrupt.  Please insure the schema contains " + theElementPath);
            }
            }//setByValueForElement

        public override AssetMetadata getAssetMetadata() {
            return base.getAssetMetadata();
        }//getAssetMetadata()

        /// <summary>
        /// Holds three integer codes for submission modes and a reference to the owning asset; it
        /// defines no methods.
        /// </summary>
        public class SubmissionAction {
            public const int PerformPublish = 0;
            public const int SubmitAndEdit = 1;
            public const int Submit = 2;
            private CapturedAsset ac;

            public SubmissionAction(CapturedAsset a) {
                this.ac = a;
            }//SubmissionAction

        }//SubmissionAction

        /// <summary>
        /// A java Properties set bound to one artifact of an asset. The public constructor fills it
        /// from the artifact's downloaded content, while the private constructors build sets with
        /// no asset, artifact or loaded content.
        /// </summary>
        public class CaptureToolArtifact : Properties {
            public bool iv_dirty;
            public Asset iv_asset;
            public com.selrorex.automation.asset.Artifact iv_artifact;
            public File iv_tempFile;
            private CapturedAsset ad;

            public CaptureToolArtifact(
                CapturedAsset a,
                Asset asset,
                com.selrorex.automation.asset.Artifact artifact) {
                
                this.ad = a;
                // Fields are reset before asset and artifact are assigned, so load() starts with
                // iv_tempFile null until the download sets it.
                initializeInstanceFields();
                this.iv_asset = asset;
                this.iv_artifact = artifact;
                // Loading happens inside the constructor. Download and read failures are logged
                // and leave the set as it was, instead of failing construction.
                load();
            }//CaptureToolArtifact

            private CaptureToolArtifact(CapturedAsset a) {
                this.ad = a;
                initializeInstanceFields();
            }//CaptureToolArtifact

            private CaptureToolArtifact(CapturedAsset a, Properties defaults) : base(defaults) {
                this.ad = a;
                initializeInstanceFields();
            }//CaptureToolArtifact

            /// <summary>
            /// Each lookup logs the key and value at level 40, then returns the base Properties
            /// value; a missing key yields null.
            /// </summary>
            public override String getProperty(String key) {
                String val = base.getProperty(key);
                LogEvent.raiseLogEvent(40, "Setting Asset Property",
                    "key=[" + key + "]", "value=[" + val + "]");
                return val;
            }//getProperty

            public virtual bool isDirty() {
                return this.iv_dirty;
            }//isDirty

            private void handleStoreException(java.lang.Exception e) {
                LogEvent.raiseLogEvent(10, "Failed to save Asset Capture Tool information",
                    "Capture Tool specific information was not saved", null, e);
            }//handleStoreException

            /// <summary>
            /// Writes through store(OutputStream, String) into iv_tempFile and closes the stream in
            /// finally; handleStoreException logs any IOException. The completion event is logged
            /// and the dirty flag is cleared whether or not the write succeeded.
            /// </summary>
            public virtual void store() {
                try {
                    FileOutputStream outputStream = new FileOutputStream(iv_tempFile);
                    try {
                        store(outputStream, "Capture Tool Properties");
                    } finally {
                        outputStream.close();
                    }
                }catch(IOException e) {
                    handleStoreException(e);
                }//try
                LogEvent.raiseLogEvent(
                    40, "Stored Asset CaptureTool Artifact", null, null);
                this.iv_dirty = false;
            }//store

            [MethodImpl(MethodImplOptions.Synchronized)]
            public override void store(OutputStream out_, String header){ }//store

            /// <summary>
            /// Synchronized locks on this instance, so concurrent loads on the same set do not
            /// interleave.
            /// </summary>
            [MethodImpl(MethodImplOptions.Synchronized)]
            public override void load(InputStream inStream) {
                base.load(inStream);
            }//load

            private void handleLoadException(java.lang.Exception e) {
            }//handleLoadException

            /// <summary>
            /// Assumes ad has a connection. If downloadArtifact returns null, nothing is loaded.
            /// </summary>
            private void load() {
                try{
                    CommonAssetSource commonAssetSource =
                        new CommonAssetSource(ad.iv_connection);

                    // Uses the outer static downloadArtifact. It returns null for a null asset or
                    // artifact or for a by-reference artifact, and then nothing is loaded.
                    iv_tempFile = downloadArtifact(commonAssetSource, iv_asset, iv_artifact);
                    if (iv_tempFile == null)
                        return;

                    FileInputStream inputStream = new FileInputStream(iv_tempFile);
                    try {
                        load(inputStream);
                    } finally {
                        inputStream.close();
                    }
                }catch(AutomationException e) {
                    LogEvent.raiseLogEvent(10, "Failed to load Asset's CaptureTool information artifact",
                        "Some field defaults will not be available", null, e);
                }catch(FileNotFoundException e) {
                    LogEvent.raiseLogEvent(10, "Failed to load Asset's CaptureTool information artifact",
                        "Some field defaults will not be available", null, e);
                }catch(IOException e) {
                    LogEvent.raiseLogEvent(10, "Failed to load Asset's CaptureTool information artifact",
                        "Some field defaults will not be available", null, e);
                }//try
            }//load

            /// <summary>
            /// Gives all four fields defined starting values; every constructor calls it first.
            /// </summary>
            private void initializeInstanceFields() {
                this.iv_dirty = false;
                this.iv_asset = null;
                this.iv_artifact = null;
                this.iv_tempFile = null;
            }//initializeInstanceFields

        }//CaptureToolArtifact
    }//CapturedAsset
}//package
