// Host stand-in (Visual Studio is not rebuilt): the EnvDTE objects the add-in calls, as proxies over the solution on disk.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using EnvDTE;
using VSLangProj;

namespace Host
{
    /// <summary>
    /// ActiveSolutionProjects gives every project of the solution here, where the DTE gives only
    /// the projects selected in Solution Explorer.
    /// </summary>
    public sealed class Dte
    {
        public readonly Sln Solution = new Sln();
        public readonly _DTE Proxy;
        readonly ConditionalWeakTable<object, object> proxies = new ConditionalWeakTable<object, object>();
        readonly Dictionary<string, object> environment = new Dictionary<string, object>();
        readonly Bars commandBars = new Bars();

        /// <param name="hwnd">the main window's handle, the owner of every dialog</param>
        /// <param name="getObject">the packages' automation objects by name</param>
        public Dte(Func<IntPtr> hwnd, Func<string, object> getObject, string projectsLocation)
        {
            environment["ProjectsLocation"] = projectsLocation;
            Window main = Dispatch.Make<Window>(new Members { ["HWnd"] = a => hwnd() });
            Proxy = Dispatch.Make<_DTE>(new Members
            {
                ["GetObject"] = a => getObject((string)a[0]),
                ["MainWindow"] = a => main,
                ["Solution"] = a => Of(Solution),
                ["CommandBars"] = a => commandBars,
                ["ActiveSolutionProjects"] = a => Solution.Projects.Select(p => Of(p)).ToArray(),
                ["Properties"] = a => Properties(environment.Keys.Select(k => Property(k, () => environment[k], v => environment[k] = v))),
            }, typeof(DTE));
        }

        /// <summary>The add-in's AddIn object: only stored by the add-in.</summary>
        public static AddIn AddIn()
        {
            // No members are given to this proxy, while the add-in object that Visual Studio
            // passes to OnConnection carries the add-in's name, ProgID and connected state.
            return Dispatch.Make<AddIn>(new Members());
        }

        /// <summary>One proxy per solution, project or item, so that the same object compares equal.</summary>
        object Of(object model)
        {
            return model == null ? null : proxies.GetValue(model, m =>
                m is Sln ? SolutionProxy() : m is Proj p ? ProjectProxy(p) : ItemProxy((Item)m));
        }

        static Property Property(string name, Func<object> get, Action<object> set = null)
        {
            return Dispatch.Make<Property>(new Members { ["Name"] = a => name, ["Value"] = a => get(), ["set_Value"] = a => { set(a[0]); return null; } });
        }

        static Properties Properties(IEnumerable<Property> items)
        {
            List<Property> list = items.ToList();
            return Dispatch.Collection<Properties>(() => list, o => ((Property)o).Name);
        }

        object SolutionProxy()
        {
            Sln s = Solution;
            Func<IList> projects = () => s.Projects.Select(p => Of(p)).ToList();
            Members m = new Members
            {
                ["FullName"] = a => s.FullName,
                ["FileName"] = a => s.FullName,
                ["IsOpen"] = a => s.IsOpen,
                ["Projects"] = a => Dispatch.Collection<Projects>(projects, o => ((Project)o).UniqueName),
                ["Properties"] = a => Properties(new[] { Property("Name", () => Path.GetFileNameWithoutExtension(s.FullName)) }),
                ["Open"] = a => { s.Open((string)a[0]); return null; },
                ["Create"] = a => { s.Create((string)a[0], (string)a[1]); return null; },
                ["AddFromFile"] = a => Of(s.AddFromFile((string)a[0])),
                ["SaveAs"] = a => { s.SaveAs((string)a[0]); return null; },
            };
            return Dispatch.Collection<Solution>(projects, o => ((Project)o).UniqueName, m);
        }

        object ProjectProxy(Proj p)
        {
            OutputGroup primary = Dispatch.Make<OutputGroup>(new Members { ["DisplayName"] = a => "Primary Output", ["FileURLs"] = a => new object[] { p.PrimaryOutput } });
            Configuration config = Dispatch.Make<Configuration>(new Members { ["OutputGroups"] = a => Dispatch.Collection<OutputGroups>(() => new[] { primary }, o => "Primary Output") });
            Members vs = new Members
            {
                ["References"] = a => Dispatch.Collection<References>(() => p.References.Select(Reference).ToList(), o => ((Reference)o).Name,
                    new Members { ["Add"] = b => { p.AddReference((string)b[0]); return Reference(Path.GetFileNameWithoutExtension((string)b[0])); } }),
                ["Project"] = a => Of(p),
            };
            return Dispatch.Make<Project>(new Members
            {
                ["Name"] = a => p.Name,
                ["Kind"] = a => p.Kind,
                ["FullName"] = a => p.FullName,
                ["UniqueName"] = a => p.UniqueName,
                ["CodeModel"] = a => Dispatch.Make<CodeModel>(new Members { ["Language"] = b => Files.LanguageOf(p.Kind) }),
                ["ProjectItems"] = a => Items(p.Root),
                ["Properties"] = a => Properties(new[]
                {
                    Property("AssemblyName", () => p.AssemblyName), Property("RootNamespace", () => p.RootNamespace),
                    Property("OutputType", () => p.OutputType), Property("FullPath", () => p.Dir + Path.DirectorySeparatorChar),
                    Property("OutputFileName", () => Path.GetFileName(p.PrimaryOutput)),
                }),
                ["ConfigurationManager"] = a => Dispatch.Make<ConfigurationManager>(new Members { ["ActiveConfiguration"] = b => config }),
                ["Object"] = a => Dispatch.Make<VSProject>(vs),
            });
        }

        static Reference Reference(string name)
        {
            return Dispatch.Make<Reference>(new Members { ["Name"] = a => name });
        }

        ProjectItems Items(Item folder)
        {
            return Dispatch.Collection<ProjectItems>(() => folder.Children.Select(i => Of(i)).ToList(), o => ((ProjectItem)o).Name, new Members
            {
                ["AddFromFileCopy"] = a => Of(folder.Project.AddFile(folder, Files.Native((string)a[0]))),
            });
        }

        object ItemProxy(Item i)
        {
            bool isFile = i.Children == null;
            return Dispatch.Make<ProjectItem>(new Members
            {
                ["Name"] = a => i.Name,
                ["Kind"] = a => isFile ? Constants.vsProjectItemKindPhysicalFile : Constants.vsProjectItemKindPhysicalFolder,
                ["FileCount"] = a => 1,
                ["FileNames"] = a => i.FullPath,
                ["ProjectItems"] = a => isFile ? null : Items(i),
                ["FileCodeModel"] = a => isFile && i.Name.EndsWith(".cs", StringComparison.OrdinalIgnoreCase) ? Dispatch.Make<FileCodeModel>(new Members { ["Language"] = b => Files.LanguageOf(i.Project.Kind) }) : null,
                ["Delete"] = a => { i.Delete(); return null; },
            });
        }
    }
}
