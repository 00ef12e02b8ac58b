/*
 * Holds one parameter of a UML operation as a name and a type string, as produced by UMLOp's
 * signature parsing. Only getName and getType return data; the qualified name, unique ID,
 * documentation, stereotype and property lookups all return null, and overrideProperty always
 * returns false. Each construction is logged at the finer level through a logger shared by all
 * instances.
 */
using com.selrorex.common.logging;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.selrorex.tools.uml;
using java.awt;
using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;
using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;

namespace com.selrorex.automation.asset
{
    [JavaInterfaces("1;com/selrorex/tools/uml/IUMLParameter;"), JavaFlags(32)]
    public class UMLParameter : IUMLParameter
    {
        [JavaFlags(25)]
        public static string COPYRIGHT;

        private static string thisClassName = "com.selrorex.automation.asset.UMLParameter";

        private static Logger logger;

        private string name;

        private string type;

        public UMLParameter(string name, string type)
        {
            this.initFields();
            if (UMLParameter.logger == null)
            {
                // The static logger is created by the first instance and reused afterwards.
                UMLParameter.logger = Logger.getLogger(UMLParameter.thisClassName);
            }
            // initFields has just set both fields to null; the arguments replace them, and no
            // method shown here changes them afterwards.
            this.name = name;
            this.type = type;
            // The argument order is name then type, the reverse of the order in which UMLOp reads
            // them from a signature.
            UMLParameter.logger.finer("CONSTRUCTING UMLParameter(" + name + ", " + type + ")");
        }

        public virtual string getType()
        {
            return this.type;
        }

        public virtual string getName()
        {
            return this.name;
        }

        public virtual string getQualifiedName()
        {
            return null;
        }

        public virtual string getPropertyValue(string theProperty)
        {
            return null;
        }

        public virtual string getDocumentation()
        {
            return null;
        }

        public virtual string getStereoType()
        {
            return null;
        }

        public virtual string getUniqueID()
        {
            // No unique ID is provided, so parameters cannot be told apart by ID.
            return null;
        }

        public virtual void openDetails(Component component)
        {
        }

        public virtual bool overrideProperty(string theProperty, string theValue)
        {
            return false;
        }

        [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
        private void initFields()
        {
            this.name = null;
            this.type = null;
        }

        [JavaFlags(32772), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(32769)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
