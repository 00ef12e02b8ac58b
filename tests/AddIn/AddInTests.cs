using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.wizards.cm;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
using com.selrorex.VSAddIn.AssetUserAddIn.Operations;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;
using Tests.Server;
using Xunit;

namespace Tests.AddIn
{
    // Favorites, acquire, download, capture, refresh and protocol handlers in the add-in as the host loads it.
    public class AddInTests
    {
        [Fact] // B3, G1, G2, F1, E5, G3, M1
        public void FavoritesAcquireDownloadCaptureRefreshInTheHost()
        {
            string connections = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VS_DOT_NET_PlugIn.xml");
            File.Delete(connections); // saved connections would be loaded beside this one
            using (ServerFixture server = new ServerFixture())
                Tests.Host.HostTests.RunHost(Tests.Common.TestDirs.New("addin"), null, host =>
                {
                    DispatchingManager dm = FrameworkObj.getInstance().getLibraryManager(); // static: it outlives this host
                    host.Run(257); // the Explorer, whose tree the library fills
                    ILibraryDispatcher lib = dm.addLibraryDispatcher(new LibraryIdentifier("", "Demo Library"), new LibraryProject("Payments"), server.Host, "alice", "alice", true, "AddIn");
                    try { Jobs(host, server, dm, lib); }
                    finally { dm.removeLibraryDispatcher(lib); }
                });
            File.Delete(connections);
            Tests.Common.TestDirs.ForgetNodeFactory();
        }

        static void Jobs(global::Host.HostWindow host, ServerFixture server, DispatchingManager dm, ILibraryDispatcher lib)
        {
            FrameworkObj fw = FrameworkObj.getInstance();
            dm.connect(lib);
            string urn = "urn:selrorex:asset:LIB-1:A-1001";

            // B3: the folder chosen in Add to Favorites receives the asset.
            Favorites favs = lib.getFavorites();
            favs.addFavFolder(favs.getFavRoot(), "Mine");
            Node mine = (Node)favs.getFavRoot().findNodeByTitle("Mine");
            AddToFavorites dlg = new AddToFavorites(favs);
            dlg.setAsset(lib.getLibraryModel().findDisplayAssetByURN(urn));
            dlg.Shown += (s, e) => dlg.BeginInvoke(new Action(() =>
            {
                TreeView tree = dlg.Controls.OfType<TreeView>().Single();
                tree.SelectedNode = Tests.Assets.AddInFixture.Nodes(tree.Nodes).Single(n => n.Tag == mine);
                ((Button)dlg.AcceptButton).PerformClick();
            }));
            Assert.Equal(DialogResult.OK, dlg.ShowDialog(host));
            Assert.Same(mine, dlg.GetSelectedFolder());

            // G1: the first acquisition puts the asset under the read-only acquired folder.
            Assert.Equal("Registered", lib.acquireAsset(urn, "needed", null).getStatus().getName());
            Node acquired = favs.getFavRoot().getChildren().Cast<Node>().Single(n => ((FavoriteFolder)n.Tag).isReadOnly());
            Assert.Equal(urn, ((FavoriteAsset)acquired.getChildren().Cast<Node>().Single().Tag).getAssetURN());

            // G2: artifacts download behind the progress dialog (the first one of a run hides the race: its worker starts late).
            // The file itself is not read back: the add-in's start-up clean-up of its temp folder may still be running.
            foreach (string[] art in new[] { new[] { "A-1001", "ART-1" }, new[] { "A-1002", "ART-3" } })
            {
                DownloadArtifactOperation download = new DownloadArtifactOperation(art[0], art[1], lib);
                download.Run();
                Assert.Null(download.Exception);
                Assert.Equal(server.Server.Store.Assets[art[0]].Artifact(art[1]).name, Path.GetFileName(download.FileName));
            }

            // F1: the description typed over an earlier one and the overview are stored with the captured asset.
            CaptureConfigurator cc = new CaptureConfigurator(new java.util.ArrayList(), new java.util.ArrayList());
            CreateAssetOperation create = new CreateAssetOperation("Created", "1.0", "Component", "Component", lib);
            create.Run();
            cc.setCapturedAsset(create.getCreatedAsset());
            cc.setAssetDescription("From AssemblyInfo");
            Assert.Equal("From AssemblyInfo", cc.getAssetDescription());
            cc.setAssetDescription("Typed");
            cc.setAssetOverview("Typed overview");
            cc.setAssetDescription(cc.getAssetDescription()); // Finish replays the description page
            StoreAssetOperation store = new StoreAssetOperation(create.getCreatedAsset(), CaptureConfigurator.SAVE, "", lib);
            store.Run();
            Assert.Null(store.GetException());
            var stored = server.Server.Store.Assets[create.getCreatedAsset().getId()];
            Assert.Contains("description=\"Typed\"", stored.Xml);
            Assert.Equal("Typed overview", Encoding.UTF8.GetString(stored.Artifact(ServerStandIn.Store.OverviewId).Content));

            // E5: Refresh asks to save a dirty editor, and the refreshed editor saves its overview.
            InfoViewCtrl info = (InfoViewCtrl)fw.OpenOrCreateToolWindow("{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");
            info.EditAssetInfo("A-1002", lib);
            AssetPropertiesEditor editor = (AssetPropertiesEditor)info.FindPage("A-1002", PageType.ASSET_EDIT_PAGE);
            editor.Dirty = true;
            string asked = null;
            Timer watch = new Timer { Interval = 200 };
            watch.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is SaveChangesToItem && f.Visible).ToList())
                { asked = f.Text; f.DialogResult = DialogResult.Cancel; f.Close(); }
            };
            watch.Start(); // left running: a failed step leaves the editor dirty for the prompt at close
            dm.reconnect(lib); // the Explorer's Refresh; it refreshes the open pages too
            Assert.NotNull(asked);
            Assert.False(editor.Dirty);
            Tests.Assets.AddInFixture.Descendants(editor).OfType<TextBox>().Single(t => t.Text.StartsWith("Server stand-in seed overview")).Text = "Refreshed overview";
            editor.Dirty = true;
            editor.Save();
            Assert.Equal("Refreshed overview", Encoding.UTF8.GetString(server.Server.Store.Assets["A-1002"].Artifact(ServerStandIn.Store.OverviewId).Content));

            // G3, M1: a protocol handler that an extension's manifest declares is found by its protocol.
            string dir = Tests.Common.TestDirs.New("protocol");
            File.WriteAllText(Path.Combine(dir, "Addin.xml"), "<addin id=\"test.scc\"><extension id=\"" + ExtensionsConsts.PROTOCOL_HANDLER +
                "\"><handler protocol=\"vss\" class=\"Test.VssHandler\" description=\"SourceSafe\"/></extension></addin>");
            fw.LoadExtensibilityFramework(dir);
            Assert.Equal("Test.VssHandler", new ExtensionsRegistry(fw).GetProtocolHandlerRegistry().GetProtocolHandler("vss")?.GetClass());
            // M1: the add-in's start makes the URL handlers of part 006 known, so a vss: reference is accepted.
            Assert.Equal("vss://$/Proj/a.cs", create.getCreatedAsset().addByRefArtifact("Sources", "source", null, null, "vss://$/Proj/a.cs").getVal());
        }
    }
}
