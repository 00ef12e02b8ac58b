using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.selrorex.common.logging;
using System.Reflection;
using System.Drawing.Design;
using com.selrorex.common.metadata.asset;
using com.selrorex.common;
using System.ComponentModel.Design;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Artifacts
{
	/// <summary>
	/// ArtifactsEditor. This is essentially a PropertyGrid that contains an
	/// ArtifactsCollection object.  The CMArtifact objects in that collection wrap
	/// each Artifact and are the connection between the artifacts and the
	/// PropertyGrid.  The editor also handles storing and removing the artifacts from
	/// the assets that reside in the IDE
	/// </summary>
	public class ArtifactsEditor : System.Windows.Forms.UserControl
	{		
		/// <summary>
		/// The proper grid
		/// </summary>
		private PropertyGrid m_propertyGrid;			
		/// <summary>
		/// The object that will be stored in the asset upon successful exit
		/// of the file type dialog.  The key is the identifier of the artifact
		/// and the value is the MIURL Artifact object
		/// </summary>
		private Hashtable m_ByValArtToStore = new Hashtable();
		/// <summary>
		/// The artifacts to remove from the asset upon successful exit of the file
		/// type dialog.  The key is the artifact identifier and the value is
		/// the Artifact object.
		/// </summary>
		private Hashtable m_ByValArtToRemove = new Hashtable();	

		/// <summary>
		/// The logger...
		/// </summary>
		private static Logger logger;

		private static String CLASS_NAME = "ArtifactsEditor";

		/// <summary>
		/// The context menu
		/// </summary>
		private System.Windows.Forms.ContextMenu m_contextMenu;

		/// <summary>
		/// These are the artifacts that are contained within this editor.  They are wrapped by
		/// CM objects that define the TypeConverters, PropertyDescriptors, and other GUI stuff
		/// </summary>
		private ArtifactsCollection m_artifacts	= new ArtifactsCollection();
		/// <summary>
		/// The asset meta data that is being edited
		/// </summary>
		private AssetMetadata m_assetMetadata;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private Crownwood.Magic.Menus.PopupMenu m_ContextMenu;
				
		/// <summary>
		/// ReadOnly
		/// </summary>
		private bool m_ReadOnly = false;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Constructor for the Artifact Editor
		/// </summary>
		public ArtifactsEditor()
		{			
			logger = Logger.getLogger(CLASS_NAME);

			InitializeComponent();

			// The flag is pushed into the collection here so its wrappers start from the editor's
			// default. The ReadOnly setter pushes it again whenever it changes.
			m_artifacts.SetReadOnlyFlag(m_ReadOnly);
	
			//
			// Find the PropertyGridView so that we can hook into the OnKeyUp event
			// and remove artifacts when the DEL key is pressed		
			//
			foreach(Control control in m_propertyGrid.Controls)
			{
				// Keystrokes in a PropertyGrid go to its internal grid view child, not to the grid
				// itself. That child is found by a case-insensitive match on its type name, and
				// the DEL handler is attached to it.
				if(control.GetType().Name.ToLower().Equals("propertygridview"))
				{
					control.KeyUp += new System.Windows.Forms.KeyEventHandler(ArtifactsEditor_KeyUp);				
				}//end if
			}//end for				
		}	//constructor		

		/// <summary>
		/// Remove all the artifacts from the inner collections
		/// </summary>
		public void ResetInnerCollections()
		{
			m_ByValArtToStore.Clear();
			m_ByValArtToRemove.Clear();
		}				

		/// <summary>
		/// The context Menu
		/// </summary>
		public Crownwood.Magic.Menus.PopupMenu EditorPopupMenu
		{
			get
			{
				return m_ContextMenu;
			}
			set
			{
				m_ContextMenu = value;
			}
		}

		

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_propertyGrid = new System.Windows.Forms.PropertyGrid();
			this.m_contextMenu = new System.Windows.Forms.ContextMenu();
			this.SuspendLayout();
			// 
			// m_propertyGrid
			// 
			this.m_propertyGrid.CommandsVisibleIfAvailable = true;
			this.m_propertyGrid.ContextMenu = this.m_contextMenu;
			this.m_propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_propertyGrid.LargeButtons = false;
			this.m_propertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.m_propertyGrid.Name = "m_propertyGrid";
			this.m_propertyGrid.Size = new System.Drawing.Size(320, 304);
			this.m_propertyGrid.TabIndex = 0;
			this.m_propertyGrid.Text = "propertyGrid1";
			this.m_propertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
			this.m_propertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
			this.m_propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.m_propertyGrid_PropertyValueChanged);
			// 
			// m_contextMenu
			// 
			this.m_contextMenu.Popup += new System.EventHandler(this.contextMenu1_Popup);
			// 
			// ArtifactsEditor
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_propertyGrid});
			this.Name = "ArtifactsEditor";
			this.Size = new System.Drawing.Size(320, 304);
			this.ResumeLayout(false);

		}
		#endregion		

		/// <summary>
		/// The objects to store in the asset
		/// </summary>
		public Hashtable ArtifactsToStore 
		{
			get
			{				
				return m_ByValArtToStore;
			}
		}

		/// <summary>
		/// The currently selected items.  This is used by the classes that
		/// manage the editor to validate the items and update the status
		/// bar
		/// </summary>
		public GridItem SelectedGridItem
		{
			get
			{
				return m_propertyGrid.SelectedGridItem;
			}
		}

		/// <summary>
		/// Locate the Artifact on the PropertyGrid and return the
		/// GridItem
		/// </summary>
		/// <param name="gridItem">The grid item to look under, typically the Artifacts Node</param>
		/// <param name="artifact">The artifact object to locate on the grid</param>
		/// <returns></returns>
		private GridItem findGridItem(GridItem gridItem, Artifact artifact)
		{
			GridItemCollection children = gridItem.GridItems;
			foreach(GridItem item in children)
			{
				// In alphabetical sort the artifact rows are direct children of the given node. In
				// categorized sorts they sit one level lower, under a category node whose label
				// equals the artifact's category.
				if(m_propertyGrid.PropertySort == PropertySort.Alphabetical)
				{
					if(item.Value is CMArtifact)
					{
						CMArtifact a = (CMArtifact)item.Value;
					
						//
						// Have to make sure that the ID isn't null
						//
						if(a.Artifact.getId() != null && 
							!a.Artifact.getId().getValue().Equals(artifact.getId().getValue()))
							continue;				
						return item;
					}
				}
				else if((m_propertyGrid.PropertySort == PropertySort.Categorized) ||
					(m_propertyGrid.PropertySort == PropertySort.CategorizedAlphabetical))
				{
					if(item.Label.Equals(artifact.getCategory()))
					{
						GridItemCollection artifacts = item.GridItems;
						if(artifacts != null)
						{
							foreach(GridItem i in artifacts)
							{
								if(i.Value is CMArtifact)
								{
									CMArtifact a = (CMArtifact)i.Value;
									// In categorized mode the row's id is read without a null
									// check. Only rows under the matching category label are
									// compared.
									if(a.Artifact.getId().getValue().Equals(artifact.getId().getValue()))
										return i;
								}
							}
						}
					}
				}
			}
			return null;
		}			

		/// <summary>
		/// Set the artifact that is currently selected on the grid to
		/// be the same selected for the given artifact
		/// </summary>
		/// <param name="artifact"></param>
		public void SelectArtifact(Artifact artifact)
		{
			// This reads the parent of the current selection, so a grid item must be selected when
			// this is called.
			GridItem item = m_propertyGrid.SelectedGridItem.Parent;
			if(item != null)
			{
				// The loop walks upward until it reaches the node that holds the
				// ArtifactsCollection. The search for the artifact row starts from that node.
				while(!(item.Value is ArtifactsCollection))
				{					
					item = item.Parent;
				}
				if(item != null)
				{
					item = findGridItem(item, artifact);
					if(item != null)
					{
						// The artifact row is selected and expanded first. Then selection moves to
						// its "Name" child, if it has one.
						m_propertyGrid.SelectedGridItem = item;
						item.Expanded = true;
						GridItemCollection gridItemCollection = item.GridItems;
						foreach(GridItem i in gridItemCollection)
						{
							if(i.Label.Equals("Name"))
							{
								m_propertyGrid.SelectedGridItem = i;
								i.Expanded = true;
								return;
							}
						}						
					}
				}
			}
		}

		/// <summary>
		/// The currently selected artifact
		/// </summary>
		public Artifact SelectedArtifact
		{
			get
			{
				GridItem gridItem = SelectedGridItem;
				PropertyDescriptor descriptor = gridItem.PropertyDescriptor;
				Artifact retArtifact = null;
				if(descriptor is ArtifactDescriptor)
				{
					ArtifactDescriptor d = (ArtifactDescriptor)descriptor;
					retArtifact = d.CMArtifact.Artifact;
				}
				else if(descriptor is ArtifactNameDescriptor)
				{
					ArtifactNameDescriptor d = (ArtifactNameDescriptor)descriptor;
					retArtifact = d.CMArtifact.Artifact;
				}
				else if(descriptor is ArtifactReferenceDescriptor)
				{
					ArtifactReferenceDescriptor d = (ArtifactReferenceDescriptor)descriptor;
					retArtifact = d.CMArtifact.Artifact;
				}

				return retArtifact;
			}
		}

		/// <summary>
		/// The artifacts to remove when the user hits the OK button on the FileTypeDialog
		/// </summary>
		public Hashtable ArtifactsToRemove
		{
			get
			{				
				return m_ByValArtToRemove;
			}
		}

		/// <summary>
		/// Update an artifact that was previously stored in the editor
		/// </summary>
		/// <param name="art"></param>
		public void UpdateArtifact(Artifact art)
		{
			try
			{
				if(art.getContainment().Equals(Containment.BY_VALUE))
				{
					// The indexer replaces any earlier entry for the same id, so repeated updates
					// keep only the latest Artifact.
					m_ByValArtToStore[art.getId()] = art;

					//
					// Update the source filename so that upon exit the
					// GuidExaminer doesn't need to be called again
					//
					CMArtifact cmArt = m_artifacts.FindByID(art.getId().getValue());
					// The wrapper shown in the grid may be a different Artifact object from the
					// one passed in. Its source filename is copied across so both agree.
					if(cmArt != null)
					{
						cmArt.Artifact.setSourceFilename(art.getSourceFilename());
					}
				}
				else
				{
					//
					// If previously stored and then changed to be non
					// ByVal, remove it from the storage array
					//
					m_ByValArtToStore.Remove(art.getId());
				}
				m_propertyGrid.Refresh();
				if(handler != null)
					handler();				
			}
			catch(Exception e)
			{
				logger.severe(CLASS_NAME, "UpdateArtifact", e.ToString());
			}
		}

		/// <summary>
		/// Delete an artifact from the editor.
		/// </summary>
		/// <param name="art"></param>
		public void DeleteArtifact(Artifact art)
		{		
			try
			{
				// A new wrapper works as the search key because CMArtifact equality compares name
				// and id value, not object identity.
				m_artifacts.Remove(new CMArtifact(art));

				//
				// If the artifact containment is BYVAL then it will have to
				// be removed from the asset (delete the file)
				//
				if(art.getContainment().Equals(Containment.BY_VALUE))
				{
					// Hashtable.Add throws if this id is already queued for removal. The exception
					// reaches the catch below, so the metadata removal and the refresh are
					// skipped.
					m_ByValArtToRemove.Add(art.getId(), art);
					// A file queued for storing is dropped once it is scheduled for removal, so it
					// is not both saved and deleted.
					m_ByValArtToStore.Remove(art.getId());
				}

				//
				// Remove it from the actual asset
				//
				m_assetMetadata.removeArtifact(art);								

				m_propertyGrid.Refresh();
				if(handler != null)
					handler();				
			}
			catch(Exception e)
			{
				logger.severe(CLASS_NAME, "DeleteArtifact", e.ToString());
			}
		}

		/// <summary>
		/// This method is used by the MaxReader class, so that it
		/// can display artifacts on the editor remotely.  Because
		/// upon checkin of the asset, the MaxReader class will handle
		/// updating the actual metadata, this should only be used by
		/// the MaxReader class
		/// </summary>
		/// <param name="art"></param>
		public void AddNewArtifact(Artifact art)
		{
			try
			{
				AddArtifact(art, true);				

				if(art.getContainment().Equals(Containment.BY_VALUE))
				{
					// Add throws on a duplicate id. In that case the artifact is already in the
					// grid but is not queued, and no change is signalled.
					m_ByValArtToStore.Add(art.getId(), art);
				}

				if(handler != null)
					handler();					
			}
			catch(Exception e)
			{
				logger.severe(CLASS_NAME, "AddNewArtifact", e.ToString());
			}
		}

		/// <summary>
		/// Add an artifact to the editor
		/// </summary>
		/// <param name="art"></param>
		private void AddArtifact(Artifact art, bool refresh)
		{
			// Only the three known containments are kept as they are.
			if(art.getContainment().Equals(Containment.BY_DESCRIPTION) ||
			   art.getContainment().Equals(Containment.BY_REFERENCE) ||
			   art.getContainment().Equals(Containment.BY_VALUE))
			{
				m_artifacts.Add(new CMArtifact(art));
			}
			else
			{
				// Any other containment, including one not set, is overwritten to BY_VALUE on the
				// artifact itself before it is wrapped.
				art.setContainment(Containment.BY_VALUE);
				m_artifacts.Add(new CMArtifact(art));		
			}

			// SetMetaData passes false so the grid is not redrawn once per artifact while loading.
			// The grid is refreshed when SelectedObject is assigned at the end.
			if(refresh)
				m_propertyGrid.Refresh();
		}

		/// <summary>
		/// Set the asset meta data, so that the editor can store and
		/// remove artifacts in the IDE
		/// </summary>
		/// <param name="meta"></param>
		public void SetMetaData(AssetMetadata meta)
		{
			m_assetMetadata = meta;
			// The collection is emptied, but the pending store and remove tables are kept.
			// ResetInnerCollections clears those separately.
			m_artifacts.Clear();
			java.util.Vector artifacts = meta.getArtifacts(null);
			for(int i=0;i<artifacts.size();i++)
			{
				Artifact art = (Artifact)artifacts.elementAt(i);
				//
				// Ignore the overview artifact
				//
				if(!art.getId().getValue().Equals(ArtifactID.LL_OVERVIEW_ID))
					AddArtifact(art, false);
			}

			// The collection is assigned only after it is filled, so the grid builds its rows once
			// from the complete set.
			m_propertyGrid.SelectedObject = m_artifacts;			
		}

		/// <summary>
		/// The proper grid for this control
		/// </summary>
		public PropertyGrid PropertyGrid
		{
			get
			{
				return m_propertyGrid;
			}
		}
		/// <summary>
		/// Determine if the toolbar is visible or not
		/// </summary>
		public bool ToolbarVisible
		{
			get
			{
				return m_propertyGrid.ToolbarVisible;
			}
			set
			{
				m_propertyGrid.ToolbarVisible = value;				
			}
		}
		/// <summary>
		/// Set the property sort order
		/// </summary>
		public PropertySort PropertySort
		{
			get
			{
				return m_propertyGrid.PropertySort;
			}
			set
			{
				m_propertyGrid.PropertySort = value;
			}
		}
		/// <summary>
		/// Determine if this editor is read only
		/// </summary>
		public bool ReadOnly
		{
			get
			{
				return m_ReadOnly;
			}
			set
			{
				m_ReadOnly = value;
				m_artifacts.SetReadOnlyFlag(m_ReadOnly);				
				m_propertyGrid.Refresh();
			}
		}

		/// <summary>
		/// Validate the meta data in the editor.  Making sure that the naming
		/// is correct along with the the actual referece used for the file
		/// is valid
		/// </summary>
		/// <returns></returns>
		public bool ValidateMeta()
		{
			java.util.Enumeration e = m_assetMetadata.getArtifacts().elements();
			int i = 1;
			while(e.hasMoreElements())
			{
				Artifact artifact = (Artifact)e.nextElement();
				// A missing name, a blank name, or a name rejected by AssetMetadata fails
				// validation for every artifact.
				if(artifact.getName() == null || artifact.getName().Trim().Length == 0 ||
					!AssetMetadata.isValidArtifactName(artifact.getName()))
					return false;

				// A blank reference fails validation only when the artifact is mandatory.
				if(artifact.getReference() == null || artifact.getReference().Trim().Length == 0)
				{
					if(artifact.isMandatory())
						return false;
				}
				
				// Only BY_REFERENCE artifacts with a non-blank reference must parse as a
				// java.net.URL. For example, a reference without a scheme throws
				// MalformedURLException and makes this return false.
				if(artifact.getContainment().Equals(Containment.BY_REFERENCE) &&
					artifact.getReference() != null && artifact.getReference().Trim().Length > 0)
				{
					try
					{
						new java.net.URL(artifact.getReference());
					}
					catch(java.net.MalformedURLException)
					{
						return false;
					}
				}//end if
				++i;
			}//end while
			
			return true;
		}

		#region Event Handlers

		/// <summary>
		/// Catch the KeyUp event, because the Del key removes artifacts 
		/// from the asset
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		private void ArtifactsEditor_KeyUp(object sender, KeyEventArgs args)
		{
			//
			// Delete Key
			//
			if(args.KeyCode == Keys.Delete)
			{
				Artifact artifact = SelectedArtifact;
				// Read-only editors, rows that map to no artifact, and mandatory artifacts ignore
				// the DEL key.
				if((!ReadOnly) && (artifact != null) && (!artifact.isMandatory()))
				{									
					DeleteArtifact(artifact);					
				}
			}	//end if
		}	//end method		

		/// <summary>
		/// An artifact had its value changed in the grid
		/// </summary>
		/// <param name="s"></param>
		/// <param name="e"></param>
		private void m_propertyGrid_PropertyValueChanged(Object s, PropertyValueChangedEventArgs e)
		{
			//
			// Only interested in NameDescriptor and ReferenceDescriptors
			//			
			PropertyDescriptor item = e.ChangedItem.PropertyDescriptor;
			// Edits through other descriptors neither refresh the grid nor raise ArtifactsChanged.
			if((item is ArtifactNameDescriptor)
				|| (item is ArtifactReferenceDescriptor))
			{
				m_propertyGrid.Refresh();
				if(handler != null)
					handler();					
			}
		}

		/// <summary>
		/// Popup the context menu, since it's not supported by default...argh
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void contextMenu1_Popup(object sender, System.EventArgs e)
		{
			// MousePosition is already in screen coordinates, so it is passed through without
			// conversion.
			if(EditorPopupMenu != null)
				EditorPopupMenu.TrackPopup(System.Windows.Forms.Control.MousePosition);
		}
		#endregion

		private ArtifactsChangedEventHandler handler;
		public event ArtifactsChangedEventHandler ArtifactsChanged
		{
			add
			{ 
				// Adding and removing handlers lock on this control. Raising the event copies
				// nothing and takes no lock.
				lock(this)
				{
					handler += value;
				}//end synch block
			}
			remove
			{
				lock(this)
				{
					handler -= value;
				}//end synch block
			}
		}
	}

	/// <summary>
	/// This class extends the ContextMenu and adds a overridden version of Show that allows
	/// the use of a Magic menu as the control to show, the x,y location of the popup
	/// menu, and anything else that the Magic menu can do for a context menu.
	/// The ContextMenu is not overridable so the use of delegation to the ContextMenu was
	/// required.
	/// </summary>
	class ContextMenuX : ContextMenu
	{		
		private Crownwood.Magic.Menus.PopupMenu m_PopupMenu;

		/// <summary>
		/// The Magic PopupMenu
		/// </summary>
		public Crownwood.Magic.Menus.PopupMenu PopupMenu
		{
			get 
			{ 
				return m_PopupMenu;
			}
			set
			{
				m_PopupMenu = value;
			}
		}

		/// <summary>
		/// Show the Magic popup menu
		/// </summary>
		/// <param name="control"></param>
		/// <param name="p"></param>
		public new void Show(System.Windows.Forms.Control control, System.Drawing.Point p)
		{
			if (m_PopupMenu != null)
			{				
				// The point is relative to the control and is converted to screen coordinates
				// before the menu is tracked.
				m_PopupMenu.TrackPopup(control.PointToScreen(p));				
			}
		}
	}

	/// <summary>
	/// These objects wrap the artifacts that are shown in the PropertyGrid
	/// </summary>
	[DefaultPropertyAttribute("Name"),
		TypeConverterAttribute(typeof(CMArtifactConverter))]
	public class CMArtifact : ICustomTypeDescriptor
	{			
		protected Artifact m_artifact;
		private bool m_ReadOnly = false;
		public CMArtifact(Artifact artifact)
		{									
			m_artifact = artifact;
		}	//constructor			
		[Browsable(false)]
		public bool ReadOnly
		{
			get
			{
				return m_ReadOnly;
			}
			set
			{
				m_ReadOnly = value;
			}
		}
		[ReadOnly(true), Browsable(false)]
		public Artifact Artifact
		{
			get
			{
				return m_artifact;
			}
		}
		[ReadOnly(true), Browsable(false)]
		public string Type
		{
			get
			{				
				// This returns the containment's value string, for example the value of BY_VALUE.
				return m_artifact.getContainment().getValue();
			}
		}
		[BrowsableAttribute(false)]
		public string Category
		{
			get
			{
				return m_artifact.getCategory();
			}
		}
		[BrowsableAttribute(true)]
		public string Name
		{
			get
			{
				return m_artifact.getName();
			}
			set
			{
				m_artifact.setName(value);
			}
		}		
		[BrowsableAttribute(false)]
		public string HelpText
		{
			get
			{
				return m_artifact.getHelpText();
			}
		}
		public virtual string Reference
		{
			get
			{
				return m_artifact.getReference();
			}
			set
			{
				m_artifact.setReference(value);
			}
		}
		public override bool Equals(object obj)
		{
			if(obj is CMArtifact)
			{
				CMArtifact cmArtifact = (CMArtifact)obj;
				// Two wrappers are equal only when both the name and the id value match.
				// DeleteArtifact relies on this to find the shown wrapper.
				return (String.Equals(cmArtifact.Name, this.Name) && (cmArtifact.m_artifact.getId().getValue().Equals(m_artifact.getId().getValue())));
			} //end if
			
			return false;

		} // end method

		public override int GetHashCode()
		{
			// The hash comes from the id object alone, so wrappers that differ only by name share
			// a hash.
			return m_artifact.getId().GetHashCode();
		} // end method
		
		#region ICustomTypeDescriptor Implementation
		
		[BrowsableAttribute(false)]
		public bool Manadatory
		{
			get
			{
				return m_artifact.isMandatory();
			}
		}
		public String GetClassName()
		{
			return TypeDescriptor.GetClassName(this, true);
		}
		public AttributeCollection GetAttributes()
		{
			return TypeDescriptor.GetAttributes(this, true);
		}
		public String GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}
		public TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}
		public EventDescriptor GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}
		public PropertyDescriptor GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty(this, true);
		}
		public object GetEditor(System.Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}
		public EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}
		public EventDescriptorCollection GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}
		public object GetPropertyOwner(PropertyDescriptor pd)
		{
			return this;
		}
		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			return GetProperties();
		}
		public PropertyDescriptorCollection GetProperties()
		{
			// Only the Name and Reference descriptors are ever exposed, and the attribute filter
			// is ignored. Other public properties never appear in the grid.
			PropertyDescriptorCollection properties = new PropertyDescriptorCollection(null);
			
			properties.Add(new ArtifactNameDescriptor(this));
			properties.Add(new ArtifactReferenceDescriptor(this));
			return properties;
		}
		
		#endregion		
	}
	/// <summary>
	/// This "converter" gives each Artifact a more readable display.  By default
	/// it will show the classname of the object, which is not as descriptive.
	/// This class solves the problem.
	/// </summary>
	public class CMArtifactConverter : ExpandableObjectConverter
	{
		// Override the ConvertTo method to convert the CMArtifact object to string
		// type for display.
		public override object ConvertTo(ITypeDescriptorContext context, 
			System.Globalization.CultureInfo culture, 
			object value,System.Type destType)
		{
			if(value is CMArtifact)
			{
				// The row text shown for an artifact is its reference. Any value that is not a
				// CMArtifact is shown as an empty string.
				return ((CMArtifact)value).Reference;
			}//end if
			return "";
		}

	}
	public delegate void ArtifactsChangedEventHandler();
}
