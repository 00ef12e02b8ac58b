/*
 * Final page of a capture wizard that lets the user choose what happens to the captured asset and
 * passes that choice to the shared CaptureConfigurator. Init stores the session and wizard
 * controls and hooks the Enter and Leave handlers. setCaptureConfigurator must also be called
 * before the page is entered, since both handlers read the configurator. Entering shows one of two
 * panels, depending on whether the configurator reports a valid capture, and on the first entry
 * fills defaults from the option page properties. Leaving turns the controls into a bit-combined
 * save action and, for a valid capture, a submission note. OnFinish replays Enter then Leave on
 * the UI thread so these values are written even if the page was never visited.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web;


using Crownwood.Magic.Controls;

using com.selrorex.common.logging;
using com.selrorex.logidex.plugins.extensibility;
using com.selrorex.logidex.plugins.wizards.cm;
using com.selrorex.VSAddIn.ExtensibilitySupport;


namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
    public class ACW_FinishPage : System.Windows.Forms.UserControl, ICaptureWizardPage, IExtensibleWizardPage
    {
        public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
        private delegate void UIOperation();

        // Logger for this class
        private static string CLASS_NAME = "FinishPage";
        private static Logger logger = Logger.getLogger(CLASS_NAME);

		private System.Windows.Forms.RadioButton radioSaveAndEdit;
        private System.Windows.Forms.RadioButton radioPublish;
		private System.Windows.Forms.Panel panelValid;
		private System.Windows.Forms.Panel panelNotValid;
        private System.Windows.Forms.CheckBox checkEditAsset;
        private System.Windows.Forms.TextBox textSubmissionNote;
		private System.ComponentModel.Container components = null;

		// IWizardPage specific variables
		private Crownwood.Magic.Controls.WizardControl m_wizardControl = null;
		private Crownwood.Magic.Controls.WizardPage m_wizardPage = null;
		private ISession m_session = null;
		private CaptureConfigurator m_captureConfigurator = null;        
		/// <summary>
		/// Stays true until the first Enter runs; it decides both whether defaults are filled in
		/// and, in _UIOperation, whether the submission dialog is flagged as needed.
		/// </summary>
		private bool m_isFirstTime = true;
        /// <summary>
        /// Read on the first Enter for the AutoSubmit default and the submission note template.
        /// </summary>
        LOGIDEXOPTIONPAGELib.CaptureOptionPageProperties m_PageProps = 
            new LOGIDEXOPTIONPAGELib.CaptureOptionPagePropertiesClass();


		public ACW_FinishPage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		////////////////////////////////////////////////////////////////////
		// Section: IWizardPage specific methods

		public System.Windows.Forms.Control Control
		{
			get
			{
				return (System.Windows.Forms.Control)this;
			}
		}

        public void Init(
			ISession session, 
			Crownwood.Magic.Controls.WizardControl wizardControl, 
			Crownwood.Magic.Controls.WizardPage wizardPage)
		{
			m_session = session;
			m_wizardControl = wizardControl;
			m_wizardPage = wizardPage;
			// Handlers are attached here rather than in the constructor, so the Enter and Leave
			// logic only runs once the session and wizard controls are set.
			this.Enter += new System.EventHandler(this.FinishPage_Enter);
			this.Leave += new System.EventHandler(this.FinishPage_Leave);
		}
		
		public void setCaptureConfigurator(
			CaptureConfigurator captureConfigurator)
		{
			m_captureConfigurator = captureConfigurator;
		}

		////////////////////////////////////////////////////////////////////
		// Section: Clean up any resources being used.

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Removing with a new delegate works because delegates compare equal by target and
				// method, so these match the ones added in Init.
				this.Enter -= new System.EventHandler(this.FinishPage_Enter);
				this.Leave -= new System.EventHandler(this.FinishPage_Leave);
				if( components != null )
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
			this.panelValid = new System.Windows.Forms.Panel();
			this.textSubmissionNote = new System.Windows.Forms.TextBox();
			this.radioSaveAndEdit = new System.Windows.Forms.RadioButton();
			this.radioPublish = new System.Windows.Forms.RadioButton();
			this.panelNotValid = new System.Windows.Forms.Panel();
			this.checkEditAsset = new System.Windows.Forms.CheckBox();
			this.panelValid.SuspendLayout();
			this.panelNotValid.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelValid
			// 
			this.panelValid.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.textSubmissionNote,
																					  this.radioSaveAndEdit,
																					  this.radioPublish});
			this.panelValid.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelValid.Name = "panelValid";
			this.panelValid.Size = new System.Drawing.Size(494, 248);
			this.panelValid.TabIndex = 7;
			// 
			// textSubmissionNote
			// 
			this.textSubmissionNote.AcceptsReturn = true;
			this.textSubmissionNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textSubmissionNote.Location = new System.Drawing.Point(8, 56);
			this.textSubmissionNote.Multiline = true;
			this.textSubmissionNote.Name = "textSubmissionNote";
			this.textSubmissionNote.Size = new System.Drawing.Size(478, 184);
			this.textSubmissionNote.TabIndex = 9;
			this.textSubmissionNote.Text = "";
			// 
			// radioSaveAndEdit
			// 
			this.radioSaveAndEdit.Location = new System.Drawing.Point(8, 8);
			this.radioSaveAndEdit.Name = "radioSaveAndEdit";
			this.radioSaveAndEdit.Size = new System.Drawing.Size(464, 24);
			this.radioSaveAndEdit.TabIndex = 8;
			this.radioSaveAndEdit.Text = "Edit asset when this wizard closes";
			this.radioSaveAndEdit.CheckedChanged += new System.EventHandler(this.radioSaveAndEdit_CheckedChanged);
			// 
			// radioPublish
			// 
			this.radioPublish.Location = new System.Drawing.Point(8, 32);
			this.radioPublish.Name = "radioPublish";
			this.radioPublish.Size = new System.Drawing.Size(464, 24);
			this.radioPublish.TabIndex = 7;
			this.radioPublish.Text = "Submit asset to the Library when this wizard closes";
			// 
			// panelNotValid
			// 
			this.panelNotValid.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.checkEditAsset});
			this.panelNotValid.Location = new System.Drawing.Point(8, 16);
			this.panelNotValid.Name = "panelNotValid";
			this.panelNotValid.Size = new System.Drawing.Size(494, 216);
			this.panelNotValid.TabIndex = 8;
			// 
			// checkEditAsset
			// 
			this.checkEditAsset.Location = new System.Drawing.Point(8, 8);
			this.checkEditAsset.Name = "checkEditAsset";
			this.checkEditAsset.Size = new System.Drawing.Size(416, 32);
			this.checkEditAsset.TabIndex = 0;
			this.checkEditAsset.Text = "Edit asset when this wizard closes";
			// 
			// ACW_FinishPage
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelValid,
																		  this.panelNotValid});
			this.Name = "ACW_FinishPage";
			this.Size = new System.Drawing.Size(494, 248);
			this.panelValid.ResumeLayout(false);
			this.panelNotValid.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public void OnFinish()
		{
			// Invoke runs the operation synchronously on the thread that owns this control, which
			// is needed because the operation reads and writes controls.
			this.Invoke(new UIOperation(this._UIOperation));
		}

		private void _UIOperation()
		{
			// Checked before FinishPage_Enter runs, since that handler clears the flag; true here
			// means the page was never entered, so the user never saw the defaults that Enter is
			// about to fill in.
			if (m_isFirstTime)
			{
				m_session.setProperty(WizardConsts.CW_SUBMISSION_DIALOG_NEEDED,true);
			}
			else
			{
				m_session.setProperty(WizardConsts.CW_SUBMISSION_DIALOG_NEEDED,false);
			}

			// Calling Enter then Leave directly ensures the defaults exist and the save action
			// reaches the configurator.
			this.FinishPage_Enter(this, new EventArgs());
			this.FinishPage_Leave(this, new EventArgs());
		}
		
        ////////////////////////////////////////////////////////////////////////////
		// Section: Event handlers

		private void FinishPage_Enter(object sender, EventArgs e)
		{
			m_wizardControl.Title = m_wizardPage.CaptionTitle;

			// Next stays disabled on this page whichever panel is shown.
			m_wizardControl.EnableNextButton = WizardControl.Status.No;
			if (m_captureConfigurator.isValid())
			{
				panelValid.Visible = true;
				panelNotValid.Visible = false;
			}
			else
			{
				panelValid.Visible = false;
				panelNotValid.Visible = true;
			}
			
			if (m_isFirstTime)
			{
				checkEditAsset.Checked = true;

                // AutoSubmit picks which radio starts checked; the note box is enabled only with
                // the publish option, matching radioSaveAndEdit_CheckedChanged.
                if (m_PageProps.AutoSubmit)
                {
				    radioPublish.Checked = true;
				    textSubmissionNote.Enabled = true;
                }
                else
                {
				    radioSaveAndEdit.Checked = true;
				    textSubmissionNote.Enabled = false;                    
                }
                // Default text for the submission note:
                // "Submitted 1/16/2001 at 12:00 PM"
                string local_defaultSubmissionNote = m_PageProps.DefaultSubmissionNote;
                // An empty configured note falls back to the built-in template; both placeholders
                // are replaced in whatever text is used, and text without them is kept unchanged.
                if (local_defaultSubmissionNote ==  "")
                {
                    local_defaultSubmissionNote = "Submitted [TODAYDATE] at [TODAYTIME]";
                }
                // Replace "[TODAYDATE]" with actual date
                local_defaultSubmissionNote = local_defaultSubmissionNote.Replace("[TODAYDATE]",System.DateTime.Now.ToShortDateString());
                // Replace "[TODAYTIME]" with actual time
                local_defaultSubmissionNote = local_defaultSubmissionNote.Replace("[TODAYTIME]",System.DateTime.Now.ToShortTimeString());

				textSubmissionNote.Text = local_defaultSubmissionNote;
			}
			m_isFirstTime = false;
		}

		private void FinishPage_Leave(object sender, EventArgs e)
		{      
			if (m_captureConfigurator.isValid())
			{
				// Bit 1 is always set; publish adds 2 and the other choice adds 4, giving 1|2 = 3
				// or 1|4 = 5.
				int saveAction = 1;
				if (radioPublish.Checked)
				{
					saveAction = saveAction | 2;
				}
				else
				{
					saveAction = saveAction | 4;
				}
				m_captureConfigurator.setSaveAction(saveAction);
				m_captureConfigurator.setSubmissionNote(textSubmissionNote.Text);
			}
			else
			{
				// With an invalid capture the result can only be 1, or 1|4 = 5 when the box is
				// checked, and no submission note is passed.
				int saveAction = 1;
                if (checkEditAsset.Checked)
                {
                    saveAction = saveAction | 4;
                }
				m_captureConfigurator.setSaveAction(saveAction);
			}
		}

		private void radioSaveAndEdit_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both radios sit in panelValid, so unchecking this one means radioPublish is checked
			// and the note becomes editable.
			this.textSubmissionNote.Enabled = !this.radioSaveAndEdit.Checked;
		}

	}

}
