// Stand-in for the J# runtime (vjslib): java.util.Properties with Java's load/store file format (ISO 8859-1, \uXXXX escapes).
using System.Text;

namespace java.util
{
    [global::System.Serializable] public class Properties : Hashtable
    {
        private readonly Properties defaults;

        public Properties() { }
        public Properties(Properties defaults) { this.defaults = defaults; }

        public virtual string getProperty(string key)
        {
            string v = base.get(key) as string;
            return v == null && defaults != null ? defaults.getProperty(key) : v;
        }
        public virtual string getProperty(string key, string defaultValue) { return getProperty(key) ?? defaultValue; }
        public virtual object setProperty(string key, string value) { return put(key, value); }

        public virtual void load(java.io.InputStream inStream)
        {
            var text = new StringBuilder();
            for (int b; (b = inStream.read()) >= 0;) text.Append((char)b);
            string[] lines = text.ToString().Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
            for (int n = 0; n < lines.Length; n++)
            {
                string line = lines[n].TrimStart(' ', '\t', '\f');
                if (line.Length == 0 || line[0] == '#' || line[0] == '!') continue;
                // A line ending in an odd number of backslashes goes on in the next line.
                while (endsInEscape(line) && n + 1 < lines.Length)
                    line = line.Substring(0, line.Length - 1) + lines[++n].TrimStart(' ', '\t', '\f');
                if (endsInEscape(line)) line = line.Substring(0, line.Length - 1);
                int i = 0;
                while (i < line.Length && "=: \t\f".IndexOf(line[i]) < 0) i += line[i] == '\\' ? 2 : 1;
                string key = unescape(line.Substring(0, System.Math.Min(i, line.Length)));
                while (i < line.Length && " \t\f".IndexOf(line[i]) >= 0) i++;
                if (i < line.Length && (line[i] == '=' || line[i] == ':')) i++;
                while (i < line.Length && " \t\f".IndexOf(line[i]) >= 0) i++;
                put(key, unescape(line.Substring(System.Math.Min(i, line.Length))));
            }
        }

        private static bool endsInEscape(string s)
        {
            int n = 0;
            for (int i = s.Length - 1; i >= 0 && s[i] == '\\'; i--) n++;
            return n % 2 == 1;
        }

        private static string unescape(string s)
        {
            var sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c != '\\' || i + 1 >= s.Length) { sb.Append(c); continue; }
                c = s[++i];
                if (c == 'u' && i + 4 < s.Length)
                {
                    sb.Append((char)System.Convert.ToInt32(s.Substring(i + 1, 4), 16));
                    i += 4;
                }
                else sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c == 'f' ? '\f' : c);
            }
            return sb.ToString();
        }

        public virtual void store(java.io.OutputStream @out, string header)
        {
            var sb = new StringBuilder();
            string nl = System.Environment.NewLine;
            if (header != null) sb.Append('#').Append(header).Append(nl);
            sb.Append('#').Append(new Date().ToString()).Append(nl);
            foreach (object k in keyArray())
                sb.Append(escape((string)k, true)).Append('=').Append(escape((string)get(k), false)).Append(nl);
            byte[] bytes = Encoding.GetEncoding("ISO-8859-1").GetBytes(sb.ToString());
            @out.write((sbyte[])(System.Array)bytes);
            @out.flush();
        }

        /// <summary>
        /// java.util.Properties.save catches and drops IOException from writing; here any exception
        /// from store reaches the caller.
        /// </summary>
        public virtual void save(java.io.OutputStream @out, string header) { store(@out, header); }

        private static string escape(string s, bool isKey)
        {
            var sb = new StringBuilder(s.Length * 2);
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                switch (c)
                {
                    case ' ': sb.Append(i == 0 || isKey ? "\\ " : " "); break;
                    case '\t': sb.Append("\\t"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\f': sb.Append("\\f"); break;
                    case '=': case ':': case '#': case '!': case '\\': sb.Append('\\').Append(c); break;
                    default:
                        if (c < 0x20 || c > 0x7e) sb.Append("\\u").Append(((int)c).ToString("X4"));
                        else sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }
    }
}
