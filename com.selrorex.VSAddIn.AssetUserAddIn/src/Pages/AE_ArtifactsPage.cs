/*
 * Hosts an artifacts editor control inside an asset editor page and connects it to the page's
 * shared toolbar, context menu, validation state and drag-and-drop. LoadInfo takes the asset from
 * its wrapper and calls RefreshMetadata, which pushes the metadata into the editor and then runs
 * ValidateMeta to set the tab's warning icon and message list. BecameVisible appends this page's
 * buttons and click handler to the container toolbar, and BecameInvisible removes them, so the two
 * calls must come in pairs. Each change of grid selection recomputes which buttons are enabled and
 * rebuilds the popup menu. Toolbar actions, menu commands and drops all end in the add-artifact
 * wizard, the download wizard, or a shell launch of the selected artifact. Drops are sorted in a
 * fixed order (project item, project, URL, file, text), and the first match seeds the wizard.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Resources;
using System.IO;
using EnvDTE;
using com.selrorex.logidex.plugins.core;
using com.selrorex.common;
using com.selrorex.common.metadata.asset;
using com.selrorex.automation.asset;
using com.selrorex.external.library;
using com.selrorex.external.notification;
using com.selrorex.logidex.plugins.extensibility;
using com.selrorex.common.logging;
using com.selrorex.VSAddIn.Utility;
using com.selrorex.VSAddIn.ExtensibilitySupport;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
using com.selrorex.VSAddIn.AssetUserAddIn.Operations;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Artifacts;
using com.selrorex.VSAddIn.AssetUserAddIn.Wizards;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
using com.selrorex.VSAddIn.AssetUserAddIn.Operations;
using Artifact = com.selrorex.common.metadata.asset.Artifact;
using Containment = com.selrorex.common.metadata.asset.Containment;
using Process = System.Diagnostics.Process;
using Project = EnvDTE.Project;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Pages
{
	/// <summary>
	/// Artifacts page of the asset editor.
	/// </summary>
	public class AE_ArtifactsPage : AE_BasePage
	{
        /// <summary>
        /// CLASS_NAME
        /// </summary>
        private static string CLASS_NAME = "AE_ArtifactsPage";

		/// <summary>
		/// logger
		/// </summary>
        private static Logger logger = Logger.getLogger(CLASS_NAME);

		/// <summary>
        /// Copyright message
        /// </summary>
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

        /// <summary>
        /// Name of the toolbar section specific to the page
        /// </summary>
        public static readonly string ARTIFACTS_EDITOR_GROUP = "ARTIFACTS_EDITOR_GROUP";

        /// <summary>
        /// Artifacts Editor control
        /// </summary>
        private ArtifactsEditor m_ArtifactsEditor;

        /// <summary>
        /// Framework object
        /// </summary>
        protected FrameworkObj m_framework;

		/// <summary>
        /// Asset being edited
        /// </summary>
        private CapturedAsset m_Asset = null;

        /// <summary>
        /// Download button definition
        /// </summary>
        private LLToolBarButton m_btDownload = new LLToolBarButton();

        /// <summary>
        /// View button definition
        /// </summary>
        private LLToolBarButton m_btView = new LLToolBarButton();

        /// <summary>
        /// Add button definition
        /// </summary>
        private LLToolBarButton m_btAdd = new LLToolBarButton();

        /// <summary>
        /// Remove button definition
        /// </summary>
        private LLToolBarButton m_btRemove = new LLToolBarButton();
			   
        /// <summary>
        /// Constructor
        /// </summary>
		public AE_ArtifactsPage()
		{
			// InitializeComponent has to run first, because it creates m_ArtifactsEditor. The next
			// line subscribes to that control's PropertyGrid and would throw on a null field if
			// the order were swapped.
			InitializeComponent();

			// Register ArtifactsEditor Event Handlers
			this.m_ArtifactsEditor.PropertyGrid.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(this.SelectedGridItemChanged);

            // m_framework holds the framework singleton. Later code uses it for the active library
            // dispatcher, the extensions registry and the host application object used for
            // solutions and dialogs.
            m_framework = FrameworkObj.getInstance();

            // Ensures localized resources get loaded, if needed.
            System.Reflection.Assembly.Load("SatelliteDll");

            // These button objects are only definitions at this point. BecameVisible puts them on
            // the container toolbar, and OnButtonClick tells them apart by comparing e.Button
            // against these same field instances.
            m_btDownload.ImageIndex = IconManager.getImageNum("download_artifact.gif");
            m_btDownload.ToolTipText = Captions.GetString("TOOLTIP_DOWNLOAD_ARTIFACT");
            m_btDownload.Enabled = false;

            // The tooltip for this button is a literal string, while the download button's tooltip
            // is looked up through Captions.
            m_btView.ImageIndex = IconManager.getImageNum("view_artifact.gif");
            m_btView.ToolTipText = "Open with system editor";
            m_btDownload.Enabled = false;

            // The Add button is never disabled. It is simply not appended to the toolbar when the
            // page is read-only, as BecameVisible shows.
            m_btAdd.ImageIndex = IconManager.getImageNum("add.gif");
            m_btAdd.ToolTipText = "Add Artifact";

            m_btRemove.ImageIndex = IconManager.getImageNum("delete.gif");
            m_btRemove.ToolTipText = "Remove Artifact";
            // Remove starts disabled. ValidateDeleteButtonState, called a few lines below and on
            // every selection change, is what later turns it on for non-mandatory artifacts.
            m_btRemove.Enabled = false;

            // Each Validate method derives a button's Enabled flag from the editor's current grid
            // selection. When no grid item is selected, all three set their button to disabled.
            ValidateDownloadButtonState();
            ValidateViewButtonState();
            ValidateDeleteButtonState();
		}

		#region Component Designer generated code
		/// <summary>
		/// Designer code creates the editor and fills the page with it. It subscribes
		/// ArtifactsChanged to the editor, sets AllowDrop so that DragOver and DragDrop fire on
		/// this page, and wires the mouse and drag handlers.
		/// </summary>
		private void InitializeComponent() {
            this.m_ArtifactsEditor = new com.selrorex.VSAddIn.AssetUserAddIn.Controls.Artifacts.ArtifactsEditor();
            this.SuspendLayout();
            // 
            // m_ArtifactsEditor
            // 
            this.m_ArtifactsEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ArtifactsEditor.Location = new System.Drawing.Point(6, 6);
            this.m_ArtifactsEditor.Name = "m_ArtifactsEditor";
            this.m_ArtifactsEditor.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.m_ArtifactsEditor.ReadOnly = false;
            this.m_ArtifactsEditor.Size = new System.Drawing.Size(138, 138);
            this.m_ArtifactsEditor.TabIndex = 0;
            this.m_ArtifactsEditor.ToolbarVisible = true;
            this.m_ArtifactsEditor.ArtifactsChanged += new com.selrorex.VSAddIn.AssetUserAddIn.Controls.Artifacts.ArtifactsChangedEventHandler(this.ArtifactsChanged);
            // 
            // AE_ArtifactsPage
            // 
            this.AllowDrop = true;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.m_ArtifactsEditor});
            this.DockPadding.All = 6;
            this.Name = "AE_ArtifactsPage";
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AE_ArtifactsPage_MouseUp);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.AE_ArtifactsPage_DragDrop);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.AE_ArtifactsPage_DragOver);
            this.ResumeLayout(false);
        }
		#endregion

        /// <summary>
        /// Caption
        /// </summary>
        public override string Caption
        {
            get
            {
                // This fixed string is the caption the page reports to its container.
                return "Artifacts";
            }
        }

        /// <summary>
        /// Read-only status
        /// </summary>
        public override bool ReadOnly
        {
            get
            {
                return base.ReadOnly;
            }
            set
            {
                // The base value is stored first and then read back through the getter, so the
                // editor always mirrors whatever the base class keeps. The toolbar's Add and
                // Remove buttons depend on ReadOnly only when BecameVisible runs, so changing it
                // while the page is visible does not change the toolbar.
                base.ReadOnly = value;
                this.m_ArtifactsEditor.ReadOnly = this.ReadOnly;
            }
        }

        /// <summary>
        ///Assigns Info Object
        /// </summary>
        /// <param name="InfoObject"></param>
        public override void LoadInfo(Object InfoObject)
        {
            try
            {
                // A non-wrapper object makes this cast throw, and a null object throws at
                // getCapturedAsset. Both are caught below and logged, which leaves m_Asset and the
                // editor contents as they were.
                CapturedAssetWrapper wrapper = (CapturedAssetWrapper) InfoObject;
                this.m_Asset = wrapper.getCapturedAsset();
                // RefreshMetadata needs m_Asset to be set, so it runs only after the asset has
                // been taken from the wrapper.
                RefreshMetadata();
            }
            catch (Exception ex)
            {
                logger.severe(CLASS_NAME, "LoadInfo", ex.ToString());
            }
        }

        /// <summary>
        /// Resets inner collections
        /// </summary>
        public void ResetInnerCollections()
        {
            // This only forwards the call. The pending store and remove collections live in the
            // editor, not on this page.
            this.m_ArtifactsEditor.ResetInnerCollections();
        }

        /// <summary>
        /// Refreshes contents of Artifacts Editor control
        /// </summary>
        public override void RefreshMetadata()
        {
            try
            {
                // The handler is detached while SetMetaData loads the asset, so that loading does
                // not raise ArtifactsChanged and mark the page dirty through InternalSetDirty. It
                // is attached again right after. Removing it with a new delegate works because
                // delegates compare equal by target and method.
                this.m_ArtifactsEditor.ArtifactsChanged -= new ArtifactsChangedEventHandler(this.ArtifactsChanged);
                // If LoadInfo has not supplied an asset yet, m_Asset is null and this throws. The
                // catch below only logs, and the editor is left unchanged.
                this.m_ArtifactsEditor.SetMetaData(this.m_Asset.getAssetMetadata());
                this.m_ArtifactsEditor.ArtifactsChanged += new ArtifactsChangedEventHandler(this.ArtifactsChanged);
                // Validation runs after every reload, so the tab icon and the warning list match
                // the metadata just loaded.
                ValidateMeta();
            }
            catch(Exception ex)
            {
                logger.severe(CLASS_NAME, "RefreshMetadata", ex.ToString());
            }
        }

        /// <summary>
        /// Saves data to database
        /// Not implemented for this class.
        /// </summary>
        public override void Save()
        {
        }

        /// <summary>
        /// Retrieves asset
        /// </summary>
        public Asset Asset
        {
            get
            {
                // This returns the captured asset typed as Asset. It is null until LoadInfo
                // succeeds, and ShowAddArtifact dereferences it.
                return this.m_Asset;
            }
        }

        /// <summary>
        /// Reacts on page becoming visible
        /// </summary>
        public override void BecameVisible()
        {
            // The entry and exit trace calls are guarded, so nothing is formatted unless FINER
            // logging is on.
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(CLASS_NAME, "BecameVisible");
            }
            try
            {
                // The group and both event handlers are added on every show, and BecameInvisible
                // undoes them. Two shows without a hide in between would subscribe OnButtonClick
                // twice, and each click would then run its action twice.
                m_Bar.GetContainerToolBar().AppendGroup(ARTIFACTS_EDITOR_GROUP);
                m_Bar.GetContainerToolBar().AppendToGroup(ARTIFACTS_EDITOR_GROUP, m_btDownload);
                m_Bar.GetContainerToolBar().AppendToGroup(ARTIFACTS_EDITOR_GROUP, m_btView);
                // Download and View are always offered. Add and Remove appear only when the page
                // is editable.
                if (!this.ReadOnly)
                {
                    m_Bar.GetContainerToolBar().AppendToGroup(ARTIFACTS_EDITOR_GROUP, m_btAdd);
                    m_Bar.GetContainerToolBar().AppendToGroup(ARTIFACTS_EDITOR_GROUP, m_btRemove);
                }
                // The click event belongs to the container toolbar. OnButtonClick therefore checks
                // for this page's own button instances and ignores every other button.
                m_Bar.GetContainerToolBar().ToolBar.ButtonClick += new LLToolBarButtonClickEventHandler(OnButtonClick);
                m_Bar.GetContainerToolBar().ToolBar.ButtonDropDown +=new LLToolBarButtonClickEventHandler(OnButtonDropDown);
                // The button states are recomputed on showing, because the selection may have
                // changed while the page was hidden.
                ValidateDownloadButtonState();
                ValidateViewButtonState();
                ValidateDeleteButtonState();
                // The base implementation is called last, after this page's toolbar group is in
                // place.
                base.BecameVisible();
            }
            catch(Exception ex)
            {
                logger.severe(CLASS_NAME, "BecameVisible", ex.ToString());
            }
            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(CLASS_NAME, "BecameVisible");
            }
        }

        /// <summary>
        /// Reacts on page becoming invisible
        /// </summary>
        public override void BecameInvisible()
        {
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(CLASS_NAME, "BecameInvisible");
            }
            try
            {
                // Handlers are removed with new delegate instances. These match the ones added in
                // BecameVisible, because delegate equality compares target and method.
                m_Bar.GetContainerToolBar().ToolBar.ButtonDropDown -= new LLToolBarButtonClickEventHandler(OnButtonDropDown);
                m_Bar.GetContainerToolBar().ToolBar.ButtonClick -= new LLToolBarButtonClickEventHandler(OnButtonClick);
                // Removing the group takes the buttons off the toolbar. The button objects stay in
                // this page's fields and are appended again on the next BecameVisible.
                m_Bar.GetContainerToolBar().RemoveGroup(ARTIFACTS_EDITOR_GROUP);
            }
            catch(Exception ex)
            {
                logger.severe(CLASS_NAME, "BecameInvisible", ex.ToString());
            }
            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(CLASS_NAME, "BecameInvisible");
            }
        }

        /// <summary>
        /// Returns updated or added artifacts in a Hastable
        /// </summary>
        public Hashtable ArtifactsToStore
        {
            get
            {
                // Both collections are read straight from the editor. The page adds nothing, so
                // callers see the editor's own Hashtable instances.
                return this.m_ArtifactsEditor.ArtifactsToStore;
            }
        }

        /// <summary>
        /// Returns removed artifacts in a Hastable
        /// </summary>
        public Hashtable ArtifactsToRemove
        {
            get
            {
                return this.m_ArtifactsEditor.ArtifactsToRemove;
            }
        }

        /// <summary>
        /// Displays AddAritfactWizard dialog.
        /// </summary>
        private void ShowAddArtifact(java.util.Collection extensibleArtifactControls, IAAWExtensibleArtifactWizControl defaultControl)
        {
            // The wizard receives the asset's metadata and the candidate type pages. Every caller
            // in this class passes null as the default control.
            AddArtifactWizard wiz = new AddArtifactWizard(this.Asset.getAssetMetadata(), extensibleArtifactControls, defaultControl);

            // The framework's handle is passed as the owner window of the modal wizard.
            // Cancelling, or any result other than OK, leaves the editor untouched.
            if (wiz.ShowDialog(FrameworkObj.getInstance().GetHandle()) == DialogResult.OK)
            {
                Artifact artifact = wiz.Artifact;
                // The wizard's New flag picks between adding a new artifact and updating an
                // existing one. In both cases the resulting artifact is then selected in the
                // editor.
                if (wiz.New)
                    this.m_ArtifactsEditor.AddNewArtifact(artifact);
                else
                    this.m_ArtifactsEditor.UpdateArtifact(artifact);

                this.m_ArtifactsEditor.SelectArtifact(artifact);
            }
        }

 
        /// <summary>
        /// Handles ButtonClicked event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButtonClick(object sender, LLToolBarButtonClickEventArgs e)
        {
            try
            {
                // Buttons are matched with Equals against this page's fields, and at most one
                // branch runs per click.
                if (e.Button.Equals(this.m_btAdd))
                {
                    // The toolbar Add action offers the three built-in type pages (by value, by
                    // reference, by description), each seeded with a null initial artifact.
                    // Registered drop extensions are not queried here; they are only used for
                    // drag-and-drop.
                    java.util.Collection extensibleArtifactControls = new java.util.ArrayList();
                    ExtensibleArtifact initialArtifact = null;

                    IAAWExtensibleArtifactWizControl control = new AAW_ArtifactTypePage_ByVal();
                    control.setInitialArtifact(initialArtifact);
                    extensibleArtifactControls.add(control); 

                    control = new AAW_ArtifactTypePage_ByRef();
                    control.setInitialArtifact(initialArtifact);
                    extensibleArtifactControls.add(control); 

                    control = new AAW_ArtifactTypePage_ByDesc();
                    control.setInitialArtifact(initialArtifact);
                    extensibleArtifactControls.add(control); 

                    ShowAddArtifact(extensibleArtifactControls, null);
                }
                else if (e.Button.Equals(this.m_btRemove))
                {
                    // This branch does not check for mandatory artifacts. Only the Remove button's
                    // Enabled state, set in ValidateDeleteButtonState, keeps mandatory artifacts
                    // from being deleted through the toolbar.
                    Artifact artifact = SelectedArtifact;
                    if (artifact != null) 
                        this.m_ArtifactsEditor.DeleteArtifact(artifact);
                }
                else if (e.Button.Equals(this.m_btDownload))
                {
                    // The menu handler is reused with null sender and arguments. It ignores both
                    // and acts on SelectedArtifact.
                    OnDownload(null, null);
                }
                else if (e.Button.Equals(this.m_btView))
                {
                    Artifact artifact = SelectedArtifact;
                    // This is the same handler as the Open With System Editor menu command, so the
                    // toolbar and the menu behave the same way.
                    OnDownloadAndLaunch(null, null);
                }
            }
            catch (Exception ex)
            {
                logger.severe(CLASS_NAME, "OnButtonClick", ex.ToString());
            }
        }

        /// <summary>
        /// Handles SelectedGridItemChanged event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
        {
            try
            {
                // Every grid selection change recomputes all three button states and replaces the
                // editor's popup menu, so the menu always describes the selected artifact.
                ValidateDownloadButtonState();
                ValidateViewButtonState();
                ValidateDeleteButtonState();
                BuildContextMenu();
            }
            catch (Exception ex)
            {
                logger.severe(CLASS_NAME, "SelectedGridItemChanged", ex.ToString());
            }
        }

        /// <summary>
        /// Builds context menu depending on whether the artifact is selected.
        /// </summary>
        private void BuildContextMenu()
        {
           // Worked cases. On an editable page, a non-mandatory artifact with an empty reference
           // gets a menu holding only Delete, with no separator. A read-only page with an empty
           // reference gives pm = null, so no menu at all. A non-empty reference creates the menu
           // even when none of the three Utility checks passes.
           Artifact artifact = SelectedArtifact;

           Crownwood.Magic.Menus.PopupMenu pm = null;
            if (artifact != null)
            {            
                // The open, view and download commands are considered only when the reference is
                // non-null and non-empty. Which of them appear is then up to the three
                // Core.Utility predicates, checked in the order browser, system editor, download.
                if ((artifact.getReference() != null) && (artifact.getReference().Length > 0))
                {
                    pm = new Crownwood.Magic.Menus.PopupMenu();

                    if (Core.Utility.IsOpenInIEEnabled(artifact))
                    {
                        // The browser command uses OnDownloadByRef. It shares the view icon with
                        // the system editor command below.
                        Crownwood.Magic.Menus.MenuCommand menu = new Crownwood.Magic.Menus.MenuCommand("Open URL In Browser", IconManager.GetMainImageList(), 
                            IconManager.getImageNum("view_artifact.gif"), new EventHandler(OnDownloadByRef));
                        pm.MenuCommands.Add(menu);
                    }

                    if (Core.Utility.IsViewEnabled(artifact))
                    {
                        Crownwood.Magic.Menus.MenuCommand menu = new Crownwood.Magic.Menus.MenuCommand("Open With System Editor", IconManager.GetMainImageList(), 
                            IconManager.getImageNum("view_artifact.gif"), new EventHandler(OnDownloadAndLaunch));
                        pm.MenuCommands.Add(menu);
                    }

                    if (Core.Utility.IsDownloadEnabled(artifact))
                    {
                        Crownwood.Magic.Menus.MenuCommand menu = new Crownwood.Magic.Menus.MenuCommand("Download...", IconManager.GetMainImageList(), 
                            IconManager.getImageNum("download_artifact.gif"), new EventHandler(OnDownload));
                        pm.MenuCommands.Add(menu);
                    }
                }

                // Delete follows the same rule used by the Remove button: the page must be
                // editable and the artifact not mandatory.
                if (!this.ReadOnly && !artifact.isMandatory())
                {
                    if (pm == null)
                    {
                        // With no earlier menu, a new one is created and Delete becomes its first
                        // entry, so no leading separator appears.
                        pm = new Crownwood.Magic.Menus.PopupMenu();
                    }
                    else // add separator before the delete command
                    {
                        // The separator is added whenever pm already exists. That is true even
                        // when none of the reference-based commands passed their checks, which
                        // leaves the separator as the first entry.
                        Crownwood.Magic.Menus.MenuCommand menu = new Crownwood.Magic.Menus.MenuCommand("-");
                        pm.MenuCommands.Add(menu);    
                    }
                    Crownwood.Magic.Menus.MenuCommand delMenu = new Crownwood.Magic.Menus.MenuCommand("Delete", IconManager.GetMainImageList(),
                        IconManager.getImageNum("delete.gif"), new EventHandler(OnDeleteArtifact));
                    pm.MenuCommands.Add(delMenu);
                }    
            }

            // Assigning null removes any menu left over from an earlier selection, for example
            // when no artifact is selected or a read-only artifact has no reference.
            this.m_ArtifactsEditor.EditorPopupMenu = pm;
        }

        /// <summary>
        /// Deletes artifacts
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnDeleteArtifact(object sender, System.EventArgs args)
        {
           // The delete command is built only for non-mandatory artifacts on editable pages, so
           // this handler checks nothing beyond null.
           Artifact artifact = SelectedArtifact;
           if (artifact != null) 
               this.m_ArtifactsEditor.DeleteArtifact(artifact);
        }


        /// <summary>
        /// Makes AssetArtifact from an Artifact
        /// </summary>
        /// <param name="artifact"></param>
        /// <returns></returns>
        private AssetArtifact MakeAssetArtifact(Artifact artifact)
        {
            // The id, category, name and reference are copied, and containment becomes an integer
            // artifact type: BY_VALUE gives 1, BY_REFERENCE gives 3, anything else gives 2. For
            // example, a by-reference artifact yields type 3. The drop code pairs different
            // integers with its pages: 2 with the ByRef page and 3 with the ByDesc page.
            AssetArtifact result = new AssetArtifact();
            // getId() returns an object, and its getValue() supplies the plain id stored in the
            // AssetArtifact.
            result.setId(artifact.getId().getValue());
            if (artifact.getContainment().Equals(Containment.BY_VALUE))
                result.setArtifactType(1);
            else if (artifact.getContainment().Equals(Containment.BY_REFERENCE))
                result.setArtifactType(3);
            else
                result.setArtifactType(2);

            result.setCategory(artifact.getCategory());
            result.setName(artifact.getName());
            result.setReference(artifact.getReference());
            return result;
        }

        /// <summary>
        /// Activates downloading wizard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnDownload(object sender, System.EventArgs args)
        {
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(CLASS_NAME, "OnDownload"); 
            }
            try
            {
                // With nothing selected, artifact is null and the first logging line throws. The
                // catch logs it, and no wizard appears.
                Artifact artifact = SelectedArtifact; 
                ILibraryDispatcher libraryDispatcher = m_framework.getActiveLibrary();

                logger.finer("category ='" + artifact.getCategory()+"'"); 
                logger.finer("id ='" + artifact.getId()+"'"); 
                logger.finer("containment ='" + artifact.getContainment()+"'"); 

                // The source file name is not carried by MakeAssetArtifact, so it is set on the
                // wrapper separately just below.
                AssetArtifact assetArtifact = MakeAssetArtifact(artifact);
                // The wrapper bundles the converted artifact, the owning asset's id and the active
                // library dispatcher, which the download wizard needs to fetch the content.
                AssetArtifactWrapper assetArtifactWrapper = new AssetArtifactWrapper(assetArtifact, this.m_Asset.getId(), libraryDispatcher);
                assetArtifactWrapper.setSourceFilename(artifact.getSourceFilename());
                // The download wizard does the actual transfer. This method only gathers its
                // inputs, together with the asset's name and id.
                RunDownloadWizardOperation wizard = new RunDownloadWizardOperation(assetArtifactWrapper, this.m_Asset.getName(), this.m_Asset.getId());
                wizard.RunWizard();
            }
            catch (Exception ex)
            {
                logger.severe(CLASS_NAME, "OnDownload() Catch()", ex.ToString());
            }
            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(CLASS_NAME, "OnDownload"); 
            }
        }

        /// <summary>
        /// For an artifact contained by value, uses its source file or downloads it
        /// to a temporary folder with its original file name, and launches it with
        /// the system editor. Otherwise writes the reference to a temporary text file
        /// and opens that file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnDownloadAndLaunch(object sender, System.EventArgs args)
        {
            try
            {
                if (logger.isLoggable(Level.FINER))
                {
                    logger.entering(CLASS_NAME, "OnDownloadAndLaunch"); 
                }
                Artifact artifact = SelectedArtifact; 
                // Artifacts held by value are opened as real files. Every other containment goes
                // to the else branch, which opens the reference text.
                if (artifact.getContainment().Equals(Containment.BY_VALUE))
                {
                    string sourceFileName = null;
                    // A non-empty source file name is opened directly, with no download. Only an
                    // empty one triggers a fetch from the active library.
                    if (artifact.getSourceFilename().Length > 0)
                    {
                        sourceFileName = artifact.getSourceFilename();
                    }
                    else
                    {
                        ILibraryDispatcher libraryDispatcher = m_framework.getActiveLibrary();
                        // write to temp file
                        sourceFileName = 
                            ApplicationTempFolder.GetInstance().GetTempFileFullName(artifact.getReference(), true);
                        
                        if (logger.isLoggable(Level.FINER))
                        {
                            logger.finer(sourceFileName);
                        }
                        // The content is written to exactly the path that Process.Start opens
                        // below, so this call has to come first.
                        libraryDispatcher.downloadArtifact(m_Asset.getId(), artifact.getId().getValue(), sourceFileName);
                    }
                    if (logger.isLoggable(Level.FINER))
                    {
                        logger.finer(sourceFileName);
                    }
                    // UseShellExecute makes the operating system open the document with its
                    // associated application instead of running it as a program. ErrorDialog shows
                    // the system's own error dialog when that fails, for example when no
                    // application is registered for the extension.
                    ProcessStartInfo info = new ProcessStartInfo(); 
                    info.UseShellExecute = true; 
                    info.ErrorDialog = true; 
                    info.FileName = sourceFileName; // file name with extension 
                    Process.Start(info);
                }
                else
                {
                    // For references and descriptions, the reference text is shown instead of file
                    // content. It is written to a temporary .txt file so that the shell opens it
                    // in a text editor.
                    string locator = artifact.getReference();
                    if (logger.isLoggable(Level.FINER))
                    {
                        logger.finer(CLASS_NAME, "OnDownloadByDesc", "AssetArtifact: " + artifact.getName() 
                            + "; id: " + artifact.getId() + " ;Reference: " + locator);
                    }

                    // The file name is the same for every call, and FileMode.Create truncates it,
                    // so each launch overwrites the previous text.
                    string fileName = ApplicationTempFolder.GetInstance().GetTempFileFullName("bydesc.txt", false);
                    if (logger.isLoggable(Level.FINER))
                    {
                        logger.finer("fileName ='" + fileName+"'"); 
                    }

                    FileStream fs = new FileStream(fileName, FileMode.Create);
                    StreamWriter m_streamWriter = new StreamWriter(fs);
                    // The writer and stream are closed before Process.Start, so the launched
                    // editor reads the complete text.
                    m_streamWriter.Write(locator);
                    m_streamWriter.Close();
                    fs.Close();
                    if (logger.isLoggable(Level.FINER))
                    {
                        logger.finer("information written to file , before Process.Start"); 
                    }
                    // Process.Start with a file name alone goes through the shell, so the .txt
                    // association picks the program.
                    Process.Start(fileName);
                }
                if (logger.isLoggable(Level.FINER))
                {
                    logger.exiting(CLASS_NAME, "OnDownloadAndLaunch"); 
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so the user sees nothing unless the shell itself shows
                // an error.
                logger.severe(ex.ToString());
            }
            
        }

        /// <summary>
        /// Opens url in IE
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnDownloadByRef(object sender, System.EventArgs args)
        {
            try
            {
                if (logger.isLoggable(Level.FINER))
                {
                    logger.entering(CLASS_NAME, "OnDownloadByRef"); 
                }
                Artifact artifact = SelectedArtifact; 
                string locator = artifact.getReference();
                if (logger.isLoggable(Level.FINER))
                {
                    logger.finer(locator);
                }

                // The reference is wrapped in double quotes so that spaces do not split it into
                // several command-line arguments. Embedded quotes become %22, the URL encoding of
                // a quote, so they cannot end the quoted argument early. Example: a"b c becomes
                // "a%22b c". A null reference passes null arguments.
                string arguments = locator == null ? null : "\"" + locator.Replace("\"", "%22") + "\"";
                // Internet Explorer is started by its executable name, not through the default
                // browser association.
                Process.Start("IExplore.exe", arguments);
                if (logger.isLoggable(Level.FINER))
                {
                    logger.exiting(CLASS_NAME, "OnDownloadByRef"); 
                }
            }
            catch (Exception ex)
            {
                logger.severe(ex.ToString());
            }
            
        }

        /// <summary>
        /// Sends notification about artifact access as a result of 'Download' action
        /// </summary>
        /// <param name="artifactId"></param>
        private void SendArtifactAccessedEvent(string artifactId)
        {
            java.util.Properties eventProperties = new java.util.Properties();
            eventProperties.put(EventDefinition.ARTIFACTID_PROPERTY, artifactId);
 
            ILibraryDispatcher libraryDispatcher = m_framework.getActiveLibrary();

            try
            {
                ClientNotificationHelper.createEvent(
                    libraryDispatcher.getILibraryAPI(),
                    libraryDispatcher.getLibraryIdentifier().getLibraryId(),
                    EventDefinition.ARTIFACT_ACCESSED_EVENT,
                    this.m_Asset.getId(),
                    libraryDispatcher.getLibraryProject().getName(),
                    libraryDispatcher.getProjectUser().getAccountName(),
                    eventProperties);
            }
            catch (Exception e)
            {
                logger.severe(CLASS_NAME, "SendArtifactAccessedEvent",  e.Message);
            }
        }

        /// <summary>
        /// Handles a key pressed event for the Artifact Editor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeyPressed(object sender, System.Windows.Forms.KeyEventArgs e) 
        {
           try
           {
               if (e.KeyCode == Keys.Delete)
               {
                   Artifact artifact = SelectedArtifact;
                   if ((artifact != null) && (!artifact.isMandatory()))
                   {
                       this.m_ArtifactsEditor.DeleteArtifact(artifact);
                   }
               }
           }
           catch(Exception ex)
           {
               logger.severe(CLASS_NAME, "KeyPressed", ex.ToString());
           }
        }

        /// <summary>
        /// Validates Delete button state
        /// </summary>
        private void ValidateDeleteButtonState()
        {
            try
            {
                // Remove is enabled only when a property row is selected and its artifact is not
                // mandatory. Category rows and an empty selection disable it. If a property row
                // has no artifact, isMandatory throws, the catch logs it, and the button keeps its
                // previous state.
                GridItem selectedGridItem = SelectedGridItem;
                if (selectedGridItem != null)
                {
                    if (selectedGridItem.GridItemType == GridItemType.Property)
                    {
                        Artifact artifact = SelectedArtifact;
                        m_btRemove.Enabled = !artifact.isMandatory();
                    }
                    else
                    {
                        m_btRemove.Enabled = false;
                    }
                }
                else
                {
                    m_btRemove.Enabled = false;
                }
            }
            catch(Exception ex)
            {
                logger.severe(CLASS_NAME, "ValidateDeleteButtonState", ex.ToString());
            }
        }

        /// <summary>
        /// Validates Download button state
        /// </summary>
        private void ValidateDownloadButtonState()
        {
            try
            {
                // Same selection rule as the Remove button, but the Download button's state comes
                // from Core.Utility.IsDownloadEnabled for the selected artifact.
                GridItem selectedGridItem = SelectedGridItem;
                if (selectedGridItem != null)
                {
                    if (selectedGridItem.GridItemType == GridItemType.Property)
                    {
                        Artifact artifact = SelectedArtifact;
                        m_btDownload.Enabled = Core.Utility.IsDownloadEnabled(artifact);
                    }
                    else
                    {
                        m_btDownload.Enabled = false;
                    }
                }
                else
                {
                    m_btDownload.Enabled = false;
                }
            }
            catch(Exception ex)
            {
                logger.severe(CLASS_NAME, "ValidateDownloadButtonState", ex.ToString());
            }
        }

        /// <summary>
        /// Validates View button state
        /// </summary>
        private void ValidateViewButtonState()
        {
            try
            {
                // Same selection rule again, with Core.Utility.IsViewEnabled deciding whether the
                // View button is enabled.
                GridItem selectedGridItem = SelectedGridItem;
                if (selectedGridItem != null)
                {
                    if (selectedGridItem.GridItemType == GridItemType.Property)
                    {
                        Artifact artifact = SelectedArtifact;
                        m_btView.Enabled = Core.Utility.IsViewEnabled(artifact);
                    }
                    else
                    {
                        m_btView.Enabled = false;
                    }
                }
                else
                {
                    m_btView.Enabled = false;
                }
            }
            catch(Exception ex)
            {
                logger.severe(CLASS_NAME, "ValidateViewButtonState", ex.ToString());
            }
        }
        
        /// <summary>
        /// Retrieves selected GridItem
        /// </summary>
        private GridItem SelectedGridItem
        {
            get
            {
                // Every selection-based check reads through to the editor here, so no selection
                // state is cached on the page.
                return m_ArtifactsEditor.SelectedGridItem;
            }
        }

        /// <summary>
        /// Retrieves selected Artifact 
        /// </summary>
        private Artifact SelectedArtifact
        {
            get
            {
                // The artifact comes from the editor's own selection, and every handler
                // null-checks it or relies on its try block.
                return m_ArtifactsEditor.SelectedArtifact;
            }
        }

        /// <summary>
        /// Validates data before checkin
        /// </summary>
        /// <returns></returns>
        public override bool ValidateMeta()
        {
            // The editor alone decides validity. The rest of this method updates the tab's
            // decoration and builds the message list shown to the user.
            bool valid = m_ArtifactsEditor.ValidateMeta();
            // An index of -1 shows no tab image, while an invalid state shows the warning icon.
            // The container is asked to redraw the page title only when the index actually
            // changes.
            int image = valid ? -1 : IconManager.getImageNum("warning");
            if (ImageIndex != image)
            {
                ImageIndex = image;
                TabContainer.updatePageTitle(this);
            }
            // The page's validity flag is stored before Editor.CheckPages() is called, so that
            // call runs with this page's new state already in place.
            m_isValid = valid;
            Editor.CheckPages();

            if (!m_isValid)
            {
                // The messages are rebuilt from the asset's metadata by only two rules, separate
                // from the editor's own check. An invalid result that matches neither rule still
                // gets the caption, with an empty item list.
                m_warningMessage = new WarningMessage();
                System.Collections.ArrayList messages = new System.Collections.ArrayList();
                java.util.Enumeration artifacts = m_Asset.getAssetMetadata().getArtifacts().elements();
                int num = 1;
                while (artifacts.hasMoreElements())
                {
                    Artifact artifact = (Artifact)artifacts.nextElement();
                    // Rule one: a mandatory artifact whose reference is null or only whitespace is
                    // reported. Example: a mandatory artifact named Design with reference "  "
                    // adds "Design - required".
                    if ((artifact.getReference() == null) || (artifact.getReference().Trim().Length == 0))
                    {                        
                        if (artifact.isMandatory())
                        {
                            messages.Add(artifact.getName() + " - required");
                        }
                    }           
                    if (artifact.getContainment().Equals(Containment.BY_REFERENCE) && 
                        artifact.getReference() != null && artifact.getReference().Trim().Length > 0)
                    {
                        try
                        {
                            new java.net.URL(artifact.getReference());
                        }
                        catch (java.net.MalformedURLException)
                        {
                            messages.Add(artifact.getName() + " - invalid reference");
                        }
                    }
                    ++num;
                }

                m_warningMessage.Caption = "The following problems have been detected:";
                m_warningMessage.Items = messages;
            }
            else
            {
                // A valid page clears the warning, so no stale messages stay after a fix.
                m_warningMessage = null;
            }
            return valid;
        }

        /// <summary>
        /// Sets dirty flag to true and read validity of the metadata
        /// </summary>
        private void ArtifactsChanged()
        {
            // Each edit raised by the editor first marks the page dirty and then revalidates, so
            // the icon and messages follow every change.
            InternalSetDirty(true);
            ValidateMeta();
        }

        

        /// <summary>
        /// Handles ButtonDropDown event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButtonDropDown(object sender, LLToolBarButtonClickEventArgs e)
        {
        }

        /// <summary>
        /// Collects extension controls for a drop. Registry entries whose supported formats overlap
        /// the dropped data are instantiated, given a session, initialised, and kept only if
        /// enabled. A failing extension is logged and skipped, and a failing registry returns an
        /// empty list. DragDrop then appends a built-in page, so extension controls come before it.
        /// </summary>
        private java.util.ArrayList getExtensibleControls(System.Windows.Forms.DragEventArgs e)
        {
            java.util.ArrayList extensibleArtifactControls = 
                new java.util.ArrayList();

            try
            {

                // Look for extensibility controls supporting the given drop event details.
                ArtifactEditorDropExtensionRegistry registry = 
                    m_framework.ExtensionsRegistry.GetArtifactEditorDropExtensionRegistry();
                java.util.Collection extensions = registry.GetArtifactEditorDropExtensions();
                java.util.Iterator it = extensions.iterator();
                while (it.hasNext())
                {
                    ArtifactEditorDropExtension extension = 
                        (ArtifactEditorDropExtension) it.next();
                    // A drop extension is tried when at least one of its declared formats is
                    // present in the dropped data, as tested by IsFormatSupported.
                    if (IsFormatSupported(e.Data, extension.GetSupportedFormats()))
                    {
                        // Found an appropriate extensibility control.
                        // Instantiate and init it to see if it is enabled or not.
                        // If it is enabled, add to the list of controls to be passed for the
                        // add artifact wizard, if not skip it.
                        try
                        {
                            if ( logger.isLoggable(Level.FINER))
                            {
                                logger.finer(CLASS_NAME, "getExtensibleControls", "before createExecutableExtension");
                            }

                            // The object is created from the configuration element's class
                            // attribute. If it does not implement the wizard control interface,
                            // the cast throws and the inner catch skips only this extension.
                            System.Object obj = extension.GetConfigurationElement().createExecutableExtension("class");
                            IAAWExtensibleArtifactWizControl aawExtendedCtrl = (IAAWExtensibleArtifactWizControl)obj;

                            // The session carries the host application object and the raw dropped
                            // data, under keys from WizardConsts, so the control can inspect the
                            // drop itself.
                            com.selrorex.logidex.plugins.extensibility.ISession aawSession = new Session();
                            aawSession.setProperty(com.selrorex.VSAddIn.ExtensibilitySupport.WizardConsts.DTE, 
                                FrameworkObj.getInstance().getApplicationObject());
                            aawSession.setProperty(com.selrorex.VSAddIn.ExtensibilitySupport.WizardConsts.AAW_DROPPED_OBJECT, e.Data);

                            if ( logger.isLoggable(Level.FINER))
                            {
                                logger.finer(CLASS_NAME, "getExtensibleControls", "before init");
                            }
                            // isEnabled is consulted only after init has received the session, and
                            // disabled controls are left out of the wizard.
                            aawExtendedCtrl.init(aawSession, null, null);
                            if (aawExtendedCtrl.isEnabled())
                            {
                                extensibleArtifactControls.add(aawExtendedCtrl);
                            }
                        }
                        catch (System.Exception ex)
                        {
                            logger.severe(CLASS_NAME, "getExtensibleControls", 
                                "Failed to init extension e= '"+ex.ToString()+"'");
                        }
                    }
                }
            }
            catch(System.Exception ex)
            {
                logger.severe(CLASS_NAME, "getExtensibleControls", 
                    "Failed to get registered extensible controls e = '"+ex.ToString()+"'");
            }

            return extensibleArtifactControls;
        }

        /// <summary>
        /// Attempts to drag artifact content to ArtifactEditor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="event"></param>
        private void AE_ArtifactsPage_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(CLASS_NAME, "AE_ArtifactsPage_DragDrop"); 
            }
            try
            {
                // The format names are only written to the trace log. The loop has no other
                // effect.
                string[] formats = e.Data.GetFormats();
                foreach (string format in formats)
                {
                    if (logger.isLoggable(Level.FINER))
                    {
                        logger.finer(format);
                    }
                }

                // Extension controls are gathered for every drop before it is classified. If no
                // branch below matches, they are discarded and no wizard opens.
                java.util.ArrayList extensibleArtifactControls = getExtensibleControls(e);

                // Now process the artifacts from the drag drop.
                if (IsProjectItemPresent(e.Data))
                {
                    // The Text format carries the item's full path. Example: C:\src\App\Form1.cs
                    // yields the name Form1 and that full path as the reference, with containment
                    // 1 paired with the by-value page.
                    string fullProjectItemPath = (string)e.Data.GetData("Text");
                    ExtensibleArtifact initialArtifact = 
                        new ExtensibleArtifact(WizardConsts.CW_CONSTS_RESOURCE, //category
                        WizardConsts.CW_CONSTS_RESOURCE, //type
                        1, //containment
                        System.IO.Path.GetFileNameWithoutExtension(
                        fullProjectItemPath),//name
                        fullProjectItemPath);//reference
                    IAAWExtensibleArtifactWizControl control = new AAW_ArtifactTypePage_ByVal();
                    control.setInitialArtifact(initialArtifact);
                    extensibleArtifactControls.add(control);

                    ShowAddArtifact(extensibleArtifactControls, null);
                }
                else if (IsProjectPresent(e.Data))
                {
                    string fullProjectName = null;
                    System.String[] supportedFormats = e.Data.GetFormats();
                    System.Object projectData = e.Data.GetData("VX Clipboard Descriptor Format");
                    // The descriptor data is cast to MemoryStream. Any other type throws, lands in
                    // the outer catch, and the drop does nothing.
                    System.IO.MemoryStream fullProjectNameStream = (System.IO.MemoryStream)e.Data.GetData("VX Clipboard Descriptor Format");

                    if (fullProjectNameStream.CanRead)
                    {
                        fullProjectNameStream.Seek(0, System.IO.SeekOrigin.Begin);
                        long totalBytes = fullProjectNameStream.Length;
                        // All bytes except the last are read and decoded as UTF-16
                        // (UnicodeEncoding). Example: a 21-byte stream gives 20 bytes, which is 10
                        // characters. An empty stream gives a negative array size, the allocation
                        // throws, and the outer catch handles it.
                        byte[] bytes = new byte[(int)(totalBytes - 1)];
                        fullProjectNameStream.Read(bytes, 0, (int)totalBytes - 1);

                        System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();
                        fullProjectName = encoding.GetString(bytes);
                    }

                    if (fullProjectName != null)
                    {
                        Solution sln = m_framework.getApplicationObject().Solution;
                        Project aProjectFromSln = null;
                        // Projects are matched by exact, case-sensitive comparison of their full
                        // names. With no match, nothing further happens.
                        foreach (Project project in sln.Projects)
                        {
                            string projFullName = DTEUtils.GetProjectFullName(project);
                            if (projFullName.Equals(fullProjectName))
                            {
                                aProjectFromSln = project;
                                break;
                            }
                        }

                        if (aProjectFromSln != null)
                        {
                            // The project's source files are zipped under a progress dialog into a
                            // temporary <ProjectName>.zip. Example: project App gives App.zip with
                            // the artifact name App.
                            java.util.Collection sources = DTEUtils.getProjectSources(aProjectFromSln);
                            string projectPath =
                                System.IO.Path.GetDirectoryName(
                                    DTEUtils.GetProjectFullName(aProjectFromSln));
                            string fileName =
                                ApplicationTempFolder.GetInstance().GetTempFileFullName(
                                    aProjectFromSln.Name + ".zip", false);
                            // ZipFiles rethrows failures from the archive operation. A failed zip
                            // therefore skips the wizard through the outer catch.
                            ZipFiles(sources, fileName);

                            ExtensibleArtifact initialArtifact =
                                new ExtensibleArtifact(
                                    WizardConsts.CW_CONSTS_PROJECT_SOURCES, //category
                                    WizardConsts.CW_CONSTS_PROJECT_SOURCES, //type
                                    1, //containment
                                    System.IO.Path.GetFileNameWithoutExtension(fileName), //name
                                    fileName);//reference

                            IAAWExtensibleArtifactWizControl control = new AAW_ArtifactTypePage_ByVal();
                            control.setInitialArtifact(initialArtifact);
                            extensibleArtifactControls.add(control);

                            ShowAddArtifact(extensibleArtifactControls, null);

                        }
                    }
                }
                else if (IsURLPresent(e.Data))
                {
                    // The Text format supplies the URL, which becomes the artifact name.
                    // Containment 2 is paired with the by-reference page.
                    string url = (string)e.Data.GetData("Text");
                    ExtensibleArtifact initialArtifact =
                        new ExtensibleArtifact(
                            WizardConsts.CW_CONSTS_RESOURCE, //category
                            WizardConsts.CW_CONSTS_RESOURCE, //type
                            2, //containment
                            url, //name
                            null);//source file name, null because not present yet 
                    IAAWExtensibleArtifactWizControl control = new AAW_ArtifactTypePage_ByRef();
                    control.setInitialArtifact(initialArtifact);
                    extensibleArtifactControls.add(control);

                    ShowAddArtifact(extensibleArtifactControls, null);
                }
                else if (IsFilePresent(e.Data))
                {
                    string fileToZip = null;
                    // The file branch acts only on the FileDrop format. IsFilePresent also accepts
                    // FileName alone, and in that case nothing is added.
                    if (e.Data.GetDataPresent("FileDrop"))
                    {
                        // FileDrop data can be cast to object[] because .NET arrays of strings are
                        // covariant. Each element is then cast back to string.
                        object[] objs = (object[])e.Data.GetData("FileDrop");
                        if (objs.Length == 1)
                        {
                            string fileName = (string)objs[0];
                            System.IO.FileInfo fi = new System.IO.FileInfo(fileName);
                            // single directory
                            if ((fi.Attributes & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory)
                            {
                                string zipFileName =
                                    ApplicationTempFolder.GetInstance().GetTempFileFullName(
                                        fi.Name + ".zip", false);
                                ZipDirectory(fi, zipFileName);
                                fileToZip = zipFileName;
                            }
                            else // single file
                            {
                                fileToZip = fileName;
                            }
                        }
                        else if (objs.Length > 1)
                        {
                            // Several dropped paths go into one temporary archive.zip. Example:
                            // three files give the artifact name archive. The fixed name means
                            // later drops reuse the same path.
                            string archive =
                                ApplicationTempFolder.GetInstance().GetTempFileFullName("archive.zip", false);
                            java.util.ArrayList list = new java.util.ArrayList();
                            for (int i = 0; i < objs.Length; ++i)
                            {
                                list.add((string)objs[i]);
                            }
                            ZipFiles(list, archive);
                            fileToZip = archive;
                        }
                        // fileToZip stays null only when the dropped array is empty, and then no
                        // wizard is shown.
                        if (fileToZip != null)
                        {
                            ExtensibleArtifact initialArtifact = 
                                new ExtensibleArtifact(
                                    WizardConsts.CW_CONSTS_RESOURCE, //category
                                    WizardConsts.CW_CONSTS_RESOURCE, //type
                                    1, // containment  
                                    System.IO.Path.GetFileNameWithoutExtension(fileToZip),//name
                                    fileToZip);//reference
                            IAAWExtensibleArtifactWizControl control = new AAW_ArtifactTypePage_ByVal();
                            control.setInitialArtifact(initialArtifact);
                            extensibleArtifactControls.add(control);

                            ShowAddArtifact(extensibleArtifactControls, null);
                        }
                    }
                }
                else if (IsTextPresent(e.Data))
                {
                    // The dropped text becomes the artifact name. Containment 3 is paired with the
                    // by-description page.
                    string text = (string)e.Data.GetData("Text");
                    ExtensibleArtifact initialArtifact =
                        new ExtensibleArtifact(
                            WizardConsts.CW_CONSTS_RESOURCE, //category
                            WizardConsts.CW_CONSTS_RESOURCE, //type
                            3, //containment
                            text, //name
                            null);//source file name, null because not present yet 
                    IAAWExtensibleArtifactWizControl control = new AAW_ArtifactTypePage_ByDesc();
                    control.setInitialArtifact(initialArtifact);
                    extensibleArtifactControls.add(control);

                    ShowAddArtifact(extensibleArtifactControls, null);
                }
            }
            catch (Exception ex)
            {
                // Drop failures are logged at INFO level only, and nothing is shown to the user.
                if (logger.isLoggable(Level.INFO))
                {
                    logger.info(CLASS_NAME, "AE_ArtifactsPage_DragDrop", ex.ToString());
                }
            }
            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(CLASS_NAME, "AE_ArtifactsPage_DragDrop"); 
            }
        }

        /// <summary>
        /// Archives directory to a zip file 
        /// </summary>
        /// <param name="fi"></param>
        private void ZipDirectory(System.IO.FileInfo fi, string zipFileName)
        {
            //show progress bar
            ProgressBarDialog2 pd = new ProgressBarDialog2();
            // The zip work runs as a callback under the progress dialog. ReThrowException after
            // RunWithProgress lets a failure reach the caller's catch.
            ZipDirectoryOperation operation = new ZipDirectoryOperation(fi, zipFileName);
            pd.Add(new ProgressBarHelper.OperationCallBack(operation.Run));
            pd.RunWithProgress();
            pd.ReThrowException();
        }

        private void ZipFiles(java.util.Collection files2Zip, string zipFileName)
        {
            //show progress bar
            ProgressBarDialog2 pd = new ProgressBarDialog2();
            // Same pattern as ZipDirectory, applied to an explicit collection of paths, which may
            // be project sources or several dropped files.
            ZipFilesOperation operation = new ZipFilesOperation(files2Zip, zipFileName);
            pd.Add(new ProgressBarHelper.OperationCallBack(operation.Run));
            pd.RunWithProgress();
            pd.ReThrowException();
        }

        private void AE_ArtifactsPage_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            //  Effects
            //	None	The drop target does not accept the dragged data.
            //	Move	The dragged data will be moved into the drop target.
            //	Copy	The dragged data will be copied into the drop target.
            //	Link	A link will be established between the dragged data and the drop target.

            // Depending on contents type determine whether this drop target can provide 
            // a type of Artifact.

            try
            {
                // Read-only pages return early and leave e.Effect as the event supplied it, so
                // editing is not offered.
                if (ReadOnly)
                {
                    return;
                }

                 // Projects and text or files are copied, while URLs are linked. A project-item
                 // drag fails IsProjectPresent and can only get an effect through the text or file
                 // checks.
                 if (IsProjectPresent(e.Data))
                 {
                     e.Effect = DragDropEffects.Copy;
                 }
                else if (IsURLPresent(e.Data))
                {
                    e.Effect = DragDropEffects.Link;
                }
                else if (IsTextPresent(e.Data) || IsFilePresent(e.Data))
                {
                    e.Effect = DragDropEffects.Copy;
                }
                
            }
            catch
            {
                // Any exception while probing formats refuses the drop.
                e.Effect = DragDropEffects.None;
            }

        }


        /// <summary>
        /// Returns true at the first supported format the data object reports as present. An empty
        /// collection returns false.
        /// </summary>
        private bool IsFormatSupported(System.Windows.Forms.IDataObject obj, java.util.Collection supportedFormats)
        {
            bool isFormatSupported = false;

            java.util.Iterator it = supportedFormats.iterator();
            while (it.hasNext())
            {
                string format = (string) it.next();
                if (obj.GetDataPresent(format))
                {
                    isFormatSupported = true;
                    break;
                }
            }

            return isFormatSupported;
        }

        private bool IsProjectPresent(System.Windows.Forms.IDataObject obj)
        {
            bool projectPresent = false;
            // A drag that carries both formats counts as a project item, not a project, so
            // IsProjectItemPresent and this check never both succeed.
            if (obj.GetDataPresent("VX Clipboard Descriptor Format") && !obj.GetDataPresent("CF_VSSTGPROJECTITEMS"))
            {
                projectPresent = true;

            }
            return projectPresent;
        }

        private bool IsProjectItemPresent(System.Windows.Forms.IDataObject obj)
        {
            bool projectItemPresent = false;
            if (obj.GetDataPresent("CF_VSSTGPROJECTITEMS"))
            {
                // does not work for folders
                string projectItemPath = (string)obj.GetData("Text");
                // Path.GetFileName returns an empty string for a path ending in a separator. For
                // example, C:\src\App\Folder\ is rejected, while C:\src\App\a.cs gives a.cs and is
                // accepted.
                if (System.IO.Path.GetFileName(projectItemPath) != "")
                {
                    projectItemPresent = true;
                }

            }
            return projectItemPresent;
        }

        private bool IsTextPresent(System.Windows.Forms.IDataObject obj)
        {
            // The drop data is not a file or a URL
            if (
                (obj.GetDataPresent("Rich Text Format") ||
                obj.GetDataPresent("HTML Format") ||
                obj.GetDataPresent("Text") ||
                obj.GetDataPresent("System.String") ||
                obj.GetDataPresent("UnicodeText")) 
                && !IsFilePresent(obj) 
                && !IsURLPresent(obj))
            {
                return true;
            }
            return false;
        }

        private bool IsURLPresent(System.Windows.Forms.IDataObject obj)
        {
            // A drop counts as a URL only when the UniformResourceLocator format is present.
            if (
                obj.GetDataPresent("UniformResourceLocator")
                )
            {
                return true;
            }
            return false;
        }

        private bool IsFilePresent(System.Windows.Forms.IDataObject obj)
        {
            // A drop counts as a file when either the FileName or the FileDrop format is present,
            // though DragDrop only reads FileDrop.
            if (
                (
                obj.GetDataPresent("FileName") ||
                obj.GetDataPresent("FileDrop")
                ))
            {
                return true;
            }
            return false;
        }

        private void AE_ArtifactsPage_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
    }
}
