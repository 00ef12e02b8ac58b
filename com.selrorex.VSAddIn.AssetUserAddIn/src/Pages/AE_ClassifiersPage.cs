/*
 * Shows a captured asset's classifier metadata on an editor tab. The page holds an editable grid
 * and a read-only viewer docked over the same area, and the ReadOnly setter decides which of the
 * two is on top and visible. LoadInfo unwraps the asset, and RefreshMetadata pushes its metadata
 * into both controls before calling ValidateMeta. ValidateMeta updates the tab icon and the
 * validity flag, and builds the list of mandatory classifiers that are still blank. While the page
 * is shown it owns a toolbar group with Add and Delete buttons, so BecameVisible and
 * BecameInvisible have to come in pairs to attach and detach the click handler.
 */
using com.selrorex.common.logging;
using com.selrorex.common.metadata;
using com.selrorex.common.metadata.asset;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Cls;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using java.util;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Pages
{
	public class AE_ClassifiersPage
		: AE_BasePage
	{
		private static string CLASS_NAME = "AE_ClassifiersPage";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
	
		private ClassifiersEditor m_editor;
		private ClassifiersViewer m_viewer;
		private CapturedAsset m_Asset;
		private LLToolBarButton m_btRemoveClassifier = new LLToolBarButton();
		private LLToolBarButton m_btAddClassifier = new LLToolBarButton();
		/// <summary>
		/// Key of the toolbar group that BecameVisible appends and fills, and that BecameInvisible
		/// removes again.
		/// </summary>
		public static readonly string CLASSIFIERS_EDITOR_GROUP = "CLASSIFIERS_EDITOR_GROUP";

		public AE_ClassifiersPage()
		{
			InitializeComponent();
			// This is subscribed after InitializeComponent because m_editor only exists from that
			// point. Changes to the grid selection drive the Delete button state.
			m_editor.PropertyGrid.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(this.SelectedGridItemChanged);
			m_btAddClassifier.ImageIndex = IconManager.getImageNum("add.gif");
			m_btAddClassifier.ToolTipText = "Add Classifier";
			m_btRemoveClassifier.ImageIndex = IconManager.getImageNum("delete.gif");
			m_btRemoveClassifier.ToolTipText = "Delete Classifier";
			
			// Until ReadOnly is assigned, the editor is the control that shows; the viewer stays
			// hidden behind it.
			m_viewer.Visible = false;
			m_viewer.SendToBack();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_editor = new ClassifiersEditor();
			this.m_viewer = new ClassifiersViewer();
			this.SuspendLayout();
			// 
			// m_editor
			// 
			this.m_editor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_editor.Location = new System.Drawing.Point(6, 6);
			this.m_editor.Name = "m_editor";
			this.m_editor.Size = new System.Drawing.Size(138, 138);
			this.m_editor.TabIndex = 0;
			this.m_editor.Text = "m_editor";
			this.m_editor.ToolbarVisible = false;
			this.m_editor.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
			this.m_editor.ClassifiersChanged += new com.selrorex.VSAddIn.AssetUserAddIn.Controls.Cls.ClassifiersChangedEventHandler(this.ClassifiersChanged);

			// 
			// m_viewer
			// 
			this.m_viewer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_viewer.Location = new System.Drawing.Point(6, 6);
			this.m_viewer.Name = "m_viewer";
			this.m_viewer.Size = new System.Drawing.Size(138, 138);
			this.m_viewer.TabIndex = 0;
			this.m_viewer.Text = "m_viewer";
			// 
			// AE_ClassifiersPage
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.m_editor, m_viewer});
			this.DockPadding.All = 6;
			this.Name = "AE_ClassifiersPage";
			this.ResumeLayout(false);

		}
		#endregion

		#region Page Members

		public override bool ReadOnly 
		{
			get 
			{
				return base.ReadOnly;
			}
			set 
			{
				base.ReadOnly = value;
				// This reads base.ReadOnly back after assigning it, so the branch follows whatever
				// the base class stored.
				if (base.ReadOnly) 
				{
					m_editor.Visible = false;
					// The flag is passed on to the editor even while the editor is hidden, so both
					// controls agree if the mode flips again.
					m_editor.ReadOnly = ReadOnly;
					m_editor.SendToBack();
					m_viewer.Visible = true;
					m_viewer.BringToFront();
				}
				else 
				{ 
					m_viewer.Visible = false;
					m_viewer.SendToBack();
					m_editor.Visible = true;
					m_editor.ReadOnly = ReadOnly;
					m_editor.BringToFront();
				}
			}
		}

		public override string Caption
		{
			get 
			{
				return "Classifiers";
			}
		}

		public override void LoadInfo(object InfoObject)
		{
			try
			{
				// If InfoObject is not a CapturedAssetWrapper, the cast throws. The catch logs the
				// error and m_Asset keeps its previous asset.
				CapturedAssetWrapper capAssetWrapper 
					= (CapturedAssetWrapper) InfoObject;
				m_Asset = capAssetWrapper.getCapturedAsset();
				RefreshMetadata();
			}
			catch (System.Exception e)
			{
				logger.severe(CLASS_NAME, "LoadInfo", e.ToString());
			}
		}
						  
		public override void RefreshMetadata()
		{
			try
			{
				// Detaching around SetAssetMetadata means a ClassifiersChanged raised while
				// loading does not mark the page dirty. The handler is reattached straight
				// afterwards.
				m_editor.ClassifiersChanged -= new com.selrorex.VSAddIn.AssetUserAddIn.Controls.Cls.ClassifiersChangedEventHandler(this.ClassifiersChanged);
				m_editor.SetAssetMetadata(m_Asset.getAssetMetadata());
				m_editor.ClassifiersChanged += new com.selrorex.VSAddIn.AssetUserAddIn.Controls.Cls.ClassifiersChangedEventHandler(this.ClassifiersChanged);
				
				m_viewer.SetAssetMetadata(m_Asset.getAssetMetadata());
				ValidateMeta();
			}
			catch (System.Exception e)
			{
				logger.severe(CLASS_NAME, "RefreshMetadata", e.ToString());
			}
		
		}
		public override void Save()
		{
			// Not Needed
		}

		public override bool ValidateMeta()
		{
			bool bValid = m_editor.ValidateMeta();
			// A valid page gets index -1 and an invalid one gets the warning icon. The tab title
			// is redrawn only when the index actually changes.
			int iIconIndex = (bValid == true) ? -1 : IconManager.getImageNum("warning");
			if (ImageIndex != iIconIndex) 
			{
				ImageIndex = iIconIndex;
				TabContainer.updatePageTitle(this);
			}
			m_isValid = bValid;

			// call all pages to check this page's status!
			Editor.CheckPages();

			if (!bValid) 
			{
				m_warningMessage = new WarningMessage();
				AssetMetadata am = m_Asset.getAssetMetadata();
				System.Collections.ArrayList missing = new System.Collections.ArrayList();
				// A classifier is listed only when it is mandatory and its value is null or
				// whitespace. Example: A (mandatory, " ") and B (optional, "") give Items = [A's
				// schema type name].
				Enumeration classifiers = am.getClassifiers().elements();
				while (classifiers.hasMoreElements()) 
				{
					Classifier cls = (Classifier) classifiers.nextElement();
					if (cls.getValue() == null || cls.getValue().Trim().Length == 0) 
					{
						if (cls.isMandatory()) 
						{
							missing.Add(cls.getSchemaTypeName());
						}
					}
				}
				m_warningMessage.Caption = "The following classifier(s) are not specified:";
				m_warningMessage.Items = missing;
			}
			else 
			{
				m_warningMessage = null;
			}

			return bValid;
		}
		public override void BecameVisible()
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "BecameVisible");
			}

			try
			{
				// The group is appended even in read-only mode, but the buttons are added only
				// when the page is editable. The click handler is attached in both cases.
				m_Bar.GetContainerToolBar().AppendGroup(CLASSIFIERS_EDITOR_GROUP);
				if (!ReadOnly)
				{
					m_Bar.GetContainerToolBar().AppendToGroup(CLASSIFIERS_EDITOR_GROUP, m_btAddClassifier);
					m_Bar.GetContainerToolBar().AppendToGroup(CLASSIFIERS_EDITOR_GROUP, m_btRemoveClassifier);
				}
				m_Bar.GetContainerToolBar().ToolBar.ButtonClick += new LLToolBarButtonClickEventHandler(OnButtonClick);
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
				m_Bar.GetContainerToolBar().RemoveGroup(CLASSIFIERS_EDITOR_GROUP);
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


		// private helper methods

		private void SelectedGridItemChanged(object sender, System.Windows.Forms.SelectedGridItemChangedEventArgs e)
		{
			ValidateDeleteButtonState();
		}

		private void ValidateDeleteButtonState()
		{
			try
			{
				// Delete is enabled only for a property row whose classifier is not mandatory.
				// Category rows and an empty selection disable it. If the descriptor is not a
				// ClnDescriptor, the cast throws, the error is logged and the button keeps its
				// state.
				System.Windows.Forms.GridItem gridItem = m_editor.PropertyGrid.SelectedGridItem;
				if (gridItem != null)
				{
					if (gridItem.GridItemType == System.Windows.Forms.GridItemType.Property)
					{
						ClnDescriptor clnD = (ClnDescriptor)gridItem.PropertyDescriptor;
						m_btRemoveClassifier.Enabled = !clnD.BaseCln.IsMandatory;
					}
					else
					{
						m_btRemoveClassifier.Enabled = false;
					}

				}
				else
				{
					m_btRemoveClassifier.Enabled = false;
				}
			}
			catch (System.Exception e)
			{
				logger.severe(CLASS_NAME, "ValidateDeleteButtonState", e.ToString());
			}
		}

		private void OnButtonClick(object sender, LLToolBarButtonClickEventArgs e)
		{
			try
			{
				if (e.Button.Equals(m_btAddClassifier))
				{
					System.Collections.ArrayList candidates = m_editor.GetCanditates();
					// A single candidate is added directly by schema type and name. Any other
					// count, zero included, opens the dialog, and only the candidates picked there
					// are added after OK.
					if (candidates.Count == 1)
					{
						// one option, just add it..
						Candidate candidate = (Candidate) candidates[0];
						m_editor.AddClassifier(candidate.getSchemaTypeName(), candidate.getName());
					}
					else
					{
						AddClassifierDialog adc = new AddClassifierDialog(m_Asset.getAssetMetadata(), m_editor.GetCanditates());
						if (adc.ShowDialog(FrameworkObj.getInstance().GetHandle()) == System.Windows.Forms.DialogResult.OK)
						{
							m_editor.AddClassifiers(adc.GetCandidates());
						}
					}
				}
				
				// This is a separate check rather than an else, but a button can match at most one
				// of the two fields.
				if (e.Button.Equals(m_btRemoveClassifier))
				{
					m_editor.DeleteSelectedClassifier();
				}
			}
			catch (System.Exception ex)
			{
				logger.severe(CLASS_NAME, "BecameInvisible", ex.ToString());
			}
		}

		private void ClassifiersChanged() 
		{
			// The page is marked dirty first and then revalidated, so the warning icon and message
			// follow every edit.
			InternalSetDirty(true);
			ValidateMeta();
		}
	#endregion

	
	}
}
