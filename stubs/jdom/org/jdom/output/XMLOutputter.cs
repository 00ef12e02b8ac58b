// Stand-in for JDOM: org.jdom.output.XMLOutputter (indent/newlines/trim/normalize settings) writing XML text.
using System.Collections.Generic;
using SB = System.Text.StringBuilder;
namespace org.jdom.output
{
    public class XMLOutputter
    {
        private string indent, encoding = "UTF-8";
        private const string lineSeparator = "\r\n";
        private bool newlines, textTrim;

        public XMLOutputter() { }
        public XMLOutputter(string indent) { this.indent = indent; }
        public XMLOutputter(string indent, bool newlines) { this.indent = indent; this.newlines = newlines; }
        public XMLOutputter(string indent, bool newlines, string encoding) { this.indent = indent; this.newlines = newlines; this.encoding = encoding; }

        public virtual void setIndent(bool doIndent) { indent = doIndent ? "  " : null; }
        public virtual void setIndent(string indent) { this.indent = string.IsNullOrEmpty(indent) ? null : indent; }
        public virtual void setNewlines(bool newlines) { this.newlines = newlines; }
        public virtual void setTextTrim(bool textTrim) { this.textTrim = textTrim; }

        public virtual void output(Document doc, java.io.Writer @out) { @out.write(outputString(doc)); @out.flush(); }
        public virtual void output(Element element, java.io.Writer @out) { @out.write(outputString(element)); @out.flush(); }
        public virtual void output(Document doc, java.io.OutputStream @out) { Bytes(outputString(doc), @out); }
        public virtual void output(Element element, java.io.OutputStream @out) { Bytes(outputString(element), @out); }
        private void Bytes(string s, java.io.OutputStream @out)
        {
            System.Text.Encoding enc = encoding.Equals("UTF-8", System.StringComparison.OrdinalIgnoreCase) ? new System.Text.UTF8Encoding(false) : System.Text.Encoding.GetEncoding(encoding);
            // JDOM writes characters the encoding cannot hold as character references. Here they
            // go straight to Encoding.GetBytes, whose default fallback replaces them with '?'.
            byte[] b = enc.GetBytes(s);
            @out.write((sbyte[])(System.Array)b, 0, b.Length);
            @out.flush();
        }

        public virtual string outputString(Document doc)
        {
            var sb = new SB();
            sb.Append("<?xml version=\"1.0\" encoding=\"" + encoding + "\"?>").Append(lineSeparator);
            if (doc.getRootElement() != null) Write(sb, doc.getRootElement(), 0, new List<Namespace>());
            sb.Append(lineSeparator);
            return sb.ToString();
        }
        public virtual string outputString(Element element)
        {
            var sb = new SB();
            Write(sb, element, 0, new List<Namespace>());
            return sb.ToString();
        }

        private bool Pretty { get { return newlines || indent != null; } }
        private void NewLine(SB sb, int level)
        {
            if (newlines) sb.Append(lineSeparator);
            if (indent != null) for (int i = 0; i < level; i++) sb.Append(indent);
        }

        private void Write(SB sb, Element e, int level, List<Namespace> scope)
        {
            int mark = scope.Count;
            sb.Append('<').Append(e.getQualifiedName());
            Declare(sb, e.getNamespace(), scope);
            if (e.additionalNamespaces != null) foreach (Namespace ns in e.additionalNamespaces) Declare(sb, ns, scope);
            foreach (Attribute a in e.attributes)
            {
                if (a.getNamespacePrefix().Length > 0) Declare(sb, a.getNamespace(), scope);
                sb.Append(' ').Append(a.getQualifiedName()).Append("=\"").Append(Escape(a.getValue() ?? "", true)).Append('"');
            }
            List<Content> content = e.content;
            bool hasElements = content.Exists(c => c is Element || c is Comment);
            var parts = new List<Content>();
            foreach (Content c in content)
                if (!(hasElements && Pretty && c is Text && !(c is CDATA) && ((Text)c).getText().Trim().Length == 0)) parts.Add(c);
            if (parts.Count == 0) sb.Append(" />");
            else
            {
                sb.Append('>');
                foreach (Content c in parts)
                {
                    if (hasElements && Pretty) NewLine(sb, level + 1);
                    if (c is Element) Write(sb, (Element)c, level + 1, scope);
                    else if (c is CDATA) sb.Append("<![CDATA[").Append(((Text)c).getText()).Append("]]>");
                    else if (c is Text) sb.Append(Escape(TextOf(((Text)c).getText()), false));
                    else if (c is Comment) sb.Append("<!--").Append(((Comment)c).getText()).Append("-->");
                }
                if (hasElements && Pretty) NewLine(sb, level);
                sb.Append("</").Append(e.getQualifiedName()).Append('>');
            }
            scope.RemoveRange(mark, scope.Count - mark);
        }
        private string TextOf(string s) { return textTrim ? s.Trim() : s; }

        private static void Declare(SB sb, Namespace ns, List<Namespace> scope)
        {
            if (ns.getPrefix() == "xml") return;
            for (int i = scope.Count - 1; i >= 0; i--)
                if (scope[i].getPrefix() == ns.getPrefix())
                {
                    if (scope[i].getURI() == ns.getURI()) return;
                    break;
                }
            if (ns.getURI().Length == 0 && ns.getPrefix().Length == 0 && !scope.Exists(n => n.getPrefix().Length == 0)) return;
            scope.Add(ns);
            sb.Append(" xmlns").Append(ns.getPrefix().Length > 0 ? ":" + ns.getPrefix() : "").Append("=\"").Append(Escape(ns.getURI(), true)).Append('"');
        }

        private static string Escape(string s, bool attribute)
        {
            var sb = new SB(s.Length);
            foreach (char c in s)
            {
                switch (c)
                {
                    case '&': sb.Append("&amp;"); break;
                    case '<': sb.Append("&lt;"); break;
                    case '>': sb.Append("&gt;"); break;
                    case '"': sb.Append(attribute ? "&quot;" : "\""); break;
                    case '\r': sb.Append(attribute ? "&#xD;" : "\r"); break;
                    case '\n': sb.Append(attribute ? "&#xA;" : "\n"); break;
                    case '\t': sb.Append(attribute ? "&#x9;" : "\t"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }
    }
}
