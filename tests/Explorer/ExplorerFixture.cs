using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;
using HostWindow = Host.HostWindow;
using Tests.Server;

namespace Tests.Explorer
{
    // One server and one host for the Explorer cases: the host loads Connect and opens the Explorer (257);
    // every case runs on the host's UI thread, and modal dialogs are answered through their own controls.
    public sealed class ExplorerFixture : IDisposable
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        public readonly ServerFixture Server = new ServerFixture();
        public readonly StringWriter Log = new StringWriter();
        public HostWindow Host;
        public LibraryTreeCtrl Explorer;
        public TreeView Tree;
        readonly Thread ui;
        readonly TextWriter console = Console.Out;
        readonly Queue<KeyValuePair<string, Action<Form>>> answers = new Queue<KeyValuePair<string, Action<Form>>>();
        readonly HashSet<Form> answered = new HashSet<Form>();
        readonly Dictionary<Form, DateTime> waiting = new Dictionary<Form, DateTime>();
        readonly List<string> unexpected = new List<string>();

        static readonly string Connections = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VS_DOT_NET_PlugIn.xml");

        public ExplorerFixture()
        {
            Tests.Common.TestDirs.ForgetNodeFactory();
            File.Delete(Connections);
            Console.SetOut(Log);
            ManualResetEvent shown = new ManualResetEvent(false);
            ui = new Thread(() =>
            {
                Host = new HostWindow(Tests.Common.TestDirs.New("explorer"), null, null);
                Host.Shown += (s, e) => shown.Set();
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => AnswerModal();
                timer.Start();
                Application.Run(Host);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            shown.WaitOne(TimeSpan.FromMinutes(1));
            Ui(() =>
            {
                Host.Run(257);
                Explorer = (LibraryTreeCtrl)Host.Package.Controller.Frames[new Guid(LibraryTreeCtrl.GUID)].WindowObject;
                Tree = (TreeView)Explorer.Controls.Find("treeViewLibrary", true)[0];
            });
        }

        public DispatchingManager Manager { get { return FrameworkObj.getInstance().getLibraryManager(); } }

        /// <summary>An answer to the next modal form of the given type (MessageBoxForm for a message box).</summary>
        public static KeyValuePair<string, Action<Form>> To(string formType, Action<Form> answer) { return new KeyValuePair<string, Action<Form>>(formType, answer); }

        /// <summary>Runs on the UI thread; a dialog that no answer expects is closed after 10 s and fails the case.</summary>
        public void Ui(Action action)
        {
            Exception error = null;
            unexpected.Clear();
            IAsyncResult run = Host.BeginInvoke(new Action(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
                finally { answers.Clear(); }
            }));
            if (!run.AsyncWaitHandle.WaitOne(TimeSpan.FromMinutes(2))) throw new TimeoutException("the case did not finish; " + string.Join("; ", unexpected));
            if (error != null) throw new Exception("on the UI thread", error);
            if (unexpected.Count > 0) throw new Exception("unexpected dialog: " + string.Join("; ", unexpected));
        }

        /// <summary>(UI thread) The answers take, in order, the modal forms that open next, each once it is the top one.</summary>
        public void Answer(params KeyValuePair<string, Action<Form>>[] modals)
        {
            foreach (KeyValuePair<string, Action<Form>> a in modals) answers.Enqueue(a);
        }

        void AnswerModal()
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
            if (form == null) return;
            if (answers.Count == 0 || answers.Peek().Key != form.GetType().Name)
            {
                if (!waiting.ContainsKey(form)) waiting[form] = DateTime.Now;
                else if (DateTime.Now - waiting[form] > TimeSpan.FromSeconds(10))
                {
                    unexpected.Add(form.GetType().Name + " \"" + form.Text + "\" " + string.Join(" ", All(form).OfType<Label>().Select(l => l.Text)));
                    answered.Add(form);
                    form.DialogResult = DialogResult.Cancel;
                }
                return;
            }
            answered.Add(form);
            Action<Form> answer = answers.Dequeue().Value;
            form.BeginInvoke(new Action(() =>
            {
                try { answer(form); }
                catch (Exception e) { unexpected.Add(form.GetType().Name + ": " + e.Message); }
                if (form.DialogResult == DialogResult.None) { unexpected.Add(form.GetType().Name + " left open"); form.DialogResult = DialogResult.Cancel; }
            }));
        }

        /// <summary>Clicks the button of a dialog whose text (without '&') is given.</summary>
        public static void Press(Control form, string text)
        {
            Button b = All(form).OfType<Button>().First(x => x.Text.Replace("&", "") == text && x.Visible);
            Assert(b.Enabled, "'" + text + "' is enabled in " + form.Text);
            b.PerformClick();
        }

        public static T Named<T>(Control parent, string name) where T : Control { return (T)parent.Controls.Find(name, true)[0]; }

        public static IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in All(child)) yield return d;
            }
        }

        static void Assert(bool ok, string what) { if (!ok) throw new Exception("expected: " + what); }

        /// <summary>Lets the UI thread work (the catalog fills from a worker thread) until the condition holds.</summary>
        public static void Pump(Func<bool> until)
        {
            for (DateTime end = DateTime.Now.AddSeconds(20); !until() && DateTime.Now < end; Thread.Sleep(20)) Application.DoEvents();
        }

        /// <summary>Waits until a cataloger's catalog has loaded its assets (from a worker thread).</summary>
        public void Catalogued(ILibraryDispatcher lib)
        {
            if (lib.isAssetCataloger()) Pump(() => Root(lib).Nodes.Cast<TreeNode>().Any(n => n.Text == "Catalog" && n.Nodes[0].Nodes.Count > 0));
        }

        public Node Root(ILibraryDispatcher lib) { return (Node)lib.getViewer().getRoot(); }

        public static string[] Titles(TreeNode n) { return n.Nodes.Cast<TreeNode>().Select(c => c.Text).ToArray(); }

        /// <summary>The context menu the Explorer builds for a node on a right click (ContextMenuManager), without showing it.</summary>
        public List<Crownwood.Magic.Menus.MenuCommand> Menu(TreeNode node)
        {
            Tree.SelectedNode = node;
            ContextMenuManager cmm = ContextMenuManager.GetInstance();
            object info = ((Hashtable)typeof(ContextMenuManager).GetField("viewerInfos", Any).GetValue(cmm))[Tree];
            object filter = info.GetType().GetProperty("Filter").GetValue(info);
            object contributer = typeof(ContextMenuManager).GetMethod("findContributer", Any).Invoke(cmm, new[] { node.Tag, filter });
            Crownwood.Magic.Menus.PopupMenu popup = new Crownwood.Magic.Menus.PopupMenu();
            if (contributer != null)
                typeof(ContextMenuManager).GetMethod("fillContributerMenu", Any).Invoke(cmm, new[] { contributer, popup, Tree, node.Tag });
            return popup.MenuCommands.Where(c => c.Text != "-").ToList();
        }

        public static string[] Texts(IEnumerable<Crownwood.Magic.Menus.MenuCommand> menu) { return menu.Select(c => c.Enabled ? c.Text : "(" + c.Text + ")").ToArray(); }

        /// <summary>Chooses a context-menu item of a node as a click on it does.</summary>
        public void Choose(TreeNode node, string text)
        {
            Crownwood.Magic.Menus.MenuCommand item = Menu(node).First(c => c.Text == text);
            Assert(item.Enabled, text + " is enabled");
            ContextMenuManager.GetInstance().menuItem_Click(item, EventArgs.Empty);
        }

        /// <summary>A click on a toolbar button of the Explorer (mouse enters, presses, releases).</summary>
        public void Toolbar(string name)
        {
            Control b = Named<Control>(Explorer, name);
            MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0);
            typeof(Control).GetMethod("OnMouseEnter", Any).Invoke(b, new object[] { EventArgs.Empty });
            typeof(Control).GetMethod("OnMouseDown", Any).Invoke(b, new object[] { left });
            b.GetType().GetMethod("OnMouseUp", Any).Invoke(b, new object[] { left });
        }

        /// <summary>The connection of a user to project Payments, added as the connection wizard adds it.</summary>
        public ILibraryDispatcher Connection(string user)
        {
            ILibraryDispatcher lib = Manager.getLibraryDispatchers().FirstOrDefault(l => l.getUser() == user && l.getLibraryProject().getName() == "Payments");
            return lib ?? Manager.addLibraryDispatcher(new com.selrorex.external.library.LibraryIdentifier("", "Demo Library"), new com.selrorex.external.library.LibraryProject("Payments"), Server.Host, user, user, true, "Demo " + user);
        }

        /// <summary>That connection, connected from its context menu; an open one of another user is closed (Yes).</summary>
        public ILibraryDispatcher Connected(string user)
        {
            ILibraryDispatcher lib = Connection(user);
            ILibraryDispatcher active = Manager.getActiveLibraryDispatcher();
            if (lib.isConnected()) return lib;
            if (active != null && active != lib && active.isConnected()) answers.Enqueue(To("MessageBoxForm", f => Press(f, "Yes"))); // "... it will be closed. Continue?"
            Choose(Root(lib), "Connect");
            Catalogued(lib);
            return lib;
        }

        public void Dispose()
        {
            try { Host.Invoke(new Action(Host.Close)); ui.Join(TimeSpan.FromMinutes(1)); }
            finally { Console.SetOut(console); Server.Dispose(); Tests.Common.TestDirs.ForgetNodeFactory(); File.Delete(Connections); } // saved at shutdown, for a server now gone
        }
    }
}
