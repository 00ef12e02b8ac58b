/*
 * Tests the automation client API against a ServerFixture that this class shares across its tests
 * through IClassFixture. The tests cover the connections file, login and logout, reading and
 * creating assets, artifacts, locks, publishing, function mapping, capture properties and UML
 * model loading. Most tests log in through Login, which connects to the fixture's host. Tests that
 * write files get a fresh directory from TestDirs.New. Some tests change the shared store, for
 * example J6 deletes A-1002, so the assets each test uses matter.
 */
using System.IO;
using com.selrorex.automation;
using com.selrorex.automation.asset;
using Tests.Common;
using Tests.Server;
using Xunit;

namespace Tests.Automation
{
    // Jobs J1-J8: the automation API (part 004) against the server stand-in; each test uses its own assets.
    public class AutomationTests : IClassFixture<ServerFixture>
    {
        private readonly ServerFixture fixture;
        public AutomationTests(ServerFixture fixture) { this.fixture = fixture; }

        /// <summary>
        /// Builds a connection to the fixture's host with the Active Directory authenticator and
        /// logs in with the two-argument form, which passes no password. J2 uses the three-argument
        /// form.
        /// </summary>
        private Connection Login(string user)
        {
            Connection connection = new Connection("demo", fixture.Host, "Demo Library", user, Connection.ACTIVEDIRECTORY_AUTHENTICATOR);
            connection.login(user, false);
            return connection;
        }

        [Fact]
        public void J1_ConnectionsFileAddModifyDeleteSaveReload()
        {
            // A fresh directory, so no connections file from an earlier run is read.
            string dir = TestDirs.New("connections");
            java.io.File file = new java.io.File(Path.Combine(dir, "connections.xml"));
            ConnectionManager manager = new ConnectionManager(file);
            Connection first = manager.addConnection("first", "host1:80", "Lib A", "alice", Connection.LDAP_AUTHENTICATOR);
            manager.addConnection("second", "host2:80", "Lib B", "bob", Connection.ACTIVEDIRECTORY_AUTHENTICATOR);
            manager.setActiveConnection("first");
            // Modifying the active connection renames it, and the active name follows the rename.
            manager.modifyConnection(first, "renamed", "host3:8080", "Lib C", "carol", Connection.LDAP_AUTHENTICATOR);
            manager.getConnection("renamed").setPassword("secret", true);
            manager.deleteConnection("second");
            // Saved to the directory, the file lands at the path the reload below reads.
            manager.save(new java.io.File(dir));

            ConnectionManager reloaded = new ConnectionManager(file);
            // Only the renamed connection is left after the delete.
            Assert.Single(reloaded.getConnections());
            Assert.Equal("renamed", reloaded.getActiveConnectionName());
            Connection c = reloaded.getActiveConnection();
            Assert.Equal("http://host3:8080", c.getHostURL());
            Assert.Equal("Lib C", c.getLibraryName());
            Assert.Equal("carol", c.getUserId());
            // The password set before the save reads back after the reload.
            Assert.Equal("secret", c.getPassword());
            Assert.Null(reloaded.getConnection("second"));
        }

        [Fact]
        public void J1_FailedModifyKeepsTheOldConnection()
        {
            ConnectionManager manager = new ConnectionManager(new java.io.File(Path.Combine(TestDirs.New("connections"), "connections.xml")));
            Connection first = manager.addConnection("first", "host1:80", "Lib A", "alice", Connection.LDAP_AUTHENTICATOR);
            manager.setActiveConnection("first");
            // A null host is rejected. The manager still holds the same object under its old name,
            // and it is still the active connection.
            Assert.Throws<ConnectionException>(() => manager.modifyConnection(first, "renamed", null, "Lib C", "carol", Connection.LDAP_AUTHENTICATOR));
            Assert.Same(first, manager.getConnection("first"));
            Assert.Equal("first", manager.getActiveConnectionName());
            Assert.Contains("first", manager.ToString());
        }

        [Fact]
        public void J2_LoginLogoutAndWrongPassword()
        {
            Connection connection = Login("bob");
            Assert.True(connection.isLoggedIn());
            // The library id is supplied by the server after login.
            Assert.Equal("LIB-1", connection.getLibraryId());
            Assert.Equal("bob", connection.getAsProperties().get("userid"));
            connection.logout();
            Assert.False(connection.isLoggedIn());
            // After logout, calls that need the session throw InvalidCredentialsException.
            Assert.Throws<com.selrorex.authentication.InvalidCredentialsException>(() => connection.getLibraryId());

            Connection wrong = new Connection("demo", fixture.Host, "Demo Library", "bob", Connection.ACTIVEDIRECTORY_AUTHENTICATOR);
            // A wrong password throws ConnectionException and leaves the connection logged out.
            Assert.Throws<ConnectionException>(() => wrong.login("bob", "nope", false));
            Assert.False(wrong.isLoggedIn());
        }

        [Fact]
        public void J3_ReadAssetAndInfo()
        {
            AssetSource source = AssetSourceFactory.createAssetSource(Login("bob"));
            Asset asset = source.getAsset("A-1001", false);
            Assert.Equal("Currency Converter", asset.getName());
            Assert.Equal("1.0", asset.getVersion());
            Assert.Equal("Component", asset.getType());
            Assert.Equal(".NET", asset.getClassifiers("platform")[0].getValue());
            Assert.NotNull(asset.getArtifact("ART-1"));

            // Lookup is by name and version. The seeded asset has one match, unlocked and in the
            // "editable" state.
            AssetInformation[] infos = source.getAssetsInfo("Currency Converter", "1.0");
            Assert.Single(infos);
            Assert.Equal("A-1001", infos[0].getId());
            Assert.Equal("editable", infos[0].getState());
            Assert.Null(infos[0].getLockedBy());
            // An unknown name throws NotFoundException.
            Assert.Throws<NotFoundException>(() => source.getAssetsInfo("No Such Asset", null));
        }

        [Fact]
        public void J4_CreateFromTemplateValidateStoreReadBack()
        {
            Connection connection = Login("alice");
            Asset asset = new Asset("Sample Widget", "1.0", "Component", connection);
            asset.addClassifier("asset-type", "Component");
            // The template requires a platform classifier, so the asset stays invalid until one is
            // added.
            Assert.False(asset.isValid(), "the template requires a platform");
            asset.addClassifier("platform", "Java");
            asset.setDescription("A widget made by a test");
            // validate() is the failure message, so a failed check shows the reason.
            Assert.True(asset.isValid(), asset.validate());

            AssetSource source = AssetSourceFactory.createAssetSource(connection);
            // storeAsset returns the new id, which is used to read the asset back.
            string id = source.storeAsset(asset, "created by J4");
            Asset back = source.getAsset(id, false);
            Assert.Equal("Sample Widget", back.getName());
            Assert.Equal("Component", back.getTemplateName());
            Assert.Equal("Java", back.getClassifiers("platform")[0].getValue());
            Assert.True(back.isValid());
        }

        [Fact]
        public void J4_RejectedClassifierValueKeepsTheOldValue()
        {
            Asset asset = new Asset("Sample Gadget", "1.0", "Component", Login("alice"));
            asset.addClassifier("asset-type", "Component");
            Classifier type = asset.getClassifiers("asset-type")[0];
            // A rejected value throws InvalidValueException and leaves the earlier value in place.
            Assert.Throws<InvalidValueException>(() => type.setValue("Gadget"));
            Assert.Equal("Component", type.getValue());
        }

        [Fact]
        public void J5_StoreAndReadBackArtifactByteForByte()
        {
            string dir = TestDirs.New("artifact");
            byte[] bytes = new byte[3000];
            // A fixed seed gives the same 3000 bytes on each run.
            new System.Random(5).NextBytes(bytes);
            string path = Path.Combine(dir, "blob.bin");
            File.WriteAllBytes(path, bytes);

            AssetSource source = AssetSourceFactory.createAssetSource(Login("alice"));
            source.storeArtifact("A-1001", "ART-50", new java.io.File(path));
            ArtifactData data = source.getStoredArtifact("A-1001", "ART-50");
            Assert.Equal("blob.bin", data.getFileName());
            // A separate directory, so the bytes read back are compared against the original file.
            string back = Path.Combine(TestDirs.New("artifact-back"), "blob.bin");
            data.write(back);
            Assert.Equal(bytes, File.ReadAllBytes(back));
            // Storing an artifact leaves the asset unlocked.
            Assert.Null(source.getAssetsInfo("Currency Converter", "1.0")[0].getLockedBy());
        }

        [Fact]
        public void J5_ArtifactAddedAfterExpiredSessionKeepsItsContent()
        {
            byte[] bytes = new byte[3000];
            new System.Random(6).NextBytes(bytes);
            string path = Path.Combine(TestDirs.New("artifact-retry"), "blob.bin");
            File.WriteAllBytes(path, bytes);

            Connection connection = Login("alice");
            // The client adapter is built by hand, with an authenticator for the user and a URL
            // under the fixture's auth address, so the next call goes through it.
            com.selrorex.authentication.Authenticator.initialize(fixture.Login("alice"));
            java.util.Properties props = new java.util.Properties();
            props.put("URL", fixture.AuthUrl + "/selrorex/");
            props.put("Authenticator", com.selrorex.authentication.Authenticator.instance());
            var api = (com.selrorex.assetsource.client.AssetSourceClientAPISOAPAdapter)
                com.selrorex.external.assetsource.AssetSourceAPIClientAccess.getAssetSourceClientAPI(props);
            // Sessions are expired just before AddArtifact, so the upload meets an expired
            // session; the read back checks that all 3000 bytes still arrived.
            fixture.Server.ExpireSessions();
            api.AddArtifact(connection.getLibraryId(), "A-1001", "ART-51",
                com.selrorex.common.fileio.FileUtils.createFileUtils().getContentType(new java.io.File(path)), "blob.bin", new java.io.FileInputStream(path));

            string back = Path.Combine(TestDirs.New("artifact-retry-back"), "blob.bin");
            AssetSourceFactory.createAssetSource(connection).getStoredArtifact("A-1001", "ART-51").write(back);
            Assert.Equal(bytes, File.ReadAllBytes(back));
        }

        [Fact]
        public void J6_LockRefusedSecondLockUnlockDelete()
        {
            AssetSource alice = AssetSourceFactory.createAssetSource(Login("alice"));
            AssetSource bob = AssetSourceFactory.createAssetSource(Login("bob"));
            // While the first user holds the lock, the second user's lock and delete are both
            // refused. After the unlock, the holder's delete succeeds and the asset is gone.
            alice.lockAsset("A-1002");
            Assert.Equal("alice", alice.getAssetsInfo("Payment Gateway Client", "2.1")[0].getLockedBy());
            Assert.Throws<AssetLockException>(() => bob.lockAsset("A-1002"));
            Assert.Throws<AssetLockException>(() => bob.deleteAsset("A-1002"));
            alice.unLockAsset("A-1002");
            Assert.Null(alice.getAssetsInfo("Payment Gateway Client", "2.1")[0].getLockedBy());

            alice.deleteAsset("A-1002");
            Assert.Throws<NotFoundException>(() => alice.getAsset("A-1002", false));
        }

        [Fact]
        public void J7_ValidateSubmitForPublishThenPublished()
        {
            Connection connection = Login("alice");
            AssetSource source = AssetSourceFactory.createAssetSource(connection);
            com.selrorex.external.library.ILibraryAPI library = com.selrorex.external.library.LibraryAPIClientAccess.getLibraryAPI(connection.getAsProperties());
            // Not yet published before the submit.
            Assert.Null(library.getPublishedAssetById("LIB-1", "A-1003", "alice"));

            // An empty result from validateForPublish means nothing blocks publishing.
            Assert.Empty(source.validateForPublish("A-1003", null));
            source.submitForPublish("A-1003", null, "ready");
            Assert.Equal("Logging Framework", library.getPublishedAssetById("LIB-1", "A-1003", "alice").getName());
        }

        [Fact]
        public void J8_AutoMapFunctionsToReferenceModel()
        {
            Connection connection = Login("bob");
            // The functions artifact is read back as FunctionsData, with two functions.
            FunctionsData functions = (FunctionsData)AssetSourceFactory.createAssetSource(connection).getStoredArtifact("A-1001", Artifact.FUNCTIONS_ID);
            Assert.Equal(2, functions.getFunctions().Length);

            MappingsData data = new MappingsData();
            // With no synonyms, functions are matched to reference-model functions by name across
            // a case difference, as the two checks below show: Convert to convert and GetRate to
            // getRate.
            Mapping[] mappings = data.autoMap("Payments Reference Model", functions, new SynonymsData[0], connection);
            Assert.Contains(mappings, m => m.getAssetQualifiedFunctionName() == "Acme.Currency.Converter.Convert" && m.getICFunctionName() == "convert");
            Assert.Contains(mappings, m => m.getAssetQualifiedFunctionName() == "Acme.Currency.Converter.GetRate" && m.getICFunctionName() == "getRate");

            // Removing the mapping of the last function takes that mapping, not the first one.
            Mapping last = data.getMappings()[data.getMappings().Length - 1];
            // Finds the function behind the last mapping by its qualified name.
            Function function = System.Array.Find(functions.getFunctions(), f => f.getQualifiedName() == last.getAssetQualifiedFunctionName());
            // Removal is keyed by the function together with the model, interface, component and
            // function names.
            data.removeMapping(function, last.getDRMName(), last.getICInterfaceName(), last.getICName(), last.getICFunctionName());
            // Exactly one mapping is removed.
            Assert.Equal(mappings.Length - 1, data.getMappings().Length);
            Assert.DoesNotContain(data.getMappings(), m => m.getAssetQualifiedFunctionName() == last.getAssetQualifiedFunctionName());
        }

        [Fact]
        public void CaptureProcessDateReadsBackAsWrittenAndInTheEarlierTextForm()
        {
            CapturePropertiesData data = new CapturePropertiesData();
            data.addProcess("VS.NET", "1.0", new java.util.Date(1234567890123L));
            java.io.ByteArrayOutputStream written = new java.io.ByteArrayOutputStream();
            data.write(written);
            // A date written and read back keeps every millisecond: 1234567890123 returns
            // unchanged.
            Assert.Equal(1234567890123L, new CapturePropertiesData(new java.io.ByteArrayInputStream(written.toByteArray())).getProcess("VS.NET").getDate().getTime());

            // The earlier text form holds the date only to whole seconds, so the value read ends
            // in 000 milliseconds.
            CapturePropertiesData earlier = new CapturePropertiesData(new java.io.StringReader("<capture-properties><process name=\"VS.NET\" version=\"1.0\" date=\"Fri Feb 13 23:31:30 GMT 2009\"><properties/></process></capture-properties>"));
            Assert.Equal(1234567890000L, earlier.getProcess("VS.NET").getDate().getTime());
        }

        [Fact]
        public void OpenModelOfAMissingFileAfterAnOpenGivesNoModel()
        {
            // The model file is found relative to the test binaries, one level up under
            // Automation/data.
            string defs = Path.GetFullPath(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "..", "Automation", "data", "currency-model.xml"));
            com.selrorex.tools.uml.IUMLApplication application = new com.selrorex.tools.uml.UMLLoader("com.selrorex.tools.uml.logidexdrm").loadUMLApplication();
            Assert.NotNull(application.openModel(defs));
            // Opening a missing file after a successful open returns null, not the model opened
            // before.
            Assert.Null(application.openModel(Path.Combine(TestDirs.New("model"), "missing.xml")));
        }
    }
}
