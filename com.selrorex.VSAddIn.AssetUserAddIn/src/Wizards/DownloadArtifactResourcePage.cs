/*
 * A wizard page that lets the user pick a destination in the loaded projects and, when the
 * wizard's Finish button is clicked, adds a file into it. The file's path is read from the
 * session. Init must run first: it stores the session, wizard control and host page, subscribes
 * OnFinish to FinishClick, and fills the project tree. The tree's fill result sets IsValid, which
 * enables or disables Finish. OnEnter later reads IsValid to pick the title and guidance shown,
 * and Dispose removes the Finish subscription.
 */
namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{						
	using System;
    using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
	using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
	using com.selrorex.VSAddIn.AssetUserAddIn.Services;
	using com.selrorex.VSAddIn.ExtensibilitySupport;
	
	using com.selrorex.VSAddIn.Utility;
	
	using Crownwood.Magic.Controls;
	
	using EnvDTE;

    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

	public class DownloadArtifactResourcePage : System.Windows.Forms.UserControl, IExtensibleWizardPage
	{
		private System.Windows.Forms.Label label1;
		private com.selrorex.VSAddIn.Utility.ProjectTreeBrowser projectTreeBrowser;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private static String CLASS_NAME = "DownloadArtifactResourcePage";
		/// <summary>
		/// One logger shared by all instances, named after the class.
		/// </summary>
		private static com.selrorex.common.logging.Logger logger = com.selrorex.common.logging.Logger.getLogger(CLASS_NAME);

        public const String COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private com.selrorex.VSAddIn.AssetUserAddIn.Services.FrameworkObj m_framework;
		/// <summary>
		/// Set only through the IsValid property, so the Finish button state always matches it.
		/// </summary>
		private bool m_IsValid;

		com.selrorex.logidex.plugins.extensibility.ISession m_session = null;
		private WizardControl m_wizardControl = null;
		private WizardPage m_wizardPage = null;

		public DownloadArtifactResourcePage()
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
				// Dispose can run before Init has stored a wizard control, so the unsubscription
				// is guarded.
				if (m_wizardControl != null)
				{
					m_wizardControl.FinishClick -=new EventHandler(OnFinish);
				}

				if (components != null) 
				{
					components.Dispose();
				}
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
			this.label1 = new System.Windows.Forms.Label();
			this.projectTreeBrowser = new com.selrorex.VSAddIn.Utility.ProjectTreeBrowser();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(512, 16);
			this.label1.TabIndex = 3;
			this.label1.Text = "Select  destination:";
			// 
			// projectTreeBrowser
			// 
			this.projectTreeBrowser.Location = new System.Drawing.Point(12, 32);
			this.projectTreeBrowser.Name = "projectTreeBrowser";
			this.projectTreeBrowser.Size = new System.Drawing.Size(496, 224);
			this.projectTreeBrowser.TabIndex = 4;
			// 
			// DownloadArtifactResourcePage
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																														this.projectTreeBrowser,
																														this.label1});
			this.Name = "DownloadArtifactResourcePage";
			this.Size = new System.Drawing.Size(520, 272);
			this.Enter += new System.EventHandler(this.OnEnter);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Gets the IsValid property.  True if the page contents are valid.
		/// </summary>
		private bool IsValid
		{
			get {return m_IsValid;}
			set 
			{
				m_IsValid = value;
				// The setter writes to m_wizardControl, so assigning IsValid before Init stores
				// the control throws a NullReferenceException.
				if (m_IsValid)
				{
					m_wizardControl.EnableFinishButton = WizardControl.Status.Enable;
				}
				else
				{
					m_wizardControl.EnableFinishButton = WizardControl.Status.Disable;
				}
			}
		}

		private void OnEnter(object sender, System.EventArgs args)
		{
			m_wizardPage.CaptionTitle = "Downloading Resource";
			m_wizardControl.EnableNextButton = WizardControl.Status.Disable;

			// IsValid holds what FillProjects returned during Init; when false, the red title and
			// subtitle tell the user to open a project.
			if (!IsValid)
			{
                m_wizardControl.Title = "No projects loaded";
				m_wizardControl.TitleColor = System.Drawing.Color.Red;
                m_wizardPage.SubTitle = "Artifacts are downloaded into Projects.  Exit the wizard, open or create a project, and try again.";
			}
			else
			{
                m_wizardControl.Title = "Specify Destination";
				m_wizardControl.TitleColor = SystemColors.ControlText;
				m_wizardPage.SubTitle = "";
			}
		}

		/// <summary>
		/// Called when the user clicks the Finish button.  Adds the downloaded
		/// file to the selected project.
		/// </summary>
		private void OnFinish(object sender, System.EventArgs args)
		{	
			try
			{
				String fileToAdd = (String) m_session.getProperty(WizardConsts.DW_DOWNLOAD_ARTIFACT_TEMP_FILENAME);
				
				EnvDTE.ProjectItems projectItems = projectTreeBrowser.getActiveProjectItems();
				
				EnvDTE.ProjectItem itemExist = null;
				// Keeps everything after the last directory separator, for example "C:\tmp\a.cs"
				// becomes "a.cs". With no separator, LastIndexOf returns -1 and the whole string
				// is kept.
				String fileNameToAdd = fileToAdd.Substring(fileToAdd.LastIndexOf(Path.DirectorySeparatorChar) + 1);
				// EnvDTE collections are 1-based, so the index runs from 1 to Count. Only the
				// items in this collection are checked, not nested ones.
				for (int i = 1; i <= projectItems.Count; i++) 
				{
					String name = projectItems.Item(i).Name;

					// The comparison ignores case, so "A.cs" matches an existing "a.cs".
					if (String.Compare(name, fileNameToAdd, true) == 0)
					{
						itemExist = projectItems.Item(i);
						break;
					}
				}

				if (itemExist != null)
				{
					DialogResult result = MessageBox.Show(this, 

						"A File with the name '" + itemExist.Name + "' already exists. Do you want to replace it?",
						"File Exists",
						MessageBoxButtons.YesNoCancel);
					
                    // Only Yes replaces the file, deleting the existing item before copying. No
                    // and Cancel leave the project unchanged.
                    if (result == DialogResult.Yes)
					{
						itemExist.Delete();
						projectItems.AddFromFileCopy(fileToAdd);
					}
				}
				else
				{
					projectItems.AddFromFileCopy(fileToAdd);				
				}
			}
			catch (Exception e)
			{
				// Any failure here, such as a missing session property making Substring throw, is
				// shown and logged rather than rethrown.
				com.selrorex.VSAddIn.AssetUserAddIn.Dialogs.LibOperExceptionDialog dialog = 
					new com.selrorex.VSAddIn.AssetUserAddIn.Dialogs.LibOperExceptionDialog(
					LibraryMessages.GetString("ERROR_HEADER"), 
					"Failed to download Resource", 
					e.ToString());

				dialog.ShowDialog(this);
				logger.severe(e.ToString());
			}	
		}

		/// <summary>
		/// Gets the Control object.
		/// The wizard will retrieve this object when it needs to display the contents
		/// of the page.
		/// </summary>
		public Control Control
		{
			// The page itself is the control the wizard displays.
			get {return this;}
		}

		private void WizardPage_Init()
		{
			try 
			{								
				// Dispose removes this subscription.
				m_wizardControl.FinishClick += new EventHandler(OnFinish);

				m_framework = FrameworkObj.getInstance();
				// FillProjects' result decides validity and, through the IsValid setter, whether
				// Finish starts enabled.
				IsValid = projectTreeBrowser.FillProjects(m_framework.getApplicationObject(), true);
				
				if (IsValid)
				{
					if (projectTreeBrowser.getTreeViewProjects().Nodes.Count > 0) 
					{
						// Preselects the first top-level node and keeps it highlighted when the
						// tree loses focus, so a destination is visible without user action.
						projectTreeBrowser.getTreeViewProjects().HideSelection = false;
						projectTreeBrowser.getTreeViewProjects().SelectedNode = projectTreeBrowser.getTreeViewProjects().Nodes[0];
					}
				}			
			} 
			catch (Exception ex) 
			{
				logger.severe(CLASS_NAME, "ProjectPage_Init", ex.ToString());
				// Logged here, then passed on to Init's caller.
				throw ex;
			}
		}
		
		/// <summary>
		/// Called when the wizard is initializing
		/// </summary>
		/// <param name="session">Session object.</param>
		/// <param name="wizardControl">The wizard control.</param>
		/// <param name="wizardPage">The wizard page that holds this page.</param>
		public void Init(com.selrorex.logidex.plugins.extensibility.ISession session, WizardControl wizardControl, WizardPage wizardPage)
		{
			m_session = session;	
			m_wizardControl = wizardControl;
			m_wizardPage = wizardPage;
			// Must follow the field assignments, since the init code uses m_wizardControl and the
			// IsValid setter.
			WizardPage_Init();
		}
		
		/// <summary>
		/// Called when the wizard is finished.
		/// </summary>
		public void OnFinish()
		{
		}
	}
}
