/*
 * Lets the user pick an artifact category from the candidates under the asset metadata's solution
 * element, shows that category's help text, and sets the wizard's Next and Finish buttons. Init
 * stores the session, wizard control and wizard page, and it has to run before the page is
 * entered, because OnEnter and the handlers use those fields without checking them. On entry the
 * page reads the metadata from the session and preselects a category. Choosing a category records
 * the candidate in the session and clears the artifact to replace. Next is enabled only when
 * existing artifacts of that schema have a non-blank reference; otherwise Finish is enabled
 * instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using com.selrorex.common.logging;
using com.selrorex.common.metadata;
using com.selrorex.common.metadata.asset;
using com.selrorex.logidex.plugins.extensibility;

using com.selrorex.VSAddIn.ExtensibilitySupport;


namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	//===========================================================================

	////<summary>
	/// <para>@deprecated see IExtensibleArtifact</para>
	/// </summary>
	public class AAW_CategoryPage : System.Windows.Forms.UserControl, IExtensibleWizardPage
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private static string CLASS_NAME = "AAW_CategoryPage";
		private static Logger logger = Logger.getLogger( CLASS_NAME );

		private AssetMetadata			m_assetMetadata;
		private Element					m_solution;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label txtCatDesc;
		private System.Windows.Forms.ComboBox cmCategories;
		private System.Windows.Forms.CheckBox cbViewAll;
		private System.Windows.Forms.Label label2;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
			this.label3 = new System.Windows.Forms.Label();
			this.txtCatDesc = new System.Windows.Forms.Label();
			this.cmCategories = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cbViewAll = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 13);
			this.label3.TabIndex = 7;
			this.label3.Text = "Description:";
			// 
			// txtCatDesc
			// 
			this.txtCatDesc.Location = new System.Drawing.Point(12, 96);
			this.txtCatDesc.Name = "txtCatDesc";
			this.txtCatDesc.Size = new System.Drawing.Size(568, 168);
			this.txtCatDesc.TabIndex = 6;
			// 
			// cmCategories
			// 
			this.cmCategories.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmCategories.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmCategories.Location = new System.Drawing.Point(120, 40);
			this.cmCategories.Name = "cmCategories";
			this.cmCategories.Size = new System.Drawing.Size(460, 21);
			this.cmCategories.TabIndex = 5;
			this.cmCategories.SelectedIndexChanged += new System.EventHandler(this.cmCategories_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "Category:";
			// 
			// cbViewAll
			// 
			this.cbViewAll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbViewAll.Location = new System.Drawing.Point(16, 8);
			this.cbViewAll.Name = "cbViewAll";
			this.cbViewAll.Size = new System.Drawing.Size(568, 24);
			this.cbViewAll.TabIndex = 8;
			this.cbViewAll.Text = "View All";
			this.cbViewAll.CheckedChanged += new System.EventHandler(this.cbViewAll_CheckedChanged);
			// 
			// AAW_CategoryPage
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.cbViewAll,
																		  this.label3,
																		  this.txtCatDesc,
																		  this.cmCategories,
																		  this.label2});
			this.Name = "AAW_CategoryPage";
			this.Size = new System.Drawing.Size(592, 272);
			this.Enter += new System.EventHandler(this.OnEnter);
			this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.IContainer components = null;

		private ISession						m_session				= null;

		private Crownwood.Magic.Controls.WizardControl m_wizardControl = null;					
		private Crownwood.Magic.Controls.WizardPage m_wizardPage = null;							

		public AAW_CategoryPage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Has no body; it is subscribed to the wizard's NextClick in WizardPage_Init.
		/// </summary>
		public void OnNext(object sender, System.ComponentModel.CancelEventArgs cancelEvent)
		{
		}

		private void OnEnter(object sender, System.EventArgs e)
		{
			m_wizardControl.Title = "Select Category.";
			m_wizardPage.CaptionTitle = "Categorize";
			m_wizardPage.SubTitle = "A category is used to describe the purpose of the Artifact.";

			// The metadata and solution element are reloaded on every Enter, so the category list
			// reflects the metadata the session holds now.
			m_assetMetadata = (AssetMetadata)m_session.getProperty( WizardConsts.AAW_METADATA );
			m_solution = m_assetMetadata.getMetadata().getTopElement().getElementByName( AssetMetadata.ASSET_SOLUTION, null );
			string selectedItem = null;
			// A selected candidate's schema type name takes precedence over the stored artifact's
			// category; if neither is in the session, selectedItem stays null and nothing is
			// preselected.
			object candidateProp = m_session.getProperty( WizardConsts.AAW_SELECTED_CANDIDATE  );
			if( candidateProp != null )
			{
				Candidate candidate = (Candidate)candidateProp;
				selectedItem = candidate.getSchemaTypeName();				
			}
			else
			{
				object artifactProp = m_session.getProperty( WizardConsts.AAW_EXTENSIBLE_ARTIFACT );
				if( artifactProp != null )
				{
					IExtensibleArtifact artifact = (IExtensibleArtifact)artifactProp;
					selectedItem = artifact.getArtifactCategory();
				}
			}
			// The filtered list (showAll false) is loaded on each entry, whatever state cbViewAll
			// is in.
			updateCategories( false, selectedItem );
			// When a match was selected, SelectedIndexChanged has already set the buttons; this
			// only covers the no-match case.
			if( cmCategories.SelectedItem == null )
				m_wizardControl.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
		}

		/// <summary>
		/// Populates the categories ComboBox.
		/// </summary>
		/// <param name="showAll">If true, all artifact categories will 
		/// be shown.</param>
		/// <param name="selectedItem">The category to be selected after 
		/// categories have been added to the combobox.</param>
		private void updateCategories( bool showAll, string selectedItem )
		{
			java.util.Vector candidates = m_solution.getChildCandidates( showAll );
			cmCategories.Items.Clear();
			// Sorted is set before adding, so the index returned by Add is the item's sorted
			// position, which SelectedIndex then uses.
			cmCategories.Sorted = true;
			// A null vector is treated as an empty list.
			for( int i = 0; candidates != null && i < candidates.size();  i++ )
			{
				Candidate candidate = (Candidate)candidates.elementAt( i );
				int index = cmCategories.Items.Add( new CandidateWrapper (candidate ) );
				// Matching is by schema type name; if several candidates match, the last one stays
				// selected.
				if( selectedItem != null && candidate.getSchemaTypeName().Equals( selectedItem ) )
					cmCategories.SelectedIndex = index;
			}
		}

		private void cmCategories_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			CandidateWrapper candidateWrapper = (CandidateWrapper)cmCategories.SelectedItem;
			if( candidateWrapper != null )
			{
				Candidate candidate = candidateWrapper.Candidate;
				bool change = true;
				// change becomes false when the same candidate is already stored, so reselecting
				// it, for example after the list is rebuilt, keeps the description and the
				// artifact to replace.
				object lastCandidate = m_session.getProperty( WizardConsts.AAW_SELECTED_CANDIDATE );
				if( lastCandidate != null )
				{
					Candidate c = (Candidate)lastCandidate;
					if( c != null && c.Equals( candidate ) )
						change = false;
				}
				
				if( change )
				{
					m_session.setProperty( WizardConsts.AAW_SELECTED_CANDIDATE, candidate );
				
					// get the help text
					try
					{
						// A temporary artifact is created only to read its help text and is then
						// removed from the metadata. If the help text is null, the previous
						// description stays on screen.
						Artifact artifact = m_assetMetadata.createArtifact( candidate.getSchemaTypeName() );
						string helpText = artifact.getHelpText();
						if( helpText != null )
							txtCatDesc.Text = helpText;
						// need to remove the element created
						m_assetMetadata.removeArtifact( artifact );
					}
					catch( System.Exception ex )
					{
						// Any failure while reading the help text blanks the description instead
						// of propagating.
						txtCatDesc.Text = "";
					}

					// A newly chosen category clears any artifact previously marked for
					// replacement.
					m_session.setProperty( WizardConsts.AAW_ARTIFACT_TO_REPLACE, null );				
				}

				// The buttons are set on every selection, not only when the candidate changed.
				// Example: the schema has two artifacts with references "  " and "a.dll"; the
				// count is 1, so Next is on and Finish is off.
				ArrayList notEmptyArtifacts = GetNotEmptyArtifacts( candidate.getSchemaTypeName() );
				if( notEmptyArtifacts.Count > 0 )
				{
					m_wizardControl.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
					m_wizardControl.EnableFinishButton = Crownwood.Magic.Controls.WizardControl.Status.No;
				}
				else
				{
					m_wizardControl.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
					m_wizardControl.EnableFinishButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
				}
			}
			else
			{
				// With no selection, both buttons are disabled and the description is cleared.
				m_wizardControl.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
				m_wizardControl.EnableFinishButton = Crownwood.Magic.Controls.WizardControl.Status.No;
				txtCatDesc.Text = "";
			}
		}
		
		private ArrayList GetNotEmptyArtifacts( string schema )
		{
			ArrayList notEmptyArtifacts = new ArrayList();
			java.util.Vector allArtifactsForCandidate = m_assetMetadata.getArtifacts( schema );
			for( int i = 0;  allArtifactsForCandidate != null && i < allArtifactsForCandidate.size(); i++ )
			{
				Artifact artifact = (Artifact)allArtifactsForCandidate.elementAt( i );
				// A reference that is null or only whitespace does not count; the null check comes
				// before Trim.
				if( artifact.getReference() != null && artifact.getReference().Trim().Length > 0 )
					notEmptyArtifacts.Add( artifact );
			}
			return notEmptyArtifacts;
		}

		/// <summary>
		/// Get the Wizard page as a user control.
		/// </summary>
		public Control Control
		{
			get { return this; }
		}

		/// <summary>
		/// Called after property have been set on the wizard page.
		/// Control will be automatically added to wizard
		/// as the user requests the page.
		/// </summary>
		public void WizardPage_Init()
		{
			// Install the event handler for the next button.
			// We need to manage the data exchange within the Wizard Page 
			// because we will be dynamically creating other pages as the 
			// user moves around in the control.
			m_wizardControl.NextClick += new System.ComponentModel.CancelEventHandler(OnNext);
		}

		/// <summary>
		/// Implements the IWizardPage init method, which in the base wizard
		/// is used to support dynamic page creation and page skipping.
		/// In the extensible wizard no pages are created dynamically and page skipping
		/// is not supported.
		/// </summary>
		/// <param name="session"></param>
		/// <param name="wizardControl"></param>
		/// <param name="wizardPage"></param>
		public void Init( ISession session, Crownwood.Magic.Controls.WizardControl wizardControl, Crownwood.Magic.Controls.WizardPage wizardPage)
		{
			// Each call also runs WizardPage_Init, which adds another NextClick handler.
			m_session = session;
			m_wizardControl = wizardControl;
			m_wizardPage = wizardPage;
			WizardPage_Init();
		}

		public void OnFinish()
		{
		}

		private void cbViewAll_CheckedChanged(object sender, System.EventArgs e)
		{
			string selectedValue = null;
			// The wrapper's ToString returns the schema type name, which is the key
			// updateCategories matches on. The current choice therefore stays selected after the
			// rebuild if it is still in the new list.
			object o = cmCategories.SelectedItem;
			if( o != null )
				selectedValue = o.ToString();
			updateCategories( cbViewAll.Checked, selectedValue );

		}

		#region wrapper
		/// <summary>
		/// Holds a Candidate in the ComboBox so that the list shows, sorts and matches by schema
		/// type name.
		/// </summary>
		private class CandidateWrapper
		{
			private Candidate m_candidate;
			public CandidateWrapper (Candidate candidate )
			{
				m_candidate = candidate;
			}
			public Candidate Candidate { get { return m_candidate; } }
			public override string ToString()
			{
				return m_candidate.getSchemaTypeName();
			}
			
		}
		#endregion
	}
}
