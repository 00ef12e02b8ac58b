/*
 * Provides window-free implementations of the add-in core's tree node, tree viewer, preferences,
 * application, dialog and view services, plus a fixture that registers them with PluginServices,
 * adds one library dispatcher against a fresh ServerFixture and connects it. App answers as node
 * factory, catalog factory and operation executer itself, so nodes the core creates are Node
 * objects and operations run at once on the calling thread. The fixture attaches the Viewer to the
 * dispatcher before connecting. Dispose works in reverse: it disconnects, unregisters the service
 * ids, stops the server and deletes the temp directory.
 */
using System;
using System.IO;
using System.Linq;
using com.selrorex.automation;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.operations;
using com.selrorex.logidex.plugins.core.search;
using com.selrorex.logidex.plugins.core.services;
using com.selrorex.external.library;
using Tests.Server;

namespace Tests.PluginsCore
{
    // Test-only stand-ins for the add-in's tree nodes, tree viewer and services (no windows).
    public class Node : IAssetTreeNode
    {
        /// <summary>
        /// type holds the branch number that createNode(u, t) assigns. In update those numbers are
        /// 1, 2, 3, 5 and 6.
        /// </summary>
        java.util.ArrayList kids = new java.util.ArrayList(); IAssetTreeNode parent; object data; int type;
        public bool hasChildren() => kids.size() > 0;
        /// <summary>
        /// The child's parent link is cleared too, so a removed node afterwards reports isRoot()
        /// true and level 0.
        /// </summary>
        public void removeChild(IAssetTreeNode c) { kids.remove(c); c.setParent(null); }
        public IAssetTreeNode[] getChildren() => kids.toArray().Cast<IAssetTreeNode>().ToArray();
        public IAssetTreeNode getParent() => parent;
        public void setParent(IAssetTreeNode p) { parent = p; }
        /// <summary>
        /// A node added under a second parent keeps only the last parent link but stays in both
        /// child lists.
        /// </summary>
        public void addChild(IAssetTreeNode c) { kids.add(c); c.setParent(this); }
        /// <summary>
        /// Compares user data by reference (== on object) and looks only at direct children.
        /// </summary>
        public IAssetTreeNode findNode(object o) => getChildren().FirstOrDefault(c => c.getUserData() == o);
        /// <summary>
        /// A child with null user data yields a null title, which never equals a non-null t.
        /// </summary>
        public IAssetTreeNode findNodeByTitle(string t) => getChildren().FirstOrDefault(c => Equals(c.getUserData()?.ToString(), t));
        public object getUserData() => data;
        public void setUserData(object d) { data = d; }
        public int getBranchType() => type;
        public void setBranchType(int t) { type = t; }
        public void removeAll() { kids.clear(); }
        /// <summary>
        /// Counts parent links recursively: the root gives 0, its child 1, a grandchild 2.
        /// </summary>
        public int getLevel() => parent == null ? 0 : parent.getLevel() + 1;
        public IAssetTreeNode getRoot() => parent == null ? this : parent.getRoot();
        public bool isRoot() => parent == null;
        public int getChildCount() => kids.size();
        /// <summary>
        /// The node itself is not counted: with three children under one parent, each child gives
        /// 2. A root gives 0.
        /// </summary>
        public int getSiblingCount() => parent == null ? 0 : parent.getChildCount() - 1;
        /// <summary>
        /// The root adds nothing, so a child with data "Assets" yields "/Assets", and a node "X"
        /// below that yields "/Assets/X".
        /// </summary>
        public string getPath() => parent == null ? "" : parent.getPath() + "/" + data;
        /// <summary>
        /// The walk stops at a, which adds nothing. If a is not an ancestor, it stops at the root
        /// and gives the same result as getPath.
        /// </summary>
        public string getPathFromAncestorToNode(IAssetTreeNode a) => this == a || parent == null ? "" : parent.getPathFromAncestorToNode(a) + "/" + data;
        /// <summary>
        /// Resolves one segment per call. For "/Assets/X" it trims to "Assets/X", finds the child
        /// titled "Assets" and recurses with "/X". That call finds "X" and recurses with "", which
        /// returns the node itself. An unmatched segment gives null through the ?. chain.
        /// </summary>
        public IAssetTreeNode getNodeByPath(string p) => p.Trim('/') == "" ? this : findNodeByTitle(p.Trim('/').Split('/')[0])?.getNodeByPath(p.Trim('/').Substring(p.Trim('/').Split('/')[0].Length));
    }

    // Builds the branches as the add-in's tree viewer does.
    public class Viewer : AbstractAssetTreeViewer
    {
        IAssetTreeNode root, selected; ILibraryDispatcher lib;
        /// <summary>
        /// The root is created once here. update empties it rather than replacing it, so a
        /// reference taken from getRoot() stays valid across updates.
        /// </summary>
        public Viewer(ILibraryDispatcher lib) { this.lib = lib; setLibrary(lib); root = AssetTreeNodeBuilder.createNode(lib); }
        public override IAssetTreeNode getRoot() => root;
        /// <summary>
        /// With no window, every node counts as expanded, and the refresh, redraw and expansion
        /// calls below do nothing.
        /// </summary>
        public override bool getExpandedState(IAssetTreeNode n) => true;
        public override IAssetTreeNode getSelectedNode() => selected;
        public override bool isViewerAvailable() => true;
        public override void refresh() { }
        public override void refresh(IAssetTreeNode n) { }
        public override void setExpandedState(IAssetTreeNode n, bool f) { }
        public override void setRedraw(bool f) { }
        public override void setSelectedNode(IAssetTreeNode n) { selected = n; }
        public override void syncRefresh(IAssetTreeNode n) { }
        public override void update()
        {
            // While the library is not connected, the base class's release() runs and no branches
            // are built.
            if (!lib.isConnected()) { release(); return; }
            // Emptying the root first keeps repeated update() calls from stacking duplicate
            // branches.
            root.removeAll();
            // Each branch node wraps a folder item carrying the title, with the given number as
            // its branch type.
            IAssetTreeNode Branch(string title, int type) => AssetTreeNodeBuilder.createNode(new AssetTreeFolderItem(title, lib), type);
            m_AssetRoot = Branch("Assets", 1); m_queryRoot = Branch("Asset Queries", 2); m_MBSQueryRoot = Branch("MBS Queries", 3);
            // Branch type 4 is not built here. The favorites branch comes ready-made from the
            // library instead of being a new folder node.
            m_modelsRoot = Branch("Reference Models", 5); m_SubsribedRoot = Branch("Subscribed Assets", 6); m_FavoriteRoot = lib.getFavorites().getFavRoot();
            // Children go in this fixed order, Assets first and favorites last. The catalog, when
            // there is one, follows them.
            foreach (var n in new[] { m_AssetRoot, m_queryRoot, m_MBSQueryRoot, m_modelsRoot, m_SubsribedRoot, m_FavoriteRoot }) root.addChild(n);
            // Branches are filled only after all are attached. Favorites and the catalog are not
            // passed to updateBranch.
            foreach (var b in new[] { 1, 2, 3, 5, 6 }) updateBranch(b);
            if (lib.getCatalog() != null) { m_catalogRoot = lib.getCatalog().getRootNode(); root.addChild(m_catalogRoot); }
        }
    }

    /// <summary>
    /// Preferences live only in this object's memory. A key that was never set reads as null,
    /// because the Hashtable indexer returns null for missing keys.
    /// </summary>
    public class Prefs : AbstractPreferencesService
    {
        System.Collections.Hashtable values = new System.Collections.Hashtable();
        public override string getStringValue(string k) => (string)values[k];
        public override void setStringValue(string k, string v) { values[k] = v; }
    }

    public class App : IApplicationService, IAssetTreeNodeFactory, ICatalogFactory, IOperationExecuter
    {
        /// <summary>
        /// dm is public so the fixture can add its listener and the library dispatcher directly.
        /// </summary>
        public DispatchingManager dm = new DispatchingManager(); ConnectionManager cm = new ConnectionManager();
        SearchManager sm = new SearchManager(); Prefs prefs = new Prefs(); public readonly string Dir;
        public App(string dir) { Dir = dir; }
        public string getId() => ServicesConstants.IApplicationService_ID;
        public DispatchingManager getDispatchingManager() => dm;
        public ConnectionManager getConnectionManager() => cm;
        public IAssetTreeNodeFactory getAssetTreeNodeFactory() => this;
        public IPreferencesService getPreferencesService() => prefs;
        public SearchManager getSearchManager() => sm;
        public ICatalogFactory getCatalogFactory() => this;
        public IOperationExecuter getOperationExecuter() => this;
        /// <summary>
        /// The connections file sits in this App's own temp directory, so each fixture reads and
        /// writes its own copy.
        /// </summary>
        public java.io.File getConnectionsFile() => new java.io.File(Path.Combine(Dir, "VS_DOT_NET_PlugIn.xml"));
        /// <summary>
        /// Returns the same Dir on every call rather than a new folder, so files from successive
        /// calls share one directory.
        /// </summary>
        public java.io.File createTempFolder() => new java.io.File(Dir);
        public java.io.File createTempFile(string n) => new java.io.File(Path.Combine(Dir, n));
        public string decodePassword(string s) => com.selrorex.tools.utilities.CryptUtils.getInstance().decodePassword(s);
        public string encodePassword(string s) => com.selrorex.tools.utilities.CryptUtils.getInstance().encodePassword(s);
        public IAssetTreeNode createNode() => new Node();
        /// <summary>
        /// Sets both values that Node.findNode and getBranchType read later.
        /// </summary>
        public IAssetTreeNode createNode(object u, int t) { var n = new Node(); n.setUserData(u); n.setBranchType(t); return n; }
        public Catalog createCatalog(ILibraryDispatcher l) => new Catalog(l);
        /// <summary>
        /// Both methods run the operation on the calling thread with no handling, so tests see its
        /// effects on return and its exceptions reach the caller.
        /// </summary>
        public void execute(ILibraryDispatcherOperation op) { op.execute(); }
        public void silentlyExecute(ILibraryDispatcherOperation op) { op.execute(); }
    }

    // Dialogs answer yes and give the user's name as password; views do nothing; as listener it records events.
    public class Dialogs : IDialogsService
    {
        public string getId() => ServicesConstants.IDialogsService_ID;
        public void openInfoDialog(string t, string m) { Console.WriteLine(t + ": " + m); }
        public void openErrorDialog(string t, string m) { Console.WriteLine(t + ": " + m); }
        /// <summary>
        /// Every question is answered yes, so code that asks for confirmation always goes on.
        /// </summary>
        public bool openQuestion(string t, string m) => true;
        /// <summary>
        /// Uses the user id as the password, which matches ServerFixture.Login, where the password
        /// equals the user. Then returns 0.
        /// </summary>
        public int openConnectToLibraryDialog(ILibraryConnection l) { l.setPassword(l.getUser()); return 0; }
    }

    /// <summary>
    /// One class serves three view services and the dispatcher listener. The id is chosen per
    /// instance, so it can be registered under several ids.
    /// </summary>
    public class Views : IInformationViewService, ISearchResultViewService, IReferenceModelViewService, DispatchingManagerListener
    {
        /// <summary>
        /// Log collects event names, each ending in a semicolon. For example, an add followed by a
        /// connect leaves "added;connected;".
        /// </summary>
        string id; public string Log = "";
        public Views(string id) { this.id = id; }
        public string getId() => id;
        public void bringToTop() { } public void open() { } public void close() { }
        public void refresh() { } public bool closeAll() => true; public void saveDirties() { } public bool hasDirtyEditors() => false;
        public void clear() { } public void clearSearchResult() { } public void setSearchResult(ISearchResult r) { }
        public void libraryDispatcherAdded(DispatchingManagerEvent e) { Log += "added;"; }
        public void libraryDispatcherRemoved(DispatchingManagerEvent e) { Log += "removed;"; }
        public void libraryDispatcherConnected(DispatchingManagerEvent e) { Log += "connected;"; }
        public void libraryDispatcherDisonnected(DispatchingManagerEvent e) { Log += "disconnected;"; }
    }

    // Registers the five services as the add-in does, and connects alice to project Payments of a fresh server.
    public sealed class PluginsCoreFixture : IDisposable
    {
        public readonly ServerFixture Server = new ServerFixture();
        /// <summary>
        /// A new temp directory named by a dash-free GUID is created while App is built, so Dir
        /// already exists when App uses it.
        /// </summary>
        public readonly App App = new App(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName);
        public readonly Views Listener = new Views("listener");
        public readonly ILibraryDispatcher Lib;
        public readonly Viewer Viewer;

        public PluginsCoreFixture()
        {
            // Runs before any service is registered, because the node factory is taken once per
            // process from the services registered at that time.
            Tests.Common.TestDirs.ForgetNodeFactory();
            // App registers under IApplicationService_ID, which its getId returns.
            PluginServices.registerService(App);
            foreach (var id in new[] { ServicesConstants.IInformationViewService_ID, ServicesConstants.IReferenceModelViewService_ID, ServicesConstants.ISearchResultViewService_ID })
                PluginServices.registerService(new Views(id));
            PluginServices.registerService(new Dialogs());
            // The listener is added before the dispatcher, so its Log can record the add and
            // connect events.
            App.dm.addDispatchingManagerListener(Listener);
            // The dispatcher points at the server's loopback host and the Payments project, with
            // the password equal to the user id.
            Lib = App.dm.addLibraryDispatcher(new LibraryIdentifier("", "Demo Library"), new LibraryProject("Payments"), Server.Host, "alice", "alice", true, "Demo");
            // The viewer is attached before connect(), so it is in place for whatever connecting
            // sets off.
            Lib.setViewer(Viewer = new Viewer(Lib));
            App.dm.connect(Lib);
        }

        /// <summary>
        /// Prefixes an asset id with the library LIB-1 asset URN, so that tests can compare it with
        /// getURN() results.
        /// </summary>
        public string Urn(string id) => "urn:selrorex:asset:LIB-1:" + id;

        public void Dispose()
        {
            // Disconnects while the services are still registered, before they are removed.
            App.dm.disconnect(Lib);
            // These are the five ids the constructor registered: App, the three views and Dialogs.
            foreach (var id in new[] { ServicesConstants.IApplicationService_ID, ServicesConstants.IInformationViewService_ID, ServicesConstants.IReferenceModelViewService_ID, ServicesConstants.ISearchResultViewService_ID, ServicesConstants.IDialogsService_ID })
                PluginServices.unregisterService(id);
            Server.Dispose();
            // Recursive delete also removes any connections or temp files the core wrote into Dir.
            Directory.Delete(App.Dir, true);
        }
    }
}
