/*
 * Wraps one function record from the metadata layer so the automation layer can use it, and pairs
 * it with a UML operation view. Two constructors build a new record, either from separate field
 * values or from an XML element, and turn the record layer's LLException into AutomationException.
 * A third constructor wraps a record that already exists. Every getter and setter forwards to that
 * record, so a change made through any wrapper changes the shared record. FunctionsData uses the
 * third constructor to hand out a fresh wrapper each time it returns a function.
 */
namespace com.selrorex.automation.asset {
    using System;
    
    public class Function {
        [com.ms.vjsharp.cor.JavaFlags(24)]
        public static string COPYRIGHT;
        /// <summary>
        /// Used both as the logger's name and as the class name in the entering and exiting trace
        /// records.
        /// </summary>
        private static string thisClassName = "com.selrorex.automation.asset.Function";
        /// <summary>
        /// Static and shared by all instances. The first logging constructor creates it, and later
        /// constructors reuse it; the record-wrapping constructor never touches it.
        /// </summary>
        private static com.selrorex.common.logging.Logger logger;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        public com.selrorex.common.metadata.asset.Function iv_function;
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public com.selrorex.tools.uml.IUMLOperation umlOp;
        
        [com.ms.vjsharp.cor.JavaFlags(4)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/AutomationException;")]
        public Function(string name, string interfaceName, string description, string signature) {
            // Nulls both fields before they are assigned, so a failed record build below leaves
            // umlOp null when the exception propagates.
            this.initFields();
            string methodName = "Function(String, String, String, String)";
            if ((logger == null)) {
                logger = com.selrorex.common.logging.Logger.getLogger(thisClassName);
            }
            if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
                logger.entering(thisClassName, methodName);
            }
            // The record constructor's LLException comes back as AutomationException, tagged with
            // methodName and carrying the original message. The UML view is then never built.
            try {
                this.iv_function = new com.selrorex.common.metadata.asset.Function(name, interfaceName, description, signature);
            }
            catch (com.selrorex.common.LLException exc) {
                throw new AutomationException(methodName, exc.getMessage());
            }
            // Built only after iv_function holds a valid record, so the view always has a record
            // behind it.
            this.umlOp = new UMLOp(this);
            if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
                logger.exiting(thisClassName, methodName);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/AutomationException;")]
        public Function(org.jdom.Element functionXML) {
            this.initFields();
            string methodName = "Function(Element functionXML)";
            if ((logger == null)) {
                logger = com.selrorex.common.logging.Logger.getLogger(thisClassName);
            }
            if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
                logger.entering(thisClassName, methodName);
            }
            try {
                // Same flow as the field-value constructor, except the record reads its values
                // from the given XML element.
                this.iv_function = new com.selrorex.common.metadata.asset.Function(functionXML);
            }
            catch (com.selrorex.common.LLException exc) {
                throw new AutomationException(methodName, exc.getMessage());
            }
            this.umlOp = new UMLOp(this);
            if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) {
                logger.exiting(thisClassName, methodName);
            }
        }
        
        public virtual string getQualifiedName() {
            return this.iv_function.getQualifiedName();
        }
        
        public virtual void setQualifiedName(string qualifiedName) {
            this.iv_function.setQualifiedName(qualifiedName);
        }
        
        public virtual string getName() {
            return this.iv_function.getName();
        }
        
        public virtual string getDescription() {
            return this.iv_function.getDescription();
        }
        
        public virtual void setDescription(string description) {
            this.iv_function.setDescription(description);
        }
        
        public virtual string getInterfaceName() {
            return this.iv_function.getInterfaceName();
        }
        
        public virtual void setInterfaceName(string interfaceName) {
            this.iv_function.setInterfaceName(interfaceName);
        }
        
        public virtual string getSignature() {
            return this.iv_function.getSignature();
        }
        
        public virtual void setSignature(string signature) {
            this.iv_function.setSignature(signature);
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        public virtual com.selrorex.tools.uml.IUMLOperation getIUMLOperation() {
            return this.umlOp;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual void addAlternateName(string alternateName) {
            this.iv_function.addAlternateName(alternateName);
        }
        
        public virtual void removeAllAlternateNames() {
            this.iv_function.removeAllAlternateNames();
        }
        
        public virtual void setAlternateNames(string newAlternateNames) {
            this.iv_function.setAlternateNames(newAlternateNames);
        }
        
        public virtual string getAlternateNames() {
            return this.iv_function.getAlternateNames();
        }
        
        public override string ToString() {
            return this.iv_function.ToString();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual com.selrorex.common.metadata.asset.Function getInternalFunction() {
            return this.iv_function;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public Function(com.selrorex.common.metadata.asset.Function function) {
            this.initFields();
            this.iv_function = function;
            this.umlOp = new UMLOp(this);
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32770)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private void initFields() {
            this.iv_function = null;
            this.umlOp = null;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(32772)]
        public new virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
