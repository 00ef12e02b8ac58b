/*
 * A user control wrapping a PropertyGrid that edits the related-asset list of one AssetMetadata.
 * SetAssetMetadata must run first: it stores the metadata and library dispatcher, rebuilds the
 * CMRelatedAssetCollection from the metadata and binds it to the grid. The addRelation overloads
 * copy the name, the version and, where available, the id from various asset wrappers into a new
 * generic related asset. That asset takes the most recently chosen relationship type and is then
 * added, selected and expanded in the grid. Deletions and edits raise DirtyEditor, and
 * ValidateMeta reports whether placeholders remain or a mandatory relationship has no entry.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;

using com.selrorex.common.logging;
using com.selrorex.common.metadata.asset;
using com.selrorex.logidex.plugins.core;
using com.selrorex.common.metadata;
using com.selrorex.external.library;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.automation;
using RelatedAsset = com.selrorex.common.metadata.asset.RelatedAsset;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.RelAsset
{
	public class CMRelatedAssetEditor : UserControl
	{
		private static String CLASS_NAME = "CMRelatedAssetEditor"; 
		public static readonly String NEW_ASSET_NAME = "Enter name here";
		public static readonly String NEW_ASSET_VERSION = "Enter version here";
		public static readonly String NEW_ASSET_RELATION = "Unspecified";
		/// <summary>
		/// Static, so a relationship type chosen in any editor instance becomes the default for new
		/// relations in all instances; it starts as the unspecified placeholder.
		/// </summary>
		private static String m_lastAssetRelationship = NEW_ASSET_RELATION;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set by SetAssetMetadata; adding, deleting and validating all read and change this
		/// metadata.
		/// </summary>
		private com.selrorex.common.metadata.asset.AssetMetadata m_AssetMetadata;
		private ILibraryDispatcher m_Library;
        /// <summary>
        /// Bound to the grid as its SelectedObject; its entries are kept in step with the
        /// metadata's related-asset list by the add and delete paths.
        /// </summary>
        private CMRelatedAssetCollection m_RelAssetColl = new CMRelatedAssetCollection();
        private System.Windows.Forms.PropertyGrid propertyGrid;
        /// <summary>
        /// Optional popup shown when the grid's own context menu opens; while it is null, nothing
        /// extra is shown.
        /// </summary>
        private Crownwood.Magic.Menus.PopupMenu m_ContextMenu;
        private bool m_ReadOnly = false;
		/// <summary>
		/// Shared by all instances and fetched again by every constructor call.
		/// </summary>
		private static Logger logger;
        private ContextMenu m_contextMenu;

		public CMRelatedAssetEditor()
		{
			logger = com.selrorex.common.logging.Logger.getLogger(CLASS_NAME);
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Applies the initial read-only state of false to the collection, which is still
			// empty.
			m_RelAssetColl.SetReadOnlyFlag(m_ReadOnly);

			// Key presses go to the grid's inner view control, not to the grid itself. The Delete
			// handler is therefore attached to the child whose type name, in lower case, is
			// propertygridview.
			foreach (Control control in propertyGrid.Controls)
			{
				var name = control.GetType().Name.ToLower();
				if (name.Equals("propertygridview"))
				{
					control.KeyUp += new KeyEventHandler(CMRelatedAssetEditor_KeyUp);
				}
			}
        }
        
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent(){
			this.propertyGrid = new System.Windows.Forms.PropertyGrid();
			this.m_contextMenu = new System.Windows.Forms.ContextMenu();
			this.SuspendLayout();
			// 
			// propertyGrid
			// 
			this.propertyGrid.CommandsVisibleIfAvailable = true;
			this.propertyGrid.ContextMenu = this.m_contextMenu;
			this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.propertyGrid.LargeButtons = false;
			this.propertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.Size = new System.Drawing.Size(360, 336);
			this.propertyGrid.TabIndex = 0;
			this.propertyGrid.Text = "propertyGrid1";
			this.propertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
			this.propertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
			this.m_contextMenu.Popup += new System.EventHandler(this.m_contextMenu_Popup);
			// 
			// CMRelatedAssetEditor
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.propertyGrid});
			this.Name = "CMRelatedAssetEditor";
			this.Size = new System.Drawing.Size(360, 336);
			this.KeyPress += new KeyPressEventHandler(keyPress);
			this.ResumeLayout(false);

		}
		#endregion
        public Crownwood.Magic.Menus.PopupMenu EditorPopupMenu
        {
            get {return m_ContextMenu;}
            set {m_ContextMenu=value;}
        }

        public PropertyGrid PropertyGrid
        {
            get { return propertyGrid; }
        }

        public bool ToolbarVisible
        {
            get { return propertyGrid.ToolbarVisible; }
            set { propertyGrid.ToolbarVisible = value; }
        }

        public PropertySort PropertySort
        {
            get { return propertyGrid.PropertySort; }
            set { propertyGrid.PropertySort = value; }
        }
        public bool ReadOnly
        {
            get {return m_ReadOnly;}
            // Pushes the flag to every entry and refreshes the grid, so the descriptors report the
            // new IsReadOnly value.
            set {
            	m_ReadOnly=value;
            	m_RelAssetColl.SetReadOnlyFlag(m_ReadOnly);
            	propertyGrid.Refresh();
            }
        }

		/// <summary>
		/// Wraps a metadata related asset, adds it to the collection, which applies the read-only
		/// flag, and subscribes to its change events; refreshing the grid is left to the caller.
		/// </summary>
		private CMRelatedAsset addCMRelatedAsset(RelatedAsset relatedAsset, 
												 ILibraryDispatcher library){
			CMRelatedAsset cmRelatedAsset = new CMRelatedAsset(relatedAsset, library, 
				                                               m_AssetMetadata);
			m_RelAssetColl.Add(cmRelatedAsset);
			cmRelatedAsset.RelatedAssetChanged += new RelatedAssetChangedEventHandler(RelatedAssetChanged);
			cmRelatedAsset.RelationshipChanged += new RelationshipChangedEventHandler(RelationshipChanged);
			return cmRelatedAsset;
		}
		
		/// <summary>
		/// Must run before any addRelation, ValidateMeta or delete call, because those use
		/// m_AssetMetadata and m_Library.
		/// </summary>
		public void SetAssetMetadata(com.selrorex.common.metadata.asset.AssetMetadata meta, 
									 ILibraryDispatcher library){
			this.m_AssetMetadata = meta;
			this.m_Library = library;
			m_RelAssetColl.Clear();
			java.util.Vector relatedAssets = m_AssetMetadata.getRelatedAssets();
			for (int i=0; i<relatedAssets.size(); i++){
				RelatedAsset relatedAsset = 
					(com.selrorex.common.metadata.asset.RelatedAsset)relatedAssets.elementAt(i);
				// An entry with an empty asset name is removed from the metadata instead of being
				// shown.
				if (relatedAsset.getAssetName().Length == 0)
					m_AssetMetadata.removeRelatedAsset(relatedAsset);
				else{
					addCMRelatedAsset(relatedAsset, library);
				}
			}
			// A failure to bind the grid is logged, and setup continues with the candidate pass
			// below.
			try{
				propertyGrid.SelectedObject = m_RelAssetColl;
				propertyGrid.Refresh();
			}catch(Exception exc){
				logger.severe(exc.Message);
			}
			// Populate the Candidates held by the metadata that were not received from the library
			java.util.Vector allRelAssets = m_AssetMetadata.getAllRelatedAssetCandidates();
			// Each candidate relationship type of the metadata is registered in the shared
			// RelationsHolder list unless that list already contains it.
			for (int i=0; i<allRelAssets.size(); i++){
				Candidate relAsset = (Candidate)allRelAssets.elementAt(i);
				// If it was not loaded then "just" found from the metadata it needs to be added 
				// to the static
				// list of Relationship.
				if (!RelationsHolder.Contains(relAsset.getSchemaTypeName()))
					RelationsHolder.Add(new Relationship(relAsset.getSchemaTypeName()));
			}
		}
		
		/// <summary>
		/// Adds a blank entry whose name and version are the placeholders, so ValidateMeta returns
		/// false until both are replaced.
		/// </summary>
		public void addRelation(){
			com.selrorex.common.metadata.asset.RelatedAsset genericRelatedAsset;
			genericRelatedAsset = m_AssetMetadata.createGenericRelatedAsset();
			genericRelatedAsset.setAssetName(NEW_ASSET_NAME);
			genericRelatedAsset.setAssetVersion(NEW_ASSET_VERSION);
			// The last modified Relation shall be used as the current relation type...
			genericRelatedAsset.setName(m_lastAssetRelationship);
			addRelation(genericRelatedAsset);
		}
		
		/// <summary>
		/// Copies the name, version and id of the captured asset.
		/// </summary>
		public void addRelation(CapturedAssetWrapper asset){
			CapturedAsset capturedAsset = asset.getCapturedAsset();
			RelatedAsset genericRelatedAsset = m_AssetMetadata.createGenericRelatedAsset();
			genericRelatedAsset.setAssetName(capturedAsset.getName());
			genericRelatedAsset.setAssetVersion(capturedAsset.getVersion());
			genericRelatedAsset.setId(capturedAsset.getId());
			// The last modified Relation shall be used as the current relation type...
			genericRelatedAsset.setName(m_lastAssetRelationship);
			addRelation(genericRelatedAsset);
			FireDirtyEditorEvent();
		}
		
		/// <summary>
		/// Copies the name, version and asset id of the published asset.
		/// </summary>
		public void addRelation(PublishedAssetWrapper asset){
			PublishedAsset publishedAsset = asset.getPublishedAsset();
			RelatedAsset genericRelatedAsset = m_AssetMetadata.createGenericRelatedAsset();
			genericRelatedAsset.setAssetName(publishedAsset.getName());
			genericRelatedAsset.setAssetVersion(publishedAsset.getVersion());
			DisplayAsset displayAsset = m_Library.getLibraryModel().findDisplayAssetById(publishedAsset.getAssetId());
			genericRelatedAsset.setId(publishedAsset.getAssetId());
			// The last modified Relation shall be used as the current relation type...
			genericRelatedAsset.setName(m_lastAssetRelationship);
			addRelation(genericRelatedAsset);
			FireDirtyEditorEvent();
		}
		
		/// <summary>
		/// Copies the name, version and id from the wrapped display asset.
		/// </summary>
		public void addRelation(DisplayAssetWrapper asset){
			DisplayAsset displayAsset = asset.getDisplayAsset();
			RelatedAsset genericRelatedAsset = m_AssetMetadata.createGenericRelatedAsset();
			genericRelatedAsset.setAssetName(displayAsset.getAssetName());
			genericRelatedAsset.setAssetVersion(displayAsset.getAssetVersion());
			genericRelatedAsset.setId(displayAsset.getAssetId());
			// The last modified Relation shall be used as the current relation type...
			genericRelatedAsset.setName(m_lastAssetRelationship);
			addRelation(genericRelatedAsset);
			FireDirtyEditorEvent();
		}
		
		/// <summary>
		/// Copies the name, version and id from the display asset held by the subscription wrapper.
		/// </summary>
		public void addRelation(SubscribedAssetWrapper asset){
			DisplayAsset displayAsset = asset.getDisplayAsset();
			RelatedAsset genericRelatedAsset = m_AssetMetadata.createGenericRelatedAsset();
			genericRelatedAsset.setAssetName(displayAsset.getAssetName());
			genericRelatedAsset.setAssetVersion(displayAsset.getAssetVersion());
			genericRelatedAsset.setId(displayAsset.getAssetId());
			// The last modified Relation shall be used as the current relation type...
			genericRelatedAsset.setName(m_lastAssetRelationship);
			addRelation(genericRelatedAsset);
			FireDirtyEditorEvent();
		}
		
		/// <summary>
		/// Only the name and version are copied, since no id is set for a query result.
		/// </summary>
		public void addRelation(AssetQueryResultAsset asset){
			RelatedAsset genericRelatedAsset = m_AssetMetadata.createGenericRelatedAsset();
			genericRelatedAsset.setAssetName(asset.getName());
			genericRelatedAsset.setAssetVersion(asset.getVersion());
			// The last modified Relation shall be used as the current relation type...
			genericRelatedAsset.setName(m_lastAssetRelationship);
			addRelation(genericRelatedAsset);
			FireDirtyEditorEvent();
		}
		
		/// <summary>
		/// Returns the asset for the selected row: the row itself if it uses a
		/// CMRelatedAssetDescriptor, otherwise its parent, which for a child row is the asset row.
		/// With no selection, or with a category row selected, it returns null.
		/// </summary>
		public CMRelatedAsset getSelectedCMRelatedAsset(){
            if (logger.isLoggable(Level.FINER)){
            	logger.entering(CLASS_NAME, "getSelectedRelation");
            }
			GridItem selectedGridItem = propertyGrid.SelectedGridItem;
			CMRelatedAsset theAsset = null;
			if (selectedGridItem != null){
				if (selectedGridItem.GridItemType == GridItemType.Property)
				{
					if (!(selectedGridItem.PropertyDescriptor is CMRelatedAssetDescriptor))
						selectedGridItem = selectedGridItem.Parent;
					theAsset = (CMRelatedAsset)selectedGridItem.Value;
				}
			}
            if (logger.isLoggable(Level.FINER)){
            	logger.exiting(CLASS_NAME, "getSelectedRelation", theAsset);
            }
			return theAsset;
		}
		
		/// <summary>
		/// Does nothing while read-only or when no asset is selected. Otherwise the entry is
		/// removed from both the metadata and the collection, keeping the two in step, and then the
		/// grid is refreshed and marked dirty.
		/// </summary>
		public void DeleteSelectedRelation(){
            if (logger.isLoggable(Level.FINER)){
            	logger.entering(CLASS_NAME, "DeleteSelectedRelation");
            }
			if (ReadOnly)
				return;
			CMRelatedAsset asset = getSelectedCMRelatedAsset();
			if (asset != null){
	            if (logger.isLoggable(Level.FINEST)){
					logger.finest(CLASS_NAME, "DeleteSelectedRelation", "deleting " + asset.getRelatedAsset().ToString());
	            }
				m_AssetMetadata.removeRelatedAsset(asset.getRelatedAsset());
				m_RelAssetColl.Remove(asset);
				propertyGrid.Refresh();
				FireDirtyEditorEvent();
			}
            if (logger.isLoggable(Level.FINER)){
            	logger.exiting(CLASS_NAME, "DeleteSelectedRelation");
            }
		}

		/// <summary>
		/// Expands the selected row and moves the selection to its first child row, focusing the
		/// grid so that typing goes into that row.
		/// </summary>
		private void goToFirstEditableValue(){
			GridItem parent = propertyGrid.SelectedGridItem;
			if (parent != null){
				parent.Expanded = true;
				GridItemCollection children = parent.GridItems; 
				if (parent != null && children.Count > 0){
					propertyGrid.SelectedGridItem = children[0];
					propertyGrid.Focus();
				}
			}				
		}
		
		/// <summary>
		/// Searches the children of the collection row for the row holding theAsset, matching by
		/// reference. With alphabetical sorting, asset rows are direct children. With categorized
		/// sorting, they sit under a category row whose label equals the relationship name, so only
		/// that category is searched. With any other sort mode the search returns null.
		/// </summary>
		private GridItem findGridItem(GridItem gridItem, CMRelatedAsset theAsset){
			GridItemCollection relParents = gridItem.GridItems;
			foreach (GridItem relAsset in relParents){
				if (propertyGrid.PropertySort == PropertySort.Alphabetical){
					if (relAsset.Value is CMRelatedAsset){
						CMRelatedAsset nextAsset = (CMRelatedAsset)relAsset.Value;
						if (nextAsset == theAsset)
							return relAsset;
					} else
						continue;
				}
				if (propertyGrid.PropertySort == PropertySort.CategorizedAlphabetical ||
					propertyGrid.PropertySort == PropertySort.Categorized){
					if (relAsset.Label.Equals(theAsset.getRelatedAsset().getName())){
						GridItemCollection assetParent = relAsset.GridItems;
						if (assetParent != null){
							foreach (GridItem item in assetParent){
								if (item.Value is CMRelatedAsset){
									CMRelatedAsset nextAsset = (CMRelatedAsset)item.Value;
									if (nextAsset == theAsset)
										return item;
								}
							}
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Walks up from the current selection to the collection row, finds the row of theAsset,
		/// expands its ancestors and the row itself, then selects it. A row must already be
		/// selected; if that row has no parent, nothing is expanded and the selection is left
		/// unchanged.
		/// </summary>
		private void selectRelatedAsset(CMRelatedAsset theAsset){
			GridItem gridParent = propertyGrid.SelectedGridItem.Parent;
			// First find the GridItem of the CMRelationCollection ...
			if (gridParent != null){
				while (!(gridParent.Value is CMRelatedAssetCollection)){
					gridParent = gridParent.Parent;
				}
				if (gridParent != null){
					// With this GridItem find the GridItem belonging to new Related Asset ...
					gridParent = findGridItem(gridParent, theAsset);
					if (gridParent != null){
						// Expand (if needed) all ancestors ...
						System.Collections.Stack stack = new System.Collections.Stack();
						GridItem ancestorOfAsset = gridParent.Parent;
						while (ancestorOfAsset != null){
							stack.Push(ancestorOfAsset);
							ancestorOfAsset = ancestorOfAsset.Parent;
						}
						// The stack reverses the parent chain, so expansion runs from the
						// outermost ancestor inward.
						System.Collections.IEnumerator ienum = stack.GetEnumerator();
						while (ienum.MoveNext())
						{
							GridItem nextAncestor = (GridItem)ienum.Current;
							nextAncestor.Expanded = true; 
						}
						// Expand (if needed) the GridObject itself
						gridParent.Expanded = true; 
					}
				}
			}
			propertyGrid.Refresh();               
			if (gridParent != null)
				propertyGrid.SelectedGridItem = gridParent;               
		}
		
		/// <summary>
		/// Shared tail of the public addRelation overloads. It refreshes the grid before selecting
		/// so the grid has built a row for the new entry, and findGridItem can only find rows that
		/// already exist.
		/// </summary>
		private void addRelation(RelatedAsset newRelAsset){
			// This method should only be called from within one of the overloaded Methods
			// the assets are added to.
			CMRelatedAsset asset = addCMRelatedAsset(newRelAsset, m_Library);
			propertyGrid.Refresh();               
			selectRelatedAsset(asset);
			goToFirstEditableValue();
			FireDirtyEditorEvent();
		}
		
		/// <summary>
		/// Raises DirtyEditor only if a handler is subscribed.
		/// </summary>
		private void FireDirtyEditorEvent(){
			if (ae != null)
				ae();
		}
		
		public delegate void DirtyEditorEventHandler();

		/// <summary>
		/// The custom accessors keep handlers in the private delegate ae, which
		/// FireDirtyEditorEvent invokes.
		/// </summary>
		public event DirtyEditorEventHandler DirtyEditor{
			add{
				ae += value;
			}
			remove{
				ae -= value;
			}
		}
		
		private DirtyEditorEventHandler ae;
		// Used by RelAssetEditorForm to Enable/Disable Save button	depending on result ...
		public bool ValidateMeta(){
			// Returns false as soon as any entry is invalid or still has a placeholder name,
			// version or relationship. For example, an entry added by the parameterless
			// addRelation fails until its name and version are edited.
			java.util.Vector currentRelAssets = m_AssetMetadata.getRelatedAssets();
			for (int i=0; i<currentRelAssets.size(); i++){
				RelatedAsset relatedAsset = 
					(com.selrorex.common.metadata.asset.RelatedAsset)currentRelAssets.elementAt(i);
				// If a relation that is not valid can be found, return false
				if (!relatedAsset.isValid() || 
				     relatedAsset.getAssetName().Equals(NEW_ASSET_NAME) || 
				     relatedAsset.getAssetVersion().Equals(NEW_ASSET_VERSION) ||
				     relatedAsset.getName().Equals(NEW_ASSET_RELATION))
					return false;
			}
			// Now for the mandatory checks...
			// First get all mandatory relationships that potential Related Assets 
			// may have to the Asset
			ArrayList mandatoryRels = getMandatoryRelationships();
			// Then fetch related assets having a relationship that is a candidate and mandatory...
			foreach (Candidate mandatoryCandidate in mandatoryRels){
				// Each mandatory candidate type must have at least one related asset of that type;
				// a single empty type makes the whole result false.
				java.util.Vector candidateAssets = m_AssetMetadata.getRelatedAssets(mandatoryCandidate.getSchemaTypeName());
				if (candidateAssets.size() == 0)
					return false;
			}
			return true;
		}
		
		/// <summary>
		/// Filters the metadata's candidate relationship types down to those marked mandatory,
		/// keeping their order.
		/// </summary>
		public ArrayList getMandatoryRelationships(){
			ArrayList retVal = new ArrayList();
			java.util.Vector allCandidates = m_AssetMetadata.getAllRelatedAssetCandidates();
			for(int i=0; i<allCandidates.size(); i++){
				Candidate candidate = (Candidate)allCandidates.elementAt(i);
				if (candidate.isMandatory())
					retVal.Add(candidate);
			}
			return retVal;
		}
		
		// Used by other methods to pass it on to listener method delete...  
		private void keyPress(object sender, KeyPressEventArgs e){
			if (logger.isLoggable(Level.FINER)){
				logger.entering(CLASS_NAME, "keyPress", new object[] { sender, e });
			}
			if (e.KeyChar.Equals(Keys.Delete))
				DeleteSelectedRelation();
			if (logger.isLoggable(Level.FINER)){
				logger.exiting(CLASS_NAME, "keyPress");
			}
		}

		/// <summary>
		/// Shows the optional popup menu at the mouse position when the grid's context menu is
		/// about to open.
		/// </summary>
		private void m_contextMenu_Popup(object sender, System.EventArgs e)
		{
	        if (EditorPopupMenu != null)
	            EditorPopupMenu.TrackPopup(Control.MousePosition);		
		}

		/// <summary>
		/// Called when an entry's asset changes: marks the editor dirty and redraws the grid so the
		/// shown values update.
		/// </summary>
		private void RelatedAssetChanged()
		{
			FireDirtyEditorEvent();
			propertyGrid.Refresh();
		}

		/// <summary>
		/// Attached in the constructor to the grid's inner view, so the Delete key removes the
		/// selected relation.
		/// </summary>
		private void CMRelatedAssetEditor_KeyUp(object sender, KeyEventArgs args)
		{
			if (args.KeyCode == Keys.Delete)
			{
				DeleteSelectedRelation();				
			}
		}

		/// <summary>
		/// Records the latest chosen relationship type in the static default that addRelation uses
		/// for new entries.
		/// </summary>
		private void RelationshipChanged(RelationshipChangedEventArgs e)
		{
			m_lastAssetRelationship = e.Asset.Relationship.Value;
		}
	}
}
