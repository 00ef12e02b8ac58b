// Stand-in for JDOM: org.jdom.Namespace (prefix/URI pair, equal by URI).
namespace org.jdom
{
    [System.Serializable]
    public sealed class Namespace
    {
        public static readonly Namespace NO_NAMESPACE = new Namespace("", "");
        public static readonly Namespace XML_NAMESPACE = new Namespace("xml", "http://www.w3.org/XML/1998/namespace");
        private readonly string prefix, uri;
        private Namespace(string prefix, string uri) { this.prefix = prefix; this.uri = uri; }

        public static Namespace getNamespace(string prefix, string uri)
        {
            // JDOM throws IllegalNameException for a non-empty prefix with an empty URI; this stub
            // returns a prefixed namespace with an empty URI instead.
            if (string.IsNullOrEmpty(uri)) return string.IsNullOrEmpty(prefix) ? NO_NAMESPACE : new Namespace(prefix, "");
            // JDOM throws IllegalNameException when "xml" is bound to any URI but the XML one;
            // this stub returns XML_NAMESPACE whatever URI is given.
            if (prefix == "xml") return XML_NAMESPACE;
            return new Namespace(prefix ?? "", uri);
        }
        public static Namespace getNamespace(string uri) { return getNamespace("", uri); }
        public string getPrefix() { return prefix; }
        public string getURI() { return uri; }
        public override bool Equals(object o) { return o is Namespace && ((Namespace)o).uri == uri; }
        public override int GetHashCode() { return uri.GetHashCode(); }
        public override string ToString() { return "[Namespace: prefix \"" + prefix + "\" is mapped to URI \"" + uri + "\"]"; }
    }
}
