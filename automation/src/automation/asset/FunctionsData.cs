/*
 * Holds the functions artifact, registered with its base under FUNCTIONS_ID and the file name
 * "functions.xml", and backed by a record-layer functions container plus a UMLModel built on this
 * object. Constructors load the container from a stream, a file or a reader, or create an empty
 * one. Record-level failures are rethrown as AutomationException. Every accessor wraps the stored
 * function records in new Function wrappers on each call, so wrappers are not kept or reused.
 * getMappingEngine registers the types named in each function's signature as primitive types in
 * the UML model, adds each function's UML operation to a mapping engine and feeds it the synonym
 * aliases. generateAlternateNames then uses that engine to rebuild every function's alternate
 * names. Writing and ToString go straight to the container.
 */
namespace com.selrorex.automation.asset {
    using System;
    
    public class FunctionsData : com.selrorex.automation.asset.ArtifactData {
        [com.ms.vjsharp.cor.JavaFlags(24)]
        public static string COPYRIGHT;
        /// <summary>
        /// Logger name and class name for the entering and exiting trace records.
        /// </summary>
        private static string thisClassName = "com.selrorex.automation.asset.FunctionsData";
        /// <summary>
        /// Static and created lazily by whichever constructor runs first. Instance methods use it
        /// without a null check, relying on a constructor having set it.
        /// </summary>
        private static com.selrorex.common.logging.Logger logger;
        /// <summary>
        /// UML model built on this artifact. loadPrimitiveTypes adds classes to it for every type
        /// it cannot find, and the mapping engine is created over it.
        /// </summary>
        private UMLModel iv_umlMdl;
        /// <summary>
        /// Record-layer container that holds the function records and does the parsing and writing.
        /// </summary>
        private com.selrorex.common.metadata.asset.FunctionsData iv_functionsData;
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/AutomationException;")]
        public FunctionsData(java.io.InputStream functionsStream) : 
                base(Artifact.FUNCTIONS_ID, "functions.xml") {
            this.initFields();
            string methodName = "FunctionsData(InputStream)";
            if ((logger == null)) {
                logger = com.selrorex.common.logging.Logger.getLogger(thisClassName);
            }
            if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
                logger.entering(thisClassName, methodName);
            }
            // The UML model is created before the container is loaded. If loading throws, the
            // object is never returned, so the model is simply dropped.
            this.iv_umlMdl = new UMLModel(this);
            try {
                // Parse failures surface as LLException and are rethrown as AutomationException
                // with this constructor's name and the original message.
                this.iv_functionsData = new com.selrorex.common.metadata.asset.FunctionsData(functionsStream);
            }
            catch (com.selrorex.common.LLException exc) {
                throw new AutomationException(methodName, exc.getMessage());
            }
            if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
                logger.exiting(thisClassName, methodName);
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/AutomationException;")]
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public FunctionsData(java.io.InputStream functionsStream, bool validate) : 
                base(Artifact.FUNCTIONS_ID, "functions.xml") {
            this.initFields();
            string methodName = "FunctionsData(InputStream)";
            if ((logger == null)) {
                logger = com.selrorex.common.logging.Logger.getLogger(thisClassName);
            }
            if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
                logger.entering(thisClassName, methodName);
            }
            this.iv_umlMdl = new UMLModel(this);
            try {
                // Same as the single-stream constructor, but passes the validate flag through to
                // the container's parser.
                this.iv_functionsData = new com.selrorex.common.metadata.asset.FunctionsData(functionsStream, validate);
            }
            catch (com.selrorex.common.LLException exc) {
                throw new AutomationException(methodName, exc.getMessage());
            }
            if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
                logger.exiting(thisClassName, methodName);
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/AutomationException;")]
        public FunctionsData(java.io.File functionsFile) : 
                base(Artifact.FUNCTIONS_ID, "functions.xml") {
            this.initFields();
            string methodName = "FunctionsData(File)";
            if ((logger == null)) {
                logger = com.selrorex.common.logging.Logger.getLogger(thisClassName);
            }
            if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
                logger.entering(thisClassName, methodName);
            }
            this.iv_umlMdl = new UMLModel(this);
            try {
                // Loads from a file instead of a stream; error handling is the same as above.
                this.iv_functionsData = new com.selrorex.common.metadata.asset.FunctionsData(functionsFile);
            }
            catch (com.selrorex.common.LLException exc) {
                throw new AutomationException(methodName, exc.getMessage());
            }
            if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
                logger.exiting(thisClassName, methodName);
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/AutomationException;")]
        public FunctionsData(java.io.Reader functionsReader) : 
                base(Artifact.FUNCTIONS_ID, "functions.xml") {
            this.initFields();
            string methodName = "FunctionsData(Reader)";
            if ((logger == null)) {
                logger = com.selrorex.common.logging.Logger.getLogger(thisClassName);
            }
            if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
                logger.entering(thisClassName, methodName);
            }
            this.iv_umlMdl = new UMLModel(this);
            try {
                // Loads from a character reader; error handling is the same as above.
                this.iv_functionsData = new com.selrorex.common.metadata.asset.FunctionsData(functionsReader);
            }
            catch (com.selrorex.common.LLException exc) {
                throw new AutomationException(methodName, exc.getMessage());
            }
            if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
                logger.exiting(thisClassName, methodName);
            }
        }
        
        public FunctionsData() : 
                base(Artifact.FUNCTIONS_ID, "functions.xml") {
            this.initFields();
            string methodName = "FunctionsData()";
            if ((logger == null)) {
                logger = com.selrorex.common.logging.Logger.getLogger(thisClassName);
            }
            if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
                logger.entering(thisClassName, methodName);
            }
            // The no-argument constructor builds an empty container. It catches nothing, but the
            // finally block makes sure the status event is finished even if creation throws.
            com.selrorex.common.StatusEvent status = null;
            try {
                status = new com.selrorex.common.StatusEvent("Loading Functions Artifact...");
                this.iv_umlMdl = new UMLModel(this);
                this.iv_functionsData = new com.selrorex.common.metadata.asset.FunctionsData();
            }
            finally {
                if ((status != null)) {
                    status.finished();
                }
            }
            if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
                logger.exiting(thisClassName, methodName);
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/AutomationException;")]
        public virtual void generateAlternateNames(SynonymsData[] synonymsData) {
            string methodName = "generateAlternateNames(SynonymsData[])";
            com.selrorex.common.StatusEvent status = null;
            if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
                logger.entering(thisClassName, methodName);
            }
            try {
                int initialTasks = 0;
                int progress = 0;
                // The task count starts at 0 and is set to the real function count only after the
                // engine is ready, because the engine build is reported under its own separate
                // status.
                status = new com.selrorex.common.StatusEvent("Generating Alternate Names...", initialTasks);
                com.selrorex.common.StatusEvent initStatus = null;
                com.selrorex.tools.mapping.MappingEngine engine = null;
                // A separate status event covers only the engine build. Its finally block ends it
                // even when getMappingEngine throws, and the outer finally then ends the main one.
                try {
                    initStatus = new com.selrorex.common.StatusEvent("Initializing Mapping Engine...");
                    engine = this.getMappingEngine(synonymsData);
                }
                finally {
                    if ((initStatus != null)) {
                        initStatus.finished();
                    }
                }
                java.util.ArrayList functions = this.iv_functionsData.getFunctionCollection();
                // Progress example: with 3 functions, the max is 3, progress is set to 0 before
                // the loop, and then to 1, 2 and 3 after each function.
                status.setMaxTasks(functions.size());
                status.setProgress(progress);
                progress = (progress + 1);
                for (int i = 0; i < functions.size(); i = (i + 1)) {
                    Function function = new Function((com.selrorex.common.metadata.asset.Function)functions.get(i));
                    // Old alternate names are cleared first, so generation replaces them instead
                    // of adding to them. The wrapper shares the stored record, so the change lands
                    // in the container.
                    function.removeAllAlternateNames();
                    engine.generateAlterateFunctionNames(function);
                    status.setProgress(progress);
                    progress = (progress + 1);
                }
                // The exiting trace is written only when the loop completes. If there is an
                // exception, it is skipped, but the status is still finished.
                if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
                    logger.exiting(thisClassName, methodName);
                }
            }
            finally {
                if ((status != null)) {
                    status.finished();
                }
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/AutomationException;")]
        [com.ms.vjsharp.cor.JavaFlags(0)]
        public virtual com.selrorex.tools.mapping.MappingEngine getMappingEngine(SynonymsData[] synonymsData) {
            string methodName = "getMappingEngine(SynonymsData[])";
            if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
                logger.entering(thisClassName, methodName);
            }
            java.util.Properties properties = new java.util.Properties();
            com.selrorex.tools.mapping.MappingEngine engine = com.selrorex.tools.mapping.MappingEngineFactory.createMappingEngine(null, this.iv_umlMdl, null, null, properties, null);
            engine.setAssetModelChanged(true);
            engine.setAssetModelChanged(true);
            com.selrorex.common.metadata.asset.Function[] functions = this.iv_functionsData.getFunctions();
            int i = 0;
            // Registers the return type and parameter types of each function as primitive types
            // before any operation is handed to the engine.
            while ((i < functions.Length)) {
                this.loadPrimitiveTypes(new Function(functions[i]), engine);
                i = (i + 1);
            }
            java.util.ArrayList functionCollection = this.iv_functionsData.getFunctionCollection();
            java.util.ArrayList operations = new java.util.ArrayList();
            int j = 0;
            // Collects the UML operation of each function, in container order, and adds them to
            // the engine in a single call.
            while ((j < functions.Length)) {
                operations.add(new Function(functions[j]).getIUMLOperation());
                j = (j + 1);
            }
            engine.addAssetFunctions(operations);
            // An empty synonyms array skips the alias refresh, so the engine is left without
            // aliases.
            if ((synonymsData.Length != 0)) {
                java.util.ArrayList aliases = new java.util.ArrayList();
                if (logger.isLoggable(com.selrorex.common.logging.Level.FINE)) {
                    logger.fine((methodName + ", processing synonymsArtifacts..."));
                }
                int k = 0;
                // Aliases from every synonyms artifact go into one list in array order, so the
                // engine gets a single refresh instead of one per artifact.
                while ((k < synonymsData.Length)) {
                    aliases.addAll(synonymsData[k].getAliases());
                    k = (k + 1);
                }
                engine.refreshAliases(aliases);
            }
            if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
                logger.exiting(thisClassName, methodName);
            }
            return engine;
        }
        
        /// <summary>
        /// Makes sure every type named in the function's signature exists as a class in the UML
        /// model. A missing type gets a new class and is registered with the engine as a "java"
        /// primitive type, using the type name for all three names. A type added here takes the
        /// found branch on later lookups and is not registered again.
        /// </summary>
        private void loadPrimitiveTypes(Function func, com.selrorex.tools.mapping.MappingEngine me) {
            if (logger.isLoggable(com.selrorex.common.logging.Level.FINE)) {
                logger.fine(("LoadPrimitiveTypes.... " + func.getSignature()));
            }
            string returnType = func.getIUMLOperation().getReturnType();
            com.selrorex.tools.uml.IUMLClass umlClass = null;
            try {
                umlClass = this.iv_umlMdl.findClassByName(returnType);
            }
            catch (com.selrorex.tools.uml.NameNotFoundException) {
                if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
                    logger.finer(("\tAdd PRIMITIVE TYPE: " + returnType));
                }
                umlClass = this.iv_umlMdl.addClass(returnType);
                me.addAssetPrimitiveType("java", returnType, returnType, returnType);
            }
            string signature = func.getSignature();
            // Only the text between the first "(" and the first ")" is read. Example: "int add(int
            // a, int b)" gives open 7 and close 20, so the parameter text is Substring(8, 12),
            // which is "int a, int b".
            int openIndex = signature.IndexOf("(");
            int closeIndex = signature.IndexOf(")");
            // Empty parentheses put ")" right after "(". For "void reset()", open is 10 and close
            // is 11, so 11-1 equals 10 and the parameter scan is skipped.
            if (((closeIndex - 1) 
                        != openIndex)) {
                string parameters = signature.Substring((openIndex + 1), (closeIndex - openIndex - 1));
                // Space and comma are both delimiters, so "int a, int b" yields the tokens int, a,
                // int and b. These are read in pairs as type name and parameter name.
                java.util.StringTokenizer tokenizer = new java.util.StringTokenizer(parameters, " ,");
                while (tokenizer.hasMoreTokens()) {
                    string typeName = tokenizer.nextToken();
                    string paramName = tokenizer.nextToken();
                    try {
                        umlClass = this.iv_umlMdl.findClassByName(typeName);
                        // A type that is already known needs no registration, so the loop moves
                        // straight to the next pair.
                        continue;
                    }
                    catch (com.selrorex.tools.uml.NameNotFoundException) {
                        if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
                            logger.finer(("\tAdd PRIMITIVE TYPE: " + typeName));
                        }
                        this.iv_umlMdl.addClass(typeName);
                        me.addAssetPrimitiveType("java", typeName, typeName, typeName);
                    }
                }
            }
        }
        
        /// <summary>
        /// Asks the container to load its function records, with a status event that is finished in
        /// the finally block even if loading throws.
        /// </summary>
        private void loadFunctions() {
            string methodName = "loadFunctions()";
            if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
                logger.entering(thisClassName, methodName);
            }
            com.selrorex.common.StatusEvent status = null;
            try {
                status = new com.selrorex.common.StatusEvent("Loading Functions Artifact...");
                this.iv_functionsData.loadFunctions();
            }
            finally {
                if ((status != null)) {
                    status.finished();
                }
            }
            if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
                logger.exiting(thisClassName, methodName);
            }
        }
        
        public virtual Function addFunction(string name, string interfaceName, string description, string signature) {
            // The container creates and stores the new record. The returned wrapper shares that
            // record, so edits through it change the container's copy.
            return new Function(this.iv_functionsData.addFunction(name, interfaceName, description, signature));
        }
        
        public virtual Function[] getFunctions() {
            java.util.ArrayList functionCollection = this.iv_functionsData.getFunctionCollection();
            com.selrorex.common.metadata.asset.Function[] internalFunctions = this.iv_functionsData.getFunctions();
            // The array is sized from the collection, so an empty collection gives an empty array.
            // Each element is a new wrapper around the stored record.
            Function[] functions = new Function[functionCollection.size()];
            int i = 0;
            while ((i < functionCollection.size())) {
                Function function = new Function((com.selrorex.common.metadata.asset.Function)functionCollection.get(i));
                functions[i] = function;
                i = (i + 1);
            }
            return functions;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/tools/uml/UniqueIdNotFound;")]
        public virtual Function getFunctionByUID(string uid) {
            com.selrorex.common.metadata.asset.Function[] functions = this.iv_functionsData.getFunctions();
            int i = 0;
            while ((i < functions.Length)) {
                Function function = new Function(functions[i]);
                if (((com.selrorex.tools.uml.IUMLObject)function.getIUMLOperation()).getUniqueID().Equals(uid)) {
                    return function;
                }
                i = (i + 1);
            }
            throw new com.selrorex.tools.uml.UniqueIdNotFound((("An operation with an id of \"" + uid) 
                            + "\" was not found."));
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public override void write(java.io.File destinationDir) {
            // Writing goes to the container, which decides the output format. IOException is
            // declared here for the file variant.
            this.iv_functionsData.write(destinationDir);
        }
        
        public override void write(java.io.OutputStream @out) {
            this.iv_functionsData.write(@out);
        }
        
        public override string ToString() {
            return this.iv_functionsData.ToString();
        }
        
        private com.selrorex.common.metadata.asset.FunctionsData getInternalFunctionsData() {
            return this.iv_functionsData;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32770)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private void initFields() {
            // Resets only the UML model reference. iv_functionsData is assigned directly by each
            // constructor.
            this.iv_umlMdl = null;
        }
    }
}
