using System;
using Crownwood.Magic.Controls;
using com.selrorex.VSAddIn.ExtensibilitySupport;
using com.selrorex.common.logging;
using com.selrorex.common.metadata.asset;
using com.selrorex.logidex.plugins.extensibility;
using com.selrorex.logidex.plugins.wizards.cm;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	/// <summary>
	/// Capture wizard page for editing the classifiers of the captured asset.
	/// </summary>
	public class ACW_ClassifiersPage : System.Windows.Forms.UserControl, ICaptureWizardPage
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private static string CLASS_NAME = "ClassifiersPage";
		private static Logger logger = Logger.getLogger(CLASS_NAME);

		private Controls.Cls.ClassifiersEditor classifierEditor;
 
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private WizardControl m_wizardControl = null;
		private WizardPage m_wizardPage = null;
		private ISession m_session = null;  

		private CaptureConfigurator m_captureConfigurator = null;

		/// <summary>
		/// Holds the author and vendor values picked here for the option page properties.
		/// </summary>
		private LOGIDEXOPTIONPAGELib.WizardOptionPagePropertiesClass m_wizardPageProps = new LOGIDEXOPTIONPAGELib.WizardOptionPagePropertiesClass();
 
		private delegate void UIOperation();


		/// <summary>
		/// Creates the classifiers page.
		/// </summary>
		public ACW_ClassifiersPage()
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
			this.Enter += new EventHandler(ClassifiersPage_Enter);
			this.Leave += new EventHandler(ClassifiersPage_Leave);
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
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.classifierEditor = new Controls.Cls.ClassifiersEditor();
			this.SuspendLayout();
			// 
			// classifierEditor
			// 
			this.classifierEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.classifierEditor.Name = "classifierEditor";
			this.classifierEditor.PropertySort = System.Windows.Forms.PropertySort.CategorizedAlphabetical;
			this.classifierEditor.ReadOnly = false;
			this.classifierEditor.Size = new System.Drawing.Size(360, 336);
			this.classifierEditor.TabIndex = 0;
			this.classifierEditor.ToolbarVisible = true;
			// 
			// ACW_ClassifiersPage
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																	this.classifierEditor});
			this.Name = "ACW_ClassifiersPage";
			this.Size = new System.Drawing.Size(464, 228);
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
			// Enter then Leave replays a visit, so the values are written even if the user never
			// opened this page.
			ClassifiersPage_Enter(this, new EventArgs());
			ClassifiersPage_Leave(this, new EventArgs());
		}	

		private void ClassifiersPage_Enter(object sender, EventArgs e)
		{
			try
			{
				this.m_wizardControl.Title = this.m_wizardPage.CaptionTitle;
				// Any failure, including a missing asset, is logged at info level and ignored so
				// the wizard can go on.
				classifierEditor.SetAssetMetadata(this.m_captureConfigurator.getCapturedAsset().getAssetMetadata());
			}
			catch (Exception ex)
			{
				// Ignore the error here -- just move on.
				if (logger.isLoggable(Level.INFO))
				{
					logger.info( CLASS_NAME, "ClassifiersPage_Enter", ex.ToString());
				}
			}
		}

		private void ClassifiersPage_Leave(object sender, EventArgs e)
		{
			try
			{
				java.util.Collection collectionAuthor = m_captureConfigurator.getClassifiers("author");
				java.util.Collection collectionVendor = m_captureConfigurator.getClassifiers("vendor");
				// Only the first classifier of each kind is used; an empty collection leaves the
				// stored value unchanged.
				if(collectionAuthor.size() > 0)
				{
					java.util.Iterator iter;
					iter = collectionAuthor.iterator();
					ICapturedClassifier classifier = (ICapturedClassifier)iter.next();
					// This compares references, not contents, so a non-empty value is written
					// whenever the returned string is not the same object as the literal.
					if(classifier.getValue() != "")
					{
						this.m_wizardPageProps.AuthorClassifier = classifier.getValue();
					}
				}
				if(collectionVendor.size() > 0)
				{
					java.util.Iterator iter;
					iter = collectionVendor.iterator();
					ICapturedClassifier classifier = (ICapturedClassifier)iter.next();
					if(classifier.getValue() != "")
					{
						this.m_wizardPageProps.VendorClassifier = classifier.getValue();
					}
				}

			}
			catch (Exception ex)
			{
				// Ignore the error here -- just move on.
				if (logger.isLoggable(Level.WARNING))
				{
					logger.info( CLASS_NAME, "ClassifiersPage_Leave", ex.ToString());
				}
			}
		}
	}
}
