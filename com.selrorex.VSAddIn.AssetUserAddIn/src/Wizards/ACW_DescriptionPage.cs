using System;
using Crownwood.Magic.Controls;
using com.selrorex.VSAddIn.ExtensibilitySupport;
using com.selrorex.common.logging;
using com.selrorex.common.metadata.asset;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.extensibility;
using com.selrorex.logidex.plugins.wizards.cm;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	/// <summary>
	/// Capture wizard page for entering the description and overview of the captured asset.
	/// </summary>
	public class ACW_DescriptionPage : System.Windows.Forms.UserControl, ICaptureWizardPage
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private static string CLASS_NAME = "DescriptionPage";
		private static Logger logger = Logger.getLogger(CLASS_NAME);

		private System.Windows.Forms.TextBox textOverview;
		private System.Windows.Forms.TextBox textDescription;
		private System.Windows.Forms.Label labelOverview;
		private System.Windows.Forms.Label labelDescription;
 
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private WizardControl m_wizardControl = null;
		private WizardPage m_wizardPage = null;
		private ISession m_session = null;  

		private CaptureConfigurator m_captureConfigurator = null;
		private bool m_entered = false;
 
		private delegate void UIOperation();

		/// <summary>
		/// Creates the description page.
		/// </summary>
		public ACW_DescriptionPage()
		{

			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Gets the control the wizard will place on the page
		/// </summary>
		public System.Windows.Forms.Control Control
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
			this.Enter += new EventHandler(DescriptionPage_Enter);
			this.Leave += new EventHandler(DescriptionPage_Leave);
		}

		/// <summary>
		/// This object is shared by all of our object contributors an can be 
		/// used to access any applicable state related to asset capture attributes.
		/// </summary>
		/// <param name="captureConfigurator"></param>
		public void setCaptureConfigurator( CaptureConfigurator captureConfigurator)
		{
			this.m_captureConfigurator = captureConfigurator;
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
			this.textOverview = new System.Windows.Forms.TextBox();
			this.textDescription = new System.Windows.Forms.TextBox();
			this.labelOverview = new System.Windows.Forms.Label();
			this.labelDescription = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// textOverview
			// 
			this.textOverview.AcceptsReturn = true;
			this.textOverview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textOverview.Location = new System.Drawing.Point(111, 96);
			this.textOverview.Multiline = true;
			this.textOverview.Name = "textOverview";
			this.textOverview.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textOverview.Size = new System.Drawing.Size(376, 128);
			this.textOverview.TabIndex = 7;
			this.textOverview.Text = "";
			// 
			// textDescription
			// 
			this.textDescription.AcceptsReturn = true;
			this.textDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textDescription.Location = new System.Drawing.Point(111, 8);
			this.textDescription.MaxLength = 480;
			this.textDescription.Multiline = true;
			this.textDescription.Name = "textDescription";
			this.textDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textDescription.Size = new System.Drawing.Size(376, 80);
			this.textDescription.TabIndex = 6;
			this.textDescription.Text = "";
			// 
			// labelOverview
			// 
			this.labelOverview.Location = new System.Drawing.Point(7, 104);
			this.labelOverview.Name = "labelOverview";
			this.labelOverview.Size = new System.Drawing.Size(97, 24);
			this.labelOverview.TabIndex = 5;
			this.labelOverview.Text = "Overview:";
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(7, 16);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(97, 24);
			this.labelDescription.TabIndex = 4;
			this.labelDescription.Text = "Description:";
			// 
			// ACW_DescriptionPage
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																	this.textOverview,
																																	this.textDescription,
																																	this.labelOverview,
																																	this.labelDescription});
			this.Name = "ACW_DescriptionPage";
			this.Size = new System.Drawing.Size(494, 248);
			this.ResumeLayout(false);
		}
		#endregion


		public void OnFinish()
		{
			Invoke(new UIOperation(_UIOperation));
		}

		// Should only be called from OnFinish();
		private void _UIOperation()
		{
			// Enter then Leave replays a visit, so the boxes are loaded from the configurator and
			// Leave writes them back. While the page is still entered, Enter is skipped so Leave
			// commits the typed values instead of reloading over them.
			if (!m_entered)
				DescriptionPage_Enter(this, new EventArgs());
			DescriptionPage_Leave(this, new EventArgs());
		}	

		private void DescriptionPage_Enter(object sender, EventArgs e)
		{
			// The boxes are reloaded from the configurator on every Enter, so they always show the
			// stored values.
			this.textOverview.Text = m_captureConfigurator.getAssetOverview();
			this.textDescription.Text = m_captureConfigurator.getAssetDescription();
			this.m_wizardControl.Title = this.m_wizardPage.CaptionTitle;
			m_entered = true;
		}

		private void DescriptionPage_Leave(object sender, EventArgs e)
		{
			m_entered = false;
			try
			{
				// A blank or whitespace-only description is replaced with a fixed text, so the
				// stored description is never empty.
				string chkStr = this.textDescription.Text.Trim();
				if (chkStr.Equals(""))
				{
					m_captureConfigurator.setAssetDescription("Description not provided.");
				}
				else
				{
					m_captureConfigurator.setAssetDescription(chkStr);
				}

				// only make an overview if the user provided something
				if (this.textOverview.Text != "")
				{
					m_captureConfigurator.setAssetOverview(this.textOverview.Text);
				}
				else
				{
					// must make a valid overview, even if none is provided, because the asset editor requires it.
					m_captureConfigurator.setAssetOverview( " ");
				}
			}
			catch (CaptureConfiguratorException ex)
			{
				// Configurator rejections are logged by message only, and the page is left without
				// raising an error.
				logger.info( CLASS_NAME, "DescriptionPage_Leave", ex.getMessage());
			}
			catch (Exception ex)
			{
				// Ignore the error here -- just move on.
				logger.info( CLASS_NAME, "DescriptionPage_Leave", ex.ToString());
			}
		}
	}
}
