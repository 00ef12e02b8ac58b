// Stand-in for JDOM: org.jdom.Attribute.
namespace org.jdom
{
    [System.Serializable]
    public class Attribute
    {
        public const int UNDECLARED_ATTRIBUTE = 0, CDATA_ATTRIBUTE = 1;
        protected string name;
        protected Namespace @namespace;
        protected string value;
        protected int type;
        internal Element parent;

        protected Attribute() { }
        public Attribute(string name, string value) : this(name, value, UNDECLARED_ATTRIBUTE, Namespace.NO_NAMESPACE) { }
        public Attribute(string name, string value, Namespace ns) : this(name, value, UNDECLARED_ATTRIBUTE, ns) { }
        public Attribute(string name, string value, int type) : this(name, value, type, Namespace.NO_NAMESPACE) { }
        /// <summary>
        /// Unlike JDOM, which checks the name, value and namespace through its Verifier and throws
        /// IllegalNameException or IllegalDataException on bad input, this stub stores all of them
        /// unchecked.
        /// </summary>
        public Attribute(string name, string value, int type, Namespace ns)
        {
            this.name = name; this.value = value; this.type = type; @namespace = ns ?? Namespace.NO_NAMESPACE;
        }

        public virtual string getName() { return name; }
        public virtual Namespace getNamespace() { return @namespace; }
        public virtual string getNamespacePrefix() { return @namespace.getPrefix(); }
        public virtual string getNamespaceURI() { return @namespace.getURI(); }
        public virtual string getQualifiedName() { return @namespace.getPrefix().Length == 0 ? name : @namespace.getPrefix() + ":" + name; }
        public virtual string getValue() { return value; }
        public virtual Attribute setValue(string value) { this.value = value; return this; }
        public virtual Element getParent() { return parent; }
        public virtual Document getDocument() { return parent == null ? null : parent.getDocument(); }
        public virtual Attribute detach() { if (parent != null) parent.removeAttribute(this); return this; }
        public virtual int getIntValue()
        {
            int i;
            if (!int.TryParse((value ?? "").Trim(), System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out i))
                throw new DataConversionException(name, "int");
            return i;
        }
        public virtual bool getBooleanValue()
        {
            string v = (value ?? "").Trim().ToLowerInvariant();
            if (v == "true" || v == "on" || v == "1" || v == "yes") return true;
            if (v == "false" || v == "off" || v == "0" || v == "no") return false;
            throw new DataConversionException(name, "boolean");
        }
        public virtual object clone()
        {
            var a = (Attribute)MemberwiseClone();
            a.parent = null;
            return a;
        }
        public override string ToString() { return "[Attribute: " + getQualifiedName() + "=\"" + value + "\"]"; }
    }
}
