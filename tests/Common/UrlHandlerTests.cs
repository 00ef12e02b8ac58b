using com.selrorex.common.urlhandlers.dim;
using com.selrorex.common.urlhandlers.vss;
using Xunit;

namespace Tests.Common
{
    // Job M1: vss: and dim: references are encoded into URLs and decoded back.
    public class UrlHandlerTests
    {
        [Fact]
        public void VssUrlRoundTrip()
        {
            VSSURL url = new VSSURL();
            url.setVSSDatabsePath(@"\\server\vss");
            url.setTargetPath("$/Proj/a b.cs");
            url.setLabel("L 1");
            url.setContainment("Solution");
            string text = VSSURLEncoder.encodeURL(url);
            Assert.StartsWith("vss:", text);
            IVSSURL back = VSSURLEncoder.DecodeURL(text);
            Assert.Equal(@"\\server\vss", back.getVSSDatabsePath());
            Assert.Equal("$/Proj/a b.cs", back.getTargetPath());
            Assert.Equal("L 1", back.getLabel());
            Assert.Equal("Solution", back.getContainment());
        }

        [Fact]
        public void DimensionsUrlRoundTrip()
        {
            MerantDimensionsURL url = new MerantDimensionsURL();
            url.setServer("host");
            url.setDBName("db=1");
            url.setConnectionSpecifier("cs");
            url.setWorkSetID("WS 1");
            url.setItemID("item 2");
            string text = MerantDimensionsURLEncoder.encodeURL(url);
            Assert.StartsWith("dim:", text);
            IMerantDimensionsURL back = MerantDimensionsURLEncoder.DecodeURL(text);
            Assert.Equal("host", back.getServer());
            Assert.Equal("db=1", back.getDBName());
            Assert.Equal("cs", back.getConnectionSpecifier());
            Assert.Equal("WS 1", back.getWorkSetID());
            Assert.Equal("item 2", back.getItemID());
        }
    }
}
