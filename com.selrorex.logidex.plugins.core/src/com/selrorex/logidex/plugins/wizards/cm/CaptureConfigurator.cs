/*
 * Collects everything one asset capture needs: the chosen type and template, the asset's name,
 * version, description and overview, its classifiers and artifacts, the save action, and the
 * capture properties of the wizard. Until setCapturedAsset attaches a CapturedAsset, the getters
 * and setters work on initial values kept in fields. After that they read and write the asset and
 * its metadata, and the initial fields are left unused. The add methods put artifacts into the
 * asset metadata by value, by reference or by description, and also record each new artifact in
 * one of three per-containment tables. Capture properties live in a CaptureWizardProcessData
 * object, which is created fresh or loaded from a file and looked up under the name given to
 * setCaptureProcessName; saveCaptureArtifact writes it to disk and attaches the file to the asset.
 * Artifact queries and validity checks use the captured asset without a null check, so it must be
 * set before they are called.
 */
namespace com.selrorex.logidex.plugins.wizards.cm {
    using System;
    using com.selrorex.common.logging;
    using com.selrorex.logidex.plugins.core;
    
    
    /// <summary>
    ///  Class to configure a capture operation.
    ///  </summary>
    public class CaptureConfigurator : com.selrorex.logidex.plugins.extensibility.ICaptureConfigurator {
        
        /// <summary>
        ///  Normal Save values
        ///  </summary>
        public const int SAVE_ASSET = 1;
        
        /// <summary>
        ///  Save asset and Submit asset as Action
        ///  </summary>
        public const int PERFORM_PUBLISH = 2;
        
        /// <summary>
        ///  Edit Existing Asset value
        ///  </summary>
        /// This addition is made to differentiate Edit asset from save as
        /// we decided not to give version capability through capture wizard.
        /// hence changed save asset option will mean to create new version of the
        /// asset instead of updating the existing one in case of edit asset.
        public const int EDIT_ASSET = 4;
        
        /// <summary>
        ///  Save-action bits as the capture wizard tests them: SAVE and DO_NEW_VERSION store the
        ///  asset, DO_SUBMISSION also submits it, DO_UPDATE edits the stored asset.
        ///  </summary>
        public const int SAVE = SAVE_ASSET;
        
        /// <summary>
        /// Has the same value as SAVE_ASSET (1), so a test of the save action cannot tell a new
        /// version apart from a plain save.
        /// </summary>
        public const int DO_NEW_VERSION = SAVE_ASSET;
        
        /// <summary>
        /// Equal to PERFORM_PUBLISH (2). Since 1, 2 and 4 are distinct bits, a caller can combine
        /// them, for example 1 | 2 = 3; setSaveAction stores any int exactly as given.
        /// </summary>
        public const int DO_SUBMISSION = PERFORM_PUBLISH;
        
        /// <summary>
        /// Equal to EDIT_ASSET (4), the bit that marks an edit of an asset already stored.
        /// </summary>
        public const int DO_UPDATE = EDIT_ASSET;

        [com.ms.vjsharp.cor.JavaFlags(26)]
        private static string CLASS_NAME = "com.selrorex.logidex.plugins.wizards.cm.CaptureConfigurator";

        /// <summary>
        /// One logger is shared by every instance. Methods check isLoggable(Level.FINER) before
        /// calling entering or exiting, so tracing costs nothing when that level is off.
        /// </summary>
        private static com.selrorex.common.logging.Logger logger = com.selrorex.common.logging.Logger.getLogger(CLASS_NAME);
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static string SCHEMATYPE_OVERVIEW;
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static string TOOL_CREATED_FILE_SUFFIX;
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static string ASSET_OVERVIEW;
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static string PROPERTY_EVENT_TEMPLATE;
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static string PROPERTY_EVENT_TYPE;
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static string PROPERTY_EVENT_ASSET;
        
        [com.ms.vjsharp.cor.JavaFlags(26)]
        private static string INIT_VERSION;
        
        [com.ms.vjsharp.cor.JavaFlags(26)]
        private static string INIT_DESCRIPTION;
        
        /// <summary>
        /// The object the wizard captures. It is stored and returned exactly as given, with no type
        /// check, so any page can replace it through setResourceToCapture.
        /// </summary>
        private object m_resourceToCapture = null;
        
        /// <summary>
        /// Null until setCapturedAsset is called. Whether it is null decides, through
        /// isAssetCreated, whether the dual getters and setters use the initial fields or the
        /// asset.
        /// </summary>
        private com.selrorex.logidex.plugins.core.CapturedAsset m_capturedAsset;
        
        /// <summary>
        /// Stored by setRecapture and returned by isRecapture. No other logic in this class reads
        /// it.
        /// </summary>
        private bool m_isRecapture = false;
        
        /// <summary>
        /// The constructor's own list of the type definitions, in the order the given collection
        /// iterates them. getAssetTypeDefinitions hands out this list itself, so a caller that
        /// changes it changes this configurator's state.
        /// </summary>
        private java.util.ArrayList m_assetTypeDefinitions;
        
        /// <summary>
        /// Holds the reference passed to the constructor, with no copy made.
        /// getCompleteConstraintTemplate searches it by name.
        /// </summary>
        private java.util.Collection m_completeConstraintTemplates;
        
        /// <summary>
        /// Artifacts added by value, keyed by the string value of their ArtifactID. Adding again
        /// with the same id replaces the earlier entry. The initial capacity of 5 is only a sizing
        /// hint.
        /// </summary>
        private java.util.Hashtable m_byValArtifacts = new java.util.Hashtable(5);
        
        /// <summary>
        /// Artifacts added by reference. addByRefArtifact keys them by the ArtifactID object
        /// itself, not by its string value.
        /// </summary>
        private java.util.Hashtable m_byRefArtifacts = new java.util.Hashtable(5);
        
        /// <summary>
        /// Artifacts added by description. Like the by-reference table, it is keyed by the
        /// ArtifactID object passed to addByDescArtifact.
        /// </summary>
        private java.util.Hashtable m_byDescArtifacts = new java.util.Hashtable(5);
        
        /// <summary>
        /// Initial name, used while no captured asset exists. It starts empty.
        /// </summary>
        private string m_initAssetName = "";
        
        /// <summary>
        /// Initial version, which defaults to "1.0" until a caller sets another value or a captured
        /// asset takes over.
        /// </summary>
        private string m_initAssetVersion = "1.0";
        
        /// <summary>
        /// Initial type, set by the constructor to the name of the first type definition. It stays
        /// null when no types are given.
        /// </summary>
        private string m_initAssetType;
        
        /// <summary>
        /// Initial template, which the constructor derives from the initial type. It can stay null,
        /// see the constructor.
        /// </summary>
        private string m_initAssetTemplateName;
        
        private string m_initAssetDescription = "";
        
        /// <summary>
        /// Classifiers collected before the asset exists, held as CapturedClassifier entries.
        /// addClassifier skips duplicates with contains, so what counts as a duplicate depends on
        /// CapturedClassifier's equality.
        /// </summary>
        private java.util.ArrayList m_initClassifiers = new java.util.ArrayList();
        
        /// <summary>
        /// Submission note. It is only stored and returned here and does not depend on whether the
        /// asset exists.
        /// </summary>
        private string m_subNote = "";
        
        /// <summary>
        /// Overview text kept in memory while no overview file can take it.
        /// </summary>
        private string m_overview = "";
        
        /// <summary>
        /// Starts at 1, which is SAVE_ASSET, so a configurator that is never told otherwise does a
        /// plain save.
        /// </summary>
        private int m_saveAction = 1;
        
        /// <summary>
        /// Receives the property change events sent by the fire methods at the end of the class.
        /// </summary>
        private com.selrorex.logidex.plugins.core.ListenerList listeners = new com.selrorex.logidex.plugins.core.ListenerList();
        
        /// <summary>
        /// Name under which capture properties are stored. The three property getters log an error
        /// and return null while it is null.
        /// </summary>
        private string m_captureProcessName = null;
        
        /// <summary>
        /// File that holds the serialized capture properties. setCapturedArtifact sets it, or
        /// initProcessData creates it on demand as a temporary file.
        /// </summary>
        private java.io.File m_captureDataFile = null;
        
        /// <summary>
        /// The in-memory capture properties. They are written to m_captureDataFile by
        /// saveCaptureArtifact.
        /// </summary>
        private CaptureWizardProcessData m_processData;
        
        public CaptureConfigurator(java.util.Collection types, java.util.Collection completeConstraintTemplates) {
            // Each element of types is cast to AssetTypeDefinition while it is copied, so an
            // element of any other type makes the cast throw here.
            this.m_assetTypeDefinitions = new java.util.ArrayList();
            java.util.Iterator var_types_enum = types.iterator();
            
            com.selrorex.external.assetsource.AssetTypeDefinition at;
            while (var_types_enum.hasNext()) {
                at = ((com.selrorex.external.assetsource.AssetTypeDefinition)(var_types_enum.next()));
                this.m_assetTypeDefinitions.add(at);
            }
            // The first type is the initial one, as the capture wizard selects it while no type
            // is set.
            if (this.m_assetTypeDefinitions.size() > 0) {
                this.m_initAssetType = ((com.selrorex.external.assetsource.AssetTypeDefinition)(this.m_assetTypeDefinitions.get(0))).getName();
            }
            
            // Finds the definition of the initial type and takes its template. Example: for types
            // A (default template blank, templates [t1, t2]) and B, the initial type is A and the
            // initial template is t1.
            java.util.Iterator var_m_assetTypeDefinition_enum = this.m_assetTypeDefinitions.iterator();
            
            // The initial type name comes from element 0, so in the usual case the first element
            // matches itself and the break stops the search there. The name comparison ignores
            // case.
            while (var_m_assetTypeDefinition_enum.hasNext()) {
                com.selrorex.external.assetsource.AssetTypeDefinition atd = ((com.selrorex.external.assetsource.AssetTypeDefinition)(var_m_assetTypeDefinition_enum.next()));
                if (atd.getName().Equals(this.m_initAssetType, StringComparison.OrdinalIgnoreCase)) {
                    java.util.ArrayList templates = atd.getConstraintTemplateNames();
                    string defaultTemplate = atd.getDefaultConstraintTemplateName();
                    // A null default template, or one that is only whitespace, falls back to the
                    // first listed template name. If the type lists no templates, the initial
                    // template stays null.
                    if ((defaultTemplate != null)
                                && (defaultTemplate.Trim().Length > 0)) {
                        // Calls the getter a second time and stores its value untrimmed, so a
                        // default of " T " is kept as " T ".
                        this.m_initAssetTemplateName = atd.getDefaultConstraintTemplateName();
                    }
                    else if (templates.size() > 0) {
                        this.m_initAssetTemplateName = ((string)(templates.get(0)));
                    }
                    break;
                }
            }
            System.Console.Out.WriteLine("m_initAssetTemplateName " + this.m_initAssetTemplateName);
            // Kept for name lookups in getCompleteConstraintTemplate.
            this.m_completeConstraintTemplates = completeConstraintTemplates;
        }
        
        /// <summary>
        /// True exactly when a captured asset is attached. Every dual getter and setter, and the
        /// classifier methods, branch on this.
        /// </summary>
        public virtual bool isAssetCreated() {
            return ((this.m_capturedAsset == null) 
                        == false);
        }
        
        public virtual bool isRecapture() {
            return this.m_isRecapture;
        }
        
        public virtual void setRecapture(bool recapture) {
            this.m_isRecapture = recapture;
        }
        
        /// <summary>
        ///  Adds an IPropertyChangeListener
        ///  </summary>
        /// <param name="listener">
        ///  listener to be added
        ///  @param listener
        ///  </param>
        public virtual void addPropertyChangeListener(com.selrorex.logidex.plugins.core.IPropertyChangeListener listener) {
            this.listeners.add(listener);
        }
        
        /// <summary>
        ///  Removes an IPropertyChangeListener
        ///  </summary>
        /// <param name="listener">
        ///  listener to be removed
        ///  @param listener
        ///  </param>
        public virtual void removePropertyChangeListener(com.selrorex.logidex.plugins.core.IPropertyChangeListener listener) {
            this.listeners.remove(listener);
        }
        
        public virtual object getResourceToCapture() {
            return this.m_resourceToCapture;
        }
        
        /// <summary>
        ///  to change the resource provides a means to access the resource from
        ///  back door of pages.
        ///  </summary>
        public virtual void setResourceToCapture(object resourceToCapture) {
            this.m_resourceToCapture = resourceToCapture;
        }
        
        public virtual com.selrorex.logidex.plugins.core.CapturedAsset getCapturedAsset() {
            return this.m_capturedAsset;
        }
        
        public virtual void setCapturedAsset(com.selrorex.logidex.plugins.core.CapturedAsset asset) {
            // The initial fields are not copied into the new asset. From now on the getters report
            // the asset's own values, until the asset is set back to null.
            com.selrorex.logidex.plugins.core.CapturedAsset oldCapturedAsset = this.m_capturedAsset;
            this.m_capturedAsset = asset;
            // Listeners hear of the change only if the new value differs from the old one under
            // !=, so setting the same asset twice, or null twice, sends no event.
            if (this.m_capturedAsset != oldCapturedAsset) {
                this.fireCapturedAssetChanged(oldCapturedAsset, asset);
            }
        }
        
        /// <summary>
        /// Linear search by name that ignores case. There is no break, so when names repeat the
        /// last match wins. It returns null when nothing matches, including when name is null,
        /// because String.Equals gives false for a null argument.
        /// </summary>
        private com.selrorex.common.metadata.asset.CompositeConstraintTemplate getCompleteConstraintTemplate(string name) {
            com.selrorex.common.metadata.asset.CompositeConstraintTemplate template = null;
            java.util.Iterator var_m_completeConstraintTemplates_enum = this.m_completeConstraintTemplates.iterator();
            
            while (var_m_completeConstraintTemplates_enum.hasNext()) {
                com.selrorex.common.metadata.asset.CompositeConstraintTemplate tp = ((com.selrorex.common.metadata.asset.CompositeConstraintTemplate)(var_m_completeConstraintTemplates_enum.next()));
                if (tp.getName().Equals(name, StringComparison.OrdinalIgnoreCase)) {
                    template = tp;
                }
            }
            return template;
        }
        
        /// <summary>
        /// Same search over the type definitions: case is ignored, the last duplicate wins, and
        /// null is returned when there is no match.
        /// </summary>
        public virtual com.selrorex.external.assetsource.AssetTypeDefinition getAssetTypeDefinition(string name) {
            com.selrorex.external.assetsource.AssetTypeDefinition template = null;
            java.util.Iterator var_types_enum = this.m_assetTypeDefinitions.iterator();
            
            while (var_types_enum.hasNext()) {
                com.selrorex.external.assetsource.AssetTypeDefinition at = ((com.selrorex.external.assetsource.AssetTypeDefinition)(var_types_enum.next()));
                if (at.getName().Equals(name, StringComparison.OrdinalIgnoreCase)) {
                    template = at;
                }
            }
            return template;
        }
        
        public virtual string getAssetName() {
            if (this.isAssetCreated()) {
                return this.m_capturedAsset.getName();
            }
            return this.m_initAssetName;
        }
        
        public virtual string getAssetVersion() {
            if (this.isAssetCreated()) {
                return this.m_capturedAsset.getVersion();
            }
            return this.m_initAssetVersion;
        }
        
        public virtual java.util.ArrayList getAssetTypeDefinitions() {
            return this.m_assetTypeDefinitions;
        }
        
        /// <summary>
        /// Once the asset exists, the type is read from its metadata rather than from the asset
        /// object.
        /// </summary>
        public virtual string getAssetType() {
            if (this.isAssetCreated()) {
                return this.m_capturedAsset.getAssetMetadata().getAssetType();
            }
            return this.m_initAssetType;
        }
        
        /// <summary>
        /// Once the asset exists, this reads the asset's getTemplate, while setAssetTemplateName
        /// writes the profile name in the metadata.
        /// </summary>
        public virtual string getAssetTemplateName() {
            if (this.isAssetCreated()) {
                return this.m_capturedAsset.getTemplate();
            }
            return this.m_initAssetTemplateName;
        }
        
        public virtual string getAssetDescription() {
            if (this.isAssetCreated()) {
                return this.m_capturedAsset.getAssetMetadata().getAssetDescription();
            }
            return this.m_initAssetDescription;
        }
        
        /// <summary>
        ///  The setters mirror the getters: once the captured asset exists they change it,
        ///  before that the initial values.
        ///  </summary>
        public virtual void setAssetName(string name) {
            if (this.isAssetCreated()) {
                this.m_capturedAsset.setName(name);
            }
            else {
                this.m_initAssetName = name;
            }
        }
        
        public virtual void setAssetVersion(string version) {
            if (this.isAssetCreated()) {
                this.m_capturedAsset.setVersion(version);
            }
            else {
                this.m_initAssetVersion = version;
            }
        }
        
        public virtual void setAssetType(string assetType) {
            if (this.isAssetCreated()) {
                // Changes the metadata's type only. The template or profile name is not touched
                // here.
                this.m_capturedAsset.getAssetMetadata().setAssetType(assetType);
            }
            else {
                this.m_initAssetType = assetType;
            }
        }
        
        public virtual void setAssetTemplateName(string templateName) {
            if (this.isAssetCreated()) {
                this.m_capturedAsset.getAssetMetadata().setAssetProfileName(templateName);
            }
            else {
                this.m_initAssetTemplateName = templateName;
            }
        }
        
        public virtual void setAssetDescription(string desc) {
            if (this.isAssetCreated()) {
                this.m_capturedAsset.getAssetMetadata().setAssetDescription(desc);
            }
            else {
                this.m_initAssetDescription = desc;
            }
        }
        
        /// <summary>
        ///  Once the asset exists the text goes into its overview file, as getAssetOverview reads
        ///  it back; without such a file it is kept in memory.
        ///  </summary>
        public virtual void setAssetOverview(string over) {
            // Only a created asset can supply an OVERVIEW_FILE property. The value is expected to
            // be a java.io.File and is cast to one below.
            object overviewObj = this.isAssetCreated() ? this.m_capturedAsset.getProperty("OVERVIEW_FILE") : null;
            if (overviewObj != null) {
                // File.WriteAllText replaces the whole file and writes UTF-8 without a byte order
                // mark.
                System.IO.File.WriteAllText(((java.io.File)(overviewObj)).getAbsolutePath(), over);
            }
            else {
                this.m_overview = over;
            }
        }
        
        /// <summary>
        /// With an asset, this reads the whole overview file. If the asset has no overview file,
        /// the result is "" whatever m_overview holds. Without an asset, it returns the in-memory
        /// text.
        /// </summary>
        public virtual string getAssetOverview() {
            if (CaptureConfigurator.logger.isLoggable(Level.FINER)) {
                CaptureConfigurator.logger.entering("CaptureConfigurator", "setAssetOverview");
            }
            string text = "";
            if (this.isAssetCreated()) {
                try {
                    object overviewObj = this.m_capturedAsset.getProperty("OVERVIEW_FILE");
                    if (overviewObj != null) {
                        java.io.File overviewFile = ((java.io.File)(overviewObj));
                        java.io.FileInputStream reader = new java.io.FileInputStream(overviewFile);
                        // The file's size is read once and cast to int, and it sets how many bytes
                        // are read.
                        int length = ((int)(overviewFile.length()));
                        int pos = 0;
                        sbyte[] buffer = new sbyte[length];
                        // A single read may return fewer bytes than asked for, so the loop reads
                        // until pos reaches length. Example: a 10-byte file read first as 6 bytes
                        // and then as 4 ends with pos = 10.
                        while (pos < length) {
                            pos += reader.read(buffer, pos, (length - pos));
                        }
                        // Builds the returned string from the raw bytes that were read.
                        text = com.ms.vjsharp.lang.StringImpl.createString(buffer);
                        reader.close();
                    }
                }
                catch (java.io.IOException ex) {
                    CaptureConfigurator.logger.severe("CaptureConfigurator", "getAssetOverview", com.ms.vjsharp.lang.ObjectImpl.jloToString(ex));
                }
            }
            else {
                text = this.m_overview;
            }
            if (CaptureConfigurator.logger.isLoggable(Level.FINER)) {
                CaptureConfigurator.logger.exiting("CaptureConfigurator", "setAssetOverview");
            }
            return text;
        }
        
        /// <summary>
        /// Asks the asset metadata for a new id for the given category. It needs the captured asset
        /// to be set. The add overloads that take no id use it.
        /// </summary>
        public virtual com.selrorex.common.metadata.asset.ArtifactID generateArtifactId(string str) {
            return this.m_capturedAsset.getAssetMetadata().generateArtifactId(str);
        }
        
        /// <summary>
        /// The note is only stored. Its caller reads it back through getSubmissionNote.
        /// </summary>
        public virtual void setSubmissionNote(string note) {
            if (CaptureConfigurator.logger.isLoggable(Level.FINER)) {
                CaptureConfigurator.logger.entering("CaptureConfigurator", "setSubmissionNote", new object[] {
                            note});
            }
            this.m_subNote = note;
            if (CaptureConfigurator.logger.isLoggable(Level.FINER)) {
                CaptureConfigurator.logger.exiting("CaptureConfigurator", "setSubmissionNote");
            }
        }
        
        public virtual string getSubmissionNote() {
            return this.m_subNote;
        }
        
        public virtual void setSaveAction(int action) {
            if (CaptureConfigurator.logger.isLoggable(Level.FINER)) {
                CaptureConfigurator.logger.entering("CaptureConfigurator", "setSaveAction");
            }
            // No range check is done; any int is kept and returned by getSaveAction.
            this.m_saveAction = action;
            if (CaptureConfigurator.logger.isLoggable(Level.FINER)) {
                CaptureConfigurator.logger.exiting("CaptureConfigurator", "setSaveAction");
            }
        }
        
        public virtual int getSaveAction() {
            return this.m_saveAction;
        }
        
        /// <summary>
        /// Returns a new list filled from the table's values, so changing the list does not change
        /// the table. Hashtable enumeration does not keep insertion order. The list holds only
        /// artifacts added by value through this configurator, not every artifact of the asset.
        /// </summary>
        public virtual java.util.ArrayList getByValArtifacts() {
            java.util.ArrayList artifacts = new java.util.ArrayList();
            java.util.Enumeration var_m_byValArtifacts_enum = this.m_byValArtifacts.elements();
            
            while (var_m_byValArtifacts_enum.hasMoreElements()) {
                artifacts.add(var_m_byValArtifacts_enum.nextElement());
            }
            return artifacts;
        }
        
        /// <exception cref="com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException">
        /// </exception>
        public virtual void addByValueArtifact(string name, string category, string fileName, string sourceAbsoluteFileName, com.selrorex.common.metadata.asset.ArtifactID artifactID) {
            try {
                // First looks in the category for an existing artifact whose reference is null or
                // blank, and fills that slot instead of adding a new artifact.
                java.util.Vector artifacts = this.m_capturedAsset.getAssetMetadata().getArtifacts(category);
                com.selrorex.common.metadata.asset.Artifact emptyArt = null;
                for (int i = 0; (i < artifacts.size()); i++) {
                    com.selrorex.common.metadata.asset.Artifact art = ((com.selrorex.common.metadata.asset.Artifact)(artifacts.elementAt(i)));
                    // The break keeps the first blank slot found. Example: a category holding one
                    // artifact with reference "" gets that artifact filled in, and no new artifact
                    // is created.
                    if ((art.getReference() == null) || (art.getReference().Trim().Length == 0)) {
                        emptyArt = art;
                        break;
                    }
                }
                if (emptyArt != null) {
                    emptyArt.setName(name);
                    emptyArt.setContainment(com.selrorex.common.metadata.asset.Containment.BY_VALUE);
                    emptyArt.setReference(fileName);
                    // Each add stamps a freshly created version string from CapturedAsset.
                    emptyArt.setVersionInfo(com.selrorex.logidex.plugins.core.CapturedAsset.createArtifactVersionString());
                    emptyArt.setId(artifactID);
                    emptyArt.setSourceFilename(sourceAbsoluteFileName);
                    // Both branches record the artifact under the string value of its id, so this
                    // table can be looked up by plain strings.
                    this.m_byValArtifacts.put(artifactID.getValue(), emptyArt);
                }
                else {
                    // No blank slot was found, so the metadata creates a new by-value artifact.
                    // The source file name is set on it afterwards.
                    com.selrorex.common.metadata.asset.Artifact art = this.m_capturedAsset.getAssetMetadata().setArtifact(category, name, com.selrorex.common.metadata.asset.Containment.BY_VALUE, fileName, com.selrorex.logidex.plugins.core.CapturedAsset.createArtifactVersionString(), artifactID);
                    art.setSourceFilename(sourceAbsoluteFileName);
                    this.m_byValArtifacts.put(artifactID.getValue(), art);
                }
            }
            catch (com.selrorex.common.metadata.MetadataValueNotAllowedException e) {
                throw new com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException(("Can not add by-balue artufact. " 
                                + e.getMessage()));
            }
            catch (com.selrorex.common.metadata.MetadataSchemaConflictException e) {
                throw new com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException(("Can not add by-balue artufact. " 
                                + e.getMessage()));
            }
        }
        
        /// <exception cref="com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException">
        /// </exception>
        public virtual void addByValueArtifact(string name, string category, string fileName, string sourceAbsoluteFileName) {
            // Lets the metadata pick the id for the category, then delegates to the full overload.
            this.addByValueArtifact(name, category, fileName, sourceAbsoluteFileName, this.generateArtifactId(category));
        }
        
        /// <exception cref="com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException">
        /// </exception>
        public virtual void addArtifact(com.selrorex.logidex.plugins.extensibility.IExtensibleArtifact artifact) {
            // Uses the artifact's own id if it has one, and otherwise generates an id for its
            // category.
            com.selrorex.common.metadata.asset.ArtifactID toUse = artifact.getArtifactID();
            if (toUse == null) {
                toUse = this.generateArtifactId(artifact.getArtifactCategory());
            }
            // By value and by reference are tested explicitly. Any other containment value, not
            // only description, is added as by-description.
            if (artifact.getContainment() == com.selrorex.logidex.plugins.extensibility.ExtensibleArtifact.COMPOSITION_BY_VALUE) {
                this.addByValueArtifact(artifact.getArtifactName(), artifact.getArtifactCategory(), artifact.getReference(), artifact.getSourceFile(), toUse);
            }
            else if (artifact.getContainment() == com.selrorex.logidex.plugins.extensibility.ExtensibleArtifact.ABSTRACTION_BY_REFERENCE) {
                this.addByRefArtifact(artifact.getArtifactName(), artifact.getArtifactCategory(), artifact.getReference(), toUse);
            }
            else {
                this.addByDescArtifact(artifact.getArtifactName(), artifact.getArtifactCategory(), artifact.getReference(), toUse);
            }
        }
        
        /// <exception cref="com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException">
        /// </exception>
        public virtual void addByRefArtifact(string name, string category, string artURL, com.selrorex.common.metadata.asset.ArtifactID artifactID) {
            try {
                // Unlike the by-value add, this always creates a new artifact and never reuses a
                // blank slot.
                com.selrorex.common.metadata.asset.Artifact art = this.m_capturedAsset.getAssetMetadata().setArtifact(category, name, com.selrorex.common.metadata.asset.Containment.BY_REFERENCE, artURL, com.selrorex.logidex.plugins.core.CapturedAsset.createArtifactVersionString(), artifactID);
                this.m_byRefArtifacts.put(artifactID, art);
            }
            catch (com.selrorex.common.metadata.MetadataValueNotAllowedException e) {
                throw new com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException(("Can not add by-reference artufact. " 
                                + e.getMessage()));
            }
            catch (com.selrorex.common.metadata.MetadataSchemaConflictException e) {
                throw new com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException(("Can not add by-reference artufact. " 
                                + e.getMessage()));
            }
        }
        
        /// <exception cref="com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException">
        /// </exception>
        public virtual void addByRefArtifact(string name, string category, string artURL) {
            this.addByRefArtifact(name, category, artURL, this.generateArtifactId(category));
        }
        
        /// <exception cref="com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException">
        /// </exception>
        public virtual void addByDescArtifact(string name, string category, string description, com.selrorex.common.metadata.asset.ArtifactID artifactID) {
            try {
                // Also always creates a new artifact. The description text is stored as the
                // artifact's reference value.
                com.selrorex.common.metadata.asset.Artifact art = this.m_capturedAsset.getAssetMetadata().setArtifact(category, name, com.selrorex.common.metadata.asset.Containment.BY_DESCRIPTION, description, com.selrorex.logidex.plugins.core.CapturedAsset.createArtifactVersionString(), artifactID);
                this.m_byDescArtifacts.put(artifactID, art);
            }
            catch (com.selrorex.common.metadata.MetadataValueNotAllowedException e) {
                throw new com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException(("Can not add by-desc artufact. " 
                                + e.getMessage()));
            }
            catch (com.selrorex.common.metadata.MetadataSchemaConflictException e) {
                throw new com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException(("Can not add by-desc artufact. " 
                                + e.getMessage()));
            }
        }
        
        /// <exception cref="com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException">
        /// </exception>
        public virtual void addByDescArtifact(string name, string category, string description) {
            this.addByDescArtifact(name, category, description, this.generateArtifactId(category));
        }
        
        /// <exception cref="com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException">
        /// </exception>
        public virtual void removeByValueArtifact(string artifactID) {
            try {
                // The asset is changed first. If it throws, the next line is skipped, so the table
                // keeps its entry whenever the asset still has the artifact.
                this.m_capturedAsset.removeArtifact(artifactID);
                this.m_byValArtifacts.remove(artifactID);
            }
            catch (com.selrorex.automation.AutomationException e) {
                throw new com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException(("Can not remove by Val Artifact. " 
                                + e.getMessage()));
            }
        }
        
        /// <exception cref="com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException">
        /// </exception>
        public virtual void removeByRefArtifact(string artifactID) {
            try {
                // Asset first, then table, so an exception from the asset leaves the table
                // untouched.
                this.m_capturedAsset.removeArtifact(artifactID);
                this.m_byRefArtifacts.remove(artifactID);
            }
            catch (com.selrorex.automation.AutomationException e) {
                throw new com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException(("Can not remove by Ref Artifact. " 
                                + e.getMessage()));
            }
        }
        
        /// <exception cref="com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException">
        /// </exception>
        public virtual void removeByDescArtifact(string artifactID) {
            try {
                // Asset first, then table, with the same ordering as the other two remove methods.
                this.m_capturedAsset.removeArtifact(artifactID);
                this.m_byDescArtifacts.remove(artifactID);
            }
            catch (com.selrorex.automation.AutomationException e) {
                throw new com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException(("Can not remove by Desc Artifact. " 
                                + e.getMessage()));
            }
        }
        
        /// <exception cref="com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException">
        /// </exception>
        public virtual void removeArtifact(string artifactID) {
            // Does nothing when no asset exists. Otherwise the asset's own artifact decides the
            // containment, and anything that is neither by value nor by reference is removed as
            // by-description.
            if (this.isAssetCreated()) {
                com.selrorex.automation.asset.Artifact art = this.m_capturedAsset.getArtifact(artifactID);
                if (art.isByVal()) {
                    this.removeByValueArtifact(artifactID);
                }
                else if (art.isByRef()) {
                    this.removeByRefArtifact(artifactID);
                }
                else {
                    this.removeByDescArtifact(artifactID);
                }
            }
        }
        
        /// <exception cref="com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException">
        /// </exception>
        public virtual void restoreArtifact(string artifactID, com.selrorex.logidex.plugins.extensibility.IExtensibleArtifact savedArtifactFromMetadata) {
            // Removes the current artifact, then writes the saved one back with its own category,
            // name, reference and id and a new version string. Unlike the add methods, it records
            // nothing in the three tables and sets no source file name.
            this.removeArtifact(artifactID);
            try {
                if (savedArtifactFromMetadata.getContainment() == com.selrorex.logidex.plugins.extensibility.ExtensibleArtifact.COMPOSITION_BY_VALUE) {
                    this.m_capturedAsset.getAssetMetadata().setArtifact(savedArtifactFromMetadata.getArtifactCategory(), savedArtifactFromMetadata.getArtifactName(), com.selrorex.common.metadata.asset.Containment.BY_VALUE, savedArtifactFromMetadata.getReference(), com.selrorex.logidex.plugins.core.CapturedAsset.createArtifactVersionString(), savedArtifactFromMetadata.getArtifactID());
                }
                else if (savedArtifactFromMetadata.getContainment() == com.selrorex.logidex.plugins.extensibility.ExtensibleArtifact.ABSTRACTION_BY_REFERENCE) {
                    this.m_capturedAsset.getAssetMetadata().setArtifact(savedArtifactFromMetadata.getArtifactCategory(), savedArtifactFromMetadata.getArtifactName(), com.selrorex.common.metadata.asset.Containment.BY_REFERENCE, savedArtifactFromMetadata.getReference(), com.selrorex.logidex.plugins.core.CapturedAsset.createArtifactVersionString(), savedArtifactFromMetadata.getArtifactID());
                }
                else {
                    this.m_capturedAsset.getAssetMetadata().setArtifact(savedArtifactFromMetadata.getArtifactCategory(), savedArtifactFromMetadata.getArtifactName(), com.selrorex.common.metadata.asset.Containment.BY_DESCRIPTION, savedArtifactFromMetadata.getReference(), com.selrorex.logidex.plugins.core.CapturedAsset.createArtifactVersionString(), savedArtifactFromMetadata.getArtifactID());
                }
            }
            catch (com.selrorex.common.metadata.MetadataValueNotAllowedException ex) {
                throw new com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException(("Can not add by-reference artufact. " 
                                + ex.getMessage()));
            }
            catch (com.selrorex.common.metadata.MetadataSchemaConflictException ex) {
                throw new com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException(("Can not add by-reference artufact. " 
                                + ex.getMessage()));
            }
        }
        
        public virtual com.selrorex.logidex.plugins.extensibility.IExtensibleArtifact getExtensibleArtifact(string artifactID) {
            // The string id is wrapped in an ArtifactID for the metadata lookup. convertArtifact
            // turns a null artifact into null.
            com.selrorex.common.metadata.asset.ArtifactID id = new com.selrorex.common.metadata.asset.ArtifactID(artifactID);
            com.selrorex.common.metadata.asset.Artifact art = this.m_capturedAsset.getAssetMetadata().getArtifact(id);
            return this.convertArtifact(art);
        }
        
        public virtual com.selrorex.logidex.plugins.extensibility.IExtensibleArtifact[] getExtensibleArtifacts(string category) {
            java.util.Vector metaArtifacts = this.m_capturedAsset.getAssetMetadata().getArtifacts(category);
            java.util.Vector found = new java.util.Vector();
            // Artifacts whose id value is the empty string are skipped, so the result can be
            // shorter than the category's artifact list.
            for (int i = 0, n = metaArtifacts.size(); i < n; i++) {
                com.selrorex.common.metadata.asset.Artifact art = ((com.selrorex.common.metadata.asset.Artifact)(metaArtifacts.elementAt(i)));
                if (!art.getId().getValue().Equals("")) {
                    found.addElement(this.convertArtifact(art));
                }
            }
            // Copies the kept artifacts into an array of exactly the right size, in the order the
            // metadata listed them.
            com.selrorex.logidex.plugins.extensibility.IExtensibleArtifact[] artifacts = new com.selrorex.logidex.plugins.extensibility.IExtensibleArtifact[found.size()];
            for (int i = 0, n = found.size(); i < n; i++) {
                artifacts[i] = ((com.selrorex.logidex.plugins.extensibility.IExtensibleArtifact)(found.elementAt(i)));
            }
            return artifacts;
        }
        
        public virtual com.selrorex.logidex.plugins.extensibility.IExtensibleArtifact[] getExtensibleArtifacts() {
            // Unlike the category overload, this keeps every artifact, including those with an
            // empty id value.
            java.util.Vector metaArtifacts = this.m_capturedAsset.getAssetMetadata().getArtifacts();
            com.selrorex.logidex.plugins.extensibility.IExtensibleArtifact[] artifacts = new com.selrorex.logidex.plugins.extensibility.IExtensibleArtifact[metaArtifacts.size()];
            for (int i = 0, n = metaArtifacts.size(); i < n; i++) {
                com.selrorex.common.metadata.asset.Artifact art = ((com.selrorex.common.metadata.asset.Artifact)(metaArtifacts.elementAt(i)));
                artifacts[i] = this.convertArtifact(art);
            }
            return artifacts;
        }
        
        /// <summary>
        ///  Converts LogiCM asset artifact to an extensible artifact
        ///  </summary>
        private com.selrorex.logidex.plugins.extensibility.IExtensibleArtifact convertArtifact(com.selrorex.common.metadata.asset.Artifact art) {
            com.selrorex.logidex.plugins.extensibility.IExtensibleArtifact eArt = null;
            if (art != null) {
                // The default is by-value, so any containment value other than "by-description" or
                // "by-reference" is reported as by-value.
                int containment = com.selrorex.logidex.plugins.extensibility.ExtensibleArtifact.COMPOSITION_BY_VALUE;
                if (art.getContainment().getValue().Equals("by-description")) {
                    containment = com.selrorex.logidex.plugins.extensibility.ExtensibleArtifact.DESCRIPTION_BY_DECRIPTION;
                }
                else if (art.getContainment().getValue().Equals("by-reference")) {
                    containment = com.selrorex.logidex.plugins.extensibility.ExtensibleArtifact.ABSTRACTION_BY_REFERENCE;
                }
                // The last constructor argument is null. The id is set afterwards from the string
                // value of the metadata artifact's id.
                eArt = new com.selrorex.logidex.plugins.extensibility.ExtensibleArtifact(art.getCategory(), art.getName(), containment, art.getReference(), null);
                ((com.selrorex.logidex.plugins.extensibility.ExtensibleArtifact)(eArt)).setArtifactID(art.getId().getValue());
            }
            return eArt;
        }
        
        public virtual bool isArtifactFromCurrentTemplate(string artCategory) {
            // True when any artifact candidate of the current metadata has the given category as
            // its schema type name, ignoring case. A null candidate vector gives false.
            java.util.Vector v = this.m_capturedAsset.getAssetMetadata().getAllArtifactCandidates();
            for (int i = 0; ((v != null) 
                        && (i < v.size())); i++) {
                com.selrorex.common.metadata.Candidate c = ((com.selrorex.common.metadata.Candidate)(v.elementAt(i)));
                if (artCategory.Equals(c.getSchemaTypeName(), StringComparison.OrdinalIgnoreCase)) {
                    return true;
                }
            }
            return false;
        }
        
        public virtual bool isClassifierFromCurrentTemplate(string shemaTypeName) {
            // bugfix for: 
            //   if the file descriptor group candidates has name attribute, then
            //   getAllArtifactCandidates does not find these candidates, therefore
            //   the classifiers added as children of the file descriptor group cand
            //   are not discoverable by the normal code.  
            com.selrorex.common.metadata.Element e = this.m_capturedAsset.getAssetMetadata().getMetadata().getTopElement().getElementByName(com.selrorex.common.metadata.asset.AssetMetadata.SELROREX_DESCRIPTOR_GROUP_PATH, com.selrorex.common.metadata.asset.AssetMetadata.SELROREX_DESCRIPTOR_GROUP_TYPE);
            // Searches the candidates under the descriptor group element rather than all artifact
            // candidates, as the note above explains.
            java.util.Vector v = e.getAllChildCandidates(false);
            // Matching ignores case, and a null candidate vector gives false.
            for (int i = 0; ((v != null) 
                        && (i < v.size())); i++) {
                com.selrorex.common.metadata.Candidate c = ((com.selrorex.common.metadata.Candidate)(v.elementAt(i)));
                if (shemaTypeName.Equals(c.getSchemaTypeName(), StringComparison.OrdinalIgnoreCase)) {
                    return true;
                }
            }
            return false;
        }
        
        /// <exception cref="com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException">
        /// </exception>
        public virtual void addClassifier(string schema, string value) {
            // With an asset, the pair is added only if the asset does not already report a
            // classifier for that schema and value, so adding twice leaves one entry.
            if (this.isAssetCreated()) {
                try {
                    if (this.m_capturedAsset.getClassifier(schema, value) == null) {
                        this.m_capturedAsset.addClassifier(schema, value);
                    }
                }
                catch (com.selrorex.automation.AutomationException e) {
                    throw new com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException(("Can not add Classifier. " 
                                    + e.getMessage()));
                }
            }
            else {
                // Without an asset, the pair is queued in m_initClassifiers. Duplicate detection
                // here relies on CapturedClassifier's equality through contains.
                CapturedClassifier classifier = new CapturedClassifier(schema, value);
                if (!this.m_initClassifiers.contains(classifier)) {
                    this.m_initClassifiers.add(classifier);
                }
            }
        }
        
        public virtual java.util.Collection getClassifiers() {
            // With an asset, every call builds a new list of CapturedClassifier copies, so changes
            // to the list do not reach the asset.
            if (this.isAssetCreated()) {
                java.util.Collection classifiers = new java.util.ArrayList();
                java.util.Vector cls = this.m_capturedAsset.getAssetMetadata().getClassifiers();
                java.util.Enumeration clsEnum = cls.elements();
                while (clsEnum.hasMoreElements()) {
                    com.selrorex.common.metadata.asset.Classifier cl = ((com.selrorex.common.metadata.asset.Classifier)(clsEnum.nextElement()));
                    classifiers.add(new CapturedClassifier(cl.getSchemaTypeName(), cl.getValue()));
                }
                return classifiers;
            }
            // Without an asset, this returns the pending list itself, so a caller that changes it
            // changes what this configurator holds.
            return this.m_initClassifiers;
        }
        
        public virtual java.util.Collection getClassifiers(string schema) {
            if (this.isAssetCreated()) {
                java.util.Collection classifiers = new java.util.ArrayList();
                // With an asset, the metadata filters by schema and the matches are copied into a
                // new list.
                java.util.Vector cls = this.m_capturedAsset.getAssetMetadata().getClassifiers(schema);
                java.util.Enumeration clsEnum = cls.elements();
                while (clsEnum.hasMoreElements()) {
                    com.selrorex.common.metadata.asset.Classifier cl = ((com.selrorex.common.metadata.asset.Classifier)(clsEnum.nextElement()));
                    classifiers.add(new CapturedClassifier(cl.getSchemaTypeName(), cl.getValue()));
                }
                return classifiers;
            }
            java.util.ArrayList results = new java.util.ArrayList();
            java.util.Iterator var_m_initClassifier_enum = this.m_initClassifiers.iterator();
            
            while (var_m_initClassifier_enum.hasNext()) {
                com.selrorex.logidex.plugins.extensibility.ICapturedClassifier cls = ((com.selrorex.logidex.plugins.extensibility.ICapturedClassifier)(var_m_initClassifier_enum.next()));
                // The filter over pending classifiers compares schema with exact, case-sensitive
                // string equality. A null schema throws a NullReferenceException here.
                if (schema.Equals(cls.getSchema())) {
                    results.add(cls);
                }
            }
            return results;
        }
        
        /// <exception cref="com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException">
        /// </exception>
        public virtual void removeClassifier(string schema, string value) {
            if (this.isAssetCreated()) {
                try {
                    // Failures reported by the asset become CaptureConfiguratorException with the
                    // original message kept.
                    this.m_capturedAsset.removeClassifier(schema, value);
                }
                catch (com.selrorex.automation.AutomationException e) {
                    throw new com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException(("Can not remove Classifier. " 
                                    + e.getMessage()));
                }
            }
            else {
                java.util.Iterator var_m_initClassifier_enum = this.m_initClassifiers.iterator();
                // i follows the position of the current element so that it can be removed by
                // index.
                int i = 0;
                while (var_m_initClassifier_enum.hasNext()) {
                    com.selrorex.logidex.plugins.extensibility.ICapturedClassifier cls = ((com.selrorex.logidex.plugins.extensibility.ICapturedClassifier)(var_m_initClassifier_enum.next()));
                    // Both schema and value must match exactly and with the same case. Only the
                    // first matching entry is removed.
                    if (schema.Equals(cls.getSchema()) 
                                && value.Equals(cls.getValue())) {
                        this.m_initClassifiers.remove(i);
                        // Stopping right after the removal keeps the iterator from being advanced
                        // over a list it no longer matches.
                        break;
                    }
                    i++;
                }
            }
        }
        
        /// <exception cref="com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException">
        /// </exception>
        public virtual bool isValid() {
            // Delegates validation to the asset metadata, so the captured asset must exist before
            // this is called.
            return this.m_capturedAsset.getAssetMetadata().isValid();
        }
        
        /// <summary>
        ///  check for null value, if it is null then create a new captured artifacts
        ///  file. its name will be automatically generated. In this case the capture
        ///  dialog should set the content of the artifacts with wizard provided
        ///  capture properties.
        ///  </summary>
        /// <exception cref="java.io.IOException">
        /// </exception>
        public virtual void setCapturedArtifact(java.io.File captureDataFile) {
            System.Console.Out.WriteLine("setCapturedArtifact = " + captureDataFile);
            // With no file, a temporary capture properties file is created and new process data is
            // started for the current process name. Call setCaptureProcessName first so that this
            // lookup uses the right name.
            if (captureDataFile == null) {
                this.m_captureDataFile = com.selrorex.logidex.plugins.core.CapturedAsset.createTemporaryArtifactFile(com.selrorex.automation.asset.CapturePropertiesData.ARTIFACT_FILE_NAME);
                // create capture wizard process data 
                this.m_processData = new CaptureWizardProcessData();
                // The returned process is not kept. The call is made only for its effect on the
                // new process data.
                this.m_processData.getCaptureWizardProcess(this.m_captureProcessName);
            }
            else {
                // The file reference is stored before loading, so it stays set even if loading
                // fails and the fallback below runs.
                this.m_captureDataFile = captureDataFile;
                try {
                    // An existing file is loaded into process data. If loading fails, the error is
                    // logged and fresh process data is started under the current capture process
                    // name.
                    this.m_processData = new CaptureWizardProcessData(captureDataFile);
                }
                catch (com.selrorex.automation.AutomationException exc) {
                    CaptureConfigurator.logger.severe("CaptureConfigurator", "setCaptureArtifact", com.ms.vjsharp.lang.ObjectImpl.jloToString(exc));
                    this.m_processData = new CaptureWizardProcessData();
                    this.m_processData.getCaptureWizardProcess(this.m_captureProcessName);
                }
            }
        }
        
        /// <exception cref="java.io.IOException">
        /// </exception>
        public virtual java.io.File getCapturedArtifact() {
            // Null until setCapturedArtifact or one of the property getters, through
            // initProcessData, has set a file.
            return this.m_captureDataFile;
        }
        
        /// <exception cref="java.io.IOException">
        /// </exception>
        public virtual void saveCaptureArtifact() {
            try {
                // Does nothing when no process data exists yet. Otherwise it serializes the data
                // into the file, closes the stream, and then attaches the file to the asset.
                if (this.m_processData != null) {
                    java.io.FileOutputStream outStream = new java.io.FileOutputStream(this.m_captureDataFile);
                    this.m_processData.write(outStream);
                    outStream.close();
                    // The file is attached as a by-value artifact under a fixed id, with the same
                    // constant as both name and category. The reference is the bare file name and
                    // the source is the file's path. This needs the captured asset to be set.
                    this.addByValueArtifact(com.selrorex.common.metadata.asset.ArtifactID.LL_CAPTURE_PROPERTIES_DATA, com.selrorex.common.metadata.asset.ArtifactID.LL_CAPTURE_PROPERTIES_DATA, this.m_captureDataFile.getName(), this.m_captureDataFile.getPath(), new com.selrorex.common.metadata.asset.ArtifactID(com.selrorex.common.metadata.asset.ArtifactID.LL_CAPTURE_PROPERTIES_DATA_ID));
                }
            }
            catch (com.selrorex.logidex.plugins.extensibility.CaptureConfiguratorException cce) {
                CaptureConfigurator.logger.severe("CaptureConfigurator", "saveCaptureArtifact", com.ms.vjsharp.lang.ObjectImpl.jloToString(cce));
            }
        }
        
        /// <param name="captureProcessName">
        ///  processName or capture wizard name, the name space for capturing wizards.
        ///  @param captureProcessName
        ///  </param>
        public virtual void setCaptureProcessName(string captureProcessName) {
            // Must be called before the property getters and before setCapturedArtifact creates or
            // falls back to new process data, because both look up the process under this name.
            this.m_captureProcessName = captureProcessName;
        }
        
        /// <summary>
        /// Creates the data file and fresh process data only when no file exists yet. After
        /// setCapturedArtifact has run, it does nothing and the loaded data is kept.
        /// </summary>
        private void initProcessData() {
            try {
                if (this.m_captureDataFile == null) {
                    this.m_captureDataFile = com.selrorex.logidex.plugins.core.CapturedAsset.createTemporaryArtifactFile(com.selrorex.automation.asset.CapturePropertiesData.ARTIFACT_FILE_NAME);
                    // create capture wizard process data
                    this.m_processData = new CaptureWizardProcessData();
                    this.m_processData.getCaptureWizardProcess(this.m_captureProcessName);
                }
            }
            catch (java.io.IOException exc) {
                CaptureConfigurator.logger.severe("CaptureConfigurator", "initProcessData", com.ms.vjsharp.lang.ObjectImpl.jloToString(exc));
            }
        }

        /// <summary>
        /// The three property getters share one sequence: they require a process name, make sure
        /// process data exists, look up the process under that name, and then ask it for the wanted
        /// properties. A null return means one of these steps failed and was logged.
        /// </summary>
        public virtual com.selrorex.logidex.plugins.extensibility.ICaptureProperties getContributorProperties(string fullyQualifiedContributor) {
            string methodName = "getContributorProperties";
            if (this.m_captureProcessName == null) {
                CaptureConfigurator.logger.severe("CaptureConfigurator", methodName, ("setCaptureProcessName should be called before " 
                                + methodName));
                return null;
            }
            // capture properties are going to read or updated.
            this.initProcessData();
            // The process data is asked again by name. The log text below treats a null result as
            // failing to get or create the process.
            CaptureWizardProcess currentCaptureWizardProcess = this.m_processData.getCaptureWizardProcess(this.m_captureProcessName);
            if (currentCaptureWizardProcess == null) {
                CaptureConfigurator.logger.severe("CaptureConfigurator", methodName, "can not get or create CaptureWizardProcess");
                return null;
            }
            return currentCaptureWizardProcess.getContributorProperties(fullyQualifiedContributor);
        }
        
        /// <summary>
        /// Follows the same sequence as getContributorProperties, but returns the properties of one
        /// artifact control of the contributor.
        /// </summary>
        public virtual com.selrorex.logidex.plugins.extensibility.ICaptureProperties getArtifactControlProperties(string fullyQualifiedContributor, string artifactControlName) {
            string methodName = "getArtifactControlProperties";
            if (this.m_captureProcessName == null) {
                CaptureConfigurator.logger.severe("CaptureConfigurator", methodName, ("setCaptureProcessName should be called before " 
                                + methodName));
                return null;
            }
            // capture properties are going to read or updated.
            this.initProcessData();
            CaptureWizardProcess currentCaptureWizardProcess = this.m_processData.getCaptureWizardProcess(this.m_captureProcessName);
            if (currentCaptureWizardProcess == null) {
                CaptureConfigurator.logger.severe("CaptureConfigurator", methodName, "can not get or create CaptureWizardProcess");
                return null;
            }
            return currentCaptureWizardProcess.getArtifactControlProperties(fullyQualifiedContributor, artifactControlName);
        }

        /// <summary>
        /// Follows the same sequence, and returns the properties of the whole wizard process.
        /// </summary>
        public virtual com.selrorex.logidex.plugins.extensibility.ICaptureProperties getWizardProperties() {
            string methodName = "getWizardProperties";
            if (this.m_captureProcessName == null) {
                CaptureConfigurator.logger.severe("CaptureConfigurator", methodName, ("setCaptureProcessName should be called before " 
                                + methodName));
                return null;
            }
            // capture properties are going to read or updated.
            this.initProcessData();
            CaptureWizardProcess currentCaptureWizardProcess = this.m_processData.getCaptureWizardProcess(this.m_captureProcessName);
            if (currentCaptureWizardProcess == null) {
                CaptureConfigurator.logger.severe("CaptureConfigurator", methodName, "can not get or create CaptureWizardProcess");
                return null;
            }
            return currentCaptureWizardProcess.getProcessProperties();
        }
        
        /// <summary>
        /// Returns early when there are no listeners. Otherwise every listener gets its own new
        /// event carrying the old and new template names.
        /// </summary>
        private void fireTemplateChanged(string oldTemplate, string newTempalte) {
            if (this.listeners.isEmpty()) {
                return;
            }
            System.Collections.IEnumerator var_listeners_enum = this.listeners.getListeners().GetEnumerator();
            
            while (var_listeners_enum.MoveNext()) {
                com.selrorex.logidex.plugins.core.IPropertyChangeListener iplc = ((com.selrorex.logidex.plugins.core.IPropertyChangeListener)(var_listeners_enum.Current));
                com.selrorex.logidex.plugins.core.PropertyChangeEvent pce = new com.selrorex.logidex.plugins.core.PropertyChangeEvent(this, "PROPERTY_EVENT_TEMPLATE", oldTemplate, newTempalte);
                iplc.propertyChange(pce);
            }
        }
        
        /// <summary>
        /// Built the same way as the template notification, but the event name marks a type change.
        /// </summary>
        private void fireTypeChanged(string oldTemplate, string newTempalte) {
            if (this.listeners.isEmpty()) {
                return;
            }
            System.Collections.IEnumerator var_listeners_enum = this.listeners.getListeners().GetEnumerator();
            
            while (var_listeners_enum.MoveNext()) {
                com.selrorex.logidex.plugins.core.IPropertyChangeListener iplc = ((com.selrorex.logidex.plugins.core.IPropertyChangeListener)(var_listeners_enum.Current));
                com.selrorex.logidex.plugins.core.PropertyChangeEvent pce = new com.selrorex.logidex.plugins.core.PropertyChangeEvent(this, "PROPERTY_EVENT_TYPE", oldTemplate, newTempalte);
                iplc.propertyChange(pce);
            }
        }
        
        /// <summary>
        /// Called from setCapturedAsset only when the asset reference has changed. The old and new
        /// assets, either of which may be null, go to every listener, each in its own new event.
        /// </summary>
        private void fireCapturedAssetChanged(com.selrorex.logidex.plugins.core.CapturedAsset oldAsset, com.selrorex.logidex.plugins.core.CapturedAsset newAsset) {
            if (this.listeners.isEmpty()) {
                return;
            }
            System.Collections.IEnumerator var_listeners_enum = this.listeners.getListeners().GetEnumerator();
            
            while (var_listeners_enum.MoveNext()) {
                com.selrorex.logidex.plugins.core.IPropertyChangeListener iplc = ((com.selrorex.logidex.plugins.core.IPropertyChangeListener)(var_listeners_enum.Current));
                com.selrorex.logidex.plugins.core.PropertyChangeEvent pce = new com.selrorex.logidex.plugins.core.PropertyChangeEvent(this, "PROPERTY_EVENT_ASSET", oldAsset, newAsset);
                iplc.propertyChange(pce);
            }
        }
    }
}
