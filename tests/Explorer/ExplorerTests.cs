/*
 * Drives the library Explorer through its tree, toolbar, drop-down menu, context menus and
 * dialogs, and checks the resulting tree titles, menu texts, user roles, stored user settings and
 * connection list. Every test shares one ExplorerFixture, so a test that changes shared state (the
 * filter, the sort classifiers, an asset lock, extra connections, option flags) restores it in a
 * finally block for the tests that follow. Each action that opens a dialog comes after an f.Answer
 * call that pairs the dialog's form name with the delegate that fills it in and presses its
 * button. Tree lookups go through At, which walks child titles, and Flat, which lists a subtree as
 * slash-separated paths.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;
using LOGIDEXOPTIONPAGELib;
using Xunit;
using static Tests.Explorer.ExplorerFixture;

namespace Tests.Explorer
{
    // The Explorer jobs (A5, A7, B1, B2, B4, I1, I2) through the Explorer's menus, toolbar and dialogs in the host.
    public class ExplorerTests : IClassFixture<ExplorerFixture>
    {
        /// <summary>
        /// xUnit builds one fixture for the class and passes the same instance to every test, so
        /// anything a test leaves behind is seen by the tests that run after it, in whatever order
        /// xUnit picks.
        /// </summary>
        readonly ExplorerFixture f;
        public ExplorerTests(ExplorerFixture f) { this.f = f; }

        /// <summary>
        /// Expected top-level titles under a connected library root, in display order; B2 compares
        /// the tree against this list minus one entry, so the order matters.
        /// </summary>
        static readonly string[] Branches = { "Assets", "Asset Queries", "MBS Queries", "Reference Models", "Subscribed Assets", "Favorites", "Catalog" };

        /// <summary>
        /// Follows one child title per path element; First throws when a title is missing, so a
        /// wrong path fails at the lookup itself. With no path, n is returned unchanged.
        /// </summary>
        static TreeNode At(TreeNode n, params string[] path)
        {
            foreach (string title in path) n = n.Nodes.Cast<TreeNode>().First(c => c.Text == title);
            return n;
        }

        static string[] Flat(TreeNode n)
        {
            // Depth-first list of every descendant title, each prefixed with its ancestors'
            // titles, e.g. "Assets", "Assets/Component", "Assets/Component/.NET". The "Catalog"
            // title is kept but its subtree is skipped, so catalog contents never enter the
            // before/after comparison in A7.
            return n.Nodes.Cast<TreeNode>().SelectMany(c => new[] { c.Text }.Concat(c.Text == "Catalog" ? new string[0] : Flat(c).Select(t => c.Text + "/" + t))).ToArray();
        }

        /// <summary>
        /// Tests expect a ";"-joined list such as "Cataloger;Asset User" for the last user
        /// connected, and "" after a disconnect.
        /// </summary>
        string Roles { get { return f.Host.Package.Controller.GetUserRoles(); } }

        [Fact] // B1
        public void TreeOfTheSeedLibrary()
        {
            f.Ui(() =>
            {
                Node root = f.Root(f.Connected("alice"));
                Assert.Equal(Branches, Titles(root));
                // Assets by the profile's sort classifiers: asset-type, then platform.
                Assert.Equal(new[] { "Component", "Logidex Reference Model", "Service" }, Titles(At(root, "Assets")));
                Assert.Equal(new[] { ".NET", "Java" }, Titles(At(root, "Assets", "Component")));
                Assert.Equal(new[] { "Currency Converter 1.0" }, Titles(At(root, "Assets", "Component", ".NET")));
                Assert.Equal(new[] { "Currency components" }, Titles(At(root, "Asset Queries")));
                Assert.Equal(new[] { "Payments Reference Model" }, Titles(At(root, "Reference Models")));
                Assert.Equal(new[] { "Currency Converter 1.0", "Logging Framework 0.9", "Payment Gateway Client 2.1" }, Titles(At(root, "Catalog", "Available Assets")));
            });
        }

        [Fact] // B2
        public void FilterHidesABranchAndProfileStoresTheClassifierOrder()
        {
            f.Ui(() =>
            {
                ILibraryDispatcher lib = f.Connected("alice");
                Node root = f.Root(lib);
                f.Tree.SelectedNode = root;
                // The drop-down items are found by their text, so renaming "Filter" or "Profile"
                // breaks the lookups below.
                Menu.MenuItemCollection dropDown = Named<LLToolBarButton>(f.Explorer, "butDropDown").DropDownMenu.MenuItems;
                // The finally re-checks every filter option and turns alice's profile classifiers
                // back on even when an assertion fails, because the fixture's connection is
                // shared.
                try
                {
                    // Only "Reference Models" is unchecked in the dialog's first CheckedListBox;
                    // if that text changes, IndexOf returns -1 and SetItemChecked throws
                    // ArgumentOutOfRangeException.
                    f.Answer(To("FilterDialog", d =>
                    {
                        CheckedListBox list = All(d).OfType<CheckedListBox>().First();
                        list.SetItemChecked(list.Items.IndexOf("Reference Models"), false);
                        Press(d, "OK");
                    }));
                    dropDown.Cast<MenuItem>().First(m => m.Text == "Filter").PerformClick();
                    Assert.Equal(Branches.Where(b => b != "Reference Models"), Titles(root));

                    // "rbMy" switches to the user's own classifiers and "<<" moves "platform" into
                    // them; the result is read back from the server's stored user record, not from
                    // the tree.
                    f.Answer(To("SortClassifiersDialog", d =>
                    {
                        Named<RadioButton>(d, "rbMy").Checked = true;
                        Named<ListBox>(d, "listClassifiers").SelectedItem = "platform";
                        Press(d, "<<");
                        Press(d, "OK");
                    }));
                    dropDown.Cast<MenuItem>().First(m => m.Text == "Profile").PerformClick();
                    var user = f.Server.Server.Store.User("alice");
                    // A false profile flag together with a list of exactly { "platform" } shows
                    // that the dialog saved the user's own classifier list.
                    Assert.False(user.mUseProfileSortClassifiers);
                    Assert.Equal(new[] { "platform" }, user.mSortClassifiers);
                }
                finally
                {
                    // Marking the filter modified after re-checking the options, and passing the
                    // changed user to updateUser, put both settings back as the other tests expect
                    // them.
                    foreach (IFilterOption o in lib.getFilter().getFilterOptions().toArray()) o.setChecked(true);
                    lib.getFilter().setModified(true);
                    var active = lib.getLibraryModel().getActiveUser();
                    active.setUseProfileSortClassifiers(true);
                    lib.updateUser(active, true);
                }
            });
        }

        [Fact] // B4
        public void ContextMenusByNodeTypeAndStateAndF1Topic()
        {
            f.Ui(() =>
            {
                Node root = f.Root(f.Connected("alice"));
                // Menus are compared as whole ordered sequences, so an added, missing or reordered
                // item fails the test.
                Assert.Equal(new[] { "Disconnect", "New Query...", "New Model Based Query...", "Create Asset...", "Discuss", "Delete Connection", "New Connection..." }, Texts(f.Menu(root)));
                Assert.Equal(new[] { "Open", "Run Query", "Rename", "Delete Query" }, Texts(f.Menu(At(root, "Asset Queries", "Currency components"))));
                Assert.Equal(new[] { "Open Reference Model" }, Texts(f.Menu(At(root, "Reference Models", "Payments Reference Model"))));
                Assert.Equal(new[] { "(Unsubscribe All)" }, Texts(f.Menu(At(root, "Subscribed Assets"))));
                Assert.Equal(new[] { "Edit Asset", "Delete Asset" }, Texts(f.Menu(At(root, "Catalog", "Available Assets").Nodes[0])));
                // bob's connection is not connected here, so his root offers Connect and Edit
                // Connection instead of Disconnect and the query and asset actions.
                Assert.Equal(new[] { "Connect", "Edit Connection...", "Delete Connection", "New Connection..." }, Texts(f.Menu(f.Root(f.Connection("bob")))));
                // An asset locked by the user: Edit and Unlock in the catalog, no Edit in the asset branch.
                ILibraryDispatcher lib = (ILibraryDispatcher)root.Tag;
                // The lock is made through the library's asset source; the Explorer only shows it
                // after a reconnect, and Pump is given the condition that Locked Assets has a
                // child, which the Nodes[0] access below needs.
                lib.getAssetSource().lockAsset("A-1001");
                try
                {
                    f.Manager.reconnect(lib);
                    TreeNode locked = At(root, "Catalog", "Locked Assets");
                    Pump(() => locked.Nodes.Count > 0);
                    Assert.Equal(new[] { "Edit Asset", "Unlock Asset", "Delete Asset" }, Texts(f.Menu(locked.Nodes[0])));
                    // Index 1 of alice's asset menu is "Edit Asset" in I2; while the asset is
                    // locked it reads "(Edit Asset)".
                    Assert.Equal("(Edit Asset)", Texts(f.Menu(At(root, "Assets", "Component", ".NET", "Currency Converter 1.0")))[1]);
                }
                finally
                {
                    // Unlocking and reconnecting here leaves the asset unlocked for the later
                    // tests.
                    lib.getAssetSource().unLockAsset("A-1001");
                    f.Manager.reconnect(lib);
                    f.Catalogued(lib);
                }

                // OnHelpRequested is protected on Control, so it is invoked through reflection
                // with a HelpEventArgs at Point.Empty; it is the method through which Windows
                // Forms raises HelpRequested, and the topic is then looked for in the fixture's
                // log.
                typeof(Control).GetMethod("OnHelpRequested", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f.Explorer, new object[] { new HelpEventArgs(Point.Empty) });
                Assert.Contains("F1 help topic: View_Library_Explorer", f.Log.ToString());
            });
        }

        [Fact] // I2
        public void CatalogerAndPlainUserGetDifferentActions()
        {
            string[] asset = { "Assets", "Component", ".NET", "Currency Converter 1.0" };
            f.Ui(() =>
            {
                Node bob = f.Root(f.Connected("bob"));
                // Roles read right after bob connects gives only "Asset User", and his root has no
                // Catalog branch.
                Assert.Equal("Asset User", Roles);
                Assert.DoesNotContain("Catalog", Titles(bob));
                Assert.Equal(new[] { "Open", "Subscribe", "Add to Favorites...", "Discuss" }, Texts(f.Menu(At(bob, asset))));
                Node alice = f.Root(f.Connected("alice"));
                // After alice connects, the same property gives "Cataloger;Asset User", and her
                // asset menu gains Edit Asset and Delete Asset between Open and Subscribe.
                Assert.Equal("Cataloger;Asset User", Roles);
                Assert.Equal(new[] { "Open", "Edit Asset", "Delete Asset", "Subscribe", "Add to Favorites...", "Discuss" }, Texts(f.Menu(At(alice, asset))));

                // "Use Anonymous login" (one project: Finish on the name page), connected: the anonymous rules apply.
                f.Answer(To("LibraryConnectionWizard", w =>
                {
                    Named<TextBox>(w, "textHost").Text = f.Server.Host;
                    Named<TextBox>(w, "textLib").Text = "Demo Library";
                    Named<RadioButton>(w, "rbAnonym").Checked = true;
                    Press(w, "Next >");
                    Press(w, "Finish");
                }));
                // The toolbar's new-connection button opens the wizard answered above.
                f.Toolbar("butNewCon");
                // Single throws when there are none or several connections for "anonymous", so a
                // leftover from an earlier run fails here, before the try.
                ILibraryDispatcher anonymous = f.Manager.getLibraryDispatchers().Single(l => l.getUser() == "anonymous");
                try
                {
                    Node root = f.Root(f.Connected("anonymous"));
                    // Unlike alice's root menu, the anonymous one has no "Create Asset...", and
                    // its asset menu keeps only Open and Discuss.
                    Assert.Equal(new[] { "Disconnect", "New Query...", "New Model Based Query...", "Discuss", "Delete Connection", "New Connection..." }, Texts(f.Menu(root)));
                    Assert.Equal(new[] { "Open", "Discuss" }, Texts(f.Menu(At(root, asset))));
                }
                finally { if (anonymous.isConnected()) f.Manager.disconnect(anonymous); f.Manager.removeLibraryDispatcher(anonymous); }
            });
        }

        [Fact] // A5
        public void EditAndDeleteAConnection()
        {
            f.Ui(() =>
            {
                ILibraryDispatcher lib = f.Connection("bob");
                Node node = f.Root(lib);
                // Edit Connection is offered only while disconnected (see bob's menu in B4), so an
                // earlier test's connection is closed first.
                if (lib.isConnected()) f.Choose(node, "Disconnect");
                f.Answer(To("LibraryConnectionWizard", w =>
                {
                    // bob's connection is edited to log in as alice; the second Next comes after
                    // the connection name, and Finish after picking the "Portal" project.
                    Named<TextBox>(w, "textAccount").Text = "alice";
                    Named<TextBox>(w, "textPassword").Text = "alice";
                    Press(w, "Next >"); // tests the login on the server
                    Named<TextBox>(w, "textConnectionName").Text = "Alice portal";
                    Press(w, "Next >");
                    Named<ComboBox>(w, "comboProjects").SelectedItem = "Portal";
                    Press(w, "Finish");
                }));
                f.Choose(node, "Edit Connection...");
                // User, project, connection name and the node's text all follow the edit, with the
                // node's text equal to the new connection name.
                Assert.Equal(new[] { "alice", "Portal", "Alice portal", "Alice portal" }, new[] { lib.getUser(), lib.getLibraryProject().getName(), lib.getConnectionName(), node.Text });

                // Delete asks for confirmation in a MessageBoxForm, which is answered OK.
                f.Answer(To("MessageBoxForm", m => Press(m, "OK")));
                f.Choose(node, "Delete Connection");
                Assert.DoesNotContain(lib, f.Manager.getLibraryDispatchers());
                // A deleted connection's node is detached from the tree, so its TreeView is null.
                Assert.Null(node.TreeView);
            });
        }

        [Fact] // A7
        public void RefreshBringsBackTheSameBranchesAndDisconnectClearsTheTree()
        {
            f.Ui(() =>
            {
                ILibraryDispatcher lib = f.Connected("alice");
                Node root = f.Root(lib);
                // A snapshot of the tree's paths and the current Assets node are taken, so the
                // refresh can be shown both to rebuild the nodes and to keep the same paths in the
                // same order.
                string[] before = Flat(root);
                TreeNode assets = At(root, "Assets");
                f.Tree.SelectedNode = root;
                f.Toolbar("butRefresh");
                f.Catalogued(lib);
                Assert.NotSame(assets, At(root, "Assets")); // the tree was reloaded
                Assert.Equal(before, Flat(root));
                Assert.True(lib.isConnected());

                // After Disconnect, the root keeps no children and the roles string is empty.
                f.Choose(root, "Disconnect");
                Assert.False(lib.isConnected());
                Assert.Empty(Titles(root));
                Assert.Equal("", Roles);
            });
        }

        [Fact] // I1
        public void OptionsSetOnTheOptionPagesAreWhatTheAddInReads()
        {
            OptionPagePropertiesClass options = new OptionPagePropertiesClass();
            CaptureOptionPagePropertiesClass capture = new CaptureOptionPagePropertiesClass();
            f.Ui(() =>
            {
                // alice is connected first, so creating another connection brings up the
                // MessageBoxForm answered Yes below.
                f.Connected("alice");
                options.AutoConnect = true;
                capture.SkipWelcome = true;
                try
                {
                    f.Answer(To("LibraryConnectionWizard", w =>
                    {
                        Named<TextBox>(w, "textHost").Text = f.Server.Host;
                        Named<TextBox>(w, "textLib").Text = "Demo Library";
                        Named<TextBox>(w, "textAccount").Text = "alice";
                        Named<TextBox>(w, "textPassword").Text = "alice";
                        Press(w, "Next >");
                        Press(w, "Next >");
                        Named<ComboBox>(w, "comboProjects").SelectedItem = "Portal";
                        Press(w, "Finish");
                    }), To("MessageBoxForm", m => Press(m, "Yes"))); // the open connection is closed
                    f.Toolbar("butNewCon");
                    // First picks the earliest connection with the "Portal" project; the finally
                    // removes all of them.
                    ILibraryDispatcher created = f.Manager.getLibraryDispatchers().First(l => l.getLibraryProject().getName() == "Portal");
                    // No Connect command is issued, so the connected state comes from AutoConnect
                    // alone.
                    Assert.True(created.isConnected(), "AutoConnect connected the new connection");

                    // welcome starts true, so the assertion below also fails if the capture wizard
                    // never opens and the handler never runs.
                    bool welcome = true;
                    f.Answer(To("AssetCaptureWizard", w => { welcome = w.Controls.Find("WelcomePage", true).Length > 0; Press(w, "Cancel"); }));
                    f.Host.Run(272);
                    Assert.False(welcome, "SkipWelcome left the welcome page out");
                }
                finally
                {
                    // Both flags are reset so later tests run with AutoConnect and SkipWelcome
                    // off; ToArray copies the matching connections before removal changes the
                    // manager's list.
                    options.AutoConnect = false;
                    capture.SkipWelcome = false;
                    foreach (ILibraryDispatcher l in f.Manager.getLibraryDispatchers().Where(l => l.getLibraryProject().getName() == "Portal").ToArray())
                    {
                        if (l.isConnected()) f.Manager.disconnect(l);
                        f.Manager.removeLibraryDispatcher(l);
                    }
                }
            });
        }
    }
}
