using System.Linq;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using Xunit;

namespace Tests.PluginsCore
{
    // Job C4 below the model page: its "find assets" link searches by the model's component, interface and function.
    public class ModelTests : IClassFixture<PluginsCoreFixture>
    {
        readonly PluginsCoreFixture f;
        public ModelTests(PluginsCoreFixture f) { this.f = f; }

        [Fact] // C4
        public void SearchByModelInterfaceFindsTheAssetMappedToIt()
        {
            var drm = (ReferenceModel)f.Lib.getLibraryModel().getLibraryDRMs().iterator().next();
            var found = f.Lib.getAssetsByIC(drm.getURN(), "GatewayServices", "IPaymentGateway", "authorize").toArray().Cast<AssetQueryResultAsset>();
            Assert.Equal(new[] { f.Urn("A-1002") }, found.Select(r => r.getURN()));
        }
    }
}
