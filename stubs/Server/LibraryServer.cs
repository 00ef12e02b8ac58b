// Server stand-in: the loopback HTTP server playing the asset library server (login pages, SOAP services dispatched to the part-010 skeletons).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using com.selrorex.authentication;
using Note = com.selrorex.library.stubs.LibraryAPI.Note;

namespace ServerStandIn
{
    /// <summary>
    /// Start(port, dataDir) serves http://127.0.0.1:port/ until Stop(). Port 0 picks a free port (see Port).
    /// Command line: mono Server.exe --port N --data DIR
    /// </summary>
    public class LibraryServer
    {
        public const string CookieName = "LLSESSION";
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        class Operation { public MethodInfo Method; public XmlSerializer In, Out; }
        class Service { public object Impl; public bool Open; public Dictionary<string, Operation> Ops = new Dictionary<string, Operation>(); }

        readonly Dictionary<string, Service> services = new Dictionary<string, Service>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, string> sessions = new Dictionary<string, string>();
        HttpListener listener;
        Thread thread;

        public int Port { get; private set; }
        public Store Store { get; private set; }

        public static void Main(string[] args)
        {
            int port = 8080;
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServerData");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--data") data = args[i + 1];
            }
            var server = new LibraryServer();
            server.Start(port, data);
            Console.WriteLine("Library server stand-in listening on http://127.0.0.1:" + server.Port + "/ (data " + data + ")");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(int port, string dataDir)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            Store = new Store(dataDir);
            Add("LibraryAPI", new LibraryService(Store), false);
            Add("AssetSourceClientAPI", new AssetSourceService(Store), false);
            Add("AssetSchemaManager", new SchemaService(Store), false);
            Add("AssetTypeDefinitionRepository", new TypeDefinitionService(Store), false);
            Add("ServerInfo", new ServerInfoService(), true);
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            thread = new Thread(Loop) { IsBackground = true, Name = "library server stand-in" };
            thread.Start();
        }

        public void Stop()
        {
            if (listener == null) return;
            listener.Close();
            thread.Join(5000);
            listener = null;
        }

        /// <summary>Forgets every login, so the next SOAP call faults with InvalidCredentialsException (an expired session).</summary>
        public void ExpireSessions()
        {
            lock (sessions) sessions.Clear();
        }

        /// <summary>Indexes the skeleton's web methods by SOAPAction, with XmlSerializer member mappings of their parameters and result.</summary>
        void Add(string name, object impl, bool open)
        {
            var service = new Service { Impl = impl, Open = open };
            Type skeleton = impl.GetType().BaseType;
            var importer = new XmlReflectionImporter();
            importer.IncludeTypes(skeleton);
            foreach (var m in skeleton.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                var a = (SoapDocumentMethodAttribute)Attribute.GetCustomAttribute(m, typeof(SoapDocumentMethodAttribute));
                if (a == null) continue;
                var inputs = m.GetParameters().Select(p => new XmlReflectionMember { MemberName = p.Name, MemberType = p.ParameterType, XmlAttributes = new XmlAttributes(p) }).ToArray();
                var outputs = m.ReturnType == typeof(void) ? new XmlReflectionMember[0] : new[] { new XmlReflectionMember { MemberName = m.Name + "Result", MemberType = m.ReturnType, XmlAttributes = new XmlAttributes(m.ReturnTypeCustomAttributes) } };
                var serializers = XmlSerializer.FromMappings(new XmlMapping[] {
                    importer.ImportMembersMapping(string.IsNullOrEmpty(a.RequestElementName) ? m.Name : a.RequestElementName, a.RequestNamespace, inputs, true),
                    importer.ImportMembersMapping(string.IsNullOrEmpty(a.ResponseElementName) ? m.Name + "Response" : a.ResponseElementName, a.ResponseNamespace, outputs, true) });
                service.Ops[a.Action] = new Operation { Method = m, In = serializers[0], Out = serializers[1] };
            }
            services[name] = service;
        }

        void Loop()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                try { Handle(ctx); }
                catch (Exception e) { try { Reply(ctx, 500, "text/plain", Encoding.UTF8.GetBytes(e.Message)); } catch (Exception) { } }
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath.ToLowerInvariant();
            string file = path.Substring(path.LastIndexOf('/') + 1);
            Service service;
            if (file == "retrievessltype.aspx") Reply(ctx, 200, "text/plain", Encoding.UTF8.GetBytes("none"));
            else if (file == "loginservlet.aspx") Login(ctx);
            else if (file == "launchforum.aspx") Reply(ctx, 200, "text/html", Encoding.UTF8.GetBytes(ForumPage(ctx)));
            else if (file == "launchdrm.jsp" || file == "addicftotcs.jsp" || file == "b_asset_search_ic.jsp") Reply(ctx, 200, "text/html", Encoding.UTF8.GetBytes(DrmPage(ctx, file)));
            else if (path.Contains("/services/") && file.EndsWith(".asmx") && services.TryGetValue(file.Substring(0, file.Length - 5), out service))
            {
                if (ctx.Request.HttpMethod == "POST") Soap(ctx, service);
                else Reply(ctx, 200, "text/html", Encoding.UTF8.GetBytes("<html><body>" + file + "</body></html>"));
            }
            else Reply(ctx, 404, "text/plain", Encoding.UTF8.GetBytes("Not found"));
        }

        void Login(HttpListenerContext ctx)
        {
            string body;
            using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
            var form = HttpUtility.ParseQueryString(body);
            string text;
            if (form["action"] == "deleteSession")
            {
                string token = Token(ctx.Request.Headers["Set-Cookie"]) ?? Token(ctx.Request.Headers["Cookie"]);
                lock (sessions) if (token != null) sessions.Remove(token);
                text = "Session deleted\r\n";
            }
            else
            {
                string reason = Store.CheckLogin(form["accountName"], form["accountPassword"], form["libraryName"]);
                if (reason != null) text = "Login Failed: " + reason + "\r\n";
                else
                {
                    string token = Guid.NewGuid().ToString("N");
                    lock (sessions) sessions[token] = Store.User(form["accountName"]).mAccountName;
                    ctx.Response.AppendHeader("Set-Cookie", CookieName + "=" + token + "; Path=/");
                    text = "Login Succeeded\r\n";
                }
            }
            Reply(ctx, 200, "text/plain", Encoding.UTF8.GetBytes(text));
        }

        /// <summary>The library forum: signs in as the login page does and shows the discussion of the asset (or of the library
        /// when no asset is named) with its posts.</summary>
        string ForumPage(HttpListenerContext ctx)
        {
            string body;
            using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
            var form = HttpUtility.ParseQueryString(body);
            string reason = Store.CheckLogin(form["accountName"], form["accountPassword"], form["libraryName"]);
            if (reason != null) return "<html><body>Login Failed: " + HttpUtility.HtmlEncode(reason) + "</body></html>";
            var asset = string.IsNullOrEmpty(form["assetURN"]) ? null : Store.PublishedByUrn(form["assetURN"]);
            if (asset == null && !string.IsNullOrEmpty(form["assetURN"])) return "<html><body>Asset " + HttpUtility.HtmlEncode(form["assetURN"]) + " not found</body></html>";
            List<Note> posts;
            if (asset == null || !Store.Posts.TryGetValue(asset.Rec.Urn, out posts)) posts = new List<Note>();
            var html = new StringBuilder("<html><body><h3>Discussion: " + HttpUtility.HtmlEncode(asset == null ? form["libraryName"] : asset.Name + " " + asset.Version) + "</h3>");
            foreach (var p in posts) html.Append("<p><b>" + HttpUtility.HtmlEncode(p.iv_userFullName) + "</b>: " + HttpUtility.HtmlEncode(p.iv_text) + "</p>");
            return html.Append(posts.Count == 0 ? "<p>No posts yet.</p>" : "").Append("</body></html>").ToString();
        }

        /// <summary>The reference-model web UI: launchDRM.jsp signs in and lists the model's functions with the links the add-in
        /// intercepts (add to a model-based query, search assets by interface), each naming the model (drm=); those two links
        /// answer a short page.</summary>
        string DrmPage(HttpListenerContext ctx, string file)
        {
            if (file != "launchdrm.jsp") return "<html><body>" + HttpUtility.HtmlEncode(ctx.Request.Url.Query) + "</body></html>";
            string body;
            using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
            var form = HttpUtility.ParseQueryString(body);
            string reason = Store.CheckLogin(form["accountName"], form["accountPassword"], form["libraryName"]);
            var model = reason == null ? Store.PublishedByUrn(form["drmURN"]) : null;
            var defs = model == null ? null : model.Rec.Artifacts.FirstOrDefault(a => a.id == "LL-DRM_definitions");
            if (defs == null) return "<html><body>" + HttpUtility.HtmlEncode(reason ?? "Reference model " + form["drmURN"] + " not found") + "</body></html>";
            var html = new StringBuilder("<html><body><h3>" + HttpUtility.HtmlEncode(model.Name) + "</h3>");
            foreach (XmlElement c in Store.Parse(Encoding.UTF8.GetString(defs.Content)).GetElementsByTagName("component"))
                foreach (XmlElement i in Store.Elements(c, "interface"))
                    foreach (XmlElement f in Store.Elements(i, "function"))
                    {
                        string q = "drm=" + HttpUtility.UrlEncode(model.Name) + "&comp=" + HttpUtility.UrlEncode(c.GetAttribute("name")) + "&ifName=" + HttpUtility.UrlEncode(i.GetAttribute("name")) + "&fn=" + HttpUtility.UrlEncode(f.GetAttribute("name"));
                        html.Append("<p>" + HttpUtility.HtmlEncode(c.GetAttribute("name") + "." + i.GetAttribute("name") + "." + f.GetAttribute("name")) + " <a href=\"AddICFToTCS.jsp?" + q + "\">add to query</a>")
                            .Append(" <a href=\"b_asset_search_ic.jsp?drm=" + HttpUtility.UrlEncode(model.Name) + "&icName=" + HttpUtility.UrlEncode(c.GetAttribute("name")) + "&i0=" + HttpUtility.UrlEncode(i.GetAttribute("name")) + "&f0=" + HttpUtility.UrlEncode(f.GetAttribute("name")) + "\">find assets</a></p>");
                    }
            return html.Append("</body></html>").ToString();
        }

        static string Token(string header)
        {
            if (header == null) return null;
            foreach (var part in header.Split(';', ','))
                if (part.Trim().StartsWith(CookieName + "=")) return part.Trim().Substring(CookieName.Length + 1);
            return null;
        }

        void Soap(HttpListenerContext ctx, Service service)
        {
            string action = (ctx.Request.Headers["SOAPAction"] ?? "").Trim().Trim('"');
            try
            {
                Operation op;
                if (!service.Ops.TryGetValue(action, out op)) throw new NotSupportedException("Operation " + action + " is not supported");
                string user = null, token = Token(ctx.Request.Headers["Cookie"]);
                lock (sessions) if (token != null) sessions.TryGetValue(token, out user);
                if (user == null && !service.Open) throw new InvalidCredentialsException("Session expired or not logged in");
                object[] args;
                using (var r = XmlReader.Create(ctx.Request.InputStream))
                {
                    r.ReadToFollowing("Body", SoapNs);
                    r.Read();
                    r.MoveToContent();
                    args = (object[])op.In.Deserialize(r);
                }
                Store.SessionUser = user;
                object result = op.Method.Invoke(service.Impl, args);
                Reply(ctx, 200, "text/xml; charset=utf-8", Envelope(w => op.Out.Serialize(w, op.Method.ReturnType == typeof(void) ? new object[0] : new[] { result })));
            }
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                string fault = "Server was unable to process request. class " + e.GetType().FullName + ":" + e.Message;
                Console.Error.WriteLine(action + ": " + fault);
                Reply(ctx, 500, "text/xml; charset=utf-8", Envelope(w =>
                {
                    w.WriteStartElement("soap", "Fault", SoapNs);
                    w.WriteElementString("faultcode", "", "soap:Server");
                    w.WriteElementString("faultstring", "", fault);
                    w.WriteElementString("detail", "", "");
                    w.WriteEndElement();
                }));
            }
        }

        static byte[] Envelope(Action<XmlWriter> body)
        {
            var ms = new MemoryStream();
            using (var w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteStartElement("soap", "Body", SoapNs);
                body(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return ms.ToArray();
        }

        /// <summary>Sent chunked, not with Content-Length: Mono's client frees a connection whose response is read to the end
        /// but never closed (as the authenticators do) only then.</summary>
        static void Reply(HttpListenerContext ctx, int status, string contentType, byte[] body)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = contentType;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }
    }
}
