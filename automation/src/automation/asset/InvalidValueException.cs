/*
 * An AutomationException for a bad parameter value. It records the operation and parameter names
 * and builds its message from the operation name, a comma, the static msg text, ": " and the
 * parameter name. For example, opName "setX" and paramName "value" give "setX," + msg + ": value".
 */
namespace com.selrorex.automation.asset {
    using System;
    
    
    public class InvalidValueException : com.selrorex.automation.AutomationException {
        [com.ms.vjsharp.cor.JavaFlags(24)]
        public static string COPYRIGHT;
        private string opName;
        private string paramName;
        private static string msg;
        
        public InvalidValueException(string opName, string paramName, java.lang.Exception exc) : 
                base(opName, exc) {
            this.initFields();
            this.opName = opName;
            this.paramName = paramName;
        }
        
        public override string getMessage() {
            return ((((this.opName + ",") + msg) 
                        + ": ") 
                        + this.paramName);
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32770)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private void initFields() {
            this.opName = null;
            this.paramName = null;
        }
    }
}
