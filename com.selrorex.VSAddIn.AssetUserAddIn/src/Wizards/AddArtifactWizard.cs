using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Crownwood.Magic.Controls;

using com.selrorex.common.logging;
using com.selrorex.common.metadata;
using com.selrorex.common.metadata.asset;
using com.selrorex.logidex.plugins.extensibility;

using com.selrorex.VSAddIn.ExtensibilitySupport;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	public class AddArtifactWizard : com.selrorex.VSAddIn.AssetUserAddIn.Wizards.ExtensibleWizard
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private AssetMetadata m_assetMetadata = null;
		private Artifact m_destinationArtifact = null;
		private bool m_isUpdate = false;


		public AddArtifactWizard()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Pages are added in the order shown: artifact type, category, then replace; they exchange
		/// their choices through the session.
		/// </summary>
		public AddArtifactWizard(AssetMetadata assetMetadata, java.util.Collection extensibleArtifactControls, IAAWExtensibleArtifactWizControl defaultControl ):base()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			base.wizardControl.FinishClick += new System.EventHandler(this.wizardControl_FinishClick);

			m_session.setProperty(WizardConsts.AAW_METADATA, assetMetadata);
			m_assetMetadata = assetMetadata;

			// at this point I know what the extensible wiz controls are and the default
			AddPage(new AAW_ArtifactTypePage( extensibleArtifactControls, defaultControl ));
			AddPage(new AAW_CategoryPage());
			AddPage(new AAW_ReplacePage());

			// now set the size after the pages are added
			this.wizardControl.Size = new System.Drawing.Size(604, 428);
			this.Size = new System.Drawing.Size(604, 428);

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

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AddArtifactWizard));
			this.SuspendLayout();
			//
			// wizardControl
			//
			this.wizardControl.Picture = ((System.Drawing.Image)(resources.GetObject("wizardControl.Picture")));
			this.wizardControl.Size = new System.Drawing.Size(586, 397);
			this.wizardControl.Title = "";
			this.wizardControl.Visible = true;
			//
			// AddArtifactWizard
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(586, 397);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.wizardControl});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddArtifactWizard";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add Artifact";
			this.ResumeLayout(false);
		}
		#endregion


		/// <summary>
		/// Reads the choices from the session, picks the destination artifact (replaced, existing
		/// unreferenced, or newly created), then fills its id, containment, reference and
		/// version-info.
		/// </summary>
		private void wizardControl_FinishClick(object sender, System.EventArgs e)
		{
			IExtensibleArtifact artifact = (IExtensibleArtifact)m_session.getProperty( WizardConsts.AAW_EXTENSIBLE_ARTIFACT);
			Candidate candy = (Candidate)m_session.getProperty( WizardConsts.AAW_SELECTED_CANDIDATE );

			object artifactObj = m_session.getProperty( WizardConsts.AAW_ARTIFACT_TO_REPLACE );
			Artifact toBeReplacedArtifact = null;
			if ( artifactObj != null )
			{
				toBeReplacedArtifact = (Artifact)artifactObj;
			}

			java.util.Vector artifactVec = m_assetMetadata.getArtifacts( candy.getSchemaTypeName());

			//
			// if someone is definitely replacing:  (toBeReplacedArtifact != null)
			//
		    //    we keep this artifact the same... just change the contents of it
			//    it might be a brand new artifact if they are replacing a description
			//    this means we have to update the containemnt, filetype, name...
			// else if the vector has a description artifact:
			//      this is obviously an overwrite:  exist vector (must have this for overwrite)
			//      keep same artifact, just change the name...
			//      no need for containemnt, file type
			//      if (just update it )
			// else if the vector doesn't have a description artifact
			//      - is new,  (vector must be zero, (true) )
			//      - create anew artifact
			m_isUpdate = ( artifactVec.size() > 0 && toBeReplacedArtifact != null );

			if ( !m_isUpdate )
			{
				for ( int ii = 0 ; ii < artifactVec.size() ; ii++ )
				{
					Artifact artifactX = (Artifact)artifactVec.elementAt(ii);
					
					// An artifact with a null or blank reference is treated as the existing one to
					// overwrite.
					if ( artifactX.getReference() == null || artifactX.getReference().Trim().Length == 0 )
					{
						// matching artifact will be the one w/ no reference
						this.m_isUpdate = true;
						string artifactCategory = artifactX.getCategory();
						m_destinationArtifact = artifactX;
						break;
					}
				}
			}

			// With an explicit replacement, m_destinationArtifact is still null here, so
			// toBeReplacedArtifact is used.
			if ( m_destinationArtifact == null )
			{
			
				if ( this.m_isUpdate == false )
				{
					m_destinationArtifact = m_assetMetadata.createArtifact( candy.getSchemaTypeName());
				}
				else
				{
					m_destinationArtifact = toBeReplacedArtifact;
				}
			}

			Element e2 = m_destinationArtifact.getElement();
			com.selrorex.common.metadata.Attribute refName = (com.selrorex.common.metadata.Attribute)e2.getAttribute("reference");
			com.selrorex.common.metadata.Attribute vInfo   = (com.selrorex.common.metadata.Attribute)e2.getAttribute("version-info");
			com.selrorex.common.metadata.Attribute idAttrib = (com.selrorex.common.metadata.Attribute)e2.getAttribute("id");
			string id = idAttrib.getValue();
			// Only artifacts without an id get a generated one, so replaced artifacts keep their
			// id.
			if ( id == null || id.Length == 0 )
			{
				id = m_assetMetadata.generateArtifactId( candy.getSchemaTypeName()).getValue();
				idAttrib.setValueWithValidation( id );
			}

			// set containment according to artifact stuff...
			if ( artifact.getContainment().Equals( com.selrorex.logidex.plugins.extensibility.Containment.BY_VALUE ))
			{
				m_destinationArtifact.setContainment( com.selrorex.common.metadata.asset.Containment.BY_VALUE );
				m_destinationArtifact.setReference( System.IO.Path.GetFileName(artifact.getSourceFile()) );
				m_destinationArtifact.setSourceFilename( artifact.getSourceFile() );

			} 
			else if ( artifact.getContainment().Equals( com.selrorex.logidex.plugins.extensibility.Containment.BY_REFERENCE ))
			{
				m_destinationArtifact.setContainment( com.selrorex.common.metadata.asset.Containment.BY_REFERENCE );
				m_destinationArtifact.setReference( artifact.getReference() );
			}
			else
			{
				// containment by description
				m_destinationArtifact.setContainment( com.selrorex.common.metadata.asset.Containment.BY_DESCRIPTION );
				m_destinationArtifact.setReference( artifact.getReference() );
			}

			// update the version-info
			java.util.Date date = new java.util.Date();
			// Quoted parts are literals, so the value reads like "updated 03/07/2004 at 02:15:09
			// PST"; hh is a 12-hour clock with no AM/PM.
			java.text.SimpleDateFormat sdf = new java.text.SimpleDateFormat("'updated' MM'/'dd'/'yyyy 'at' hh:mm:ss z");
			vInfo.setValueWithValidation( sdf.format(date));

			// update the name if not updating
			if ( this.m_isUpdate == false )
			{
				// A fixed name is just the schema type; otherwise " (New)" is appended, e.g.
				// "Design (New)".
				m_destinationArtifact.setName( candy.getSchemaTypeName() + (m_destinationArtifact.getNameItem().isFixed() ? "" : " (New)"));
			}
		}

		public Artifact Artifact
		{


			get
			{
				return this.m_destinationArtifact;
			}
		}

		/// <summary>
		/// True whenever the finish handler did not treat the artifact as an update, including
		/// before Finish is clicked.
		/// </summary>
		public bool New
		{
			get
			{
				// if they are not updating, must be new
				return !this.m_isUpdate;
			}
		}
	}
}
