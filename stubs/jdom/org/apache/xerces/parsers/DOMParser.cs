// Stand-in for the Xerces DOM parser used beside JDOM: parses an InputSource into an org.w3c.dom.Document with System.Xml.
namespace org.apache.xerces.parsers
{
    public class DOMParser
    {
        private org.w3c.dom.Document document;
        public virtual void parse(org.xml.sax.InputSource input)
        {
            var doc = new System.Xml.XmlDocument { XmlResolver = null };
            try
            {
                var rs = new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Ignore, XmlResolver = null };
                using (var r = input.Open(rs)) doc.Load(r);
            }
            catch (System.Xml.XmlException e) { throw new org.xml.sax.SAXException(e.Message); }
            document = new org.w3c.dom.Document(doc);
        }
        public virtual org.w3c.dom.Document getDocument() { return document; }
    }
}
