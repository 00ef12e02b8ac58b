/*
 * Tests a connected library as the UI uses it: connecting, searching, creating, running and
 * deleting standard and model-based queries, fetching and acquiring assets, subscriptions,
 * artifact download, deletion, and saving and reloading connections. xUnit gives every test in the
 * class the same PluginsCoreFixture, so the server store, the library model and the listener log
 * carry over from test to test. The query tests delete the queries they create so that the stored
 * queries are left as they found them. Deleting A-1003, subscribing and acquiring change state
 * that stays for later tests.
 */
using System.IO;
using System.Linq;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.search;
using Xunit;

namespace Tests.PluginsCore
{
    // The library jobs as the UI drives them, through DispatchingManager and LibraryDispatcherImpl.
    public class PluginsCoreTests : IClassFixture<PluginsCoreFixture>
    {
        readonly PluginsCoreFixture f; readonly ILibraryDispatcher lib;
        public PluginsCoreTests(PluginsCoreFixture f) { this.f = f; lib = f.Lib; }

        /// <summary>
        /// The fixture has already connected, so this test only reads the result: one DRM and three
        /// query statuses in the model, and the listener log holding the "added" entry directly
        /// before the "connected" one.
        /// </summary>
        [Fact] // A6
        public void ConnectFillsLibraryModelAndCatalog()
        {
            var model = lib.getLibraryModel();
            Assert.True(lib.isConnected() && f.App.dm.getActiveLibraryDispatcher() == lib);
            Assert.Equal("LIB-1", lib.getLibraryIdentifier().getLibraryId());
            Assert.True(model.getAssets().containsKey(f.Urn("A-1001")));
            Assert.Equal(1, model.getLibraryDRMs().size());
            Assert.Equal(3, model.getQueryStatuses().Length);
            Assert.True(lib.isAssetCataloger() && lib.getCatalog() != null);
            Assert.Contains("added;connected;", f.Listener.Log);
        }

        /// <summary>
        /// Reduces a Java collection of query results to their URNs in sorted order, so two result
        /// sets compare equal whatever order the server returns them in.
        /// </summary>
        static string[] Urns(java.util.Collection results) => results.toArray().Cast<AssetQueryResultAsset>().Select(r => r.getURN()).OrderBy(u => u).ToArray();

        [Fact] // C1, C3: a keyword search saved as a query finds the same assets
        public void KeywordAndNameSearchFindStoredAssets()
        {
            // The keyword "currency" finds two stored assets, while the name pattern "Currency*"
            // below finds only one, so the two searches do not match the same fields.
            var found = lib.getAssetsByKeyword("currency");
            Assert.Equal(2, found.size());
            Assert.Equal(1, lib.getAssetsByName("Currency*").size());
            // Asks the ad hoc strategy for the query it would run for this same keyword search,
            // then casts it to StandardQuery so that it can be saved and run by URN.
            var query = (StandardQuery)AdHocStrategyBuilder.getInstance().getStrategy(new SearchOperation("currency", SearchOperationConstants.ASSET_SEARCH_KEYWORD, lib)).getAdHocQuery();
            query.setName("Currency keyword");
            var id = lib.createStandardQuery(query);
            // Running the saved query must return exactly the keyword search's assets, compared as
            // sorted URN lists.
            Assert.Equal(Urns(found), Urns(lib.runStandardQuery(id.getURN())));
            lib.deleteAssetQuery(id.getURN());
        }

        [Fact] // D1, D5, D6
        public void StandardQueryCreateRunRenameDelete()
        {
            // Searches names and descriptions for "converter"; the run below must find exactly one
            // asset.
            var q = new StandardQuery(); q.setName("Converters"); q.setAssetNameSpecification("converter"); q.setQueryAssetNames(true); q.setQueryAssetDescriptions(true);
            var id = lib.createStandardQuery(q);
            // Standard query URNs carry "TAQ", while model-based ones carry "TCS", as checked in
            // the next test.
            Assert.Contains("TAQ", id.getURN());
            Assert.True(lib.getLibraryModel().getStandardQueries().containsKey(id.getURN()));
            // Creating the query also adds exactly one node with its URN to the fixture's viewer.
            Assert.Equal(1, f.Viewer.findNodesByURN(id.getURN(), 2).size());
            var hit = (AssetQueryResultAsset)Assert.Single(lib.runStandardQuery(id.getURN()).toArray());
            // A plain hit with no attached assets has membership 1.
            Assert.Equal(1, hit.getResultAndSelectedMembership());
            // Attach the hit and a non-hit: a re-run marks them 2 (hit, attached) and 0 (attached, no longer a hit).
            var w = lib.getStandardQuery(id); var attached = new java.util.ArrayList();
            attached.add(new StandardQuerySelectedAsset(hit.getName(), hit.getVersion(), hit.getURN(), hit.getId()));
            attached.add(new StandardQuerySelectedAsset("Payment Gateway Client", "2.1", f.Urn("A-1002"), "A-1002"));
            w.getAssetQuery().setAttachedAssets(attached);
            Assert.False(lib.updateStandardQuery(w), "the specification did not change");
            // Maps each result URN to its membership so the two assets can be checked by URN,
            // whatever their order.
            var run = lib.runStandardQuery(id.getURN()).toArray().Cast<AssetQueryResultAsset>().ToDictionary(r => r.getURN(), r => r.getResultAndSelectedMembership());
            Assert.Equal(new[] { 2, 0 }, new[] { run[hit.getURN()], run[f.Urn("A-1002")] });
            // The rename goes through the identifier: its name is changed locally and then passed
            // in, and reading the stored query back confirms it.
            id.setName("Renamed"); lib.renameAssetQuery(id);
            Assert.Equal("Renamed", lib.getStandardQuery(id).getAssetQuery().getName());
            lib.deleteAssetQuery(id.getURN());
            Assert.False(lib.getLibraryModel().getStandardQueries().containsKey(id.getURN()));
        }

        [Fact] // D2
        public void ModelBasedQueryCreateRunDelete()
        {
            var q = new ModelBasedQuery(); q.setName("Currency functions");
            // Uses the library's first DRM; the connect test shows the model holds exactly one.
            var drm = (ReferenceModel)lib.getLibraryModel().getLibraryDRMs().iterator().next(); q.setReferenceModel(drm);
            // The selected function ties a function name to an interface and its container and to
            // the DRM's URN, with weight 100.
            var fn = new SelectedFunction(); fn.setName("convert"); fn.setICName("CurrencyServices"); fn.setICInterfaceName("ICurrencyConversion"); fn.setDRMURN(drm.getURN()); fn.setWeight(100);
            var fns = new java.util.ArrayList(); fns.add(fn); q.setSelectedFunctions(fns);
            var id = lib.createModelBasedQuery(q);
            Assert.Contains("TCS", id.getURN());
            // Exactly one asset offers the selected function.
            Assert.Equal(1, lib.runModelBasedQuery(id.getURN()).size());
            lib.deleteAssetQuery(id.getURN());
            Assert.False(lib.getLibraryModel().getModelBasedQueries().containsKey(id.getURN()));
        }

        [Fact] // E1
        public void GetPublishedAsset()
        {
            Assert.Equal("Currency Converter", lib.getPublishedAsset(f.Urn("A-1001")).getPublishedAsset().getName());
        }

        [Fact] // H1
        public void SubscribeAndUnsubscribe()
        {
            string urn = f.Urn("A-1002");
            // Subscription takes an array of URNs; the checks look at both the local model and the
            // server's own record for user alice in LIB-1.
            lib.registerForNotification(new[] { urn });
            Assert.True(lib.getLibraryModel().getSubscribedAssets().containsKey(urn));
            Assert.Equal(1, lib.getILibraryAPI().getSubscribedAssets("LIB-1", "alice").size());
            lib.removeUserNotificationRegistration(new[] { urn });
            Assert.False(lib.getLibraryModel().getSubscribedAssets().containsKey(urn));
            Assert.Equal(0, lib.getILibraryAPI().getSubscribedAssets("LIB-1", "alice").size());
        }

        [Fact] // G1
        public void AcquireAsset()
        {
            string urn = f.Urn("A-1001");
            // Acquiring returns a license whose status reads "Registered" and records the asset as
            // acquired in the model.
            var license = lib.acquireAsset(urn, "needed for payments", null);
            Assert.Equal("Registered", license.getStatus().getName());
            Assert.True(lib.getLibraryModel().getAcquiredAssets().containsKey(urn));
            Assert.NotNull(lib.getAssetLicense(urn));
        }

        [Fact] // G4
        public void DownloadArtifact()
        {
            string target = Path.Combine(f.App.Dir, "CurrencyConverter.cs");
            // Download is addressed by asset id and artifact id, not by URN, and writes to the
            // given file path.
            lib.downloadArtifact("A-1001", "ART-1", target);
            // The file must equal, byte for byte, the content held in the server's store.
            Assert.Equal(f.Server.Server.Store.Assets["A-1001"].Artifact("ART-1").Content, File.ReadAllBytes(target));
            // The access event the Artifacts page sends when it launches an artifact reaches the server.
            var props = new java.util.Properties(); props.put(com.selrorex.external.notification.EventDefinition.ARTIFACTID_PROPERTY, "ART-1");
            // The event carries the library id, the event type, the asset id, "Payments", the user
            // and the artifact id property; the server stores its type as the string
            // "ARTIFACT_ACCESSED".
            com.selrorex.external.notification.ClientNotificationHelper.createEvent(lib.getILibraryAPI(), "LIB-1", com.selrorex.external.notification.EventDefinition.ARTIFACT_ACCESSED_EVENT, "A-1001", "Payments", "alice", props);
            Assert.Contains(f.Server.Server.Store.Events, e => e.iv_eventType == "ARTIFACT_ACCESSED" && e.iv_assetId == "A-1001");
        }

        [Fact]
        public void CriteriaSetDeletedEventFoundByItsType()
        {
            // Looking up an event definition by its type string returns the one whose display name
            // is checked here.
            Assert.Equal("Classification Criteria Set deleted", com.selrorex.external.notification.EventDefinition.getEventDefinition("CLASSIFICATION_CRITERIA_SET_DELETED").getDisplayName());
        }

        [Fact] // H3
        public void DeleteAsset()
        {
            // No other test here uses A-1003, so deleting it does not disturb them; it must
            // disappear from both the asset source and the server store.
            Assert.NotNull(lib.getAssetSource().getAssetIdentifier("A-1003"));
            lib.deleteAsset("A-1003");
            Assert.Null(lib.getAssetSource().getAssetIdentifier("A-1003"));
            Assert.False(f.Server.Server.Store.Assets.ContainsKey("A-1003"));
        }

        [Fact] // A8
        public void SaveAndReloadConnectionsAndFavorites()
        {
            var favs = lib.getFavorites();
            favs.addFavFolder(favs.getFavRoot(), "Mine");
            favs.addFavAsset(favs.getFavRoot().findNodeByTitle("Mine"), new FavoriteAsset("Currency Converter", "1.0", f.Urn("A-1001"), "A-1001", lib));
            // The favorites must be added before saving, since a fresh DispatchingManager then
            // reads back only what was saved.
            f.App.dm.saveConnections();
            var dm = new DispatchingManager();
            dm.loadConnections();
            // Exactly one dispatcher is reloaded, and its name, host, user and password must match
            // the saved connection.
            var back = Assert.Single(dm.getLibraryDispatchers());
            Assert.Equal(new[] { "Demo", f.Server.Host, "alice", "alice" }, new[] { back.getConnectionName(), back.getHost(), back.getUser(), back.getPassword() });
            // The folder is found by the path "/Mine", and its first child holds the favorite
            // asset, whose URN must survive the round trip.
            var node = back.getFavorites().getFavRoot().getNodeByPath("/Mine").getChildren()[0];
            Assert.Equal(f.Urn("A-1001"), ((FavoriteAsset)node.getUserData()).getAssetURN());
        }
    }
}
