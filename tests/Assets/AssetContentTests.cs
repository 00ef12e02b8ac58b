using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Operations;
using com.selrorex.VSAddIn.AssetUserAddIn.Wizards;
using Xunit;

namespace Tests.Assets
{
    // Job E4: an artifact, a classifier and a related asset added on the editor's pages, then saved.
    [Collection("AddIn")]
    public class AssetContentTests
    {
        readonly AddInFixture f;
        /// <summary>
        /// xUnit passes in the collection's single fixture, so the server store and the host are
        /// shared with the other classes of the collection.
        /// </summary>
        public AssetContentTests(AddInFixture f) { this.f = f; }

        static void Drop(object page, string handler, IDataObject data)
        {
            // Calls the page's non-public drag-drop handler directly, with the page as sender and
            // Copy as the effect, instead of going through a real OLE drag. The handler name must
            // match an instance method exactly.
            page.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { page, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy) });
        }

        [Fact]
        public void AddArtifactClassifierAndRelatedAssetThenSave()
        {
            var asset = f.Server.Server.Store.Assets["A-1002"];
            // The file's text is compared with the stored artifact's content at the end.
            string file = Path.Combine(Tests.Common.TestDirs.New("artifact"), "Usage.txt");
            File.WriteAllText(file, "How to call the gateway");
            f.Ui(() =>
            {
                // The related asset's node is found first and kept for its Tag, which is dropped
                // later. Selecting A-1002 afterwards moves the selection, so the Explorer's
                // EditAsset handler, called with no arguments, opens A-1002.
                TreeNode related = f.Select(n => n.Tag is DisplayAssetWrapper && ((DisplayAssetWrapper)n.Tag).getURN() == "urn:selrorex:asset:LIB-1:A-1004");
                f.Select(n => n.Tag is CatalogAssetWrapper && ((CatalogAssetWrapper)n.Tag).getId() == "A-1002");
                f.Explorer.LibraryTreeCtrl_EditAsset(null, null);
                AssetPropertiesEditor editor = (AssetPropertiesEditor)f.Info.FindPage("A-1002", PageType.ASSET_EDIT_PAGE);

                // Queued before the drop that opens the wizard, because the drop handler does not
                // return while the wizard is modal. Each of at most five rounds picks "source" in
                // the visible category box, if there is one, then clicks Finish when it is shown
                // and enabled, or Next otherwise. DoEvents lets the page change between rounds. If
                // the wizard is still open after five rounds, Ui's timeout closes it and fails the
                // test.
                f.Answer<AddArtifactWizard>(w =>
                {
                    Crownwood.Magic.Controls.WizardControl wizard = AddInFixture.Field<Crownwood.Magic.Controls.WizardControl>(w, "wizardControl");
                    for (int i = 0; i < 5 && w.Visible; i++)
                    {
                        ComboBox categories = AddInFixture.Descendants(w).OfType<AAW_CategoryPage>().Select(p => AddInFixture.Field<ComboBox>(p, "cmCategories")).FirstOrDefault(c => c.Visible);
                        if (categories != null) categories.SelectedItem = categories.Items.Cast<object>().First(c => c.ToString() == "source");
                        Button finish = AddInFixture.Field<Button>(wizard, "finish"), next = AddInFixture.Field<Button>(wizard, "next");
                        if (finish.Enabled && finish.Visible) finish.PerformClick(); else next.PerformClick();
                        Application.DoEvents();
                    }
                });
                // The category picked in the wizard shows up later in the stored artifact's
                // category attribute and in its name, "source (New)".
                Drop(AddInFixture.Field<object>(editor, "m_AE_ArtifactsPage"), "AE_ArtifactsPage_DragDrop", new DataObject(DataFormats.FileDrop, new[] { file }));

                object classifiers = AddInFixture.Field<object>(editor, "m_AE_ClassifiersPage");
                Crownwood.Magic.Controls.TabControl tabs = AddInFixture.Field<Crownwood.Magic.Controls.TabControl>(editor, "m_TabCtrl");
                // Single throws unless exactly one tab holds the classifiers page.
                tabs.SelectedTab = tabs.TabPages.Cast<Crownwood.Magic.Controls.TabPage>().Single(t => t.Control == classifiers);
                // the template offers one more classifier, which the page adds without its dialog
                AddInFixture.Click(AddInFixture.Field<LLToolBarButton>(classifiers, "m_btAddClassifier"));

                Drop(AddInFixture.Field<object>(editor, "m_AE_RelatedAssetsPage"), "AE_RelatedAssetsPage_DragDrop", new DataObject(related.Tag));

                // the relationship is then picked in the editor's grid, which sets it on the grid's row object
                com.selrorex.VSAddIn.AssetUserAddIn.Controls.RelAsset.CMRelatedAssetCollection rows = AddInFixture.Field<com.selrorex.VSAddIn.AssetUserAddIn.Controls.RelAsset.CMRelatedAssetCollection>(AddInFixture.Field<object>(AddInFixture.Field<object>(editor, "m_AE_RelatedAssetsPage"), "m_editor"), "m_RelAssetColl");
                // The name set here, "association", is the one the stored related-asset element is
                // checked for.
                rows[rows.Count - 1].Relationship = new com.selrorex.VSAddIn.AssetUserAddIn.Controls.RelAsset.Relationship("association");
                AddInFixture.Click(AddInFixture.Field<LLToolBarButton>(editor, "m_btSave"));
                AddInFixture.Click(AddInFixture.Field<LLToolBarButton>(editor, "m_btUnlock"));
            });
            Assert.Contains("<classifier name=\"classifier1\"", asset.Xml);
            Assert.Matches("<related-asset name=\"association\" id=\"A-1004\"", asset.Xml);
            // The artifact's id is not known ahead, so it is captured from the stored metadata and
            // used to fetch the content. The parentheses in "source (New)" are escaped for the
            // regular expression.
            System.Text.RegularExpressions.Match stored = System.Text.RegularExpressions.Regex.Match(asset.Xml, "<artifact name=\"source \\(New\\)\" id=\"([^\"]+)\" category=\"source\" type=\"by-value\" reference=\"Usage.txt\"");
            Assert.True(stored.Success, "the artifact is in the stored metadata");
            Assert.Equal("How to call the gateway", System.Text.Encoding.UTF8.GetString(asset.Artifact(stored.Groups[1].Value).Content));
        }

        [Fact] // files of the same name from two folders, dropped together, each get their own entry
        public void DroppedFilesOfTheSameNameAllGoIntoTheArchive()
        {
            string dir = Tests.Common.TestDirs.New("zip");
            // A Java list of path strings, as ZipFilesOperation takes; both entries end in
            // Class1.cs.
            java.util.ArrayList files = new java.util.ArrayList();
            foreach (string folder in new[] { "a", "b" })
            {
                Directory.CreateDirectory(Path.Combine(dir, folder));
                File.WriteAllText(Path.Combine(dir, folder, "Class1.cs"), "class " + folder);
                files.add(Path.Combine(dir, folder, "Class1.cs"));
            }
            string archive = Path.Combine(dir, "archive.zip");
            f.Ui(() =>
            {
                ProgressBarDialog2 progress = new ProgressBarDialog2();
                // The operation's Run is passed to the progress dialog as its callback; the
                // archive is read only after Ui has returned.
                progress.Add(new ProgressBarHelper.OperationCallBack(new ZipFilesOperation(files, archive).Run));
                progress.RunWithProgress();
            });
            java.util.zip.ZipFile zip = new java.util.zip.ZipFile(archive);
            var names = new System.Collections.Generic.List<string>();
            // Entries come back in archive order, and ZipEntry.ToString gives the entry name.
            for (java.util.Enumeration e = zip.entries(); e.hasMoreElements();) names.Add(e.nextElement().ToString());
            zip.close();
            // The stub's ZipOutputStream accepts a repeated name, so only these names show that
            // the operation gave the second Class1.cs its own name, Class1_1.cs, instead of
            // writing a second Class1.cs.
            Assert.Equal(new[] { "Class1.cs", "Class1_1.cs" }, names);
        }
    }
}
