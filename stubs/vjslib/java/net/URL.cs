// Stand-in for the J# runtime (vjslib): java.net.URL, URLStreamHandler and URLConnection over System.Net.
namespace java.net
{
    public class MalformedURLException : java.io.IOException
    {
        public MalformedURLException() { }
        public MalformedURLException(string message) : base(message) { }
    }

    [System.Serializable]
    public sealed class URL : java.io.Serializable
    {
        private static readonly string[] builtIn = { "http", "https", "ftp", "file", "jar", "mailto" };
        private static readonly System.Collections.Generic.Dictionary<string, URLStreamHandler> handlers = new System.Collections.Generic.Dictionary<string, URLStreamHandler>();
        internal string protocol, host, file, @ref, authority;
        internal int port = -1;
        [System.NonSerialized] private URLStreamHandler handler;

        public URL(string spec) : this(null, spec) { }
        public URL(URL context, string spec)
        {
            if (spec == null) throw new MalformedURLException("null");
            string s = spec.Trim();
            int colon = s.IndexOf(':');
            int slash = s.IndexOf('/');
            if (colon > 0 && (slash < 0 || colon < slash))
                protocol = s.Substring(0, colon).ToLowerInvariant();
            else if (context != null)
            {
                protocol = context.protocol; host = context.host; port = context.port; authority = context.authority;
                // Unlike Java, the relative spec is joined as raw text: '.' and '..' segments
                // stay, a '#' fragment stays in the file instead of becoming the ref, and a
                // leading '//' is not read as a new authority.
                file = s.StartsWith("/") ? s : Resolve(context.getPath(), s);
                handler = context.handler;
                return;
            }
            else throw new MalformedURLException("no protocol: " + spec);
            handler = HandlerFor(protocol);
            handler.parseURL(this, s, colon + 1, s.Length);
        }
        public URL(string protocol, string host, string file) : this(protocol, host, -1, file) { }
        public URL(string protocol, string host, int port, string file)
        {
            this.protocol = protocol.ToLowerInvariant();
            handler = HandlerFor(this.protocol);
            this.host = host; this.port = port;
            int h = file.IndexOf('#');
            this.file = h < 0 ? file : file.Substring(0, h);
            @ref = h < 0 ? null : file.Substring(h + 1);
            authority = port == -1 ? host : host + ":" + port;
        }

        private static string Resolve(string basePath, string rel)
        {
            int i = (basePath ?? "").LastIndexOf('/');
            return (i < 0 ? "/" : basePath.Substring(0, i + 1)) + rel;
        }
        // As Java: <prefix>.<protocol>.Handler for each '|'-separated prefix of java.protocol.handler.pkgs, then the
        // built-in protocols; a handler found is kept for its protocol.
        private static URLStreamHandler HandlerFor(string protocol)
        {
            lock (handlers)
            {
                URLStreamHandler h;
                if (handlers.TryGetValue(protocol, out h)) return h;
                foreach (string prefix in (java.lang.System.getProperty("java.protocol.handler.pkgs") ?? "").Split(new[] { '|' }, System.StringSplitOptions.RemoveEmptyEntries))
                {
                    try { h = (URLStreamHandler)java.lang.Class.forName(prefix.Trim() + "." + protocol + ".Handler").newInstance(); break; }
                    catch (java.lang.ClassNotFoundException) { }
                }
                if (h == null && System.Array.IndexOf(builtIn, protocol) < 0) throw new MalformedURLException("unknown protocol: " + protocol);
                return handlers[protocol] = h ?? new URLStreamHandler.Default();
            }
        }
        internal void Set(string protocol, string host, int port, string authority, string file, string @ref)
        {
            this.protocol = protocol; this.host = host; this.port = port; this.authority = authority; this.file = file; this.@ref = @ref;
        }

        public string getProtocol() { return protocol; }
        public string getHost() { return host; }
        public int getPort() { return port; }
        public string getAuthority() { return authority; }
        public string getFile() { return file; }
        public string getRef() { return @ref; }
        public string getPath() { int q = file == null ? -1 : file.IndexOf('?'); return q < 0 ? file : file.Substring(0, q); }
        public string getQuery() { int q = file == null ? -1 : file.IndexOf('?'); return q < 0 ? null : file.Substring(q + 1); }
        public URLConnection openConnection() { return handler.openConnection(this); }
        public java.io.InputStream openStream() { return openConnection().getInputStream(); }
        public string toExternalForm() { return handler.toExternalForm(this); }
        public override string ToString() { return toExternalForm(); }
        /// <summary>
        /// Java's URL.equals and hashCode resolve host names to IP addresses; these compare only
        /// the external-form text.
        /// </summary>
        public override bool Equals(object o) { return o is URL && ((URL)o).toExternalForm() == toExternalForm(); }
        public override int GetHashCode() { return toExternalForm().GetHashCode(); }
    }

    public abstract class URLStreamHandler
    {
        public abstract URLConnection openConnection(URL u);

        public virtual void parseURL(URL u, string spec, int start, int limit)
        {
            string rest = spec.Substring(start, limit - start);
            string @ref = null;
            int h = rest.IndexOf('#');
            if (h >= 0) { @ref = rest.Substring(h + 1); rest = rest.Substring(0, h); }
            string host = "", authority = null;
            int port = -1;
            if (rest.StartsWith("//"))
            {
                int end = rest.IndexOfAny(new[] { '/', '?' }, 2);
                if (end < 0) end = rest.Length;
                authority = rest.Substring(2, end - 2);
                rest = rest.Substring(end);
                host = authority.Substring(authority.IndexOf('@') + 1);
                int c = host.LastIndexOf(':');
                if (c >= 0 && host.IndexOf(']') < c)
                {
                    string p = host.Substring(c + 1);
                    host = host.Substring(0, c);
                    if (p.Length > 0 && !int.TryParse(p, out port)) throw new MalformedURLException("invalid port: " + p);
                }
            }
            setURL(u, u.getProtocol(), host, port, authority, null, rest, null, @ref);
        }

        public virtual string toExternalForm(URL u)
        {
            var sb = new System.Text.StringBuilder(u.getProtocol()).Append(':');
            if (u.getAuthority() != null && u.getAuthority().Length > 0) sb.Append("//").Append(u.getAuthority());
            sb.Append(u.getFile());
            if (u.getRef() != null) sb.Append('#').Append(u.getRef());
            return sb.ToString();
        }

        protected void setURL(URL u, string protocol, string host, int port, string file, string @ref)
        {
            u.Set(protocol, host, port, host == null || host.Length == 0 ? null : port == -1 ? host : host + ":" + port, file, @ref);
        }
        protected void setURL(URL u, string protocol, string host, int port, string authority, string userInfo, string path, string query, string @ref)
        {
            u.Set(protocol, host, port, authority, query == null ? path : path + "?" + query, @ref);
        }

        internal sealed class Default : URLStreamHandler
        {
            public override URLConnection openConnection(URL u)
            {
                if (u.getProtocol() == "file") return new FileURLConnection(u);
                if (u.getProtocol() == "http" || u.getProtocol() == "https") return new HttpURLConnection.Web(u);
                // Java opens ftp, jar and mailto URLs; here those built-in protocols parse but
                // fail on openConnection.
                throw new java.io.IOException("no connection for protocol " + u.getProtocol());
            }
        }
    }

    public abstract class URLConnection
    {
        protected URL url;
        protected bool connected;
        protected URLConnection(URL url) { this.url = url; }
        public abstract void connect();
        /// <summary>
        /// Java throws UnknownServiceException, a subclass of IOException; this throws plain
        /// IOException.
        /// </summary>
        public virtual java.io.InputStream getInputStream() { throw new java.io.IOException("no input"); }
    }

    internal sealed class FileURLConnection : URLConnection
    {
        internal FileURLConnection(URL u) : base(u) { }
        /// <summary>
        /// Java's file connection opens the file on connect and fails if it is missing; this stub
        /// only sets the flag.
        /// </summary>
        public override void connect() { connected = true; }
        public override java.io.InputStream getInputStream()
        {
            return new java.io.FileInputStream(System.Uri.UnescapeDataString(url.getPath()));
        }
    }

    public abstract class HttpURLConnection : URLConnection
    {
        private static bool followRedirects = true;
        protected HttpURLConnection(URL u) : base(u) { }
        public static void setFollowRedirects(bool set) { followRedirects = set; }

        internal sealed class Web : HttpURLConnection
        {
            private System.Net.WebResponse response;
            internal Web(URL u) : base(u) { }
            public override void connect()
            {
                if (connected) return;
                var req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url.toExternalForm());
                req.AllowAutoRedirect = followRedirects;
                try { response = req.GetResponse(); }
                catch (System.Net.WebException e) { throw new java.io.IOException(e.Message); }
                connected = true;
            }
            public override java.io.InputStream getInputStream() { connect(); return new java.io.NetInputStream(response.GetResponseStream()); }
        }
    }

    public class UnknownHostException : java.io.IOException
    {
        public UnknownHostException() { }
        public UnknownHostException(string message) : base(message) { }
    }

    public class InetAddress
    {
        private readonly string hostName, address;
        private InetAddress(string hostName, string address) { this.hostName = hostName; this.address = address; }
        public static InetAddress getLocalHost()
        {
            string name = System.Net.Dns.GetHostName();
            try { return ByName(name); }
            catch (UnknownHostException) { return new InetAddress(name, "127.0.0.1"); }
        }
        private static InetAddress ByName(string host)
        {
            try
            {
                var addrs = System.Net.Dns.GetHostAddresses(host);
                var a = System.Array.Find(addrs, x => x.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) ?? addrs[0];
                return new InetAddress(host, a.ToString());
            }
            catch (System.Exception e) when (e is System.Net.Sockets.SocketException || e is System.IndexOutOfRangeException)
            { throw new UnknownHostException(host); }
        }
        public virtual string getHostAddress() { return address; }
        public override string ToString() { return hostName + "/" + address; }
    }
}
