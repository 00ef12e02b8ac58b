// Stand-in for the SAX API used beside JDOM (org.xml.sax): a small SAX2 reader over System.Xml.XmlReader.
namespace org.xml.sax
{
    public class SAXException : java.lang.Exception
    {
        public SAXException() { }
        public SAXException(string message) : base(message) { }
    }

    public interface Attributes
    {
        int getLength();
        string getQName(int index);
        string getValue(int index);
        string getURI(int index);
    }

    public interface EntityResolver { InputSource resolveEntity(string publicId, string systemId); }

    /// <summary>
    /// Only startElement is declared; the SAX ContentHandler also has endElement, characters and
    /// other events, which this stub never sends.
    /// </summary>
    public interface ContentHandler { void startElement(string uri, string localName, string qName, Attributes atts); }

    public interface XMLReader
    {
        void setFeature(string name, bool value);
        void setContentHandler(ContentHandler handler);
        void parse(InputSource input);
    }

    public class InputSource
    {
        private readonly java.io.Reader reader;
        private readonly java.io.InputStream stream;
        public InputSource(java.io.Reader characterStream) { reader = characterStream; }
        public InputSource(java.io.InputStream byteStream) { stream = byteStream; }
        internal System.Xml.XmlReader Open(System.Xml.XmlReaderSettings rs)
        {
            return reader != null ? System.Xml.XmlReader.Create(reader.ToTextReader(), rs) : System.Xml.XmlReader.Create(stream.ToStream(), rs);
        }
    }
}
