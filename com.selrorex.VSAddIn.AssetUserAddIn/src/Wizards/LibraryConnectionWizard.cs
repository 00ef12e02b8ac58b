/*
 * Runs a three-page wizard that creates a new library connection or edits an existing one through
 * the DispatchingManager it is given. The constructor copies the existing dispatcher's settings
 * into fields, and Init writes them into the controls and wires the change handlers. On page one
 * the user enters host, library, login and proxy data. Its Next click runs a
 * TestConnectionOperation synchronously, which returns the library identifier and the project
 * list. Page two takes a unique connection name and page three a project, while the ValidatePage
 * methods switch the Next and Finish buttons as the user types. Finish either writes the collected
 * fields back onto the existing dispatcher or asks the manager to add a new one.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Forms;
using com.selrorex.logidex.plugins.core;
using com.selrorex.common;
using com.selrorex.common.logging;
using com.selrorex.external.library;
using com.selrorex.VSAddIn.AssetUserAddIn.Operations;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	//**************************************************************
	//* CLASS:  LibraryConnectionWizard
	//**************************************************************

	public class LibraryConnectionWizard : WizardDialog
	{

		#region Inner representation
		#region Static fileds
		/// <summary>
		/// Used as the logger name and as the class argument passed to logger.severe.
		/// </summary>
		private static string CLASS_NAME = "LibraryConnectionWizard";
		private static Logger logger = Logger.getLogger( CLASS_NAME );

		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		#endregion

		#region Private fields

		/// <summary>
		/// Checks name and ID uniqueness, adds new dispatchers, and disconnects and reconnects an
		/// edited one.
		/// </summary>
		private DispatchingManager m_libraryManager = null;
		#region Data
		/// <summary>
		/// Null puts the wizard in create mode; otherwise this is the dispatcher that Finish
		/// updates in place.
		/// </summary>
		private ILibraryDispatcher m_existingLib = null;
		/// <summary>
		/// Set only by performNewConnFinish, so it stays null if the wizard is cancelled or
		/// addLibraryDispatcher throws a LibraryException.
		/// </summary>
		private ILibraryDispatcher m_createdLib = null;
		/// <summary>
		/// Projects returned by the last successful test connection; it is replaced on each
		/// successful Next from page one.
		/// </summary>
		private java.util.ArrayList m_arrProjects = new java.util.ArrayList();
		/// <summary>
		/// Currently chosen project. It is cleared on each page-one Next and set again by
		/// FillProjectsCombo or by the combo selection.
		/// </summary>
		private LibraryProject m_libraryProject = null;
		private LibraryProject m_originalProject = null;
		/// <summary>
		/// Comes from the test operation; Finish and ValidatePage3 take the library name from here
		/// rather than from the text box.
		/// </summary>
		private LibraryIdentifier m_libraryIdentifier = null;
		/// <summary>
		/// Committed on Next from page two, or directly in textConnectionName_TextChanged when the
		/// project page can be skipped.
		/// </summary>
		private string m_connectionName = null;
		private string m_host = null;
		private string m_libraryName = null;
		private string m_userName = null;
		private string m_pass = null;
		private string m_originalConnectionName = null;
		private string m_originalConnectionID = null;
		private bool m_shouldRefresh = false;
		#endregion
		#endregion

		#region Public properties (wizard state)
		/// <summary>
		/// Fixed once in the constructor: true exactly when no existing dispatcher was passed.
		/// </summary>
		private bool m_bCreateNew;
		private bool m_savePassword;
		/// <summary>
		/// The {0} placeholder receives the connection name; shown only when an edited, connected
		/// library changes identity.
		/// </summary>
		private const string constRefreshCon = @"Connection ""{0}"" properties are changed, refresh connection?";

		/// <summary>
		/// Used both as user name and as password for anonymous login; Init compares against it
		/// case-insensitively.
		/// </summary>
		private const string ANONYMOUS = "anonymous";

		WizardPage m_mainPage;
		WizardPage m_NamePage;
		Label label1;
		Label label2;
		Label label3;
		Label label4;
		TextBox textHost;
		TextBox textLib;
		TextBox textAccount;
		TextBox textPassword;
		ProgressBar progressBar;
		Label progressTask;
		Label label5;
		TextBox textConnectionName;
		Label label6;
		ComboBox comboProjects;
		RadioButton rbhaveAccount;
		WizardPage m_ProjectPage;
		RadioButton rbAnonym;
		CheckBox checkSavePassword;
		/// <summary>
		/// A non-blank value locks the identity fields in Init and is passed on to
		/// TestConnectionOperation.
		/// </summary>
		private string m_predefinedId;
		Label lblDesc;
		private Button btAdvanced;
		private GroupBox m_proxyPanel;
		private Label label7;
		private Label label8;
		private TextBox txtAddress;
		private TextBox txtPort;
		private Panel m_UserPanel;
        private CheckBox checkUseProxy;
        private Label label9;
        private Label label10;
        private TextBox txtProxyPass;
        private TextBox txtProxyUser;
		private CheckBox checkAuth;

		#endregion

		#region Constructor
		/// <summary>
		/// A null library selects create mode. Otherwise every editable setting is loaded into
		/// fields first, because Init reads these fields when it fills the controls. The project
		/// goes through Helper.copySerializedObject instead of being stored directly.
		/// </summary>
		public LibraryConnectionWizard( DispatchingManager libraryManager, ILibraryDispatcher library)
		{
			m_libraryManager = libraryManager;
			m_existingLib = library;
			if( m_existingLib == null)
			{
				m_bCreateNew = true;

			}
			else
			{
				m_bCreateNew = false;
				m_originalConnectionName = library.getConnectionName();
				m_originalConnectionID = library.getConnectionID();

				m_libraryProject = (LibraryProject) Helper.copySerializedObject( library.getLibraryProject() );
				m_originalProject = m_libraryProject;

				m_host = library.getHost();
				m_userName = library.getUser();
				m_pass = library.getPassword();
				m_savePassword = library.isSavePassword();
				m_connectionName = library.getConnectionName();
				m_libraryName = m_existingLib.getLibraryIdentifier().getLibraryName();
				m_predefinedId = m_existingLib.getPredefinedID();
			}

			//
			// I contain a Wizard Control directly
			// so I can inherit from WizardDialog
			//
			InitializeComponent();

			// Must follow InitializeComponent, because Init writes to the controls and attaches
			// handlers to them.
			Init();
			// The down arrow matches the collapsed "More" state of the proxy group;
			// btAdvanced_Click swaps it.
			this.btAdvanced.Image =  IconManager.GetMainImageList().Images[IconManager.getImageNum("arrow_down.gif")];;

		}
		#endregion Constructor

		#region Get library
		/// <summary>
		/// Returns null unless performNewConnFinish completed without a LibraryException.
		/// </summary>
		public ILibraryDispatcher GetCreatedLibrary()
		{
			return m_createdLib;
		}
		#endregion

		#region Need refresh
		public bool NeedRefresh
		{
			get
			{
				return m_shouldRefresh;
			}
		}
		#endregion

		#endregion Public properties (wizard state)


		#region Methods (6)

		#region Internal methods (3)

		/// <summary>
		/// Prefills page one in edit mode, sets the captions, and attaches the text handlers only
		/// after the programmatic writes.
		/// </summary>
		private void Init()
		{
			this.Text = "Library Connection";

			if( !m_bCreateNew)
			{
				// A predefined ID that is non-blank disables host, library, login and name below;
				// the save-password box and the proxy fields stay editable.
				bool bRequireIdentical = ( this.m_existingLib.getPredefinedID() != null ) 
					&& ( this.m_existingLib.getPredefinedID().Trim().Length > 0 );

				this.textHost.Text = m_host;
				this.textLib.Text = m_libraryName;

				string userName = m_userName;
				// ToLower makes a stored "Anonymous" select anonymous login as well.
				bool bAnonym = ( userName.ToLower().Equals("anonymous" ) );

				this.rbhaveAccount.CheckedChanged -= new EventHandler( this.rbhaveAccount_CheckedChanged );
				this.rbhaveAccount.Checked = !bAnonym;
				this.rbAnonym.Checked = bAnonym;

				this.textPassword.Enabled = !bAnonym;
				this.textAccount.Enabled = !bAnonym;
				this.checkSavePassword.Enabled = !bAnonym;

				if( !bAnonym)
				{
					this.textAccount.Text = m_userName;

					// The password is shown only if it was saved. Otherwise the box stays empty,
					// and ValidatePage1 keeps Next disabled until the user types it again.
					if( m_savePassword)
					{
						this.checkSavePassword.CheckState = CheckState.Checked;
						this.textPassword.Text = m_pass;
					}
					else
					{
						this.checkSavePassword.CheckState = CheckState.Unchecked;
					}
				}

                // Checking these boxes raises checkUseProxy_CheckedChanged and
                // checkAuth_CheckedChanged, which enable the proxy fields and revalidate page one.
                if (this.m_existingLib.isUseProxy())
                {
                    this.checkUseProxy.Checked = true;
                    this.txtAddress.Text = this.m_existingLib.getProxyHost();
                    this.txtPort.Text = this.m_existingLib.getProxyPort();
                    if (this.m_existingLib.isUseProxyAuth())
                    {
                        this.checkAuth.Checked = true;
                        this.txtProxyUser.Text = this.m_existingLib.getProxyUserAccount();
                        this.txtProxyPass.Text = this.m_existingLib.getProxyUserPassword();
                    }
                }

				this.textConnectionName.Text = m_originalConnectionName;

				m_mainPage.CaptionTitle = "Edit Library Connection";
				this.wizardControl.Title = "Edit Library Connection";
				m_mainPage.SubTitle = String.Concat( "Edit the properties of ", m_originalConnectionName, " connection.");

				

				if( bRequireIdentical )
				{
					this.textHost.Enabled = false;
					this.textLib.Enabled = false;
					this.rbAnonym.Enabled = false;
					this.rbhaveAccount.Enabled = false;
					this.textPassword.Enabled = false;
					this.textAccount.Enabled = false;
					this.textConnectionName.Enabled = false;
				}
			}
			else
			{
				m_mainPage.CaptionTitle = "Create Library Connection";
				this.wizardControl.Title = "Create Library Connection";
				m_mainPage.SubTitle = "";
				// In create mode Next starts disabled; page1Entered then recomputes it through
				// ValidatePage1.
				this.wizardControl.EnableNextButton = WizardControl.Status.No;
			}

			// Overwrites the subtitles set above (create mode ends with "Create a new library
			// connection.") and runs ValidatePage1 once.
			this.page1Entered();

			this.wizardControl.EnableFinishButton = WizardControl.Status.No;

			// Attached only now, so the prefill above does not trigger validation field by field.
			this.textPassword.TextChanged += new EventHandler( _TextChanged );
			this.textAccount.TextChanged += new EventHandler( _TextChanged );
			this.textLib.TextChanged += new EventHandler( _TextChanged );
			this.textHost.TextChanged += new EventHandler( _TextChanged );
			this.textConnectionName.TextChanged += new EventHandler( this.textConnectionName_TextChanged );
			// Attached last, so setting the radio buttons above does not copy the still-empty text
			// boxes into m_userName and m_pass.
			this.rbhaveAccount.CheckedChanged += new EventHandler( this.rbhaveAccount_CheckedChanged );
		}

		/// <summary>
		/// When exactly one project exists and it already passes ValidatePage3, Finish is enabled
		/// directly on the name page and Next is disabled, which skips the project page.
		/// </summary>
		private void textConnectionName_TextChanged(object sender, EventArgs e)
		{
			if( !this.ValidatePage2() )
			{
				this.wizardControl.EnableNextButton = WizardControl.Status.No;
				this.wizardControl.EnableFinishButton = WizardControl.Status.No;
				return;
			}
			

			if( m_arrProjects != null && m_arrProjects.size() == 1 && m_libraryProject != null && this.ValidatePage3())
			{
				this.wizardControl.EnableFinishButton = WizardControl.Status.Yes;
				this.wizardControl.EnableNextButton = WizardControl.Status.No;

				m_connectionName = this.textConnectionName.Text;
			}
			else
			{
				this.wizardControl.EnableNextButton = WizardControl.Status.Yes;
				this.wizardControl.EnableFinishButton = WizardControl.Status.No;
			}
		}


		/// <summary>
		/// Maps the selected display name back to its LibraryProject; the first project with that
		/// name wins. If nothing matches, m_libraryProject keeps its earlier value. Exceptions are
		/// logged, not rethrown.
		/// </summary>
		private void comboProjects_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if( this.comboProjects.SelectedIndex != -1)
				{
					String projectName = (String)this.comboProjects.Items[this.comboProjects.SelectedIndex];

					java.util.Iterator iter = m_arrProjects.iterator();
					while( iter.hasNext())
					{
						LibraryProject project = (LibraryProject)iter.next();
						if( project.getName() == projectName)
						{
							m_libraryProject = project;	
							break;
						}
					}
				}
				// Also runs when SelectedIndex is -1, for example right after the combo is
				// cleared, so Finish gets turned off.
				this.ValidatePage3();
			}
			catch( Exception ex)
			{
				logger.severe( CLASS_NAME, "comboProjects_SelectedIndexChanged", ex.ToString() );
			}
		}
		
		/// <summary>
		/// Choosing anonymous stores ANONYMOUS as both user and password and forces save-password
		/// to true; choosing an account takes the trimmed text boxes.
		/// </summary>
		private void rbhaveAccount_CheckedChanged(object sender, EventArgs e)
		{
			this.textPassword.Enabled = this.rbhaveAccount.Checked;
			this.textAccount.Enabled = this.rbhaveAccount.Checked;
			this.checkSavePassword.Enabled = this.rbhaveAccount.Checked;

			if( !this.rbhaveAccount.Checked)
			{
				m_userName = ANONYMOUS;
				m_pass = ANONYMOUS;
				m_savePassword = true;
			}
			else
			{
				m_userName = this.textAccount.Text.Trim();
				m_pass = this.textPassword.Text.Trim();
				m_savePassword = ( this.checkSavePassword.CheckState == CheckState.Checked );
			}

			ValidatePage1();
		}

		private void _TextChanged(object sender, EventArgs e)
		{
			ValidatePage1();
		}

		/// <summary>
		/// The page index decides the action. Setting e.Cancel keeps the wizard on the current
		/// page.
		/// </summary>
		private void wizardControl_NextClick(object sender, CancelEventArgs e)
		{
			if( this.wizardControl.SelectedIndex == 0)
			{
				this.textPassword.Text.Trim();

				m_host = this.textHost.Text.Trim();
				m_libraryName = this.textLib.Text.Trim();

				if( !rbhaveAccount.Checked)
				{
					m_userName = ANONYMOUS;
					m_pass = ANONYMOUS;
					m_savePassword = true;
				}
				else
				{
					m_userName = this.textAccount.Text.Trim();
					m_pass = this.textPassword.Text.Trim();
					m_savePassword = ( this.checkSavePassword.CheckState == CheckState.Checked );
				}
                //proxy
                m_isUseProxy = this.checkUseProxy.Checked;
                if (this.checkUseProxy.Checked)
                {
                    m_proxyHost = this.txtAddress.Text;
                    m_proxyPort = this.txtPort.Text;
                    m_isUseProxyAuth = this.checkAuth.Checked;
                    if (this.checkAuth.Checked)
                    {
                        m_proxyUserAccount = this.txtProxyUser.Text;
                        m_proxyUserPassword = this.txtProxyPass.Text;
                    }
                }
                else
                {
                    m_proxyHost = null;
                    m_proxyPort = null;
                }
				// Cleared because the project list is about to be replaced; in edit mode
				// FillProjectsCombo may select a project again.
				m_libraryProject = null;

				try
				{
					progressTask.Visible = true;
					progressBar.Visible = true;

					ProgressBarHelper progressBarHelper = new ProgressBarHelper( this, this.progressBar, new ProgressBarHelper.TextChangeHandler( this.OnCaptionChange ) );
					// The original connection name and the predefined ID are passed along with the
					// credentials and proxy settings entered on this page.
					TestConnectionOperation testOperation = new TestConnectionOperation( this.m_originalConnectionName, m_host, m_libraryName, m_userName, m_pass, this.m_savePassword, this.m_predefinedId, m_isUseProxy, m_proxyHost, m_proxyPort, m_isUseProxyAuth, m_proxyUserAccount, m_proxyUserPassword );
					progressBarHelper.Add( new ProgressBarHelper.OperationCallBack( testOperation.Run ) );
					progressBarHelper.RunSynchronous();

					string error = testOperation.getError();
					// Any non-empty error string counts as failure: it is shown, and navigation is
					// cancelled so the user can correct page one.
					if( error != "")
					{
						MessageBox.Show( error, "Connection Failed",
							System.Windows.Forms.MessageBoxButtons.OK,
							System.Windows.Forms.MessageBoxIcon.Warning);
						e.Cancel = true;
					}
					else
					{
						m_arrProjects = testOperation.getProjects();
						m_libraryIdentifier = testOperation.getLibraryIdentifier();
						FillProjectsCombo( m_arrProjects);

						// Picks the first free name. Example: with library "Main", where "Main"
						// and "Main (2)" are taken, the loop tries "Main (2)" with i=2, then "Main
						// (3)", which is free, so the box shows "Main (3)".
						if( m_bCreateNew)
						{
							string suffix = m_libraryName;
							int i = 2;
							while( m_libraryManager.hasConnectionWithName(suffix) )
							{
								suffix = String.Concat(m_libraryName,  " (", i, ")");
								i++;
							}
							// Setting Text raises textConnectionName_TextChanged, which validates
							// page two at once.
							this.textConnectionName.Text = suffix;
						}
						else
						{
							this.textConnectionName.Text = m_originalConnectionName;
						}

						m_connectionName = this.textConnectionName.Text;
					}
				}
				catch( Exception ex)
				{
					// Unexpected failures are only logged, with no message box, and the wizard
					// stays on page one.
					logger.severe( ex.ToString() );
					e.Cancel = true;
				}
				finally
				{
					progressTask.Visible = false;
					progressBar.Visible = false;
				}
			}
			else if(  this.wizardControl.SelectedIndex == 1)
			{
				// Page two only commits the typed name; validation already ran in the TextChanged
				// handler.
				m_connectionName = this.textConnectionName.Text;
			}
		}

		/// <summary>
		/// Enables Next only when host and library are filled, an account has both user and
		/// password, and an enabled proxy has address, port and, if authentication is on, proxy
		/// user and password. It never enables Finish.
		/// </summary>
		private bool ValidatePage1()
		{
			bool bCanContinue = true;

			if(    this.textHost.Text.Trim().Length == 0
				|| this.textLib.Text.Trim().Length == 0)
			{
				bCanContinue = false;
			}

			if( bCanContinue && this.rbhaveAccount.Checked )
			{
				if( this.textAccount.Text.Trim().Length == 0 || this.textPassword.Text.Trim().Length == 0)
				{
					bCanContinue = false;
				}
			}
            if (bCanContinue && this.checkUseProxy.Checked)
			{
                if (this.txtPort.Text.Trim().Length == 0 || this.txtAddress.Text.Trim().Length == 0)
                {
                    bCanContinue = false;
                }
                else
                {
                    try
                    {
                        // The port must parse with Convert.ToInt32. "8080" passes, while "80a"
                        // throws FormatException and "99999999999" throws OverflowException, and
                        // both fail.
                        int iPort = System.Convert.ToInt32(this.txtPort.Text.Trim());
                    }
                    catch
                    {
                        bCanContinue = false;
                    }
                }
                if (bCanContinue && this.checkAuth.Checked)
				{
                    if (this.txtProxyPass.Text.Trim().Length == 0 || this.txtProxyUser.Text.Trim().Length == 0)
                    {
                        bCanContinue = false;
                    }
                }
            }

			if( !bCanContinue)
			{
				this.wizardControl.EnableNextButton = WizardControl.Status.No;
				this.wizardControl.EnableFinishButton = WizardControl.Status.No;
			}
			else
			{
				this.wizardControl.EnableNextButton = WizardControl.Status.Yes;
			}

			return bCanContinue;
		}


		/// <summary>
		/// Also sets the page titles. Returns false for a blank name or for one the manager already
		/// holds.
		/// </summary>
		private bool ValidatePage2()
		{
			m_NamePage.CaptionTitle = "Specify connection name";
			this.wizardControl.Title = "Specify connection name";
			string conName = this.textConnectionName.Text.Trim();
			if( conName.Trim() == "")
			{
				m_NamePage.SubTitle = "Connection name must be specified.";
				return false;
			}
			// When editing, the unchanged original name is accepted without a manager lookup,
			// because that lookup would find the connection itself.
			if( !this.m_bCreateNew && conName.Equals( this.m_originalConnectionName ))
			{
				m_NamePage.SubTitle = "";
				return true;				
			}
			
			bool bConnectionNameExists = m_libraryManager.hasConnectionWithName( conName );
			if( bConnectionNameExists)
			{
				m_NamePage.SubTitle = "A connection with name '" + conName + "' already exists. Enter another name.";
				return false;
			}

			m_NamePage.SubTitle = "";
			return true;
		}


		/// <summary>
		/// Builds the connection ID from host, identifier library name, project name and user, and
		/// rejects it if the manager already has that ID. When editing, the check is skipped if the
		/// ID is unchanged, so saving the same connection again is not flagged. Also sets Finish.
		/// </summary>
		private bool ValidatePage3()
		{
			bool bCanContinue = false;
			
			if( this.comboProjects.Items.Count == 0)
			{
				m_ProjectPage.SubTitle = "No project is available for current User. User must have a project to create a library connection.";
			}
			else if( this.comboProjects.SelectedIndex == -1)
			{
				m_ProjectPage.SubTitle = "Specify project";
				this.lblDesc.Text = "";
				bCanContinue = false;
			}
			else
			{
				// Relies on m_libraryProject having been set by the combo handler or
				// FillProjectsCombo for the current selection.
				this.lblDesc.Text = m_libraryProject.getDescription();
				string strLibraryID = LibraryUtils.getConnectionID( m_host, m_libraryIdentifier.getLibraryName(), m_libraryProject.getName(), m_userName );
				bool bLibraryIDExists = false;
				if( m_bCreateNew || !m_existingLib.getConnectionID().Equals( strLibraryID ))
				{
					bLibraryIDExists = m_libraryManager.hasLibraryWithID( strLibraryID );
				}

				if( bLibraryIDExists)
				{
					m_ProjectPage.SubTitle = "You have already created connection to library '"
						+ m_libraryIdentifier.getLibraryName()
						+ "', project '"
						+ m_libraryProject.getName()
						+ "' as '" 
						+ m_userName
						+ "'";

					bCanContinue = false;
				}
				else
				{
					m_ProjectPage.SubTitle = "";
					bCanContinue = true;
				}
			}

			if( bCanContinue)
			{
				this.wizardControl.EnableFinishButton = WizardControl.Status.Yes;
			}
			else
			{
				this.wizardControl.EnableFinishButton = WizardControl.Status.No;
			}

			return bCanContinue;
		}



		/// <summary>
		/// Index 0, 1 and 2 follow the order of the pages added in InitializeComponent.
		/// </summary>
		private void wizardControl_SelectionChanged(object sender, EventArgs e)
		{
			if( this.wizardControl.SelectedIndex == 0)
			{
				this.page1Entered();
			}
			else if( this.wizardControl.SelectedIndex == 1)
			{
				this.page2Entered();
			}
			else if( this.wizardControl.SelectedIndex == 2)
			{
				this.page3Entered();
			}
		}

		
		/// <summary>
		/// Update repaints the invalidated label at once instead of waiting for the message loop.
		/// </summary>
		public void OnCaptionChange(string TaskName)
		{
			progressTask.Text = TaskName;
			progressTask.Invalidate();
			progressTask.Update();
		}

		/// <summary>
		/// Finish is always off on page one; ValidatePage1 decides Next.
		/// </summary>
		private void page1Entered()
		{

			if( m_bCreateNew)
			{
				this.wizardControl.Title = "Create Library Connection";
				m_mainPage.CaptionTitle = "Create Library Connection";
				m_mainPage.SubTitle = "Create a new library connection.";
			}
			else
			{
				this.wizardControl.Title = "Edit Library Connection";
				m_mainPage.CaptionTitle = "Edit Library Connection";
				m_mainPage.SubTitle = String.Concat( "Edit the properties of ", m_originalConnectionName, " connection.");
			}
			
			this.wizardControl.EnableFinishButton = WizardControl.Status.No;
			this.ValidatePage1();
		}

		/// <summary>
		/// Applies the same shortcut as textConnectionName_TextChanged: with a single, already
		/// valid project, Finish replaces Next.
		/// </summary>
		private void page2Entered()
		{
			this.wizardControl.EnableFinishButton = WizardControl.Status.No;
			this.wizardControl.EnableNextButton = WizardControl.Status.Yes;

			if( !this.ValidatePage2() )
			{
				this.wizardControl.EnableNextButton = WizardControl.Status.No;
				return;
			}

			if( m_arrProjects != null && m_arrProjects.size() == 1 && m_libraryProject != null )
			{
				if( this.ValidatePage3() )
				{
					this.wizardControl.EnableFinishButton = WizardControl.Status.Yes;
					this.wizardControl.EnableNextButton = WizardControl.Status.No;
				}
			}
		}

		/// <summary>
		/// Refilling the combo clears it and applies the selection again, so the project page
		/// always reflects the latest test result.
		/// </summary>
		private void page3Entered()
		{
			try
			{
				this.wizardControl.Title = "Specify project";
				this.m_ProjectPage.CaptionTitle = "Specify project";
				FillProjectsCombo( m_arrProjects);
				this.wizardControl.EnableNextButton = WizardControl.Status.No;
				ValidatePage3();
			}
			catch( Exception ex)
			{
				logger.severe( CLASS_NAME, "page3Entered", ex.ToString() );
			}
		}


		/// <summary>
		/// In edit mode, preselects the dispatcher's stored project when any one of host, library
		/// name or user equals the stored value. Setting SelectedIndex raises
		/// comboProjects_SelectedIndexChanged, which updates m_libraryProject.
		/// </summary>
		private void FillProjectsCombo( java.util.ArrayList arrProjects)
		{
			this.comboProjects.Items.Clear();
			string strInitialSelectedProject = null;
			
			if( !m_bCreateNew )
			{
				if( m_host.Equals( m_existingLib.getHost() ) || m_libraryName.Equals( m_existingLib.getLibraryIdentifier().getLibraryName() ) || m_userName.Equals( m_existingLib.getUser() ) )
				{
					strInitialSelectedProject = m_existingLib.getLibraryProject().getName();
				}
			}

			if( arrProjects != null)
			{
				for( int i=0;i<arrProjects.size();i++)
				{
					LibraryProject project = (LibraryProject)arrProjects.get( i);
					string projectText = project.getName();
					this.comboProjects.Items.Add( projectText);

					if( strInitialSelectedProject != null && strInitialSelectedProject.Equals( projectText ))
					{
						this.comboProjects.SelectedIndex = i;
					}
				}

				// A single project is selected automatically and also assigned directly to
				// m_libraryProject.
				if( this.comboProjects.Items.Count == 1)
				{
					this.comboProjects.SelectedIndex = 0;
					m_libraryProject = (LibraryProject) arrProjects.get( 0);
				}
			}
		}

		/// <summary>
		/// If the identity is unchanged, only the name and proxy settings are updated, without a
		/// reconnect. Otherwise a connected library asks first. "No" leaves the dispatcher as it
		/// was, while "Yes" disconnects it, applies all settings and connects it again.
		/// </summary>
		public void performEditConnFinish()
		{
			string host = m_host;
			string libraryName = m_libraryIdentifier.getLibraryName();
			
			string user = m_userName;
			string pass = m_pass;
			string projectName = m_libraryProject.getName();

			// Applied before the identity check, so the choice is kept on the early-return path
			// too.
			m_existingLib.setSavePassword( m_savePassword);

			if( m_existingLib.isIdentical( host, libraryName, user, pass, projectName ) )
			{
				if( !m_existingLib.getConnectionName().Equals( m_connectionName ) )
				{
					m_existingLib.setConnectionName( m_connectionName );
				}
                m_existingLib.setUseProxy(m_isUseProxy);
                m_existingLib.setProxyHost(m_proxyHost);
                m_existingLib.setProxyPort(m_proxyPort);
                m_existingLib.setUseProxyAuth(m_isUseProxyAuth);
                m_existingLib.setProxyUserAccount(m_proxyUserAccount);
                m_existingLib.setProxyUserPassword(m_proxyUserPassword);
				return;
			}

			bool bContinue = true;
			bool bRefreshConn = false;
			if( m_existingLib.isConnected() )
			{
				DialogResult result = MessageBox.Show
					( System.String.Format( constRefreshCon, m_existingLib.getConnectionName() ),
					"Refresh Connection",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question );

				if( result == DialogResult.Yes)
				{
					bRefreshConn = true;
				}
				else
				{
					bContinue = false;
				}
			}

			if( bRefreshConn)
			{
				// A LibraryException while disconnecting is swallowed; the new settings are still
				// applied.
				try
				{
					m_libraryManager.disconnect( m_existingLib );
				}
				catch( LibraryException ex)
				{

				}
			}



			if( bContinue)
			{
				m_existingLib.setLibraryIdentifier( m_libraryIdentifier);
				m_existingLib.setLibraryProject( m_libraryProject);
				m_existingLib.setHost( m_host);
				m_existingLib.setUser( m_userName);
				m_existingLib.setSavePassword( m_savePassword );
				m_existingLib.setPassword( m_pass);
				m_existingLib.setConnectionName( m_connectionName);
                m_existingLib.setUseProxy(m_isUseProxy);
                m_existingLib.setProxyHost(m_proxyHost);
                m_existingLib.setProxyPort(m_proxyPort);
                m_existingLib.setUseProxyAuth(m_isUseProxyAuth);
                m_existingLib.setProxyUserAccount(m_proxyUserAccount);
                m_existingLib.setProxyUserPassword(m_proxyUserPassword);
				// Marks the dispatcher as changed only on the full-update path.
				m_existingLib.setModified( true );
			}

			if( bRefreshConn)
			{
				try
				{
					try
					{
						// Save-password is forced to true around connect and reset in the finally
						// block, so the stored flag ends as the user chose even if connect throws.
						m_existingLib.setSavePassword( true );
						m_libraryManager.setActiveLibraryConnection( m_existingLib.getConnectionName() );
						m_libraryManager.connect( m_existingLib );
					}
					catch( LibraryException ex)
					{

					}

				}
				finally
				{
					m_existingLib.setSavePassword( m_savePassword );
				}

			}

		}

		/// <summary>
		/// Proxy settings are set after the manager creates the dispatcher. A LibraryException is
		/// swallowed, which leaves m_createdLib null.
		/// </summary>
		public void performNewConnFinish()
		{
			string host = m_host;
			string libraryName = m_libraryIdentifier.getLibraryName();
			
			string user = m_userName;
			string pass = m_pass;
			string projectName = m_libraryProject.getName();


			try
			{
				//return new object
				m_createdLib = m_libraryManager.addLibraryDispatcher( m_libraryIdentifier,
					m_libraryProject,
					m_host,
					m_userName,
					m_pass,
					m_savePassword,
					m_connectionName);

                m_createdLib.setUseProxy(m_isUseProxy);
                m_createdLib.setProxyHost(m_proxyHost);
                m_createdLib.setProxyPort(m_proxyPort);
                m_createdLib.setUseProxyAuth(m_isUseProxyAuth);
                m_createdLib.setProxyUserAccount(m_proxyUserAccount);
                m_createdLib.setProxyUserPassword(m_proxyUserPassword);
			}
			catch( LibraryException ex)
			{

			}
		}

		private void wizardControl_FinishClick(object sender, EventArgs e)
		{
			if( !m_bCreateNew)
			{
				performEditConnFinish();
			}
			else
			{
				performNewConnFinish();
			}
		}


		#endregion Internal methods

		#region WizardPage event handlers (3)
		/// <summary>
		/// Shows or hides the proxy group. Its height, the dialog height and the user panel offset
		/// all change by the same 128 pixels, so these three numbers must stay in step.
		/// </summary>
		private void btAdvanced_Click(object sender, System.EventArgs e)
		{
			if( this.m_proxyPanel.Visible)
			{
				this.m_proxyPanel.Visible = false;
				this.m_proxyPanel.Height = 0;
				this.btAdvanced.Text = "Mor&e";
				this.btAdvanced.Image =  IconManager.GetMainImageList().Images[IconManager.getImageNum("arrow_down.gif")];;
				this.Height -= 128;
				this.m_UserPanel.Location = new Point( this.m_UserPanel.Location.X, this.m_UserPanel.Location.Y - 128 );

			}
			else
			{
				this.m_proxyPanel.Height = 128;
				this.m_proxyPanel.Visible = true;
				this.btAdvanced.Text = "L&ess";
				this.btAdvanced.Image =  IconManager.GetMainImageList().Images[IconManager.getImageNum("arrow_up.gif")];;
				this.Height += 128;
				this.m_UserPanel.Location = new Point( this.m_UserPanel.Location.X, this.m_UserPanel.Location.Y + 128 );
			}
		}

        /// <summary>
        /// The proxy user and password boxes follow the authentication box, not the proxy box.
        /// </summary>
        private void checkUseProxy_CheckedChanged(object sender, System.EventArgs e)
        {
            this.txtPort.Enabled = this.checkUseProxy.Checked;
            this.txtAddress.Enabled = this.checkUseProxy.Checked;
            this.checkAuth.Enabled = this.checkUseProxy.Checked;
            this.txtProxyUser.Enabled = this.checkAuth.Checked;
            this.txtProxyPass.Enabled = this.checkAuth.Checked;

			ValidatePage1();
        }

		/// <summary>
		/// Attached in InitializeComponent to the proxy address, port, user and password boxes.
		/// </summary>
		private void ProxyChanged(object sender, System.EventArgs e)
		{
			ValidatePage1();
		}

		private void checkAuth_CheckedChanged(object sender, System.EventArgs e)
		{
            this.txtProxyUser.Enabled = this.checkAuth.Checked;
            this.txtProxyPass.Enabled = this.checkAuth.Checked;
			ValidatePage1();
		}

		/// <summary>
		/// Captured on the page-one Next click and copied onto the dispatcher at Finish.
		/// </summary>
		private bool m_isUseProxy;
		private string m_proxyHost;
		private string m_proxyPort;
		private bool m_isUseProxyAuth;
		private string m_proxyUserAccount;
		private string m_proxyUserPassword;
		#endregion

		#region Designer code
		/// <summary>
		/// Adds the pages in the order main, name, project, which sets the indices used by the Next
		/// and selection handlers. The proxy group starts hidden at height 0, matching the
		/// collapsed "More" button.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LibraryConnectionWizard));
			this.m_mainPage = new WizardPage();
			this.m_UserPanel = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.progressTask = new System.Windows.Forms.Label();
			this.textPassword = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.rbhaveAccount = new System.Windows.Forms.RadioButton();
			this.checkSavePassword = new System.Windows.Forms.CheckBox();
			this.textAccount = new System.Windows.Forms.TextBox();
			this.rbAnonym = new System.Windows.Forms.RadioButton();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.m_proxyPanel = new System.Windows.Forms.GroupBox();
			this.label10 = new System.Windows.Forms.Label();
			this.checkAuth = new System.Windows.Forms.CheckBox();
			this.txtProxyPass = new System.Windows.Forms.TextBox();
			this.txtProxyUser = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txtPort = new System.Windows.Forms.TextBox();
			this.txtAddress = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.checkUseProxy = new System.Windows.Forms.CheckBox();
			this.btAdvanced = new System.Windows.Forms.Button();
			this.textLib = new System.Windows.Forms.TextBox();
			this.textHost = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.m_NamePage = new Crownwood.Magic.Controls.WizardPage();
			this.textConnectionName = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.m_ProjectPage = new Crownwood.Magic.Controls.WizardPage();
			this.lblDesc = new System.Windows.Forms.Label();
			this.comboProjects = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.m_mainPage.SuspendLayout();
			this.m_UserPanel.SuspendLayout();
			this.m_proxyPanel.SuspendLayout();
			this.m_NamePage.SuspendLayout();
			this.m_ProjectPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// wizardControl
			// 
			this.wizardControl.AssignDefaultButton = true;
			this.wizardControl.Picture = ((System.Drawing.Image)(resources.GetObject("wizardControl.Picture")));
			this.wizardControl.SelectedIndex = 1;
			this.wizardControl.Size = new System.Drawing.Size(512, 407);
			this.wizardControl.Visible = true;
			this.wizardControl.WizardPages.AddRange(new Crownwood.Magic.Controls.WizardPage[] {
																								  this.m_mainPage,
																								  this.m_NamePage,
																								  this.m_ProjectPage});
			this.wizardControl.NextClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_NextClick);
			this.wizardControl.FinishClick += new System.EventHandler(this.wizardControl_FinishClick);
			this.wizardControl.SelectionChanged += new System.EventHandler(this.wizardControl_SelectionChanged);
			// 
			// m_mainPage
			// 
			this.m_mainPage.CaptionTitle = "Create Library Connection";
			this.m_mainPage.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.m_UserPanel,
																					 this.m_proxyPanel,
																					 this.btAdvanced,
																					 this.textLib,
																					 this.textHost,
																					 this.label2,
																					 this.label1});
			this.m_mainPage.FullPage = false;
			this.m_mainPage.Name = "m_mainPage";
			this.m_mainPage.Selected = false;
			this.m_mainPage.Size = new System.Drawing.Size(512, 278);
			this.m_mainPage.SubTitle = "(Page Description not defined)";
			this.m_mainPage.TabIndex = 3;
			this.m_mainPage.Title = "";
			// 
			// m_UserPanel
			// 
			this.m_UserPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.label3,
																					  this.progressTask,
																					  this.textPassword,
																					  this.label4,
																					  this.rbhaveAccount,
																					  this.checkSavePassword,
																					  this.textAccount,
																					  this.rbAnonym,
																					  this.progressBar});
			this.m_UserPanel.Location = new System.Drawing.Point(8, 96);
			this.m_UserPanel.Name = "m_UserPanel";
			this.m_UserPanel.Size = new System.Drawing.Size(496, 180);
			this.m_UserPanel.TabIndex = 15;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(48, 64);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(104, 20);
			this.label3.TabIndex = 7;
			this.label3.Text = "User &Account:";
			// 
			// progressTask
			// 
			this.progressTask.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.progressTask.Location = new System.Drawing.Point(8, 144);
			this.progressTask.Name = "progressTask";
			this.progressTask.Size = new System.Drawing.Size(465, 16);
			this.progressTask.TabIndex = 12;
			this.progressTask.Visible = false;
			// 
			// textPassword
			// 
			this.textPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textPassword.Location = new System.Drawing.Point(152, 88);
			this.textPassword.Name = "textPassword";
			this.textPassword.PasswordChar = '*';
			this.textPassword.Size = new System.Drawing.Size(280, 21);
			this.textPassword.TabIndex = 10;
			this.textPassword.Text = "";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(48, 88);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(104, 21);
			this.label4.TabIndex = 8;
			this.label4.Text = "&Password:";
			// 
			// rbhaveAccount
			// 
			this.rbhaveAccount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.rbhaveAccount.Checked = true;
			this.rbhaveAccount.Location = new System.Drawing.Point(8, 24);
			this.rbhaveAccount.Name = "rbhaveAccount";
			this.rbhaveAccount.Size = new System.Drawing.Size(462, 30);
			this.rbhaveAccount.TabIndex = 5;
			this.rbhaveAccount.TabStop = true;
			this.rbhaveAccount.Text = "I have an account to this library";
			// 
			// checkSavePassword
			// 
			this.checkSavePassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.checkSavePassword.Checked = true;
			this.checkSavePassword.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkSavePassword.Location = new System.Drawing.Point(152, 112);
			this.checkSavePassword.Name = "checkSavePassword";
			this.checkSavePassword.Size = new System.Drawing.Size(280, 24);
			this.checkSavePassword.TabIndex = 11;
			this.checkSavePassword.Text = "Save Password";
			// 
			// textAccount
			// 
			this.textAccount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textAccount.Location = new System.Drawing.Point(152, 64);
			this.textAccount.Name = "textAccount";
			this.textAccount.Size = new System.Drawing.Size(280, 21);
			this.textAccount.TabIndex = 9;
			this.textAccount.Text = "";
			// 
			// rbAnonym
			// 
			this.rbAnonym.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.rbAnonym.Location = new System.Drawing.Point(8, 0);
			this.rbAnonym.Name = "rbAnonym";
			this.rbAnonym.Size = new System.Drawing.Size(462, 24);
			this.rbAnonym.TabIndex = 4;
			this.rbAnonym.Text = "Use Anonymous login";
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar.Location = new System.Drawing.Point(8, 160);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(465, 16);
			this.progressBar.TabIndex = 6;
			this.progressBar.Visible = false;
			// 
			// m_proxyPanel
			// 
			this.m_proxyPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.label10,
																					   this.checkAuth,
																					   this.txtProxyPass,
																					   this.txtProxyUser,
																					   this.label9,
																					   this.txtPort,
																					   this.txtAddress,
																					   this.label8,
																					   this.label7,
																					   this.checkUseProxy});
			this.m_proxyPanel.Location = new System.Drawing.Point(16, 88);
			this.m_proxyPanel.Name = "m_proxyPanel";
			this.m_proxyPanel.Size = new System.Drawing.Size(472, 0);
			this.m_proxyPanel.TabIndex = 14;
			this.m_proxyPanel.TabStop = false;
			this.m_proxyPanel.Text = "Proxy server";
			this.m_proxyPanel.Visible = false;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(272, 96);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(88, 20);
			this.label10.TabIndex = 9;
			this.label10.Text = "Password:";
			// 
			// checkAuth
			// 
			this.checkAuth.Enabled = false;
			this.checkAuth.Location = new System.Drawing.Point(8, 64);
			this.checkAuth.Name = "checkAuth";
			this.checkAuth.TabIndex = 8;
			this.checkAuth.Text = "Authentication";
			this.checkAuth.CheckedChanged += new System.EventHandler(this.checkAuth_CheckedChanged);
			// 
			// txtProxyPass
			// 
			this.txtProxyPass.Enabled = false;
			this.txtProxyPass.Location = new System.Drawing.Point(360, 96);
			this.txtProxyPass.Name = "txtProxyPass";
			this.txtProxyPass.PasswordChar = '*';
			this.txtProxyPass.Size = new System.Drawing.Size(104, 21);
			this.txtProxyPass.TabIndex = 7;
			this.txtProxyPass.Text = "";
			this.txtProxyPass.TextChanged += new System.EventHandler(this.ProxyChanged);
			// 
			// txtProxyUser
			// 
			this.txtProxyUser.Enabled = false;
			this.txtProxyUser.Location = new System.Drawing.Point(96, 96);
			this.txtProxyUser.Name = "txtProxyUser";
			this.txtProxyUser.Size = new System.Drawing.Size(152, 21);
			this.txtProxyUser.TabIndex = 6;
			this.txtProxyUser.Text = "";
			this.txtProxyUser.TextChanged += new System.EventHandler(this.ProxyChanged);
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, ((System.Byte)(204)));
			this.label9.Location = new System.Drawing.Point(398, 40);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(8, 23);
			this.label9.TabIndex = 5;
			this.label9.Text = ":";
			// 
			// txtPort
			// 
			this.txtPort.Enabled = false;
			this.txtPort.Location = new System.Drawing.Point(408, 40);
			this.txtPort.Name = "txtPort";
			this.txtPort.Size = new System.Drawing.Size(56, 21);
			this.txtPort.TabIndex = 4;
			this.txtPort.Text = "";
			this.txtPort.TextChanged += new System.EventHandler(this.ProxyChanged);
			// 
			// txtAddress
			// 
			this.txtAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtAddress.Enabled = false;
			this.txtAddress.Location = new System.Drawing.Point(88, 41);
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(304, 21);
			this.txtAddress.TabIndex = 3;
			this.txtAddress.Text = "";
			this.txtAddress.TextChanged += new System.EventHandler(this.ProxyChanged);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 96);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(80, 20);
			this.label8.TabIndex = 2;
			this.label8.Text = "User:";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 40);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(80, 20);
			this.label7.TabIndex = 1;
			this.label7.Text = "Address:";
			// 
			// checkUseProxy
			// 
			this.checkUseProxy.Location = new System.Drawing.Point(8, 16);
			this.checkUseProxy.Name = "checkUseProxy";
			this.checkUseProxy.Size = new System.Drawing.Size(272, 24);
			this.checkUseProxy.TabIndex = 0;
			this.checkUseProxy.Text = "Use Proxy";
			this.checkUseProxy.CheckedChanged += new System.EventHandler(this.checkUseProxy_CheckedChanged);
			// 
			// btAdvanced
			// 
			this.btAdvanced.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btAdvanced.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btAdvanced.Location = new System.Drawing.Point(416, 64);
			this.btAdvanced.Name = "btAdvanced";
			this.btAdvanced.Size = new System.Drawing.Size(72, 23);
			this.btAdvanced.TabIndex = 13;
			this.btAdvanced.Text = "Mor&e";
			this.btAdvanced.Click += new System.EventHandler(this.btAdvanced_Click);
			// 
			// textLib
			// 
			this.textLib.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textLib.Location = new System.Drawing.Point(120, 40);
			this.textLib.Name = "textLib";
			this.textLib.Size = new System.Drawing.Size(368, 21);
			this.textLib.TabIndex = 3;
			this.textLib.Text = "";
			// 
			// textHost
			// 
			this.textHost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textHost.Location = new System.Drawing.Point(120, 16);
			this.textHost.Name = "textHost";
			this.textHost.Size = new System.Drawing.Size(368, 21);
			this.textHost.TabIndex = 2;
			this.textHost.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(13, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 21);
			this.label2.TabIndex = 1;
			this.label2.Text = "&Library:";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(13, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "&Host:";
			// 
			// m_NamePage
			// 
			this.m_NamePage.CaptionTitle = "(Page Title)";
			this.m_NamePage.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.textConnectionName,
																					  this.label5});
			this.m_NamePage.FullPage = false;
			this.m_NamePage.Name = "m_NamePage";
			this.m_NamePage.Size = new System.Drawing.Size(512, 278);
			this.m_NamePage.SubTitle = "(Page Description not defined)";
			this.m_NamePage.TabIndex = 4;
			// 
			// textConnectionName
			// 
			this.textConnectionName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textConnectionName.Location = new System.Drawing.Point(160, 16);
			this.textConnectionName.Name = "textConnectionName";
			this.textConnectionName.Size = new System.Drawing.Size(336, 21);
			this.textConnectionName.TabIndex = 1;
			this.textConnectionName.Text = "";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(152, 21);
			this.label5.TabIndex = 0;
			this.label5.Text = "&Connection Name:";
			// 
			// m_ProjectPage
			// 
			this.m_ProjectPage.CaptionTitle = "(Page Title)";
			this.m_ProjectPage.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.lblDesc,
																						this.comboProjects,
																						this.label6});
			this.m_ProjectPage.FullPage = false;
			this.m_ProjectPage.Name = "m_ProjectPage";
			this.m_ProjectPage.Selected = false;
			this.m_ProjectPage.Size = new System.Drawing.Size(512, 278);
			this.m_ProjectPage.SubTitle = "(Page Description not defined)";
			this.m_ProjectPage.TabIndex = 5;
			// 
			// lblDesc
			// 
			this.lblDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblDesc.Location = new System.Drawing.Point(16, 56);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(472, 202);
			this.lblDesc.TabIndex = 2;
			// 
			// comboProjects
			// 
			this.comboProjects.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboProjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboProjects.Location = new System.Drawing.Point(96, 16);
			this.comboProjects.Name = "comboProjects";
			this.comboProjects.Size = new System.Drawing.Size(392, 21);
			this.comboProjects.TabIndex = 1;
			this.comboProjects.SelectedIndexChanged += new System.EventHandler(this.comboProjects_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(16, 18);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(72, 23);
			this.label6.TabIndex = 0;
			this.label6.Text = "&Project:";
			// 
			// LibraryConnectionWizard
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(512, 407);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.wizardControl});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LibraryConnectionWizard";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.m_mainPage.ResumeLayout(false);
			this.m_UserPanel.ResumeLayout(false);
			this.m_proxyPanel.ResumeLayout(false);
			this.m_NamePage.ResumeLayout(false);
			this.m_ProjectPage.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion Designer code
	
		#endregion Methods
	}
}
