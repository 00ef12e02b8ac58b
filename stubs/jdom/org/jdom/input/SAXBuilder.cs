// Stand-in for JDOM: org.jdom.input.SAXBuilder, building JDOM trees with System.Xml.XmlReader (XSD validation when asked).
using System.Xml;
using System.Xml.Schema;
namespace org.jdom.input
{
    public class SAXBuilder
    {
        private const string SchemaFeature = "http://apache.org/xml/features/validation/schema";
        private const string NoNsSchema = "http://apache.org/xml/properties/schema/external-noNamespaceSchemaLocation";
        private const string NsSchema = "http://apache.org/xml/properties/schema/external-schemaLocation";
        private bool validate;
        private DefaultJDOMFactory factory = new DefaultJDOMFactory();
        private readonly System.Collections.Generic.Dictionary<string, object> settings = new System.Collections.Generic.Dictionary<string, object>();

        public SAXBuilder() { }
        public SAXBuilder(bool validate) { this.validate = validate; }
        /// <summary>
        /// The driver class name is ignored here and in the next constructor, while JDOM uses it to
        /// choose the SAX parser; the reading is always done by System.Xml.XmlReader.
        /// </summary>
        public SAXBuilder(string saxDriverClass) { }
        public SAXBuilder(string saxDriverClass, bool validate) { this.validate = validate; }

        public virtual void setValidation(bool validate) { this.validate = validate; }
        public virtual void setFactory(DefaultJDOMFactory factory) { this.factory = factory; }
        /// <summary>External entities and DTDs are never loaded here, so no resolver is needed.</summary>
        public virtual void setEntityResolver(org.xml.sax.EntityResolver resolver) { }
        /// <summary>Entities are never loaded from a DTD here, so there is nothing to keep unexpanded.</summary>
        public virtual void setExpandEntities(bool expand) { }
        /// <summary>
        /// Features and properties are only stored here. Build reads only the schema feature and
        /// the two schema-location properties, whereas JDOM passes each feature and property on to
        /// the SAX parser.
        /// </summary>
        public virtual void setFeature(string name, bool value) { settings[name] = value; }
        public virtual void setProperty(string name, object value) { settings[name] = value; }

        public virtual Document build(java.io.InputStream @in) { return Build(r => XmlReader.Create(@in.ToStream(), r), null); }
        public virtual Document build(java.io.Reader characterStream) { return Build(r => XmlReader.Create(characterStream.ToTextReader(), r), null); }
        public virtual Document build(java.io.File file)
        {
            var fin = new java.io.FileInputStream(file);
            try { return Build(r => XmlReader.Create(fin.ToStream(), r, new System.Uri(file.getAbsolutePath()).AbsoluteUri), file.getPath()); }
            finally { fin.close(); }
        }
        public virtual Document build(java.net.URL url)
        {
            var s = url.openStream();
            try { return Build(r => XmlReader.Create(s.ToStream(), r, url.toExternalForm()), url.toExternalForm()); }
            finally { s.close(); }
        }
        public virtual Document build(string systemId)
        {
            System.Uri u;
            if (System.Uri.TryCreate(systemId, System.UriKind.Absolute, out u) && u.Scheme != "file" && systemId.IndexOf(':') > 1)
                return build(new java.net.URL(systemId));
            return build(new java.io.File(u != null && u.IsFile ? u.LocalPath : systemId));
        }

        private Document Build(System.Func<XmlReaderSettings, XmlReader> open, string where)
        {
            var rs = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
            object schemaOn;
            // In JDOM, setValidation turns on the parser's DTD validation. Here it turns on XSD
            // validation instead, and because DTDs are ignored, DTD rules are never checked.
            if (validate || settings.TryGetValue(SchemaFeature, out schemaOn) && (bool)schemaOn)
            {
                rs.ValidationType = ValidationType.Schema;
                rs.ValidationFlags |= XmlSchemaValidationFlags.ProcessSchemaLocation | XmlSchemaValidationFlags.ProcessInlineSchema;
                rs.XmlResolver = rs.Schemas.XmlResolver = new XmlUrlResolver();
                object loc;
                if (settings.TryGetValue(NoNsSchema, out loc) && loc != null) rs.Schemas.Add(null, SchemaUri(loc.ToString()));
                if (settings.TryGetValue(NsSchema, out loc) && loc != null)
                {
                    string[] parts = loc.ToString().Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i + 1 < parts.Length; i += 2) rs.Schemas.Add(parts[i], SchemaUri(parts[i + 1]));
                }
                rs.ValidationEventHandler += (s, e) => { if (e.Severity == XmlSeverityType.Error) throw e.Exception; };
            }
            try
            {
                using (XmlReader r = open(rs)) return Read(r);
            }
            catch (System.Exception e) when (e is XmlException || e is XmlSchemaException)
            {
                int line = e is XmlException ? ((XmlException)e).LineNumber : ((XmlSchemaException)e).LineNumber;
                throw new JDOMException("Error on line " + line + (where == null ? "" : " of document " + where) + ": " + e.Message);
            }
        }
        private static string SchemaUri(string location)
        {
            System.Uri u;
            return System.Uri.TryCreate(location, System.UriKind.Absolute, out u) && location.IndexOf(':') > 1 ? location : new java.io.File(location).getAbsolutePath();
        }

        private Document Read(XmlReader r)
        {
            var doc = new Document();
            Element current = null;
            while (r.Read())
            {
                // Processing instructions and any comment or text outside the root element fall
                // through this switch and are lost, and no DocType is built. JDOM's builder keeps
                // processing instructions and top-level comments in the Document.
                switch (r.NodeType)
                {
                    case XmlNodeType.Element:
                        Element e = factory.element(r.LocalName, Namespace.getNamespace(r.Prefix, r.NamespaceURI));
                        bool empty = r.IsEmptyElement;
                        if (r.MoveToFirstAttribute())
                        {
                            do
                            {
                                if (r.Prefix == "xmlns" || r.Prefix.Length == 0 && r.LocalName == "xmlns")
                                {
                                    if (r.Prefix == "xmlns" && r.LocalName != e.getNamespacePrefix()) e.addNamespaceDeclaration(Namespace.getNamespace(r.LocalName, r.Value));
                                    continue;
                                }
                                e.setAttribute(factory.attribute(r.LocalName, r.Value, Attribute.UNDECLARED_ATTRIBUTE, Namespace.getNamespace(r.Prefix, r.NamespaceURI)));
                            } while (r.MoveToNextAttribute());
                            r.MoveToElement();
                        }
                        if (current == null) doc.setRootElement(e); else current.addContent(e);
                        if (!empty) current = e;
                        break;
                    case XmlNodeType.EndElement:
                        current = current.getParent();
                        break;
                    case XmlNodeType.Text:
                    case XmlNodeType.Whitespace:
                    case XmlNodeType.SignificantWhitespace:
                        if (current != null) current.addContent(new Text(r.Value));
                        break;
                    case XmlNodeType.CDATA:
                        if (current != null) current.addContent(new CDATA(r.Value));
                        break;
                    case XmlNodeType.Comment:
                        if (current != null) current.addContent(new Comment(r.Value));
                        break;
                }
            }
            return doc;
        }
    }
}
