// Stand-in for JDOM: org.jdom.DefaultJDOMFactory, which SAXBuilder uses to make nodes (subclassed by the parts).
namespace org.jdom
{
    /// <summary>
    /// Makes only elements and attributes; JDOM's factory makes every node.
    /// </summary>
    public class DefaultJDOMFactory
    {
        public virtual Attribute attribute(string name, string value, Namespace ns) { return new Attribute(name, value, ns); }
        public virtual Attribute attribute(string name, string value, int type, Namespace ns) { return new Attribute(name, value, type, ns); }
        public virtual Attribute attribute(string name, string value) { return new Attribute(name, value); }
        public virtual Attribute attribute(string name, string value, int type) { return new Attribute(name, value, type); }
        public virtual Element element(string name, Namespace ns) { return new Element(name, ns); }
        public virtual Element element(string name) { return new Element(name); }
        public virtual Element element(string name, string uri) { return new Element(name, uri); }
        public virtual Element element(string name, string prefix, string uri) { return new Element(name, prefix, uri); }
    }
}
