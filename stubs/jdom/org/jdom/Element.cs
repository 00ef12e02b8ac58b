// Stand-in for JDOM: org.jdom.Element (mixed content, attributes, live child lists).
using System.Collections.Generic;
namespace org.jdom
{
    [System.Serializable]
    public class Element : Content
    {
        protected string name;
        protected Namespace @namespace;
        internal List<Content> content = new List<Content>();
        internal List<Attribute> attributes = new List<Attribute>();
        internal List<Namespace> additionalNamespaces;

        protected Element() { @namespace = Namespace.NO_NAMESPACE; }
        public Element(string name) : this(name, (Namespace)null) { }
        /// <summary>
        /// JDOM checks the element name and throws IllegalNameException when it is not a legal XML
        /// name; this stub accepts any name, and the other constructors and setName below do the
        /// same.
        /// </summary>
        public Element(string name, Namespace ns) { this.name = name; @namespace = ns ?? Namespace.NO_NAMESPACE; }
        public Element(string name, string uri) : this(name, Namespace.getNamespace("", uri)) { }
        public Element(string name, string prefix, string uri) : this(name, Namespace.getNamespace(prefix, uri)) { }

        public virtual string getName() { return name; }
        public virtual Element setName(string name) { this.name = name; return this; }
        public virtual Namespace getNamespace() { return @namespace; }
        public virtual Element setNamespace(Namespace ns) { @namespace = ns ?? Namespace.NO_NAMESPACE; return this; }
        public virtual string getNamespacePrefix() { return @namespace.getPrefix(); }
        public virtual string getNamespaceURI() { return @namespace.getURI(); }
        public virtual string getQualifiedName() { return @namespace.getPrefix().Length == 0 ? name : @namespace.getPrefix() + ":" + name; }
        /// <summary>The namespace in scope for a prefix, looking up through the ancestors.</summary>
        public virtual Namespace getNamespace(string prefix)
        {
            if (prefix == null) return null;
            if (prefix == "xml") return Namespace.XML_NAMESPACE;
            if (prefix == @namespace.getPrefix()) return @namespace;
            if (additionalNamespaces != null)
                foreach (Namespace ns in additionalNamespaces) if (ns.getPrefix() == prefix) return ns;
            foreach (Attribute a in attributes) if (a.getNamespacePrefix() == prefix) return a.getNamespace();
            Element p = getParent();
            return p != null ? p.getNamespace(prefix) : prefix.Length == 0 ? Namespace.NO_NAMESPACE : null;
        }
        /// <summary>
        /// JDOM throws IllegalAddException when the declaration's prefix collides with the
        /// element's own namespace or attributes; this stub adds it without that check.
        /// </summary>
        public virtual void addNamespaceDeclaration(Namespace ns)
        {
            if (additionalNamespaces == null) additionalNamespaces = new List<Namespace>();
            additionalNamespaces.Add(ns);
        }
        public virtual void removeNamespaceDeclaration(Namespace ns) { if (additionalNamespaces != null) additionalNamespaces.Remove(ns); }

        // Text
        public virtual string getText()
        {
            if (content.Count == 1 && content[0] is Text) return ((Text)content[0]).getText();
            var sb = new System.Text.StringBuilder();
            foreach (Content c in content) if (c is Text) sb.Append(((Text)c).getText());
            return sb.ToString();
        }
        public virtual string getTextTrim() { return getText().Trim(); }
        public virtual Element setText(string text)
        {
            foreach (Content c in content) c.parent = null;
            content.Clear();
            if (text != null) addContent(new Text(text));
            return this;
        }

        // Children
        private static System.Predicate<Content> Match(string name, Namespace ns)
        {
            string uri = (ns ?? Namespace.NO_NAMESPACE).getURI();
            return c => c is Element && (name == null || ((Element)c).name == name && ((Element)c).@namespace.getURI() == uri);
        }
        public virtual Element getChild(string name) { return getChild(name, Namespace.NO_NAMESPACE); }
        public virtual Element getChild(string name, Namespace ns) { return (Element)content.Find(Match(name, ns)); }
        public virtual java.util.List getChildren() { return new LiveList<Content>(content, Match(null, null), this); }
        public virtual java.util.List getChildren(string name) { return getChildren(name, Namespace.NO_NAMESPACE); }
        public virtual java.util.List getChildren(string name, Namespace ns) { return new LiveList<Content>(content, Match(name, ns), this); }
        /// <summary>Replaces the child elements with the given ones (other content stays).</summary>
        public virtual Element setChildren(java.util.List children)
        {
            removeChildren();
            for (java.util.Iterator it = children.iterator(); it.hasNext();) addContent((Element)it.next());
            return this;
        }
        public virtual bool hasChildren() { return content.Exists(Match(null, null)); }

        internal void Adopt(Content child)
        {
            if (child == null) throw new IllegalAddException("Cannot add null object");
            if (child.parent != null) throw new IllegalAddException("The " + (child is Element ? "element \"" + ((Element)child).getQualifiedName() + "\"" : "content") + " already has an existing parent");
            for (Element p = this; p != null; p = p.getParent())
                if (p == child) throw new IllegalAddException("The element cannot be added to itself or its descendants");
            child.parent = this;
        }
        public virtual Element addContent(Content child) { Adopt(child); content.Add(child); return this; }
        public virtual Element addContent(Element child) { return addContent((Content)child); }
        public virtual Element addContent(string text) { return addContent(new Text(text)); }
        public virtual bool removeContent(Content child)
        {
            if (!content.Remove(child)) return false;
            child.parent = null;
            return true;
        }
        public virtual bool removeContent(Element child) { return removeContent((Content)child); }
        public virtual bool removeChild(string name) { return removeChild(name, Namespace.NO_NAMESPACE); }
        public virtual bool removeChild(string name, Namespace ns)
        {
            Element c = getChild(name, ns);
            return c != null && removeContent(c);
        }
        public virtual bool removeChildren(string name) { return removeChildren(name, Namespace.NO_NAMESPACE); }
        public virtual bool removeChildren(string name, Namespace ns)
        {
            var m = Match(name, ns);
            foreach (Content c in content) if (m(c)) c.parent = null;
            return content.RemoveAll(m) > 0;
        }
        public virtual bool removeChildren() { return removeChildren(null, null); }
        public virtual Element detach() { DetachContent(); return this; }

        // Attributes
        public virtual java.util.List getAttributes() { return new LiveList<Attribute>(attributes, null, this); }
        private Attribute Find(string name, Namespace ns)
        {
            string uri = (ns ?? Namespace.NO_NAMESPACE).getURI();
            return attributes.Find(a => a.getName() == name && a.getNamespaceURI() == uri);
        }
        public virtual Attribute getAttribute(string name) { return getAttribute(name, Namespace.NO_NAMESPACE); }
        public virtual Attribute getAttribute(string name, Namespace ns) { return Find(name, ns); }
        public virtual string getAttributeValue(string name) { return getAttributeValue(name, Namespace.NO_NAMESPACE); }
        public virtual string getAttributeValue(string name, Namespace ns) { Attribute a = getAttribute(name, ns); return a == null ? null : a.getValue(); }
        public virtual string getAttributeValue(string name, string def) { return getAttributeValue(name) ?? def; }
        public virtual string getAttributeValue(string name, Namespace ns, string def) { return getAttributeValue(name, ns) ?? def; }
        public virtual Element setAttribute(string name, string value) { return SetAttr(name, value, Namespace.NO_NAMESPACE); }
        public virtual Element setAttribute(string name, string value, Namespace ns) { return SetAttr(name, value, ns); }
        private Element SetAttr(string name, string value, Namespace ns)
        {
            Attribute a = Find(name, ns);
            if (a != null) a.setValue(value);
            else setAttribute(new Attribute(name, value, ns));
            return this;
        }
        public virtual Element setAttribute(Attribute attribute)
        {
            if (attribute.parent != null && attribute.parent != this) throw new IllegalAddException("The attribute already has an existing parent \"" + attribute.parent.getQualifiedName() + "\"");
            int i = attributes.FindIndex(a => a.getName() == attribute.getName() && a.getNamespaceURI() == attribute.getNamespaceURI());
            if (i >= 0) { attributes[i].parent = null; attributes[i] = attribute; }
            else attributes.Add(attribute);
            attribute.parent = this;
            return this;
        }
        public virtual bool removeAttribute(string name) { return removeAttribute(name, Namespace.NO_NAMESPACE); }
        public virtual bool removeAttribute(string name, Namespace ns) { Attribute a = Find(name, ns); return a != null && removeAttribute(a); }
        public virtual bool removeAttribute(Attribute attribute)
        {
            if (!attributes.Remove(attribute)) return false;
            attribute.parent = null;
            return true;
        }

        /// <summary>Deep, detached copy.</summary>
        public override object clone()
        {
            var e = (Element)base.clone();
            e.content = new List<Content>();
            e.attributes = new List<Attribute>();
            e.additionalNamespaces = additionalNamespaces == null ? null : new List<Namespace>(additionalNamespaces);
            foreach (Attribute a in attributes) e.setAttribute((Attribute)a.clone());
            foreach (Content c in content) e.addContent((Content)c.clone());
            return e;
        }
        /// <summary>J# code calls clone() under this name.</summary>
        public new object MemberwiseClone() { return clone(); }
        public override string ToString() { return "[Element: <" + getQualifiedName() + (getNamespaceURI().Length > 0 ? " [Namespace: " + getNamespaceURI() + "]" : "") + "/>]"; }
    }
}
