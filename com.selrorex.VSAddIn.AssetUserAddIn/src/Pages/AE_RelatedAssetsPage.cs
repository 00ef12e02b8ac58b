/*
 * Shows and edits an asset's related-asset relationships inside an asset editor tab, using an
 * embedded CMRelatedAssetEditor. LoadInfo takes a CapturedAssetWrapper, keeps its asset and
 * library, and pushes the metadata into the editor. ValidateMeta then sets the tab icon, the
 * validity flag and a warning message that lists bad or missing relationships. Changes reported by
 * the editor's DirtyEditor event go through isDirty, which marks the page dirty and validates
 * again. Toolbar buttons are attached while the page is visible and detached when it is hidden,
 * and drag-drop and an "Open Asset" context menu add or open related assets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using com.selrorex.common.logging;
using com.selrorex.common.metadata.asset;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.RelAsset;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Operations;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;
using Crownwood.Magic.Menus;
using RelatedAsset = com.selrorex.common.metadata.asset.RelatedAsset;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Pages
{
	public class AE_RelatedAssetsPage : AE_BasePage
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private static string CLASS_NAME = "AE_RelatedAssetsPage";

		private static Logger logger = Logger.getLogger(CLASS_NAME);
		/// <summary>
		/// Name of the toolbar group that BecameVisible creates and BecameInvisible removes, so the
		/// same group is added and taken away.
		/// </summary>
		public static readonly string RELATEDASSETS_EDITOR_GROUP = "RELATEDASSETS_EDITOR_GROUP";

		private LLToolBarButton m_btRemoveRelation = new LLToolBarButton();
		private LLToolBarButton m_btAddRelation = new LLToolBarButton();

		private ToolTip toolTip1;
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Created in InitializeComponent, so the constructor can only subscribe to its DirtyEditor
        /// event after that call.
        /// </summary>
        private CMRelatedAssetEditor m_editor;

		/// <summary>
		/// Set by LoadInfo; RefreshMetadata and ValidateMeta dereference m_Asset, so they rely on
		/// LoadInfo having run first.
		/// </summary>
		private CapturedAsset m_Asset;
		private ILibraryDispatcher m_library;

		/// <summary>
		/// Backing store for Dirty; Save resets it to false.
		/// </summary>
		private bool m_dirty = false;

		public AE_RelatedAssetsPage()
		{
			InitializeComponent();
			this.m_btAddRelation.ImageIndex = IconManager.getImageNum("add.gif");
			this.m_btAddRelation.ToolTipText = "Add Relationship";
			this.m_btRemoveRelation.ImageIndex = IconManager.getImageNum("delete.gif");
			this.m_btRemoveRelation.ToolTipText = "Delete Relationship";
			
			// Relies on InitializeComponent having already created m_editor.
			this.m_editor.DirtyEditor += new CMRelatedAssetEditor.DirtyEditorEventHandler(isDirty);
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.m_editor = new CMRelatedAssetEditor();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // m_editor
            // 
            this.m_editor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_editor.Location = new System.Drawing.Point(6, 6);
            this.m_editor.Name = "m_editor";
            this.m_editor.PropertySort = System.Windows.Forms.PropertySort.CategorizedAlphabetical;
            this.m_editor.Size = new System.Drawing.Size(138, 138);
            this.m_editor.TabIndex = 0;
            this.m_editor.ToolbarVisible = true;
            // 
            // AE_RelatedAssetsPage
            // 
            this.AllowDrop = true;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.m_editor});
            this.DockPadding.All = 6;
            this.Name = "AE_RelatedAssetsPage";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.AE_RelatedAssetsPage_DragDrop);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.AE_RelatedAssetsPage_DragOver);
            this.m_editor.PropertyGrid.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(this.SelectedGridItemChanged);
            this.m_editor.PropertyGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.KeyPressed);
            this.ResumeLayout(false);

		}

		/// <summary>
		/// return the caption of the page
		/// </summary>
		public override string Caption
		{
			get
			{
				return "Related Assets";
			}
		}

		public override bool ReadOnly
		{
			get
			{
				return base.ReadOnly;
			}
			set
			{
				base.ReadOnly = value;
				// Reads the value back through the getter, so the editor gets whatever the base
				// class stored.
				m_editor.ReadOnly = this.ReadOnly;
			}
		}

		public override void LoadInfo(object InfoObject)
		{
			try
			{
				// Any exception here, including a failed cast or a null wrapper, is only logged by
				// the catch below.
				CapturedAssetWrapper wrapper = (CapturedAssetWrapper)InfoObject;
				m_Asset = wrapper.getCapturedAsset();
				m_library = wrapper.getLibrary();
				RefreshMetadata();
			}
			catch(System.Exception e)
			{
				logger.severe(CLASS_NAME, "LoadInfo", e.ToString());
			}
		}

		public override void RefreshMetadata()
		{
			m_editor.SetAssetMetadata(m_Asset.getAssetMetadata(),m_library);
			ValidateMeta();
		}

		public override void Save()
		{
			// Nothing is written here; saving only clears the page's dirty flag.
			this.Dirty = false;

		}

		public override bool ValidateMeta()
		{
			bool bool_ValidateMetaResult = m_editor.ValidateMeta();

			// -1 clears the tab icon, and a failed validation shows the warning icon; the page
			// title is refreshed only when the icon actually changes.
			int newImageIndex = bool_ValidateMetaResult ? -1 : IconManager.getImageNum("warning");
			if(this.ImageIndex != newImageIndex)
			{
				this.ImageIndex = newImageIndex;
				this.TabContainer.updatePageTitle(this);
			}
			this.m_isValid = bool_ValidateMetaResult;
			Editor.CheckPages();

			if(!bool_ValidateMetaResult)
			{
				// Populate Warning Message
				this.m_warningMessage = new WarningMessage();
				AssetMetadata md = m_Asset.getAssetMetadata();
				ArrayList arlInvalidRelations = new ArrayList();
				java.util.Vector vecAllRelations = md.getRelatedAssets();
				// A relation is reported if isValid is false, or if its asset name, version or
				// relation name still equals the editor's placeholder value for a new entry.
				for(int i=0; i<vecAllRelations.size(); i++)
				{
					RelatedAsset tmpRelation = (RelatedAsset) vecAllRelations.elementAt(i);
					if(!tmpRelation.isValid() ||
						tmpRelation.getAssetName().Equals(CMRelatedAssetEditor.NEW_ASSET_NAME) ||
						tmpRelation.getAssetVersion().Equals(CMRelatedAssetEditor.NEW_ASSET_VERSION) ||
						tmpRelation.getName().Equals(CMRelatedAssetEditor.NEW_ASSET_RELATION)
						)
					{
						// For example, asset "Foo", version "1.0" and relation "uses" give "Foo
						// 1.0 (uses)"; an identical string is listed only once.
						string strErrorString = tmpRelation.getAssetName() + " " + tmpRelation.getAssetVersion() + " (" + tmpRelation.getName() + ")";
						if(!arlInvalidRelations.Contains(strErrorString))
							arlInvalidRelations.Add(strErrorString);
					}
				}
				
				// Another check for mandatory relationships
				ArrayList arlRequiredRelationships = m_editor.getMandatoryRelationships();
				// Each mandatory relationship type that has no relations at all in the metadata
				// adds its schema type name, once.
				foreach(com.selrorex.common.metadata.Candidate tmpCan in arlRequiredRelationships)
				{
					java.util.Vector vecRelationsByType = md.getRelatedAssets(tmpCan.getSchemaTypeName());
					if(vecRelationsByType.size() == 0 && !arlInvalidRelations.Contains(tmpCan.getSchemaTypeName()))
						arlInvalidRelations.Add(tmpCan.getSchemaTypeName());
				}

				this.m_warningMessage.Caption = "The following relationship(s) are invalid or not specified:";
				this.m_warningMessage.Items = arlInvalidRelations;
			}
			else
			{
				// Clearing the message on success keeps an earlier warning from staying on a page
				// that is now valid.
				this.m_warningMessage = null;
			}

			return bool_ValidateMetaResult;
		}

		public override void BecameVisible()
		{
			if(logger.isLoggable(Level.FINER)) logger.entering(CLASS_NAME, "BecameVisible");

			try
			{
				// Add the toolbar buttons
				m_Bar.GetContainerToolBar().AppendGroup(RELATEDASSETS_EDITOR_GROUP);				
			
				// The group is appended even when read-only, but the add and remove buttons only
				// appear when the page is editable.
				if(!this.ReadOnly)
				{
					m_Bar.GetContainerToolBar().AppendToGroup(RELATEDASSETS_EDITOR_GROUP, this.m_btAddRelation);
					m_Bar.GetContainerToolBar().AppendToGroup(RELATEDASSETS_EDITOR_GROUP, this.m_btRemoveRelation);
				}

				// Subscribed on every show; BecameInvisible removes it again, so clicks are
				// handled only while this page is visible.
				m_Bar.GetContainerToolBar().ToolBar.ButtonClick += new LLToolBarButtonClickEventHandler(OnButtonClick);

				base.BecameVisible();
			}
			catch(System.Exception e)
			{
				logger.severe(CLASS_NAME, "BecameInvisible", e.ToString());
			}

			if(logger.isLoggable(Level.FINER)) logger.exiting(CLASS_NAME, "BecameVisible");
		}

		public override void BecameInvisible()
		{
			if(logger.isLoggable(Level.FINER)) logger.entering(CLASS_NAME, "BecameInvisible");

			try
			{
				// A new delegate with the same target and method compares equal, so this removes
				// the handler added in BecameVisible.
				m_Bar.GetContainerToolBar().ToolBar.ButtonClick -= new LLToolBarButtonClickEventHandler(OnButtonClick);
				m_Bar.GetContainerToolBar().RemoveGroup(RELATEDASSETS_EDITOR_GROUP);				
			}
			catch(System.Exception e)
			{
				logger.severe(CLASS_NAME, "BecameInvisible", e.ToString());
			}

			if(logger.isLoggable(Level.FINER)) logger.exiting(CLASS_NAME, "BecameInvisible");
		}

		public CMRelatedAssetEditor getEditor()
		{
			return m_editor;
		}

		public override bool Dirty
		{
			set
			{
				m_dirty = value;
			}
			get
			{
				return m_dirty;
			}
		}

		#region Properties
		public override PageType PageType
		{
			get 
			{
				return PageType.ASSET_EDIT_RELASSET;
			}
		}
		#endregion


		/// <summary>
		/// Keeps the delete button and the context menu in step with the selected grid item.
		/// </summary>
		private void SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
		{
			ValidateDeleteButtonState();

			BuildContextMenu();
		}

		private void KeyPressed(object sender, KeyEventArgs e)
		{
			// The Delete key on the grid does the same as the remove button.
			if(e.KeyCode == Keys.Delete)
			{
				m_editor.DeleteSelectedRelation();
			}
		}

		private void ValidateDeleteButtonState()
		{
			// The remove button is enabled exactly when the editor reports a selected relation.
			CMRelatedAsset cmRA = m_editor.getSelectedCMRelatedAsset();
			if(cmRA != null)
			{
				m_btRemoveRelation.Enabled = true;
			}
			else
			{
				m_btRemoveRelation.Enabled = false;
			}
		}

		private void OnButtonClick(object sender, LLToolBarButtonClickEventArgs e)
		{
			// Both checks are independent; a click matches at most one of the two buttons.
			if(e.Button.Equals(m_btAddRelation))
			{
				m_editor.addRelation();
			}

			if(e.Button.Equals(m_btRemoveRelation))
			{
				m_editor.DeleteSelectedRelation();
			}
		}

		/// <summary>
		/// drag/drop event handlers
		/// </summary>
		private void AE_RelatedAssetsPage_DragDrop(object sender, DragEventArgs e)
		{
			if (logger.isLoggable(Level.FINER)) logger.entering(CLASS_NAME, "AE_RelatedAssetsPage_DragDrop", new object[2]{sender, e});
			
			try
			{					
				// Formats are tried in this order and the first one present is used, each passed
				// to the matching addRelation overload.
				if(e.Data.GetDataPresent(typeof(CapturedAssetWrapper)))
				{
					CapturedAssetWrapper assetWrapper = 
						(CapturedAssetWrapper)e.Data.GetData(typeof(CapturedAssetWrapper));

					this.getEditor().addRelation(assetWrapper);
				}
				else if(e.Data.GetDataPresent(typeof(PublishedAssetWrapper)))
				{
					PublishedAssetWrapper assetWrapper = 
						(PublishedAssetWrapper)e.Data.GetData(typeof(PublishedAssetWrapper));

					this.getEditor().addRelation(assetWrapper);
				}
				else if(e.Data.GetDataPresent(typeof(DisplayAssetWrapper)))
				{
					DisplayAssetWrapper assetWrapper = 
						(DisplayAssetWrapper)e.Data.GetData(typeof(DisplayAssetWrapper));

					this.getEditor().addRelation(assetWrapper);
				}
				else if(e.Data.GetDataPresent(typeof(AssetQueryResultAsset)))
				{
					AssetQueryResultAsset assetWrapper = 
						(AssetQueryResultAsset)e.Data.GetData(typeof(AssetQueryResultAsset));

					this.getEditor().addRelation(assetWrapper);
				}
				else if(e.Data.GetDataPresent(typeof(ModelBasedQueryResultAsset)))
				{
					// The data is cast to AssetQueryResultAsset and goes through that overload; if
					// the cast fails, the exception is logged below.
					AssetQueryResultAsset assetWrapper = 
						(AssetQueryResultAsset)e.Data.GetData(typeof(ModelBasedQueryResultAsset));

					this.getEditor().addRelation(assetWrapper);
				}
				else if(logger.isLoggable(Level.FINEST)) logger.finest(CLASS_NAME, "AE_RelatedAssetsPage_DragDrop", "Unsupported drop data");
				
			}
			catch(System.Exception ex)
			{
				logger.severe(CLASS_NAME, "AE_RelatedAssetsPage_DragDrop", ex.Message);
				logger.severe(CLASS_NAME, "AE_RelatedAssetsPage_DragDrop", ex.StackTrace);
			}

			if (logger.isLoggable(Level.FINER)) logger.exiting(CLASS_NAME, "AE_RelatedAssetsPage_DragDrop");
		}

		private void AE_RelatedAssetsPage_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// A read-only page returns before setting any drop effect.
			if(this.ReadOnly) return;

			// Accepts the same five formats that DragDrop handles, showing a copy cursor; anything
			// else is refused.
			if(e.Data.GetDataPresent(typeof(CapturedAssetWrapper)) || 
				e.Data.GetDataPresent(typeof(PublishedAssetWrapper)) ||
				e.Data.GetDataPresent(typeof(DisplayAssetWrapper)) ||
				e.Data.GetDataPresent(typeof(AssetQueryResultAsset)) ||
				e.Data.GetDataPresent(typeof(ModelBasedQueryResultAsset))
				)
				e.Effect = System.Windows.Forms.DragDropEffects.Copy;
			else
				e.Effect = System.Windows.Forms.DragDropEffects.None;
		}

		private void OnOpenAsset(object sender, System.EventArgs args)
		{
			if(logger.isLoggable(Level.FINER)) logger.entering(CLASS_NAME, "OnOpenAsset");

			CMRelatedAsset cmRA = (CMRelatedAsset)m_editor.getSelectedCMRelatedAsset();
			if(cmRA != null)
			{
				RelatedAsset ra = cmRA.getRelatedAsset();

				string strAssetId = ra.getId();
				ArrayList arlAssetId = new ArrayList();
				// With no stored id, ids are looked up from the relation by an operation run under
				// a progress dialog; the lookup may return several ids or none.
				if(strAssetId == null || strAssetId.Trim().Length == 0)
				{
					// get asset id by name
					ProgressBarDialog2 pbd = new ProgressBarDialog2();
					AssetIDsRetrieveOperation op = new AssetIDsRetrieveOperation(ra);
					pbd.Add(new ProgressBarHelper.OperationCallBack(op.Run));
					pbd.RunWithProgress();
					arlAssetId = op.IDs;
				}
				else
				{
					arlAssetId.Add(strAssetId);
				}

				// An empty or null result shows the asset's name and version in a message box and
				// stops.
				if(arlAssetId == null || arlAssetId.Count == 0)
				{
					System.Windows.Forms.MessageBox.Show(FrameworkObj.getInstance().GetHandle(), "There is no " + ra.getAssetName() + " " + ra.getAssetVersion() + " in the library!");
					return;
				}
				
	
				// The GUID string selects the tool window to open or create; every found id is
				// loaded into that same view in turn.
				InfoViewCtrl infoView = (InfoViewCtrl)(FrameworkObj.getInstance().OpenOrCreateToolWindow("{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}"));
				foreach(string tmpID in arlAssetId)
				{
					if(infoView != null)
					{
						infoView.LoadAssetInfoById(tmpID, this.m_library);
						infoView.setVisible(true);
					}

				}

			}
			if(logger.isLoggable(Level.FINER)) logger.exiting(CLASS_NAME, "OnOpenAsset");
		}

		private void BuildContextMenu()
		{
			// A menu is built only when a relation with a non-null RelatedAsset is selected;
			// otherwise null is assigned, which removes the previous menu.
			CMRelatedAsset cmra = m_editor.getSelectedCMRelatedAsset();
			PopupMenu tmpMenu = null;
			if(cmra != null)
			{
				RelatedAsset ra = cmra.getRelatedAsset();
				if(ra != null)
				{
					tmpMenu = new PopupMenu();
					MenuCommand cmdOpenRA = new MenuCommand("Open Asset", new System.EventHandler(this.OnOpenAsset));
					tmpMenu.MenuCommands.AddRange(new MenuCommand[]{cmdOpenRA});
				}
			}
			m_editor.EditorPopupMenu = tmpMenu;
		}

		/// <summary>
		/// Handler for the editor's DirtyEditor event; validating after each change keeps the
		/// warning icon and message current.
		/// </summary>
		public void isDirty()
		{
			InternalSetDirty(true);
			ValidateMeta();
		}
	}
}
