/*
 * Hosts the tool window that shows each library connection as a tree and turns tree, toolbar,
 * keyboard, context-menu and drag-and-drop input into library operations. The library manager
 * supplies dispatchers: addLibraryToTree builds a root node and viewer for each and subscribes
 * this control to its events, and removeLibraryFromTree undoes that. Most actions find their
 * target by walking up from the selected node to the dispatcher tag, then open wizards or dialogs,
 * call the dispatcher, or hand asset and query pages to the info-view tool window. The nested
 * Filter and AvailabilityRule classes answer the attribute tests that decide which context-menu
 * entries apply. updateMenus recomputes the toolbar after every selection or connection change,
 * and a pair of timers drives a hover balloon over one preconfigured library node.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using java.util;
using com.selrorex.common.logging;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.impl;
using com.selrorex.VSAddIn.AssetUserAddIn.Actions;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.KeyConfig;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Wizards;
using com.selrorex.VSAddIn.ExtensibilitySupport;
using LOGIDEXOPTIONPAGELib;
using LogidexPackageLib;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Views
{
    /// <summary>
    /// Implements IToolWindow for the host and both listener interfaces, so the library manager and
    /// each dispatcher can push add, remove, connect and query events into it. The constructor
    /// subscribes to the manager and Dispose unsubscribes.
    /// </summary>
    public class LibraryTreeCtrl : UserControl, IToolWindow, LibraryDispatcherListener, DispatchingManagerListener
    {
        public static readonly string  COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
        /// <summary>
        /// Exposes the framework's identifier for this control as a compile-time constant.
        /// </summary>
        public const string GUID = FrameworkObj.constLibraryTreeCtrlGuid;
        /// <summary>
        /// Used as the logger name and as the class argument in the three-argument severe and info
        /// calls.
        /// </summary>
        private static string CLASS_NAME = "LibraryTreeCtrl";
        /// <summary>
        /// One shared logger for the class. Most handlers guard their entering and exiting calls
        /// with isLoggable(Level.FINER), so those trace calls are skipped unless FINER is enabled.
        /// </summary>
        private static Logger logger = Logger.getLogger(CLASS_NAME);

        /// <summary>
        /// Tool-window identifier of the info view that hosts the asset, query and edit pages. It
        /// is passed to FindToolWindow and OpenOrCreateToolWindow.
        /// </summary>
        private const string ASSET_INFO_CTRL_GUID = "{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}";
        /// <summary>
        /// Identifier of this control's own tool window; in this class it is used only to look up
        /// the frame in getVsWindowFrame.
        /// </summary>
        private const string LIBRARY_TREE_CTRL_GUID = "{61212654-783A-44F9-99E2-BC2FA6A4E783}";
        /// <summary>
        /// Frame property id passed to SetProperty and GetProperty to write and read the window
        /// caption.
        /// </summary>
        private const int VSFPROPID_CAPTION = -3004;

        /// <summary>
        /// Branch-type values compared with Node.getBranchType() to tell which part of a library
        /// tree the active node or the drop target belongs to.
        /// </summary>
        private const int BRANCH_ASSET = 1;
        private const int BRANCH_FAVORITES = 4;
        private const int BRANCH_SUBSCRIBED_ASSETS = 6;

        private const int ASSET_STATUS_LOCKED_BY_YOU = 0;
        /// <summary>
        /// Compared with CatalogAssetWrapper.getType() in Filter for the 'locked' and 'not_locked'
        /// tests.
        /// </summary>
        private const int CATALOG_ASSET_TYPE_LOCKED_BY_YOU = 0;

        public delegate void nodeSelected(ILibraryItem source);

        /// <summary>
        /// Holds one root node per library dispatcher plus their subtrees. Handlers here cast its
        /// nodes to Node.
        /// </summary>
        private System.Windows.Forms.TreeView treeViewLibrary;

        private System.Windows.Forms.Panel panelTop;

        private System.Windows.Forms.Panel panelMain;

        /// <summary>
        /// Button order matters here, because updateMenus removes butRunQuery and reinserts it by
        /// index.
        /// </summary>
        private LLToolBar toolBarTop;

        /// <summary>
        /// Shared by the Filter and Profile commands. Its current ImageIndex records which of the
        /// two a plain click on the button repeats.
        /// </summary>
        private LLToolBarButton butDropDown;

        private LLToolBarButton butNewCon;

        private LLToolBarButton butNewQuery;

        private LLToolBarButton butRunQuery;

        private LLToolBarButton butRefresh;

        private LLToolBarButton butDelete;

        /// <summary>
        /// Display title that onNode compares against; the hover balloon is offered only over a
        /// library node with this title.
        /// </summary>
        private static String PRECONFIGURED_LIBRARY_NAME = "MSDN Logidex .NET Library";

        /// <summary>
        /// Delay in milliseconds between the cursor settling on the balloon node and the balloon
        /// appearing.
        /// </summary>
        private static int HOVER_MILLIS = 2000;
        
        /// <summary>
        /// Lifetime in milliseconds passed to the balloon's own timer.
        /// </summary>
        private static int BALLOON_TIP_MILLIS = 4000;

        /// <summary>
        /// Drop-down entries are created in LibraryTreeCtrl_Load and enabled only when the selected
        /// library is connected.
        /// </summary>
        private LLMenuItem m_profileMenuItem;

        private LLMenuItem m_filterMenuItem;

        /// <summary>
        /// Holds the balloon currently shown, or null when none is shown. A null value also lets a
        /// new balloon be scheduled.
        /// </summary>
        private SandBoxBalloonTip balloonTip;

        /// <summary>
        /// Hover delay timer. resetHoverTimer stops it and sets the field to null, and
        /// handleTreeNodeMouseHover creates a new timer only while the field is null.
        /// </summary>
        private System.Windows.Forms.Timer treeNodeHoverTimer = new System.Windows.Forms.Timer();

         /// <summary>
         /// Framework singleton fetched in the constructor; SetFramework can replace it.
         /// </summary>
         private FrameworkObj m_framework;

        /// <summary>
        /// Screen position captured at the last hover check; the balloon is anchored at this point.
        /// </summary>
        private Point m_lastTreeNodeHoverPoint;

        /// <summary>
        /// Stays true until a hover on the balloon node has been handled, then turns false so that
        /// repeated MouseMove events on that node don't restart the delay.
        /// </summary>
        private bool m_showBallon = true;

        /// <summary>
        /// Frame of this tool window, cached lazily by getVsWindowFrame.
        /// </summary>
        private IVsWindowFrame m_windowFrame;

        /// <summary>
        /// Answers name/value attribute tests for the context-menu entries registered through
        /// ContextMenuManager. Each known pair maps to a check on the item or its library, and any
        /// other pair yields false.
        /// </summary>
        private class AvailabilityRule : IAvailabilityRule
        {
            /// <summary>
            /// Back reference used to read the active tree node for the subscribed-assets folder
            /// test.
            /// </summary>
            private LibraryTreeCtrl m_libraryTreeCtrl;
            
            public AvailabilityRule(LibraryTreeCtrl libraryTreeCtrl)
            {
                m_libraryTreeCtrl = libraryTreeCtrl;
            }
            
            /// <summary>
            /// 'taqcount'/'0' is true when the item's library has no standard queries, and
            /// 'tcscount'/'0' when it has no model-based queries. 'NotLocked' is true when the
            /// asset's catalog status differs from locked-by-you, and 'assetscount'/'&gt;0' when at
            /// least one asset is subscribed. A pair whose object type doesn't fit falls through to
            /// false.
            /// </summary>
            bool IAvailabilityRule.testAttribute(Object obj, string name, string _val)
            {
                // The count tests recognise only the value '0'. For example, 'taqcount' with '1'
                // skips this branch and the method returns false.
                if (name.Equals("taqcount") && _val.Equals("0"))
                {
                    // node is selected 

                    if(obj is ILibraryItem)
                    {
                        ILibraryDispatcher dispatcher = ((ILibraryItem)obj).getLibrary();

                        // The query collections are java.util types, so size() is used rather than
                        // a .NET Count.
                        return (dispatcher.getLibraryModel().getStandardQueries().size() == 0);
                    }
                }

                else if (name.Equals("tcscount") && _val.Equals("0"))
                {
                    // node is selected 
                    if(obj is ILibraryItem)
                    {
                        ILibraryDispatcher dispatcher = ((ILibraryItem)obj).getLibrary();

                        return (dispatcher.getLibraryModel().getModelBasedQueries().size() == 0);
                    }

                }
                else if (name.Equals("NotLocked") && obj is DisplayAssetWrapper)
                {
                    DisplayAssetWrapper assetWrapper = (DisplayAssetWrapper)obj;
                    ILibraryDispatcher dispatcher = assetWrapper.getLibrary();
                    // The status is looked up by asset id through the library's catalog on every
                    // test, not read from the wrapper.
                    int iStatus = dispatcher.getCatalog().getAssetStatus(assetWrapper.getId());
                    // ASSET_STATUS_LOCKED_BY_YOU (0, Catalog.CatalogAssetStatus.LOCKED) is the catalog
                    // status meaning the current user holds the lock.
                    return (iStatus != ASSET_STATUS_LOCKED_BY_YOU);

                }
                else if (name.Equals("assetscount") && _val.Equals(">0"))
                {
                    // node is selected
                    ILibraryDispatcher dispatcher = ((ILibraryItem)obj).getLibrary();

                    // A library with three subscribed assets gives size() 3 and true; an empty map
                    // gives false.
                    return (dispatcher.getLibraryModel().getSubscribedAssets().size() > 0);
                }


                return false;
            }

            /// <summary>
            /// 'user'/'AV' tests for the anonymous account, and 'user'/'AU' for a user whose roles
            /// include the development role. 'predefinedid'/'' tests for a library with a non-empty
            /// predefined id. 'DisplayAssetWrapper' tests the object's type, and
            /// 'SubscribedAssetsFolder' tests whether the active node is in the subscribed-assets
            /// branch.
            /// </summary>
            bool IAvailabilityRule.canApply(object obj, String _name, string _value)
            {
                // In C#, == on two strings compares their contents, so this behaves like the
                // Equals calls used elsewhere.
                if (_name ==  "user" && _value == "AV")
                {
                    // anonymous
                    if(obj is ILibraryItem)
                    {
                        ILibraryDispatcher dispatcher = ((ILibraryItem)obj).getLibrary();

                        // Anonymous access is recognised by the account name string 'anonymous'.
                        return dispatcher.getProjectUser().getAccountName().Equals("anonymous");
                    }
                }
                else if (_name ==  "user" && _value == "AU")
                {
                    // author
                    if(obj is ILibraryItem)
                    {
                        ILibraryDispatcher dispatcher = ((ILibraryItem)obj).getLibrary();

                        // getRoles() returns a java.util collection, and contains checks whether
                        // the development-user role constant is a member.
                        return dispatcher.getProjectUser().getRoles().contains( ProjectUser.DEVELOPMENTUSER);
                    }
                }
                else if (_name.Equals("predefinedid") && _value.Equals(""))
                {
                    ILibraryDispatcher dispatcher = ((ILibraryItem)obj).getLibrary();

                    // A null id and a zero-length id both give false; an id of length one or more
                    // gives true.
                    if (dispatcher.getPredefinedID() != null && dispatcher.getPredefinedID().Length > 0) return true;

                    return false;
                }

                else if (_name.Equals("DisplayAssetWrapper"))
                {
                    // The value argument is ignored here; only the object's runtime type matters.
                    return (obj is DisplayAssetWrapper);
                }
                else if (_name.Equals("SubscribedAssetsFolder"))
                {
                    // Reads the tree's current selection instead of obj, so the answer depends on
                    // what is selected when the menu is built. A null active node throws
                    // NullReferenceException here.
                    Node node = (Node)m_libraryTreeCtrl.getActiveNode();
                    return (node.getBranchType() == BRANCH_SUBSCRIBED_ASSETS);
                }		   
                return false;
            }
        }// class AvailabilityRule
        
        /// <summary>
        /// Second attribute tester handed to ContextMenuManager. It groups tests by the object's
        /// runtime type: dispatcher, catalog wrapper, display wrapper, favorite folder and
        /// tree-folder item blocks are tried in that order, and false is returned when no branch
        /// returns first.
        /// </summary>
        private class Filter :	IFilter
        {
            private LibraryTreeCtrl m_libraryTreeCtrl;
            
            public Filter(LibraryTreeCtrl libraryTreeCtrl)
            {
                m_libraryTreeCtrl = libraryTreeCtrl;
            }

            /// <summary>
            /// Each type block returns as soon as a name/value pair matches. An object of a
            /// matching type but with no matching pair falls through to the later blocks and
            /// finally to false. Example: a disconnected dispatcher tested with 'connected'/'true'
            /// fails the first branch, matches none of the others and returns false.
            /// </summary>
            bool com.selrorex.VSAddIn.AssetUserAddIn.Controls.IFilter.testAttribute(Object obj, string name, string _val)
            {
                if (obj is ILibraryDispatcher)
                {
                    ILibraryDispatcher dispatcher = (ILibraryDispatcher) obj;

                    // 'connected' accepts 'true' or 'false' and compares it with the dispatcher's
                    // live connection state.
                    if(name.Equals("connected") && _val.Equals("true") && dispatcher.isConnected())
                    {
                        return true;
                    }
                    else if(name.Equals("connected") && _val.Equals("false") && !dispatcher.isConnected())
                    {
                        return true;
                    }
                    else if(name.Equals("user") && _val.Equals("ACE"))
                    {
                        // 'ACE', 'AU' and 'AV' select the cataloger role, the development-user
                        // role and the anonymous account. The first two compare the primary role,
                        // which is checked for null here first.
                        return dispatcher.getPrimaryUserRole() != null && dispatcher.getPrimaryUserRole().Equals(ProjectUser.CATALOGER);
                    }
                    else if(name.Equals("user") && _val.Equals("AU"))
                    {
                        return dispatcher.getPrimaryUserRole() != null && dispatcher.getPrimaryUserRole().Equals(ProjectUser.DEVELOPMENTUSER);
                    }
                    else if(name.Equals("user") && _val.Equals("AV"))
                    {
                        // For AV, the primary role must be non-null before the account name is
                        // checked.
                        return dispatcher.getPrimaryUserRole() != null && dispatcher.getProjectUser().getAccountName().Equals("anonymous");
                    }
                }
                if (obj is CatalogAssetWrapper)
                {
                    CatalogAssetWrapper assetWrapper = (CatalogAssetWrapper)obj;
                    if(name.Equals("catalogassettype") && _val.Equals("not_locked"))
                    {
                        // A type code equal to CATALOG_ASSET_TYPE_LOCKED_BY_YOU counts as locked;
                        // every other code counts as not locked.
                        return (assetWrapper.getType() != CATALOG_ASSET_TYPE_LOCKED_BY_YOU);
                    }
                    else if(name.Equals("catalogassettype") && _val.Equals("locked"))
                    {
                        return (assetWrapper.getType() == CATALOG_ASSET_TYPE_LOCKED_BY_YOU);
                    }
                }
                if (obj is DisplayAssetWrapper)
                {
                    DisplayAssetWrapper assetWrapper = (DisplayAssetWrapper)obj;
                    ILibraryDispatcher dispatcher = assetWrapper.getLibrary();
                    // Subscription state is read from the wrapper itself, not from the library
                    // model.
                    if(name.Equals("subscribed") && _val.Equals("true") && ((DisplayAssetWrapper)assetWrapper).isSubscribed())
                    {
                        return true;
                    }
                    else if(name.Equals("subscribed") && _val.Equals("false") && !((DisplayAssetWrapper)assetWrapper).isSubscribed())
                    {
                        return true;
                    }
                    else if(name.Equals("user") && _val.Equals("ACE"))
                    {
                        // Same role tests as for dispatchers, resolved through the wrapper's
                        // library.
                        return dispatcher.getPrimaryUserRole().Equals(ProjectUser.CATALOGER);
                    }
                    else if(name.Equals("user") && _val.Equals("AU"))
                    {
                        return dispatcher.getPrimaryUserRole().Equals(ProjectUser.DEVELOPMENTUSER);
                    }
                    else if(name.Equals("user") && _val.Equals("AV"))
                    {
                        return dispatcher.getProjectUser().getAccountName().Equals("anonymous");
                    }
                }
                if (obj is FavoriteFolder)
                {
                    FavoriteFolder favFldr = (FavoriteFolder)obj;

                    // 'readonly' mirrors isReadOnly() in both directions.
                    if(name.Equals("readonly") && _val.Equals("true") && favFldr.isReadOnly())
                    {
                        return true;
                    }
                    else if(name.Equals("readonly") && _val.Equals("false") && !favFldr.isReadOnly())
                    {
                        return true;
                    }
                }

                if (obj is AssetTreeFolderItem)
                {
                    AssetTreeFolderItem ati = (AssetTreeFolderItem)obj;
                    // Tree folder items resolve the role tests through their library in the same
                    // way.
                    ILibraryDispatcher dispatcher = ati.getLibrary();
                    if(name.Equals("user") && _val.Equals("ACE"))
                    {
                        return dispatcher.getPrimaryUserRole().Equals(ProjectUser.CATALOGER);
                    }
                    else if(name.Equals("user") && _val.Equals("AU"))
                    {
                        return dispatcher.getPrimaryUserRole().Equals(ProjectUser.DEVELOPMENTUSER);
                    }
                    else if(name.Equals("user") && _val.Equals("AV"))
                    {
                        return dispatcher.getProjectUser().getAccountName().Equals("anonymous");
                    }
                }

                // The branch tests also require an AssetTreeFolderItem, but they read the active
                // tree node's branch type. 'other' means neither the asset branch (1) nor the
                // subscribed-assets branch (6); for example, a favorites node with branch type 4
                // gives true.
                if(obj is AssetTreeFolderItem && name.Equals("branch") && _val.Equals("other"))
                {
                    Node node = (Node)m_libraryTreeCtrl.getActiveNode();
                    return node.getBranchType() != BRANCH_ASSET && node.getBranchType() != BRANCH_SUBSCRIBED_ASSETS;
                }

                else if(obj is AssetTreeFolderItem && name.Equals("branch") && _val.Equals("subscribed_asset"))
                {
                    Node node = (Node)m_libraryTreeCtrl.getActiveNode();
                    // 'subscribed_asset' matches branch type 6 only.
                    return node.getBranchType() == BRANCH_SUBSCRIBED_ASSETS;
                }
                else if (obj is AssetTreeFolderItem && name.Equals("branch") && _val.Equals("asset"))
                {
                    Node node = (Node) m_libraryTreeCtrl.getActiveNode();
                    return node.getBranchType() == BRANCH_ASSET;
                }
                return false;
            }// testAttribute

        }// class Filter

        /// <summary>
        /// Builds the designer layout, swaps in the shared image lists, starts with only New
        /// Connection enabled, and registers with the context-menu, key and library-manager
        /// services. The tree itself is filled later, in the Load handler.
        /// </summary>
        public LibraryTreeCtrl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            m_framework = FrameworkObj.getInstance();

            // init images
            treeViewLibrary.ImageList = TreeViewIconManager.GetMainImageList();

            System.Windows.Forms.ImageList imageList = IconManager.GetMainImageList();
            this.toolBarTop.ImageList = imageList;

            // These lookups replace the icon indices set in InitializeComponent, so the designer
            // numbers don't decide the final images.
            butNewCon.ImageIndex = IconManager.getImageNum("new_conn_conf.gif");
            butNewQuery.ImageIndex = IconManager.getImageNum("new_query.gif");
            butRunQuery.ImageIndex = IconManager.getImageNum("run.gif");
            butRefresh.ImageIndex = IconManager.getImageNum("refresh.gif");
            butDelete.ImageIndex = IconManager.getImageNum("delete.gif");
            butDropDown.ImageIndex = IconManager.getImageNum("profiles.gif");

            // Until updateMenus runs for a selection, only New Connection is usable; butDropDown
            // keeps its designer state here.
            this.butNewCon.Enabled = true;
            this.butNewQuery.Enabled = false;
            this.butDelete.Enabled = false;
            this.butRunQuery.Enabled = false;
            this.butRefresh.Enabled = false;

            System.Reflection.Assembly asm = System.Reflection.Assembly.Load("SatelliteDll");

            // The Filter and AvailabilityRule instances keep a reference to this control so their
            // branch tests can read the active node.
            ContextMenuManager.GetInstance().registerControl(this.treeViewLibrary, new Filter(this), new AvailabilityRule(this), this);

            KeyConfigManager.GetInstance().registerControl(this);

            // Opening a context menu closes any balloon tip first; AfterMenuHidden does nothing.
            ContextMenuManager.GetInstance().AfterMenuHidden += new AfterMenuHiddenHandler(AfterMenuHidden);
            ContextMenuManager.GetInstance().BeforeMenuShown += new BeforeMenuShownHandler(BeforeMenuShown);

            // Subscribes to dispatcher add and remove events; Dispose removes this subscription.
            m_framework.getLibraryManager().addDispatchingManagerListener(this);
        }

        /// <summary>
        /// Adds a tree root for each dispatcher the manager already holds. Dispatchers added later
        /// arrive through libraryDispatcherAdded instead.
        /// </summary>
        private void LoadLibraries()
        {
            ILibraryDispatcher[] dispatchers = m_framework.getLibraryManager().getLibraryDispatchers();

            // n caches the array length. An empty array adds nothing and leaves the tree empty, so
            // getActiveNode then returns null.
            for(int i = 0, n = dispatchers.Length; i < n; i++)
            {
                ILibraryDispatcher dispatcher = dispatchers[i];

                addLibraryToTree(dispatcher);
            }

            OptionPageProperties optProps = new OptionPagePropertiesClass();


            bool REESTABLISH_ON_STARTUP = false; 

            if (logger.isLoggable(Level.INFO))
            {
                logger.info("REESTABLISH_ON_STARTUP: " + REESTABLISH_ON_STARTUP);
            }

            // establish last connection
            if (REESTABLISH_ON_STARTUP)
            {
                ILibraryDispatcher activeLibrary = m_framework.getLibraryManager().getActiveLibraryDispatcher();

                if (activeLibrary != null)
                {
                    String connectionName = "";

                    try
                    {
                        connectionName = activeLibrary.getConnectionName();

                        if(logger.isLoggable(Level.INFO))
                        {
                            logger.info("Found an active connection <"+ connectionName + ">");
                        }
                        
                        m_framework.getLibraryManager().connect(activeLibrary);
                    }
                    catch (Exception ex)
                    {
                        logger.severe(CLASS_NAME, "LoadData", "Can not establish connection to library '" + connectionName + "'" + ex.Message);
                    }
                }// if activeLibrary != null
            }// if REESTABLISH_ON_STARTUP
        }

        /// <summary>
        /// Called by ContextMenuManager just before a menu appears, so an open balloon is closed
        /// before the menu shows.
        /// </summary>
        private void BeforeMenuShown()
        {
            CloseBallonTip();
        }

        private void AfterMenuHidden()
        {
        }

        /// <summary>
        /// Designer-generated layout. A top panel holds the six-button toolbar, and a filling
        /// panel's one-pixel padding and dark background frame the borderless tree. It also wires
        /// every tree, toolbar and Load event to the handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeViewLibrary = new System.Windows.Forms.TreeView();
            this.panelTop = new System.Windows.Forms.Panel();
            this.toolBarTop = new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBar();
            this.butNewCon = new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBarButton();
            this.butNewQuery = new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBarButton();
            this.butRunQuery = new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBarButton();
            this.butDelete = new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBarButton();
            this.butRefresh = new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBarButton();
            this.butDropDown = new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBarButton();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelTop.SuspendLayout();
            this.toolBarTop.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeViewLibrary
            // 
            this.treeViewLibrary.AllowDrop = true;
            this.treeViewLibrary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewLibrary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewLibrary.FullRowSelect = true;
            this.treeViewLibrary.HideSelection = false;
            this.treeViewLibrary.ImageIndex = -1;
            this.treeViewLibrary.Indent = 19;
            this.treeViewLibrary.ItemHeight = 16;
            this.treeViewLibrary.Location = new System.Drawing.Point(1, 1);
            this.treeViewLibrary.Name = "treeViewLibrary";
            this.treeViewLibrary.SelectedImageIndex = -1;
            this.treeViewLibrary.Size = new System.Drawing.Size(502, 284);
            this.treeViewLibrary.TabIndex = 4;
            this.treeViewLibrary.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeViewLibrary_KeyDown);
            this.treeViewLibrary.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.treeViewLibrary_KeyPress);
            this.treeViewLibrary.DragOver += new System.Windows.Forms.DragEventHandler(this.treeViewLibrary_DragOver);
            this.treeViewLibrary.KeyUp += new System.Windows.Forms.KeyEventHandler(this.treeViewLibrary_KeyUp);
            this.treeViewLibrary.DoubleClick += new System.EventHandler(this.LibraryTreeCtrl_DoubleClick);
            this.treeViewLibrary.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewLibrary_AfterSelect);
            this.treeViewLibrary.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeViewLibrary_AfterLabelEdit);
            this.treeViewLibrary.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeViewLibrary_MouseMove);
            this.treeViewLibrary.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeViewLibrary_ItemDrag);
            this.treeViewLibrary.MouseLeave += new System.EventHandler(this.treeViewLibrary_MouseLeave);
            this.treeViewLibrary.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeViewLibrary_BeforeLabelEdit);
            this.treeViewLibrary.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeViewLibrary_DragDrop);
            // 
            // panelTop
            // 
            this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                   this.toolBarTop});
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.DockPadding.Bottom = 1;
            this.panelTop.DockPadding.Left = 1;
            this.panelTop.DockPadding.Right = 1;
            this.panelTop.DockPadding.Top = 1;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(504, 26);
            this.panelTop.TabIndex = 6;
            // 
            // toolBarTop
            // 
            this.toolBarTop.Buttons.AddRange(new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBarButton[] {
                                                                                                                        this.butNewCon,
                                                                                                                        this.butNewQuery,
                                                                                                                        this.butRunQuery,
                                                                                                                        this.butDelete,
                                                                                                                        this.butRefresh,
                                                                                                                        this.butDropDown});
            this.toolBarTop.ButtonSize = new System.Drawing.Size(24, 22);
            this.toolBarTop.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                      this.butNewCon,
                                                                                      this.butNewQuery,
                                                                                      this.butRunQuery,
                                                                                      this.butDelete,
                                                                                      this.butRefresh,
                                                                                      this.butDropDown});
            this.toolBarTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolBarTop.ImageList = null;
            this.toolBarTop.Location = new System.Drawing.Point(1, 1);
            this.toolBarTop.Name = "toolBarTop";
            this.toolBarTop.Size = new System.Drawing.Size(502, 24);
            this.toolBarTop.TabIndex = 6;
            this.toolBarTop.ButtonDropDown += new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBarButtonClickEventHandler(this.toolBarTop_ButtonDropDown);
            this.toolBarTop.ButtonClick += new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBarButtonClickEventHandler(this.toolBarTop_ButtonClick);
            // 
            // butNewCon
            // 
            this.butNewCon.ImageIndex = 6;
            this.butNewCon.Location = new System.Drawing.Point(2, 1);
            this.butNewCon.Name = "butNewCon";
            this.butNewCon.Size = new System.Drawing.Size(23, 22);
            this.butNewCon.Style = com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBarButtonStyle.Button;
            this.butNewCon.TabIndex = 0;
            this.butNewCon.ToolTipText = "New Connection";
            // 
            // butNewQuery
            // 
            this.butNewQuery.ImageIndex = 42;
            this.butNewQuery.Location = new System.Drawing.Point(25, 1);
            this.butNewQuery.Name = "butNewQuery";
            this.butNewQuery.Size = new System.Drawing.Size(23, 22);
            this.butNewQuery.Style = com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBarButtonStyle.Button;
            this.butNewQuery.TabIndex = 2;
            this.butNewQuery.ToolTipText = "New Query";
            // 
            // butRunQuery
            // 
            this.butRunQuery.ImageIndex = 58;
            this.butRunQuery.Location = new System.Drawing.Point(48, 1);
            this.butRunQuery.Name = "butRunQuery";
            this.butRunQuery.Size = new System.Drawing.Size(23, 22);
            this.butRunQuery.Style = com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBarButtonStyle.Button;
            this.butRunQuery.TabIndex = 4;
            this.butRunQuery.ToolTipText = "Run Query";
            // 
            // butDelete
            // 
            this.butDelete.ImageIndex = 32;
            this.butDelete.Location = new System.Drawing.Point(71, 1);
            this.butDelete.Name = "butDelete";
            this.butDelete.Size = new System.Drawing.Size(23, 22);
            this.butDelete.Style = com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBarButtonStyle.Button;
            this.butDelete.TabIndex = 3;
            this.butDelete.ToolTipText = "Delete Query";
            // 
            // butRefresh
            // 
            this.butRefresh.ImageIndex = 64;
            this.butRefresh.Location = new System.Drawing.Point(94, 1);
            this.butRefresh.Name = "butRefresh";
            this.butRefresh.Size = new System.Drawing.Size(23, 22);
            this.butRefresh.Style = com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBarButtonStyle.Button;
            this.butRefresh.TabIndex = 6;
            this.butRefresh.ToolTipText = "Refresh Tree";
            // 
            // butDropDown
            // 
            this.butDropDown.ImageIndex = -1;
            this.butDropDown.Location = new System.Drawing.Point(117, 1);
            this.butDropDown.Name = "butDropDown";
            this.butDropDown.Size = new System.Drawing.Size(35, 22);
            this.butDropDown.Style = com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBarButtonStyle.DropDown;
            this.butDropDown.TabIndex = 7;
            this.butDropDown.ToolTipText = "Profile";
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelMain.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.treeViewLibrary});
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.DockPadding.All = 1;
            this.panelMain.Location = new System.Drawing.Point(0, 26);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(504, 286);
            this.panelMain.TabIndex = 7;
            // 
            // LibraryTreeCtrl
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.panelMain,
                                                                          this.panelTop});
            this.Name = "LibraryTreeCtrl";
            this.Size = new System.Drawing.Size(504, 312);
            this.Load += new System.EventHandler(this.LibraryTreeCtrl_Load);
            this.panelTop.ResumeLayout(false);
            this.toolBarTop.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        
        /// <summary>
        /// On explicit disposal, unsubscribes from the library manager and calls closeAll(true) on
        /// the info view if that window exists, before the base class releases the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_framework.getLibraryManager().removeDispatchingManagerListener(this);

                // FindToolWindow is used here rather than OpenOrCreateToolWindow, and a null
                // result skips the close.
                Object windowObj = m_framework.FindToolWindow(ASSET_INFO_CTRL_GUID);
                if (windowObj != null)
                {
                    InfoViewCtrl infoCtrl = (InfoViewCtrl)windowObj;
                    infoCtrl.closeAll(true);
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns the cached frame and looks it up on first use. A null lookup is not cached, so
        /// the next call tries again.
        /// </summary>
        private IVsWindowFrame getVsWindowFrame()
        {
            if(m_windowFrame == null)
            {
                m_windowFrame = m_framework.FindToolWindowFrame(LIBRARY_TREE_CTRL_GUID);                
            }

            return m_windowFrame;
        }

        /// <summary>
        /// Writes the caption through the frame property. Without a frame, the call is only logged
        /// at INFO.
        /// </summary>
        public void setCaption(String caption)
        {
            IVsWindowFrame window = getVsWindowFrame();
            
            if(window != null)
            {
                window.SetProperty(VSFPROPID_CAPTION, caption);
            }
            else if(logger.isLoggable(Level.INFO))
            {
                logger.info("unable to set caption: window object is null");
            }
        }

        /// <summary>
        /// Returns the frame's caption, or an empty string when there is no frame or the property
        /// comes back null.
        /// </summary>
        public String getCaption()
        {
            IVsWindowFrame window = getVsWindowFrame();
            String caption = "";

            if(window != null)
            {
                Object captionObj = null;
                window.GetProperty(VSFPROPID_CAPTION, out captionObj);
                
                if(captionObj != null)
                {
                    // The property value is cast to String, so a value of any other type throws
                    // InvalidCastException.
                    caption = (String) captionObj;
                }
            }
            else if(logger.isLoggable(Level.INFO))
            {
                logger.info("unable to get caption: window object is null");
            }
            return caption;
        }

        /// <summary>
        /// Shows or hides the whole tool-window frame. A missing frame is logged without the
        /// isLoggable guard used elsewhere.
        /// </summary>
        public void setVisible(bool bVisible)
        {
            IVsWindowFrame window = getVsWindowFrame();
            
            if(window != null)
            {
                if(bVisible)
                {
                    window.Show();
                }
                else
                {
                    window.Hide();
                }
            }
            else
            {
                logger.info("unable to set visibility: window object is null");
            }
        }

        /// <summary>
        /// Returns the selected node's Tag (the dispatcher, wrapper or folder object that the node
        /// represents), or null when nothing is selected.
        /// </summary>
        public Object getSelectedObject()
        {
            TreeNode selectedNode = this.treeViewLibrary.SelectedNode;

            if(selectedNode != null)
            {
                return selectedNode.Tag;
            }

            return null;
        }

        #region EventHandlers

        /// <summary>
        /// Builds the drop-down menu once the control loads, then fills the tree. Any failure,
        /// including one from LoadLibraries, is logged, and the control stays up with whatever
        /// nodes were added before it.
        /// </summary>
        private void LibraryTreeCtrl_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                m_filterMenuItem = new LLMenuItem("Filter", new EventHandler(this.LibraryTreeCtrl_Filter));

                m_filterMenuItem.Icon = IconManager.GetMainImageList().Images[IconManager.getImageNum("filter.gif")];

                m_profileMenuItem = new LLMenuItem("Profile", new EventHandler(this.LibraryTreeCtrl_Profile));

                m_profileMenuItem.Icon = IconManager.GetMainImageList().Images[IconManager.getImageNum("profiles.gif")];

                // Filter comes first and Profile second in the drop-down;
                // toolBarTop_ButtonDropDown enables and disables the two together.
                this.butDropDown.DropDownMenu.MenuItems.AddRange(new LLMenuItem[] { m_filterMenuItem, m_profileMenuItem });

                LoadLibraries();
            }

            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl::LibraryTreeCtrl_Load() Catch()");
                logger.severe(ex.ToString());
            }
        }

        #region Context menu handlers
        /// <summary>
        /// Creates a standard query for the library above the selected node. Every search area
        /// starts switched on, the wizard edits the query through a wrapper, and the query is
        /// stored on OK. Any exception, including a missing selection, is logged rather than shown.
        /// </summary>
        public void LibraryTreeCtrl_NewQuery(System.Object sender, System.EventArgs e)
        {
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_NewQuery");
            }
            
            try
            {
                ILibraryDispatcher libraryDispatcher = getActiveLibrary(treeViewLibrary.SelectedNode);

                StandardQuery query = new StandardQuery();

                // set default values

                query.setQueryAllClassifiers(true);

                // Every search scope starts enabled, so a query the user doesn't narrow searches
                // classifiers, artifacts, descriptions, names and overviews.
                query.setQueryArtifacts(true);
                query.setQueryAssetDescriptions(true);
                query.setQueryAssetNames(true);
                query.setQueryFunctionDescriptions(true);
                query.setQueryFunctionNames(true);
                query.setQueryOverviews(true);

                // set tagset 
                LibraryUtils.setTACLibraryParams(libraryDispatcher, query);

                // The wrapper returned for a StandardQuery is cast back to StandardQueryWrapper,
                // and the wizard pages edit the query through it.
                StandardQueryWrapper wrapper = (StandardQueryWrapper)LibraryUtils.getAssetQueryWrapper(libraryDispatcher, query);

                com.selrorex.VSAddIn.AssetUserAddIn.Wizards.AssetQueryWizard newQueryWiz = new com.selrorex.VSAddIn.AssetUserAddIn.Wizards.AssetQueryWizard();


                AbstractWizard wiz = newQueryWiz.getAbstractWizard();
                // set NFR's

                AssetQueryMainPage mainPage = new AssetQueryMainPage();
                // Pages are added in the order main, search criteria, NFRs, and SetPageActive(0)
                // starts on the main page. Reordering the AddPage calls changes the wizard's page
                // sequence.
                wiz.AddPage(mainPage);
                QueryNFRsPage nfrPage = new QueryNFRsPage();
                AssetQuerySearchCriteria search1Page = new AssetQuerySearchCriteria();

                wiz.AddPage(search1Page);
                wiz.AddPage(nfrPage);

                // LoadInfo hands the wrapper to the pages only after all three pages are added.
                wiz.LoadInfo(wrapper);

                wiz.SetPageActive(0);

                // The dialog is modal, with the framework's handle as its owner window.
                System.Windows.Forms.DialogResult returnVal = newQueryWiz.ShowDialog(m_framework.GetHandle());

                if (returnVal == DialogResult.OK)
                {
                    // The query is created from the wrapper's query after the wizard has edited
                    // it, and the library returns its identifier.
                    AssetQueryIdentifier identifier =
                        libraryDispatcher.createStandardQuery((StandardQuery) wrapper.getAssetQuery());

                    // An anonymous user gets the new query opened directly from the returned
                    // identifier. Other users go through the double-click path, which acts on
                    // whatever node is currently selected.
                    if (libraryDispatcher.getProjectUser().isAnonymous())
                    {
                        OpenQuery(new AssetQueryIdentifierWrapper(identifier, libraryDispatcher));
                    }
                    else
                    {
                        LibraryTreeCtrl_DoubleClick(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl::LibraryTreeCtrl_NewQuery() Catch()");
                logger.severe(ex.ToString());
            }

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_NewQuery");
            }
        }


        /// <summary>
        /// Same flow as LibraryTreeCtrl_NewQuery, but for model-based queries: no search scopes are
        /// preset, and the wizard has only a main page and an NFR page.
        /// </summary>
        public void LibraryTreeCtrl_NewMBSQuery(System.Object sender, System.EventArgs e)
        {
            try
            {
                if(logger.isLoggable(Level.FINER))
                {
                    logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_NewMBSQuery");
                }

                ILibraryDispatcher libraryDispatcher = getActiveLibrary(treeViewLibrary.SelectedNode);

                ModelBasedQuery query = new ModelBasedQuery();

                // set tagset 
                LibraryUtils.setTACLibraryParams(libraryDispatcher, query);

                // get wizard

                ModelBasedQueryWrapper wrapper =
                    (ModelBasedQueryWrapper)LibraryUtils.getAssetQueryWrapper(libraryDispatcher, query);

                com.selrorex.VSAddIn.AssetUserAddIn.Wizards.AssetQueryWizard newQueryWiz = new com.selrorex.VSAddIn.AssetUserAddIn.Wizards.AssetQueryWizard();


                AbstractWizard wiz = newQueryWiz.getAbstractWizard();
                // set NFR's

                MBSQueryMainPage mainPage = new MBSQueryMainPage();
                wiz.AddPage(mainPage);

				QueryNFRsPage nfrPage = new QueryNFRsPage();
                wiz.AddPage(nfrPage);

                wiz.LoadInfo(wrapper);

                wiz.SetPageActive(0);

                System.Windows.Forms.DialogResult returnVal = newQueryWiz.ShowDialog(m_framework.GetHandle());

                if (returnVal == DialogResult.OK)
                {
                    // createModelBasedQuery receives the query after the wizard has edited it
                    // through the wrapper.
                    AssetQueryIdentifier identifier =
                        libraryDispatcher.createModelBasedQuery((ModelBasedQuery) wrapper.getAssetQuery());

                    if (libraryDispatcher.getProjectUser().isAnonymous())
                    {
                        OpenQuery(new AssetQueryIdentifierWrapper(identifier, libraryDispatcher));
                    }
                    else
                    {
                        LibraryTreeCtrl_DoubleClick(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl::LibraryTreeCtrl_NewMBSQuery() Catch()");
                logger.severe(ex.ToString());
            }

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_NewMBSQuery");
            }
         }

        /// <summary>
        /// Runs the connection wizard with no existing dispatcher, so it creates a new one. On OK,
        /// the new library is connected immediately only if the option page's AutoConnect setting
        /// is on.
        /// </summary>
        public void LibraryTreeCtrl_NewConnection(System.Object sender, System.EventArgs e)
        {
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_NewConnection");
            }
            
            try
            {
                LibraryConnectionWizard wiz = new LibraryConnectionWizard(m_framework.getLibraryManager(), null);

                DialogResult returnVal = wiz.ShowDialog(m_framework.GetHandle());

                if (returnVal == DialogResult.OK)
                {
                    // check for default connection setting

                    ILibraryDispatcher newLibDisp = wiz.GetCreatedLibrary();
                    // Option values are read from a new option-page object on every call.
                    OptionPagePropertiesClass optProps = new OptionPagePropertiesClass();


                    bool autoConnect = optProps.AutoConnect;

                    if (logger.isLoggable(Level.FINER))
                    {
                        logger.finer("AUTO_CONNECT: " + autoConnect);
                    }

                    if (autoConnect)
                    {
                        String connectionName = "";

                        try
                        {
                            // The created dispatcher is cast to ILibraryConnection to read its
                            // name for logging. A failed connect is logged here and not shown to
                            // the user.
                            connectionName = ((ILibraryConnection)newLibDisp).getConnectionName();

                            if(logger.isLoggable(Level.INFO))
                            {
                                logger.info("Created new connection, connecting <" + connectionName + ">");
                            }
                            
                            this.m_framework.getLibraryManager().connect(newLibDisp);
                        }
                        catch (Exception ex)
                        {
                            // Unable to implicitly connect to default library connection
                            logger.severe(CLASS_NAME, "LoadData", "Can not establish connection to library '" + connectionName + "'" + ex.Message);
                        }
                    }// auto connect
                }// OK
            }
            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl::LibraryTreeCtrl_NewConnection() Catch()");
                logger.severe(ex.ToString());
            }

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_NewConnection");
            }
        }

        /// <summary>
        /// Wraps the selected node's Tag in a SubscribeAssetAction and runs it; failures are only
        /// logged.
        /// </summary>
        public void LibraryTreeCtrl_Subscribe(System.Object sender, System.EventArgs e)
        {
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_Subscribe");
            }
            
            try
            {
                SubscribeAssetAction subscAction = new SubscribeAssetAction(getSelectedObject());
                subscAction.Run();
            }
            catch(Exception ex)
            {
                logger.severe("LibraryTreeCtrl_Subscribe Catch()");
                logger.severe(ex.ToString());
            }

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_Subscribe");
            }
        }

        /// <summary>
        /// Wraps the selected node's Tag in an UnsubscribeAssetAction and runs it; failures are
        /// only logged.
        /// </summary>
        public void LibraryTreeCtrl_UnSubscribe(System.Object sender, System.EventArgs e)
        {
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_UnSubscribe");
            }
            
            try
            {
                UnsubscribeAssetAction unsubscAction = new UnsubscribeAssetAction(getSelectedObject());
                unsubscAction.Run();
            }
            catch(Exception ex)
            {
                logger.severe("LibraryTreeCtrl_UnSubscribe Catch()");
                logger.severe(ex.ToString());
            }

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_UnSubscribe");
            }
        }

        /// <summary>
        /// Opens the asset capture wizard on a BaselessCaptureResource, with the library manager
        /// attached. Unlike most handlers, a failure here is also shown to the user in an exception
        /// dialog.
        /// </summary>
        public void LibraryTreeCtrl_CreateAsset(System.Object sender, System.EventArgs e)
        {
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_CreateAsset");
            }

            try
            {
                BaselessCaptureResource resource = new BaselessCaptureResource();

                AssetCaptureWizard wizard = new AssetCaptureWizard();
                wizard.LibraryManager = this.m_framework.getLibraryManager();

                wizard.Init(resource);

                wizard.ShowDialog(m_framework.GetHandle());
            }
            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl_CaptureAsset Catch()");
                logger.severe(ex.ToString());

                LibOperExceptionDialog dlg = new LibOperExceptionDialog("Operation failed", "Can not create asset", ex.ToString());

                dlg.ShowDialog(this);
            }


            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_CreateAsset");
            }
        }

        /// <summary>
        /// Removes every notification registration of the framework's active library, then updates
        /// the open info-view pages of each asset that was subscribed so they show the new state.
        /// It uses m_framework.getActiveLibrary(), not the library of the selected node.
        /// </summary>
        public void LibraryTreeCtrl_UnsubscribeAll(System.Object sender, System.EventArgs e)
        {
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_UnsubscribeAll");
            }
            
            ILibraryDispatcher sas = m_framework.getActiveLibrary();

            // This java.util Map is keyed by asset URN strings; the keys are cast to String below.
            Map availableAssets = sas.getLibraryModel().getSubscribedAssets();

            Iterator enum_keys = availableAssets.keySet().iterator();

            // The keys are copied into an array before removeAllUserNotificationRegistration runs,
            // so the loop works from the URNs that were subscribed beforehand. An empty map gives
            // a zero-length array, and the loop then does nothing.
            string[] keys = new string[availableAssets.size()];

            int keyCount = 0;

            while (enum_keys.hasNext())
            {
                String key = (String) enum_keys.next();

                keys[keyCount++] = key;
            }

            sas.removeAllUserNotificationRegistration();

            // If the info view was never opened, FindToolWindow returns null and only the
            // registrations are removed.
            InfoViewCtrl ctrl =
                (InfoViewCtrl) m_framework.FindToolWindow(ASSET_INFO_CTRL_GUID);

            if (ctrl != null)
            {
                foreach(String urn in keys)
                {
                    // update subscription status for the asset being edited already
                    DisplayAsset asset = sas.getLibraryModel().findDisplayAssetByURN(urn);

                    if (asset != null)
                    {
                        // Edit pages are found by asset id, so the URN is first resolved to a
                        // DisplayAsset. Viewer pages below are found by URN directly.
                        AssetPropertiesEditor ape = (AssetPropertiesEditor) ctrl.FindPage(asset.getAssetId(), PageType.ASSET_EDIT_PAGE);

                        if (ape != null)
                        {
                            ape.MarkAssetAsUnsubscribed();
                        }
                    }// asset was found

                    // update subscription status for the asset already being viewed
                    AssetViewer av = (AssetViewer) ctrl.FindPage(urn, PageType.ASSET_PAGE);

                    if (av != null)
                    {
                        // The viewer's info object is cast to PublishedAssetWrapper. Its
                        // subscribed flag is cleared before UpdateSubscriptionStatus refreshes the
                        // page.
                        PublishedAssetWrapper wrapper = (PublishedAssetWrapper) av.GetInfo();

                        ((PublishedAssetWrapper)wrapper).getPublishedAsset().setSubscribed(false);
                        av.UpdateSubscriptionStatus();
                    }
                }// for all subscribed assets
            }


            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_UnsubscribeAll");
            }
        }

        /// <summary>
        /// Delegates to a DiscussAssetAction initialised with this control. Any exception
        /// propagates to the caller.
        /// </summary>
        public void LibraryTreeCtrl_Discuss_Asset(System.Object sender, System.EventArgs e)
        {
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_Discuss_Asset");
            }
            
            DiscussAssetAction wfu = new DiscussAssetAction();

            wfu.Init(this);

            wfu.Run();

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_Discuss_Asset");
            }
        }

        /// <summary>
        /// Opens the forum for a library. The active node's Tag must itself be the dispatcher, so
        /// on any other node the cast fails and the error is only logged.
        /// </summary>
        public void LibraryTreeCtrl_Discuss(System.Object sender, System.EventArgs e)
        {
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_Discuss");
            }
            
            try
            {
                TreeNode node = this.getActiveNode();

                ILibraryDispatcher dispatcher = (ILibraryDispatcher) node.Tag;

                Core.Utility.launchLibraryForum(dispatcher);
            }
            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl_Discuss Catch()");
                logger.severe(ex.ToString());
            }

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_Discuss");
            }
        }

        /// <summary>
        /// Reopens the connection wizard for the selected library node. Menus are updated only on
        /// OK, but the node is refreshed whether the wizard was confirmed or cancelled.
        /// </summary>
        public void LibraryTreeCtrl_EditConnection(System.Object sender, System.EventArgs e)
        {
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_EditConnection");
            }
            
            try
            {
                // The selected node's Tag is cast straight to a dispatcher, so this works only
                // when a library root node is selected.
                Node node = (Node)this.treeViewLibrary.SelectedNode;

                ILibraryDispatcher dispatcher = (ILibraryDispatcher)node.Tag;

                LibraryConnectionWizard wiz = new LibraryConnectionWizard(m_framework.getLibraryManager(), dispatcher);

                DialogResult returnVal = wiz.ShowDialog(m_framework.GetHandle());

                if (DialogResult.OK == returnVal)
                {
                    updateMenus();
                }

                node.refresh();
            }
            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl::LibraryTreeCtrl_EditConnection() Catch()");
                logger.severe(ex.ToString());
            }

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_EditConnection");
            }
        }

        /// <summary>
        /// Resolves the library above the selected node and passes both to DeleteConnection, which
        /// asks for confirmation first.
        /// </summary>
        public void LibraryTreeCtrl_DeleteConnection(System.Object sender, System.EventArgs e)
        {
            try
            {
                if(logger.isLoggable(Level.FINER))
                {
                    logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_DeleteConnection");
                }

                TreeNode selectedNode = this.treeViewLibrary.SelectedNode;

                ILibraryDispatcher dispatcher = getActiveLibrary(selectedNode);

                DeleteConnection(selectedNode, dispatcher);

                if(logger.isLoggable(Level.FINER))
                {
                    logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_DeleteConnection");
                }
            }
            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl::LibraryTreeCtrl_DeleteConnection() Catch()");
                logger.severe(ex.ToString());
            }
        }

        /// <summary>
        /// Turns on label editing for this edit only and starts it on the active node.
        /// BeforeLabelEdit rejects non-query nodes, and AfterLabelEdit checks the name and turns
        /// editing off again.
        /// </summary>
        public void LibraryTreeCtrl_RenameAssetQuery(System.Object sender, System.EventArgs e)
        {
            TreeNode node = this.getActiveNode();

            if(node != null)
            {
                this.treeViewLibrary.LabelEdit = true;
                node.BeginEdit();
            }
        }

        /// <summary>
        /// Same as LibraryTreeCtrl_RenameAssetQuery; both query kinds share the same label-edit
        /// path.
        /// </summary>
        public void LibraryTreeCtrl_RenameModelBasedQuery(System.Object sender, System.EventArgs e)
        {
            TreeNode node = this.getActiveNode();

            if(node != null)
            {
                this.treeViewLibrary.LabelEdit = true;
                node.BeginEdit();
            }
        }

        /// <summary>
        /// Deletes the query on the active node after confirmation. A permission failure is
        /// recognised either as a LibraryException whose target exception is a
        /// NotAllowedOperationException, or as any exception whose InnerException is one; it gets a
        /// fixed explanation, and other errors show their own message.
        /// </summary>
        public void LibraryTreeCtrl_DeleteQuery(System.Object sender, System.EventArgs e)
        {
            try
            {
                if(logger.isLoggable(Level.FINER))
                {
                    logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_DeleteQuery");
                }
                
                TreeNode node = this.getActiveNode();

                if(node != null)
                {
                    this.deleteQuery(node.Tag);
                }
                
                if(logger.isLoggable(Level.FINER))
                {
                    logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_DeleteQuery");
                }
            }//try
            catch(LibraryException libEx)// we want to catch the user does not have permission message here 
            {
                // The cause is taken from getTargetException(), so the Message shown in the else
                // branch is the inner exception's message.
                Exception ex = libEx.getTargetException();
                
                if( ex is NotAllowedOperationException )
                {
                    MessageBox.Show("Unable to delete Model Based Search: User must either be a Usage Controller on the library, Project Manager on this project, or the creator and only modifier of this search.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl::LibraryTreeCtrl_DeleteQuery() Catch()");

                Exception ex2 = ex.InnerException;

                if(ex2 is NotAllowedOperationException)
                {
                    MessageBox.Show("Unable to delete query: User must either be a Usage Controller on the library, Project Manager on this project, or the creator and only modifier of this search.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                logger.severe(ex.ToString());
            }
        }

        /// <summary>
        /// Connects the library above the selection. The inner try turns connection failures into a
        /// warning titled with the formatted CONNECTING_FAILED text, so updateMenus still runs
        /// after a failed connect. The outer catch logs anything else, such as a missing selection.
        /// </summary>
        public void LibraryTreeCtrl_Connect(System.Object sender, System.EventArgs e)
        {
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_Connect");
            }
            
            try
            {
                ILibraryDispatcher dispatcher = getActiveLibrary(treeViewLibrary.SelectedNode);

                try
                {
                    m_framework.getLibraryManager().connect(dispatcher);
                }
                catch (LibraryException libEx)
                {
                    // string.Format puts the connection name into the localized title text.
                    String title = string.Format(LibraryMessages.GetString("CONNECTING_FAILED"),
                                                 dispatcher.getConnectionName());

                    MessageBox.Show(libEx.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    logger.severe(CLASS_NAME, "LibraryTreeCtrl_Connect", libEx.ToString());
                }
                catch (Exception ex)
                {
                    String title = string.Format(LibraryMessages.GetString("CONNECTING_FAILED"),
                                                 dispatcher.getConnectionName());

                    MessageBox.Show(ex.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    logger.severe(CLASS_NAME, "LibraryTreeCtrl_Connect", ex.ToString());
                }
                   
                updateMenus();
            }

            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl::LibraryTreeCtrl_Connect() Catch()");
                logger.severe(ex.ToString());
            }

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_Connect");
            }
        }

        /// <summary>
        /// Disconnects the library above the selection and refreshes the toolbar; errors are only
        /// logged.
        /// </summary>
        public void LibraryTreeCtrl_Disconnect(System.Object sender, System.EventArgs e)
        {
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_Disconnect");
            }
            
            try
            {
                ILibraryDispatcher dispatcher = getActiveLibrary(treeViewLibrary.SelectedNode);

                m_framework.getLibraryManager().disconnect(dispatcher);

                updateMenus();
            }
            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl::LibraryTreeCtrl_Disconnect() Catch()");
                logger.severe(ex.ToString());
            }

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_Disconnect");
            }
        }

        /// <summary>
        /// Adds the selected asset to a favorites folder chosen in a dialog. The selected Tag must
        /// be a DisplayAssetWrapper. The new FavoriteAsset copies the asset's name, version, URN
        /// and id, along with the dispatcher.
        /// </summary>
        public void LibraryTreeCtrl_Add_To_Favorites(System.Object sender, System.EventArgs e)
        {
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_Add_To_Favorites");
            }
            
            try
            {
                ILibraryDispatcher dispatcher = getActiveLibrary(treeViewLibrary.SelectedNode);

                DisplayAssetWrapper wrapper = (DisplayAssetWrapper)treeViewLibrary.SelectedNode.Tag;

                Favorites favorites = dispatcher.getFavorites();

                // The dialog gets the library's Favorites so it can list the folders; nothing
                // changes unless it returns OK.
                AddToFavorites dlg = new AddToFavorites(favorites);

                dlg.setAsset(wrapper.getDisplayAsset());

                if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog(m_framework.GetHandle()))
                {
                    Node node = dlg.GetSelectedFolder();

                    FavoriteAsset asset = new FavoriteAsset(
                        wrapper.getDisplayAsset().getAssetName(),
                        wrapper.getDisplayAsset().getAssetVersion(),
                        wrapper.getURN(),
                        wrapper.getId(),
                        dispatcher);

                    favorites.addFavAsset(node, asset);
                }
            }
            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl::LibraryTreeCtrl_Add_To_Favorites() Catch()");
                logger.severe(ex.ToString());
            }

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_Add_To_Favorites");
            }
        }

        /// <summary>
        /// Asks for a folder name and a parent folder, then adds the new folder under the chosen
        /// parent node. The current folder is preselected when the selection is exactly a
        /// FavoriteFolder.
        /// </summary>
        public void LibraryTreeCtrl_NewFolder(System.Object sender, System.EventArgs e)
        {
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_NewFolder");
            }
            
            try
            {
                ILibraryDispatcher dispatcher = getActiveLibrary(treeViewLibrary.SelectedNode);

                Object tag = treeViewLibrary.SelectedNode.Tag;

                Favorites favorites = dispatcher.getFavorites();

                AddFavoriteFolder dlg = new AddFavoriteFolder(favorites);

                // This is an exact type comparison, so a subclass of FavoriteFolder would not be
                // preselected.
                if (tag.GetType().Equals(typeof(FavoriteFolder)))
                {
                    dlg.SelectFolder((FavoriteFolder)tag);
                }

                if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog(m_framework.GetHandle()))
                {
                    Node parentNode = dlg.GetSelectedFolderNode();

                    favorites.addFavFolder(parentNode, dlg.GetNewFolderName());
                }
            }
            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl::LibraryTreeCtrl_NewFolder() Catch()");
                logger.severe(ex.ToString());
            }

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_NewFolder");
            }
        }

        /// <summary>
        /// Removes a favorite asset after confirmation. The active node must be exactly of type
        /// Node; any other TreeNode type is ignored without a message.
        /// </summary>
        public void LibraryTreeCtrl_Delete_Fav_Item(System.Object sender, System.EventArgs e)
        {
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_Delete_Fav_Item");
            }
            
            try
            {
                TreeNode selectedNode = this.getActiveNode();

                if (selectedNode != null && selectedNode.GetType().Equals(typeof(Node)))
                {
                    ILibraryDispatcher dispatcher = getActiveLibrary(selectedNode);

                    DeleteFavItem((Node) selectedNode, dispatcher);
                }
            }
            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl::LibraryTreeCtrl_Delete_Fav_Item() Catch()");
                logger.severe(ex.ToString());
            }

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_Delete_Fav_Item");
            }
        }

        /// <summary>
        /// Removes a favorite folder after confirmation, with the same exact-type check on the node
        /// as for favorite items.
        /// </summary>
        public void LibraryTreeCtrl_Delete_Fav_Folder(System.Object sender, System.EventArgs e)
        {
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_Delete_Fav_Folder");
            }
            
            try
            {
                TreeNode selectedNode = this.getActiveNode();

                if (selectedNode != null && selectedNode.GetType().Equals(typeof(Node)))
                {
                    ILibraryDispatcher dispatcher = getActiveLibrary(selectedNode);

                    DeleteFavFolder((Node) selectedNode, dispatcher);
                }
            }
            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl::LibraryTreeCtrl_Delete_Fav_Folder() Catch()");
                logger.severe(ex.ToString());
            }

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_Delete_Fav_Folder");
            }
        }

        /// <summary>
        /// Runs the query through a RunQueryAction initialised with this control; failures are
        /// logged.
        /// </summary>
        public void LibraryTreeCtrl_QueryRun(System.Object sender, System.EventArgs e)
        {
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_QueryRun");
            }
            
            try
            {
                RunQueryAction wfu = new RunQueryAction();

                wfu.Init(this);

                wfu.Run();
            }
            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl_QueryRun Catch()");
                logger.severe(ex.ToString());
            }

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_QueryRun");
            }
        }

        /// <summary>
        /// Launches the reference-model tool for the selected ReferenceModelItem through
        /// LaunchDRMAction. It passes the item's library, the framework and the item's getDRM()
        /// value, with null as the last argument.
        /// </summary>
        public void LibraryTreeCtrl_launchDRM(System.Object sender, System.EventArgs e)
        {
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_launchDRM");
            }
            
            try
            {
                TreeNode itm = this.treeViewLibrary.SelectedNode;

                ILibraryDispatcher dispatcher = getActiveLibrary(itm);

                ReferenceModelItem model = (ReferenceModelItem)itm.Tag;

                LaunchDRMAction.launchDRM(dispatcher, m_framework, model.getDRM(), null);
            }
            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl::LibraryTreeCtrl_launchDRM() Catch()");
                logger.severe(ex.ToString());
            }

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_launchDRM");
            }
        }

        #endregion

        /// <summary>
        /// Asks LibraryUtils to select the active node's item within its library. The Tag is cast
        /// to ILibraryItem, so other tag types fail the cast and the error is logged.
        /// </summary>
        public void LibraryTreeCtrl_FindInTree(System.Object sender, System.EventArgs e)
        {
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_FindInTree");
            }
            
            try
            {
                TreeNode tn = getActiveNode();

                if (tn != null)
                {
                    ILibraryDispatcher dispatcher = getActiveLibrary(tn);

                    LibraryUtils.selectItem(dispatcher, (ILibraryItem) tn.Tag);
                }
            }
            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl::LibraryTreeCtrl_FindInTree() Catch()");
                logger.severe(ex.ToString());
            }

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_FindInTree");
            }
        }

        /// <summary>
        /// Tracing wrapper around DeleteSelectedAsset, which has its own catch block.
        /// </summary>
        public void LibraryTreeCtrl_DeleteAsset(System.Object sender, System.EventArgs e)
        {
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_DeleteAsset");
            }

            DeleteSelectedAsset();

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_DeleteAsset");
            }
        }

        /// <summary>
        /// Runs DeleteAssetAction only when the active node holds a catalog or display asset
        /// wrapper; these is checks also accept subclasses. The action is initialised with this
        /// control rather than given the asset directly.
        /// </summary>
        private void DeleteSelectedAsset()
        {
            try
            {
                TreeNode tn = getActiveNode();

                if (tn != null)
                {
                    if (tn.Tag is CatalogAssetWrapper || tn.Tag is DisplayAssetWrapper)
                    {
                        DeleteAssetAction wfu = new DeleteAssetAction();

                        wfu.Init(this);

                        wfu.Run();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl::LibraryTreeCtrl_DeleteAsset Catch()");
                logger.severe(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the asset for editing when the active node's Tag implements
        /// IAssetIdentifierWrapper.
        /// </summary>
        public void LibraryTreeCtrl_EditAsset(System.Object sender, System.EventArgs e)
        {
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_EditAsset");
            }
            
            try
            {
                TreeNode tn = getActiveNode();

                if (tn != null && tn.Tag is IAssetIdentifierWrapper)
                {
                    EditAsset(tn.Tag);
                }
            }
            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl::LibraryTreeCtrl_EditAsset() Catch()");
                logger.severe(ex.ToString());
            }

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_EditAsset");
            }
        }

        /// <summary>
        /// Unlocks catalog assets only; any other selection is ignored without a message.
        /// </summary>
        public void LibraryTreeCtrl_UnlockAsset(System.Object sender, System.EventArgs e)
        {
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_UnlockAsset");
            }
            
            try
            {
                TreeNode tn = getActiveNode();

                if (tn != null)
                {
                    if (tn.Tag is CatalogAssetWrapper)
                    {
                        UnlockAssetAction wfu = new UnlockAssetAction();

                        wfu.Init(this);

                        wfu.Run();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl::LibraryTreeCtrl_UnlockAsset() Catch()");
                logger.severe(ex.ToString());
            }

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_UnlockAsset");
            }
        }

        /// <summary>
        /// Dispatches on the active node's Tag. Assets open in the info view, queries open their
        /// page, reference models launch, catalog assets open for editing, and a disconnected
        /// library node connects. The query-creation handlers also call this with null arguments to
        /// act on the current selection.
        /// </summary>
        public void LibraryTreeCtrl_DoubleClick(System.Object sender, System.EventArgs e)
        {
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_DoubleClick");
            }
            
            try
            {
                TreeNode tn = getActiveNode();

                // The checks for DisplayAssetWrapper, SubscribedAssetWrapper, ReferenceModelItem
                // and CatalogAssetWrapper compare exact types, so subclasses fall through them.
                // FavoriteAsset, AssetQueryIdentifierWrapper and ILibraryDispatcher use is and
                // accept subclasses.
                if (tn != null)
                {
                    // assets / query results
                    if (tn.Tag.GetType() == typeof(DisplayAssetWrapper))
                    {
                        OpenAsset(tn.Tag);
                    }
                    else if (tn.Tag is FavoriteAsset)
                    {
                        OpenFavAsset(tn.Tag);
                    }
                    else if (tn.Tag.GetType() == typeof(SubscribedAssetWrapper))
                    {
                        OpenSubscribedAsset(tn.Tag);
                    }
                        // query
                    else if (tn.Tag is AssetQueryIdentifierWrapper)
                    {
                        OpenQuery(tn.Tag);
                    }
                    else if (tn.Tag.GetType() == typeof(ReferenceModelItem))
                    {
                        LibraryTreeCtrl_launchDRM(null, null);
                    }
                    else if (tn.Tag.GetType() == typeof(CatalogAssetWrapper))
                    {
                        EditAsset(tn.Tag);
                    }
                    else if (tn.Tag is ILibraryDispatcher)
                    {
                        // close down the tooltip belloon in-case someone decides to use stop watch pattern for double clicks!!!!!
                        CloseBallonTip();

                        // A library node that is already connected does nothing further here.
                        ILibraryDispatcher dispatcher = (ILibraryDispatcher)tn.Tag;

                        if (!dispatcher.isConnected())
                        {
                            this.LibraryTreeCtrl_Connect(null, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl::LibraryTreeCtrl_DoubleClick() Catch()");
                logger.severe(ex.ToString());
            }

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_DoubleClick");
            }
        }

        /// <summary>
        /// Toolbar New Query path. The wizard's first page chooses the query type and is loaded
        /// with the dispatcher rather than a query wrapper, and the finished query is read back
        /// from the QW_QUERY_OBJECT wizard property. Its exact runtime type selects
        /// createModelBasedQuery or createStandardQuery; a null property does nothing, and any
        /// other type is logged.
        /// </summary>
        private void LibraryTreeCtrl_NewTypedQuery(System.Object sender, System.EventArgs e)
        {
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_NewTypedQuery");
            }
            
            try
            {
                ILibraryDispatcher libraryDispatcher = getActiveLibrary(treeViewLibrary.SelectedNode);
                AssetQueryWizard newQueryWiz = new AssetQueryWizard();
                AbstractWizard wiz = newQueryWiz.getAbstractWizard();

                // add QueryTypeSelectPage

                QueryTypeSelectPage queryTypeSelectPage = new QueryTypeSelectPage();
                wiz.AddPage(queryTypeSelectPage);

                // load library identification into the page
                        
                wiz.LoadInfo(libraryDispatcher);

                // add QueryNFRsPage
                QueryNFRsPage nfrPage = new QueryNFRsPage();
                wiz.AddPage(nfrPage);

                wiz.SetPageActive(0);

                System.Windows.Forms.DialogResult returnVal = newQueryWiz.ShowDialog(m_framework.GetHandle());
                if (returnVal == DialogResult.OK)
                {
                    object o = wiz.getProperty(WizardConsts.QW_QUERY_OBJECT);

                    if (o != null)
                    {
                        if (o.GetType().Equals(typeof(ModelBasedQuery)))
                        {
                            ModelBasedQuery query = (ModelBasedQuery)o;

                            AssetQueryIdentifier identifier =
                                libraryDispatcher.createModelBasedQuery((ModelBasedQuery) query);

                            // The same anonymous-versus-double-click choice as in the other
                            // query-creation handlers.
                            if (libraryDispatcher.getProjectUser().isAnonymous())
                            {
                                OpenQuery(new AssetQueryIdentifierWrapper(identifier, libraryDispatcher));
                            }
                            else
                            {
                                LibraryTreeCtrl_DoubleClick(null, null);
                            }
                        }
                        else if (o.GetType().Equals(typeof(StandardQuery)))
                        {
                            StandardQuery query = (StandardQuery)o;

                            AssetQueryIdentifier identifier =
                                libraryDispatcher.createStandardQuery((StandardQuery) query);

                            if (libraryDispatcher.getProjectUser().isAnonymous())
                            {
                                OpenQuery(new AssetQueryIdentifierWrapper(identifier, libraryDispatcher));
                            }
                            else
                            {
                                LibraryTreeCtrl_DoubleClick(null, null);
                            }
                        }
                        else
                        {
                            logger.severe("unknown QueryType , ASSERT(FALSE)");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl::LibraryTreeCtrl_NewTypedQuery() Catch()");
                logger.severe(ex.ToString());
            }

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_NewTypedQuery");
            }
        }

        /// <summary>
        /// Shows the filter dialog for the selected library's filter. It then switches the
        /// drop-down button to the filter icon and tooltip, so a plain click repeats Filter; the
        /// switch happens even if the dialog failed or was cancelled.
        /// </summary>
        private void LibraryTreeCtrl_Filter(System.Object sender, System.EventArgs e)
        {
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_Filter");
            }
            
            try
            {
                ILibraryDispatcher dispatcher = getActiveLibrary(treeViewLibrary.SelectedNode);
                FilterDialog dialog = new FilterDialog(dispatcher.getFilter());

                System.Windows.Forms.DialogResult returnVal = dialog.ShowDialog(m_framework.GetHandle());
            }
            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl::LibraryTreeCtrl_Filter() Catch()");
                logger.severe(ex.ToString());
            }

            this.butDropDown.ImageIndex = IconManager.getImageNum("filter.gif");
            this.butDropDown.ToolTipText = "Filter";

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_Filter");
            }
        }

        /// <summary>
        /// Shows the classifier sort dialog. Only when it returns OK and reports Dirty is the
        /// active user saved back with updateUser. The drop-down button is then switched back to
        /// Profile.
        /// </summary>
        private void LibraryTreeCtrl_Profile(System.Object sender, System.EventArgs e)
        {
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("LibraryTreeCtrl", "LibraryTreeCtrl_Profile");
            }
            
            try
            {
                ILibraryDispatcher dispatcher = getActiveLibrary(treeViewLibrary.SelectedNode);
                SortClassifiersDialog dialog = new SortClassifiersDialog();

                System.Windows.Forms.DialogResult returnVal = dialog.ShowDialog(m_framework.GetHandle());

                if (returnVal == DialogResult.OK)
                {
                    if (dialog.Dirty)
                    {
                        try
                        {
                            // A failed user update is shown in a message box rather than logged.
                            dispatcher.updateUser(dispatcher.getLibraryModel().getActiveUser(), true);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl::LibraryTreeCtrl_Profile() Catch()");
                logger.severe(ex.ToString());
            }

            this.butDropDown.ToolTipText = "Profile";
            this.butDropDown.ImageIndex = IconManager.getImageNum("profiles.gif");

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "LibraryTreeCtrl_Profile");
            }
        }


        /// <summary>
        /// Delete on a selected node marks the key as handled and calls deleteAction, the same
        /// routine the toolbar Delete button uses.
        /// </summary>
        private void treeViewLibrary_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                TreeNode selectedNode = this.getActiveNode();

                if (selectedNode != null && e.KeyCode == Keys.Delete)
                {
                    e.Handled = true;

                    deleteAction((Node)selectedNode);
                }
            }
            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl::LibraryTreeCtrl_KeyPress() Catch()");
                logger.severe(ex.ToString());
            }
        }

        private void treeViewLibrary_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Enter opens the selection as a double-click would, except that catalog assets and
        /// library nodes are not handled here. BeforeLabelEdit detaches this handler, so the Enter
        /// that commits a rename doesn't also open the query.
        /// </summary>
        private void treeViewLibrary_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                TreeNode selectedNode = this.getActiveNode();

                if (selectedNode != null && e.KeyCode == Keys.Enter)
                {
                    e.Handled = true;
                    // assets / query results
                    if (selectedNode.Tag.GetType() == typeof(DisplayAssetWrapper))
                    {
                        OpenAsset(selectedNode.Tag);
                    }
                    else if (selectedNode.Tag is FavoriteAsset)
                    {
                        OpenFavAsset(selectedNode.Tag);
                    }
                    else if (selectedNode.Tag.GetType() == typeof(SubscribedAssetWrapper))
                    {
                        OpenSubscribedAsset(selectedNode.Tag);
                    }
                        // query
                    else if (selectedNode.Tag is AssetQueryIdentifierWrapper)
                    {
                        OpenQuery(selectedNode.Tag);
                    }
                    else if (selectedNode.Tag.GetType() == typeof(ReferenceModelItem))
                    {
                        LibraryTreeCtrl_launchDRM(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl::LibraryTreeCtrl_KeyPress() Catch()");
                logger.severe(ex.ToString());
            }
        }

        /// <summary>
        /// Routes toolbar clicks by button identity. The drop-down button runs whichever command
        /// its current icon shows, so after Filter is chosen from its menu, clicking the button
        /// repeats Filter until Profile is chosen.
        /// </summary>
        private void toolBarTop_ButtonClick(object sender, LLToolBarButtonClickEventArgs e)
        {
            try
            {
                if (e.Button.Equals(this.butNewCon))
                {
                    this.LibraryTreeCtrl_NewConnection(this, new EventArgs());
                }
                else if (e.Button.Equals(this.butNewQuery))
                {
                    this.LibraryTreeCtrl_NewTypedQuery(this, new EventArgs());
                }
                else if (e.Button.Equals(this.butRunQuery))
                {
                     this.LibraryTreeCtrl_QueryRun(this, new EventArgs());
                }
                else if (e.Button.Equals(this.butDelete))
                {
                    TreeNode selectedNode = this.getActiveNode();

                    if ( selectedNode != null )
                    {
                        this.deleteAction((Node)selectedNode);
                    }
                }
                else if (e.Button.Equals(this.butRefresh))
                {
                    this.refresh();
                }
                else if (e.Button.Equals(this.butDropDown))
                {
                    int imageIndex = this.butDropDown.ImageIndex;

                    // getImageNum is evaluated on each click and compared with the button's
                    // current index; any index other than the profile icon runs Filter.
                    if (imageIndex == IconManager.getImageNum("profiles.gif"))
                    {
                        LibraryTreeCtrl_Profile(null, null);
                    }
                    else
                    {
                        LibraryTreeCtrl_Filter(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.severe(ex.ToString());
            }
        }
        #endregion EventHandlers

        /// <summary>
        /// Later calls through m_framework use the object passed in.
        /// </summary>
        public void SetFramework(FrameworkObj FObj)
        {
            m_framework = FObj;
        }

        /// <summary>
        /// Opens a display asset in the info view by its URN and library.
        /// </summary>
        public void OpenAsset(Object tag)
        {
            DisplayAssetWrapper wrapper = (DisplayAssetWrapper)tag;

            OpenAsset(wrapper.getURN(), wrapper.getLibrary());
        }

        /// <summary>
        /// Creates the info view if needed, loads the asset into it and makes the window visible.
        /// </summary>
        public void OpenAsset(string assetURN, ILibraryDispatcher lib)
        {
            InfoViewCtrl ctrl =
                (InfoViewCtrl)m_framework.OpenOrCreateToolWindow(ASSET_INFO_CTRL_GUID);

            ctrl.LoadAssetInfo(assetURN, lib);
            ctrl.setVisible(true);
        }

        /// <summary>
        /// A favorite asset opens by the URN and library it stores, the same way as a direct asset.
        /// </summary>
        public void OpenFavAsset(Object tag)
        {
            FavoriteAsset asset = (FavoriteAsset)tag;

            OpenAsset(asset.getAssetURN(), asset.getLibrary());
        }

        /// <summary>
        /// A subscribed asset opens by its wrapper's URN and library.
        /// </summary>
        public void OpenSubscribedAsset(Object tag)
        {
            SubscribedAssetWrapper wrapper = (SubscribedAssetWrapper)tag;
            OpenAsset(wrapper.getURN(), wrapper.getLibrary());
        }

        /// <summary>
        /// Opens a query page in the info view. A wrapper whose type equals the TCS type loads as a
        /// model-based query; every other type loads as a standard query.
        /// </summary>
        public void OpenQuery(Object tag)
        {
            AssetQueryIdentifierWrapper wrapper = (AssetQueryIdentifierWrapper)tag;

            InfoViewCtrl ctrl =
                (InfoViewCtrl)m_framework.OpenOrCreateToolWindow(ASSET_INFO_CTRL_GUID);

            if (AssetQueryIdentifierWrapper.getTYPE_TCS().Equals(wrapper.getType()))
            {
                ctrl.LoadModelBasedQueryInfo(wrapper);
            }
            else
            {
                ctrl.LoadStandardQueryInfo(wrapper);
            }

            ctrl.setVisible(true);
        }

        /// <summary>
        /// Edits by asset id, whereas OpenAsset works from the URN.
        /// </summary>
        public void EditAsset(Object tag)
        {
            IAssetIdentifierWrapper wrapper = (IAssetIdentifierWrapper)tag;
            EditAsset(wrapper.getId(), wrapper.getLibrary());
        }


        /// <summary>
        /// Opens or creates the info view and puts it into edit mode for the asset.
        /// </summary>
        public void EditAsset(String assetId, ILibraryDispatcher lib)
        {
            InfoViewCtrl ctrl = (InfoViewCtrl)m_framework.OpenOrCreateToolWindow(ASSET_INFO_CTRL_GUID);

            ctrl.EditAssetInfo(assetId, lib);

            ctrl.setVisible(true);
        }

        /// <summary>
        /// Asks for confirmation with an OK/Cancel warning built from localized templates, then
        /// removes the node's favorite through the library's Favorites; Cancel leaves it in place.
        /// </summary>
        void DeleteFavItem(Node SelectedNode, ILibraryDispatcher Lib)
        {
            Favorites fav = Lib.getFavorites();
            FavoriteAsset asset = (FavoriteAsset)SelectedNode.Tag;

            // Every kind of deletion uses the same header and message resource keys, with the kind
            // name and the item's title filled in.
            String dlgTitle = string.Format(LibraryMessages.GetString("DELETE_DILAOG_HEADER"),
                                            LibraryMessages.GetString("FAVORITE_ASSET"));

            String dlgMessage = string.Format(LibraryMessages.GetString("DELETE_DILAOG_MESSAGE"),
                                              LibraryMessages.GetString("FAVORITE_ASSET"),
                                              asset.getDisplayTitle());

            if (MessageBox.Show(dlgMessage, dlgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) ==
                System.Windows.Forms.DialogResult.OK)
            {
                fav.removeFavAsset(SelectedNode);
            }
        }

        /// <summary>
        /// Walks up from the given node until it reaches a node whose Tag implements
        /// ILibraryDispatcher, so any node resolves to the library root above it. Example: a query
        /// under a folder under a library root returns the root's dispatcher after two Parent
        /// steps. A null node, or walking past the root, dereferences null and throws
        /// NullReferenceException, which the callers' catch blocks log.
        /// </summary>
        ILibraryDispatcher getActiveLibrary(TreeNode SelectedNode)
        {
            if (SelectedNode.Tag is ILibraryDispatcher)
            {
                return (ILibraryDispatcher)SelectedNode.Tag;
            }

            return getActiveLibrary(SelectedNode.Parent);
        }

        /// <summary>
        /// Returns null for an empty tree; otherwise returns the selected node, which may still be
        /// null.
        /// </summary>
        TreeNode getActiveNode()
        {
            if (treeViewLibrary.Nodes.Count > 0)
            {
                return treeViewLibrary.SelectedNode;
            }

            return null;
        }

        /// <summary>
        /// Stops listening to the dispatcher and removes its viewer's root node from the tree. The
        /// dispatcher itself is not disconnected here.
        /// </summary>
        void removeLibraryFromTree(ILibraryDispatcher lib)
        {
            lib.removeLibraryDispatcherListener(this);

            Node rootNode = (Node) lib.getViewer().getRoot();
            
            rootNode.Remove();
            
            rootNode = null;
        }

        /// <summary>
        /// Create tree node representing the whole library and add it to library tree
        /// </summary>

        Node addLibraryToTree(ILibraryDispatcher lib)
        {
            //	Create a library node and set it as a new root			    			
            Node node = (Node) AssetTreeNodeBuilder.createNode(lib);

            // The viewer ties the new root node to the dispatcher and is stored on it, so
            // handleLibraryDispatcherEvent and removeLibraryFromTree can later find this node
            // through lib.getViewer().getRoot().
            VSAssetTreeViewer viewer = new VSAssetTreeViewer(node, lib);

            lib.setViewer(viewer);
  
            //	register me
            lib.addLibraryDispatcherListener(this);

            treeViewLibrary.SelectedNode = node;
            treeViewLibrary.Nodes.Add(node);
            return node;
        }

        /// <summary>
        /// Reconnects the selected library. A LibraryException marks the library disconnected,
        /// refreshes its root node and reports the dumped target exception in a dialog. Menus are
        /// updated in both cases, and any other exception propagates to the toolbar handler, which
        /// logs it.
        /// </summary>
        private void refresh()
        {
            ILibraryDispatcher dispatcher = getActiveLibrary(treeViewLibrary.SelectedNode);

            try
            {
                m_framework.getLibraryManager().reconnect(dispatcher);
            }
            catch (LibraryException le)
            {
                dispatcher.setConnected(false);
                IAssetTreeViewer viewer = dispatcher.getViewer();
                IAssetTreeNode node = viewer.getRoot();
                viewer.refresh(node);

                String message = com.selrorex.common.Helper.dumpException(le.getTargetException());

                LibOperExceptionDialog dlg = new LibOperExceptionDialog("Operation Failed",
                                                                        "Can not refresh library connection '" +
                                                                        dispatcher.getConnectionName() + "'.", message);

                dlg.ShowDialog();
            }

            updateMenus();
        }

        /// <summary>
        /// Asks for confirmation, closes any open page for the query, and deletes the query through
        /// its library only if that page closed or none was open. Library exceptions are left to
        /// the callers, which turn permission errors into messages.
        /// </summary>
        private void deleteQuery(Object Tag)
        {
            AssetQueryIdentifierWrapper query = (AssetQueryIdentifierWrapper)Tag;

            ILibraryDispatcher lib = query.getLibrary();

            String dlgTitle = "";
            String dlgMessage = "";

            String type = "";

            // TAQ marks a standard query; any other type is labelled and looked up as a
            // model-based search.
            if (query.getType().Equals(AssetQueryIdentifierWrapper.getTYPE_TAQ()))
            {
                type = LibraryMessages.GetString("ASSET_QUERY");
            }
            else
            {
                type = LibraryMessages.GetString("MBS_QUERY");
            }

            dlgTitle = string.Format(LibraryMessages.GetString("DELETE_DILAOG_HEADER"), type);

            dlgMessage = string.Format(LibraryMessages.GetString("DELETE_DILAOG_MESSAGE"), type, query.getDisplayTitle());

            if (MessageBox.Show(dlgMessage, dlgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) ==
                System.Windows.Forms.DialogResult.OK)
            {
                // OpenOrCreateToolWindow may create the info view just to search it for the page.
                InfoViewCtrl ivc =
                    (InfoViewCtrl) m_framework.OpenOrCreateToolWindow(ASSET_INFO_CTRL_GUID);

                ITabPage tbPage = null;

                if (query.getType().Equals(AssetQueryIdentifierWrapper.getTYPE_TAQ()))
                {
                    tbPage = ivc.FindPage(query.getURN(), PageType.ASSET_QUERY_PAGE);
                }
                else
                {
                    tbPage = ivc.FindPage(query.getURN(), PageType.MBS_QUERY_PAGE);
                }

                bool confirmPageClose = true;

                // Remove query editor page if opened 
                if (tbPage != null)
                {
                    // PageClose reports whether the page actually closed; a false result leaves
                    // the query undeleted.
                    confirmPageClose = ivc.PageClose(tbPage);
                }

                if (confirmPageClose)
                {
                    lib.deleteAssetQuery(query.getURN());
                }
            }
        }

        /// <summary>
        /// Same confirm-then-remove pattern as DeleteFavItem, applied to a favorite folder node.
        /// </summary>
        void DeleteFavFolder(Node SelectedNode, ILibraryDispatcher Lib)
        {
            Favorites fav = Lib.getFavorites();
            FavoriteFolder folder = (FavoriteFolder)SelectedNode.Tag;

            String dlgTitle = string.Format(LibraryMessages.GetString("DELETE_DILAOG_HEADER"),
                                            LibraryMessages.GetString("FAVORITE_FOLDER"));

            String dlgMessage = string.Format(LibraryMessages.GetString("DELETE_DILAOG_MESSAGE"),
                                              LibraryMessages.GetString("FAVORITE_FOLDER"),
                                              folder.getDisplayTitle());

            if (MessageBox.Show(dlgMessage, dlgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) ==
                System.Windows.Forms.DialogResult.OK)
            {
                fav.removeFavFolder(SelectedNode);
            }
        }

        /// <summary>
        /// Remove dispatcher from library tree and disconnect it
        /// </summary>

        void DeleteConnection(TreeNode ActiveNode, ILibraryDispatcher lib)
        {
            // The confirmation names the connection. On OK, a connected library is disconnected
            // first, and if disconnect returns false the method stops before anything is removed.
            // Only then are the dispatcher dropped from the manager and its node from the tree,
            // followed by a menu update.
            String dlgTitle = string.Format(LibraryMessages.GetString("DELETE_DILAOG_HEADER"),
                                            LibraryMessages.GetString("CONNECTION"));

            String dlgMessage = string.Format(LibraryMessages.GetString("DELETE_DILAOG_MESSAGE"),
                                              LibraryMessages.GetString("CONNECTION"),
                                              lib.getConnectionName());

            if (MessageBox.Show(dlgMessage, dlgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) ==
                System.Windows.Forms.DialogResult.OK)
            {
                // disconnect from library if we need to
                if (lib.isConnected())
                {
                    // A false return aborts the whole delete and leaves the connection listed and
                    // connected.
                    if (!m_framework.getLibraryManager().disconnect(lib))
                    {
                        return;
                    }
                }

                // remove from library manager dispatcher list;
                m_framework.getLibraryManager().removeLibraryDispatcher(lib);

                // remove from library tree
                removeLibraryFromTree(lib);
                updateMenus();
            }
        }

        /// <summary>
        /// Update the abilities of all menu items for a tree
        /// </summary>

        void updateMenus()
        {
            // Resets the toolbar buttons to disabled, then enables buttons for the selected node's
            // kind. Run Query is also added to or removed from the toolbar depending on whether
            // the library's user is anonymous. An exception after the reset, such as one from a
            // null selection, stops the update and is logged.
            try
            {
                TreeNode node = this.treeViewLibrary.SelectedNode;
                // New Connection is never reset here, so it stays enabled for every selection.
                this.butNewQuery.Enabled = false;
                this.butDelete.Enabled = false;
                this.butDelete.ToolTipText = "Delete";
                this.butRunQuery.Enabled = false;
                this.butRefresh.Enabled = false;
                this.butDropDown.Enabled = false;

                ILibraryDispatcher lib = getActiveLibrary(node);

                if (lib != null && lib.isConnected() && lib.getProjectUser() != null)
                {
                    // This check runs only when the library is connected and has a project user,
                    // so a disconnected library keeps the toolbar layout left by the last
                    // connected one.
                    if (lib.isAnonymous() && this.toolBarTop.Buttons.Contains(this.butRunQuery))
                    {
                        this.toolBarTop.Buttons.Remove(this.butRunQuery);
                    }

                    if (!lib.isAnonymous() && !this.toolBarTop.Buttons.Contains(this.butRunQuery))
                    {
                        // With Run Query removed, the buttons are New Connection, New Query,
                        // Delete, Refresh and the drop-down, so index 3 puts the reinserted button
                        // between Delete and Refresh.
                        this.toolBarTop.Buttons.Insert(3, this.butRunQuery);
                    }
                }

                // New Query is denied to an anonymous user whose library already holds both
                // standard and model-based queries, and whenever no library was found.
                bool enableNewQuery = true;

                if (lib != null)
                {
                    // Example: an anonymous user with one standard query and no model-based query
                    // keeps New Query enabled, and adding a model-based query disables it. This is
                    // why queryAdded and queryRemoved refresh the menus for anonymous libraries.
                    if (lib.getProjectUser() != null && lib.isAnonymous() &&
                        !lib.getLibraryModel().getStandardQueries().isEmpty() &&
                        !lib.getLibraryModel().getModelBasedQueries().isEmpty())
                    {
                        enableNewQuery = false;
                    }
                }
                else
                {
                    enableNewQuery = false;
                }

                // A library node enables New Query, Refresh and the drop-down only while
                // connected, but always enables Delete, so a disconnected connection can still be
                // removed.
                if (node.Tag is ILibraryDispatcher)
                {
                    if (lib.isConnected())
                    {
                        this.butNewQuery.Enabled = enableNewQuery;
                        this.butRefresh.Enabled = true;
                        // filter, profile
                        this.butDropDown.Enabled = true;
                    }
                    this.butDelete.Enabled = true;
                    this.butDelete.ToolTipText = "Delete ILibraryDispatcher Connection";
                }
                else if (node.Tag is AssetQueryIdentifierWrapper)
                {
                    this.butRefresh.Enabled = true;
                    this.butNewQuery.Enabled = enableNewQuery;
                    this.butDelete.Enabled = true;
                    this.butDelete.ToolTipText = "Delete Query";
                    // Query nodes are the only selection that enables Run Query.
                    this.butRunQuery.Enabled = true;

                        // filter, profile
                    this.butDropDown.Enabled = true;
                }
                else if (node.Tag.GetType() == typeof(DisplayAssetWrapper))
                {
                    this.butRefresh.Enabled = true;
                    this.butNewQuery.Enabled = enableNewQuery;
                        // filter, profile
                    this.butDropDown.Enabled = true;

                    // Display assets get Delete only for asset catalogers, which is the same check
                    // deleteAction makes.
                    if (lib.isAssetCataloger())
                    {
                        this.butDelete.Enabled = true;
                        this.butDelete.ToolTipText = "Delete Asset";
                    }
                }
                else if (node.Tag.GetType() == typeof(FavoriteAsset))
                {
                    this.butRefresh.Enabled = true;
                    this.butDropDown.Enabled = true;
                    this.butNewQuery.Enabled = enableNewQuery;
                    this.butDelete.Enabled = true;
                    this.butDelete.ToolTipText = "Remove Favorite Asset";
                }
                else if (node.Tag.GetType() == typeof(FavoriteFolder))
                {
                    FavoriteFolder folder = (FavoriteFolder) node.Tag;
                    
                    // A read-only favorite folder keeps Delete disabled, and folders get no
                    // Refresh.
                    if (!folder.isReadOnly())
                    {
                        this.butDelete.Enabled = true;
                        this.butDelete.ToolTipText = "Remove Favorite Folder";
                    }
                    this.butNewQuery.Enabled = enableNewQuery;
                    
                        // filter, profile
                    this.butDropDown.Enabled = true;
                }
                else if (node.Tag.GetType() == typeof(CatalogAssetWrapper))
                {
                    this.butDelete.Enabled = true;
                    this.butRefresh.Enabled = true;
                    this.butNewQuery.Enabled = enableNewQuery;
                    this.butDelete.ToolTipText = "Delete Asset";

                    // filter, profile
                    this.butDropDown.Enabled = true;
                }
                else
                {
                    // Any other tag, such as a folder item or a reference model, gets Refresh, the
                    // drop-down and New Query but no Delete.
                    this.butRefresh.Enabled = true;
                    // filter, profile
                    this.butDropDown.Enabled = true;
                    this.butNewQuery.Enabled = enableNewQuery;
                }
            }
            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl::updateMenus() Catch()");
                logger.severe(ex.ToString());
            }
        }

        /// <summary>
        /// Always returns false and skips the base preprocessing, so keystrokes go on to the tree's
        /// own key handlers.
        /// </summary>
        public override bool PreProcessMessage(ref Message msg)
        {
            return false;
        }

        /// <summary>
        /// Shared by the Delete key and the toolbar button; it picks the delete routine from the
        /// node's Tag. The favorites root folder can't be deleted, display assets are deleted only
        /// for catalogers, and query delete errors are shown in message boxes here because
        /// deleteQuery passes them through.
        /// </summary>
        private void deleteAction(Node SelectedNode)
        {
            if (SelectedNode.Tag.GetType() == typeof(FavoriteAsset))
            {
                ILibraryDispatcher dispatcher = getActiveLibrary(SelectedNode);

                DeleteFavItem(SelectedNode, dispatcher);
            }
            else if (SelectedNode.Tag.GetType() == typeof(FavoriteFolder))
            {
                ILibraryDispatcher dispatcher = getActiveLibrary(SelectedNode);

                Favorites favorites = dispatcher.getFavorites();

                // Comparing with getFavRoot() makes the root folder of the favorites branch skip
                // deletion without a message.
                if (!SelectedNode.Equals(favorites.getFavRoot()))
                {
                    DeleteFavFolder(SelectedNode, dispatcher);
                }
            }
            else if (SelectedNode.Tag is AssetQueryIdentifierWrapper)
            {
                try
                {
                    deleteQuery(SelectedNode.Tag);
                }
                catch (LibraryException libEx)
                {
                    Exception ex = libEx.getTargetException();
                
                    if( ex is NotAllowedOperationException )
                    {
                        MessageBox.Show("Unable to delete Model Based Search: User must either be a Usage Controller on the library, Project Manager on this project, or the creator and only modifier of this search.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch (Exception ex)
                {
                    Exception ex2 = ex.InnerException;

                    if(ex2 is NotAllowedOperationException)
                    {
                        MessageBox.Show("Unable to delete Model Based Search: User must either be a Usage Controller on the library, Project Manager on this project, or the creator and only modifier of this search.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            else if (SelectedNode.Tag is ILibraryDispatcher)
            {
                ILibraryDispatcher dispatcher = getActiveLibrary(SelectedNode);

                DeleteConnection(SelectedNode, dispatcher);
            }
            else if (SelectedNode.Tag.GetType() == typeof(CatalogAssetWrapper))
            {
                //  stay in place when asset gets deleted

                DeleteSelectedAsset();
            }
            else if (SelectedNode.Tag.GetType() == typeof(DisplayAssetWrapper))
            {
                ILibraryDispatcher dispatcher = getActiveLibrary(SelectedNode);

                if (dispatcher.isAssetCataloger())
                {
                    DeleteSelectedAsset();
                }
            }
        }

        /// <summary>
        /// Every selection change recomputes the toolbar.
        /// </summary>
        private void treeViewLibrary_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering("LibraryTreeCtrl", "treeViewLibrary_AfterSelect");
            }
            
            updateMenus();
            
            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "treeViewLibrary_AfterSelect");
            }
        }

        /// <summary>
        /// Before the drop-down opens, both menu items are disabled; they are enabled again only
        /// when a node is selected and its library is connected.
        /// </summary>
        private void toolBarTop_ButtonDropDown(object sender, com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLToolBarButtonClickEventArgs e)
        {
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering("LibraryTreeCtrl", "toolBarTop_ButtonDropDown");
            }

            try
            {
                this.m_filterMenuItem.Enabled = false;
                this.m_profileMenuItem.Enabled = false;

                if (treeViewLibrary.SelectedNode != null &&
                    treeViewLibrary.SelectedNode != null)
                {
                    ILibraryDispatcher lib = getActiveLibrary(treeViewLibrary.SelectedNode);

                    if (lib.isConnected())
                    {
                        this.m_filterMenuItem.Enabled = true;
                        this.m_profileMenuItem.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.severe("LibraryTreeCtrl::toolBarTop_ButtonDropDown() Catch()");
                logger.severe(ex.ToString());
            }
            

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("LibraryTreeCtrl", "toolBarTop_ButtonDropDown");
            }
        }

        /// <summary>
        /// Starts a drag for display, subscribed and favorite assets, passing the wrapper object
        /// itself. WinForms offers that object under its full type name, which is the format
        /// DragOver and DragDrop look for. A catalog asset node starts no drag.
        /// </summary>
        private void treeViewLibrary_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            if (e.Item != null)
            {
                TreeNode node = (TreeNode) e.Item;

                if (node != null && node.Tag != null)
                {
                    if (node.Tag.GetType().Equals(typeof(DisplayAssetWrapper)))
                    {
                        DisplayAssetWrapper wrapper = (DisplayAssetWrapper) node.Tag;

                        this.DoDragDrop(wrapper, DragDropEffects.Copy | DragDropEffects.Move);
                    }

                    if (node.Tag.GetType().Equals(typeof(SubscribedAssetWrapper)))
                    {
                        SubscribedAssetWrapper wrapper = (SubscribedAssetWrapper) node.Tag;

                        this.DoDragDrop(wrapper, DragDropEffects.Copy | DragDropEffects.Move);
                    }

                    if (node.Tag.GetType().Equals(typeof(FavoriteAsset)))
                    {
                        FavoriteAsset wrapper = (FavoriteAsset) node.Tag;

                        this.DoDragDrop(wrapper, DragDropEffects.Copy | DragDropEffects.Move);

                    }

                    if (node.Tag.GetType().Equals(typeof(CatalogAssetWrapper)))
                    {
                        ILibraryDispatcher dispatcher = getActiveLibrary(treeViewLibrary.SelectedNode);

                        CatalogAssetWrapper assetWrapper = (CatalogAssetWrapper)node.Tag;
                    }
                }
            }
        }

        /// <summary>
        /// Decides the drop effect from the node under the cursor. A favorites target (the
        /// favorites branch node or a writable FavoriteFolder) accepts a copy unless it already
        /// holds that URN. Subscribed-asset targets defer to subscribedAssets_DragOver, and every
        /// other node refuses.
        /// </summary>
        private void treeViewLibrary_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data != null)
            {
                if (e.Data.GetDataPresent(typeof(DisplayAssetWrapper).FullName) ||
                    e.Data.GetDataPresent(typeof(SubscribedAssetWrapper).FullName) ||
                    e.Data.GetDataPresent(typeof(FavoriteAsset).FullName))
                {
                    // e.X and e.Y are screen coordinates, so they are converted to tree client
                    // coordinates before the hit test.
                    Point clientPoint = this.treeViewLibrary.PointToClient(new Point(e.X, e.Y));
                    Node targetNode = (Node) this.treeViewLibrary.GetNodeAt(clientPoint.X, clientPoint.Y);

                    if (targetNode != null && targetNode.Tag != null)
                    {
                        // The branch node qualifies only when its Tag is exactly
                        // IntermediateLibraryItem and its branch type is 4, the favorites branch.
                        if ((targetNode.Tag.GetType().Equals(typeof(IntermediateLibraryItem)) &&
                             targetNode.getBranchType() == BRANCH_FAVORITES) ||
                            targetNode.Tag.GetType().Equals(typeof(FavoriteFolder)))
                        {
                            // The favorites come from the library of the selected node, not of the
                            // node under the cursor.
                            ILibraryDispatcher dispatcher = getActiveLibrary(treeViewLibrary.SelectedNode);
                            Favorites favorites = dispatcher.getFavorites();

                            if (targetNode.Tag.GetType().Equals(typeof(FavoriteFolder)))
                            {
                                FavoriteFolder folder = (FavoriteFolder) targetNode.Tag;

                                if (folder.isReadOnly())
                                {
                                    e.Effect = DragDropEffects.None;

                                    return;
                                }
                            }

                            dispatcher = getActiveLibrary(treeViewLibrary.SelectedNode);

                            if (e.Data.GetDataPresent(typeof(DisplayAssetWrapper).FullName))
                            {
                                DisplayAssetWrapper wrapper = (DisplayAssetWrapper) e.Data.GetData(typeof(DisplayAssetWrapper).FullName);

                                // hasAssetInFolder is checked against the target node only, which
                                // prevents a second entry for the same URN in one folder.
                                if (favorites.hasAssetInFolder(targetNode, wrapper.assetURN))
                                {
                                    e.Effect = DragDropEffects.None;

                                    return;
                                }
                                
                                e.Effect = DragDropEffects.Copy;

                                return;
                            }

                            if (e.Data.GetDataPresent(typeof(SubscribedAssetWrapper).FullName))
                            {
                                SubscribedAssetWrapper wrapper = (SubscribedAssetWrapper) e.Data.GetData(typeof(SubscribedAssetWrapper).FullName);

                                if (favorites.hasAssetInFolder(targetNode, wrapper.getURN()))
                                {
                                    e.Effect = DragDropEffects.None;

                                    return;
                                }
                                e.Effect = DragDropEffects.Copy;

                                return;
                            }

                            if (e.Data.GetDataPresent(typeof(FavoriteAsset).FullName))
                            {
                                FavoriteAsset wrapper = (FavoriteAsset)e.Data.GetData(typeof(FavoriteAsset).FullName);
                                if (favorites.hasAssetInFolder(targetNode, wrapper.assetURN))
                                {
                                    e.Effect = DragDropEffects.None;

                                    return;
                                }
                                e.Effect = DragDropEffects.Copy;

                                return;
                            }
                        }
                        else if(targetNode.Tag.GetType().Equals(typeof(SubscribedAssetWrapper)))
                        {
                            subscribedAssets_DragOver(sender, e);
                        }
                        else if(targetNode.Tag.GetType().Equals(typeof(AssetTreeFolderItem)))
                        {
                            if(targetNode.getBranchType() ==  BRANCH_SUBSCRIBED_ASSETS)
                            {
                                subscribedAssets_DragOver(sender, e);
                            }
                            else
                            {
                                e.Effect = DragDropEffects.None ;                                
                            }
                        }
                        else
                        {
                            e.Effect = DragDropEffects.None ;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Accepts only a DisplayAssetWrapper whose URN isn't already a key in the library's
        /// subscribed-assets map; for any other data the effect is left as it was.
        /// </summary>
        private void subscribedAssets_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if(e.Data.GetDataPresent(typeof(DisplayAssetWrapper).FullName))
            {
                DisplayAssetWrapper wrapper = (DisplayAssetWrapper)e.Data.GetData(typeof(DisplayAssetWrapper).FullName);
                
                ILibraryDispatcher lib = getActiveLibrary(this.treeViewLibrary.SelectedNode);
                
                Map subAssets = lib.getLibraryModel().getSubscribedAssets();								

                if (subAssets.containsKey(wrapper.getURN()))
                {
                    e.Effect = DragDropEffects.None;

                    return;
                }
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Repeats DragOver's target rules and performs the drop. A favorites target gets a new
        /// FavoriteAsset built from the dragged item and the selected node's library; a
        /// subscribed-asset target subscribes the asset. WinForms raises DragDrop only when the
        /// last DragOver effect wasn't None, so the refusals made there keep drops off those
        /// targets.
        /// </summary>
        private void treeViewLibrary_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data != null)
            {
                if (e.Data.GetDataPresent(typeof(DisplayAssetWrapper).FullName) ||
                    e.Data.GetDataPresent(typeof(SubscribedAssetWrapper).FullName) ||
                    e.Data.GetDataPresent(typeof(FavoriteAsset).FullName))
                {
                    Point clientPoint = this.treeViewLibrary.PointToClient(new Point(e.X, e.Y));
                    Node targetNode = (Node) this.treeViewLibrary.GetNodeAt(clientPoint.X, clientPoint.Y);

                    if (targetNode != null && targetNode.Tag != null)
                    {
                        if ((targetNode.Tag.GetType().Equals(typeof(IntermediateLibraryItem)) &&
                             targetNode.getBranchType() == BRANCH_FAVORITES) ||
                            targetNode.Tag.GetType().Equals(typeof(FavoriteFolder)))
                        {
                            ILibraryDispatcher dispatcher = getActiveLibrary(treeViewLibrary.SelectedNode);
                            Favorites favorites = dispatcher.getFavorites();

                            if (e.Data.GetDataPresent(typeof(DisplayAssetWrapper).FullName))
                            {
                                DisplayAssetWrapper wrapper = (DisplayAssetWrapper) e.Data.GetData(typeof(DisplayAssetWrapper).FullName);

                                // Display and subscribed wrappers take the URN string from their
                                // DisplayAsset, while a dragged FavoriteAsset is copied field by
                                // field.
                                FavoriteAsset asset = new FavoriteAsset(
                                    wrapper.getDisplayAsset().getAssetName(),
                                    wrapper.getDisplayAsset().getAssetVersion(),
                                    wrapper.getDisplayAsset().getAssetURNString(),
                                    wrapper.getId(),
                                    dispatcher);

                                favorites.addFavAsset(targetNode, asset);

                                return;
                            }

                            if (e.Data.GetDataPresent(typeof(SubscribedAssetWrapper).FullName))
                            {
                                SubscribedAssetWrapper wrapper = (SubscribedAssetWrapper) e.Data.GetData(typeof(SubscribedAssetWrapper).FullName);

                                FavoriteAsset asset = new FavoriteAsset(
                                    wrapper.getDisplayAsset().getAssetName(),
                                    wrapper.getDisplayAsset().getAssetVersion(),
                                    wrapper.getDisplayAsset().getAssetURNString(),
                                    wrapper.getId(),
                                    dispatcher);

                                favorites.addFavAsset(targetNode, asset);

                                return;
                            }

                            if (e.Data.GetDataPresent(typeof(FavoriteAsset).FullName))
                            {
                                FavoriteAsset wrapper = (FavoriteAsset) e.Data.GetData(typeof(FavoriteAsset).FullName);

                                FavoriteAsset asset = new FavoriteAsset(
                                    wrapper.getName(),
                                    wrapper.getVersion(),
                                    wrapper.getAssetURN(),
                                    wrapper.getId(),
                                    dispatcher);

                                favorites.addFavAsset(targetNode, asset);

                                return;
                            }
                        }
                        else if(targetNode.Tag.GetType().Equals(typeof(SubscribedAssetWrapper)))
                        {
                            subscribedAssets_DragDrop(sender, e);
                        }
                        else if(targetNode.Tag.GetType().Equals(typeof(AssetTreeFolderItem)))
                        {
                            if(targetNode.getBranchType() ==  BRANCH_SUBSCRIBED_ASSETS)
                            {
                                subscribedAssets_DragDrop(sender, e);
                            }
                            else
                            {
                                e.Effect = DragDropEffects.None ;                                
                            }
                        }

                        else
                        {
                                e.Effect = DragDropEffects.None ;
                        }

                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes a dragged display or subscribed asset through SubscribeAssetAction; any other
        /// payload is only logged at INFO.
        /// </summary>
        private void subscribedAssets_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            Object displayAssetWrapper = null;

            if (e.Data.GetDataPresent(typeof(DisplayAssetWrapper).FullName))
            {
                displayAssetWrapper = (DisplayAssetWrapper) e.Data.GetData(typeof(DisplayAssetWrapper).FullName);
            }
            else if (e.Data.GetDataPresent(typeof(SubscribedAssetWrapper).FullName))
            {
                displayAssetWrapper = (SubscribedAssetWrapper) e.Data.GetData(typeof(SubscribedAssetWrapper).FullName);
            }

             if (displayAssetWrapper != null)
             {
                SubscribeAssetAction subscAction = new SubscribeAssetAction(displayAssetWrapper);
                subscAction.Run();
             }
            else
            {
                if(logger.isLoggable(Level.INFO))
                {
                    logger.info(CLASS_NAME,"subscribedAssets_DragDrop", "Unrecognized type");
                }
            }    
        }

        /// <summary>
        /// Called on every mouse move. When the cursor is on the balloon node, a 2000 ms hover
        /// timer is started once, provided no balloon is showing and no timer exists. m_showBallon
        /// then blocks restarts until the cursor moves off the node, which resets the timer and
        /// sets the flag again.
        /// </summary>
        private void handleTreeNodeMouseHover(String nodeDisplayName)
        {
            
            // Takes screen coordinates from Cursor.Position rather than the client coordinates in
            // the mouse event.
            this.m_lastTreeNodeHoverPoint = Cursor.Position;

            if(this.onNode(nodeDisplayName, m_lastTreeNodeHoverPoint))
            {
                if(m_showBallon && balloonTip == null && this.treeNodeHoverTimer == null)
                {
                    treeNodeHoverTimer = new System.Windows.Forms.Timer();
                    treeNodeHoverTimer.Interval = HOVER_MILLIS;
                    treeNodeHoverTimer.Enabled = true;
                    treeNodeHoverTimer.Start();
                    // Attaching Tick after Start is harmless, because the timer's ticks are
                    // delivered through this thread's message loop.
                    treeNodeHoverTimer.Tick += new EventHandler(ShowSandBoxBalloonTip);

                }

                m_showBallon = false;
            }
            else
            {
                resetHoverTimer();
                m_showBallon = true;
            }
        }

        /// <summary>
        /// Runs once after the hover delay. It stops and drops the hover timer, shows a balloon at
        /// the stored point, and starts the balloon's 4000 ms timer, whose tick clears the balloon
        /// reference.
        /// </summary>
        private void ShowSandBoxBalloonTip(Object myObject, EventArgs myEventArgs)
        {
            this.resetHoverTimer();

            balloonTip = new SandBoxBalloonTip();

            balloonTip.AnchorPoint = m_lastTreeNodeHoverPoint;
            balloonTip.Show();

            this.balloonTip.startTimer(BALLOON_TIP_MILLIS);
            balloonTip.getTimer().Tick += new EventHandler(OnBalloonTick);
        }

        /// <summary>
        /// Detaching with a new delegate works because delegates compare equal when they have the
        /// same target and method. The field is then set to null so handleTreeNodeMouseHover can
        /// create a fresh timer.
        /// </summary>
        private void resetHoverTimer()
        {
            if(this.treeNodeHoverTimer != null)
            {
                this.treeNodeHoverTimer.Stop();

                this.treeNodeHoverTimer.Enabled = false;
                this.treeNodeHoverTimer.Tick -= new EventHandler(ShowSandBoxBalloonTip);

                this.treeNodeHoverTimer = null;
            }
        }

        /// <summary>
        /// Only clears the reference so a new balloon may be scheduled; the balloon itself is not
        /// closed here.
        /// </summary>
        private void OnBalloonTick(Object myObject, EventArgs myEventArgs)
        {
            if(this.balloonTip != null)
            {
                this.balloonTip = null;
            }           
        }


        /// <summary>
        /// Stops the balloon's timer and closes it at once. It is called before context menus open,
        /// when a library node is double-clicked and when the cursor leaves the tree.
        /// </summary>
        private void CloseBallonTip()
        {
            if (this.balloonTip != null)
            {
                balloonTip.stopTimerAndClose();
                balloonTip = null;
            }
        }

        /// <summary>
        /// Event-handler-shaped wrapper around resetHoverTimer.
        /// </summary>
        private void ResetHoverTimer(Object myObject, EventArgs myEventArgs)
        {
            resetHoverTimer();
        }

        /**
          * Check if cursor is on a node with the given name.
          */
        private bool onNode(String treeNodeDisplayName, Point cursor)
        {

            // Returns true only when exactly one dispatcher is registered, the node under the
            // cursor passes the dispatcher tag check, and that node's display title equals the
            // given name. With two or more libraries registered, this returns false.
            if ( m_framework.getLibraryManager().getLibraryDispatchers().GetLength(0) == 1)
            {
                Point clientPoint = this.treeViewLibrary.PointToClient(cursor);
                
                TreeNode node = this.treeViewLibrary.GetNodeAt(clientPoint.X, clientPoint.Y);
                
                if (node != null && node.Tag != null && node.Tag.GetType().Equals(typeof(ILibraryDispatcher)))
                {
                    ILibraryDispatcher disp = (ILibraryDispatcher)node.Tag;
            
                    // The dispatcher is cast to LibraryDispatcherImpl to read getDisplayTitle().
                    LibraryDispatcherImpl libDispImpl = (LibraryDispatcherImpl)disp;
            
                    if(libDispImpl.getDisplayTitle().Equals(treeNodeDisplayName))
                    {
                        return true;
                    }
                }
            }              

            return false;
        }

        /// <summary>
        /// Every mouse move re-checks the hover against the preconfigured library title.
        /// </summary>
        private void treeViewLibrary_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.handleTreeNodeMouseHover(PRECONFIGURED_LIBRARY_NAME);
        }

        private void treeViewLibrary_MouseLeave(object sender, System.EventArgs e)
        {          
            // reset the mouse hover tree node timer in case we didn't get to one
            resetHoverTimer();

            // check that the mouse left the treeview for good
            Boolean mouseIsWithin = this.treeViewLibrary.Bounds.Contains(this.treeViewLibrary.PointToClient(Control.MousePosition));
            
            // Only when the cursor is outside the tree's Bounds are the balloon closed and
            // hovering re-enabled; otherwise an open balloon stays.
            if(!mouseIsWithin)
            {
                CloseBallonTip();
                m_showBallon = true;
            }
            
        }

        /// <summary>
        /// Keeps the tree in step with the manager: each added dispatcher gets a root node and this
        /// listener.
        /// </summary>
        public void  libraryDispatcherAdded(DispatchingManagerEvent e)
        {
            ILibraryDispatcher lib = (ILibraryDispatcher) e.getSource();
            
            addLibraryToTree(lib);
        }
        
        /// <summary>
        /// Removes the dispatcher's node and this listener when the manager drops the dispatcher.
        /// </summary>
        public void  libraryDispatcherRemoved(DispatchingManagerEvent e)
        {
            ILibraryDispatcher lib = (ILibraryDispatcher) e.getSource();
            
            removeLibraryFromTree(lib);
        }

        /// <summary>
        /// Manager-level connect notices are not used here; connection changes are handled per
        /// dispatcher in libraryConnected and libraryDisconnected.
        /// </summary>
        public void  libraryDispatcherConnected(DispatchingManagerEvent ev)
        {
        }
        
        public void  libraryDispatcherDisonnected(DispatchingManagerEvent ev)
        {
        }
        
        /// <summary>
        /// Publishes the connected user's roles to the framework, then refreshes the library's node
        /// and the toolbar.
        /// </summary>
        public void  libraryConnected(LibraryDispatcherEvent ev)
        {
            ILibraryDispatcher lib = (ILibraryDispatcher) ev.getSource();
            
            ArrayList roles = lib.getProjectUser().getRoles();
  
            m_framework.SetUserRoles(roles);
     
            handleLibraryDispatcherEvent(ev);
        }
        
        public void  libraryReconnected(LibraryDispatcherEvent ev)
        {
            handleLibraryDispatcherEvent(ev);
        }
        
        /// <summary>
        /// An empty java.util ArrayList clears the framework's roles on disconnect.
        /// </summary>
        public void  libraryDisconnected(LibraryDispatcherEvent ev)
        {
            ArrayList roles = new ArrayList();
            
            m_framework.SetUserRoles(roles);
            
            handleLibraryDispatcherEvent(ev);
        }
        
        /// <summary>
        /// Only anonymous libraries need a menu update here, because updateMenus uses query counts
        /// for New Query only when the user is anonymous.
        /// </summary>
        public void  queryAdded(LibraryDispatcherEvent ev)
        {
            ILibraryDispatcher lib = (ILibraryDispatcher) ev.getSource();
    
            if(lib.isAnonymous())
            {
                this.updateMenus();
            }
        }
        
        public void  queryRemoved(LibraryDispatcherEvent ev)
        {
            ILibraryDispatcher lib = (ILibraryDispatcher) ev.getSource();
            
            if(lib.isAnonymous())
            {
                this.updateMenus();
            }
        }
        
        public void  queryRenamed(LibraryDispatcherEvent ev)
        {
        }
        
        /// <summary>
        /// Refreshes the root node found through the dispatcher's viewer (set up in
        /// addLibraryToTree) and recomputes the toolbar.
        /// </summary>
        private void handleLibraryDispatcherEvent(LibraryDispatcherEvent ev)
        {
            ILibraryDispatcher lib = (ILibraryDispatcher) ev.getSource();
           
            Node rootNode = (Node) lib.getViewer().getRoot();
            
            rootNode.refresh();
            
            this.updateMenus();
        }

        /// <summary>
        /// Allows only query nodes to be renamed; any other selection, or none, cancels the edit.
        /// For a selected node, the KeyUp handler is detached so the Enter that commits the edit
        /// isn't treated as an open command.
        /// </summary>
        private void treeViewLibrary_BeforeLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {
            TreeNode selectedNode = this.getActiveNode();

            if(selectedNode != null)
            {
                if(!(selectedNode.Tag is AssetQueryIdentifierWrapper))
                {
                    e.CancelEdit = true;
                }
                this.treeViewLibrary.KeyUp -= new KeyEventHandler(this.treeViewLibrary_KeyUp);
            }
            else
            {
                e.CancelEdit = true ;
            }
        }

        /// <summary>
        /// Searches both query collections of the framework's active library for another query with
        /// the same name, ignoring case; the query with the given URN is skipped. Example: renaming
        /// 'Search' to 'search' passes, while another query already named 'SEARCH' makes it fail.
        /// </summary>
        private bool existsQueryWithName(String URN, String newName)
        {
            ILibraryDispatcher dispatcher = m_framework.getActiveLibrary();
     
            Iterator it = dispatcher.getLibraryModel().getStandardQueries().values().iterator();

            while(it.hasNext())
            {
                AssetQueryIdentifier identifier = (AssetQueryIdentifier)it.next();

                // ToLower uses the current culture on both sides of the comparison.
                if(!identifier.getURN().Equals(URN) && identifier.getName().ToLower().Equals(newName.ToLower()))
                {
                    return true;
                }
            }

            it = dispatcher.getLibraryModel().getModelBasedQueries().values().iterator();

            while(it.hasNext())
            {
                AssetQueryIdentifier identifier = (AssetQueryIdentifier)it.next();

                if(!identifier.getURN().Equals(URN) && identifier.getName().ToLower().Equals(newName.ToLower()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks and applies a query rename. A null, blank or duplicate name restores the old
        /// text. A valid name is set on the identifier and sent with renameAssetQuery, and if that
        /// call fails the old name is restored on both the identifier and the node. Afterwards,
        /// KeyUp is attached again and LabelEdit is turned off.
        /// </summary>
        private void treeViewLibrary_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {
            TreeNode selectedNode = this.getActiveNode();

            if(selectedNode != null)
            {
                if(selectedNode.Tag is AssetQueryIdentifierWrapper)
                {
                    AssetQueryIdentifierWrapper query =
                        (AssetQueryIdentifierWrapper)selectedNode.Tag;

                    AssetQueryIdentifier identifier = query.getIdentifier();

                    // The rename goes through the framework's active library, the same library
                    // existsQueryWithName searches.
                    ILibraryDispatcher dispatcher = m_framework.getActiveLibrary();

                    String oldName = identifier.getName();
                    // Label is null when the user leaves the edit without changing the text, so
                    // that case is handled like an invalid name and nothing is sent.
                    String newName = e.Label;

                    if(newName == null || newName.Trim().Length == 0 || this.existsQueryWithName(identifier.getURN(), newName))
                    {
                        e.CancelEdit = true;
                        selectedNode.Text =  oldName;
                        this.treeViewLibrary.KeyUp += new KeyEventHandler(this.treeViewLibrary_KeyUp);
                        this.treeViewLibrary.LabelEdit = false;
                        return;
                    }
                    else
                    {
                        // The identifier is changed before the call so that renameAssetQuery sees
                        // the new name; the catch undoes the change if the call fails.
                        identifier.setName(newName);

                        try
                        {
                            dispatcher.renameAssetQuery(identifier);
                        }
                        catch(Exception ex)
                        {
                            e.CancelEdit = true;
                            identifier.setName(oldName);
                            selectedNode.Text = oldName;
                            logger.severe("LibraryTreeCtrl::treeViewLibrary_AfterLabelEdit() Catch()");
                            logger.severe(ex.ToString());
                        }
                        finally
                        {
                            this.treeViewLibrary.KeyUp += new KeyEventHandler(this.treeViewLibrary_KeyUp);
                        }
                    }
                }
            }

            this.treeViewLibrary.LabelEdit = false;
        }
    }//LibraryTreeCtrl
}
