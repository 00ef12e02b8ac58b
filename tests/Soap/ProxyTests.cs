/*
 * Checks the generated SOAP proxy clients and the wrappers that convert library objects to wire
 * types. Every listed proxy type must construct, and for each object checked, encoding, XML
 * serialization, deserialization and decoding must give back equal values. The last test checks
 * that a listener adapter builds its service URL from the library's base URL.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using ext = com.selrorex.external.library;
using prx = com.selrorex.library.stubs.LibraryAPI;
using stp = com.selrorex.assetsource.stubs.AssetStereotypeRepository;
using Xunit;

namespace Tests.Soap
{
    // Parts 010/005: every proxy's serializers build under Mono, and the wrapper keeps values both ways.
    public class ProxyTests
    {
        /// <summary>
        /// Activator.CreateInstance calls the public parameterless constructor, so a proxy whose
        /// constructor throws fails its case with the exception wrapped in
        /// TargetInvocationException.
        /// </summary>
        [Theory]
        [InlineData(typeof(prx.LibraryAPIClient))]
        [InlineData(typeof(com.selrorex.library.stubs.NotificationListener.NotificationListenerClient))]
        [InlineData(typeof(com.selrorex.assetsource.stubs.AssetTypeDefinitionRepository.AssetTypeDefinitionRepositoryClient))]
        [InlineData(typeof(com.selrorex.assetsource.stubs.ServerInfo.ServerInfoClient))]
        [InlineData(typeof(com.selrorex.assetsource.stubs.AssetStereotypeRepository.AssetStereotypeRepositoryClient))]
        [InlineData(typeof(com.selrorex.assetsource.stubs.AssetSourceClientAPI.AssetSourceClientAPIClient))]
        [InlineData(typeof(com.selrorex.assetsource.stubs.AssetSchemaManager.AssetSchemaManagerClient))]
        [InlineData(typeof(com.selrorex.assetsource.stubs.AssetSourceListener.AssetSourceListenerClient))]
        public void ProxyConstructs(Type proxy)
        {
            Assert.NotNull(Activator.CreateInstance(proxy));
        }

        /// <summary>
        /// Imitates a SOAP hop. The value is written as XML with a serializer built for the static
        /// type T and read back from that text, so any field XmlSerializer drops or cannot read
        /// shows up as a lost value.
        /// </summary>
        private static T OverTheWire<T>(T value)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            StringWriter text = new StringWriter();
            serializer.Serialize(text, value);
            return (T)serializer.Deserialize(new StringReader(text.ToString()));
        }

        [Fact]
        public void ClassifiedAssetTreeRoundTrip()
        {
            ext.ClassifiedAssetTree tree = new ext.ClassifiedAssetTree();
            // The top node has a null parent, and the leaf below is given platform as its parent.
            ext.ClassifierIntermediateNode platform = new ext.ClassifierIntermediateNode("platform", ".NET", ".NET", null);
            platform.addNode(new ext.ClassifierLeafNode("vendor", "Acme", "Acme", platform));
            tree.addNode(platform);

            // The tree is encoded to the wire type, sent through XML and decoded back into library
            // types.
            ext.ClassifiedAssetTree back = prx.LibraryAPIWrapper.DecodeClassifiedAssetTree(OverTheWire(prx.LibraryAPIWrapper.EncodeClassifiedAssetTree(tree)));

            ext.ClassifierIntermediateNode top = (ext.ClassifierIntermediateNode)back.getChildNodes().get(0);
            Assert.Equal("platform", top.getClassifierName());
            Assert.Equal(".NET", top.getClassifierDisplayValue());
            ext.ClassifierNode leaf = (ext.ClassifierNode)top.getChildNodes().get(0);
            Assert.True(leaf.isLeaf());
            Assert.Equal("vendor", leaf.getClassifierName());
            Assert.Equal("Acme", leaf.getClassifierActualValue());
            // Decoding must rebuild parent links, so the leaf's parent is the very decoded top
            // node and not a separate copy.
            Assert.Same(top, leaf.getParentNode());
        }

        [Fact]
        public void AssetStereotypeRoundTrip()
        {
            // The stereotype is built with an empty list as its last argument; only the library
            // id, name and description are compared.
            com.selrorex.external.assetsource.AssetStereotype stereotype = new com.selrorex.external.assetsource.AssetStereotype("LIB-1", "Component", "a reusable component", new java.util.ArrayList());

            com.selrorex.external.assetsource.AssetStereotype back = stp.AssetStereotypeRepositoryWrapper.DecodeAssetStereotype(OverTheWire(stp.AssetStereotypeRepositoryWrapper.EncodeAssetStereotype(stereotype)));

            Assert.Equal(new[] { "LIB-1", "Component", "a reusable component" }, new[] { back.getLibraryId(), back.getName(), back.getDescription() });
        }

        [Fact]
        public void StandardQueryRoundTrip()
        {
            ext.StandardQuery query = new ext.StandardQuery();
            query.setName("Converters");
            query.setDescription("all converters");
            query.setLibraryID("LIB-1");
            query.setURN("Q-1");
            query.setAssetNameSpecification("convert*");
            query.setMatchAllTokens(true);
            query.setQueryAssetNames(true);
            // The long value 1234567 checks that a long field keeps its full value through the XML
            // round trip.
            query.setCreatedDate(1234567L);

            ext.StandardQuery back = prx.LibraryAPIWrapper.DecodeTAQ(OverTheWire(prx.LibraryAPIWrapper.EncodeTAQ(query)));

            Assert.Equal("Converters", back.getName());
            Assert.Equal("all converters", back.getDescription());
            Assert.Equal("LIB-1", back.getLibraryID());
            Assert.Equal("Q-1", back.getURN());
            Assert.Equal("convert*", back.getAssetNameSpecification());
            Assert.True(back.getMatchAllTokens());
            Assert.True(back.getQueryAssetNames());
            // getQueryArtifacts is never set, so its default false must come back as false and not
            // be flipped.
            Assert.False(back.getQueryArtifacts());
            Assert.Equal(1234567L, back.getCreatedDate());
        }

        [Fact] // the listener adapter given the library's base URL calls its own service
        public void ListenerAdapterPointsAtTheListenerService()
        {
            java.util.Properties props = new java.util.Properties();
            // The base URL has no trailing slash; the expected result appends
            // "/services/AssetSourceListener.asmx" to it.
            props.put(com.selrorex.assetsource.AssetSourceInternalConstants.URL_PROPERTY, "http://libhost/selrorex");
            var adapter = new com.selrorex.assetsource.client.AssetSourceListenerSOAPAdapter();
            adapter.setProperties(props);
            // Reads the adapter's field named "assetSourceListenerAdapter" through the
            // AddInFixture.Field helper and checks the proxy's Url.
            Assert.Equal("http://libhost/selrorex/services/AssetSourceListener.asmx", Tests.Assets.AddInFixture.Field<com.selrorex.assetsource.stubs.AssetSourceListener.AssetSourceListenerClient>(adapter, "assetSourceListenerAdapter").Url);
        }
    }
}
