using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;
using Host;
using Tests.Server;
using Xunit;

namespace Tests.Assets
{
    /// <summary>
    /// xUnit builds one AddInFixture for every class marked [Collection("AddIn")], runs those
    /// classes one after another and disposes the fixture after the last test.
    /// </summary>
    [CollectionDefinition("AddIn")]
    public class AddInCollection : ICollectionFixture<AddInFixture> { }

    // One server and one host with the add-in loaded; alice is connected from the Explorer's library node.
    public sealed class AddInFixture : IDisposable
    {
        /// <summary>
        /// Created by the field initializer, before the constructor body, so Server.Host is ready
        /// when the dispatcher is added.
        /// </summary>
        public readonly ServerFixture Server = new ServerFixture();
        /// <summary>
        /// Assigned on the UI thread; the constructor reads it only after the Shown signal.
        /// </summary>
        public HostWindow Host;
        public ILibraryDispatcher Lib;
        readonly Thread ui;

        public AddInFixture()
        {
            Tests.Common.TestDirs.ForgetNodeFactory();
            // Deleted so that connections saved by an earlier run are not loaded next to the Demo
            // Library one.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VS_DOT_NET_PlugIn.xml"));
            ManualResetEvent shown = new ManualResetEvent(false);
            ui = new Thread(() =>
            {
                Host = new HostWindow(Tests.Common.TestDirs.New("assets"), null, null);
                Host.Shown += (s, e) => shown.Set();
                Application.Run(Host);
            });
            // WinForms dialogs and drag-and-drop need an STA thread, and the apartment state can
            // only be set before Start.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(shown.WaitOne(TimeSpan.FromMinutes(1)), "the host started");
            Ui(() =>
            {
                Host.Run(257);
                DispatchingManager dm = FrameworkObj.getInstance().getLibraryManager();
                Lib = dm.addLibraryDispatcher(new com.selrorex.external.library.LibraryIdentifier("", "Demo Library"), new com.selrorex.external.library.LibraryProject("Payments"), Server.Host, "alice", "alice", true, "Demo");
                // Selecting the library's node first gives the Connect handler, which is called
                // with no sender or arguments, a node to act on.
                Select(n => n.Tag == Lib);
                Explorer.LibraryTreeCtrl_Connect(null, null);
            });
            Assert.True(Lib.isConnected(), "alice is connected");
        }

        /// <summary>
        /// Both properties look the tool window up again on each read instead of keeping it.
        /// </summary>
        public LibraryTreeCtrl Explorer { get { return (LibraryTreeCtrl)Host.Package.Controller.Frames[new Guid(LibraryTreeCtrl.GUID)].WindowObject; } }
        public InfoViewCtrl Info { get { return (InfoViewCtrl)Host.Package.Controller.Frames[new Guid(InfoViewCtrl.GUID)].WindowObject; } }

        // Runs on the UI thread; a dialog left open past the timeout fails the test.
        public void Ui(Action action)
        {
            Exception error = null;
            IAsyncResult done = Host.BeginInvoke(new Action(() => { try { action(); } catch (Exception e) { error = e; } }));
            if (!done.AsyncWaitHandle.WaitOne(TimeSpan.FromMinutes(1)))
            {
                // Closing the modal forms lets the nested ShowDialog return, so the stuck action
                // can finish instead of blocking the thread for later tests.
                Host.BeginInvoke(new Action(() => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close(); }));
                Assert.Fail("a dialog stayed open");
            }
            if (error != null) throw new Exception("on the UI thread", error);
        }

        // Answers the first modal form of type T once it shows (on the UI thread, while a handler waits on it).
        public void Answer<T>(Action<T> answer, string typeName = null) where T : Form
        {
            // A WinForms timer ticks on the thread that created it, so this only works when called
            // inside Ui, and its ticks are handled by the dialog's own modal loop. If no matching
            // dialog ever shows, the timer keeps polling.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal && f.Visible && (typeName == null || f.GetType().Name == typeName));
                if (form == null) return;
                // Stopped before the answer runs, so that a tick raised while the answer pumps
                // messages cannot answer the same form a second time.
                timer.Stop();
                answer(form);
            };
            timer.Start();
        }

        // Pumps the UI thread until the condition holds (pages that load on worker threads).
        public void WaitFor(Func<bool> condition)
        {
            // The condition is checked before each wait, so one that already holds returns without
            // pumping; DoEvents lets posted work run, which means this too must run on the UI
            // thread.
            for (DateTime until = DateTime.Now.AddSeconds(20); !condition(); Thread.Sleep(50))
            {
                Assert.True(DateTime.Now < until, "waited too long");
                Application.DoEvents();
            }
        }

        // Selects the first Explorer node that matches, waiting for the tree to fill it.
        public TreeNode Select(Func<TreeNode, bool> match)
        {
            // Takes the first TreeView in depth-first order below the Explorer; the Explorer
            // control itself is not searched.
            TreeView tree = Explorer.Controls.OfType<Control>().SelectMany(Descendants).OfType<TreeView>().First();
            for (DateTime until = DateTime.Now.AddSeconds(20); ; Application.DoEvents())
            {
                // Nodes is a pre-order walk of every level, so the first match is the topmost one
                // in the tree as shown.
                TreeNode node = Nodes(tree.Nodes).FirstOrDefault(match);
                if (node != null) { tree.SelectedNode = node; return node; }
                Assert.True(DateTime.Now < until, "the node is in the Explorer");
                Thread.Sleep(50);
            }
        }

        public static T Field<T>(object o, string name)
        {
            // GetField on a derived type does not return private fields declared in its base
            // classes, so each type up the chain is asked in turn. A missing name throws
            // MissingFieldException, and a wrong T throws on the cast.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                System.Reflection.FieldInfo fi = t.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
                if (fi != null) return (T)fi.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        // A click on a page's toolbar button, as the button raises it on mouse up.
        public static void Click(com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBarButton button)
        {
            Assert.True(button.Enabled, "the button is enabled");
            // The button's Parent must be the LLToolBar. Reflection's Invoke wraps any exception
            // from the handler in a TargetInvocationException.
            typeof(com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBar).GetMethod("OnCliked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(button.Parent, new object[] { button });
        }

        /// <summary>
        /// Both walks are lazy pre-order enumerations that start with the given item itself (or the
        /// top-level nodes), so they reflect the tree as it is when they are enumerated.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<Control> Descendants(Control c) { return new[] { c }.Concat(c.Controls.OfType<Control>().SelectMany(Descendants)); }
        public static System.Collections.Generic.IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes) { return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes))); }

        public void Dispose()
        {
            // The dispatching manager outlives the host (a static of FrameworkObj): alice's connection goes with it.
            if (Lib != null) Ui(() => { DispatchingManager dm = FrameworkObj.getInstance().getLibraryManager(); dm.disconnect(Lib); dm.removeLibraryDispatcher(Lib); });
            // Close must run on the host's thread; it ends Application.Run there, which lets the
            // thread finish for the Join below.
            if (Host != null) Host.BeginInvoke(new Action(Host.Close));
            ui.Join(TimeSpan.FromMinutes(1));
            Server.Dispose();
            Tests.Common.TestDirs.ForgetNodeFactory();
        }
    }
}
