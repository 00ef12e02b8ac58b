/*
 * Last wizard page for a .NET library download: it asks for a destination folder, copies the
 * downloaded file there, and can add it as a reference to open projects. Init stores the session,
 * wizard control and page, hooks Finish, pre-fills the folder with the stored reference path, and
 * fills a checkbox tree of open solutions. On Finish the folder must exist; the file named by the
 * session's temp-file property is copied in, the folder is saved as the new reference path, and
 * each checked solution's project gets a reference to the copy. Any failure is logged and shown in
 * an error dialog, not thrown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.selrorex.VSAddIn.ExtensibilitySupport;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport;
using com.selrorex.VSAddIn.AssetUserAddIn.Operations;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.common.logging;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.extensibility;

using Crownwood.Magic.Controls;
using com.selrorex.VSAddIn.Utility.ShellApi;
using com.selrorex.VSAddIn.Utility;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
using System.IO;



namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	/// <summary>
	/// Summary description for DownloadNETDllPage.
	/// </summary>
	public class DownloadNETDllPage : System.Windows.Forms.UserControl , IExtensibleWizardPage
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
		private static string CLASS_NAME = "DownloadNETDllPage";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button butBrowse;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox checkOpenSolutions;
		private com.selrorex.VSAddIn.Utility.ProjectTreeBrowser projectTreeBrowser;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Assigned only in Init; OnEnter and OnFinish dereference them.
		/// </summary>
		private ISession                m_session    = null;
		private WizardControl			m_wizardControl = null;
		private WizardPage              m_wizardPage = null;
		private System.Windows.Forms.TextBox destDirectory;
		private com.selrorex.VSAddIn.Utility.ShellApi.FolderBrowser folderBrowser;

		/// <summary>
		/// Set in Init and used by the Browse button to get the owner window handle, so browsing
		/// needs Init to have run.
		/// </summary>
		private FrameworkObj m_framework;
		
		public DownloadNETDllPage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		/// <summary>
		/// Detaching with a new delegate works because delegates compare equal when the target and
		/// method match, so the page stops receiving the shared control's Finish clicks once
		/// disposed.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (m_wizardControl != null) 
				{
					m_wizardControl.FinishClick -= new EventHandler(OnFinish);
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
			this.butBrowse = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkOpenSolutions = new System.Windows.Forms.CheckBox();
			this.projectTreeBrowser = new com.selrorex.VSAddIn.Utility.ProjectTreeBrowser();
			this.destDirectory = new System.Windows.Forms.TextBox();
			this.folderBrowser = new com.selrorex.VSAddIn.Utility.ShellApi.FolderBrowser();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(512, 24);
			this.label1.TabIndex = 3;
			this.label1.Text = "Select Destination Folder:";
			// 
			// butBrowse
			// 
			this.butBrowse.Location = new System.Drawing.Point(416, 40);
			this.butBrowse.Name = "butBrowse";
			this.butBrowse.Size = new System.Drawing.Size(92, 24);
			this.butBrowse.TabIndex = 5;
			this.butBrowse.Text = "Browse";
			this.butBrowse.Click += new System.EventHandler(this.butBrowse_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.checkOpenSolutions,
																					this.projectTreeBrowser});
			this.groupBox1.Location = new System.Drawing.Point(12, 64);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(496, 196);
			this.groupBox1.TabIndex = 16;
			this.groupBox1.TabStop = false;
			// 
			// checkOpenSolutions
			// 
			this.checkOpenSolutions.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.checkOpenSolutions.Location = new System.Drawing.Point(8, 12);
			this.checkOpenSolutions.Name = "checkOpenSolutions";
			this.checkOpenSolutions.Size = new System.Drawing.Size(496, 24);
			this.checkOpenSolutions.TabIndex = 17;
			this.checkOpenSolutions.Text = "Add reference to following solution(s):";
			this.checkOpenSolutions.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// projectTreeBrowser
			// 
			this.projectTreeBrowser.Location = new System.Drawing.Point(8, 40);
			this.projectTreeBrowser.Name = "projectTreeBrowser";
			this.projectTreeBrowser.Size = new System.Drawing.Size(480, 152);
			this.projectTreeBrowser.TabIndex = 16;
			// 
			// destDirectory
			// 
			this.destDirectory.Location = new System.Drawing.Point(12, 40);
			this.destDirectory.Name = "destDirectory";
			this.destDirectory.Size = new System.Drawing.Size(400, 20);
			this.destDirectory.TabIndex = 18;
			this.destDirectory.Text = "";
			this.destDirectory.Validating += new System.ComponentModel.CancelEventHandler(this.destDirectory_Validating);
			// 
			// folderBrowser
			// 
			this.folderBrowser.Description = "Select a folder below:";
			this.folderBrowser.OnInitialized += new FolderBrowser.InitializedHandler(folderBrowser_OnInitialized);
			// 
			// DownloadNETDllPage
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox1,
																		  this.butBrowse,
																		  this.label1,
																		  this.destDirectory});
			this.Name = "DownloadNETDllPage";
			this.Size = new System.Drawing.Size(520, 272);
			this.Enter += new System.EventHandler(this.OnEnter);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only an OK result updates the text box; cancelling keeps the typed path.
		/// </summary>
		private void butBrowse_Click(object sender, System.EventArgs e)
		{
			if (DialogResult.OK == folderBrowser.ShowDialog(m_framework.GetHandle()))
			{
				destDirectory.Text = folderBrowser.DirectoryPath;
			}
		}
		/// <summary>
		/// An empty or null name fails, because Directory.Exists returns false for both.
		/// </summary>
		private bool ValidDirectory(string DirName, out string errorMsg)
		{
			if (Directory.Exists(DirName))
			{
				errorMsg = "";
				return true;
			}
			else
			{
				errorMsg = "Directory with the name '" + DirName + "' does not exist";
				return false;
			}
		}

		/// <summary>
		/// Runs on the wizard control's Finish click, not through the parameterless OnFinish below.
		/// </summary>
		private void OnFinish(object sender, System.EventArgs args) 
		{
			if (logger.isLoggable(Level.FINER)){
				logger.entering(CLASS_NAME, "OnFinish");
			}

			try		
			{
				string destinationPath = "";
				string dirErrorMsg;
				// Checked again here because Finish can be clicked without the text box ever
				// raising Validating.
				if (!ValidDirectory(this.destDirectory.Text, out dirErrorMsg))
				{
					throw new Exception(dirErrorMsg);
				}
				try 
				{
					if (logger.isLoggable(Level.FINER)){
						logger.finer("before unzip operation");
					}
					
					// The session property holds the full path of the downloaded file, stored
					// there by an earlier step.
					string zipArchive = (string) m_session.getProperty(WizardConsts.DW_DOWNLOAD_ARTIFACT_TEMP_FILENAME);
					// Only the file name is kept from the source; for example a source of
					// C:\temp\a.dll and a folder of D:\lib give D:\lib\a.dll.
					destinationPath = Path.Combine(this.destDirectory.Text, Path.GetFileName (zipArchive));
					// If the file already sits in the chosen folder, the copy is skipped, since
					// copying a file onto itself would fail; the comparison is case-sensitive.
					if (String.Compare (zipArchive, destinationPath) != 0)
					{
						// Overwrite is enabled, so an existing file of the same name is replaced.
						File.Copy(zipArchive, destinationPath, true);
					}

					// Saved only after a successful copy, so the next run pre-fills this folder.
					RegistryConstants.setReferencePath(destDirectory.Text);

					if (logger.isLoggable(Level.FINER)){
						logger.finer("after unzip operation");
					}
					
				} 
				catch (Exception ex) 
				{
					logger.severe (ex.ToString());
					// The original error is logged on the line above; the user sees only this
					// generic message, and the reference step is skipped.
					throw new Exception ("Failed To UnZip artifact");
				
				}

				// When unchecked, the file is copied but no project references change.
				if(checkOpenSolutions.Checked)
				{
					System.Windows.Forms.TreeView treeViewProjects = this.projectTreeBrowser.getTreeViewProjects();
					foreach ( System.Windows.Forms.TreeNode solutionNode in treeViewProjects.Nodes)
					{
						// Only top-level solution nodes are checked; the browser is given the node
						// before the project is read from it.
						if ( solutionNode.Checked == true )
						{
							this.projectTreeBrowser.getActiveItems(solutionNode);
							EnvDTE.Project proj = this.projectTreeBrowser.getActiveProject();
							// The cast assumes a VSLangProj project; any other project type throws
							// and lands in the outer catch, ending the loop for the remaining
							// solutions.
							VSLangProj.VSProject activeVSProject = (VSLangProj.VSProject)proj.Object;
							if (logger.isLoggable(Level.FINER)){
								logger.finer("ActiveVSProject.References.Add before");
							}

							// The reference points at the copied file in the destination folder,
							// not at the temp download.
							activeVSProject.References.Add(destinationPath);
							if (logger.isLoggable(Level.FINER)){
								logger.finer("ActiveVSProject.References.Add after");
							}
						}
					}

					
				}
			} 
			catch (Exception ex) 
			{
				// The full exception text, including the nested message, goes to the dialog and
				// the log.
				LibOperExceptionDialog libOperExceptionDialog = new LibOperExceptionDialog (
					LibraryMessages.GetString("ERROR_HEADER"),
					"Failed to download Library", ex.ToString());
				libOperExceptionDialog.ShowDialog(this);
				logger.severe (ex.ToString());
			}
		
			if (logger.isLoggable(Level.FINER)){
				logger.exiting(CLASS_NAME, "OnFinish");
			}
		}

		/// <summary>
		/// When the folder dialog opens, it preselects the folder currently typed in the box.
		/// </summary>
		private void folderBrowser_OnInitialized(FolderBrowser sender, FolderBrowser.InitializedEventArgs args)
		{
			sender.SetSelection(args.hwnd, destDirectory.Text);
		}

		/// <summary>
		/// Keeps focus in the box until the folder exists. OnFinish also checks that the
		/// folder exists before copying.
		/// </summary>
		private void destDirectory_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string errorMsg; 

			if (!ValidDirectory(destDirectory.Text, out errorMsg))
			{
				e.Cancel = true;
				destDirectory.Select(0, destDirectory.Text.Length);
				destDirectory.Focus();
			}
		}

		/// <summary>
		/// The page is the last step, so Next is disabled and Finish enabled whenever focus enters
		/// it.
		/// </summary>
		private void OnEnter(object sender, System.EventArgs args) 
		{
			this.m_wizardPage.CaptionTitle = "Download Artifact";

			this.m_wizardControl.EnableNextButton = WizardControl.Status.No;
			this.m_wizardControl.EnableFinishButton = WizardControl.Status.Yes;
			this.m_wizardControl.Title = "Specify Destination";
			m_wizardControl.TitleColor = System.Drawing.SystemColors.ControlText;

			this.m_wizardPage.SubTitle = "";
		}


		#region IExtensibleWizardPage member
		public Control Control 
		{
			get 
			{
				return this;
			}
		}
		#endregion 

		#region IPlugin member
		/// <summary>
		/// Subscribes to Finish before filling the form, so the handler is already attached if a
		/// later step throws.
		/// </summary>
		private void DownloadNETDllPage_Init() 
		{
			try
			{
				this.m_wizardControl.FinishClick += new EventHandler(OnFinish);

				m_framework = FrameworkObj.getInstance();
				// The folder used last time is pre-filled, so a valid directory is usually already
				// present.
				destDirectory.Text = RegistryConstants.getReferencePath();
				TreeView treeViewProjects = this.projectTreeBrowser.getTreeViewProjects();
				treeViewProjects.CheckBoxes = true;
				this.projectTreeBrowser.FillProjects(m_framework.getApplicationObject(), false);
				// With no open projects, the option is unchecked and a placeholder node is shown;
				// otherwise every solution starts checked.
				if(treeViewProjects.Nodes.Count == 0)
				{
					checkOpenSolutions.Checked = false;
					treeViewProjects.Nodes.Add("No Projects Opened");
				}
				else
				{
					checkOpenSolutions.Checked = true;
					foreach (TreeNode node in treeViewProjects.Nodes)
					{
						node.Checked = true;
					}
				}
			}
			catch (Exception e)
			{
				logger.severe(CLASS_NAME, "DownloadNETDllPage_Init", e.ToString());
				// The error is logged and rethrown so that the caller of Init sees the failure.
				throw e;
			}
		}

		public void Init(ISession session, WizardControl  wizardControl, WizardPage wizardPage) 
		{
			this.m_session = session;
			this.m_wizardControl = wizardControl;
			this.m_wizardPage = wizardPage;

			DownloadNETDllPage_Init();
		}

		public void OnFinish()
		{
		}
		#endregion
	}
}
