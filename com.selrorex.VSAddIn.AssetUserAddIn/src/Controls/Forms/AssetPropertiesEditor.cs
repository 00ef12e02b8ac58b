/*
 * Hosts an asset editor made of five tab pages (overview, artifacts, classifiers, mapping, related
 * assets) inside a container tool window, and switches it between a read-only view and an editable
 * checkout. The constructor keeps the captured asset wrapper and its library, Init adds the pages,
 * and LoadInfo hands the same wrapper to every page and starts listening to the library catalog.
 * Each time the editor becomes visible it puts a mode-specific set of buttons on the container
 * toolbar and hooks the toolbar click event, which OnButtonClick dispatches to save, submit,
 * unlock, discuss, subscribe, favorites or edit. Save queues artifact, asset, status and optional
 * unlock operations into one progress dialog. A warning balloon shows the active page's validation
 * message when an invalid page's tab is selected.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using com.selrorex.logidex.plugins.core;
using com.selrorex.external.library;
using com.selrorex.common;
using com.selrorex.common.logging;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Actions;
using com.selrorex.VSAddIn.AssetUserAddIn.Operations;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
using com.selrorex.VSAddIn.AssetUserAddIn.Pages;
using com.selrorex.automation.asset;
using com.selrorex.common.metadata.asset;
using LOGIDEXOPTIONPAGELib;
using Artifact = com.selrorex.common.metadata.asset.Artifact;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms
{
	/// <summary>
	/// Summary description for AssetPropertiesEditor.
	/// </summary>
	[CLSCompliant(false)]
	public class AssetPropertiesEditor : InfoViewContainer, IPropertyChangeListener
	{
		/// <summary>
		/// Contructor.
		/// </summary>
        public AssetPropertiesEditor( CapturedAssetWrapper capturedAssetWrapper, string id )
        {
            System.Reflection.Assembly assemUM = System.Reflection.Assembly.Load("SatelliteDll");

            // Field initializers run before this body, so the toolbar buttons and pages already
            // exist here. LoadInfo later replaces m_infoObj and m_library from the object it is
            // given.
            m_framework = FrameworkObj.getInstance();
            m_infoObj = capturedAssetWrapper;
            m_library = capturedAssetWrapper.getLibrary();
            m_ID = id;
            // Button images are indexes into the shared icon list from IconManager. The subscribe
            // tooltip is left unset here; BecameVisible and the Mark methods choose it from the
            // subscription state.
            m_btDiscuss.ImageIndex = IconManager.getImageNum("discuss.gif");
            m_btDiscuss.ToolTipText = Captions.GetString( "TOOLTIP_OPEN_FORUM" );
			m_btSubsribe.ImageIndex = IconManager.getImageNum("subscribe.gif");
			m_btAdd2Favorites.ImageIndex = IconManager.getImageNum("add2fav.gif");
			m_btAdd2Favorites.ToolTipText = "Add To Favorites";

            m_btSave.ImageIndex = IconManager.getImageNum("save.gif");
			m_btSave.ToolTipText = "Save Asset";
			m_btUnlock.ImageIndex = IconManager.getImageNum("unlock.gif");
			m_btUnlock.ToolTipText = "Unlock and Close Asset";
            m_btEdit.ImageIndex = IconManager.getImageNum("edit.gif");
			m_btEdit.ToolTipText = "Edit Asset";
            m_btSubmitForPublish.ImageIndex = IconManager.getImageNum("submit_to_library.gif");
			m_btSubmitForPublish.ToolTipText = "Submit Asset to Library";

            m_btDiscuss.ImageIndex = IconManager.getImageNum("discuss.gif");
            m_btDiscuss.ToolTipText = Captions.GetString( "TOOLTIP_OPEN_FORUM" );
			m_btSubsribe.ImageIndex = IconManager.getImageNum("subscribe.gif");
			m_btAdd2Favorites.ImageIndex = IconManager.getImageNum("add2fav.gif");
			m_btAdd2Favorites.ToolTipText = "Add To Favorites";
			// Set Title Image
            ImageIndex = TreeViewIconManager.getImageNum( "asset.gif" );
			ImageIndex = TreeViewIconManager.getImageNum( "editing_asset.gif" );
			// ImageList supplies the images that ImageIndex points into. The tab icon is
			// recomputed later by CheckPages and by the ReadOnly setter.
			ImageList = IconManager.GetMainImageList();
			// Hover
			m_TabCtrl.MouseMove +=new MouseEventHandler(TabCtrl_MouseMove);
			m_TabCtrl.SelectionChanged +=new EventHandler(TabCtrl_SelectionChanged);
			this.VisibleChanged +=new EventHandler(this.OnVisibleChanged);
        }

		/// <summary>
		/// Set or unset ReadOnly
		/// </summary>
		override public bool ReadOnly
		{
			get
			{
				return base.ReadOnly;
			}
			set
			{
				// The old value is kept so that the title icon and tab title are refreshed only
				// when the mode actually flips.
				bool fOldValue = ReadOnly;
				base.ReadOnly = value;

				// The pages read ReadOnly after base.ReadOnly has changed, so they all follow the
				// new value.
				m_AE_OverviewPage.ReadOnly = ReadOnly;
				m_AE_ArtifactsPage.ReadOnly = ReadOnly;
				m_AE_ClassifiersPage.ReadOnly = ReadOnly;
				m_AE_RelatedAssetsPage.ReadOnly = ReadOnly;
				
				// Hide Mapping
				if ( ReadOnly )
				{
					// The mapping page is never shown read-only; it is removed in view mode, then
					// made editable and added back in edit mode.
					RemovePage( m_AE_MappingPage );
				}
				else
				{
					m_AE_MappingPage.ReadOnly = false;
					AddPage( m_AE_MappingPage );
				}
				
				// Refresh
				BecameInvisible();
				BecameVisible();
				// When this editor is the active page of its container, its own active inner page
				// is cycled as well, so it redraws in the new mode.
				if ( this.TabContainer.ActivePage != null && this.TabContainer.ActivePage.Equals(this) )
				{
					ITabPage tp = this.ActivePage;
					if ( tp != null )
					{
						tp.BecameInvisible();
						tp.BecameVisible();
					}
				}
				if ( fOldValue != ReadOnly )
				{
	                ImageIndex = ReadOnly ? TreeViewIconManager.getImageNum( "asset.gif" ) : TreeViewIconManager.getImageNum("editing_asset.gif" );
					this.TabContainer.updatePageTitle( this );
				}
			}
		}

		/// <summary>
		/// Initialize user controls (do not subclass this method; place any user interface initialization appropriate for subclasses in Init).
		/// </summary>
		override public void Init()
		{
			// Build pages.  One of these pages MUST be selected by default.
			AddPage( m_AE_OverviewPage, true );
			// The ReadOnly setter later removes and re-adds only the mapping page. The other four
			// pages stay in place for the editor's lifetime.
			AddPage( m_AE_ArtifactsPage );
			AddPage( m_AE_ClassifiersPage );
			AddPage( m_AE_MappingPage );
			AddPage( m_AE_RelatedAssetsPage );
		}

		/// <summary>
		/// Mark asset as subscribed
		/// </summary>
		public void MarkAssetAsSubscribed()
		{
			// This changes only the button face. BecameVisible recomputes the face from the
			// library model whenever the editor is shown again.
			m_btSubsribe.ToolTipText = Captions.GetString( "TOOLTIP_UNSUBSCRIBE" );
			m_btSubsribe.ImageIndex = IconManager.getImageNum("unsubscribe.gif");
		}

		/// <summary>
		/// Mark asset as unsubscribed
		/// </summary>
		public void MarkAssetAsUnsubscribed()
		{
			m_btSubsribe.ImageIndex = IconManager.getImageNum("subscribe.gif");
			m_btSubsribe.ToolTipText = Captions.GetString( "TOOLTIP_SUBSCRIBE" );
		}


		#region TabPageBase Overrides

		/// <summary>
		/// Defines actions that happen when this page becomes visible.
		/// </summary>
		override public void BecameVisible()
		{
			if ( logger.isLoggable(Level.FINER) )
				logger.entering(CLASS_NAME, "BecameVisible" );

			// Without a library, no buttons are added and no click handler is hooked; only the
			// base behaviour runs.
			if ( m_library != null )
			{
				// Countainer Toolbar
				m_Bar.GetContainerToolBar().AppendGroup( SAVE_GROUP );
				m_Bar.GetContainerToolBar().AppendGroup( MAIN_GROUP );
				if ( ReadOnly )
				{
					// Append to existing AssetEditorSaveGroup in Countainer Bar
					m_Bar.GetContainerToolBar().AppendToGroup( SAVE_GROUP, m_btDiscuss );
					// Subscription state comes from the active library's model. The asset's
					// display entry is looked up by id and its URN is checked in the subscribed
					// set. An asset missing from the model shows as not subscribed.
					ILibraryModel m = m_framework.getActiveLibrary().getLibraryModel();
					DisplayAsset d = m.findDisplayAssetById(AssetWrapper.getCapturedAsset().getId());
					if ( d != null && m.getSubscribedAssets().containsKey( d.getAssetURNString() ) )
					{
						m_btSubsribe.ToolTipText = Captions.GetString( "TOOLTIP_UNSUBSCRIBE" );
						m_btSubsribe.ImageIndex = IconManager.getImageNum("unsubscribe.gif");
					}
					else
					{
						m_btSubsribe.ImageIndex = IconManager.getImageNum("subscribe.gif");
						m_btSubsribe.ToolTipText = Captions.GetString( "TOOLTIP_SUBSCRIBE" );
					}
					m_Bar.GetContainerToolBar().AppendToGroup( SAVE_GROUP, m_btSubsribe );
					m_Bar.GetContainerToolBar().AppendToGroup( SAVE_GROUP, m_btAdd2Favorites );
					m_Bar.GetContainerToolBar().AppendToGroup( MAIN_GROUP, m_btEdit );
					// Edit is disabled only when the catalog reports status 2 for this asset.
					// propertyChange repeats this check whenever the catalog signals a change.
					int nState = m_library.getCatalog().getAssetStatus(AssetWrapper.getCapturedAsset().getId());
					m_btEdit.Enabled = nState != 2;
				}
				else
				{
					// Append to existing AssetEditorSaveGroup in Countainer Bar
					m_Bar.GetContainerToolBar().AppendToGroup( SAVE_GROUP, m_btSave );
					// Save starts out matching Dirty, and the Dirty setter keeps it in step after
					// that. Submit's enabled state is set by CheckPages from page validity.
					m_btSave.Enabled = Dirty;
					m_Bar.GetContainerToolBar().AppendToGroup( SAVE_GROUP, m_btSubmitForPublish );
					m_Bar.GetContainerToolBar().AppendToGroup( SAVE_GROUP, m_btUnlock );
					m_btUnlock.Enabled = true;
				}
				// A handler is added on every call, so each BecameVisible must be paired with a
				// BecameInvisible, as the ReadOnly setter does.
				m_Bar.GetContainerToolBar().ToolBar.ButtonClick +=new LLToolBarButtonClickEventHandler(this.OnButtonClick);
			}
			
			base.BecameVisible();
			
			if ( logger.isLoggable(Level.FINER) )
				logger.exiting(CLASS_NAME, "BecameVisible" );
		}

		/// <summary>
		/// Defines actions that happen when this page becomes invisible.
		/// </summary>
		override public void BecameInvisible()
		{
			if ( logger.isLoggable(Level.FINER) )
				logger.entering(CLASS_NAME, "BecameInvisible" );

			// Reset Countainer Toolbar
			m_Bar.GetContainerToolBar().ToolBar.ButtonClick -=new LLToolBarButtonClickEventHandler(this.OnButtonClick);

			base.BecameInvisible();

			if ( logger.isLoggable(Level.FINER) )
				logger.exiting( CLASS_NAME, "BecameInvisible" );
		}

		/// <summary>
		/// Defines actions that happen when this page is about to close
		/// </summary>
		override public void BecameDisposed()
		{
			// Stops the catalog listening that LoadInfo registered and closes any open warning
			// balloon.
			base.BecameDisposed();
			// Remove myself from Catalog
			if ( m_library != null ) m_library.getCatalog().removePropertyChangeListener( this );
			CloseBallonTip();
		}
		#endregion

		/// <summary>
		/// Enables Submit only if all five pages report Valid, then picks the tab icon: the plain
		/// asset icon in read-only mode, the warning icon when editable with any invalid page, and
		/// the editing icon otherwise. For example, an editable asset with only the artifacts page
		/// invalid gets Submit disabled and the warning icon. The tab title is refreshed only when
		/// the icon index changed.
		/// </summary>
		public void CheckPages()
		{
			int nPrevImageIndex = ImageIndex;
			m_btSubmitForPublish.Enabled = 
				m_AE_OverviewPage.Valid &&
				m_AE_ArtifactsPage.Valid &&
				m_AE_ClassifiersPage.Valid &&
				m_AE_RelatedAssetsPage.Valid &&
				m_AE_MappingPage.Valid;

			if (!ReadOnly)
			{
				if ( !m_btSubmitForPublish.Enabled )
	                ImageIndex = TreeViewIconManager.getImageNum( "editassetwarn.gif" );
				else
	                ImageIndex = TreeViewIconManager.getImageNum( "editing_asset.gif" );
			}
			else
			{				
	            ImageIndex = TreeViewIconManager.getImageNum( "asset.gif" );
			}
			if ( nPrevImageIndex != ImageIndex )
				this.TabContainer.updatePageTitle( this );
		}

        /// <summary>
        /// Invoked when user clicks a button
        /// </summary>
        /// <param name="sender">event source</param>
        /// <param name="e">event arguments holding the clicked button</param>
        private void OnButtonClick(object sender, LLToolBarButtonClickEventArgs e)
		{
			if ( m_btSave.Equals( e.Button ) )
			{
				// Clearing the flag makes Save store without publishing, prompting for a note or
				// unlocking.
				m_isNeedToPublish = false;
				Save();
			}
			else if ( m_btSubmitForPublish.Equals( e.Button ) )
			{
				// While this flag is set, Save prompts for a submission note, stores with
				// operation value 3 instead of 1, and queues an unlock. Save clears the flag after
				// a successful run.
				m_isNeedToPublish = true;

				SubmitForPublishAssetAction action = new SubmitForPublishAssetAction();
				// The container is cast to IToolWindow for the action; the cast throws if the
				// container is not one.
				action.Init( (IToolWindow)this.TabContainer );
				action.Run();
			}
			else if ( m_btUnlock.Equals( e.Button ) )
			{
				UnlockAssetAction action = new UnlockAssetAction();
				action.Init( (IToolWindow)this.TabContainer );
				action.Run();
			}
            else if ( m_btDiscuss.Equals( e.Button ) )
		    {         
                try
                {
                    // Discuss looks up an already open tool window and does not create one. When
                    // none is found it only logs. Any exception from the lookup or the action is
                    // caught and not reported.
                    InfoViewCtrl ivc = (InfoViewCtrl)m_framework.FindToolWindow("{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");
                    if ( ivc != null )
                    {
                        DiscussAssetAction action = new DiscussAssetAction();
                        action.Init(ivc);
                        action.Run();
                    }
                    else
                        logger.severe(CLASS_NAME, "OnButtonClick", "FindToolWindow(FrameworkObj.constInfoViewGuid) returned null, discuss asset fail." );
                } 
                catch{}
            }
            else if ( m_btSubsribe.Equals( e.Button ) )
            {         
                // Toggles the subscription using the same test as BecameVisible. Subscribed assets
                // are unsubscribed; otherwise a subscribe action runs, with a null wrapper when
                // the asset is not in the library model. The button face is switched after the
                // action runs.
                ILibraryModel lm = m_framework.getActiveLibrary().getLibraryModel();
                DisplayAsset da = lm.findDisplayAssetById(AssetWrapper.getCapturedAsset().getId());
                if ( da != null && lm.getSubscribedAssets().containsKey( da.getAssetURNString() ) )
                {
                    InfoViewCtrl ivc = (InfoViewCtrl)m_framework.OpenOrCreateToolWindow("{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");
                    UnsubscribeAssetAction action = new UnsubscribeAssetAction(new DisplayAssetWrapper(da, m_library));
                    action.Run();
                    // Change Button
			        m_btSubsribe.ImageIndex = IconManager.getImageNum("subscribe.gif");
					m_btSubsribe.ToolTipText = Captions.GetString( "TOOLTIP_SUBSCRIBE" );
                }
                else
                {
                    InfoViewCtrl ivc = (InfoViewCtrl)m_framework.OpenOrCreateToolWindow("{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");
                    SubscribeAssetAction action = new SubscribeAssetAction(da != null ? new DisplayAssetWrapper(da, m_library) : null);
                    action.Run();
                    // Change Button
					m_btSubsribe.ToolTipText = Captions.GetString( "TOOLTIP_UNSUBSCRIBE" );
					m_btSubsribe.ImageIndex = IconManager.getImageNum("unsubscribe.gif");
                }
            }
            else if ( m_btAdd2Favorites.Equals( e.Button ) )
            {
                // Check if it's in Library, if it's not do NOT support add-to-favorite
                // as user need to perform the operation on asset in library
                ILibraryDispatcher libDisp = m_library;
                // Favorites require the asset to be in the library model under this editor's ID;
                // otherwise the click returns silently.
                DisplayAsset da = libDisp.getLibraryModel().findDisplayAssetById(ID);
                if ( da == null ) return;

                Favorites favorites = libDisp.getFavorites();
                AddToFavorites dlg = new AddToFavorites( favorites );
                dlg.setAsset( da );
                // The dialog is modal to the framework window. On OK, a favorite is built from the
                // display asset's name, version and URN plus this editor's ID, and added under the
                // chosen folder.
                if (dlg.ShowDialog(FrameworkObj.getInstance().GetHandle()) == DialogResult.OK)
                {
                    Node n = dlg.GetSelectedFolder();
                    FavoriteAsset newChild = new FavoriteAsset( da.getAssetName(), da.getAssetVersion(),
                        da.getAssetURNString(), ID, libDisp );
                    favorites.addFavAsset( n, newChild );
                }
            }
			else if ( m_btEdit.Equals( e.Button ) )
			{
				// Check Out
				try
				{
					// Checking out runs the lock operation inside a progress dialog. The captured
					// asset is then pruned and given its optional items again, and every page
					// re-reads it.
					ProgressBarDialog2 v = new ProgressBarDialog2();
					LockAssetOperation lao = new LockAssetOperation(
						AssetWrapper.getLibrary().getAssetSource(), AssetWrapper.getCapturedAsset().getId(), AssetWrapper.getCapturedAsset().getName() );
					v.Add( new ProgressBarHelper.OperationCallBack( lao.Run ) );

					v.RunWithProgress();


					AssetWrapper.getCapturedAsset().prune();
					AssetWrapper.getCapturedAsset().addOptionals();

					RefreshMetadata();
				}
				catch ( Exception e1 )
				{
					// On any failure the error is logged and the method returns before ReadOnly is
					// cleared, so the editor stays in view mode.
					logger.severe(CLASS_NAME, "running LockAssetOperation", e1.ToString());
					return;
				}
				// Only after a successful lock does the editor switch to edit mode, which rebuilds
				// the toolbar and the pages.
				ReadOnly = false;
			}
		}

        /// <summary>
        /// Override from ITabPage
        /// </summary>
        /// <param name="obj"></param>
        override public void LoadInfo(Object obj)
        {
            this.m_infoObj = obj;
            // m_URN and m_library are taken from AssetWrapper, which reads the base class's
            // InfoObject and not m_infoObj directly.
            this.m_URN = AssetWrapper.getURN();
            this.m_library = AssetWrapper.getLibrary();

            // Add optionals.
            AssetWrapper.addOptionals();

            // Every page receives the same wrapper, so edits on one page act on the shared asset.
            m_AE_RelatedAssetsPage.LoadInfo(AssetWrapper);
            m_AE_OverviewPage.LoadInfo(AssetWrapper);
            m_AE_ArtifactsPage.LoadInfo(AssetWrapper);
            m_AE_ClassifiersPage.LoadInfo(AssetWrapper);
            m_AE_MappingPage.LoadInfo(AssetWrapper);

			this.TabContainer.updatePageTitle( this );
			// CheckPages sets Submit and the tab icon from the validity of the pages that were
			// just loaded.
			CheckPages();

			// Listen for new lockouts in "owners" catalog from library
			m_library.getCatalog().addPropertyChangeListener( this );
		}

        /// <summary>
        /// Override from ITabPage
        /// </summary>
        /// <returns></returns>
        override public Object GetInfo()
        {
            return this.m_infoObj;
        }

        /// <summary>
        /// Override from InfoViewContainer
        /// </summary>
        /// <returns></returns>
        override public void Save()
        {
            // Nothing happens in read-only mode, or when the editor is neither dirty nor
            // publishing.
            if ( ReadOnly ) return;
            if ( Dirty || m_isNeedToPublish )
            {
                try
                {
                    // Four pages write their edits into the asset here. The mapping page
                    // contributes through GetMappingArtifact further down.
                    this.m_AE_OverviewPage.Save();
                    this.m_AE_ArtifactsPage.Save();
                    this.m_AE_ClassifiersPage.Save();
                    this.m_AE_RelatedAssetsPage.Save();

					// The default note comes from the capture option properties. When publishing,
					// an empty note falls back to a template whose [TODAYDATE] and [TODAYTIME]
					// placeholders are replaced with the current short date and short time. If the
					// dialog is cancelled, the prefilled note is kept and saving goes on.
					String note = m_PageProps.DefaultSubmissionNote;
					if ( m_isNeedToPublish )
					{
						if ( note == null || note.Trim().Length == 0 ) note = "Submitted [TODAYDATE] at [TODAYTIME]";
						note = note.Replace("[TODAYDATE]", DateTime.Now.ToShortDateString() );
						note = note.Replace("[TODAYTIME]", DateTime.Now.ToShortTimeString() );
					
						// Ask For Input
						SubmissionDialog dlg = new SubmissionDialog();
						dlg.DeploymentNote = note;
					
						if ( dlg.ShowDialog(m_framework.GetHandle()) == DialogResult.OK )
							note = dlg.DeploymentNote;
					}

					// All store, delete, status and unlock work is queued into this one dialog and
					// executed by RunWithProgress below.
					ProgressBarDialog2 v = new ProgressBarDialog2();
					

					// Map to Artifact
					this.m_AE_MappingPage.GetMappingArtifact();

					// Store
					Hashtable ht = this.m_AE_ArtifactsPage.ArtifactsToStore;
					ICollection collection = ht.Values;
                    foreach( Artifact a in collection )
                    {
                        // Artifacts with an empty source filename, or whose file does not exist on
                        // disk, are skipped and nothing is reported.
                        if ( a.getSourceFilename() != "" )
                        {
                            java.io.File f = new java.io.File( a.getSourceFilename() );
                            if ( f.exists() )
                            {
                                StoreArtifactOperation sao = new StoreArtifactOperation( m_library.getAssetSource(), Asset.getId(), a.getId().getValue(),
                                    a.getName(), f );
                                v.Add( new ProgressBarHelper.OperationCallBack( sao.Run ) );
                            }
                        }
                    }

					// Remove
					ht = this.m_AE_ArtifactsPage.ArtifactsToRemove;
					// Every artifact marked for removal gets a delete operation; no file check is
					// needed here.
					collection = ht.Values;
                    foreach( Artifact a in collection )
                    {
                        DeleteArtifactOperation dao = new DeleteArtifactOperation( m_library.getAssetSource(), Asset.getId(), a.getId().getValue(),
                            a.getName() );
                        v.Add( new ProgressBarHelper.OperationCallBack( dao.Run ) );
                    }
                    // Before Store Asset Clean Asset If Invalid
                    if ( !Asset.isValid() )
                    {
                        // An invalid asset is pruned and its invalid items removed before it is
                        // stored.
                        Asset.getMetadata().prune();
                        Asset.removeInvalidItems();
                    }
					// Store
					int nOperations = 1;
					// The value is 1 for a plain save and becomes 1 | 2 = 3 when publishing. It is
					// passed to the store operation together with the note.
					if ( m_isNeedToPublish ) nOperations |= 2;
					StoreAssetOperation a3o = new StoreAssetOperation( Asset, nOperations, note, m_library );
                    GetAssetStatusOperation assetStatusOp = new GetAssetStatusOperation(Asset, m_library);
                    // The number is the share of the progress bar given to an operation. The
                    // status operation has none and takes the remaining progress.
                    v.Add( new ProgressBarHelper.OperationCallBack( a3o.Run ), 3 );  // Only Get 3%
                    v.Add( new ProgressBarHelper.OperationCallBack( assetStatusOp.Run ) ); // Remaining Time
					// UnCheck Out
					if ( m_isNeedToPublish )
					{
						UnlockAssetOperation uao = new UnlockAssetOperation(
							m_library.getAssetSource(), Asset.getId(), Asset.getName() );
						// When publishing, the asset is also unlocked as part of the same run.
						v.Add( new ProgressBarHelper.OperationCallBack( uao.Run ), 1 ); // Only 1%
					}
					v.RunWithProgress();

                    // Clear Artifacts
                    this.m_AE_ArtifactsPage.ResetInnerCollections();

					Asset.addOptionals();
					RefreshMetadata();
					// The publish flag is cleared only after a successful run. On an exception the
					// error is logged and shown, and the method returns before Dirty is cleared,
					// so the editor stays marked as changed.
					m_isNeedToPublish = false;
				}
                catch( Exception e )
                {
                    logger.severe(CLASS_NAME, "Save()", e.ToString() );
                    MessageBox.Show( e.Message, "Save Asset" );
                    return;
                }
				// Dirty is cleared only after all operations complete.
				Dirty = false;
				this.TabContainer.updatePageTitle( this );
            }
        }

		/// <summary>
		/// ApplyTemplate.
		/// </summary>
		/// <param name="cct">CompositeConstraintTemplate.</param>
		public void ApplyTemplate( CompositeConstraintTemplate cct )
		{
			// A template is applied only in edit mode: the asset is pruned, the template set,
			// optional items re-added and every page refreshed. In read-only mode the call only
			// logs at INFO level.
			if ( !ReadOnly )
			{
				CapturedAssetWrapper caw = this.AssetWrapper;
				caw.prune();
				caw.setTemplate( cct );
				caw.addOptionals();
				RefreshMetadata();
            }
            else
            {
                if (logger.isLoggable(Level.INFO))
                    logger.info( CLASS_NAME, "ApplyTemplate", "ASSERT failed : ApplyTemplate should not be called in ReadOnly mode" );
			}
		}
		
        /// <summary>
        /// Get caption
        /// </summary>
        public override string Caption
		{
            get
            {
                // Dirty editors get a "*" prefix, followed by the name and version joined by a
                // space; for example, a dirty asset "Billing" at version "2.1" reads "*Billing
                // 2.1". With no asset the caption is empty.
                if ( this.Asset != null )
                    return ((this.Dirty==true) ? "*" : "" ) + this.Asset.getName() + " " + this.Asset.getVersion();
                return "";
			}
		}
        /// <summary>
        /// Return AssetWrapper.
        /// </summary>
        /// <returns></returns>
        private CapturedAssetWrapper AssetWrapper
        {
            // A direct cast, so an InfoObject of another type throws, while null passes through as
            // null.
            get{ return (CapturedAssetWrapper)this.InfoObject; }
        }
        /// <summary>
        /// Return Asset.
        /// </summary>
        /// <returns></returns>
        private CapturedAsset Asset
        {
            get
            { 
				// Returns null when there is no wrapper, which Caption checks before reading the
				// name.
				if ( this.AssetWrapper != null )
					return this.AssetWrapper.getCapturedAsset();
				return null;
			}
		}
		/// <summary>
		/// Set/get PageType.
		/// </summary>
		public override PageType PageType
        {
            get { return PageType.ASSET_EDIT_PAGE; }
        }
        
		/// <summary>
		/// Set or unset Dirty
		/// </summary>
		public override bool Dirty
		{
			get
			{
				return base.Dirty;
			}
			set
			{
				// The setter acts only on a real change. It keeps the Save button's enabled state
				// and the tab title, including the "*" prefix, in step with Dirty.
				if ( base.Dirty != value )
				{
					base.Dirty = value;
					// Update Save button and Frame Window Title
					m_btSave.Enabled = value;
					this.TabContainer.updatePageTitle( this );
				}
			}
		}
        /// <summary>
        /// Get the asset identifier.
        /// </summary>
        public override string ID
        {
            // Returns the id given to the constructor; the favorites lookup in OnButtonClick uses
            // it.
            get { return m_ID; }
        }

        /// <summary>
        /// Makes all five pages re-read the asset. It is called after a checkout, a save and a
        /// template change.
        /// </summary>
        public void RefreshMetadata()
		{
			this.m_AE_OverviewPage.RefreshMetadata();
			this.m_AE_ArtifactsPage.RefreshMetadata();
			this.m_AE_ClassifiersPage.RefreshMetadata();
			this.m_AE_MappingPage.RefreshMetadata();
			this.m_AE_RelatedAssetsPage.RefreshMetadata();
		}

		#region - Hover mechanism
		private void OnVisibleChanged( object s, EventArgs args )
		{
			// Hiding the editor closes any open warning balloon.
			if ( !this.Visible )CloseBallonTip();
		}



		/// <summary>
		/// PropetyChanged Handler
		/// </summary>
		/// <param name="changeEvent">The property change event</param>
		public void propertyChange( PropertyChangeEvent changeEvent )
		{
			// Only the view mode shows the Edit button, so only then is its enabled state
			// rechecked against the catalog status.
			if ( ReadOnly )
			{
				int nState = m_library.getCatalog().getAssetStatus(AssetWrapper.getCapturedAsset().getId());
				m_btEdit.Enabled = nState != 2;
			}
		}

		#region Hover - private
		/// <summary>
		/// Stops and unhooks the timer and drops it, so startHoverTimer can create a fresh one.
		/// </summary>
		private void resetHoverTimer()
		{
			if ( m_hoverTimer != null )
			{
				m_hoverTimer.Stop();
				m_hoverTimer.Enabled = false;
				m_hoverTimer.Tick -= new EventHandler(this.ShowBallon);
				m_hoverTimer = null;
			}
		}

		private void startHoverTimer()
		{
			// A timer starts only when the hover is armed, no balloon is open and no timer exists.
			// It then disarms the hover so further mouse moves do not start another timer.
			if ( m_showBallon && m_balloonTip == null && m_hoverTimer == null )
			{
				m_hoverTimer = new Timer();
				m_hoverTimer.Interval = 5;
				m_hoverTimer.Enabled = true;
				m_hoverTimer.Start();
    
				m_hoverTimer.Tick += new EventHandler(this.ShowBallon);
      
				m_showBallon = false;
			}
		}

		private void OnBalloonTick(Object myObject, EventArgs myEventArgs)
		{
			if ( m_balloonTip != null )m_balloonTip = null;
		}

		private void ShowBallon(Object myObject, EventArgs myEventArgs)
		{
			// A balloon appears only when the active page is invalid and has a warning message,
			// and only if the option page setting for warning balloons is on. It is anchored at
			// the last recorded mouse point, and focus goes back to the tab control.
			AE_BasePage basePage = (AE_BasePage)ActivePage;
			if ( basePage == null || basePage.Valid || basePage.WarningMessage == null ) return;
			
			LOGIDEXOPTIONPAGELib.OptionPagePropertiesClass ppc = new OptionPagePropertiesClass();
			if ( ppc.ShowWarningBaloon )
			{
				m_balloonTip = new WarningBalloonTip( basePage.WarningMessage );
				m_balloonTip.AnchorPoint = m_lastMovePoint;
				m_balloonTip.Show();
				m_TabCtrl.Focus();
			}
		}

		private void CloseBallonTip()
		{
			// Safe to call repeatedly; it does nothing once the reference has been cleared.
			if ( m_balloonTip != null )
			{
				m_balloonTip.Close();
				m_balloonTip = null;
			}
		}

		#endregion

		/// <summary>
		/// Check Mouse move over TabPage.
		/// </summary>
		private void TabCtrl_MouseMove(object sender, MouseEventArgs e)
		{
			bool fHover = false;
			if ( !fHover ) return;
			// Get the location of the mouse in screen coordinates.
			Point mouse_loc_in_screen = System.Windows.Forms.Control.MousePosition;
			// Convert the location to a client point.
			Point mouse_loc_in_this_control = m_TabCtrl.PointToClient(mouse_loc_in_screen);
			// Check if the point is over the TabSelector rectangle.

			if ( m_TabCtrl.TabsAreaRect.Contains(mouse_loc_in_this_control) )
			{
				Crownwood.Magic.Controls.TabPage tp = m_TabCtrl.TabPageFromPoint( mouse_loc_in_this_control );
				if ( tp != m_currentBalloonOwner )
				{
					resetHoverTimer();
					CloseBallonTip();
					m_showBallon = true;
					m_currentBalloonOwner = tp;
				}
				if ( m_currentBalloonOwner == null ) return;
				AE_BasePage basePage = (AE_BasePage)ActivePage;
				if ( m_currentBalloonOwner.Selected && !basePage.Valid && basePage.WarningMessage != null )
				{
					startHoverTimer();
					m_lastMovePoint = System.Windows.Forms.Control.MousePosition;
				}
				else
					resetHoverTimer();
				return;
			}

			if ( fHover )
			{
				// Stop the timer
				resetHoverTimer();
				// Close the ToolTip
				CloseBallonTip();
				m_showBallon = true;
			}
		}
		
		/// <summary>
		/// Activate ballon tip
		/// </summary>
		private void TabCtrl_SelectionChanged(object sender, EventArgs e)
		{
			// Any balloon from the previous tab is closed first. A new one is shown at once for a
			// selected page that is invalid and has a warning message, anchored at the current
			// mouse position.
			CloseBallonTip();
			AE_BasePage basePage = (AE_BasePage)ActivePage;
			Crownwood.Magic.Controls.TabPage tp = this.m_TabCtrl.SelectedTab;
			bool fDebug = true;
			if ( fDebug && basePage != null && tp != null && tp.Selected && !basePage.Valid && basePage.WarningMessage != null )
			{
				m_lastMovePoint = System.Windows.Forms.Control.MousePosition;
				ShowBallon(null, null);
			}
		}
		#endregion
		
		#region Member Variables
        private static string CLASS_NAME = "AssetPropertiesEditor";
        /// <summary>
        /// The logger is named after the class, and the entering and exiting traces use the same
        /// name.
        /// </summary>
        private static Logger logger = Logger.getLogger(CLASS_NAME);

        public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
        
        private Object                      m_infoObj;
        private FrameworkObj                m_framework;
        private ILibraryDispatcher          m_library;
		private String						m_URN;
        private String						m_ID;

        /// <summary>
        /// The container toolbar finds the groups by these names, and BecameVisible appends the
        /// buttons into them by the same keys.
        /// </summary>
        public static readonly string MAIN_GROUP = "AssetEditorMainGroup";
        public static readonly string SAVE_GROUP = "AssetEditorSaveGroup";
		public static readonly string ERROR_PREFIX = "(Error) ";


		// Create Toolbar
		private LLToolBarButton  m_btSave       = new LLToolBarButton();
		private LLToolBarButton  m_btSubmitForPublish   = new LLToolBarButton();
		private LLToolBarButton  m_btDiscuss    = new LLToolBarButton();
		private LLToolBarButton  m_btSubsribe = new LLToolBarButton();
		private LLToolBarButton  m_btUnlock     = new LLToolBarButton();
		private LLToolBarButton  m_btAdd2Favorites     = new LLToolBarButton();
		private LLToolBarButton  m_btEdit     = new LLToolBarButton();

        /// <summary>
        /// The pages are created once with the editor. The ReadOnly setter propagates the mode to
        /// them and takes the mapping page out in view mode.
        /// </summary>
        private AE_OverviewPage     m_AE_OverviewPage  = new AE_OverviewPage();
        private AE_ArtifactsPage    m_AE_ArtifactsPage = new AE_ArtifactsPage();
        private AE_ClassifiersPage  m_AE_ClassifiersPage = new AE_ClassifiersPage();
        private AE_RelatedAssetsPage m_AE_RelatedAssetsPage = new AE_RelatedAssetsPage();
		private AE_MappingPage		m_AE_MappingPage = new AE_MappingPage( );

        // Specify if it is need to publish during saving.
        private bool m_isNeedToPublish = false;

		/// <summary>
		/// Read only by Save, to get the default submission note.
		/// </summary>
		private CaptureOptionPageProperties m_PageProps = new CaptureOptionPagePropertiesClass();

		#region Hover members
		/// <summary>
		/// The timer exists only between startHoverTimer and resetHoverTimer. m_showBallon arms a
		/// new hover, m_currentBalloonOwner is the tab last under the mouse, and m_lastMovePoint is
		/// the screen point the balloon anchors to.
		/// </summary>
		private Timer m_hoverTimer;
		private bool m_showBallon = true;
		private WarningBalloonTip m_balloonTip;
		private Crownwood.Magic.Controls.TabPage m_currentBalloonOwner;
		private Point m_lastMovePoint;
		#endregion
		#endregion
	}
}
