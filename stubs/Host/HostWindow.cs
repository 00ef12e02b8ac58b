// Host stand-in (Visual Studio is not rebuilt): the main window; it installs, loads and unloads the add-in and sends it the package's menu commands.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Extensibility;
using LogidexPackageLib;
using Microsoft.Win32;

namespace Host
{
    public sealed class HostWindow : Form
    {
        public const string ConnectType = "com.selrorex.VSAddIn.AssetUserAddInInterop.Connect", ConnectAssembly = "com.selrorex.VSAddIn.AssetUserAddInInterop";
        static readonly Dictionary<MenuCommands, string> Captions = new Dictionary<MenuCommands, string>
        {
            [MenuCommands.icmdLogidexSearchWin] = "Search Result Window", [MenuCommands.icmdLogidexExplorerWin] = "Explorer Window",
            [MenuCommands.icmdLogidexInformationWin] = "Information Window", [MenuCommands.icmdLogidexReferenceModelWin] = "Reference Model Window",
            [MenuCommands.icmdLogidexAddIn] = "Add-in", [MenuCommands.icmdLogidexSearch] = "Search...", [MenuCommands.icmdLogidexCapture] = "Capture Project...",
            [MenuCommands.icmdLogidexCaptureSolution] = "Capture Solution...", [MenuCommands.icmdLogidexCaptureBaseless] = "Capture Baseless...",
        };
        public readonly string OutDir;
        public readonly Package Package;
        public readonly Dte Dte;
        /// <summary>The add-in's Connect, or null when it could not be loaded.</summary>
        public IDTExtensibility2 AddIn { get; private set; }
        /// <summary>Whether the add-in was loaded at start.</summary>
        public bool Loaded { get; private set; }
        readonly TextBox log = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };
        readonly Dictionary<Form, DateTime> modals = new Dictionary<Form, DateTime>();
        int shots;
        IntPtr hwnd;

        /// <param name="solution">a .sln to open, or null for a generated Demo solution under outDir</param>
        /// <param name="script">command ids to run after start-up, after which the window closes; null for an interactive run</param>
        public HostWindow(string outDir, string solution, int[] script)
        {
            OutDir = Path.GetFullPath(outDir);
            Directory.CreateDirectory(OutDir);
            Text = "Visual Studio stand-in";
            Size = new Size(640, 420);
            StartPosition = FormStartPosition.Manual;
            Location = new Point(10, 10);
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem("File"), tools = new ToolStripMenuItem("Logidex");
            file.DropDownItems.Add("Exit", null, (s, e) => Close());
            foreach (MenuCommands id in Enum.GetValues(typeof(MenuCommands)))
                tools.DropDownItems.Add((int)id + " " + Captions[id], null, (s, e) => Run((int)id));
            menu.Items.AddRange(new ToolStripItem[] { file, tools });
            Controls.Add(log);
            Controls.Add(menu);
            MainMenuStrip = menu;
            Dispatch.Log = Log;
            Package = new Package(this, Log);
            // Until this handler runs, MainWindow.HWnd through the Dte proxy gives IntPtr.Zero,
            // while Visual Studio's main window has a handle for its whole run.
            HandleCreated += (s, e) => hwnd = Handle;
            Dte = new Dte(() => hwnd, Package.GetAutomationObject, Directory.CreateDirectory(Path.Combine(OutDir, "Projects")).FullName);
            Dte.Solution.Open(solution ?? DemoSolution.Write(Path.Combine(OutDir, "Demo")));
            Log("Solution: " + Dte.Solution.FullName + " (" + Dte.Solution.Projects.Count + " projects)");
            Shown += (s, e) => { Connect(); if (script != null) BeginInvoke(new Action(() => RunScript(script))); };
            FormClosing += (s, e) => Disconnect();
        }

        public void Log(string message)
        {
            Console.WriteLine(message);
            if (InvokeRequired) BeginInvoke(new Action(() => log.AppendText(message + Environment.NewLine)));
            else if (!IsDisposed) log.AppendText(message + Environment.NewLine);
        }

        /// <summary>The package's command handler, guarded as the host guards its commands.</summary>
        public void Run(int id)
        {
            Log("Command " + id);
            try { Package.Exec(id); }
            catch (Exception e) { Log("Command " + id + " failed: " + e); }
        }

        /// <summary>
        /// Does the installer's registry part once (first start, like a fresh install): log configuration,
        /// NeedToShowWindows = "1", and the extensions folder beside the add-in. Key names come from the
        /// add-in's own RegistryConstants.
        /// </summary>
        void Install(string addInDir)
        {
            Type names = FindType("com.selrorex.VSAddIn.Utility.RegistryConstants", "com.selrorex.VSAddIn.Utility");
            if (names == null) { Log("Registry not seeded: RegistryConstants (com.selrorex.VSAddIn.Utility) is not built yet."); return; }
            Func<string, string> name = n => (string)names.GetField(n, BindingFlags.Public | BindingFlags.Static).GetValue(null);
            using (RegistryKey options = Registry.LocalMachine.CreateSubKey(name("LogidexOptionsRegKey")))
            {
                if (options.GetValue(name("LogFileName")) != null) return;
                string logDir = Directory.CreateDirectory(Path.Combine(OutDir, "Log")).FullName, props = Path.Combine(logDir, "log.properties");
                File.WriteAllLines(props, new[]
                {
                    "handlers=com.selrorex.common.logging.ThreadFileHandler", "com.selrorex.common.logging.ThreadFileHandler.count=10",
                    "com.selrorex.common.logging.ThreadFileHandler.pattern=" + Path.Combine(logDir, "log_%g.log").Replace(@"\", @"\\"),
                    "com.selrorex.common.logging.ThreadFileHandler.limit=1000000", ".level=INFO",
                });
                options.SetValue(name("LogFileName"), props);
                options.SetValue(name("NeedToShowWindows"), "1");
            }
            using (RegistryKey root = Registry.LocalMachine.CreateSubKey(name("LogidexRegKey")))
                root.SetValue(name("ExtensionsPath"), Path.Combine(addInDir, name("RegValForExtensionsPath")));
            Log("Registry seeded (first start).");
        }

        /// <summary>What the host does at start: create Connect, OnConnection(ext_cm_Startup), OnStartupComplete.</summary>
        void Connect()
        {
            Type type = FindType(ConnectType, ConnectAssembly);
            Install(Path.GetDirectoryName((type ?? GetType()).Assembly.Location));
            if (type == null) { Log("The add-in is not there: " + ConnectType + " (" + ConnectAssembly + ".dll) is not built yet. Running the host alone."); return; }
            try
            {
                IDTExtensibility2 addIn = (IDTExtensibility2)Activator.CreateInstance(type);
                Array custom = new object[0];
                // Between OnConnection and OnStartupComplete, Visual Studio also calls
                // OnAddInsUpdate, and this host does not.
                addIn.OnConnection(Dte.Proxy, ext_ConnectMode.ext_cm_Startup, Host.Dte.AddIn(), ref custom);
                AddIn = addIn;
                Loaded = true;
                addIn.OnStartupComplete(ref custom);
                Log("Add-in loaded.");
            }
            catch (Exception e) { Log("The add-in failed to load: " + e); }
        }

        void Disconnect()
        {
            if (AddIn == null) return;
            Array custom = new object[0];
            try
            {
                AddIn.OnBeginShutdown(ref custom);
                AddIn.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
            }
            catch (Exception e) { Log("The add-in failed to unload: " + e); }
            AddIn = null;
        }

        /// <summary>Unattended run: each modal dialog is photographed and cancelled after 3 s; the window closes at the end.</summary>
        void RunScript(int[] ids)
        {
            Timer timer = new Timer { Interval = 500 };
            timer.Tick += (s, e) => CancelModals();
            timer.Start();
            foreach (int id in ids)
            {
                Run(id);
                for (DateTime until = DateTime.Now.AddSeconds(1); DateTime.Now < until; System.Threading.Thread.Sleep(20)) Application.DoEvents();
            }
            Shot(Screen.PrimaryScreen.Bounds, "end");
            timer.Stop();
            Close();
        }

        void CancelModals()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
            {
                if (!modals.ContainsKey(f)) modals[f] = DateTime.Now;
                else if (DateTime.Now - modals[f] > TimeSpan.FromSeconds(3))
                {
                    Shot(f.Bounds, f.GetType().Name);
                    Log("Cancelled dialog " + f.GetType().FullName + " \"" + f.Text + "\"");
                    modals.Remove(f);
                    f.DialogResult = DialogResult.Cancel;
                    f.Close();
                }
            }
        }

        void Shot(Rectangle bounds, string name)
        {
            string dir = Directory.CreateDirectory(Path.Combine(OutDir, "Shots")).FullName;
            using (Bitmap b = new Bitmap(Math.Max(1, bounds.Width), Math.Max(1, bounds.Height)))
            {
                using (Graphics g = Graphics.FromImage(b)) g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
                b.Save(Path.Combine(dir, (++shots).ToString("00") + "-" + name + ".png"));
            }
        }

        public static Type FindType(string name, string assembly)
        {
            Type t = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(x => x != null);
            try { return t ?? Assembly.Load(assembly).GetType(name); }
            catch (IOException) { return null; }
        }
    }
}
