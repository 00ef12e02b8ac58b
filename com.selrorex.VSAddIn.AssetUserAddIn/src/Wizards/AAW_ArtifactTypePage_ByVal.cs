using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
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
	public class AAW_ArtifactTypePage_ByVal : System.Windows.Forms.UserControl, IAAWExtensibleArtifactWizControl
	{
		public const string COPYRIGHT = "Copyright (c) 2003,2004 SelroRex, Inc. All Rights Reserved.";

		private static string CLASS_NAME = "AAW_ArtifactTypePage_ByVal";
		private static Logger logger = Logger.getLogger( CLASS_NAME );

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.Button btBrowse;
		private System.Windows.Forms.TextBox txtFile;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.ComponentModel.Container components = null;

		private ISession					m_session			= null;
		private string						INITIAL_CATEGORY	= WizardConsts.CW_CONSTS_RESOURCE;
		private Crownwood.Magic.Controls.WizardControl	m_wizardControl;
		private IExtensibleArtifact			m_initialArtifact	= null;

		/// <summary>
		/// Page that takes the artifact as a local file. The file name without extension becomes
		/// the reference and the full path the source file.
		/// </summary>
		public AAW_ArtifactTypePage_ByVal()
		{
			InitializeComponent();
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
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btBrowse = new System.Windows.Forms.Button();
			this.txtFile = new System.Windows.Forms.TextBox();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.errorProvider = new System.Windows.Forms.ErrorProvider();
			this.SuspendLayout();
			// 
			// btBrowse
			// 
			this.btBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btBrowse.Location = new System.Drawing.Point(456, 12);
			this.btBrowse.Name = "btBrowse";
			this.btBrowse.Size = new System.Drawing.Size(96, 24);
			this.btBrowse.TabIndex = 16;
			this.btBrowse.Text = "Browse...";
			this.btBrowse.Click += new System.EventHandler(this.btBrowse_Click);
			// 
			// txtFile
			// 
			this.txtFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.errorProvider.SetIconAlignment(this.txtFile, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtFile.Location = new System.Drawing.Point(12, 12);
			this.txtFile.Name = "txtFile";
			this.txtFile.Size = new System.Drawing.Size(436, 20);
			this.txtFile.TabIndex = 15;
			this.txtFile.Text = "";
			this.txtFile.Validating += new System.ComponentModel.CancelEventHandler(this.txtFile_Validating);
			this.txtFile.TextChanged += new System.EventHandler(this.txtFile_TextChanged);
			// 
			// errorProvider
			// 
			this.errorProvider.DataMember = null;
			// 
			// AAW_ArtifactTypePage_ByVal
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btBrowse,
																		  this.txtFile});
			this.Name = "AAW_ArtifactTypePage_ByVal";
			this.Size = new System.Drawing.Size(568, 152);
			this.VisibleChanged += new System.EventHandler(this.AAW_ArtifactTypePage_ByVal_VisibleChanged);
			this.Enter += new System.EventHandler(this.AAW_ArtifactTypePage_ByVal_Enter);
			this.ResumeLayout(false);

		}
		#endregion

		#region Implemented Interface Methods.
		/// <summary>
		/// Interface method.
		/// </summary>
		public object getControl()
		{
			return this;
		}

		/// <summary>
		/// Interface method.
		/// </summary>
		public string getTitle()
		{
			string pageTitle = "File";

			return pageTitle;
		}

		/// <summary>
		/// Called by wizard framework to initialize the control after construction.
		/// </summary>
		/// <param name="session"> The ISession instance.</param>
		/// <param name="wizardControl">The wizard control.</param>
		/// <param name="parentPage">The parent page.</param>
		public void init( ISession session, Object wizardControl, Object parentPage )
		{
			string method = "init()";

			m_session = session;

			m_wizardControl = (Crownwood.Magic.Controls.WizardControl)wizardControl;

			// Prefills with the source file of the initial artifact, which must be set before
			// init.
			if( m_initialArtifact != null )
			{
				// Assigning Text raises TextChanged, which uses m_wizardControl, so the assignment
				// must stay after the cast above.
				this.txtFile.Text = m_initialArtifact.getSourceFile();
			}
		}

		/// <summary>
		/// Called by wizard framework to determine if the option is enabled.
		/// </summary>
		public bool isEnabled()
		{
			return true;
		}
		
		/// <summary>
		/// Set the initial artifact.
		/// </summary>
		/// <param name="artifact">The initial artifact.</param>
		public void setInitialArtifact( IExtensibleArtifact artifact )
		{
			m_initialArtifact = artifact;
		}
		
		/// <summary>
		/// Get the initial artifact.
		/// </summary>
		/// <returns>The initial artifact.</returns>
		public IExtensibleArtifact getInitialArtifact()
		{
			return m_initialArtifact;
		}

		/// <summary>
		/// Return the result artifact.
		/// </summary>
		/// <returns>An instance of IExtensibleArtifact.</returns>
		public IExtensibleArtifact getResultArtifact()
		{
			// Keeps the category of the initial artifact when editing one; a new artifact falls
			// back to the resource category.
			string category = INITIAL_CATEGORY;
			
			if( m_initialArtifact != null )
				category = m_initialArtifact.getArtifactCategory();

			// For example "C:\docs\spec.doc" gives the reference "spec" and the source file
			// "C:\docs\spec.doc". An empty path gives an empty reference.
			ExtensibleArtifact artifact = new ExtensibleArtifact(
				category,
				category,
				1,
				System.IO.Path.GetFileNameWithoutExtension( txtFile.Text ),
				txtFile.Text );

			return artifact;
		}

		/// <summary>
		/// Get the hover text for the mouse hover event.
		/// </summary>
		/// <returns>Text string used for the hover text when in the 
		/// selection window.</returns>
		public string getHoverText()
		{
			return null;
		}

		/// <summary>
		/// Called when the OK button is pressed.
		/// </summary>
		public void completeWork()
		{
		}

		/// <summary>
		/// Only checks for non-empty text while typing, so Next can be enabled for a path that does
		/// not exist; the existence check happens on Validating and when the page is shown.
		/// </summary>
		private void txtFile_TextChanged(object sender, System.EventArgs e)
		{
			if( txtFile.Text.Length > 0 )
			{
				m_wizardControl.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
			}
			else
			{
				m_wizardControl.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
			}
		}
		#endregion

		#region UI Events
		private void btBrowse_Click(object sender, System.EventArgs e)
		{
			openFileDialog.FileName = txtFile.Text;
			// Owned by the wizard control so the dialog stays modal to the wizard.
			DialogResult r = openFileDialog.ShowDialog( m_wizardControl );
			// A cancelled dialog leaves the typed path unchanged.
			if( r == DialogResult.OK )
			{
				txtFile.Text = openFileDialog.FileName;
			}
		}

		private bool ValidateControl()
		{
			bool valid = false;
			string file = txtFile.Text;
			
			// Relative paths are resolved against the current working directory, and an empty or
			// invalid path simply counts as not existing.
			if( File.Exists( file ) )
			{
				valid = true;
			}
			return valid;
		}

		/// <summary>
		/// The event is never cancelled, so focus can still leave the box with a missing file; only
		/// the Next button reflects the result.
		/// </summary>
		private void txtFile_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if( ValidateControl() )
			{
				m_wizardControl.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
			}
			else
			{
				m_wizardControl.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
			}
    	}
		#endregion

		private void setNextButtonStatus()
		{
			if( ValidateControl() )
			{
				m_wizardControl.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
				m_wizardControl.NextButton.Focus();
			}
			else
			{
				m_wizardControl.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
				txtFile.Focus();
			}
		}

		/// <summary>
		/// Re-checks that the file exists each time the page becomes visible, since it may have
		/// changed while the page was hidden.
		/// </summary>
		private void AAW_ArtifactTypePage_ByVal_VisibleChanged(object sender, System.EventArgs e)
		{
			if( this.Visible )
				setNextButtonStatus();
		}

		private void AAW_ArtifactTypePage_ByVal_Enter(object sender, System.EventArgs e)
		{
		}
	}
}
