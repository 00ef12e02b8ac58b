// Server stand-in: the library server's store, held in memory and seeded from the data folder (store.xml and the files it names).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using com.selrorex.library.stubs.LibraryAPI;
using AssetChange = com.selrorex.assetsource.stubs.AssetSourceClientAPI.AssetChange;
using AssetTypeDefinition = com.selrorex.assetsource.stubs.AssetTypeDefinitionRepository.AssetTypeDefinition;
using NotFoundException = com.selrorex.external.NotFoundException;

namespace ServerStandIn
{
    /// <summary>The seed file: the part-010 message types themselves, so the seed uses the element names of the wire.</summary>
    [XmlRoot("store", Namespace = Store.Ns), XmlType(Namespace = Store.Ns)]
    public class Seed
    {
        [XmlAttribute] public string schema, definition;
        [XmlElement("library")] public LibraryIdentifier[] Libraries;
        [XmlElement("user")] public User[] Users;
        [XmlElement("profile")] public Profile[] Profiles;
        [XmlElement("project")] public Project[] Projects;
        [XmlElement("member")] public ProjectUser[] Members;
        [XmlElement("criteria")] public ClassifierCriteria[] Criteria;
        [XmlElement("queryStatus")] public string[] QueryStatuses;
        [XmlElement("standardQuery")] public StandardQuery[] StandardQueries;
        [XmlElement("typeDefinition")] public AssetTypeDefinition[] TypeDefinitions;
        [XmlElement("template")] public TemplateRec[] Templates;
        [XmlElement("asset")] public AssetRec[] Assets;
    }

    [XmlType(Namespace = Store.Ns)]
    public class TemplateRec
    {
        [XmlAttribute] public string file;
        [XmlAttribute] public bool submission;
        [XmlIgnore] public string Text, Name, Parent;
        [XmlIgnore] public bool Complete;
    }

    /// <summary>An authoring asset: its XML verbatim, lock, state, artifacts, history; published assets also keep the published XML.</summary>
    [XmlType(Namespace = Store.Ns)]
    public class AssetRec
    {
        [XmlAttribute] public string id, library, file, lockedBy, completingUser, state = "editable";
        [XmlAttribute] public bool published;
        [XmlElement("artifact")] public List<ArtifactRec> Artifacts = new List<ArtifactRec>();
        [XmlIgnore] public string Xml, PublishedXml;
        [XmlIgnore] public long Modified;
        [XmlIgnore] public List<AssetChange> Changes = new List<AssetChange>();
        public string Urn { get { return "urn:selrorex:asset:" + library + ":" + id; } }
        public ArtifactRec Artifact(string artifactId) { return Artifacts.FirstOrDefault(a => a.id == artifactId); }
    }

    [XmlType(Namespace = Store.Ns)]
    public class ArtifactRec
    {
        [XmlAttribute] public string id, name, contentType, file;
        [XmlIgnore] public byte[] Content;
        [XmlIgnore] public long Created, Modified;
    }

    public class Store
    {
        public const string Ns = "http://www.selrorex.com/types";
        public const string OverviewId = "LL-overview", FunctionsId = "selrorex.iammi.toplevelfunctions", MappingsId = "selrorex.iammi.mappings";
        /// <summary>The artifacts the add-in keeps for itself (the overview, functions, mappings, synonyms and capture properties ids of its
        /// Artifact and ArtifactID): not listed among an asset's files.</summary>
        public static readonly string[] InternalIds = { OverviewId, "selrorex.iammi.overview", "LL-functions", FunctionsId, "LL-mappings_synonyms", MappingsId,
            "LL-synonyms", "selrorex.iammi.synonyms", "LL-properties_data", "selrorex.iammi.captureProperties" };
        public readonly Seed Seed;
        public readonly Dictionary<string, AssetRec> Assets = new Dictionary<string, AssetRec>();
        public readonly Dictionary<string, AssetQuery> Queries = new Dictionary<string, AssetQuery>();
        public readonly Dictionary<string, List<Note>> Notes = new Dictionary<string, List<Note>>();
        public readonly Dictionary<string, AssetLicense> Licences = new Dictionary<string, AssetLicense>();
        public readonly Dictionary<string, HashSet<string>> Subscriptions = new Dictionary<string, HashSet<string>>();
        /// <summary>Posts of each asset's discussion, by asset URN.</summary>
        public readonly Dictionary<string, List<Note>> Posts = new Dictionary<string, List<Note>>();
        public readonly List<Event> Events = new List<Event>();
        public readonly List<AssetTypeDefinition> TypeDefinitions;
        public readonly List<TemplateRec> Templates;
        readonly Dictionary<string, string> passwords = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public string Schema, Definition;
        /// <summary>Account of the session making the current call (requests are served one at a time).</summary>
        public string SessionUser;
        int counter;

        public Store(string dir)
        {
            using (var r = File.OpenText(Path.Combine(dir, "store.xml")))
                Seed = (Seed)new XmlSerializer(typeof(Seed)).Deserialize(r);
            Schema = File.ReadAllText(Path.Combine(dir, Seed.schema));
            Definition = File.ReadAllText(Path.Combine(dir, Seed.definition));
            Templates = (Seed.Templates ?? new TemplateRec[0]).ToList();
            foreach (var t in Templates) SetTemplate(t, File.ReadAllText(Path.Combine(dir, t.file)));
            foreach (var u in Seed.Users)
            {
                passwords[u.mAccountName] = u.mPassword;
                u.mPassword = null;
            }
            foreach (var m in Seed.Members)
            {
                var u = User(m.mAccountName);
                m.mURN = u.iv_urn;
                m.mEmail = u.mEmail;
                m.mFirstName = u.mContact == null ? null : u.mContact.mFirstName;
                m.mLastName = u.mContact == null ? null : u.mContact.mLastName;
            }
            TypeDefinitions = (Seed.TypeDefinitions ?? new AssetTypeDefinition[0]).ToList();
            foreach (var q in Seed.StandardQueries ?? new StandardQuery[0]) Queries[q.iv_urn] = q;
            long now = Now();
            foreach (var a in Seed.Assets ?? new AssetRec[0])
            {
                a.Xml = File.ReadAllText(Path.Combine(dir, a.file));
                if (a.published) a.PublishedXml = a.Xml;
                a.Modified = now;
                foreach (var f in a.Artifacts)
                {
                    f.Content = f.file == null ? null : File.ReadAllBytes(Path.Combine(dir, f.file));
                    f.Created = f.Modified = now;
                }
                Assets[a.id] = a;
            }
        }

        public static long Now() { return (DateTime.UtcNow.Ticks - 621355968000000000L) / 10000; }
        public string NewUrn(string kind) { return "urn:selrorex:" + kind + ":" + (++counter); }

        public static void SetTemplate(TemplateRec t, string text)
        {
            var root = Parse(text);
            t.Text = text;
            t.Name = root.GetAttribute("name");
            t.Parent = root.HasAttribute("ParentTemplateName") ? root.GetAttribute("ParentTemplateName") : null;
            t.Complete = !root.HasAttribute("IsIncomplete") || root.GetAttribute("IsIncomplete") == "false";
        }

        /// <summary>Library id "" (or nil) is the default library, the first one.</summary>
        public LibraryIdentifier Library(string id)
        {
            var lib = string.IsNullOrEmpty(id) ? Seed.Libraries[0] : Seed.Libraries.FirstOrDefault(l => l.iv_libraryId == id);
            if (lib == null) throw new NotFoundException("Library " + id + " not found");
            return lib;
        }

        public User User(string account)
        {
            return Seed.Users.FirstOrDefault(u => string.Equals(u.mAccountName, account, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Checks the login form; gives the reason of a failure, or null.</summary>
        public string CheckLogin(string account, string password, string libraryName)
        {
            var lib = Seed.Libraries.FirstOrDefault(l => l.iv_libraryName == libraryName);
            if (lib == null) return "Library " + libraryName + " does not exist";
            var user = User(account);
            if (user == null || passwords[user.mAccountName] != password || !user.mActiveFlag) return "Invalid account name or password";
            if (!Members(lib.iv_libraryId).Any(m => string.Equals(m.mAccountName, user.mAccountName, StringComparison.OrdinalIgnoreCase)))
                return "Account " + account + " has no access to library " + libraryName;
            return null;
        }

        public IEnumerable<Project> Projects(string libraryId)
        {
            string id = Library(libraryId).iv_libraryId;
            return Seed.Projects.Where(p => p.iv_libraryId == id);
        }

        public Project Project(string urn)
        {
            var p = Seed.Projects.FirstOrDefault(x => x.iv_urn == urn);
            if (p == null) throw new NotFoundException("Project " + urn + " not found");
            return p;
        }

        public IEnumerable<ProjectUser> Members(string libraryId)
        {
            var urns = new HashSet<string>(Projects(libraryId).Select(p => p.iv_urn));
            return Seed.Members.Where(m => urns.Contains(m.mProjectURN));
        }

        public ProjectUser Member(string projectUrn, string account)
        {
            return Seed.Members.FirstOrDefault(m => m.mProjectURN == projectUrn && string.Equals(m.mAccountName, account, StringComparison.OrdinalIgnoreCase));
        }

        public bool HasRole(string libraryId, string account, string role)
        {
            return Members(libraryId).Any(m => string.Equals(m.mAccountName, account, StringComparison.OrdinalIgnoreCase) && m.mRoles != null && m.mRoles.Contains(role));
        }

        public IEnumerable<AssetRec> AssetsOf(string libraryId)
        {
            string id = Library(libraryId).iv_libraryId;
            return Assets.Values.Where(a => a.library == id);
        }

        public AssetRec Find(string libraryId, string assetId)
        {
            AssetRec a;
            return Assets.TryGetValue(assetId ?? "", out a) && a.library == Library(libraryId).iv_libraryId ? a : null;
        }

        public AssetRec Get(string libraryId, string assetId)
        {
            var a = Find(libraryId, assetId);
            if (a == null) throw new NotFoundException("Asset " + assetId + " not found");
            return a;
        }

        public IEnumerable<Meta> Published(string libraryId)
        {
            return AssetsOf(libraryId).Where(a => a.published).Select(a => new Meta(a, a.PublishedXml));
        }

        /// <summary>The library's reference models: its published assets of type DRM.</summary>
        public ReferenceModel[] ReferenceModels(string libraryId)
        {
            return Published(libraryId).Where(m => m.Type == "DRM").Select(m => new ReferenceModel { iv_name = m.Name, iv_description = m.Description, iv_urn = m.Rec.Urn, iv_assetID = m.Rec.id }).ToArray();
        }

        public Meta PublishedByUrn(string urn)
        {
            var a = Assets.Values.FirstOrDefault(x => x.published && x.Urn == urn);
            return a == null ? null : new Meta(a, a.PublishedXml);
        }

        public void Log(AssetRec a, string user, string type, string note)
        {
            a.Modified = Now();
            a.Changes.Add(new AssetChange { iv_assetId = a.id, iv_userId = user, iv_type = type, iv_note = note, iv_time = a.Modified });
        }

        public static XmlElement Parse(string xml)
        {
            var d = new XmlDocument();
            d.LoadXml(xml);
            return d.DocumentElement;
        }

        public static IEnumerable<XmlElement> Elements(XmlElement e, string localName)
        {
            return e.GetElementsByTagName("*").OfType<XmlElement>().Where(x => x.LocalName == localName);
        }

        public static string Attr(XmlElement e, string name) { return e.HasAttribute(name) ? e.GetAttribute(name) : null; }

        /// <summary>Case-insensitive match: with '*' a wildcard pattern over the whole text, otherwise a substring.</summary>
        public static bool Like(string text, string pattern)
        {
            if (text == null || string.IsNullOrEmpty(pattern)) return false;
            if (pattern.IndexOf('*') < 0) return text.IndexOf(pattern, StringComparison.OrdinalIgnoreCase) >= 0;
            return Regex.IsMatch(text, "^" + Regex.Escape(pattern).Replace("\\*", ".*") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        public static string[] Tokens(string text)
        {
            return (text ?? "").Split(new[] { ' ', '\t', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }

    /// <summary>What the server reads from an asset's XML and its overview, functions and mappings artifacts.</summary>
    public class Meta
    {
        public readonly AssetRec Rec;
        public readonly string Name, Version, Description, Type, Overview = "";
        public readonly List<string[]> Classifiers = new List<string[]>();
        public readonly List<XmlElement> Artifacts, Related, Functions = new List<XmlElement>(), Mappings = new List<XmlElement>();

        public Meta(AssetRec rec, string xml)
        {
            Rec = rec;
            var root = Store.Parse(xml);
            Name = Store.Attr(root, "name");
            Version = Store.Attr(root, "version");
            Description = Store.Attr(root, "description");
            foreach (var c in Store.Elements(root, "classifier").Where(c => c.HasAttribute("name")))
                Classifiers.Add(new[] { c.GetAttribute("name"), c.HasAttribute("value") ? c.GetAttribute("value") : c.InnerText.Trim() });
            Type = Classifier("asset-type") == "Logidex Reference Model" ? "DRM" : Classifier("asset-type");
            Artifacts = Store.Elements(root, "artifact").ToList();
            Related = Store.Elements(root, "related-asset").ToList();
            var o = rec.Artifact(Store.OverviewId);
            if (o != null && o.Content != null) Overview = Encoding.UTF8.GetString(o.Content);
            Load(Store.FunctionsId, "function", Functions);
            Load(Store.MappingsId, "mapping", Mappings);
        }

        void Load(string artifactId, string element, List<XmlElement> into)
        {
            var f = Rec.Artifact(artifactId);
            if (f == null || f.Content == null) return;
            try { into.AddRange(Store.Elements(Store.Parse(Encoding.UTF8.GetString(f.Content).TrimStart('\uFEFF')), element)); }
            catch (XmlException) { }
        }

        public string Classifier(string name)
        {
            var c = Classifiers.FirstOrDefault(x => x[0] == name);
            return c == null ? null : c[1];
        }
    }
}
