// Host stand-in (Visual Studio is not rebuilt): the solution, projects and items the DTE stand-in reports, read from and written to disk.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Host
{
    public sealed class Sln
    {
        public string FullName = "";
        public bool IsOpen;
        public readonly List<Proj> Projects = new List<Proj>();

        public string Dir { get { return Path.GetDirectoryName(FullName); } }

        public void Open(string path)
        {
            Projects.Clear();
            FullName = Path.GetFullPath(Files.Native(path));
            IsOpen = true;
            Regex project = new Regex("^Project\\(\"([^\"]*)\"\\)\\s*=\\s*\"([^\"]*)\"\\s*,\\s*\"([^\"]*)\"");
            // Only lines naming a project file that exists become projects, so solution folders
            // and projects whose file is missing are dropped, where Visual Studio lists them.
            foreach (string line in File.ReadAllLines(FullName))
            {
                Match m = project.Match(line);
                string file = m.Success ? Path.Combine(Dir, Files.Native(m.Groups[3].Value)) : null;
                if (file != null && File.Exists(file)) Projects.Add(new Proj(m.Groups[1].Value, m.Groups[2].Value, file, m.Groups[3].Value));
            }
        }

        public void Create(string dir, string name)
        {
            Projects.Clear();
            Directory.CreateDirectory(Files.Native(dir));
            FullName = Path.Combine(Path.GetFullPath(Files.Native(dir)), Files.WithExtension(name, ".sln"));
            IsOpen = true;
        }

        public Proj AddFromFile(string file)
        {
            file = Path.GetFullPath(Files.Native(file));
            Proj p = new Proj(Files.KindOf(file), Path.GetFileNameWithoutExtension(file), file, Files.Relative(Dir, file));
            Projects.Add(p);
            return p;
        }

        public void SaveAs(string path)
        {
            FullName = Path.GetFullPath(Files.WithExtension(Files.Native(path), ".sln"));
            StringBuilder s = new StringBuilder("Microsoft Visual Studio Solution File, Format Version 8.00\r\n");
            foreach (Proj p in Projects)
                s.AppendFormat("Project(\"{0}\") = \"{1}\", \"{2}\", \"{{{3}}}\"\r\nEndProject\r\n", p.Kind, p.Name, Files.Relative(Dir, p.FullName), Guid.NewGuid().ToString().ToUpper());
            s.Append("Global\r\n\tGlobalSection(SolutionConfiguration) = preSolution\r\n\t\tDebug = Debug\r\n\tEndGlobalSection\r\nEndGlobal\r\n");
            File.WriteAllText(FullName, s.ToString());
            Projects.ForEach(p => p.UniqueName = Files.Relative(Dir, p.FullName));
        }
    }

    /// <summary>A project file: VS2003 (&lt;File RelPath&gt;) or MSBuild (&lt;Compile Include&gt;).</summary>
    public sealed class Proj
    {
        public readonly string Kind, Name, FullName;
        public string UniqueName;
        public readonly Item Root;
        public readonly List<string> References = new List<string>();
        readonly XDocument doc;
        readonly bool vs2003;

        public Proj(string kind, string name, string fullName, string uniqueName)
        {
            Kind = kind; Name = name; FullName = fullName; UniqueName = uniqueName;
            Root = new Item(this, null, Path.GetFileName(Dir), Dir, null);
            doc = XDocument.Load(fullName);
            vs2003 = doc.Root.Name.LocalName == "VisualStudioProject";
            foreach (XElement e in doc.Descendants())
            {
                string local = e.Name.LocalName, rel = (string)e.Attribute(vs2003 ? "RelPath" : "Include");
                if (local == "Reference") References.Add((string)e.Attribute(vs2003 ? "Name" : "Include"));
                else if (rel != null && !rel.Contains("*") && (vs2003 ? local == "File" : local == "Compile" || local == "None" || local == "Content" || local == "EmbeddedResource"))
                    Root.Add(rel.Split('\\', '/'), e);
            }
        }

        public string Dir { get { return Path.GetDirectoryName(FullName); } }

        string Setting(string name)
        {
            XElement settings = doc.Descendants().FirstOrDefault(e => e.Name.LocalName == "Settings");
            if (vs2003) return settings == null ? null : (string)settings.Attribute(name);
            XElement e1 = doc.Descendants().FirstOrDefault(e => e.Name.LocalName == name);
            return e1 == null ? null : e1.Value;
        }

        public string AssemblyName { get { return Setting("AssemblyName") ?? Name; } }
        public string RootNamespace { get { return Setting("RootNamespace") ?? AssemblyName; } }

        /// <summary>VSLangProj.prjOutputType: WinExe 0, Exe 1, Library 2.</summary>
        public int OutputType
        {
            get { string t = Setting("OutputType") ?? "Library"; return t.Equals("WinExe", StringComparison.OrdinalIgnoreCase) ? 0 : t.Equals("Exe", StringComparison.OrdinalIgnoreCase) ? 1 : 2; }
        }

        /// <summary>The Debug configuration's output: &lt;Config Name="Debug" OutputPath&gt; or the first OutputPath.</summary>
        public string PrimaryOutput
        {
            get
            {
                XElement config = doc.Descendants().FirstOrDefault(e => e.Name.LocalName == "Config" && (string)e.Attribute("Name") == "Debug");
                // For MSBuild projects the first OutputPath in the file is taken whatever
                // configuration it sits under, rather than the path of the active configuration.
                string outPath = vs2003 ? (string)config?.Attribute("OutputPath") : doc.Descendants().FirstOrDefault(e => e.Name.LocalName == "OutputPath")?.Value;
                return Path.Combine(Dir, Files.Native(outPath ?? @"bin\Debug\"), AssemblyName + (OutputType == 2 ? ".dll" : ".exe"));
            }
        }

        public Item AddFile(Item folder, string source)
        {
            string dest = Path.Combine(folder.FullPath, Path.GetFileName(source));
            if (Path.GetFullPath(source) != Path.GetFullPath(dest)) File.Copy(source, dest, true);
            string rel = Files.Relative(Dir, dest);
            string action = rel.EndsWith(".cs", StringComparison.OrdinalIgnoreCase) ? "Compile" : "Content";
            XElement e = vs2003 ? new XElement("File", new XAttribute("RelPath", rel), new XAttribute("BuildAction", action))
                                : new XElement(doc.Root.Name.Namespace + action, new XAttribute("Include", rel));
            Group(vs2003 ? "Include" : "ItemGroup").Add(e);
            Save();
            return folder.Add(new[] { Path.GetFileName(dest) }, e);
        }

        public void AddReference(string path)
        {
            string name = Path.GetFileNameWithoutExtension(path);
            XNamespace ns = doc.Root.Name.Namespace;
            Group(vs2003 ? "References" : "ItemGroup").Add(vs2003
                ? new XElement("Reference", new XAttribute("Name", name), new XAttribute("AssemblyName", name), new XAttribute("HintPath", Files.Relative(Dir, path)))
                : new XElement(ns + "Reference", new XAttribute("Include", name), new XElement(ns + "HintPath", Files.Relative(Dir, path))));
            References.Add(name);
            Save();
        }

        XElement Group(string local)
        {
            XElement g = doc.Descendants().FirstOrDefault(e => e.Name.LocalName == local);
            if (g == null) doc.Root.Add(g = new XElement(doc.Root.Name.Namespace + local));
            return g;
        }

        public void Save() { doc.Save(FullName); }
    }

    /// <summary>A file or folder of a project; Children is null for a file.</summary>
    public sealed class Item
    {
        public readonly Proj Project;
        public readonly Item Parent;
        public readonly string Name, FullPath;
        public XElement Element;
        public List<Item> Children;

        public Item(Proj project, Item parent, string name, string fullPath, XElement element)
        {
            Project = project; Parent = parent; Name = name; FullPath = fullPath; Element = element;
            if (element == null) Children = new List<Item>();
        }

        public Item Add(string[] path, XElement element)
        {
            if (path.Length == 1 || path[1] == "")
            {
                Item found = Children.FirstOrDefault(c => c.Name == path[0]);
                if (found != null && found.Children != null) return found;
                Item item = new Item(Project, this, path[0], Path.Combine(FullPath, path[0]), path.Length == 1 ? element : null);
                Children.Add(item);
                return item;
            }
            Item folder = Children.FirstOrDefault(c => c.Name == path[0] && c.Children != null);
            if (folder == null) Children.Add(folder = new Item(Project, this, path[0], Path.Combine(FullPath, path[0]), null));
            return folder.Add(path.Skip(1).ToArray(), element);
        }

        /// <summary>Removes the item (a folder with its contents) from the project and from disk.</summary>
        public void Delete()
        {
            foreach (Item c in Children == null ? new List<Item>() : Children.ToList()) c.Delete();
            Element?.Remove();
            Parent.Children.Remove(this);
            if (File.Exists(FullPath)) File.Delete(FullPath);
            else if (Directory.Exists(FullPath) && !Directory.EnumerateFileSystemEntries(FullPath).Any()) Directory.Delete(FullPath);
            Project.Save();
        }
    }

    public static class Files
    {
        public const string CSharpKind = "{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}";

        /// <summary>Project paths are written with backslashes; Mono needs the native separator.</summary>
        public static string Native(string path) { return path.Replace('\\', Path.DirectorySeparatorChar); }

        public static string WithExtension(string path, string ext) { return Path.HasExtension(path) ? path : path + ext; }

        public static string Relative(string dir, string file)
        {
            Uri rel = new Uri(Path.GetFullPath(dir) + Path.DirectorySeparatorChar).MakeRelativeUri(new Uri(Path.GetFullPath(file)));
            return Uri.UnescapeDataString(rel.ToString()).Replace('/', '\\');
        }

        public static string KindOf(string projectFile)
        {
            switch (Path.GetExtension(projectFile).ToLower())
            {
                case ".vbproj": return "{F184B08F-C81C-45F6-A57F-5ABD9991F28F}";
                case ".vjsproj": return "{E6FDF86B-F3D1-11D4-8576-0002A516ECE8}";
                default: return CSharpKind;
            }
        }

        /// <summary>The language GUID that CodeModel.Language gives for a project kind.</summary>
        public static string LanguageOf(string kind)
        {
            switch (kind.ToUpper())
            {
                case "{F184B08F-C81C-45F6-A57F-5ABD9991F28F}": return "{B5E9BD33-6D3E-4B5D-925E-8A43B79820B4}";
                case "{E6FDF86B-F3D1-11D4-8576-0002A516ECE8}": return "{E6FDF8BF-F3D1-11D4-8576-0002A516ECE8}";
                default: return "{B5E9BD34-6D3E-4B5D-925E-8A43B79820B4}";
            }
        }
    }
}
