/*
 * Tests the asset capture wizard pieces: building the capture configuration from the host's first
 * active project, the description page's Finish handling, and the identification page's create
 * step when the server rejects it. The first test queues the type-definition and template
 * retrievals ahead of the initializer in one progress dialog. It then reads the single contributor
 * and the captured values, creates the asset and packs the project sources. The second calls page
 * methods directly, without a wizard. The third opens the wizard through the host and drives it
 * from an Answer handler, after removing a template from the server list, which it restores in a
 * finally block.
 */
using System.Linq;
using System.Windows.Forms;
using com.selrorex.external.assetsource;
using com.selrorex.logidex.plugins.extensibility;
using com.selrorex.logidex.plugins.wizards.cm;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
using com.selrorex.VSAddIn.AssetUserAddIn.Operations;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Wizards;
using Xunit;

namespace Tests.Assets
{
    // Jobs F1, F2: the capture wizard's first step on the host's Demo project, with the contributors of Addin.xml, and its Finish.
    [Collection("AddIn")]
    public class CaptureContributorTests
    {
        readonly AddInFixture f;
        public CaptureContributorTests(AddInFixture f) { this.f = f; }

        [Fact]
        public void ProjectContributorFillsNameVersionVendorAndSources()
        {
            f.Ui(() =>
            {
                // First project in the solution's active projects array.
                EnvDTE.Project project = (EnvDTE.Project)((System.Array)FrameworkObj.getInstance().getApplicationObject().ActiveSolutionProjects).GetValue(0);
                ProgressBarDialog2 progress = new ProgressBarDialog2();
                InitializeCaptureConfiguratorOperation init = new InitializeCaptureConfiguratorOperation(f.Lib, project, null, null);
                progress.Add(new ProgressBarHelper.OperationCallBack(new RetreiveAssetTypeDefinitions(f.Lib).Run));
                progress.Add(new ProgressBarHelper.OperationCallBack(new RetreiveTemplatesOperation(f.Lib).Run));
                // The initializer is queued last, after the asset type definitions and templates
                // it works from.
                progress.Add(new ProgressBarHelper.OperationCallBack(init.Run));
                progress.RunWithProgress();

                // Single fails unless the initializer found exactly one contributor.
                ICaptureContributor contributor = (ICaptureContributor)init.GetContributors().toArray().Single();
                Assert.IsType<ProjectCaptureContributor>(contributor);
                CaptureConfigurator captured = init.GetCaptureConfigurator();
                // Name, version and description are read from the project.
                Assert.Equal(new[] { "Demo", "1.0.0.0", "A small library for the host stand-in" }, new[] { captured.getAssetName(), captured.getAssetVersion(), captured.getAssetDescription() });
                Assert.Equal(new[] { "Demo Company" }, captured.getClassifiers("vendor").toArray().Cast<ICapturedClassifier>().Select(c => c.getValue()));
                // Both the asset type and the template name come out as "Component".
                Assert.Equal(new[] { "Component", "Component" }, new[] { captured.getAssetType(), captured.getAssetTemplateName() });

                CreateAssetOperation create = new CreateAssetOperation(captured.getAssetName(), captured.getAssetVersion(), "Component", captured.getAssetTemplateName(), f.Lib);
                create.Run(); // as the identification page does on Next
                // The sources control works on a captured asset, so the created asset is attached
                // before init.
                captured.setCapturedAsset(create.getCreatedAsset());
                // The sources extension is picked from the contributor's artifact controls by its
                // type.
                IExtensibleArtifactControl sources = contributor.getArtifactControls().toArray().OfType<ACW_SourcesByValueExtension>().Single();
                sources.init(captured, project);
                sources.completeWork();
                // The result artifact is a zip; its entries are listed in stored order.
                java.util.zip.ZipFile zip = new java.util.zip.ZipFile(sources.getResultArtifact().getSourceFile());
                var names = new System.Collections.Generic.List<string>();
                for (java.util.Enumeration e = zip.entries(); e.hasMoreElements();) names.Add(e.nextElement().ToString());
                zip.close();
                // The order is checked as well: the project file comes first, and a file in a
                // subfolder keeps its relative path with a forward slash.
                Assert.Equal(new[] { "Demo.csproj", "AssemblyInfo.cs", "Class1.cs", "Util/Strings.cs" }, names);
            });
        }

        [Fact]
        public void DescriptionPageAtFinishKeepsTheStoredTextUnlessTheUserTypedOnIt()
        {
            f.Ui(() =>
            {
                // A configurator with empty lists is enough for the page on its own.
                CaptureConfigurator captured = new CaptureConfigurator(new java.util.ArrayList(), new java.util.ArrayList());
                captured.setAssetDescription("A small library for the host stand-in");
                ACW_DescriptionPage page = new ACW_DescriptionPage();
                page.setCaptureConfigurator(captured);
                // A bare wizard control and page let the page initialize outside a running wizard.
                page.Init(null, new Crownwood.Magic.Controls.WizardControl(), new Crownwood.Magic.Controls.WizardPage());
                page.CreateControl();
                page.OnFinish(); // Finish from an earlier page: this page was never entered
                Assert.Equal("A small library for the host stand-in", captured.getAssetDescription());

                // The private Enter handler is invoked by reflection to mimic the page being
                // shown; only after this does typed text replace the stored description.
                typeof(ACW_DescriptionPage).GetMethod("DescriptionPage_Enter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(page, new object[] { page, System.EventArgs.Empty });
                AddInFixture.Field<System.Windows.Forms.TextBox>(page, "textDescription").Text = "Typed on the page";
                page.OnFinish(); // Finish while the page is shown
                Assert.Equal("Typed on the page", captured.getAssetDescription());
            });
        }

        [Fact] // F1
        public void ACreateThatFailsOnNextOrFinishIsShownAndNothingIsStored()
        {
            // The live template list of the server store; removing an entry affects later
            // requests.
            var templates = f.Server.Server.Store.Templates;
            // Index of the template and the asset count, taken before the wizard runs.
            int at = templates.FindIndex(t => t.Name == "Component"), assets = f.Server.Server.Store.Assets.Count;
            var component = templates[at];
            var said = new System.Collections.Generic.List<string>();
            bool stayed = false;
            System.Exception thrown = null;
            try
            {
                f.Ui(() =>
                {
                    f.Answer<Form>(w =>
                    {
                        ACW_IdentificationPage page = AddInFixture.Descendants(w).OfType<ACW_IdentificationPage>().Single();
                        AddInFixture.Field<LabelTextControl>(page, "m_nameControl").ValueTextBox.Text = "Withdrawn";
                        AddInFixture.Field<LabelTextControl>(page, "m_versionControl").ValueTextBox.Text = "1.0";
                        templates.RemoveAt(at); // the template is withdrawn on the server while the wizard is open
                        // Error dialogs are modal and block PerformClick, so a UI timer polls
                        // every 100 ms, records each visible dialog's control texts joined by "|",
                        // and closes it.
                        Timer errors = new Timer { Interval = 100 };
                        errors.Tick += (s, e) => { foreach (Form d in Application.OpenForms.OfType<LibOperExceptionDialog>().Where(d => d.Visible).ToList()) { said.Add(string.Join("|", AddInFixture.Descendants(d).Select(c => c.Text))); d.Close(); } };
                        errors.Start();
                        // Next tries to create the asset, which fails because the template is
                        // gone.
                        AddInFixture.Descendants(w).OfType<Button>().Single(b => b.Text == "&Next >").PerformClick();
                        // Still visible means the wizard did not move past the identification
                        // page.
                        stayed = page.Visible;
                        // Finish retries the create. Any exception is kept, and the wizard is
                        // closed so the host call can return.
                        try { AddInFixture.Descendants(w).OfType<Button>().Single(b => b.Text == "&Finish").PerformClick(); }
                        catch (System.Exception e) { thrown = e; w.Close(); }
                        errors.Stop();
                    }, "AssetCaptureWizard");
                    // The Answer handler registered for the form named AssetCaptureWizard drives
                    // the wizard that this call opens.
                    f.Host.Run(274);
                });
            }
            finally { templates.Insert(at, component); }
            Assert.Null(thrown);
            Assert.True(stayed, "Next stayed on the identification page");
            // One failure message comes from Next and one from Finish.
            Assert.Equal(2, said.Count(m => m.Contains("Create Asset Failed")));
            Assert.Equal(assets, f.Server.Server.Store.Assets.Count);
        }
    }
}
