using System;
using System.IO;
using com.selrorex.common.metadata.asset;
using Xunit;

namespace Tests.Common
{
    // Asset metadata read and written through the schema model (SchemaInfo), and built from templates (J4).
    public class MetadataTests
    {
        private static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServerData");
        private static java.io.Reader Read(string file) { return new java.io.StringReader(File.ReadAllText(Path.Combine(Data, file))); }

        private static java.io.Reader[] Templates() { return new[] { Read("templates/definition.xml"), Read("templates/component.xml") }; }

        [Fact]
        public void AssetMetadataReadChangedWrittenAndReadBack()
        {
            AssetMetadata asset = AssetMetadata.createExisting(Read("assets/A-1001.xml"), Read("schema.xsd"), Templates(), false);
            Assert.Equal("Currency Converter", asset.getAssetName());
            Assert.Equal("Component", asset.getAssetType());
            Assert.True(asset.isValid());

            asset.setAssetVersion("2.0");
            ((Classifier)asset.getClassifiers("vendor").elementAt(0)).setValue("Other");
            AssetMetadata back = AssetMetadata.createExisting(new java.io.StringReader(asset.getXML()), Read("schema.xsd"), Templates(), false);
            Assert.Equal("2.0", back.getAssetVersion());
            Assert.Equal("Other", ((Classifier)back.getClassifiers("vendor").elementAt(0)).getValue());
            Assert.True(back.isValid());
        }

        [Fact]
        public void NewAssetFromTemplatesNeedsAName()
        {
            AssetMetadata asset = AssetMetadata.createNew(Read("schema.xsd"), Templates(), false);
            asset.setAssetVersion("1.0");
            asset.setAssetId("A-9");
            asset.setAssetDate();
            asset.setAssetType("Component");
            asset.setClassifier("platform", ".NET");
            asset.setOverview("Overview text");
            Assert.False(asset.isValid());
            asset.setAssetName("Sample");
            Assert.True(asset.isValid());
            Assert.Throws<com.selrorex.common.metadata.MetadataValueNotAllowedException>(() => asset.setAssetType("Nonsense"));
        }

        [Fact]
        public void RelatedAssetReferenceWithoutVersionValidatesByItsId()
        {
            string xml = File.ReadAllText(Path.Combine(Data, "assets/A-1001.xml")).Replace("Payment Gateway Client/2.1", "Payment Gateway Client");
            AssetMetadata asset = AssetMetadata.createExisting(new java.io.StringReader(xml), Read("schema.xsd"), Templates(), false);
            Assert.True(asset.isValid());
        }
    }
}
