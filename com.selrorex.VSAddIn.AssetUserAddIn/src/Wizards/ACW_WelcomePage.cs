/*
 * Shows the wizard's welcome page, with a box the user can tick to hide it in future. Init keeps
 * the session, the wizard control and the page wrapper, hooks the Enter handler and calls an empty
 * init step. On Enter the wizard title comes from the page caption, Next is enabled and Finish
 * disabled. Ticking or clearing the box writes SkipWelcome through a new capture option page
 * properties object. OnFinish does nothing, and the capture configurator is stored without being
 * read here.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.selrorex.VSAddIn.ExtensibilitySupport;
using com.selrorex.logidex.plugins.extensibility;
using com.selrorex.common.logging;
using EnvDTE;

using com.selrorex.logidex.plugins.wizards.cm;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	public class ACW_WelcomePage : System.Windows.Forms.UserControl, ICaptureWizardPage, IExtensibleWizardPage
	{
		private static string CLASS_NAME = "FinishPage";

		private static Logger logger = Logger.getLogger(CLASS_NAME);

		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox checkSkipWelcome;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Set by Init; ACW_WelcomePage_Enter dereferences these, so Init must run before the page
		/// is entered.
		/// </summary>
		private Crownwood.Magic.Controls.WizardControl m_wizardControl = null;
		private Crownwood.Magic.Controls.WizardPage m_wizardPage = null;
		private com.selrorex.logidex.plugins.extensibility.ISession m_session = null;
		private com.selrorex.logidex.plugins.wizards.cm.CaptureConfigurator m_captureConfigurator = null;

		public ACW_WelcomePage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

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

		#region ICaptureWizardPage Members

		public Control Control
		{
			get
			{
				return (Control)this;
			}
		}

		public void Init(com.selrorex.logidex.plugins.extensibility.ISession session, Crownwood.Magic.Controls.WizardControl wizardControl, Crownwood.Magic.Controls.WizardPage wizardPage)
		{
			// save the wizard
			m_session        = session;
			m_wizardControl  = wizardControl;
			m_wizardPage     = wizardPage;
			
			// wire our own enter event
			this.Enter += new EventHandler(ACW_WelcomePage_Enter);
			WelcomePage_Init();
		}

		public void setCaptureConfigurator( CaptureConfigurator captureConfigurator )
		{
			m_captureConfigurator = captureConfigurator;
		}

		public void OnFinish()
		{
		}

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ACW_WelcomePage));
			this.label3 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.checkSkipWelcome = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label3.Location = new System.Drawing.Point(192, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(320, 48);
			this.label3.TabIndex = 8;
			this.label3.Text = "Welcome to the Asset Creation Wizard";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(204)));
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(164, 312);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 7;
			this.pictureBox1.TabStop = false;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label2.Location = new System.Drawing.Point(192, 144);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(320, 104);
			this.label2.TabIndex = 6;
			this.label2.Text = "Information from your Solution, Project, or settings will be used to populate the" +
				" contents of the Asset.  You can later edit the Asset to add more information.";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label1.Location = new System.Drawing.Point(192, 80);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(320, 64);
			this.label1.TabIndex = 5;
			this.label1.Text = "This wizard will lead you through the necessary steps to create an Asset.  ";
			// 
			// checkSkipWelcome
			// 
			this.checkSkipWelcome.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.checkSkipWelcome.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.checkSkipWelcome.Location = new System.Drawing.Point(192, 248);
			this.checkSkipWelcome.Name = "checkSkipWelcome";
			this.checkSkipWelcome.Size = new System.Drawing.Size(320, 64);
			this.checkSkipWelcome.TabIndex = 9;
			this.checkSkipWelcome.Text = "Do not show this Welcome page again";
			this.checkSkipWelcome.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.checkSkipWelcome.CheckedChanged += new System.EventHandler(this.checkSkipWelcome_CheckedChanged);
			// 
			// ACW_WelcomePage
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.checkSkipWelcome,
																		  this.label3,
																		  this.pictureBox1,
																		  this.label2,
																		  this.label1});
			this.Name = "ACW_WelcomePage";
			this.Size = new System.Drawing.Size(528, 312);
			this.Enter += new System.EventHandler(this.ACW_WelcomePage_Enter);
			this.ResumeLayout(false);

		}
		#endregion

		private void WelcomePage_Init()
		{
		}

		private void checkSkipWelcome_CheckedChanged(object sender, EventArgs e)
		{
			// A fresh properties object is created on each change, and the setting is written
			// through it rather than kept on this page.
			LOGIDEXOPTIONPAGELib.ICaptureOptionPageProperties captureOptions = new LOGIDEXOPTIONPAGELib.CaptureOptionPagePropertiesClass();

			captureOptions.SkipWelcome = this.checkSkipWelcome.Checked;
		}

		private void ACW_WelcomePage_Enter(object sender, EventArgs e)
		{
			// Next yes, Finish no: from the welcome page the user can only move forward, not end
			// the wizard.
			m_wizardControl.Title = m_wizardPage.CaptionTitle;
			m_wizardControl.EnableNextButton   = Crownwood.Magic.Controls.WizardControl.Status.Yes;
			m_wizardControl.EnableFinishButton = Crownwood.Magic.Controls.WizardControl.Status.No;

		} // ACW_WelcomePage_Enter

	}
}
