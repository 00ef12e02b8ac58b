/*
 * Lets the user describe an artifact as free text, shown in the wizard under the title
 * "Description". init stores the session and wizard control and fills the text box from an initial
 * artifact, so setInitialArtifact must come before init for that prefill to appear. Next is
 * enabled only while the text has non-whitespace content. The check runs on each text change and
 * again each time the control becomes visible. getResultArtifact wraps the text as typed in a new
 * ExtensibleArtifact.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Crownwood.Magic.Controls;

using com.selrorex.logidex.plugins.extensibility;
using com.selrorex.common.logging;

using com.selrorex.VSAddIn.ExtensibilitySupport;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	/// <summary>
	/// Artifact control of the Add Asset Wizard that lets the user 
	/// describe the artifact being added to LogiDex in plain text.
	/// </summary>
	public class AAW_ArtifactTypePage_ByDesc : System.Windows.Forms.UserControl, IAAWExtensibleArtifactWizControl
	{
		
		public const string COPYRIGHT = "Copyright (c) 2003,2004 SelroRex, Inc. All Rights Reserved.";

        private static String CLASS_NAME = "AAW_ArtifactTypePage_ByDesc";
        private static Logger logger = Logger.getLogger(CLASS_NAME);

        private System.Windows.Forms.TextBox txtDescription;
        /// <summary>
        /// Set only by init; the text-change and visibility handlers use it to turn Next on or off.
        /// </summary>
        private Crownwood.Magic.Controls.WizardControl m_wizardControl;

        private System.ComponentModel.Container components = null;

        private ISession m_session = null;
        /// <summary>
        /// Read only by init and getInitialArtifact; changing it after init does not update the
        /// text box.
        /// </summary>
        private IExtensibleArtifact m_initialArtifact = null;

		public AAW_ArtifactTypePage_ByDesc()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.txtDescription.Location = new System.Drawing.Point(12, 12);
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDescription.Size = new System.Drawing.Size(544, 160);
			this.txtDescription.TabIndex = 12;
			this.txtDescription.Text = "";
			this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
			// 
			// AAW_ArtifactTypePage_ByDesc
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.txtDescription});
			this.Name = "AAW_ArtifactTypePage_ByDesc";
			this.Size = new System.Drawing.Size(568, 184);
			this.VisibleChanged += new System.EventHandler(this.AAW_ArtifactTypePage_ByDesc_VisibleChanged);
			this.Enter += new System.EventHandler(this.AAW_ArtifactTypePage_ByDesc_Enter);
			this.ResumeLayout(false);

		}
		#endregion

        #region IAAWExtensibleArtifactWizControl Members
        public object getControl()
        {
            return this;
        }

        public string getTitle()
        {
            string sTitle = "Description";
            return sTitle;
        }

        /// <summary>
        /// The session is the one the artifact type page passes. An initial
        /// artifact set beforehand pre-fills the text.
        /// </summary>
        public void init(ISession session, object wizardControl, object parentPage)
        {
            m_session = session;
            // The object passed in must be a WizardControl, or this cast throws
            // InvalidCastException.
            m_wizardControl = (WizardControl)wizardControl;

            if (m_initialArtifact != null)
            {
                // The initial artifact's reference becomes the description text.
                txtDescription.Text = m_initialArtifact.getReference();
            }
        }

        public bool isEnabled()
        {
            return true;
        }

        public void setInitialArtifact(IExtensibleArtifact artifact)
        {
            m_initialArtifact = artifact;
        }

        public IExtensibleArtifact getInitialArtifact()
        {
            return m_initialArtifact;
        }

        public IExtensibleArtifact getResultArtifact()
        {
            // Each call builds a new artifact from the current text, untrimmed, so leading and
            // trailing spaces are kept.
            ExtensibleArtifact ea = new ExtensibleArtifact(WizardConsts.CW_CONSTS_RESOURCE,
                WizardConsts.CW_CONSTS_RESOURCE,
                3,
                txtDescription.Text,
                null);
            return (IExtensibleArtifact)ea;
        }

        public string getHoverText()
        {
            return null;
        }

        public void completeWork() { }
        
        #endregion

        private void txtDescription_TextChanged(object sender, System.EventArgs e)
        {
            // Keeps Next in step with the text on every keystroke without moving focus.
            m_wizardControl.EnableNextButton = ValidateControl() ? WizardControl.Status.Yes : WizardControl.Status.No;
        }

        private bool ValidateControl()
        {
            // Whitespace-only text counts as empty: "  " trims to length 0 and is invalid, while "
            // a " is valid.
            bool bValid = (txtDescription.Text.Trim().Length > 0);
            return bValid;
        }

        /// <summary>
        /// Also moves focus to Next when the text is valid, or to the text box when it is not, so
        /// the user lands where input is needed.
        /// </summary>
        private void setNextButtonStatus()
        {
            if (ValidateControl())
            {
                m_wizardControl.EnableNextButton = WizardControl.Status.Yes;
                m_wizardControl.NextButton.Focus();
            }
            else
            {
                m_wizardControl.EnableNextButton = WizardControl.Status.No;
                txtDescription.Focus();
            }
        }

        private void AAW_ArtifactTypePage_ByDesc_VisibleChanged(object sender, System.EventArgs e)
        {
            // Runs only when the control becomes visible, for example when the artifact type page
            // shows it for the chosen type.
            if (this.Visible)
            {
                setNextButtonStatus();
            }
        }

        private void AAW_ArtifactTypePage_ByDesc_Enter(object sender, System.EventArgs e)
        {
        }

	}
}
