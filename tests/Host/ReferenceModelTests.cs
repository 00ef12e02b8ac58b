using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;
using com.selrorex.VSAddIn.AssetUserAddIn.Wizards;
using HostWindow = global::Host.HostWindow;
using Tests.Server;
using Xunit;
using ServerQuery = com.selrorex.library.stubs.LibraryAPI.ModelBasedQuery;

namespace Tests.Host
{
    // One host run for jobs H4 and D4: alice connects; the reference model opened from the Explorer adds a function to a
    // new query (the New Query wizard answered through its controls); another function is added to the opened query, saved.
    public sealed class ReferenceModelRun : IDisposable
    {
        readonly ServerFixture server = new ServerFixture();
        public string[] Created, Saved;
        public Exception Failure;

        static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true)[0];
        object Window(HostWindow host, string guid) => host.Package.Controller.Frames[new Guid(guid)].WindowObject;
        string[] Functions(string urn) => ((ServerQuery)server.Server.Store.Queries[urn]).iv_functions.Select(f => f.iv_name).ToArray();

        // A click on the "add to query" link of a function (the links of the model page as first shown).
        static void AddToQuery(AxSHDocVw.AxWebBrowser browser, string[] links, string function)
        {
            object url = links.First(l => l.Contains("AddICFToTCS") && l.EndsWith("fn=" + function)), none = null;
            browser.Navigate2(ref url, ref none, ref none, ref none, ref none);
        }

        public ReferenceModelRun()
        {
            string connections = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VS_DOT_NET_PlugIn.xml");
            File.Delete(connections);
            var wizards = new Timer { Interval = 300 };
            wizards.Tick += (s, e) =>
            {
                foreach (var wizard in Application.OpenForms.OfType<AssetQueryWizard>().Where(f => f.Visible).ToList())
                {
                    Find<TextBox>(wizard, "editQueryName").Text = "Gateway functions";
                    Find<Button>(wizard, "butFinish").PerformClick();
                }
                // Any other dialog but a progress bar (a message box) is an error of the run: recorded and closed.
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !(f is AssetQueryWizard) && f.GetType().Name != "ProgressBarDialog2").ToList())
                {
                    Failure = Failure ?? new Exception("dialog " + dialog.GetType().Name + " \"" + dialog.Text + "\"");
                    dialog.Close();
                }
            };
            HostTests.RunHost(Tests.Common.TestDirs.New("model"), null, host =>
            {
                var dm = FrameworkObj.getInstance().getLibraryManager();
                var lib = dm.addLibraryDispatcher(new LibraryIdentifier("", "Demo Library"), new LibraryProject("Payments"), server.Host, "alice", "alice", true, "Model");
                try
                {
                    wizards.Start();
                    host.Run(257);
                    dm.connect(lib);
                    var explorer = (LibraryTreeCtrl)Window(host, "61212654-783a-44f9-99e2-bc2fa6a4e783");
                    var tree = Find<TreeView>(explorer, "treeViewLibrary");
                    tree.SelectedNode = Tests.Assets.AddInFixture.Nodes(tree.Nodes).First(n => n.Tag is ReferenceModelItem);
                    explorer.LibraryTreeCtrl_launchDRM(tree, EventArgs.Empty);
                    var browser = Tests.Assets.AddInFixture.Descendants((GRMViewCtrl)Window(host, "9928C3CF-3F27-4C8A-ADFD-4DC59604581A")).OfType<AxSHDocVw.AxWebBrowser>().First();
                    var links = browser.Controls.OfType<ListBox>().First().Items.Cast<object>().Select(i => i.ToString().Split('<', '>')[1]).ToArray();
                    AddToQuery(browser, links, "authorize");
                    string urn = server.Server.Store.Queries.Values.OfType<ServerQuery>().Single().iv_urn;
                    Created = Functions(urn);
                    AddToQuery(browser, links, "capture");
                    ((MBSQueryInfoTabCtrl)((InfoViewCtrl)Window(host, "AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190")).FindPage(urn, PageType.MBS_QUERY_PAGE)).Save();
                    Saved = Functions(urn);
                }
                catch (Exception e) { Failure = e; }
                finally { dm.disconnect(lib); dm.removeLibraryDispatcher(lib); }
            });
            wizards.Stop();
            File.Delete(connections);
            Tests.Common.TestDirs.ForgetNodeFactory();
        }

        public void Dispose() { server.Dispose(); }
    }

    public class ReferenceModelTests : IClassFixture<ReferenceModelRun>
    {
        readonly ReferenceModelRun run;
        public ReferenceModelTests(ReferenceModelRun run) { this.run = run; }

        [Fact] // H4: the model page opened from the Explorer; a function picked on it goes into a new query
        public void ModelPageOpenedFromExplorerAddsAFunctionToANewQuery()
        {
            Assert.Equal(new[] { "authorize" }, run.Created);
        }

        [Fact] // D4: a function added to the opened model-based query is saved with it
        public void ModelBasedQueryFunctionsEditedAndSaved()
        {
            Assert.Null(run.Failure);
            Assert.Equal(new[] { "authorize", "capture" }, run.Saved);
        }
    }
}
