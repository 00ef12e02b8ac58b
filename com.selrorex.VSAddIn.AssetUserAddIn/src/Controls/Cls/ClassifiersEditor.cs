/*
 * Presents an asset's classifiers in a property grid and keeps the grid, a name-keyed table of
 * wrappers and the asset metadata in step. SetAssetMetadata must be called first: it rebuilds the
 * wrapper collection from the metadata, and the add, delete, candidate and validation methods all
 * work on that metadata. Each classifier gets a wrapper type chosen from its data type and value
 * kind, and same-named classifiers can share one wrapper. Changes made through the add and delete
 * methods or in the grid are announced through the ClassifiersChanged event.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;

using ComSelrorexCommonMetadata = com.selrorex.common.metadata;
using ComSelrorexCommonMetadataAsset = com.selrorex.common.metadata.asset;

using JavaUtil = java.util;
using JDom = org.jdom;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Cls
{
	/// <summary>
	/// A control that displays MaxAsset classifiers.
	/// </summary>
	public class ClassifiersEditor : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.PropertyGrid m_propertyGrid;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Static, yet assigned again by every constructor.
		/// </summary>
		private static com.selrorex.common.logging.Logger logger;
		private ComSelrorexCommonMetadataAsset.AssetMetadata m_AssetMetadata;
		private ClnsCollection m_ClnsCollection;
		/// <summary>
		/// Maps a classifier name to its wrapper. It is used to merge same-named classifiers, to
		/// avoid clashes between generated names and to re-key wrappers on rename.
		/// </summary>
		private Hashtable m_classifiers = new Hashtable();
		private bool m_ReadOnly = false;
		private ClassifiersChangedEventHandler h;
		private static String CLASS_NAME = "ClassifiersEditor";
		/// <summary>
		/// Suffix counter for generated user-defined names; SetAssetMetadata does not reset it, so
		/// numbering continues across assets.
		/// </summary>
		private int NAME_COUNTER = 0;

		public ClassifiersEditor()
		{
			logger = com.selrorex.common.logging.Logger.getLogger(CLASS_NAME);
			InitializeComponent();
		}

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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_propertyGrid = new System.Windows.Forms.PropertyGrid();
			this.SuspendLayout();
			// 
			// m_propertyGrid
			// 
			this.m_propertyGrid.CommandsVisibleIfAvailable = true;
			this.m_propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_propertyGrid.LargeButtons = false;
			this.m_propertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.m_propertyGrid.Name = "propertyGrid";
			this.m_propertyGrid.Size = new System.Drawing.Size(360, 336);
			this.m_propertyGrid.TabIndex = 0;
			this.m_propertyGrid.Text = "propertyGrid1";
			this.m_propertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
			this.m_propertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
			this.m_propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid_PropertyValueChanged);
			// 
			// ClassifiersEditor
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_propertyGrid});
			this.Name = "ClassifiersEditor";
			this.Size = new System.Drawing.Size(360, 336);
			this.ResumeLayout(false);

		}
		#endregion

		public System.Windows.Forms.PropertyGrid PropertyGrid 
		{ 
			get { return m_propertyGrid; } 
		}

		public bool ToolbarVisible
		{
			get { return m_propertyGrid.ToolbarVisible; }
			set { m_propertyGrid.ToolbarVisible = value; }
		}

		public PropertySort PropertySort
		{
			get { return m_propertyGrid.PropertySort; }
			set { m_propertyGrid.PropertySort = value; }
		}

		/// <summary>
		/// Reads through m_AssetMetadata, so it throws a NullReferenceException until
		/// SetAssetMetadata has been called.
		/// </summary>
		public ComSelrorexCommonMetadata.Element ClassificationElement
		{
			get 
			{ 
				return m_AssetMetadata.getMetadata().getTopElement().getElementByName( 
					ComSelrorexCommonMetadataAsset.AssetMetadata.SELROREX_DESCRIPTOR_GROUP_PATH, 
					ComSelrorexCommonMetadataAsset.AssetMetadata.SELROREX_DESCRIPTOR_GROUP_TYPE ); 
			}
		}

		public void SelectClassifier( BaseCln baseCln )
		{
			SelectClassifier( baseCln.Name );
		}

		public void SelectClassifier( ComSelrorexCommonMetadataAsset.Classifier classifier )
		{
			SelectClassifier( classifier.getName() );
		}

		public bool ReadOnly
		{
			get { return m_ReadOnly; }
			set 
			{ 
				// The flag is stored even when there is no collection yet, so SetAssetMetadata can
				// apply it to the collection it builds later.
				m_ReadOnly = value;
				if ( m_ClnsCollection != null )
				{
					m_ClnsCollection.SetReadOnlyFlag( m_ReadOnly );
				}
				m_propertyGrid.Refresh();
			}
		}

		public void SetAssetMetadata( ComSelrorexCommonMetadataAsset.AssetMetadata meta )
		{
			try
			{
				m_AssetMetadata = meta;
				// Clearing the table before rebuilding keeps wrappers from a previous asset from
				// absorbing classifiers of the new one.
				m_classifiers.Clear();
				JavaUtil.Vector vector = meta.getAllClassifiers();
				meta.getMetadata().getElement( "classification", (String)null );
				m_ClnsCollection = new ClnsCollection();
				m_ClnsCollection.SetReadOnlyFlag( m_ReadOnly );
		
				for( int i=0; i<vector.size(); i++ )
				{
					ComSelrorexCommonMetadataAsset.Classifier cls = 
						(ComSelrorexCommonMetadataAsset.Classifier)vector.elementAt(i);
					if ( cls.getSchemaTypeName().Equals( "asset-type" ) ) 
					{
						// don't add asset-type as classifier!!!
					}
					else 
					{
						// check to see if non-mandatory free-form classifier is empty
						ComSelrorexCommonMetadata.ValueClassifier valueClassifier = cls.getValueClassifier();
						// A free-form classifier with an empty name is deleted from the metadata
						// instead of being shown, so loading can change the asset.
						if ( valueClassifier.Equals( ComSelrorexCommonMetadata.ValueClassifier.FREE_FORM ) &&
							cls.getName() == "" )
						{
							m_AssetMetadata.removeClassifier( cls );
						}
						else 
						{
							AddClassifier(cls);
						}
					}
				}
				this.m_propertyGrid.SelectedObject = m_ClnsCollection;
			}
			catch(Exception ex)
			{
				// Any failure while loading is only logged. The grid then keeps its previous
				// object, and the wrapper table may be only partly filled.
				logger.severe( ex.Message );
			}
		}

		/// <summary>
		/// Sets the selected classifier control.
		/// </summary>
		/// <param name="name">the name of the classifier to select</param>
		public void SelectClassifier( String name )
		{
			// With no current grid item, the method returns without selecting anything.
			if ( m_propertyGrid.SelectedGridItem == null )
			{
				return;
			}
			GridItem cgi = m_propertyGrid.SelectedGridItem;

			// Climbs to the root item so the search runs over the top-level entries.
			while ( cgi != null && cgi.GridItemType != GridItemType.Root )
			{
				cgi = cgi.Parent;
			}			  
			
			IEnumerator enumerator = cgi.GridItems.GetEnumerator();
			while ( enumerator.MoveNext() ) {
				GridItem gi = (GridItem)enumerator.Current;
				Object value = gi.Value;
				// The first top-level item whose value is a wrapper with exactly this name is
				// selected; if it can expand, it is also opened.
				if ( value is BaseCln && ((BaseCln)value).Name.Equals( name ) ) {
					m_propertyGrid.SelectedGridItem = gi;
					if ( !gi.Expandable ) {
						break;
					}
					gi.Expanded = true;
					break;
				}
			}
		}

		/// <summary>
		/// Adds a classifier of the specified schematype to the asset.
		/// </summary>
		public void AddClassifier( String shemaName, String name )
		{
			// Order matters here. The wrapper must exist and the grid must be refreshed before
			// SelectClassifier can find the new item, and listeners are told only when a
			// classifier was actually created.
			ComSelrorexCommonMetadataAsset.Classifier cls = CreateClassifier( shemaName, name );
			if ( cls != null ) 
			{
				AddClassifier( cls );
				m_propertyGrid.Refresh();
				SelectClassifier( cls );
				if ( h != null ) h();
			}
		}

		public void AddClassifiers( ArrayList candidates )
		{
			ComSelrorexCommonMetadataAsset.Classifier cls = null;
			// Candidates that yield no classifier are skipped. The first one that does is
			// remembered so it can be selected once all of them are added.
			foreach ( ComSelrorexCommonMetadata.Candidate c in candidates )
			{
				ComSelrorexCommonMetadataAsset.Classifier temp = 
					CreateClassifier( c.getSchemaTypeName(), c.getName() );
				if ( temp != null ) 
				{
					AddClassifier( temp );
					if ( cls == null ) 
					{
						cls = temp;
					}
				}
			}
			m_propertyGrid.Refresh();
			if ( cls != null ) 
			{
				// select the first created classifier
				SelectClassifier( cls );
			}
			// Raised once per call, even when no candidate produced a classifier.
			if ( h != null ) h();
		}

		public void DeleteSelectedClassifier()
		{
			GridItem gi = m_propertyGrid.SelectedGridItem;
			// Only rows of type Property are handled, and their descriptor is cast to
			// ClnDescriptor; other rows are ignored.
			if ( gi != null && gi.GridItemType == GridItemType.Property )
			{
				ClnDescriptor cd = (ClnDescriptor)gi.PropertyDescriptor;
				// Mandatory classifiers are kept, but listeners are still notified below.
				if ( ! cd.BaseCln.IsMandatory ) 
				{
					BaseCln cln = cd.BaseCln;
					m_ClnsCollection.Remove( cln );
					m_classifiers.Remove( cln.Name );

					if ( cln is EnumCln )
					{
						EnumCln ecln = (EnumCln)cln;
						// Every metadata classifier carrying this name is detached from its parent
						// element, because one enumeration wrapper can stand for several of them.
						JavaUtil.Vector v = m_AssetMetadata.getClassifiers( cln.Name );
						for ( int i=0; i<v.size(); i++ )
						{
							ComSelrorexCommonMetadataAsset.Classifier cls = 
								(ComSelrorexCommonMetadataAsset.Classifier)v.elementAt(i);

							ComSelrorexCommonMetadata.Element ele = cls.getElement();
							ComSelrorexCommonMetadata.Element parent = (ComSelrorexCommonMetadata.Element)ele.getParent();
							parent.removeChild( ele );
						}
						// Unsubscribing with fresh delegates works because delegate equality
						// compares target and method, so the removed wrapper stops calling back
						// into this editor.
						if ( cln is FreeFormCln ) {
							((FreeFormCln)cln).ClassifierNameChanged -= new ClassifierNameChangedEventHandler( ClassifierNameChanged );
							((FreeFormCln)cln).ClassifierValueChanged -= new ClassifierNameChangedEventHandler( ClassifierValueChanged );
						}
						m_propertyGrid.Refresh();
					}
					else if ( cln is Cln )
					{
						Cln ccln = (Cln)cln;
						ComSelrorexCommonMetadataAsset.Classifier cls = ccln.Meta;
						if ( cls != null ) 
						{
							ComSelrorexCommonMetadata.Element ele = cls.getElement();
							ComSelrorexCommonMetadata.Element parent = (ComSelrorexCommonMetadata.Element)ele.getParent();
							parent.removeChild( ele );
							m_propertyGrid.Refresh();
						}
					}
				}
				if ( h != null ) h();
			}
		}

		/// <summary>
		/// Returns an array list of ComSelrorexCommonMetadata.Candidate objects that represents the
		/// candidates that the user can add, taking into account which classifiers already exists.
		/// </summary>
		public ArrayList GetCanditates()
		{
			ArrayList list = new ArrayList();
			JavaUtil.Vector v = ClassificationElement.getChildCandidates( false );

			for ( int i=0; v != null && i<v.size(); i++ )
			{
				ComSelrorexCommonMetadata.Candidate c = (ComSelrorexCommonMetadata.Candidate)v.elementAt(i);

				// Candidates of schema type classifier are always offered. Any other schema type
				// is offered only while no classifier of that type exists.
				if ( c.getSchemaTypeName().Equals( "classifier" ) ||
					 ! HasClassifier( c.getSchemaTypeName() ) )
				{
					list.Add( c );
				}
			}
			return list;
		}

		/// <summary>
		/// Validates the asset metadata. It returns false if a mandatory classifier is blank
		/// or a free-form classifier did not conform to its name rules.
		/// </summary>
		public bool ValidateMeta()
		{			
			bool valid = true;
			
			JavaUtil.Enumeration classifiers = m_AssetMetadata.getClassifiers().elements();
			// Stops at the first failure. Example: an optional blank classifier passes, then a
			// mandatory one whose value "x" fails isValid makes the result false and ends the
			// loop.
			while ( valid && classifiers.hasMoreElements() ) 
			{
				ComSelrorexCommonMetadataAsset.Classifier c = 
					(ComSelrorexCommonMetadataAsset.Classifier)classifiers.nextElement();

				String value = c.getValue();
				if ( value == null || value.Trim().Length == 0 )
				{
					if ( c.isMandatory() ) 
					{
						valid = false;
					}
				}
				else 
				{	
					// check name rules for free-form classifiers
					valid = c.isValid();
				}
			}
			return valid;
		}

		private int GetNextNameCounter()
		{
			NAME_COUNTER++;
			// Skips every counter whose generated name is already a key. Example: with the counter
			// at 0 and a wrapper already keyed as the prefix plus 1, the method returns 2.
			while ( m_classifiers.Contains( BaseCln.INITIAL_CLASSIFIER_NAME + NAME_COUNTER ) )
			{
				NAME_COUNTER++;
			}
			return NAME_COUNTER;
		}

		private ComSelrorexCommonMetadataAsset.Classifier CreateClassifier( String shemaName, String name )
		{
			ComSelrorexCommonMetadataAsset.Classifier cls = null;

			// The generic classifier schema yields a user-defined string classifier with a
			// generated name; every other schema gets a new child element under the classification
			// element.
			if ( shemaName.Equals( ComSelrorexCommonMetadata.AssetTemplate.CLASSIFIER_SCHEMA_TYPE_NAME ) )
			{
				cls = m_AssetMetadata.createUserDefinedClassifier(
					BaseCln.INITIAL_CLASSIFIER_NAME + GetNextNameCounter(), "string" );
			}	
			else 
			{
				ComSelrorexCommonMetadata.Element element = ClassificationElement.createChild( name, shemaName, true ); 
				String n = element.getAttributeValue( "name" );

				// An empty name attribute is replaced by the bare initial name with no counter
				// suffix; a missing attribute (null) is left alone.
				if ( n != null && n.Length == 0 )
				{
					JDom.Attribute name_attr = (JDom.Attribute)element.getAttribute( "name" );
					name_attr.setValue( BaseCln.INITIAL_CLASSIFIER_NAME );
				}
				cls = new ComSelrorexCommonMetadataAsset.Classifier( element );
			}
			return cls;
		}

		private bool HasClassifier( String name )
		{
			// Compares schema type names, not classifier names, so it reports whether any
			// classifier of that type exists.
			JavaUtil.Vector v = m_AssetMetadata.getAllClassifiers();
			for ( int i=0; i<v.size(); i++ )
			{
				ComSelrorexCommonMetadataAsset.Classifier cls = 
					(ComSelrorexCommonMetadataAsset.Classifier)v.elementAt(i);

				if ( cls.getSchemaTypeName().Equals( name ) )
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Add a classifier to the classification collection.
		/// </summary>
		private void AddClassifier( ComSelrorexCommonMetadataAsset.Classifier cls )
		{
			String type = cls.getType();
			ComSelrorexCommonMetadata.ValueClassifier valueClassifier = cls.getValueClassifier();

			// these types have only one classifier so its collection contains only one member. 
			// they are either type date, decimal, or boolean 
			if ( type == "date" || type == "decimal" )
			{
				Cln l = new Cln();
				l.Meta = cls;
				m_ClnsCollection.Add( l );
				m_classifiers.Add( cls.getName(), l );
				return;
			}
			else if ( type == "boolean" )
			{
				ClosedEnumCln l = new ClosedEnumCln();
				l.Meta = cls;
				m_ClnsCollection.Add( l );
				m_classifiers.Add( cls.getName(), l );
				return;
			}
			
			// Closed enumerations and the asset-type name keep one wrapper per name, and later
			// classifiers with that name are added to it as further selected values.
			if ( valueClassifier.Equals( ComSelrorexCommonMetadata.ValueClassifier.ENUMERATION ) || cls.getName() == "asset-type")
			{
				ClosedEnumCln l;
				if ( m_classifiers.Contains( cls.getName() ) ) 
				{
					// already have one
					l = (ClosedEnumCln)m_classifiers[ cls.getName() ];
					l.AddSelectedValue( cls );
				}
				else 
				{
					// create one
					l = new ClosedEnumCln();
					l.Meta = cls;
					m_ClnsCollection.Add( l );
					m_classifiers.Add( cls.getName(), l );
				}
			}
			// or is a fixed free form: name of free form is _A, _B, _C etc.
			else if ( valueClassifier.Equals( ComSelrorexCommonMetadata.ValueClassifier.OPEN_ENUMERATION ) || 
				( valueClassifier.Equals( ComSelrorexCommonMetadata.ValueClassifier.FREE_FORM ) && 
				  cls.getNameItem().isFixed() ) ) 
			{
				// open enumeration has possible candidates such as _A, _B, _C or _ACTIVE, _TERMINATED
				OpenEnumCln l;
				if ( m_classifiers.Contains( cls.getName() ) ) 
				{
					l = (OpenEnumCln)m_classifiers[ cls.getName() ];
					// A repeated open-enumeration entry with a blank value is removed from the
					// metadata instead of being merged.
					if ( cls.getValue() == null || cls.getValue().Trim().Length == 0 )
					{
						// do not add it to the list, remove it instead
						m_AssetMetadata.removeClassifier( cls );
					}
					else 
					{
						l.AddSelectedValue( cls );
					}
				}
				else 
				{
					l = new OpenEnumCln();
					l.Meta = cls;
					m_ClnsCollection.Add( l );
					m_classifiers.Add( cls.getName(), l );
				}
			}
			else if ( valueClassifier.Equals( ComSelrorexCommonMetadata.ValueClassifier.FREE_FORM ) )
			{
				// if there is no name candidate, then it is free form with both editable name and value
				FreeFormCln l;
				// An existing free-form wrapper with the same name is reused, and the new
				// classifier gets no wrapper of its own.
				if ( m_classifiers.Contains( cls.getName() ) ) 
				{
					// classifier wrapper already exists
					l = (FreeFormCln)m_classifiers[ cls.getName() ];
				}
				else 
				{
					// create one
					l = new FreeFormCln();
					// These handlers keep the table key and the grid display in step when a
					// free-form name or value is edited; DeleteSelectedClassifier detaches them
					// again.
					l.ClassifierNameChanged += new ClassifierNameChangedEventHandler( ClassifierNameChanged );
					l.ClassifierValueChanged += new ClassifierNameChangedEventHandler( ClassifierValueChanged );
					l.Meta = cls;
					l.AssetMetadata = this.m_AssetMetadata;
					l.Value = " "; // hack, need to set it to whatever value
					m_ClnsCollection.Add( l );
					m_classifiers.Add( cls.getName(), l );
				}
			}
		}

		/// <summary>
		/// This is called when a value is changed.
		/// Someone is listening for this.
		/// </summary>
		private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			// Edits made directly in the grid notify listeners just as the add and delete methods
			// do.
			if ( h != null ) h();
		}

		private void ClassifierValueChanged( ClassifierNameChangedEventArgs args ) 
		{
			m_propertyGrid.Refresh();
		}

		private void ClassifierNameChanged( ClassifierNameChangedEventArgs args ) 
		{
			FreeFormCln cln = args.FreeFormCln;
			String oldName = args.OldName;
			// Re-keys the wrapper under its new name. If another classifier already uses that
			// name, the wrapper stays under its old key.
			if ( ! m_classifiers.Contains( cln.Name ) )
			{
				// The table has to follow renames because deletion and name generation look
				// wrappers up by their current name.
				m_classifiers.Remove( oldName );
				m_classifiers.Add( cln.Name, cln );
			}
			m_propertyGrid.Refresh();
		}

		public event ClassifiersChangedEventHandler ClassifiersChanged 
		{ 
			// Both accessors are synchronized on the instance; the combined handler is kept in h,
			// which the other methods invoke directly.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { h += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { h -= value; }
		}

	}
	public delegate void ClassifiersChangedEventHandler();
}
