using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using com.selrorex.common.urlhandlers.vss;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
using com.selrorex.VSAddIn.AssetUserAddIn.Operations;
using com.selrorex.VSAddIn.AssetUserAddIn.Wizards;
using Xunit;

namespace Tests.Assets
{
    // Job G3: a by-reference artifact (vss://) fetched by the source-control handler and added to a project; a reference
    // to a database the handler lacks is cancelled quietly.
    [Collection("AddIn")]
    public class DownloadByReferenceTests
    {
        readonly AddInFixture f;
        public DownloadByReferenceTests(AddInFixture f) { this.f = f; }

        const string Urn = "urn:selrorex:asset:LIB-1:A-1004";

        // A-1004 viewed from the Explorer, on its Artifacts page with "Report Writer sources" selected.
        object OpenArtifacts()
        {
            f.Select(n => n.Tag is DisplayAssetWrapper && ((DisplayAssetWrapper)n.Tag).getURN() == Urn);
            f.Explorer.LibraryTreeCtrl_DoubleClick(null, null);
            AssetViewer viewer = (AssetViewer)f.Info.FindPage(Urn, PageType.ASSET_PAGE);
            object artifacts = AddInFixture.Field<object>(viewer, "m_AV_ArtifactsPage");
            Crownwood.Magic.Controls.TabControl tabs = AddInFixture.Field<Crownwood.Magic.Controls.TabControl>(viewer, "m_TabCtrl");
            // Selects the Artifacts tab, so the page is the one shown when Download is clicked.
            tabs.SelectedTab = tabs.TabPages.Cast<Crownwood.Magic.Controls.TabPage>().Single(t => t.Control == artifacts);
            ListView list = AddInFixture.Field<ListView>(artifacts, "listViewArtifacts");
            Func<ListViewItem> sources = () => list.Items.Cast<ListViewItem>().SingleOrDefault(i => ((AssetArtifact)i.Tag).getName() == "Report Writer sources");
            f.WaitFor(() => sources() != null);
            sources().Selected = true;
            return artifacts;
        }

        [Fact]
        public void DownloadFromTheArtifactsPageAddsTheFetchedFileToTheProject()
        {
            // Projects[0] is the shared Demo project that the download targets.
            global::Host.Proj demo = f.Host.Dte.Solution.Projects[0];
            try
            {
                f.Ui(() =>
                {
                    object artifacts = OpenArtifacts();
                    // Both answers are registered before the click, because the wizard and the
                    // subscription dialog are modal.
                    f.Answer<ImportArtifactWizard>(w =>
                    {
                        TreeView projects = AddInFixture.Descendants(w).OfType<TreeView>().First();
                        projects.SelectedNode = projects.Nodes[0];
                        AddInFixture.Field<Button>(AddInFixture.Field<Crownwood.Magic.Controls.WizardControl>(w, "wizardControl"), "finish").PerformClick();
                    });
                    // The subscription offer is declined.
                    f.Answer<SubscribeToAssetDialog>(d => AddInFixture.Field<Button>(d, "butNo").PerformClick());
                    AddInFixture.Click(AddInFixture.Field<LLToolBarButton>(artifacts, "m_btDownload"));
                });
                // The expected content is the file in the handler's ReportsDB database under the
                // test's base directory.
                string item = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Extensions", "SourceControl", "databases", "ReportsDB", "Tools", "ReportWriter", "StatementPrinter.cs");
                Assert.Equal(File.ReadAllText(item), File.ReadAllText(Path.Combine(demo.Dir, "StatementPrinter.cs")));
                // The project file must list the new item.
                Assert.Contains("RelPath=\"StatementPrinter.cs\"", File.ReadAllText(demo.FullName));
            }
            finally
            {
                // the shared Demo project goes back as it was (the capture test lists its files)
                global::Host.Item added = demo.Root.Children.SingleOrDefault(i => i.Name == "StatementPrinter.cs");
                // Delete runs on the UI thread. It runs even when an assertion fails, so the next
                // test sees the project as it was.
                if (added != null) f.Ui(added.Delete);
            }
        }

        [Fact]
        public void AReferenceToAMissingDatabaseIsCancelledWithoutAWizard()
        {
            global::Host.Proj demo = f.Host.Dte.Solution.Projects[0];
            // The project file text is kept, so the test can prove afterwards that nothing was
            // added.
            string project = File.ReadAllText(demo.FullName);
            List<string> shown = new List<string>();
            // Starts true, so the assertion fails if RunWizard never assigns it.
            bool ran = true;
            f.Ui(() =>
            {
                // the page's artifact, copied with a reference to a database the handler doesn't have
                object artifacts = OpenArtifacts();
                AssetArtifact art4 = (AssetArtifact)AddInFixture.Field<ListView>(artifacts, "listViewArtifacts").SelectedItems[0].Tag;
                VSSURL missing = (VSSURL)VSSURLEncoder.DecodeURL(art4.getReference());
                missing.setVSSDatabsePath("NoSuchDB");
                // A fresh copy is built so the artifact shown on the page keeps its own reference.
                AssetArtifact copy = new AssetArtifact(art4.getId(), art4.getName(), art4.getDescription());
                copy.setCategory(art4.getCategory());
                copy.setArtifactType(art4.getArtifactType());
                copy.setReference(VSSURLEncoder.encodeURL(missing));
                // Download is still offered for the copy, so the cancel below comes from the
                // wizard operation and not from a disabled command.
                Assert.True(com.selrorex.VSAddIn.AssetUserAddIn.Core.Utility.IsDownloadEnabled(copy), "Download is offered");
                PublishedAssetWrapper asset = AddInFixture.Field<PublishedAssetWrapper>(artifacts, "m_asset");

                // RunWizard blocks the UI thread, but this Forms timer still ticks inside any
                // modal loop. Each modal form it finds, other than APBDialog, is recorded and
                // closed, so shown must stay empty.
                Timer watch = new Timer { Interval = 100 };
                watch.Tick += (s, e) =>
                {
                    foreach (Form d in Application.OpenForms.Cast<Form>().Where(d => d.Modal && d.Visible && !(d is APBDialog)).ToList()) { shown.Add(d.GetType().Name); d.Close(); }
                };
                watch.Start();
                ran = new RunDownloadWizardOperation(new AssetArtifactWrapper(copy, asset.getPublishedAsset().getAssetId(), asset.getLibrary()), asset.getPublishedAsset().getName(), asset.getPublishedAsset().getAssetId()).RunWizard();
                watch.Stop();
                watch.Dispose();
            });
            Assert.False(ran, "RunWizard answers false");
            Assert.Empty(shown);
            // The project file is unchanged byte for byte.
            Assert.Equal(project, File.ReadAllText(demo.FullName));
        }
    }
}
