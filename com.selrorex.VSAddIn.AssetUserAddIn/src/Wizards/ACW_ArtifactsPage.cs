using System;
using Crownwood.Magic.Controls;
using com.selrorex.VSAddIn.ExtensibilitySupport;
using com.selrorex.common.logging;
using com.selrorex.common.metadata.asset;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.operations;
using com.selrorex.logidex.plugins.extensibility;
using com.selrorex.logidex.plugins.wizards.cm;
using System.Windows.Forms;
using System.Drawing;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.LLSectionsBox;
using java.util;
using Containment = com.selrorex.common.metadata.asset.Containment;


namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
  /// <summary>
  /// Capture wizard page that lists the artifacts offered by the capture contributors.
  /// </summary>
  public class ACW_ArtifactsPage : System.Windows.Forms.UserControl, ICaptureWizardPage, IPropertyChangeListener
  {

    public const string COPYRIGHT = "Copyright (c) 2003,2004 SelroRex, Inc. All Rights Reserved.";

    private static string CLASS_NAME = "ArtifactsPage";
    private static Logger logger = Logger.getLogger(CLASS_NAME);

    private Label labelDesc;
   
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;
    private Crownwood.Magic.Controls.WizardControl m_wizardControl = null;
    private Crownwood.Magic.Controls.WizardPage m_wizardPage = null;
    private ISession m_session = null; 
   
    private LLSectionsBox llSectionsBox;

    private CaptureConfigurator m_captureConfigurator = null;
    /// <summary>
    /// Holds the id of the captured asset the sections were last built for; null until the first
    /// Enter, so the first visit always builds them.
    /// </summary>
    private string m_AssetIDInitializedBy = null;

   

    /// <summary>
    /// Lets OnFinish marshal its work onto the thread that owns these controls through Invoke.
    /// </summary>
    private delegate void UIOperation();


		/// <summary>
		/// Creates the artifacts page.
		/// </summary>
		public ACW_ArtifactsPage()
		{

			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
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
      this.labelDesc = new System.Windows.Forms.Label();
      this.llSectionsBox = new LLSectionsBox();

      this.SuspendLayout();
      //
      // labelDesc
      // 
      this.labelDesc.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
      this.labelDesc.Location = new System.Drawing.Point(8, 8);
      this.labelDesc.Name = "labelDesc";
      this.labelDesc.Size = new System.Drawing.Size(472, 72);
      this.labelDesc.TabIndex = 1;
      this.labelDesc.Visible = false;

     
      //
      //llSectionsBox
      //
      this.llSectionsBox.AutoScroll = true;
      this.llSectionsBox.AutoScrollMargin = new System.Drawing.Size(0, 5);
      this.llSectionsBox.Dock = DockStyle.Fill;
	    this.llSectionsBox.DockPadding.Left = 10;
      this.llSectionsBox.DockPadding.Right = 10;
      this.llSectionsBox.Name = "llSectionsBox";
      this.llSectionsBox.Size = new System.Drawing.Size(494, 408);
      this.llSectionsBox.TabIndex = 2;
      
      //
      // Control
      // 
      this.Controls.AddRange(new System.Windows.Forms.Control[] { this.llSectionsBox, this.labelDesc });
      this.Name = "ACW_ArtifactsPage";
      this.Size = new System.Drawing.Size(494, 408);
      this.ResumeLayout(false);
    }

    #endregion


    /// <summary>
    /// Gets the control the wizard will place on the page
    /// </summary>
    public Control Control
    {
      get
      {
        return this;
      }
    }

    /// <summary>
    /// Called to initialize the page with associated session, wizardControl from the plugin environment
    /// and the wizard page.  Since Wizards are all event based,
    /// GUI controls are responsible for initializing their own state in this method.
    /// NOTE:  wizard control MUST be interacted with ONLY using the plugin environment.
    /// Be sure to write final state information back to the wizard control when this
    /// control responds to validation events or wizard "finish" event.
    /// </summary>
    /// <param name="session"></param>
    /// <param name="wizardControl"></param>
    /// <param name="wizardPage"></param>
    public void Init(ISession session, WizardControl wizardControl, WizardPage wizardPage)
    {
      this.m_session = session;
      this.m_wizardControl = wizardControl;
      this.m_wizardPage = wizardPage;
      // Sections are built lazily on the first Enter rather than here, because the capture
      // configurator and its asset are only needed at that point.
      this.Enter += new EventHandler(ArtifactsPage_Enter);
    }

    /// <summary>
    /// This object is shared by all of our object contributors an can be 
    /// used to access any applicable state related to asset capture attributes.
    /// </summary>
    /// <param name="captureConfigurator"></param>
    public void setCaptureConfigurator( CaptureConfigurator captureConfigurator)
    {
      this.m_captureConfigurator = captureConfigurator;
      // Registers for template changes so propertyChange can refresh every section's header and
      // checkbox.
      this.m_captureConfigurator.addPropertyChangeListener(this);
    }

    /// <summary>
    /// This object is shared by the IDE plugin environment
    /// </summary>
    /// <returns></returns>
    private java.util.ArrayList getContributors()
    {
      // The contributor list is read from the session each time; a null result means no
      // contributors, and the page then builds no sections.
      java.util.ArrayList contributors = (java.util.ArrayList) m_session.getProperty( WizardConsts.CW_CURRENT_CONTRIBUTORS); 
      return contributors;
    }



    private bool IsInitialized()
    {
      bool init_for_asset = false;
      // True only when sections were already built for the asset now being captured; a different
      // asset id forces a rebuild.
      if (m_AssetIDInitializedBy != null &&
        m_captureConfigurator.getCapturedAsset().getId().Equals(m_AssetIDInitializedBy) )
      {
        init_for_asset = true;
      }
      return init_for_asset;
    }

    /// <summary>
    /// Refreshes the title and checkbox state of every artifact section
    /// when the capture template changes.
    /// </summary>
    /// <param name="propertyChangeEvent"></param>
    public void propertyChange(PropertyChangeEvent propertyChangeEvent)
    {
      // only concerned with the template property. if it changes, we need to change the UI
      if ( propertyChangeEvent.getProperty().Equals(CaptureConfigurator.PROPERTY_EVENT_TEMPLATE))
      {
        LLSectionCollection sections = this.llSectionsBox.GetSections();
        for ( int i = 0; i < sections.Count; i++)
        {
          LLSection currSection = sections[i];
          // Each section's Tag always holds the wrapper set when the section was built, so this
          // cast relies on every section coming from ArtifactsPage_Enter.
          ExtensibleArtifactControlWrapper wrapper = (ExtensibleArtifactControlWrapper) ((Control) currSection).Tag;
          IExtensibleArtifactControl extensibleControl = wrapper.GetExtensibleArtifactControl(); 
          extensibleControl.updateState();
          currSection.setHeaderText(extensibleControl.getTitle());
          currSection.setCheckboxChecked(extensibleControl.getChecked());
          currSection.setCheckboxEnabled(extensibleControl.getCheckEnabled());
        }
      }
    }

    private void ArtifactsPage_Enter(object sender, EventArgs e)
    {
      this.m_wizardControl.Title = this.m_wizardPage.CaptionTitle;
			this.m_wizardControl.EnableNextButton = WizardControl.Status.Yes;
			// The handler is detached while sections are rebuilt and their checkboxes are set, so
			// setting the initial state does not add or remove artifacts; it is attached again at
			// the end on every path.
			this.llSectionsBox.CheckedChanged -= new LLSectionsBox.CheckedChangedHandler(llSectionsBox_CheckedChanged);
			if ( !IsInitialized() )
      {
        // Recorded before building, so an exception partway through still counts this asset as
        // initialized and the next Enter does not rebuild.
        this.m_AssetIDInitializedBy = this.m_captureConfigurator.getCapturedAsset().getId();
        java.util.ArrayList contributors =  getContributors();
        java.util.ArrayList contributorList =  new java.util.ArrayList();
        Iterator iter;
        if (contributors != null)
        {
          iter = contributors.iterator();
          while (iter.hasNext())
          {
            // A failing contributor is logged and skipped so the other contributors still get
            // their sections.
            try
            {
              ICaptureContributor contributor = (ICaptureContributor) iter.next();
                            
              // give the contributor a chance to handle attributes associated with specific
              // artifact control.
              java.util.Collection artifactControls = contributor.getArtifactControls();
              if (artifactControls != null)
              {
                Iterator iter2 = artifactControls.iterator();
                while (iter2.hasNext())
                {
                  IExtensibleArtifactControl controlArtifact = (IExtensibleArtifactControl) iter2.next();
                  controlArtifact.init(m_captureConfigurator,  m_captureConfigurator.getResourceToCapture());
                  // Only enabled controls get a section; disabled ones are still initialized but
                  // never shown.
                  if(controlArtifact.isEnabled())
				  {
                    contributorList.add(controlArtifact);
                  }
                }
              }

            }
            catch (Exception ex)
            {
              logger.severe(CLASS_NAME, "ArtifactsPage: extensible artifact failed to initialize", ex.ToString());
            }
          }
          iter = contributorList.iterator();
          // Existing sections are cleared only after every contributor has been asked, so a
          // rebuild for a new asset replaces the old sections rather than appending to them.
          llSectionsBox.ClearSections();
          while (iter.hasNext())
          {
            IExtensibleArtifactControl contributorArtifact = (IExtensibleArtifactControl)iter.next();
            IExtensibleArtifact extensibleArtifact = contributorArtifact.getResultArtifact();
            ExtensibleArtifactControlWrapper wrapper = new ExtensibleArtifactControlWrapper(contributorArtifact);

            ExtensibleArtifact savedExtenArtifact = null;

            if ( null != extensibleArtifact )
            {
              ArtifactID artifactID = extensibleArtifact.getArtifactID();
              // An artifact without an id gets one generated from its category, so each section
              // has an id that the check handler can use to add, restore or remove it.
              if ( null == artifactID)
              {
                artifactID = m_captureConfigurator.generateArtifactId( extensibleArtifact.getArtifactCategory());
              }

              wrapper.SetExtensibleArtifactId( artifactID.getValue() );

              // let's find if we have this artifact in the assetMetadata, we are probably editing here.
              IExtensibleArtifact artifact = m_captureConfigurator.getExtensibleArtifact( artifactID.getValue() );

              // we didn't find it in the ArtifactTable, look at the artifacts in MetaData Instead
              // This step is required because Wizard found artifacts in the searchurl, but Attributes Editor
              // will find artifacts in metadata.
              ExtensibleArtifact newArtifact = null;
              if ( null == artifact )
              {
                // Falls back to the first saved artifact of the same category that has no
                // reference, so an edited asset can restore it if the user unchecks the section.
                Vector savedArtifacts = m_captureConfigurator.getCapturedAsset().getAssetMetadata().getArtifacts( extensibleArtifact.getArtifactCategory() );
                for ( int artIdx = 0; artIdx < savedArtifacts.size(); artIdx++)
                {
                  Artifact art = (Artifact) savedArtifacts.elementAt(artIdx);
                  if ((null == art.getReference()) || (art.getReference().Trim().Length == 0 ))
                  {
                    // Maps the stored containment to the number ExtensibleArtifact takes: by value
                    // 1, by reference 2, anything else 3.
                    int containment = 1;
                    if (art.getContainment().Equals( Containment.BY_VALUE))
                    {
                      containment = 1;
                    }
                    else if (art.getContainment().Equals( Containment.BY_REFERENCE))
                    {
                      containment = 2;
                    }
                    else
                    {
                      containment = 3;
                    }
                    newArtifact = new ExtensibleArtifact( art.getCategory(), art.getName(), containment, art.getReference(), art.getSourceFilename());
                    artifact = newArtifact;
                    break;
                  }
                }
              }
              if ( null != artifact)
              {
                // Copied so later edits to the configurator's artifact do not change the state
                // restored on uncheck.
                savedExtenArtifact = new ExtensibleArtifact( artifact );
              }
            }
            wrapper.SetSavedExtensibleArtifact( savedExtenArtifact);
            LLSection section = new LLSection((Control)contributorArtifact.getControl());
            section.setAddCheckbox(true);
            section.setCheckboxChecked(contributorArtifact.getChecked());
            section.setCheckboxEnabled(contributorArtifact.getCheckEnabled());
            section.setCollapsable(true);
            section.setHeaderText(contributorArtifact.getTitle());
            section.Tag = wrapper;
            llSectionsBox.AddSection(section);
            try
            {
              // A section that starts checked adds its artifact straight away, because the check
              // handler is detached and will not fire for the initial state.
              if (contributorArtifact.getChecked())
              {
                IExtensibleArtifact artifact = contributorArtifact.getResultArtifact();
                this.addArtifact( artifact, wrapper.GetExtensibleArtifactId() );
              }

            }
            catch (Exception ex)
            {
              logger.severe(CLASS_NAME, "ArtifactsPage_Enter", "addArtifact :" + ex.ToString());
            }


          }
          // With no sections the list is hidden and a message is shown in its place.
          if (llSectionsBox.GetSectionCount() == 0 )
          {
            labelDesc.Visible = true;
            labelDesc.Text = "No artifacts detected.  Please use the Asset editor to attach any necessary artifacts.";
            llSectionsBox.Visible = false;
          }
          else
          {
            labelDesc.Visible = false;
            llSectionsBox.Visible = true;
          }
        }
      }
      llSectionsBox.CheckedChanged += new LLSectionsBox.CheckedChangedHandler(llSectionsBox_CheckedChanged);
    }

    /// <summary>
    /// Used by the environment to ask the wizard page to move all its ui stuff into the plugin environment.
    /// Called when the user hits the "Finish" button in UI.  Wizard validation should not be interferred
    /// with by calls to this method (i.e. not done through state validation events).
    /// </summary>
    public void OnFinish()
    {
      // Invoke runs the completion on the UI thread and blocks until it returns, because it reads
      // and writes controls.
      Invoke(new UIOperation(_UIOperation));
    }

	// Should only be called from OnFinish();
    private void _UIOperation()
    {
      // Enter runs first so the sections exist even if the user never visited this page; for an
      // asset already initialized it only resets the title and handler.
      ArtifactsPage_Enter(this, new EventArgs());

      // register this event to our progress dialog so the user knows we are working on it
      StatusEvent statusEvent = new StatusEvent();
      LLSectionCollection sections = this.llSectionsBox.GetSections();

      // notify that our big task has begun
      string tname = "Completing Artifact page";
      statusEvent.setTaskName( tname );
      for ( int i = 0; i < sections.Count; i++)
      {
        LLSection currSection = sections[i];
        ExtensibleArtifactControlWrapper wrapper = (ExtensibleArtifactControlWrapper) ((Control) currSection).Tag;
        IExtensibleArtifactControl extensibleControl = wrapper.GetExtensibleArtifactControl();

        // Properties are saved for every section, checked or not; only checked sections complete
        // their work and add an artifact.
        extensibleControl.saveProperties();

        if ( currSection.isCheckboxChecked() )
        {
          try
          {
            // make userful user messages on our status bar
            statusEvent.setSubTaskName( "Completing " + extensibleControl.getTitle());
			extensibleControl.completeWork();
            IExtensibleArtifact artifact = extensibleControl.getResultArtifact();
            // the control wrapper knows nothing, must find the artifactID it had been set with.
            this.addArtifact( artifact, wrapper.GetExtensibleArtifactId() );
          }
          catch (Exception e)
          {
            // Report the error and move on.
            statusEvent.registerGeneratedException( "Artifact page completion finished with errors", e.Message, e.ToString());
          }
        }
      }
    }

    /// <summary>
    /// control wrapper does not have an artifactID yet since it does not know anything 
    /// about this point of the wizard
    /// This state is managed by the parent here in the wizard page.
    /// </summary>
    /// <param name="artifact"></param>
    /// <param name="artifactID"></param>
    private void addArtifact( IExtensibleArtifact artifact, string artifactID )
    {
      // A null result artifact is ignored; otherwise a copy is stamped with the page-managed id
      // before being added, so repeated calls for one section share the same id.
      if ( null != artifact )
      {
        ExtensibleArtifact realArtifact = new ExtensibleArtifact( artifact );
        realArtifact.setArtifactID( artifactID);
        m_captureConfigurator.addArtifact( realArtifact );
      }
    }

    private void llSectionsBox_CheckedChanged(object sender, LLSectionsBox.CheckedChangedArgs args)
    {
      if (( null != sender) && ( sender is LLSection))
      {
        LLSection section = (LLSection) sender;
        ExtensibleArtifactControlWrapper wrapper = (ExtensibleArtifactControlWrapper) ((Control) section).Tag;
        IExtensibleArtifactControl control = wrapper.GetExtensibleArtifactControl();
        control.setChecked( args.isChecked() );
        if ( args.isChecked() )
        {
          this.addArtifact( control.getResultArtifact(), wrapper.GetExtensibleArtifactId());
        }
        else
        {
          // Unchecking puts back the artifact found when the section was built, or removes the id
          // when there was none.
          IExtensibleArtifact oldArtifact = wrapper.GetSavedExtensibleArtifact();
          if (null != oldArtifact)
          {
            m_captureConfigurator.restoreArtifact( wrapper.GetExtensibleArtifactId() , oldArtifact);
          }
          else
          {
            m_captureConfigurator.removeArtifact( wrapper.GetExtensibleArtifactId() );
          }
        }
      }
      else
      {
        logger.warning( CLASS_NAME, "llSectionsBox_CheckedChanged", " sender is null or not an LLSection!! ");
      }
    }
  }
}
