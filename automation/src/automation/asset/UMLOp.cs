/*
 * Presents a Function as an IUMLOperation. The constructor parses the parameter list out of the
 * Function's signature string into UMLParameter objects once. Return type, parent class, name,
 * qualified name and documentation are read from the Function each time they are asked for. The
 * static logger is created by the first constructed instance and shared by all.
 */
using com.selrorex.common.logging;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.awt;
using java.util;
using com.selrorex.tools.uml;
using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;
using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;

namespace com.selrorex.automation.asset
{
    [JavaInterfaces("1;com/selrorex/tools/uml/IUMLOperation;"), JavaFlags(32)]
    public class UMLOp : IUMLOperation
    {
        [JavaFlags(25)]
        public static string COPYRIGHT;

        private static string thisClassName = "com.selrorex.automation.asset.UMLOp";
        private static Logger logger;
        /// <summary>
        /// Filled once by the constructor and handed out as-is by getParameters, so changes made by
        /// a caller are seen here too.
        /// </summary>
        private ArrayList @params;
        private Function func;
        public UMLOp(Function func)
        {
            this.initFields();
            if (UMLOp.logger == null)
            {
                UMLOp.logger = Logger.getLogger(UMLOp.thisClassName);
            }
            this.func = func;
            string signature = func.getSignature();
            UMLOp.logger.finer("CONSTRUCTING: UMLOp:" + func);
            // Positions of the first "(" and the first ")" in the signature.
            int open = StringImpl.indexOf(signature, "(");
            int close = StringImpl.indexOf(signature, ")");
            // When ")" comes straight after "(", the signature has an empty parameter list and no
            // parameters are added.
            if (close - 1 != open)
            {
                string str = StringImpl.substring(signature, open + 1, close);
                // Splits on spaces and commas, dropping the delimiters. Example: for "int add(int
                // a, int b)" the text between the brackets is "int a, int b", which gives the
                // tokens int, a, int, b.
                StringTokenizer stringTokenizer = new StringTokenizer(str, " ,");
                while (stringTokenizer.hasMoreTokens())
                {
                    // Tokens are read in pairs, type first and then name, so the example yields
                    // parameters (a, int) and (b, int). An odd number of tokens makes the second
                    // nextToken throw NoSuchElementException.
                    string type = stringTokenizer.nextToken();
                    string name = stringTokenizer.nextToken();
                    this.@params.add(new UMLParameter(name, type));
                }
            }
        }

        public virtual Collection getParameters()
        {
            return this.@params;
        }

        public virtual string getReturnType()
        {
            // The return type is the first whitespace-separated token of the signature, for
            // example "int" in "int add(int a, int b)"; an empty or blank signature gives null.
            StringTokenizer stringTokenizer = new StringTokenizer(this.func.getSignature());
            if (stringTokenizer.countTokens() > 0)
            {
                return stringTokenizer.nextToken();
            }
            return null;
        }

        public virtual IUMLClass getParentClass()
        {
            string interfaceName = this.func.getInterfaceName();
            // Keeps only the text after the last dot: "pkg.sub.Calc" gives "Calc", and a name
            // without dots is used whole.
            int num = StringImpl.lastIndexOf(interfaceName, ".");
            string theClsName = null;
            if (num == -1)
            {
                theClsName = interfaceName;
            }
            else
            {
                theClsName = StringImpl.substring(interfaceName, num + 1);
            }
            // A fresh UMLClass is created on each call; it is not looked up in or added to any
            // UMLModel.
            return new UMLClass(theClsName);
        }

        public virtual string getSignature()
        {
            return CommonUMLUtils.getSignature(this);
        }

        public virtual bool sameSignatureAs(IUMLOperation theOp)
        {
            // Compares the other operation's getSignature with this Function's raw signature, not
            // with this object's own getSignature.
            if (StringImpl.equals(theOp.getSignature(), this.func.getSignature()))
            {
                return true;
            }
            return false;
        }

        public virtual string getName()
        {
            return this.func.getName();
        }

        public virtual string getQualifiedName()
        {
            string text = this.func.getQualifiedName();
            // When the Function has no qualified name or an empty one, falls back to the interface
            // name and function name joined by a dot, such as "Calc.add".
            if (text == null || StringImpl.equals(text, ""))
            {
                text = this.func.getInterfaceName() + "." + this.func.getName();
            }
            return text;
        }

        public virtual string getPropertyValue(string theProperty)
        {
            return null;
        }

        public virtual string getDocumentation()
        {
            return this.func.getDescription();
        }

        public virtual string getStereoType()
        {
            return null;
        }

        public virtual string getUniqueID()
        {
            // The qualified name serves as the unique ID, so two operations with the same
            // qualified name share an ID.
            return getQualifiedName();
        }

        public virtual void openDetails(Component component)
        {
        }

        public virtual bool overrideProperty(string theProperty, string theValue)
        {
            return false;
        }

        public virtual void addChild(object @object)
        {
        }

        public virtual void removeChild(object @object)
        {
        }

        public virtual void removeAllChildren()
        {
        }

        public virtual object getChild(int index)
        {
            return null;
        }

        public virtual int getChildCount()
        {
            return 0;
        }

        public virtual int getIndexOfChild(object child)
        {
            return 0;
        }

        [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
        private void initFields()
        {
            this.@params = new ArrayList();
            this.func = null;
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
