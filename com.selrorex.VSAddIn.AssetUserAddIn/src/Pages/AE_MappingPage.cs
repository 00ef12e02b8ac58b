/*
 * Puts a captured asset's interface mappings on an editor tab. LoadInfo keeps the asset wrapper,
 * its library and its mappings data, and hands the mappings data and library to a MappingEditor
 * grid. Edits in the grid mark the page dirty, and while the page is shown a single Remove button
 * sits in the page's own toolbar group. GetMappingArtifact depends on the state stored by
 * LoadInfo. It finds or creates the interface-mappings artifact, writes the mappings data to a
 * temp file and stores that file through the library's asset source. ValidateMeta always reports
 * the page as valid.
 */
using com.selrorex.common.logging;
using com.selrorex.common.metadata.asset;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Mapping;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Pages 
{
	using logidex.plugins.core;
	/// <summary>
	/// Page for editing the interface mappings of an asset.
	/// </summary>
	public class AE_MappingPage : AE_BasePage
	{
		private static string CLASS_NAME = "AE_ClassifiersPage";

		private static Logger logger = Logger.getLogger(CLASS_NAME);
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
		public static readonly string MAPPING_EDITOR_GROUP = "MAPPING_EDITOR_GROUP";
		private MappingEditor m_MappingEditor;
		/// <summary>
		/// The wrapper itself is kept because GetInfo returns it and GetMappingArtifact needs its
		/// URN.
		/// </summary>
		private CapturedAssetWrapper m_Asset;
		private ILibraryDispatcher m_library;

		/// <summary>
		/// GetMappingArtifact writes out this same instance, which LoadInfo also handed to the
		/// editor.
		/// </summary>
		private com.selrorex.common.metadata.asset.MappingsData m_MD = null;
		
		private LLToolBarButton m_btRemove = new LLToolBarButton();
		
		public AE_MappingPage()
		{
			InitializeComponent();
			m_btRemove.ImageIndex = IconManager.getImageNum("delete.gif");
			m_btRemove.ToolTipText = "Remove Mapping";
			// Remove stays disabled until ValidateDeleteButtonState finds a property row selected.
			m_btRemove.Enabled = false;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_MappingEditor = new MappingEditor();
			this.SuspendLayout();
			// 
			// m_MappingEditor
			// 
			this.m_MappingEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_MappingEditor.Location = new System.Drawing.Point(6, 6);
			this.m_MappingEditor.Name = "m_MappingEditor";
			this.m_MappingEditor.Size = new System.Drawing.Size(138, 138);
			this.m_MappingEditor.TabIndex = 0;
			this.m_MappingEditor.ToolbarVisible = false;
			this.m_MappingEditor.MappingChanged += new MappingChangedEventHandler(this.MappingChanged);
			this.m_MappingEditor.PropertyGrid.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(this.SelectedGridItemChanged);
			// 
			// AE_ArtifactsPage
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_MappingEditor});
			this.DockPadding.All = 6;
			this.Name = "AE_ArtifactsPage";
			this.ResumeLayout(false);

		}
		#endregion

		#region Page implementation

		public override string Caption
		{
			get 
			{
				return "Mapping";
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
				// There is only one control here, so the flag is passed straight on and nothing
				// needs to be swapped.
				m_MappingEditor.ReadOnly = ReadOnly;
			}
		}

		public override void BecameVisible()
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "BecameVisible");
			}

			try
			{
				m_Bar.GetContainerToolBar().AppendGroup(MAPPING_EDITOR_GROUP);
				// The group is always appended, but Remove is added only when the page is
				// editable. The click handler is attached either way.
				if (!ReadOnly)
				{
					m_Bar.GetContainerToolBar().AppendToGroup(MAPPING_EDITOR_GROUP, m_btRemove);
				}
				m_Bar.GetContainerToolBar().ToolBar.ButtonClick += new LLToolBarButtonClickEventHandler(OnButtonClick);
				// The button state is recomputed from the current grid selection every time the
				// page is shown.
				ValidateDeleteButtonState();
				base.BecameVisible();
			}
			catch (System.Exception e)
			{
				logger.severe(CLASS_NAME, "BecameVisible", e.ToString());
			}

			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "BecameVisible");
			}
		}
		
		public override void BecameInvisible()
		{

			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "BecameInvisible");
			}

			try
			{
				m_Bar.GetContainerToolBar().ToolBar.ButtonClick -= new LLToolBarButtonClickEventHandler(OnButtonClick);
				m_Bar.GetContainerToolBar().RemoveGroup(MAPPING_EDITOR_GROUP);
			}
			catch (System.Exception e)
			{
				logger.severe(CLASS_NAME, "BecameInvisible", e.ToString());
			}

			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "BecameInvisible");
			}
			
		}


		public override void LoadInfo(object InfoObject)
		{
			try
			{
				// Detaching during loading means that populating the editor does not mark the page
				// dirty. The handler is reattached as the last step.
				m_MappingEditor.MappingChanged -= new MappingChangedEventHandler(MappingChanged);
				m_Asset = (CapturedAssetWrapper) InfoObject;
				m_Asset.getCapturedAsset();
				m_library = m_Asset.getLibrary();
				m_MD = m_Asset.getMappingData();
				ValidateDeleteButtonState();
				m_MappingEditor.AssetName = m_Asset.getCapturedAsset().getName();
				m_MappingEditor.SetAssetMappingsData(m_MD, m_Asset.getLibrary());
				m_MappingEditor.MappingChanged += new MappingChangedEventHandler(MappingChanged);
			}
			catch (System.Exception e)
			{
				logger.severe(CLASS_NAME, "LoadInfo", e.ToString());
			}
		}

		public Artifact GetMappingArtifact()
		{
			// Nothing is stored only when the editor was empty before editing and is still empty.
			// Mappings that existed and were all removed are still written out.
			if (m_MappingEditor.WasEmptyBeforeEditing && m_MappingEditor.IsEmpty) 
			{
				return null;
			}
			else 
			{
				// This may be null if CheckMappingArtifact failed. The file is still written and
				// stored, and null is returned.
				Artifact result = CheckMappingArtifact();
				try 
				{
					java.io.File dest = FrameworkObj.getInstance().createTempFile("mappings.xml");
					java.io.FileOutputStream os = new java.io.FileOutputStream(dest);
					m_MD.write(os);
					// The stream is closed before storeArtifact so the temp file holds the
					// complete serialized mappings.
					os.close();
					((com.selrorex.@internal.automation.LLAssetSource) m_library.getAssetSource()).storeArtifact(m_Asset.getURN(), com.selrorex.automation.asset.Artifact.MAPPINGS_ID, dest);
				}
				catch (System.Exception e) 
				{
					logger.severe(CLASS_NAME, "GetMappingArtifact", e.ToString());
				}
				return result;
			}
		}

		public override object GetInfo()
		{
			return m_Asset;
		}

		public override void Save()
		{
		}

		public override bool ValidateMeta()
		{

			// The page is always valid, but CheckPages still runs so the editor re-evaluates every
			// page.
			m_isValid = true;
			Editor.CheckPages();
			return true;			
		}
		#endregion


		#region private helper methods
		private void SelectedGridItemChanged(object sender, System.Windows.Forms.SelectedGridItemChangedEventArgs e)
		{
			try 
			{
				ValidateDeleteButtonState();
			}
			catch (System.Exception ex) 
			{
				logger.severe(CLASS_NAME, "SelectedGridItemChanged", ex.ToString());
			}
		}

		private System.Windows.Forms.GridItem SelectedGridItem 
		{
			get 
			{
				return m_MappingEditor.SelectedGridItem;
			}
		}
		/// <summary>
		/// Returns null when nothing is selected. OnButtonClick relies on this to fall through all
		/// of its type checks.
		/// </summary>
		private System.ComponentModel.PropertyDescriptor SelectedPropertyDescriptor 
		{
			get 
			{
				System.Windows.Forms.GridItem gridItem = SelectedGridItem;
				if (gridItem != null) 
				{
					return gridItem.PropertyDescriptor;
				
				}
				return null;
			}
		}
	
		private void ValidateDeleteButtonState()
		{
			try
			{
				System.Windows.Forms.GridItem gridItem = SelectedGridItem;
				if (gridItem != null)
				{
					// Unlike the classifiers page, any property row enables Remove. Category rows
					// do not.
					m_btRemove.Enabled = (gridItem.GridItemType == System.Windows.Forms.GridItemType.Property);
				}
				else
				{
					m_btRemove.Enabled = false;
				}

			}
			catch (System.Exception e)
			{
				logger.severe(CLASS_NAME, "ValidateDeleteButtonState", e.ToString());
			}
		
		}

		private Artifact CheckMappingArtifact() 
		{
			try 
			{
				AssetMetadata md = m_Asset.getCapturedAsset().getAssetMetadata();
				// The first existing interface-mappings artifact is reused. If there is none, a
				// new one is created on the asset's metadata.
				java.util.Vector vect = md.getArtifacts(ArtifactID.LL_INTERFACE_MAPPINGS);
				Artifact result;
				if (vect.size() > 0) 
				{
					result = (Artifact) vect.elementAt(0);
				}
				else 
				{
					result = md.createArtifact(ArtifactID.LL_INTERFACE_MAPPINGS);
				}

				// The fields are filled in only when the reference is blank. Example: an asset
				// named Billing with version 2.1 gets "Billing 2.1_mappings.xml", with a space
				// between name and version.
				if (result.getReference() == null || result.getReference().Trim().Length == 0) 
				{
					result.setContainment(Containment.BY_VALUE);
					result.setId(new ArtifactID(ArtifactID.LL_INTERFACE_MAPPINGS_ID));
					result.setVersionInfo(CapturedAsset.createArtifactVersionString());
					result.setReference(m_Asset.getCapturedAsset().getName() + " " + m_Asset.getCapturedAsset().getVersion() + "_mappings.xml");
				}
				return result;
			}
			catch (System.Exception e) 
			{
				logger.severe(CLASS_NAME, "CreateMappingArtifact", e.ToString());
				// A failure returns null, and GetMappingArtifact passes that null on to its
				// caller.
				return null;
			}
		
		}


		#endregion

		private void MappingChanged() 
		{
			// There is no revalidation here, because ValidateMeta always reports the page as
			// valid.
			InternalSetDirty(true);
		}
		#region toolbar

		private void OnButtonClick(object sender, LLToolBarButtonClickEventArgs e)
		{
			try
			{
				if (e.Button.Equals(m_btRemove))
				{
					System.ComponentModel.PropertyDescriptor pd = SelectedPropertyDescriptor;
					// The action depends on the descriptor type. Most descriptors yield their
					// model object through GetValue(null), while ICFunctionBaseProperty exposes
					// its function as a property. Any other descriptor type, or null, removes
					// nothing.
					if (pd is RefModelDescriptor) 
					{
						RefModelDescriptor rd = (RefModelDescriptor) pd;
						m_MappingEditor.RemoveRefModel((RefModel) rd.GetValue(null));
					}
					else if (pd is ICDescriptor) 
					{
						ICDescriptor rd = (ICDescriptor) pd;
						m_MappingEditor.RemoveIC((IC) rd.GetValue(null));
					}
					else if (pd is ICInterfaceDescriptor) 
					{
						ICInterfaceDescriptor rd = (ICInterfaceDescriptor) pd;
						m_MappingEditor.RemoveICInterface((ICInterface) rd.GetValue(null));
					}
					else if (pd is ICFunctionDescriptor || pd is ICFunctionBaseProperty) 
					{
						ICFunction rd = null;
						if (pd is ICFunctionDescriptor) 
						{
							rd = (ICFunction) ((ICFunctionDescriptor) pd).GetValue(null);
						}
						else 
						{
							rd = ((ICFunctionBaseProperty) pd).ICFunction;
						}
						m_MappingEditor.RemoveICFunction(rd);
					}
				}
			}
			catch (System.Exception ex)
			{
				logger.severe(CLASS_NAME, "OnButtonClick", ex.ToString());
			}
		}
		#endregion

	}
}
