using System;
using System.ComponentModel;
using System.Drawing;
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
	public class AAW_ArtifactTypePage_ByRef : System.Windows.Forms.UserControl, IAAWExtensibleArtifactWizControl
	{
		public const string COPYRIGHT = "Copyright (c) 2003,2004 SelroRex, Inc. All Rights Reserved.";

		private static string CLASS_NAME = "AAW_ArtifactTypePage_ByRef";
		private static Logger logger = Logger.getLogger( CLASS_NAME );

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.TextBox txtURL;
		private System.ComponentModel.Container components = null;

		private ISession					m_session					= null;
		private Crownwood.Magic.Controls.WizardControl	m_wizardControl;
		private IExtensibleArtifact			m_initialArtifact			= null;

		/// <summary>
		/// Page that takes the artifact as a web address. Its result always uses the resource
		/// category and carries no source file, only the reference text.
		/// </summary>
		public AAW_ArtifactTypePage_ByRef()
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
			this.txtURL = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// txtURL
			// 
			this.txtURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtURL.Location = new System.Drawing.Point(12, 12);
			this.txtURL.Name = "txtURL";
			this.txtURL.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
			this.txtURL.Size = new System.Drawing.Size(540, 20);
			this.txtURL.TabIndex = 13;
			this.txtURL.Text = "";
			this.txtURL.TextChanged += new System.EventHandler(this.txtURL_TextChanged);
			// 
			// AAW_ArtifactTypePage_ByRef
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.txtURL});
			this.Name = "AAW_ArtifactTypePage_ByRef";
			this.Size = new System.Drawing.Size(568, 152);
			this.VisibleChanged += new System.EventHandler(this.AAW_ArtifactTypePage_ByRef_VisibleChanged);
			this.Load += new System.EventHandler(this.URL_Load);
			this.Enter += new System.EventHandler(this.AAW_ArtifactTypePage_ByRef_Enter);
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
			string pageTitle = "URL";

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

			// The initial artifact must be set before init for the text box to be prefilled;
			// setting it later has no effect on the shown text.
			if( m_initialArtifact != null )
			{
				// Assigning Text raises TextChanged, so the Next button state is set here as well,
				// which is why the wizard control is stored first.
				this.txtURL.Text = m_initialArtifact.getReference();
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
			// The category is fixed to the resource constant whatever the initial artifact was,
			// and the entered text is stored unchanged as the reference, untrimmed.
			ExtensibleArtifact artifact = new ExtensibleArtifact(
				WizardConsts.CW_CONSTS_RESOURCE,
				WizardConsts.CW_CONSTS_RESOURCE,
				2,
				txtURL.Text,
				null );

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
		#endregion

		#region UI Events
		/// <summary>
		/// Runs on every keystroke, so m_wizardControl must already be set by init before the text
		/// can change.
		/// </summary>
		private void txtURL_TextChanged(object sender, System.EventArgs e)
		{
			m_wizardControl.EnableNextButton = ValidateControl() ?
				Crownwood.Magic.Controls.WizardControl.Status.Yes :
				Crownwood.Magic.Controls.WizardControl.Status.No;
		}

		private void URL_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Only checks that something other than white space was typed; the text is not checked for
		/// being a well-formed address.
		/// </summary>
		private bool ValidateControl()
		{
			bool valid = txtURL.Text.Trim().Length > 0;
			return valid;
		}

		/// <summary>
		/// Besides setting Next, moves focus to Next when the page is complete and back to the text
		/// box otherwise.
		/// </summary>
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
				txtURL.Focus();
			}
		}

		/// <summary>
		/// Re-evaluated each time the page is shown, because the text may have been filled in while
		/// the page was hidden.
		/// </summary>
		private void AAW_ArtifactTypePage_ByRef_VisibleChanged(object sender, System.EventArgs e)
		{
			if( this.Visible )
				setNextButtonStatus();
		}

		private void AAW_ArtifactTypePage_ByRef_Enter(object sender, System.EventArgs e)
		{
		}
		#endregion
	}
}
