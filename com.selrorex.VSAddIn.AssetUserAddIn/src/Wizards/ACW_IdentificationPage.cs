using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Operations;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.external.assetsource;
using com.selrorex.automation;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.logidex.plugins.extensibility;
using Crownwood.Magic.Controls;
using IExtensibleWizardPage = com.selrorex.VSAddIn.ExtensibilitySupport.IExtensibleWizardPage;
using File = java.io.File;
using ArrayList = java.util.ArrayList;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	/// <summary>
	/// Identification page of the capture wizard.
	/// </summary>
	public class ACW_IdentificationPage : System.Windows.Forms.UserControl
						, com.selrorex.VSAddIn.ExtensibilitySupport.ICaptureWizardPage
						, IExtensibleWizardPage
	{
		#region Constants
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
		#endregion

		#region Members
		private static string CLASS_NAME = "IdentificationPage";
		private static com.selrorex.common.logging.Logger logger = com.selrorex.common.logging.Logger.getLogger(CLASS_NAME);
		private WizardControl m_wizardControl = null;
		private WizardPage m_wizardPage = null;
		private com.selrorex.logidex.plugins.extensibility.ISession m_session = null;
		private com.selrorex.logidex.plugins.wizards.cm.CaptureConfigurator m_captureConfigurator = null;
		private com.selrorex.logidex.plugins.core.ILibraryDispatcher m_library = null;
		char[] INVALID_CHARACTERS = new char[] {'/'};
		private System.Windows.Forms.ComboBox cmbTemplate;
		private System.Windows.Forms.ComboBox cmbType;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label progressTask;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ErrorProvider m_errorProvider;
		private System.Windows.Forms.CheckBox checkRecaptureMode;

		//used to memorize last existing asset in recapture mode in order to retreive it 
		private com.selrorex.external.assetsource.AssetIdentifier m_lastRecaptureCandidateIdent = null;
		private System.Windows.Forms.ToolTip toolTip;

		private LabelValueControl m_warningControl;
		private LabelTextControl m_nameControl;
		private LabelTextControl m_versionControl;
		private System.Windows.Forms.Panel panel1;

		private delegate void UIOperation();
		#endregion
		
		#region Methods
		public ACW_IdentificationPage()
		{
			InitializeComponent();
			// The limits on text length apply only to typing in the boxes. Values assigned in code
			// are not checked against them.
			m_versionControl.ValueTextBox.MaxLength = 40;
			m_nameControl.ValueTextBox.MaxLength = 320;

			m_warningControl.ValueLabel.TextAlign = ContentAlignment.MiddleLeft;
			SetValidationState(null);
		}


		public Control Control 
		{
			get { return (Control) this; }
		} //ICaptureWizardPage

		public void Init(ISession session, WizardControl wizardControl, WizardPage wizardPage) //From IExtensibleWPage, not protcol specific
		{
			m_session = session;
			m_wizardControl = wizardControl; 
			m_wizardPage = wizardPage;

			//Add a handler to the page to check if the page has been entered last. If 
			//so, startt other things rolling.
			Enter += new EventHandler(IdentificationPage_Enter); 
			
			// Add in a handler for when the next button is clicked and the next, next page
			// shows up. 
			m_wizardControl.NextClick += new System.ComponentModel.CancelEventHandler(IdentificationPage_NextClick); 

		    //Save off the session, we may need it later.
			m_library = AssetUserAddIn.Services.FrameworkObj.getInstance().getLibraryManager().getActiveLibraryDispatcher();

			// The list of disallowed characters is built once for the validation messages, e.g.
			// "/" for the single entry.
			m_restrictedSymbols = "";
			foreach(char c in INVALID_CHARACTERS) 
			{
				m_restrictedSymbols += c;
			}
		}

		public void setCaptureConfigurator(com.selrorex.logidex.plugins.wizards.cm.CaptureConfigurator captureConfigurator) 
		{
			m_captureConfigurator = captureConfigurator;
		}
		#endregion
		
		#region Windows Form Designer Generated Code

		private string m_restrictedSymbols;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				//Remove the enter handler.
				Enter -= new EventHandler(IdentificationPage_Enter); 

				//Remove the next, next handler.
				m_wizardControl.NextClick -= new System.ComponentModel.CancelEventHandler(IdentificationPage_NextClick); 
				
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cmbTemplate = new System.Windows.Forms.ComboBox();
			this.cmbType = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.m_errorProvider = new System.Windows.Forms.ErrorProvider();
			this.m_versionControl = new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LabelTextControl();
			this.m_nameControl = new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LabelTextControl();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.progressTask = new System.Windows.Forms.Label();
			this.checkRecaptureMode = new System.Windows.Forms.CheckBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.m_warningControl = new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LabelValueControl();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmbTemplate
			// 
			this.cmbTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_errorProvider.SetIconAlignment(this.cmbTemplate, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cmbTemplate.Location = new System.Drawing.Point(108, 80);
			this.cmbTemplate.Name = "cmbTemplate";
			this.cmbTemplate.Size = new System.Drawing.Size(228, 21);
			this.cmbTemplate.TabIndex = 15;
			// 
			// cmbType
			// 
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_errorProvider.SetIconAlignment(this.cmbType, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cmbType.Location = new System.Drawing.Point(108, 48);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(228, 21);
			this.cmbType.TabIndex = 14;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 81);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(88, 24);
			this.label7.TabIndex = 13;
			this.label7.Text = "Template:";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 49);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(88, 24);
			this.label6.TabIndex = 12;
			this.label6.Text = "Type:";
			// 
			// m_errorProvider
			// 
			this.m_errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.m_errorProvider.DataMember = null;
			// 
			// m_versionControl
			// 
			this.m_versionControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_versionControl.DockPadding.Left = 8;
			this.m_versionControl.DockPadding.Right = 24;
			this.m_versionControl.IsValueMultiline = false;
			this.m_versionControl.LabelText = "Version:";
			this.m_versionControl.LabelWidth = 100;
			this.m_versionControl.Location = new System.Drawing.Point(0, 54);
			this.m_versionControl.Name = "m_versionControl";
			this.m_versionControl.Size = new System.Drawing.Size(494, 26);
			this.m_versionControl.TabIndex = 21;
			this.m_versionControl.ValueControlText = "";
			// 
			// m_nameControl
			// 
			this.m_nameControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_nameControl.DockPadding.Bottom = 1;
			this.m_nameControl.DockPadding.Left = 8;
			this.m_nameControl.DockPadding.Right = 24;
			this.m_nameControl.DockPadding.Top = 4;
			this.m_nameControl.IsValueMultiline = false;
			this.m_nameControl.LabelText = "Name:";
			this.m_nameControl.LabelWidth = 100;
			this.m_nameControl.Location = new System.Drawing.Point(0, 24);
			this.m_nameControl.Name = "m_nameControl";
			this.m_nameControl.Size = new System.Drawing.Size(494, 30);
			this.m_nameControl.TabIndex = 20;
			this.m_nameControl.ValueControlText = "";
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar.Location = new System.Drawing.Point(8, 224);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(476, 16);
			this.progressBar.TabIndex = 16;
			this.progressBar.Visible = false;
			// 
			// progressTask
			// 
			this.progressTask.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.progressTask.Location = new System.Drawing.Point(8, 208);
			this.progressTask.Name = "progressTask";
			this.progressTask.Size = new System.Drawing.Size(472, 16);
			this.progressTask.TabIndex = 17;
			this.progressTask.Visible = false;
			// 
			// checkRecaptureMode
			// 
			this.checkRecaptureMode.Location = new System.Drawing.Point(8, 0);
			this.checkRecaptureMode.Name = "checkRecaptureMode";
			this.checkRecaptureMode.Size = new System.Drawing.Size(320, 32);
			this.checkRecaptureMode.TabIndex = 18;
			this.checkRecaptureMode.Text = "Recapture Existing Asset";
			this.toolTip.SetToolTip(this.checkRecaptureMode, "Switches  the wizard to recapture mode if checked. In this case wizard runs recapt" +
				"ure (update) scenario over existing asset with the same name and version.");
			this.checkRecaptureMode.CheckedChanged += new System.EventHandler(this.checkRecaptureMode_CheckedChanged);
			// 
			// m_warningControl
			// 
			this.m_warningControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_warningControl.LabelText = "";
			this.m_warningControl.LabelWidth = 20;
			this.m_warningControl.Name = "m_warningControl";
			this.m_warningControl.Size = new System.Drawing.Size(494, 24);
			this.m_warningControl.TabIndex = 19;
			this.m_warningControl.ValueControlText = "An Asset with the same name and version already exists in the library";
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.checkRecaptureMode,
																				 this.label6,
																				 this.cmbType,
																				 this.label7,
																				 this.cmbTemplate});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 80);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(494, 116);
			this.panel1.TabIndex = 22;
			// 
			// ACW_IdentificationPage
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel1,
																		  this.m_versionControl,
																		  this.m_nameControl,
																		  this.m_warningControl,
																		  this.progressTask,
																		  this.progressBar});
			this.Name = "ACW_IdentificationPage";
			this.Size = new System.Drawing.Size(494, 248);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		//Initalizes the page, if not already initalized. 
		public void IdentificationPage_Init() 
		{
			if(logger.isLoggable(com.selrorex.common.logging.Level.FINER)) 
			{
				logger.entering("CLASS_NAME","IdentificationPage_Init");
			}

			//Freeze the text boxes to prevent firing the Text Changed event.
			m_versionControl.ValueTextBox.TextChanged -= new EventHandler(textVersion_TextChanged);  
			m_nameControl.ValueTextBox.TextChanged -= new EventHandler(textName_TextChanged);  
			cmbType.SelectedIndexChanged -= new EventHandler(cmbType_SelectedIndexChanged);//Unsubsrive from selected indexChanged

			//1. Populate the template name and asset name.
			// Capture name...
			try 
			{
				if(logger.isLoggable(com.selrorex.common.logging.Level.FINER)) 
				{
					logger.finer("try to capture Asset name");
				}
			
				m_nameControl.ValueTextBox.Text = m_captureConfigurator.getAssetName();
			} 
			catch(Exception ex)
			{
				logger.severe(CLASS_NAME, "IdentificationPage_Init", ex.ToString());
			}
			
			// Capture Asset version...
			try 
			{
				if(logger.isLoggable(com.selrorex.common.logging.Level.FINER)) 
				{
					logger.finer("try to capture Asset version");
				}
				m_versionControl.ValueTextBox.Text = m_captureConfigurator.getAssetVersion();
			} 
			catch(Exception ex) 
			{
				logger.severe(CLASS_NAME, "IdentificationPage_Init", ex.ToString());
			}
			
			try 
			{
				//Capture the type or load types.
				if(cmbType.Items.Count == 0)
				{
					//Load the asset types
					ArrayList types = m_captureConfigurator.getAssetTypeDefinitions();
					string type = m_captureConfigurator.getAssetType();
					for (int i = 0 ; i < types.size() ; i++ ) 
					{
						AssetTypeDefinition myATD = (AssetTypeDefinition)(types.get(i));
						string name = myATD.getName();
						cmbType.Items.Add(name);
                        
						//if configurator contains asset type then select it
						if((type != null) && (name.Equals(type)))
						{
							cmbType.SelectedIndex = cmbType.Items.Count - 1;
						}
					}
					if(cmbType.SelectedIndex == -1) 
					{
						// Throws when the configurator returns no type definitions, because index
						// 0 does not exist on an empty list; the surrounding catch logs it and the
						// template list stays unloaded.
						cmbType.SelectedIndex = 0;
					}
				
					//Load the asset templates 
					string selectedTemplate = null;
					selectedTemplate = m_captureConfigurator.getAssetTemplateName();
					//If there is a selectd item, used it.
					if(cmbTemplate.SelectedIndex != -1)
					{
						selectedTemplate = (string)cmbTemplate.SelectedItem;
					}
					updateTemplates(selectedTemplate);
				}
				else if(m_captureConfigurator.getCapturedAsset() != null) // validation success
				{
					RefreshIdentificationPageWithActiveAsset(m_captureConfigurator.getCapturedAsset());
				} 
				else
				{
					if(logger.isLoggable(com.selrorex.common.logging.Level.INFO))
					{
						logger.info(CLASS_NAME, "IdentificationPage_Init", "ASSERT failed. The asset must be created at thes point.");
					}
				}
			} 
			catch (Exception ex) 
			{
				logger.severe(CLASS_NAME, "IdentificationPage_Init", "Load Types/Templates" + ex.ToString());
			}

			//Un-Freeze the text boxes to prevent firing the Text Changed event.
			m_versionControl.ValueTextBox.TextChanged += new EventHandler(textVersion_TextChanged);  
			m_nameControl.ValueTextBox.TextChanged += new EventHandler(textName_TextChanged);  
			cmbType.SelectedIndexChanged += new EventHandler(cmbType_SelectedIndexChanged); //Subsrive to selected indexChanged

			// When the page is re-entered outside recapture mode, the name and version are checked
			// against the library again, so the warning and the checkbox match the current text.
			if(m_captureConfigurator.isRecapture())
			{
                //Note: freeze event suppresses recapture
				this.checkRecaptureMode.CheckedChanged -= new EventHandler(checkRecaptureMode_CheckedChanged);  
				this.checkRecaptureMode.CheckedChanged += new EventHandler(checkRecaptureMode_CheckedChanged);  
				// The handler is attached once, so checking the box here runs the retrieval of
				// the existing asset a single time. It stays attached afterwards.
				this.checkRecaptureMode.Checked = true;
			} 
			else 
			{ //Q3
                // we need to check this here because when this page is hit after validation
                // failed we must chek wether prev. active asset is capture asset or it is recapture asset...
                NameVersionChangeHandler();
			}

			

			if(logger.isLoggable(com.selrorex.common.logging.Level.FINER)) 
			{
				logger.exiting("CLASS_NAME","IdentificationPage_Init");
			}
		}

		private CapturedAsset GetCreatedAsset()
		{
			CapturedAsset resultAsset = null;
			object rawAsset = m_session.getProperty(com.selrorex.VSAddIn.ExtensibilitySupport.WizardConsts.CW_CREATED_ASSET);
			if(rawAsset != null)
			{
				resultAsset = (CapturedAsset) rawAsset ;
			}
			return resultAsset; 

		}

		private File GetCreatedArtifact()
		{
			File resultArtifact = null;
			object rawArtifact = m_session.getProperty(com.selrorex.VSAddIn.ExtensibilitySupport.WizardConsts.CW_CREATED_CAPTURE_ARTIFACT);

			if(rawArtifact != null)
			{
				resultArtifact = (File)rawArtifact ;
			}
			return resultArtifact; 

		}

		private string GetCreatedOverview()
		{
			string resultOverview = null;
			object rawOverview = m_session.getProperty(com.selrorex.VSAddIn.ExtensibilitySupport.WizardConsts.CW_CREATED_OVERVIEW);

			if(rawOverview != null)
			{
				resultOverview = (string)rawOverview ;
			}
			return resultOverview; 

		}

		private void RefreshIdentificationPageWithActiveAsset(com.selrorex.logidex.plugins.core.CapturedAsset activeAsset) 
		{
			string type = activeAsset.getType();
			int i, n;
			for(i = 0, n = cmbType.Items.Count; i < n; i++ ) 
			{
				string theEntry = (string) cmbType.Items[i];
				if(theEntry.Equals(type)) 
				{
					cmbType.SelectedIndex = i;
					break;
				}
			}
			string template = activeAsset.getTemplateName();
			updateTemplates(template);
	
			setIdentificationButtonState(IdentificationValidate());
		}
		
		//terminology: Primary--> Local...
		//capturedAsset --> activeAsset
		// 
		private void switchToAsset(CapturedAsset capturedAsset, String overviewArtifact, File capturedArtifact, bool recapture) 
		{

			// The overview of the first capture is stored before the configurator takes the
			// recaptured overview, so it can be restored later when recapture is left.
			if(recapture) 
			{
				//save primary  overview   
				m_session.setProperty(com.selrorex.VSAddIn.ExtensibilitySupport.WizardConsts.CW_CREATED_OVERVIEW, m_captureConfigurator.getAssetOverview());
			}

			m_captureConfigurator.setCapturedAsset(capturedAsset);
			m_captureConfigurator.setCapturedArtifact(capturedArtifact);
			m_captureConfigurator.setAssetOverview(overviewArtifact);
			m_captureConfigurator.setRecapture(recapture);

			// For a null asset (nothing created yet) the configurator is still reset, but the
			// combos are not changed.
			if(capturedAsset != null) 
			{	
				// turn OFF events processing...
				cmbType.SelectedIndexChanged -= new EventHandler(cmbType_SelectedIndexChanged); 

				RefreshIdentificationPageWithActiveAsset(capturedAsset);
				
				// turn ON the events pricessing...
				cmbType.SelectedIndexChanged += new EventHandler(cmbType_SelectedIndexChanged); 
			}
		}
		
		//This is the heart of identification. The NVC handler must: 
		//1. Reset 'evil' Q3.
		//2. Ensure the current asset has primary asset name and version.
		//3. Decide wether to freeze-stay in recapture or unfreeze-escape recapture.  
   		private void NameVersionChangeHandler() 
		{
		//Test for existing asset name and version
		//Check by name and version
			m_lastRecaptureCandidateIdent = 
				m_library.getCatalog().getAsset(m_nameControl.ValueTextBox.Text
				, m_versionControl.ValueTextBox.Text);
			
			// A match in the catalog means the typed name and version are already taken. The
			// checkbox is enabled but left unchecked, so recapture only starts when the user asks
			// for it.
			if(m_lastRecaptureCandidateIdent!=null) 
			{	
				//Warn and invite user to chick [x] recaprture if he wants to recapture.
				this.checkRecaptureMode.Enabled = true;
				this.checkRecaptureMode.Checked =false;	

				SetValidationState(new ValidationState(ValidationState.WARNING
									, "An Asset with the same name and version already exists in the library."));
				return;
			}

			//ok there is no existing asset for this name and version...
			//leave recaprture mode     ...and let the new asset to be created...
			if(this.checkRecaptureMode.Checked) 
			{
				//escape recapture and promote PRIMARY ASSET to active.
				CapturedAsset PrimaryAsset = GetCreatedAsset();
				File          PrimaryArtifact = GetCreatedArtifact();
				String        PrimaryOverview = GetCreatedOverview();

				switchToAsset(PrimaryAsset, PrimaryOverview, PrimaryArtifact, false);
			}
		    //restore non-checkable state for recapture checkbox.
			this.checkRecaptureMode.Enabled = false;
			this.checkRecaptureMode.Checked = false;

			SetValidationState(null);  
		}

		//This handler is invoked when the recapture check box changes.
		private void checkRecaptureMode_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.checkRecaptureMode.Checked) 
			{
				//Change to the RECAPTURE  mode...
				try 
				{				
					CapturedAsset recapturedAsset = null;

						progressTask.Visible = true;
						progressBar.Visible = true;
						//foreground operation (next and back buttons are not accessible)
				
						ProgressBarHelper operationHelper = 
							new ProgressBarHelper(this
							, progressBar
							, new ProgressBarHelper.TextChangeHandler(OnCaptionChange)
							, null
							);

						//Make a foreground operation 
						RetreiveExistingAssetForCapture operation = 
							new RetreiveExistingAssetForCapture(
							m_lastRecaptureCandidateIdent.getAssetId()  
							, m_library
							, true);

						operationHelper.Add(new ProgressBarHelper.OperationCallBack(operation.Run));
						operationHelper.RunSynchronous();
					
						//Local modif...check for locked or readonly
						Exception e1 = operation.GetException();
						bool done = true; 
					
						if(e1 is AssetLockException)
						{
							AssetLockException sle = (AssetLockException)e1;
							string serverMessage = sle.getMessage();
						
							// The server message is expected to contain "locked by"; the user name
							// is the text after it plus one separator. For "... locked by jdoe"
							// pos is the index of "l", and pos+10 skips the 9 letters and the
							// space. When the phrase is missing, pos is -1 and the whole message
							// from index 9 is used; a message shorter than 9 characters throws and
							// ends up in the catch dialog.
							int pos = serverMessage.LastIndexOf("locked by");
							string lockname = serverMessage.Substring(pos+10);
							string message ="Asset named " 
								+ m_lastRecaptureCandidateIdent.getAssetName()
								+" is not availiable since it is locked by " + lockname;

							SetValidationState(new ValidationState(ValidationState.ERROR, message));
						
							done = false;
						}

						//now readonly
						if(done)
						{
							recapturedAsset = operation.GetResultAsset(); 

							//LOCAL ADD  check for being readonly
							string roError = IsAssetReadOnly(recapturedAsset);
						
							if(roError != null) 
							{
								SetValidationState(new ValidationState(ValidationState.ERROR, roError));
								done = false;
							
							}
						}
						//Local modif (see above)...
						if(!done)
						{
							// The handler is detached while the box is unchecked, so that the
							// capture-mode branch does not switch assets after a failed attempt.
							this.checkRecaptureMode.CheckedChanged -= new EventHandler(checkRecaptureMode_CheckedChanged);  
							this.checkRecaptureMode.Checked = false;
							this.checkRecaptureMode.CheckedChanged += new EventHandler(checkRecaptureMode_CheckedChanged);  

							return;
						}
						//exception is null
						File artifact = operation.GetCaptureArtifactFile();
						File overviewFile = operation.GetOverviewFile();

						//the artifact is stored on the temporary storage space...
						string overview = ReadFile(overviewFile);

						// Runs before switching, so the asset already holds its optional parts
						// when the page refreshes from it.
						recapturedAsset.addOptionals();

						switchToAsset(recapturedAsset, overview, artifact, true);
				} 
				catch(Exception exc) 
				{
					if(logger.isLoggable(com.selrorex.common.logging.Level.INFO))
					{
						logger.info(exc.ToString());
					}
					LibOperExceptionDialog ex = new 
						LibOperExceptionDialog(
						"Operation Failed"
						,"Can not retreive Asset"
						,exc.ToString());
					ex.ShowDialog();
				}
				finally 
				{
					progressTask.Visible = false;
					progressBar.Visible = false;	
				}

			}
			else //not checked
			{ 
				//Change to CAPTURE mode...
				CapturedAsset primaryAsset = GetCreatedAsset();
				File          primaryArtifact = GetCreatedArtifact();
				String 		  primaryOverview = GetCreatedOverview();
				
				switchToAsset(primaryAsset, primaryOverview, primaryArtifact, false);
			}
		}
		
		//Validation error handing
		private void SetValidationState(ValidationState state) 
		{
			if(state == null || state.getStatus() == ValidationState.OK) 
			{	
				m_warningControl.Visible = false;
			} 
			else 
			{
				m_warningControl.Label.Image = state.getStateImage();
				m_warningControl.ValueControlText = state.getMessage();
				m_warningControl.Visible = true;
			}
		}

		private string IsAssetReadOnly(CapturedAsset asset) 
		{
			// A null status counts as editable; any other status that does not match "editable"
			// (ignoring case) blocks recapture.
			if(asset.getStatus() != null && string.Compare(asset.getStatus(), "editable", true) != 0) 
			{
				return "The asset is not availiable since it is readonly";
			}
			return null;
		}

		private string ReadFile(File file) 
		{
			 string overview = null;
			try 
			{
				java.io.FileInputStream instream = new java.io.FileInputStream(file);
				// The whole file is read with one call of up to length bytes, and only the bytes
				// actually returned are used. A file longer than int range wraps when cast. A
				// short read keeps only its prefix.
				int length = (int) file.length();
				int charByteCount = 0;
				sbyte[] bytes = new sbyte[length];
				charByteCount= instream.read(bytes, 0, length);
				StringBuilder strb = new StringBuilder();
				// The bytes read are decoded as UTF-8 text.
				strb.Append(Encoding.UTF8.GetString((byte[])(Array)bytes, 0, Math.Max(charByteCount, 0)));
				overview = strb.ToString();
				// On an exception the stream is not closed, and null is returned.
				instream.close();
			} 
			catch(java.lang.Throwable e) 
			{
				logger.severe(CLASS_NAME, "ReadFile", e.getMessage());
			}
			catch(Exception e) 
			{
				logger.severe(CLASS_NAME, "ReadFile", e.ToString());
			}
			
			return overview;
		}

		private void IdentificationPage_NextClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// NextClick belongs to the wizard and fires for every page. Only the page whose
			// control is of this type acts on it.
			bool bIsMyEvent = IsMyEvent(m_wizardControl);

			// Check to make sure this is a event on for the capture asset page.
			if(bIsMyEvent)
			{
				if(!checkRecaptureMode.Checked)
				{
					//Test is asset recaptured. If the creation operation is already run,
					//we don't need to run it again.
					if(GetCreatedAsset() == null)
					{
						//non-recapture  mode...
						//Create the asset  in the library.

						try 
						{

							// Take values from the form fields
							string nameCommitMessage = m_nameControl.ValueTextBox.Text;
							string versionCommitMessage = m_versionControl.ValueTextBox.Text;
							string typeCommitMessage = (string)cmbType.SelectedItem;
							string templateCommitMessage = (string)cmbTemplate.SelectedItem;

							progressTask.Visible = true;					//progress & task are really blink messages.				
							progressBar.Visible = true;

							ProgressBarHelper operationHelper = 
								new ProgressBarHelper((Control) this
								, progressBar
								, new ProgressBarHelper.TextChangeHandler(OnCaptionChange)
								, null);

							string template = cmbTemplate.Items[cmbTemplate.SelectedIndex].ToString();

							//Make a foreground operation
							CreateAssetOperation operation = new CreateAssetOperation(
								m_nameControl.ValueTextBox.Text
								, m_versionControl.ValueTextBox.Text
								, (string)cmbType.SelectedItem 
								, template
							    , m_library
								);

							operationHelper.Add(new ProgressBarHelper.OperationCallBack(operation.Run));
							operationHelper.RunSynchronous();
							// A failed create is registered with the helper; it is shown and the
							// wizard stays on this page.
							if(ExceptionHandlerUtil.HandleGeneralException(operationHelper.getExceptions()))
							{
								e.Cancel = true;
								return;
							}

							// The session copies are what GetCreatedAsset and the other getters
							// read later to restore the first capture after recapture is left.
							m_captureConfigurator.setCapturedAsset(operation.getCreatedAsset());
							m_captureConfigurator.setCapturedArtifact(null);
							m_captureConfigurator.setRecapture(false);						//is default but let us make 'sure'

							m_session.setProperty(com.selrorex.VSAddIn.ExtensibilitySupport.WizardConsts.CW_CREATED_ASSET, operation.getCreatedAsset());
							m_session.setProperty(com.selrorex.VSAddIn.ExtensibilitySupport.WizardConsts.CW_CREATED_CAPTURE_ARTIFACT, m_captureConfigurator.getCapturedArtifact());
							m_session.setProperty(com.selrorex.VSAddIn.ExtensibilitySupport.WizardConsts.CW_CREATED_OVERVIEW, m_captureConfigurator.getAssetOverview());


							// The contributor initialisation can overwrite the identification
							// fields. They are read from the form before it runs and written back
							// after it.
							ArrayList currentContributors = (ArrayList)m_session.getProperty(com.selrorex.VSAddIn.ExtensibilitySupport.WizardConsts.CW_CURRENT_CONTRIBUTORS);

							//Reinitialize the capture and associated asset via the contributors.
							operationHelper = new ProgressBarHelper((Control) this
								, progressBar
								, new ProgressBarHelper.TextChangeHandler(OnCaptionChange)
								, null);


							InitializeCaptureConfiguratorOperation operation2 = new InitializeCaptureConfiguratorOperation(m_library
								, m_captureConfigurator.getResourceToCapture()
								, m_captureConfigurator
								, currentContributors);

							operationHelper.Add(new ProgressBarHelper.OperationCallBack(operation2.Run));
							operationHelper.RunSynchronous(); //foreground operation
						
							//Due to initialize operations restore saved name, version, type and template.
							m_captureConfigurator.setAssetName(nameCommitMessage);
							m_captureConfigurator.setAssetVersion(versionCommitMessage);
							m_captureConfigurator.setAssetType(typeCommitMessage);
							m_captureConfigurator.setAssetTemplateName(templateCommitMessage); 
						} 
						catch(Exception exc) 
						{
							if(logger.isLoggable(com.selrorex.common.logging.Level.INFO))
							{
								logger.info(exc.ToString());
							}
							LibOperExceptionDialog ex 
								= new LibOperExceptionDialog("Operation Failed"
								, "Can not create Asset"
								,exc.ToString());
							ex.ShowDialog();
							// Cancelling keeps the wizard on this page after a failed create.
							e.Cancel = true;
						}
						finally 
						{
							progressTask.Visible = false;
							progressBar.Visible = false;	
						}//end try
					}
					else 
					{
						//Save the configuration in Identification Configuration Page
						//if user had made any changes to it. [by user]
						SaveData();

						return;
					} //end if
				}
				else 
				{
					//Recapture mode...

					try 
					{
						
						string nameCommitMessage = m_nameControl.ValueTextBox.Text;
						string versionCommitMessage = m_versionControl.ValueTextBox.Text;
						string typeCommitMessage = (string)cmbType.SelectedItem;
						string templateCommitMessage = (string)cmbTemplate.SelectedItem;


						progressTask.Visible = true;
						progressBar.Visible = true;
						ProgressBarHelper operationHelper = 
							new ProgressBarHelper((Control) this
							, progressBar
							, new ProgressBarHelper.TextChangeHandler(OnCaptionChange)
							, null);

						string template = cmbTemplate.Items[cmbTemplate.SelectedIndex].ToString();

						ArrayList currentContributors = (ArrayList)m_session.getProperty(com.selrorex.VSAddIn.ExtensibilitySupport.WizardConsts.CW_CURRENT_CONTRIBUTORS);

						//Reinitialize the capture and associated asset via the contributors.
						InitializeCaptureConfiguratorOperation operation2 = new InitializeCaptureConfiguratorOperation(m_library
							, m_captureConfigurator.getResourceToCapture()
							, m_captureConfigurator
							, currentContributors);

						operationHelper.Add(new ProgressBarHelper.OperationCallBack(operation2.Run));
						operationHelper.RunSynchronous(); //foreground

						//Due to initialize operations restore saved name, version, type and template.
						m_captureConfigurator.setAssetName(nameCommitMessage);
						m_captureConfigurator.setAssetVersion(versionCommitMessage);
						m_captureConfigurator.setAssetType(typeCommitMessage);
						m_captureConfigurator.setAssetTemplateName(templateCommitMessage);

					}
					catch(Exception exc) 
					{
						if(logger.isLoggable(com.selrorex.common.logging.Level.INFO))
						{
							logger.info(exc.ToString());
						}
						LibOperExceptionDialog ex = new LibOperExceptionDialog("Operation Failed"
							,"Can not create Asset"
							,exc.ToString());
						ex.ShowDialog();
						e.Cancel = true;
					}
					finally 
					{
						progressTask.Visible = false;
						progressBar.Visible = false;				
					}
				} //end if
			} //end if
		} //end function
		
		public void OnCaptionChange(string TaskName)
		{
			progressTask.Text = TaskName;
			//refresh the progress bar to force a paint
			progressTask.Invalidate();
			progressTask.Update();
		}

		//Check to see if the event is for this object.
		private bool IsMyEvent( WizardControl wizardControl ) 
		{
			bool bIsConfigPage = false;

			try
			{
				//Check to see if this is a next event to skip the intro or
				//a next event to my object.
				WizardPage targetPage = m_wizardControl.WizardPages[m_wizardControl.SelectedIndex];
				// Page identity is decided by type, so two pages of this class in one wizard would
				// both respond.
				if (targetPage.Control.GetType().Equals(this.GetType()))
				{
					bIsConfigPage = true;
				}
			}
			catch(Exception ex) 
			{
				logger.severe(CLASS_NAME, "IsMyEvent", ex.ToString());
			}
		
			return bIsConfigPage;
		}

		private void IdentificationPage_Enter(object sender, System.EventArgs e)
		{
			m_wizardControl.Title = m_wizardPage.CaptionTitle;
			IdentificationPage_Init();
			setIdentificationButtonState(IdentificationValidate());  //Q2
		}

		private void textName_TextChanged(object sender, System.EventArgs e)
		{
				NameVersionChangeHandler();
			setIdentificationButtonState(IdentificationValidate());
			
		}

		private void textVersion_TextChanged(object sender, System.EventArgs e)
		{
				NameVersionChangeHandler();
			
			setIdentificationButtonState(IdentificationValidate());
		}
	
		//This is called for each finish. Below, it does not go to the server to do things, so
		//make sure you call finish on the OverivewPage.
		public void OnFinish() 
		{
			UIOperation theMethod = new UIOperation(this._UIOperation);
			// Invoke marshals the work onto the UI thread, because OnFinish may be called from
			// another thread and the form controls are read here.
			Invoke(theMethod);
		}
		
		private void SaveData() 
		{
			m_captureConfigurator.setAssetName(m_nameControl.ValueTextBox.Text);
			m_captureConfigurator.setAssetVersion(m_versionControl.ValueTextBox.Text);
		}
		
		private void _UIOperation()
		{
			try 
			{
				if(!checkRecaptureMode.Checked)
				{
					//Test to see if the asset has already been created...
					if(GetCreatedAsset() == null)
					{

						//non recapture

						//Take values from the form fields
						string nameCommitMessage = m_nameControl.ValueTextBox.Text;
						string versionCommitMessage = m_versionControl.ValueTextBox.Text;
						string typeCommitMessage = (string)cmbType.SelectedItem;
						string templateCommitMessage = (string)cmbTemplate.SelectedItem;

						//Create the asset  in the library.
						string template = cmbTemplate.Items[cmbTemplate.SelectedIndex].ToString();
						CreateAssetOperation operation = new CreateAssetOperation(
							m_nameControl.ValueTextBox.Text
							, m_versionControl.ValueTextBox.Text
							, (string)cmbType.SelectedItem 
							, template
							, m_library
							);

						// The operation runs directly, without the progress helper: a failed create
						// is registered with the wizard's Finish progress, and the wizard shows it and
						// stores nothing. The overview is not saved to the session on this path.
						operation.Run();

						m_captureConfigurator.setCapturedAsset(operation.getCreatedAsset());
						m_captureConfigurator.setCapturedArtifact(null);
						m_captureConfigurator.setRecapture(false);						//is default but let us make 'sure'

						m_session.setProperty(com.selrorex.VSAddIn.ExtensibilitySupport.WizardConsts.CW_CREATED_ASSET, operation.getCreatedAsset());
						m_session.setProperty(com.selrorex.VSAddIn.ExtensibilitySupport.WizardConsts.CW_CREATED_CAPTURE_ARTIFACT, m_captureConfigurator.getCapturedArtifact());

						ArrayList currentContributors = (ArrayList)m_session.getProperty(com.selrorex.VSAddIn.ExtensibilitySupport.WizardConsts.CW_CURRENT_CONTRIBUTORS);

						//Reinitialize the capture and associated asset via the contributors.
						InitializeCaptureConfiguratorOperation operation2 = new InitializeCaptureConfiguratorOperation(m_library
							, m_captureConfigurator.getResourceToCapture()
							, m_captureConfigurator
							, currentContributors);

						operation2.Run();

						//Due to initialize operations restore saved name, version, type and template.
						m_captureConfigurator.setAssetName(nameCommitMessage);
						m_captureConfigurator.setAssetVersion(versionCommitMessage);
						m_captureConfigurator.setAssetType(typeCommitMessage);
						m_captureConfigurator.setAssetTemplateName(templateCommitMessage); 
					}
					else 
					{
						//It has been created...
						SaveData();
					}
				}
				else //recapture
				{
					string nameCommitMessage = m_nameControl.ValueTextBox.Text;
					string versionCommitMessage = m_versionControl.ValueTextBox.Text;
					string typeCommitMessage = (string)cmbType.SelectedItem;
					string templateCommitMessage = (string)cmbTemplate.SelectedItem;

					string template = cmbTemplate.Items[cmbTemplate.SelectedIndex].ToString();

					ArrayList currentContributors = (ArrayList)m_session.getProperty(com.selrorex.VSAddIn.ExtensibilitySupport.WizardConsts.CW_CURRENT_CONTRIBUTORS);

					//Reinitialize the capture and associated asset via the contributors.
					InitializeCaptureConfiguratorOperation operation2 = new InitializeCaptureConfiguratorOperation(m_library
						, m_captureConfigurator.getResourceToCapture()
						, m_captureConfigurator
						, currentContributors);

					operation2.Run();

					//Due to initialize operations restore saved name, version, type and template.
					m_captureConfigurator.setAssetName(nameCommitMessage);
					m_captureConfigurator.setAssetVersion(versionCommitMessage);
					m_captureConfigurator.setAssetType(typeCommitMessage);
					m_captureConfigurator.setAssetTemplateName(templateCommitMessage); 
				}
			} 
			catch(Exception exc) 
			{
				if(logger.isLoggable(com.selrorex.common.logging.Level.INFO))
				{
					logger.info(exc.ToString());
				}
				LibOperExceptionDialog ex = new LibOperExceptionDialog("Operation Failed"
					,"Can not create Asset"
					,exc.ToString());
				ex.ShowDialog();
			}
		}
		
		private void cmbTemplate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			m_captureConfigurator.setAssetTemplateName((string)cmbTemplate.SelectedItem);			
			setIdentificationButtonState(IdentificationValidate());
		}

		private bool IdentificationValidate() 
		{
			bool ret = true;	
				
			// Whitespace-only input is rejected. Only the characters in INVALID_CHARACTERS are
			// disallowed elsewhere.
			if(m_nameControl.ValueTextBox.Text.Trim() == "") 
			{	
				m_errorProvider.SetError(m_nameControl.ValueTextBox,"Invalid asset name");
				ret = false;
			}
			else if(m_nameControl.ValueTextBox.Text.IndexOfAny(INVALID_CHARACTERS) != -1)
			{
				m_errorProvider.SetError(m_nameControl.ValueTextBox,"Asset name can not contain any of the following characters:"+m_restrictedSymbols);
				ret = false;
			}
			else 
			{
				m_errorProvider.SetError(m_nameControl.ValueTextBox,"");
			}

			if(m_versionControl.ValueTextBox.Text.Trim() == "") 
			{	
				m_errorProvider.SetError(m_versionControl.ValueTextBox,"Invalid asset version");
				ret = false;
			}
			else if (m_versionControl.ValueTextBox.Text.IndexOfAny(INVALID_CHARACTERS) != -1 )
			{
				m_errorProvider.SetError(m_versionControl.ValueTextBox,"Asset version can not contain any of the following characters:"+m_restrictedSymbols);
				ret = false;
			}
			else 
			{
				m_errorProvider.SetError(m_versionControl.ValueTextBox,"");
			}

			if(cmbType.SelectedIndex == -1) 
			{
				m_errorProvider.SetError(cmbType,"Invalid asset type");
				ret = false;
			}
			else 
			{
				m_errorProvider.SetError(cmbType,"");
			}

			if(cmbTemplate.SelectedIndex == -1) 
			{
				m_errorProvider.SetError(cmbTemplate,"Invalid asset template");
				ret = false;
			}
			else 
			{
				m_errorProvider.SetError(cmbTemplate,"");
			}

			
			return ret;
		}

		/// <summary>
		/// Next and Finish are always enabled or disabled together.
		/// </summary>
		private void setIdentificationButtonState(bool bValid) 
		{	//Q2

			if(bValid) 
			{
				m_wizardControl.EnableNextButton = WizardControl.Status.Yes;
				m_wizardControl.EnableFinishButton = WizardControl.Status.Yes;
			} 
			else 
			{
				m_wizardControl.EnableNextButton = WizardControl.Status.No;
				m_wizardControl.EnableFinishButton = WizardControl.Status.No;
			}
			
		}

		private void updateTemplates(string selectedName) 
		{
			if(logger.isLoggable(com.selrorex.common.logging.Level.FINER)) 
			{
				logger.entering("CLASS_NAME","updateTemplates");
			}

			//Clear out the current templates
			cmbTemplate.Items.Clear();
			// The template handler is still attached at this point, so clearing may call it with a
			// null item.
			cmbTemplate.SelectedIndex = -1;

			if(cmbType.SelectedItem != null) {
				// Detached so that filling the list does not send intermediate selections to the
				// configurator. The final selection is set once below.
				cmbTemplate.SelectedIndexChanged -= new EventHandler(cmbTemplate_SelectedIndexChanged); //Unsubsrive from selected indexChanged
					
						AssetTypeDefinition atd = m_captureConfigurator.getAssetTypeDefinition((string)cmbType.SelectedItem);
						// Throws when the configurator knows no definition for the selected type.
						// Callers catch this, and the template handler then stays detached.
						ArrayList templates = atd.getConstraintTemplateNames();
						java.util.Iterator templateIter = templates.iterator();
					
						int j = 0;
						while(templateIter.hasNext()) 
						{
							string template = (string)templateIter.next();
                    
							cmbTemplate.Items.Add(template);
                    
							//if asset template is there in configurator then select it
							if((selectedName != null) && (selectedName.Equals(template)))
							{
								cmbTemplate.SelectedIndex = j;
							}
							j++;
						}
						// A template that is not found falls back to the first one; with no
						// templates the selection stays -1 and validation fails.
						if(cmbTemplate.SelectedIndex == -1 && cmbTemplate.Items.Count > 0) {
							cmbTemplate.SelectedIndex = 0;
						}

						//Set the selected templat
						m_captureConfigurator.setAssetTemplateName((string)cmbTemplate.SelectedItem);
					
						cmbTemplate.SelectedIndexChanged += new EventHandler(cmbTemplate_SelectedIndexChanged); //Subsrive to selected indexChanged
						setIdentificationButtonState(IdentificationValidate());
				
			}
			if(logger.isLoggable(com.selrorex.common.logging.Level.FINER)) 
			{
				logger.exiting("CLASS_NAME","updateTemplates");
			}
		}

		private void cmbType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try 
			{
				m_captureConfigurator.setAssetType((string)cmbType.SelectedItem);

				string selectedTemplate = null;
				// The template currently selected in the combo is preferred over the
				// configurator's name, so the user's choice is kept if the new type also offers
				// it.
				selectedTemplate = m_captureConfigurator.getAssetTemplateName();

				//If there is a selectd item, used it.
				if(cmbTemplate.SelectedIndex != -1)
				{
					selectedTemplate = (string)cmbTemplate.SelectedItem;
				}

                updateTemplates(selectedTemplate);
				setIdentificationButtonState(IdentificationValidate());
			} 
			catch(Exception exc) 
			{
				logger.severe(CLASS_NAME, "cmbType_SelectedIndexChanged", exc.ToString());
			}
		}

		/// <summary>
		/// Writes properties into the configurator's stores and logs the results. It only runs when
		/// INFO logging is on.
		/// </summary>
		private void testModelWrite() 
		{
			if(logger.isLoggable(com.selrorex.common.logging.Level.INFO)) 
			{

				ICaptureProperties wizardProperties = m_captureConfigurator.getWizardProperties();
				wizardProperties.setProperty("testwizardprops1", "ttt");
				wizardProperties.setProperty("testwizardprops1", "ttt1");
				wizardProperties.setProperty("testwizardprops2", "ttt2");
				if(wizardProperties.containsProperty("testwizardprops2")) 
				{
					logger.info("testwizardprops2 ok");
				}
				if(!wizardProperties.containsProperty("testwizardprops3")) 
				{
					logger.info("testwizardprops3 ok");
				}
				

				ICaptureProperties cProp = m_captureConfigurator.getContributorProperties("testcontributor");
				cProp.setProperty("1testcontributor1", "ttt");
				cProp.setProperty("1testcontributor1", "ttt1");
				cProp.setProperty("1testcontributor2", "ttt2");
				cProp.getProperty("1testcontributor1");
				cProp.getProperty("testwizardprops3");
				if(cProp.containsProperty("1testcontributor1")) 
				{
					logger.info("1testcontributor1 ok");
				}
				if(!cProp.containsProperty("testwizardprops3")) 
				{
					logger.info("testwizardprops3 ok");
				}
				if(cProp.containsProperty("testwizardprops3")) 
				{
					logger.info("testwizardprops3 fail");
				}

				ICaptureProperties cProp2 = m_captureConfigurator.getArtifactControlProperties("testcontributorxxx", "control");
				if(!cProp2.containsProperty("testwizardprops3")) 
				{
					logger.info("testwizardprops3 ok");
				}
				cProp2.setProperty("2testcontrol1", "ttt");
				cProp2.setProperty("2testcontrol1", "ttt1");
				cProp2.setProperty("2testcontrol2", "ttt2");
				if(!cProp2.containsProperty("2testwizardprops2")) 
				{
					logger.info("testwizardprops3 ok");
				}

			}
		}
		private void testModelRead() 
		{
			if(logger.isLoggable(com.selrorex.common.logging.Level.INFO)) 
			{

				java.util.Enumeration enum_;
				ICaptureProperties wizardProperties = m_captureConfigurator.getWizardProperties();
				enum_ =	wizardProperties.getPropertyNames();
				while(enum_.hasMoreElements())
				{
					logger.info((string)enum_.nextElement());
				}
				logger.info(wizardProperties.getProperty("testwizardprops1"));
				logger.info(wizardProperties.getProperty("testwizardprops1"));
				logger.info(wizardProperties.getProperty("testwizardprops2"));
				logger.info(wizardProperties.getProperty("defaultprop", "defaultprop"));
				if(wizardProperties.containsProperty("testwizardprops2")) 
				{
					logger.info("testwizardprops2 ok");
				}
				if(!wizardProperties.containsProperty("testwizardprops3")) 
				{
					logger.info("testwizardprops3 ok");
				}
				

				ICaptureProperties  cProp = m_captureConfigurator.getContributorProperties("testcontributor");
				enum_ =	cProp.getPropertyNames();
				while(enum_.hasMoreElements())
				{
					logger.info((string)enum_.nextElement());
				}
				logger.info(cProp.getProperty("1testcontributor1"));
				logger.info(cProp.getProperty("1testcontributor2"));
				logger.info(cProp.getProperty("defaultprop", "defaultprop"));
				
				ICaptureProperties cProp2 = m_captureConfigurator.getArtifactControlProperties("testcontributorxxx", "control");
				logger.info(cProp2.getProperty("2testcontrol1"));
				logger.info(cProp2.getProperty("2testcontrol1"));
				logger.info(cProp2.getProperty("2testcontrol2", "defaultprop"));
				logger.info(cProp2.getProperty("defaultprop", "defaultprop"));

				enum_ =	cProp2.getPropertyNames();
				while(enum_.hasMoreElements())
				{
					logger.info((string)enum_.nextElement());
				}

			}
		}
	} //end of class
} //end of namespace
