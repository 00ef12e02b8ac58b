/*
 * Builds the first Add Asset Wizard page, where a combo box picks which artifact control is shown
 * in the panel below it. Init must run before the page is entered. It stores the session, wizard
 * control and page, and disables Next and Finish. It then calls init on each artifact control,
 * adds the control hidden and docked, and maps its combo index to the control. Finally it picks a
 * default selection and subscribes OnNext to the wizard's Next click. Changing the selection hides
 * the previous control and shows the new one. Next stores the selected control's result artifact
 * in the session.
 */
using java.util;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Crownwood.Magic.Controls;

using com.selrorex.common.logging;
using com.selrorex.common.metadata;
using com.selrorex.logidex.plugins.extensibility;

using com.selrorex.VSAddIn.ExtensibilitySupport;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	/// <summary>
	/// Codebase of the Add Asset Wizard's first page allowing the user to 
	/// select the type of artifact being added to LogiDex.
	/// </summary>
	public class AAW_ArtifactTypePage : System.Windows.Forms.UserControl, IExtensibleWizardPage
	{
		
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private System.Windows.Forms.ComboBox cmbArtTypes;
		private System.Windows.Forms.Label labelArtifactType;
		private System.Windows.Forms.Panel panelMain;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Used as the logger name.
		/// </summary>
		private static String CLASS_NAME = "AAW_TypePage";
        private static Logger logger = Logger.getLogger(CLASS_NAME);

        /// <summary>
        /// Key is the combo item index that Items.Add returns, value is the artifact control added
        /// at that index; OnNext and setControlVisibility look controls up by the current index.
        /// </summary>
        private java.util.HashMap m_artTypesMap = new java.util.HashMap();
        /// <summary>
        /// -1 means no control has been shown yet, so the first selection change hides nothing.
        /// </summary>
        private int m_lastSelectedIndex = -1;

        private java.util.Collection m_extensibleArtifactControls = null;
        private IAAWExtensibleArtifactWizControl m_defaultControl = null;

        private ISession m_session = null;
        private WizardControl m_wizardControl = null;
        private WizardPage m_wizardPage = null;


		/// <summary>
		/// A null collection is accepted; Init then falls back to a list holding only the default
		/// control.
		/// </summary>
		public AAW_ArtifactTypePage(java.util.Collection extensibleArtifactControls, IAAWExtensibleArtifactWizControl defaultControl)
		{
			InitializeComponent();

            m_extensibleArtifactControls = extensibleArtifactControls;
            m_defaultControl = defaultControl;
		}

        /// <summary>
        /// Makes a Candidate show in list controls by its schema type name, through ToString.
        /// </summary>
        private class CandidateWrapper
        {
            private Candidate m_candidate;

            public CandidateWrapper(Candidate candidate)
            {
                m_candidate = candidate;
            }

            public Candidate Candidate { get { return m_candidate; } }

            public override string ToString()
            {
                return m_candidate.getSchemaTypeName();
            }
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
            this.cmbArtTypes = new System.Windows.Forms.ComboBox();
            this.labelArtifactType = new System.Windows.Forms.Label();
            this.panelMain = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // cmbArtTypes
            // 
            this.cmbArtTypes.Location = new System.Drawing.Point(144, 8);
            this.cmbArtTypes.Name = "cmbArtTypes";
            this.cmbArtTypes.Size = new System.Drawing.Size(312, 21);
            this.cmbArtTypes.TabIndex = 0;
            // 
            // labelArtifactType
            // 
            this.labelArtifactType.Location = new System.Drawing.Point(12, 12);
            this.labelArtifactType.Name = "labelArtifactType";
            this.labelArtifactType.Size = new System.Drawing.Size(120, 16);
            this.labelArtifactType.TabIndex = 1;
            this.labelArtifactType.Text = "ArtifactType:";
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMain.Location = new System.Drawing.Point(8, 40);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(576, 224);
            this.panelMain.TabIndex = 2;
            // 
            // AAW_ArtifactTypePage
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panelMain,
            this.labelArtifactType,
            this.cmbArtTypes});
            this.Name = "AAW_ArtifactTypePage";
            this.Size = new System.Drawing.Size(592, 272);
            this.Enter += new System.EventHandler(this.OnEnter);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Entering the page sets the wizard title and the page caption, title and subtitle, so
        /// m_wizardControl and m_wizardPage must already be set by Init.
        /// </summary>
        private void OnEnter(object sender, System.EventArgs e)
        {
            m_wizardControl.Title = "Identify Your Artifact";
            m_wizardPage.CaptionTitle = "Identify Your Artifact";
            m_wizardPage.SubTitle = "An Artifact can be a file, URL, or a description.";
            m_wizardPage.Title = "Identify Your Artifact";
        }

        /// <summary>
        /// Reads the selected index, looks up its control and stores that control's result artifact
        /// in the session under AAW_EXTENSIBLE_ARTIFACT; the Next click is not cancelled here.
        /// </summary>
        public void OnNext(object sender, CancelEventArgs cancelEvent)
        {
            int selInd = cmbArtTypes.SelectedIndex;
            IAAWExtensibleArtifactWizControl control = (IAAWExtensibleArtifactWizControl)m_artTypesMap.get(selInd);
            IExtensibleArtifact artifact = control.getResultArtifact();

            m_session.setProperty(WizardConsts.AAW_EXTENSIBLE_ARTIFACT, artifact);
        }

        #region IExtensibleWizardPage Members
        public System.Windows.Forms.Control Control { get { return this; } }

        /// <summary>
        /// Init calls this last, so OnNext is subscribed after the combo box has its first
        /// selection.
        /// </summary>
        public void WizardPage_Init() 
        {
            m_wizardControl.NextClick += new System.ComponentModel.CancelEventHandler(OnNext);
        }

        public void Init(ISession session, WizardControl wizardControl, WizardPage wizardPage)
        {
            m_session = session;
            m_wizardControl = wizardControl;
            m_wizardPage = wizardPage;

            // Both buttons start disabled; an artifact control can turn Next back on, as the
            // description control does when its text is non-blank.
            m_wizardControl.EnableFinishButton = WizardControl.Status.No;
            m_wizardControl.EnableNextButton = WizardControl.Status.No;

            this.SuspendLayout();

            // Items are cleared, but the map and the panel keep whatever an earlier Init put
            // there.
            cmbArtTypes.Items.Clear();

            if (m_extensibleArtifactControls == null)
            {
                m_extensibleArtifactControls = new java.util.ArrayList();
                m_extensibleArtifactControls.add(m_defaultControl);
            }

            if (m_extensibleArtifactControls != null)
            {
                Iterator it = m_extensibleArtifactControls.iterator();

                while (it.hasNext())
                {
                    IAAWExtensibleArtifactWizControl wizardControlExtension =
                        (IAAWExtensibleArtifactWizControl) it.next();
                    // The wizard session is passed here, so the artifact controls receive the
                    // wizard session.
                    wizardControlExtension.init(m_session,m_wizardControl, m_wizardPage);
                    // Each control starts hidden and fills the panel, so only the selected one can
                    // be seen.
                    Control c = (Control) wizardControlExtension.getControl();
                    c.Visible = false;
                    c.Location = new System.Drawing.Point(0, 0); ;
                    c.Dock = System.Windows.Forms.DockStyle.Fill;

                    panelMain.Controls.Add(c);

                    // The combo text is the control's title, and the index Items.Add returns
                    // becomes the map key.
                    int index = cmbArtTypes.Items.Add(wizardControlExtension.getTitle());
                    m_artTypesMap.put(index, wizardControlExtension);
                }

                int defaultIndex = -1;
                if (m_defaultControl != null)
                {
                    Control c = (Control) m_defaultControl.getControl();
                    // FindString returns the first item whose text starts with the default
                    // control's Name, ignoring case; -1 means no item matched.
                    defaultIndex = cmbArtTypes.FindString(c.Name);
                }

                // The handler is attached before SelectedIndex is set, so the first selection
                // shows its control through cmbArtTypes_SelectedIndexChanged.
                cmbArtTypes.SelectedIndexChanged += new System.EventHandler(this.cmbArtTypes_SelectedIndexChanged);

                if (defaultIndex == -1)
                {
                    cmbArtTypes.SelectedIndex = 0;
                }
                else
                {
                    cmbArtTypes.SelectedIndex = defaultIndex;
                }

                // With a single artifact type there is nothing to choose, so the combo box is
                // disabled.
                if (cmbArtTypes.Items.Count == 1)
                {
                    cmbArtTypes.Enabled = false;
                }
            }

            this.ResumeLayout(true);
            WizardPage_Init();
        }

        public void OnFinish()
        {
        }
        #endregion

        #region Controls state bookkeeping methods.
        /// <summary>
        /// The control is brought to front when shown, so it sits above the other docked controls
        /// in the panel.
        /// </summary>
        private void setControlVisibility(int index, bool isVisible)
        {
            IAAWExtensibleArtifactWizControl control = (IAAWExtensibleArtifactWizControl)m_artTypesMap.get(index);
            Control c = (Control) control.getControl();
            c.Visible = isVisible;
            if (isVisible) c.BringToFront();
        }

        /// <summary>
        /// Runs only when the index really changed. It hides the old control, shows the new one,
        /// records the index, then invalidates and updates so the panel repaints at once.
        /// </summary>
        private void cmbArtTypes_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_lastSelectedIndex != cmbArtTypes.SelectedIndex)
            {
                if (m_lastSelectedIndex != -1)
                {
                    setControlVisibility(m_lastSelectedIndex, false);
                }
                setControlVisibility(cmbArtTypes.SelectedIndex, true);
                m_lastSelectedIndex = cmbArtTypes.SelectedIndex;

                Invalidate(true);
                Update();
            }
        }
        #endregion
    }
}
