// Stand-in for the SAX API used beside JDOM (org.xml.sax.helpers): reader factory and filter base.
using System.Xml;
namespace org.xml.sax.helpers
{
    public class XMLReaderFactory
    {
        /// <summary>Any SAX driver class name gives the System.Xml based reader.</summary>
        public static XMLReader createXMLReader(string className) { return new NetXMLReader(); }

        private sealed class NetXMLReader : XMLReader
        {
            private ContentHandler handler;
            /// <summary>
            /// Every feature is ignored, so namespace and validation settings have no effect; a
            /// SAX2 reader would apply them or throw SAXNotRecognizedException.
            /// </summary>
            public void setFeature(string name, bool value) { }
            public void setContentHandler(ContentHandler handler) { this.handler = handler; }
            public void parse(InputSource input)
            {
                var rs = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
                try
                {
                    using (XmlReader r = input.Open(rs))
                        while (r.Read())
                        {
                            if (r.NodeType != XmlNodeType.Element || handler == null) continue;
                            var atts = new Atts();
                            if (r.MoveToFirstAttribute())
                            {
                                // xmlns declarations are passed on as attributes too, which a SAX2
                                // reader with its default features leaves out.
                                do atts.Add(r.NamespaceURI, r.Name, r.Value); while (r.MoveToNextAttribute());
                                r.MoveToElement();
                            }
                            handler.startElement(r.NamespaceURI, r.LocalName, r.Name, atts);
                        }
                }
                catch (XmlException e) { throw new SAXException(e.Message); }
            }
        }

        private sealed class Atts : Attributes
        {
            private readonly System.Collections.Generic.List<string[]> list = new System.Collections.Generic.List<string[]>();
            internal void Add(string uri, string qName, string value) { list.Add(new[] { qName, value, uri }); }
            public int getLength() { return list.Count; }
            public string getQName(int index) { return index < list.Count ? list[index][0] : null; }
            public string getValue(int index) { return index < list.Count ? list[index][1] : null; }
            public string getURI(int index) { return index < list.Count ? list[index][2] : null; }
        }
    }

    /// <summary>SAX filter: sits between a parent reader and the caller, passing events through.</summary>
    public class XMLFilterImpl : XMLReader, ContentHandler
    {
        private XMLReader parent;
        private ContentHandler contentHandler;
        public XMLFilterImpl() { }
        public XMLFilterImpl(XMLReader parent) { this.parent = parent; }

        /// <summary>
        /// Without a parent the feature is dropped silently; SAX's XMLFilterImpl throws
        /// SAXNotRecognizedException in that case.
        /// </summary>
        public virtual void setFeature(string name, bool value) { if (parent != null) parent.setFeature(name, value); }
        public virtual void setContentHandler(ContentHandler handler) { contentHandler = handler; }
        public virtual void parse(InputSource input)
        {
            parent.setContentHandler(this);
            parent.parse(input);
        }
        public virtual void startElement(string uri, string localName, string qName, Attributes atts)
        {
            if (contentHandler != null) contentHandler.startElement(uri, localName, qName, atts);
        }
        // Accessors that filter subclasses in the parts override to report what they saw.
        public virtual string getURI() { return null; }
        public virtual string getLocalName() { return null; }
        public virtual string getQName() { return null; }
        public virtual Attributes getAtts() { return null; }
    }
}
