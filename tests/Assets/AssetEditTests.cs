/*
 * Tests editing catalog assets through the add-in's asset editor. Each test selects an asset node
 * in the Explorer tree, opens its edit page, sets private fields found by reflection, clicks
 * toolbar buttons, and then checks the asset's record in the server store. UI work runs inside
 * f.Ui, and checks on the store usually run after that call returns. The AddIn collection fixture
 * is shared, so store state carries across tests. For that reason every test ends with its asset
 * unlocked, either by an unlock button, by a submit, or by the Explorer's unlock.
 */
using System.Windows.Forms;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Operations;
using Xunit;

namespace Tests.Assets
{
    // Jobs E2, E3, H2: an asset edited from the Explorer's catalog, saved, submitted or unlocked.
    [Collection("AddIn")]
    public class AssetEditTests
    {
        /// <summary>
        /// Fixture shared by the whole AddIn collection; its store keeps changes made by earlier
        /// tests.
        /// </summary>
        readonly AddInFixture f;
        public AssetEditTests(AddInFixture f) { this.f = f; }

        /// <summary>
        /// Opens the edit page for one catalog asset and returns it, or null if no edit page with
        /// that id was registered. Callers run it inside f.Ui.
        /// </summary>
        AssetPropertiesEditor Edit(string id)
        {
            f.Select(n => n.Tag is CatalogAssetWrapper && ((CatalogAssetWrapper)n.Tag).getId() == id);
            // The handler works on the current tree selection, so the Select call on the line
            // above must come first.
            f.Explorer.LibraryTreeCtrl_EditAsset(null, null);
            return (AssetPropertiesEditor)f.Info.FindPage(id, PageType.ASSET_EDIT_PAGE);
        }

        [Fact] // E2
        public void EditTakesTheLockAndASecondUserIsRefused()
        {
            AssetPropertiesEditor editor = null;
            // The editor is captured outside the lambda so the unlock at the end of the test can
            // reach it.
            f.Ui(() => Assert.NotNull(editor = Edit("A-1002")));
            // Opening the editor takes the server-side lock under the fixture's logged-in user.
            Assert.Equal("alice", f.Server.Server.Store.Assets["A-1002"].lockedBy);

            // A separate DispatchingManager logs in a second user against the same host, so the
            // lock check runs between two independent sessions.
            DispatchingManager other = new DispatchingManager();
            ILibraryDispatcher bob = other.addLibraryDispatcher(new com.selrorex.external.library.LibraryIdentifier("", "Demo Library"), new com.selrorex.external.library.LibraryProject("Payments"), f.Server.Host, "bob", "bob", true, "Bob");
            bob.setViewer(new Tests.PluginsCore.Viewer(bob));
            other.connect(bob);
            RetreiveAssetOperation retrieve = new RetreiveAssetOperation("A-1002", bob, true);
            // The operation does not throw on failure; it keeps the exception, which GetException
            // returns.
            retrieve.Run();
            bob.disconnect();
            Assert.IsType<com.selrorex.automation.AssetLockException>(retrieve.GetException());
            // Releases the lock so later tests in the collection can open this asset.
            f.Ui(() => AddInFixture.Click(AddInFixture.Field<LLToolBarButton>(editor, "m_btUnlock")));
        }

        [Fact] // E3
        public void SaveStoresTheChangeSubmitPublishesAndUnlocks()
        {
            // The store record is held by reference, so the reads after f.Ui see what the editor
            // wrote.
            var asset = f.Server.Server.Store.Assets["A-1003"];
            f.Ui(() =>
            {
                AssetPropertiesEditor editor = Edit("A-1003");
                AddInFixture.Field<TextBox>(AddInFixture.Field<object>(editor, "m_AE_OverviewPage"), "labelDesc").Text = "Stored by the editor";
                AddInFixture.Click(AddInFixture.Field<LLToolBarButton>(editor, "m_btSave"));
                // A save writes the asset XML to the store but does not publish it.
                Assert.Contains("Stored by the editor", asset.Xml);
                Assert.False(asset.published);
                // The handler for the modal submission dialog is registered before the click that
                // opens it; without it the click would not return.
                f.Answer<com.selrorex.VSAddIn.AssetUserAddIn.Dialogs.SubmissionDialog>(d =>
                {
                    AddInFixture.Field<TextBox>(d, "textDeploymentNote").Text = "first release";
                    AddInFixture.Field<Button>(d, "butOK").PerformClick();
                });
                AddInFixture.Click(AddInFixture.Field<LLToolBarButton>(editor, "m_btSubmitForPublish"));
            });
            // Submitting publishes the asset and also releases the lock, so no unlock click is
            // needed.
            Assert.True(asset.published, "published");
            Assert.Null(asset.lockedBy);
        }

        [Fact] // E3
        public void AClassifierAddedAfterReopeningGetsANewName()
        {
            f.Ui(() =>
            {
                // Two passes, with a save and an unlock in each, so the second pass reopens the
                // asset from the stored XML.
                for (int pass = 0; pass < 2; pass++)
                {
                    AssetPropertiesEditor editor = Edit("A-1003");
                    var classifiers = AddInFixture.Field<com.selrorex.VSAddIn.AssetUserAddIn.Controls.Cls.ClassifiersEditor>(AddInFixture.Field<object>(editor, "m_AE_ClassifiersPage"), "m_editor");
                    System.Collections.Hashtable shown = AddInFixture.Field<System.Collections.Hashtable>(classifiers, "m_classifiers");
                    int before = shown.Count;
                    // An empty name lets the editor choose one: pass 0 adds "classifier1", and
                    // after reopening pass 1 must add "classifier2" rather than reuse the stored
                    // name.
                    classifiers.AddClassifier(com.selrorex.common.metadata.AssetTemplate.CLASSIFIER_SCHEMA_TYPE_NAME, "");
                    Assert.Equal(before + 1, shown.Count);
                    ((com.selrorex.VSAddIn.AssetUserAddIn.Controls.Cls.FreeFormCln)shown["classifier" + (pass + 1)]).Value = "Euro";
                    AddInFixture.Click(AddInFixture.Field<LLToolBarButton>(editor, "m_btSave"));
                    AddInFixture.Click(AddInFixture.Field<LLToolBarButton>(editor, "m_btUnlock"));
                }
            });
            // Shows that the second pass got a new name and both saves reached the store.
            Assert.Contains("classifier2", f.Server.Server.Store.Assets["A-1003"].Xml);
        }

        [Fact] // E3
        public void SavedLineBreaksComeBackAsTheyWereTyped()
        {
            f.Ui(() =>
            {
                AssetPropertiesEditor editor = Edit("A-1001");
                // The text contains a CR LF pair, which must survive the save and the reload
                // exactly.
                AddInFixture.Field<TextBox>(AddInFixture.Field<object>(editor, "m_AE_OverviewPage"), "labelDesc").Text = "first\r\nsecond";
                AddInFixture.Click(AddInFixture.Field<LLToolBarButton>(editor, "m_btSave"));
                AddInFixture.Click(AddInFixture.Field<LLToolBarButton>(editor, "m_btUnlock"));
                editor = Edit("A-1001");
                // The reopened editor reads from the store, so this compares the stored text with
                // what was typed.
                Assert.Equal("first\r\nsecond", AddInFixture.Field<TextBox>(AddInFixture.Field<object>(editor, "m_AE_OverviewPage"), "labelDesc").Text);
                AddInFixture.Click(AddInFixture.Field<LLToolBarButton>(editor, "m_btUnlock"));
            });
        }

        [Fact] // E3
        public void AnOverviewThatCannotBeWrittenIsReportedAndNothingIsStored()
        {
            var asset = f.Server.Server.Store.Assets["A-1003"];
            // Snapshots of the stored XML and the overview artifact bytes, compared after the
            // failed save.
            string stored = asset.Xml, said = null;
            byte[] overview = asset.Artifact(ServerStandIn.Store.OverviewId).Content;
            bool dirty = false;
            f.Ui(() =>
            {
                AssetPropertiesEditor editor = Edit("A-1003");
                object page = AddInFixture.Field<object>(editor, "m_AE_OverviewPage");
                AddInFixture.Field<TextBox>(page, "labelOverView").Text = "Typed overview";
                AddInFixture.Field<TextBox>(page, "labelDesc").Text = "Typed description";
                // Records the title of the error box and closes it, so the save click can return.
                f.Answer<Form>(box => { said = box.Text; box.Close(); }, "MessageBoxForm");
                // The overview file is held open by another program, so it cannot be written.
                using (new System.IO.FileStream(AddInFixture.Field<java.io.File>(page, "m_fileOverview").getAbsolutePath(), System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                    AddInFixture.Click(AddInFixture.Field<LLToolBarButton>(editor, "m_btSave"));
                // Read before clearing. Dirty is cleared so the following unlock does not act on
                // the unsaved edits.
                dirty = editor.Dirty;
                editor.Dirty = false;
                AddInFixture.Click(AddInFixture.Field<LLToolBarButton>(editor, "m_btUnlock"));
            });
            // The error box's title names the failed operation.
            Assert.Equal("Save Asset", said);
            Assert.True(dirty, "the edits are still there to save");
            // After a failed overview write, neither the XML nor the overview artifact has
            // changed.
            Assert.Equal(stored, asset.Xml);
            Assert.Equal(overview, asset.Artifact(ServerStandIn.Store.OverviewId).Content);
        }

        [Fact] // H2
        public void UnlockFromTheExplorerDropsTheChangeAndTheLock()
        {
            var asset = f.Server.Server.Store.Assets["A-1001"];
            string stored = asset.Xml;
            f.Ui(() =>
            {
                AssetPropertiesEditor editor = Edit("A-1001");
                AddInFixture.Field<TextBox>(AddInFixture.Field<object>(editor, "m_AE_OverviewPage"), "labelDesc").Text = "Never stored";
                Assert.Equal("alice", asset.lockedBy);
                // Answers the Explorer's prompt with the button whose text contains "No", which
                // drops the typed change.
                f.Answer<Form>(box => { foreach (Control c in box.Controls) if (c is Button && c.Text.Contains("No")) ((Button)c).PerformClick(); }, "MessageBoxForm");
                f.Select(n => n.Tag is CatalogAssetWrapper && ((CatalogAssetWrapper)n.Tag).getId() == "A-1001");
                // Acts on the selection made on the line above.
                f.Explorer.LibraryTreeCtrl_UnlockAsset(null, null);
                // Unlocking from the Explorer also closes the open edit page.
                Assert.Null(f.Info.FindPage("A-1001", PageType.ASSET_EDIT_PAGE));
            });
            Assert.Null(asset.lockedBy);
            // The description typed into the editor never reached the store.
            Assert.Equal(stored, asset.Xml);
        }
    }
}
