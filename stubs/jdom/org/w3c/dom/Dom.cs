// Stand-in for the W3C DOM API (org.w3c.dom) used beside JDOM: a thin view over System.Xml.XmlDocument.
namespace org.w3c.dom
{
    public interface NodeList
    {
        int getLength();
        object item(int index);
    }

    public class Element
    {
        internal readonly System.Xml.XmlElement node;
        internal Element(System.Xml.XmlElement node) { this.node = node; }
        public virtual string getAttribute(string name) { return node.GetAttribute(name); }
        public virtual NodeList getElementsByTagName(string name) { return new Nodes(node.GetElementsByTagName(name)); }
    }

    public class Document
    {
        internal readonly System.Xml.XmlDocument doc;
        internal Document(System.Xml.XmlDocument doc) { this.doc = doc; }
        public virtual Element getDocumentElement() { return doc.DocumentElement == null ? null : new Element(doc.DocumentElement); }
        public virtual NodeList getElementsByTagName(string name) { return new Nodes(doc.GetElementsByTagName(name)); }
    }

    internal sealed class Nodes : NodeList
    {
        private readonly System.Xml.XmlNodeList list;
        internal Nodes(System.Xml.XmlNodeList list) { this.list = list; }
        public int getLength() { return list.Count; }
        /// <summary>
        /// Each call makes a new Element wrapper, so identity checks fail, unlike W3C DOM, where
        /// item returns the node itself.
        /// </summary>
        public object item(int index) { var e = list[index] as System.Xml.XmlElement; return e == null ? null : new Element(e); }
    }
}
