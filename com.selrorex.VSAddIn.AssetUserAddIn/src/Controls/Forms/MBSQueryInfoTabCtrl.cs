/*
 * Tab control that shows and edits a model-based query through its pages: general, classification,
 * attached assets, functions and, when the active library is not anonymous, history. It also
 * drives save, run and reference-model actions from a shared toolbar. Init builds the pages, and
 * LoadInfo stores the query, starts one background thread per page that hands the page load back
 * to the UI thread, rebuilds the reference-model menu and registers a library listener that
 * refreshes the tab title when the query is renamed. The Dirty flag is shared with the pages and
 * the save button. Toolbar handlers are attached while the tab is visible and detached when it is
 * hidden, and closing the tab as an anonymous user deletes the query from the library.
 */
using System;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using System.Collections;
using com.selrorex.logidex.plugins.core;
using com.selrorex.common.logging;
using com.selrorex.external;
using com.selrorex.external.library;

using com.selrorex.VSAddIn.AssetUserAddIn.Pages;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Actions;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;
using java.util;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms
{
	public class MBSQueryInfoTabCtrl : InfoViewContainer
	{
        
		/// <summary>
		/// The object being shown; replaced on each LoadInfo call and handed to every page's
		/// LoadInfo.
		/// </summary>
		private Object m_InfoObj = null;
        FrameworkObj m_framework = null; // framework objects

        LLToolBarButton m_btSave = new LLToolBarButton();
        LLToolBarButton m_btRun = new LLToolBarButton ();
        LLToolBarButton m_btReferenceModel = new LLToolBarButton(LLToolBarButtonStyle.DropDown);

        MBQ_GeneralPage m_MBQ_GeneralPage = new MBQ_GeneralPage();
        MBQ_FunctionPage m_MBQ_FunctionPage = new MBQ_FunctionPage ();
        Q_ClassificationPage m_Q_ClassificationPage = new Q_ClassificationPage();
        Q_AttachedAssetsPage m_Q_AttachedAssetsPage = new Q_AttachedAssetsPage();
        /// <summary>
        /// Created only in Init when the active library's user is not anonymous, so code that may
        /// run without it checks for null.
        /// </summary>
        Q_HistoryPage m_Q_HistoryPage = null;

        ResourceManager m_RMCaptions;

        /// <summary>
        /// Name of the toolbar group this tab adds its buttons to when it becomes visible.
        /// </summary>
        public static readonly String MAIN_GROUP = "MBSQueryInfoGroup";
        
        /// <summary>
        /// One listener instance is kept so that the remove calls in LoadInfo and BecameDisposed
        /// match the one that was added.
        /// </summary>
        private LibraryListener m_libraryListener;
        public MBSQueryInfoTabCtrl (ModelBasedQueryWrapper Query)
		{
            m_framework = FrameworkObj.getInstance();
            m_libraryListener = new LibraryListener ( this );

            m_InfoObj = Query;

            // Captions come from a separately loaded satellite assembly; Assembly.Load throws if
            // it cannot be found, so the tab cannot be built without it.
            Assembly SatelliteAssembly = Assembly.Load("SatelliteDll");
            m_RMCaptions = new System.Resources.ResourceManager("SatelliteDll.Captions", SatelliteAssembly);

            m_btSave.ImageIndex = IconManager.getImageNum ("save.gif");
            m_btSave.ToolTipText = "Save Query";

            m_btRun.ImageIndex = IconManager.getImageNum ("run.gif");
            m_btRun.ToolTipText = "Run Query";  

            m_btReferenceModel.ImageIndex = IconManager.getImageNum ( "reference_model.gif" );
            m_btReferenceModel.ToolTipText = "View Reference Model";

            // Starting tab icon; updateTitleImage later swaps it for a variant with warning or
            // alert suffixes.
            ImageIndex = TreeViewIconManager.getImageNum ("mbsquery.gif");
		}

        /// <summary>
        /// Pushes the flag to every page, skipping the history page when Init did not create it,
        /// then refreshes the tab icon.
        /// </summary>
        public override bool ShowWarnings
        {
            set
            {
                base.ShowWarnings = value;
                m_MBQ_GeneralPage.ShowWarnings = value;
                m_Q_ClassificationPage.ShowWarnings = value;
                m_Q_AttachedAssetsPage.ShowWarnings = value;
                m_MBQ_FunctionPage.ShowWarnings = value;

                if ( m_Q_HistoryPage != null )
                {
                    m_Q_HistoryPage.ShowWarnings = value;
                }
                updateTitleImage ();
            }
            get
            {
                return base.ShowWarnings;
            }
        }

        /// <summary>
        /// Adds pages in a fixed order; the history page is created and added only when the active
        /// library is not anonymous, and later calls test m_Q_HistoryPage for null to know which
        /// case applies.
        /// </summary>
        public override void Init()
        {
            AddPage(m_MBQ_GeneralPage);
            AddPage(m_Q_ClassificationPage);
            AddPage(m_Q_AttachedAssetsPage);
            AddPage(m_MBQ_FunctionPage);

            if (!m_framework.getActiveLibrary().isAnonymous())
            {
                m_Q_HistoryPage = new Q_HistoryPage();
                AddPage(m_Q_HistoryPage);
            }
        }

        public override bool IsComplete()
        {
            return true;
        }

        /// <summary>
        /// Brings the attached-assets page to the front first, so it is the active page when the
        /// asset is added.
        /// </summary>
        public void addAsset ( SelectedAsset selectAsset )
        {
            ActivatePage ( m_Q_AttachedAssetsPage );
            m_Q_AttachedAssetsPage.addAsset ( selectAsset );
        }

        public void removeAsset ( SelectedAsset selectAsset )
        {
            m_Q_AttachedAssetsPage.removeAsset ( selectAsset );
        }

        /// <summary>
        /// Builds the toolbar group each time the tab is shown: anonymous users get no save button
        /// and the tab turns read-only, while all users get run and reference-model buttons. Click
        /// handlers are attached here and removed in BecameInvisible.
        /// </summary>
        public override void BecameVisible ()
        {
            m_Bar.GetContainerToolBar ().AppendGroup ( MAIN_GROUP );
            
            if ( !MBQuery.getLibrary ().getProjectUser ().isAnonymous() )
            {
                m_Bar.GetContainerToolBar ().AppendToGroup ( MAIN_GROUP, m_btSave );
                m_btSave.Enabled = Dirty;
            }
            else
            {
                ReadOnly = true;
            }
            m_Bar.GetContainerToolBar ().AppendToGroup ( MAIN_GROUP, m_btRun );
            m_Bar.GetContainerToolBar ().AppendToGroup ( MAIN_GROUP, m_btReferenceModel );

            m_Bar.GetContainerToolBar ().ToolBar.ButtonClick += new LLToolBarButtonClickEventHandler ( OnButtonClick );
            m_Bar.GetContainerToolBar ().ToolBar.ButtonDropDown += new LLToolBarButtonClickEventHandler ( OnButtonDropDown );
            
            base.BecameVisible ();
        }

        public override void BecameInvisible ()
        {
              // Removing a newly built delegate works because delegates compare equal when they
              // wrap the same method on the same instance.
              m_Bar.GetContainerToolBar ().ToolBar.ButtonClick -= new LLToolBarButtonClickEventHandler ( OnButtonClick );
              m_Bar.GetContainerToolBar ().ToolBar.ButtonDropDown -= new LLToolBarButtonClickEventHandler ( OnButtonDropDown );
              base.BecameInvisible ();
        }
        public override void BecameDisposed ()
        {
            // For an anonymous user the query is deleted from the library when the tab closes, and
            // the tool window found by that id, if open, is cast to GRMViewCtrl and cleared.
            if ( MBQuery.getLibrary ().getProjectUser ().isAnonymous() )
            {
                MBQuery.getLibrary ().deleteAssetQuery ( MBQuery.getURN () );
                Object infview_obj = m_framework.FindToolWindow ( "{9928C3CF-3F27-4C8A-ADFD-4DC59604581A}" );

                if ( infview_obj != null )
                {
                    GRMViewCtrl gv = ( GRMViewCtrl ) infview_obj;
                    gv.clear ();
                }
            }
            // Unregisters the listener added at the end of LoadInfo so the library stops calling
            // into this tab.
            m_framework.getActiveLibrary().removeLibraryDispatcherListener ( m_libraryListener );
        }

        /// <summary>
        /// Builds the icon name from two flags: warning when the specification changed and at least
        /// one asset is attached, alert when the query is subscribed. For example, both set gives
        /// mbsquery_warning_alert.gif and neither gives mbsquery.gif. The title is refreshed only
        /// when the index actually changes.
        /// </summary>
        private void updateTitleImage ()
        {
            bool warning = MBQuery.isSpecificationChanged () && MBQuery.getAttachedAssets ().size () > 0;
            bool alert = MBQuery.isSubscribed ();

            string image_name = "mbsquery" + ( warning ? "_warning" : "" ) + ( alert ? "_alert" : "" ) + ".gif";
            int image_num = TreeViewIconManager.getImageNum ( image_name );
            if ( ImageIndex != image_num )
            {
                ImageIndex = image_num;
                TabContainer.updatePageTitle ( this );
            }
        }
     
        void OnButtonDropDown ( Object sender, LLToolBarButtonClickEventArgs e )
        {
            System.Console.Write ( "" );
        }

        /// <summary>
        /// Menu items carry their ReferenceModel in Tag, set when LoadInfo builds the drop-down.
        /// </summary>
        void OnRefModelItemClick ( Object s, EventArgs args )
        {
            LLMenuItem menuItem = ( LLMenuItem ) s;
            ReferenceModel model = ( ReferenceModel ) menuItem.Tag;

            LaunchDRM ( model );
        }

        void LaunchDRM ( ReferenceModel model )
        {
            LaunchDRMAction.launchDRM ( MBQuery.getLibrary(), m_framework, model, MBQuery );   
        }

        /// <summary>
        /// Buttons are told apart by reference, and focus moves to the clicked button before it
        /// acts.
        /// </summary>
        void OnButtonClick ( Object sender, LLToolBarButtonClickEventArgs e )
        {
            if ( e.Button.Equals ( m_btSave ) )
            {
                m_btSave.Focus ();
                Save ();
            }
            else if ( e.Button.Equals ( m_btRun ) )
            {
                // Run path: select the query in the viewer, open or create the info view tool
                // window, initialise the action with it, save for anonymous users, then run.
                m_btRun.Focus ();
                MBQuery.getLibrary ().getViewer ().genericSelection ( MBQuery.getURN () );

                RunQueryAction runAction = new RunQueryAction ();

                InfoViewCtrl infView = ( InfoViewCtrl ) m_framework.OpenOrCreateToolWindow ( "{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}" );
                runAction.Init ( infView );
                
                // Save the query anyway
                if ( MBQuery.getLibrary ().getProjectUser ().isAnonymous() )
                {
                    Save ();
                }
                runAction.Run ();
            }
        }

        /// <summary>
        /// Parameterless delegate used to marshal each page load onto the control's UI thread.
        /// </summary>
        private delegate void LoadDataInvoker ();

        private void _LoadGeneral ()
        {
            m_MBQ_GeneralPage.LoadInfo ( m_InfoObj );
        }
        
        /// <summary>
        /// Control.Invoke blocks the calling background thread until _LoadGeneral has run on the
        /// thread that owns the control's handle, so the page itself is touched only on the UI
        /// thread; the other Load methods work the same way.
        /// </summary>
        private void LoadGeneral ()
        {
        	Invoke ( new LoadDataInvoker ( _LoadGeneral ) );
        }

        private void _LoadClassifiers ()
        {
            m_Q_ClassificationPage.LoadInfo ( m_InfoObj );
        }
        
        private void LoadClassifiers ()
        {
        	Invoke ( new LoadDataInvoker ( _LoadClassifiers ) );
        }

        private void _LoadAttachedAssets ()
        {
            m_Q_AttachedAssetsPage.LoadInfo ( m_InfoObj );
        }
        
        private void LoadAttachedAssets ()
        {
        	Invoke ( new LoadDataInvoker ( _LoadAttachedAssets ) );
        }

         /// <summary>
         /// Started from LoadInfo only when m_Q_HistoryPage is not null.
         /// </summary>
         private void _LoadHistory ()
        {

            m_Q_HistoryPage.LoadInfo ( m_InfoObj );
        }
        
        private void LoadHistory ()
        {
        	Invoke ( new LoadDataInvoker ( _LoadHistory ) );
        }

        private void _LoadFunctions ()
        {
            m_MBQ_FunctionPage.LoadInfo ( m_InfoObj );
        }
        
        private void LoadFunctions ()
        {
        	Invoke ( new LoadDataInvoker ( _LoadFunctions ) );
        }
        
        /// <summary>
        /// Also serves as a reload: the listener is removed first and added back at the end, and
        /// the validation handler is removed before being added, so repeated calls leave a single
        /// registration of each. Removing a handler that was never added does nothing for C#
        /// events.
        /// </summary>
        public override void LoadInfo ( Object obj )
        {
            m_InfoObj = obj;

            MBQuery.getLibrary ().removeLibraryDispatcherListener ( m_libraryListener );
            m_MBQ_GeneralPage.OnValidationStateChange -= new MBQ_GeneralPage.ValidationStateHandler ( OnValidationState );
            m_MBQ_GeneralPage.OnValidationStateChange += new MBQ_GeneralPage.ValidationStateHandler ( OnValidationState );

            // Five slots, one per page; slot 4 stays null when there is no history page, and the
            // start loop skips it. Each thread only waits on Invoke, so the page loads themselves
            // run on the UI thread.
            System.Threading.Thread[] threads = new System.Threading.Thread [ 5 ];

            threads[0] = new System.Threading.Thread ( new System.Threading.ThreadStart( LoadGeneral ) );
            // Background threads do not keep the process alive if the application exits while a
            // load is pending.
            threads[0].IsBackground = true;
            threads[1] = new System.Threading.Thread ( new System.Threading.ThreadStart( LoadClassifiers ) );
            threads[1].IsBackground = true;
            threads[2] = new System.Threading.Thread ( new System.Threading.ThreadStart( LoadAttachedAssets ) );
            threads[2].IsBackground = true;
            threads[3] = new System.Threading.Thread ( new System.Threading.ThreadStart( LoadFunctions ) );
            threads[3].IsBackground = true;

            if ( m_Q_HistoryPage != null )
            {
                threads[4] = new System.Threading.Thread ( new System.Threading.ThreadStart( LoadHistory ) );
                threads[4].IsBackground = true;
            }

            for ( int i=0; i < threads.Length; i++ )
            {
                if ( threads[i] != null )
                {
                    threads[i].Start ();
                }
            }

            // Runs right after the threads start, without waiting for the page loads.
            updateTitleImage ();

            // The menu is rebuilt from scratch on each load, so items from a previous query do not
            // remain.
            m_btReferenceModel.DropDownMenu.MenuItems.Clear ();
            int major_version = m_framework.getActiveLibrary ().getServerMajorVersion ();
            int minor_version = m_framework.getActiveLibrary ().getServerMinorVersion ();
            // Server 7.1 or later lists every reference model of the library. For example, 7.0
            // falls through to the else branch, while 7.1 and 8.0 take this one.
            if ( ( major_version == 7 && minor_version >= 1) || major_version > 7 )
            {
                Collection refmodels = m_framework.getActiveLibrary ().getLibraryModel ().getLibraryDRMs ();
                if ( refmodels != null )
                {
                    for ( Iterator it = refmodels.iterator (); it.hasNext (); )
                    {
                        ReferenceModel model = ( ReferenceModel ) it.next ();
                        LLMenuItem menuItem = new LLMenuItem ();
                        menuItem.Text = model.getName ();
                        menuItem.Click += new EventHandler ( OnRefModelItemClick );
                        menuItem.Tag = model;
                        m_btReferenceModel.DropDownMenu.MenuItems.Add ( menuItem );
                    }
                }
            }
            else
            {
                // Older servers offer only the query's own reference model, and no item if it has
                // none; obj must be a ModelBasedQueryWrapper here or the cast throws.
                ModelBasedQueryWrapper query = ( ModelBasedQueryWrapper ) obj;
                ReferenceModel refmodel = query.getDRM ();

                if ( refmodel != null )
                {
                    LLMenuItem menuItem = new LLMenuItem ();
                    menuItem.Text = refmodel.getName ();
                    menuItem.Click += new EventHandler ( OnRefModelItemClick );
                    menuItem.Tag = refmodel;
                    m_btReferenceModel.DropDownMenu.MenuItems.Add ( menuItem );
                }
            }

            // Run is enabled when the specification changed or at least one function is selected.
            m_btRun.Enabled = ( MBQuery.isSpecificationChanged () || MBQuery.getSelectedFunctions ().size () > 0 );

            m_framework.getActiveLibrary().addLibraryDispatcherListener ( m_libraryListener );
        }

        /// <summary>
        /// Shows the functions page and fills it; the run button is only switched on here, never
        /// off, so a button that is already enabled stays enabled even for an empty list.
        /// </summary>
        public void fillSelectedFunctions ( java.util.ArrayList SelFuncs )
        {
            ActivatePage ( m_MBQ_FunctionPage );
            m_MBQ_FunctionPage.fillSelectedFunctions ( SelFuncs );
            
            if ( !m_btRun.Enabled )
            {
                m_btRun.Enabled = ( SelFuncs.size () > 0 );
            }
        }

        public override Object GetInfo ()
        {
            return m_InfoObj;
        }

        /// <summary>
        /// Recomputes both buttons on each validation change from the general page, doing nothing
        /// until that page has info loaded. Save follows Dirty and run starts enabled; for
        /// non-anonymous users an ERROR status disables both, while anonymous users skip the check.
        /// </summary>
        private void OnValidationState( ValidationState vs )
        {
            if ( m_MBQ_GeneralPage.GetInfo () == null ) 
            {
                return;
            }
            
            bool saveBtnEnabled = Dirty;
            bool runBtnEnabled = true;
        
            //Validate
            if ( !MBQuery.getLibrary().getProjectUser().isAnonymous() )
            {
                ValidationState vState = m_MBQ_GeneralPage.GetValidationState ();
                if ( vState != null && vState.getStatus () == ValidationState.ERROR )
                {
                    saveBtnEnabled = runBtnEnabled = false;
                }
            }

            m_btSave.Enabled = saveBtnEnabled;
            m_btRun.Enabled = runBtnEnabled;
        }

        /// <summary>
        /// Every page writes its edits back before anything else, even when the tab is not dirty;
        /// only a dirty tab then goes to the library.
        /// </summary>
        public override void Save()
        {
            m_MBQ_FunctionPage.Save();
            m_MBQ_GeneralPage.Save ();
            m_Q_ClassificationPage.Save ();
            m_Q_AttachedAssetsPage.Save ();
            if ( m_Q_HistoryPage != null )
            {
                m_Q_HistoryPage.Save ();
            }

            if ( Dirty )
            {
                ILibraryDispatcher library = MBQuery.getLibrary();
                try
                {
                    // Anonymous users never send the update to the library, yet the rest of the
                    // save path still runs and clears Dirty.
                    if ( !library.getProjectUser().isAnonymous() )
                    {
                        library.updateModelBasedQuery (MBQuery);
                    }
                    updateTitleImage ();
                }
                catch ( LibraryException libex )
                {
                    // A duplicate name comes back wrapped in LibraryException, so the inner target
                    // exception is checked to give a name-specific message.
                    if ( libex.getTargetException() is DuplicateException )
                    {
                        MessageBox.Show ( "Model Based Query with name '"+MBQuery.getName ()+
                            "' already exists. Please, enter other name." );
                    }
                    else
                    {
                        MessageBox.Show ( libex.Message );
                    }
                    return;
                }
                catch ( Exception ex )
                {
                    MessageBox.Show ( ex.Message );
                    return;
                }

                // Dirty is cleared only after the update succeeded, so after an error the tab stays
                // dirty and the save button stays on.
                Dirty = false;
                // After a successful save, the run button is recomputed with the same rule
                // LoadInfo uses and the title is refreshed.
                m_MBQ_GeneralPage.UpdateMessageBar ();
                m_btRun.Enabled = ( MBQuery.isSpecificationChanged () || MBQuery.getSelectedFunctions ().size () > 0 );
                TabContainer.updatePageTitle ( this );
            }
        }

        /// <summary>
        /// Prefixes a star while dirty, so a dirty query named Q1 shows *Q1; empty when no query is
        /// loaded.
        /// </summary>
        public override String Caption
        {
            get
            {
                if ( MBQuery != null )
                {
                    return ( Dirty ? "*" : "" ) + MBQuery.getAssetQueryIdentifier().getName();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Casts the base class's InfoObject; throws if it holds something other than a
        /// ModelBasedQueryWrapper.
        /// </summary>
        public ModelBasedQueryWrapper MBQuery
        {
            get
            {
                return ( ModelBasedQueryWrapper ) InfoObject;
            }
        }

        /// <summary>
        /// The query URN identifies the tab; empty when no query is loaded.
        /// </summary>
        public override String ID
        {
            get
            {
                return MBQuery == null? "" : MBQuery.getURN();
            }
        }

        public override PageType PageType
        {
            get
            {
                return PageType.MBS_QUERY_PAGE;
            }
        }

        /// <summary>
        /// Acts only on a real change: the new value goes to the base, to the function, general and
        /// classification pages and to the save button, then the title is refreshed.
        /// </summary>
        public override bool Dirty
        {
            set
            {
                if ( value != base.Dirty )
                {
                    base.Dirty = value;
                    m_MBQ_FunctionPage.Dirty = value;
                    m_MBQ_GeneralPage.Dirty = value;
                    m_Q_ClassificationPage.Dirty = value;
                    m_btSave.Enabled = value;
                    TabContainer.updatePageTitle ( this );
                }
            }
            get
            {
                return base.Dirty;
            }
        }

        private void handleQueryRenamed ()
        {
            TabContainer.updatePageTitle ( this );
        }

        /// <summary>
        /// Receives library events for this tab; queryRenamed compares the event source's URN with
        /// the shown query's URN, so renames of other queries are ignored.
        /// </summary>
        private class LibraryListener : LibraryDispatcherEventAdapter
        {
        	private MBSQueryInfoTabCtrl control;
 
        	public LibraryListener ( MBSQueryInfoTabCtrl page )
 			{
 				control = page;
 			}

            public override void queryRenamed (LibraryDispatcherEvent ev)
            {
                // The event source must be an AssetQueryIdentifier or the cast throws.
                AssetQueryIdentifier evAssetQueryIdentifier = ( AssetQueryIdentifier ) ev.getSource ();
                if ( evAssetQueryIdentifier.getURN ().Equals ( control.MBQuery.getAssetQuery().getURN() ) )
                {
                	control.handleQueryRenamed ();
                }
            }

        }
	}
}
