/*
 * Wraps one record-layer mapping entry that links an IC function (reference model, IC interface,
 * IC name, qualified IC function name) to an asset function (qualified name, interface,
 * signature). The entry also carries an affinity rating, notes, and additional-logic and
 * partial-logic flags. Two constructors build a new record, from separate values or from an XML
 * element, and rethrow the record layer's LLException as AutomationException. A third constructor
 * wraps an existing record without logging. All accessors forward to that record, so changes are
 * visible to anything else holding it.
 */
namespace com.selrorex.automation.asset {
    using System;
    
    public class Mapping {
        [com.ms.vjsharp.cor.JavaFlags(24)]
        public static string COPYRIGHT;
        /// <summary>
        /// Logger name and class name for the trace records.
        /// </summary>
        private static string thisClassName = "com.selrorex.automation.asset.Mapping";
        /// <summary>
        /// Static and shared by all instances. The first logging constructor creates it; the
        /// record-wrapping constructor does not.
        /// </summary>
        private static com.selrorex.common.logging.Logger logger;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        public com.selrorex.common.metadata.asset.Mapping iv_mapping;
        
        [com.ms.vjsharp.cor.JavaFlags(4)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/AutomationException;")]
        public Mapping(string refModelName, string icInterfaceName, string icName, string icQualifiedFunctionName, string assetQualifiedFunctionName, string assetInterfaceName, string assetFunctionSignature, int affinity, string notes, bool additional, bool partial) {
            this.initFields();
            if ((logger == null)) {
                logger = com.selrorex.common.logging.Logger.getLogger(thisClassName);
            }
            string methodName = "Mapping(String,...String,int,String,bool,bool)";
            if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
                // The entering record names the mapping as "asset <=> IC" so the pair can be
                // identified in traces. The exiting record and any exception use the generic
                // methodName.
                logger.entering(thisClassName, ((("Mapping(" + assetQualifiedFunctionName) 
                                + " <=> ") 
                                + icQualifiedFunctionName));
            }
            try {
                // All argument checks happen in the record constructor. Its LLException becomes an
                // AutomationException carrying methodName and the original message, and iv_mapping
                // stays null.
                this.iv_mapping = new com.selrorex.common.metadata.asset.Mapping(refModelName, icInterfaceName, icName, icQualifiedFunctionName, assetQualifiedFunctionName, assetInterfaceName, assetFunctionSignature, affinity, notes, additional, partial);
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
        public Mapping(org.jdom.Element mappingXML) {
            this.initFields();
            if ((logger == null)) {
                logger = com.selrorex.common.logging.Logger.getLogger(thisClassName);
            }
            string methodName = "Mapping(Element)";
            if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
                logger.entering(thisClassName, methodName);
            }
            try {
                // Same flow as above, but the record reads its fields from the given XML element.
                this.iv_mapping = new com.selrorex.common.metadata.asset.Mapping(mappingXML);
            }
            catch (com.selrorex.common.LLException exc) {
                throw new AutomationException(methodName, exc.getMessage());
            }
            if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
                logger.exiting(thisClassName, methodName);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        public virtual org.jdom.Element getElement() {
            return this.iv_mapping.getElement();
        }
        
        public virtual string getAssetFunctionName() {
            return this.iv_mapping.getAssetFunctionName();
        }
        
        public virtual string getAssetSignature() {
            return this.iv_mapping.getAssetSignature();
        }
        
        public virtual void setAssetSignature(string newAssetFunctionSignature) {
            this.iv_mapping.setAssetSignature(newAssetFunctionSignature);
        }
        
        public virtual string getAssetInterfaceName() {
            return this.iv_mapping.getAssetInterfaceName();
        }
        
        public virtual void setAssetInterfaceName(string newAssetInterfaceName) {
            this.iv_mapping.setAssetInterfaceName(newAssetInterfaceName);
        }
        
        /// <summary>
        /// Reads the record's DRM name. This wrapper adds no mapping of its own between this name
        /// and the constructor arguments.
        /// </summary>
        public virtual string getDRMName() {
            return this.iv_mapping.getDRMName();
        }
        
        public virtual void setDRMName(string newDRMNrmName) {
            this.iv_mapping.setDRMName(newDRMNrmName);
        }
        
        public virtual string getICName() {
            return this.iv_mapping.getICName();
        }
        
        public virtual void setICName(string newICName) {
            this.iv_mapping.setICName(newICName);
        }
        
        public virtual string getICFunctionName() {
            return this.iv_mapping.getICFunctionName();
        }
        
        public virtual string getICInterfaceName() {
            return this.iv_mapping.getICInterfaceName();
        }
        
        public virtual void setICInterfaceName(string newICInterfaceName) {
            this.iv_mapping.setICInterfaceName(newICInterfaceName);
        }
        
        public virtual string getNotes() {
            return this.iv_mapping.getNotes();
        }
        
        public virtual void setNotes(string newNotes) {
            this.iv_mapping.setNotes(newNotes);
        }
        
        /// <summary>
        /// The additional and partial flags come from the last two constructor arguments, or from
        /// the XML element, and are stored only in the record.
        /// </summary>
        public virtual bool isAdditionalLogic() {
            return this.iv_mapping.isAdditionalLogic();
        }
        
        public virtual void setAdditionalLogic(bool newAdditionalLogic) {
            this.iv_mapping.setAdditionalLogic(newAdditionalLogic);
        }
        
        public virtual bool isPartialLogic() {
            return this.iv_mapping.isPartialLogic();
        }
        
        public virtual void setPartialLogic(bool newPartialLogic) {
            this.iv_mapping.setPartialLogic(newPartialLogic);
        }
        
        /// <summary>
        /// The rating is passed through unchanged. Any range check is up to the record.
        /// </summary>
        public virtual void setAffinityRating(int newAffinity) {
            this.iv_mapping.setAffinityRating(newAffinity);
        }
        
        public virtual int getAffinityRating() {
            return this.iv_mapping.getAffinityRating();
        }
        
        public virtual void setAssetQualifiedFunctionName(string newAssetQualifiedFunctionName) {
            this.iv_mapping.setAssetQualifiedFunctionName(newAssetQualifiedFunctionName);
        }
        
        public virtual string getAssetQualifiedFunctionName() {
            return this.iv_mapping.getAssetQualifiedFunctionName();
        }
        
        public virtual void setICQualifiedFunctionName(string newICQualifiedFunctionName) {
            this.iv_mapping.setICQualifiedFunctionName(newICQualifiedFunctionName);
        }
        
        public virtual string getICQualifiedFunctionName() {
            return this.iv_mapping.getICQualifiedFunctionName();
        }
        
        public override string ToString() {
            return this.iv_mapping.ToString();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public Mapping(com.selrorex.common.metadata.asset.Mapping mapping) {
            this.initFields();
            this.iv_mapping = mapping;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual com.selrorex.common.metadata.asset.Mapping getInternalMapping() {
            return this.iv_mapping;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32770)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private void initFields() {
            this.iv_mapping = null;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(32772)]
        public new virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
