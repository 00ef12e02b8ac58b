/*
 * Writes a one-extension Addin.xml into a fresh directory, loads it with
 * AddInExtensibilityFramework.LoadManifests, and checks that the configuration element registered
 * for the extension id creates a TestContributor from its class attribute. The second test puts an
 * XML comment before the contributor element and checks that the contributor is still read.
 * TestContributor is the minimal ICaptureContributor that both manifests name.
 */
using System.IO;
using com.selrorex.logidex.plugins.extensibility;
using com.selrorex.VSAddIn.ExtensibilitySupport;
using Xunit;

namespace Tests.Extensibility
{
    // Job J10: a manifest names a contributor class, the framework loads it and creates that class.
    public class ManifestTests
    {
        [Fact]
        public void ManifestContributorIsCreatedByClassName()
        {
            string dir = Tests.Common.TestDirs.New("addin");
            // assembly-path points at the running test assembly, so the framework loads
            // TestContributor from the tests themselves.
            string testDll = typeof(ManifestTests).Assembly.Location;
            File.WriteAllText(Path.Combine(dir, "Addin.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><addin id=\"test.capture\">" +
                "<extension id=\"test.ICaptureContributor\" assembly-path=\"" + testDll + "\">" +
                "<contributor class=\"Tests.Extensibility.TestContributor\"/></extension></addin>");
            AddInExtensibilityFramework framework = new AddInExtensibilityFramework();
            framework.LoadManifests(dir);

            // The elements are copied into an ArrayList so they can be counted and indexed; Single
            // requires exactly one for this extension id.
            var elements = new System.Collections.ArrayList(framework.AddInsRegistry.GetConfigurationElementsFor("test.ICaptureContributor"));
            Assert.Single(elements);
            Assert.IsType<TestContributor>(((IConfigurationElement)elements[0]).createExecutableExtension("class"));
        }

        [Fact]
        public void ManifestWithCommentInsideExtensionLoads()
        {
            string dir = Tests.Common.TestDirs.New("addin");
            File.WriteAllText(Path.Combine(dir, "Addin.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><addin id=\"test.commented\">" +
                "<extension id=\"test.ICommentedContributor\" assembly-path=\"" + typeof(ManifestTests).Assembly.Location + "\">" +
                "<!-- the contributor --><contributor class=\"Tests.Extensibility.TestContributor\"/></extension></addin>");
            AddInExtensibilityFramework framework = new AddInExtensibilityFramework();
            framework.LoadManifests(dir);

            var elements = new System.Collections.ArrayList(framework.AddInsRegistry.GetConfigurationElementsFor("test.ICommentedContributor"));
            // The last element is taken without requiring exactly one; if none was read, the index
            // is -1 and ArrayList throws ArgumentOutOfRangeException, which fails the test.
            Assert.IsType<TestContributor>(((IConfigurationElement)elements[elements.Count - 1]).createExecutableExtension("class"));
        }
    }

    /// <summary>
    /// Does nothing beyond reporting itself enabled and returning an empty list of artifact
    /// controls.
    /// </summary>
    public class TestContributor : ICaptureContributor
    {
        public void init(ICaptureConfigurator configurator, object resourceToCapture) { }
        public bool isEnabled() { return true; }
        public java.util.Collection getArtifactControls() { return new java.util.ArrayList(); }
        public void saveProperties() { }
    }
}
