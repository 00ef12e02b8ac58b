// Stand-in for JDOM: org.jdom node content (Content base, Text, CDATA, Comment) and Document.
namespace org.jdom
{
    [System.Serializable]
    public abstract class Content
    {
        internal object parent; // Element or Document
        public virtual Element getParent() { return parent as Element; }
        public virtual Document getDocument()
        {
            object p = parent;
            while (p is Element) p = ((Element)p).parent;
            return p as Document;
        }
        internal void DetachContent()
        {
            if (parent is Element) ((Element)parent).content.Remove(this);
            else if (parent is Document) ((Document)parent).root = null;
            parent = null;
        }
        public virtual object clone()
        {
            var c = (Content)MemberwiseClone();
            c.parent = null;
            return c;
        }
    }

    [System.Serializable]
    public class Text : Content
    {
        protected string value;
        public Text(string text) { value = text ?? ""; }
        public virtual string getText() { return value; }
        public virtual void setText(string text) { value = text ?? ""; }
        public override string ToString() { return "[Text: " + value + "]"; }
    }

    [System.Serializable]
    public class CDATA : Text { public CDATA(string text) : base(text) { } }

    [System.Serializable]
    public class Comment : Content
    {
        private readonly string text;
        /// <summary>
        /// JDOM's Comment rejects text containing "--" or ending in "-" with an
        /// IllegalDataException; this stub stores the text as given, including null.
        /// </summary>
        public Comment(string text) { this.text = text; }
        public virtual string getText() { return text; }
    }

    [System.Serializable]
    public class Document
    {
        internal Element root;
        public Document() { }
        public Document(Element rootElement) { setRootElement(rootElement); }
        public virtual Element getRootElement() { return root; }
        public virtual Document setRootElement(Element rootElement)
        {
            if (rootElement.parent != null) throw new IllegalAddException("The element already has an existing parent");
            if (root != null) root.parent = null;
            root = rootElement;
            rootElement.parent = this;
            return this;
        }
        public virtual object clone()
        {
            var d = new Document();
            if (root != null) d.setRootElement((Element)root.clone());
            return d;
        }
        public override string ToString() { return "[Document: " + (root == null ? "No root element" : root.ToString()) + "]"; }
    }
}
