/*
 * Turns a downloaded, zipped project artifact into projects in the Visual Studio solution. Init
 * stores the session and wizard controls, then unpacks the archive into a temporary folder,
 * records each project file found there and each project already in the open solution, picks
 * default destinations, and subscribes OnFinish to the wizard's Finish button. The two radio
 * buttons share one destination box, and separate fields remember each mode's directory and the
 * new solution name so switching modes restores them. OnFinish copies the unpacked files, deletes
 * the temporary folder, and then adds projects to the current solution or to a newly created one.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using EnvDTE;

using com.selrorex.VSAddIn.ExtensibilitySupport;
using com.selrorex.common;
using com.selrorex.common.logging;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.Utility.ShellApi;
using com.selrorex.VSAddIn.Utility;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
using com.selrorex.logidex.plugins.extensibility;

using Crownwood.Magic.Controls;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	public class DownloadArtifactProjectPage : System.Windows.Forms.UserControl, com.selrorex.VSAddIn.ExtensibilitySupport.IExtensibleWizardPage
	{
		public const string COPYRIGHT = "Copyright (c) 2003 Example Software, Inc. All Rights Reserved.";
		
		private static string CLASS_NAME = "DownloadArtifactProjectPage";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		private const int MAX_CHARS = 130;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.RadioButton addToSolutionRadioButton;
		private System.Windows.Forms.RadioButton closeSolutionRadioButton;
		private System.Windows.Forms.Label newSolutionNameLabel;
		private System.Windows.Forms.TextBox newSolutionNameTextBox;
		private FolderBrowser folderBrowser;

		private EnvDTE._DTE m_DTE = null;
		private Crownwood.Magic.Controls.WizardControl m_wizardControl = null;
		private Crownwood.Magic.Controls.WizardPage m_wizardPage = null;

		private string m_tempDirName;
		private System.Windows.Forms.TextBox nameTextBox;
		private System.Windows.Forms.Label nameLabel;

		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox destDirectory;
		/// <summary>
		/// ProjectFileRecord entries for the unpacked project files, named relative to the temp
		/// folder; OnFinish combines each relative name with the destination to locate the copied
		/// file.
		/// </summary>
		private java.util.ArrayList m_CandidateProjects = new java.util.ArrayList();
		private System.Windows.Forms.Button butBrowse;
		private System.Windows.Forms.Panel panelProjectDirName;
		/// <summary>
		/// Records for projects already in the open solution, excluding solution-item folders; in
		/// add mode a candidate whose name appears here is not added again.
		/// </summary>
		private java.util.ArrayList m_ExistingProjects = new java.util.ArrayList();
		private FrameworkObj m_framework;
		/// <summary>
		/// Cleared by unzipArtifact on failure; IsValid reads it, so Finish stays disabled whenever
		/// the page is entered after a failed unzip.
		/// </summary>
		private bool m_isCorrectZipFile = true;
		private Solution m_solution = null;
		private char[] m_restrictedSymbols = new char[] {'\\', '/', ':', '*', '?', '"','<', '>', '|' };

		/// <summary>
		/// Destination remembered per mode: DestDirectory_TextChanged writes the field for the
		/// checked mode, and closeSolutionRadioButton_CheckedChanged puts it back into the text
		/// box.
		/// </summary>
		private string m_AddToSolutionDirectory = "";
		private string m_CloseSolutionDirectory = "";
		/// <summary>
		/// Kept apart from the text box because add mode empties the box; switching back to create
		/// mode restores the name from here.
		/// </summary>
		private string m_NewSolutionName = "";
		private string m_assetName;

		private ISession m_session=null;

		public DownloadArtifactProjectPage()
		{
			if(logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME,"DownloadArtifactProjectPage");
			}

			InitializeComponent();
			// No radio button is checked yet, so the solution name box starts disabled until
			// ProjectPage_Init picks a mode.
			newSolutionNameTextBox.Enabled = closeSolutionRadioButton.Checked;

			if(logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME,"DownloadArtifactProjectPage");
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(m_wizardControl != null)
				{
					// The subscription is made at the end of ProjectPage_Init; removing it stops
					// the wizard control from keeping this page as a Finish handler after
					// disposal.
					m_wizardControl.FinishClick -= new EventHandler(this.OnFinish);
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
            this.addToSolutionRadioButton = new System.Windows.Forms.RadioButton();
			this.closeSolutionRadioButton = new System.Windows.Forms.RadioButton();
			this.newSolutionNameLabel = new System.Windows.Forms.Label();
			this.newSolutionNameTextBox = new System.Windows.Forms.TextBox();
            this.folderBrowser = new com.selrorex.VSAddIn.Utility.ShellApi.FolderBrowser();
			this.panelProjectDirName = new System.Windows.Forms.Panel();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.nameLabel = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.destDirectory = new System.Windows.Forms.TextBox();
			this.butBrowse = new System.Windows.Forms.Button();
			this.panelProjectDirName.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// addToSolutionRadioButton
			// 
			this.addToSolutionRadioButton.Location = new System.Drawing.Point(12, 48);
			this.addToSolutionRadioButton.Name = "addToSolutionRadioButton";
			this.addToSolutionRadioButton.Size = new System.Drawing.Size(176, 24);
			this.addToSolutionRadioButton.TabIndex = 21;
			this.addToSolutionRadioButton.Text = "Add to Solution";
			this.addToSolutionRadioButton.CheckedChanged += new System.EventHandler(this.closeSolutionRadioButton_CheckedChanged);
			// 
			// closeSolutionRadioButton
			// 
			this.closeSolutionRadioButton.Location = new System.Drawing.Point(192, 48);
			this.closeSolutionRadioButton.Name = "closeSolutionRadioButton";
			this.closeSolutionRadioButton.Size = new System.Drawing.Size(216, 24);
			this.closeSolutionRadioButton.TabIndex = 22;
			this.closeSolutionRadioButton.Text = "Close Solution";
			this.closeSolutionRadioButton.CheckedChanged += new System.EventHandler(this.closeSolutionRadioButton_CheckedChanged);
			
			// 
			// newSolutionNameLabel
			// 
			this.newSolutionNameLabel.Location = new System.Drawing.Point(160, 80);
			this.newSolutionNameLabel.Name = "newSolutionNameLabel";
			this.newSolutionNameLabel.Size = new System.Drawing.Size(144, 64);
			this.newSolutionNameLabel.TabIndex = 23;
			this.newSolutionNameLabel.Text = "New Solution Name:";
			// 
			// newSolutionNameTextBox
			// 
			this.newSolutionNameTextBox.Location = new System.Drawing.Point(304, 80);
			this.newSolutionNameTextBox.Name = "newSolutionNameTextBox";
			this.newSolutionNameTextBox.Size = new System.Drawing.Size(208, 20);
			this.newSolutionNameTextBox.TabIndex = 24;
			this.newSolutionNameTextBox.Text = "";
			this.newSolutionNameTextBox.TextChanged += new System.EventHandler(this.newSolutionNameTextBox_TextChanged);

			// 
			// folderBrowser
			// 
			this.folderBrowser.Description = "Select a folder below:";
			this.folderBrowser.OnInitialized += new com.selrorex.VSAddIn.Utility.ShellApi.FolderBrowser.InitializedHandler(this.folderBrowser_OnInitialized);
			// 
			// panelProjectDirName
			// 

            this.panelProjectDirName.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                              nameTextBox,
                                                                                              nameLabel});
			this.panelProjectDirName.Dock = System.Windows.Forms.DockStyle.Top; 
			this.panelProjectDirName.Name = "panelProjectDirName";
			this.panelProjectDirName.Size = new System.Drawing.Size(520, 40);
			this.panelProjectDirName.TabIndex = 0;
			this.panelProjectDirName.Visible=false;

			// 
			// nameTextBox
			// 
			this.nameTextBox.Location = new System.Drawing.Point(160, 8);
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.Size = new System.Drawing.Size(352, 20);
			this.nameTextBox.TabIndex = 21;
			this.nameTextBox.Text = "";
			// 
			// nameLabel
			// 
			this.nameLabel.AutoSize = true;
			this.nameLabel.Location = new System.Drawing.Point(12, 12);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size(93, 13);
			this.nameLabel.TabIndex = 20;
			this.nameLabel.Text = "Project Dir Name:";

			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {this.label2,
																				 this.destDirectory,
																				 this.butBrowse,
																				 this.addToSolutionRadioButton,
																				 this.newSolutionNameLabel,
																				 this.newSolutionNameTextBox,
																				this.closeSolutionRadioButton});
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top; 
			this.panel2.Location = new System.Drawing.Point(0, 40);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(520, 168);
			this.panel2.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 12);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(50, 13);
			this.label2.TabIndex = 23;
			this.label2.Text = "Location:";
			// 
			// destDirectory
			// 
			this.destDirectory.Location = new System.Drawing.Point(160, 12);
			this.destDirectory.Name = "destDirectory";
			this.destDirectory.Size = new System.Drawing.Size(248, 20);
			this.destDirectory.TabIndex = 22;
			this.destDirectory.Text = "";
			this.destDirectory.TextChanged += new System.EventHandler(this.DestDirectory_TextChanged);
			// 
			// butBrowse
			// 
			this.butBrowse.Location = new System.Drawing.Point(416, 12);
			this.butBrowse.Name = "butBrowse";
			this.butBrowse.Size = new System.Drawing.Size(96, 24);
			this.butBrowse.TabIndex = 21;
			this.butBrowse.Text = "Browse";
			this.butBrowse.Click += new System.EventHandler(this.butBrowse_Click);
			// 
			// DownloadArtifactProjectPage
			// 
			
            this.Controls.AddRange(new System.Windows.Forms.Control[] {												this.panel2, this.panelProjectDirName});
			this.Name = "DownloadArtifactProjectPage";
			this.Size = new System.Drawing.Size(520, 272);
			this.Enter += new System.EventHandler(this.OnEnter);
			this.panelProjectDirName.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#region Event Handlers

		private void butBrowse_Click(object sender, System.EventArgs e)
		{
            // The dialog is parented to the framework window. The destination changes only on OK,
            // so Cancel keeps the current text, which folderBrowser_OnInitialized preselects.
            if (DialogResult.OK == folderBrowser.ShowDialog(FrameworkObj.getInstance().GetHandle()))
			{
				destDirectory.Text = folderBrowser.DirectoryPath;
			}
		}

		/// <summary>
		/// Check to see if all criteria for adding a Skeleton set of artifacts are met.
		/// </summary>
		/// <returns> a Boolean; yes or no; true or false; sure or nope; ok or no ok, validity</returns>
		private bool IsValid()
		{
			// Only the unzip result counts here; newSolutionNameTextBox_TextChanged toggles Finish
			// separately from the name's content.
			bool isValid = true;
			
			
			if(!m_isCorrectZipFile)
			{
				isValid = false;
			}
			return isValid;
		}

		private void ValidatePage()
		{
			m_wizardControl.Title = "Specify Destination";
			m_wizardControl.TitleColor = System.Drawing.SystemColors.ControlText;

			// A null or closed solution means ProjectPage_Init forced create mode, so the subtitle
			// tells the user a solution will be made.
			if(m_solution == null || !m_solution.IsOpen)
			{
				m_wizardPage.SubTitle = "No solution is active.  A new solution will be created for the project.";
			}
			else
			{
				m_wizardPage.SubTitle = "Select Destination Directory.";
			}

			if(IsValid())
			{
				m_wizardControl.EnableFinishButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
			}
			else
			{
				m_wizardControl.EnableFinishButton = Crownwood.Magic.Controls.WizardControl.Status.No;
			}
		}

        private void unzipArtifact(string zipFileName, string unzipDirectory)
        {
            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(CLASS_NAME, "unzipToTempDir", new object[] { unzipDirectory });
            }
            try
            {
                if (logger.isLoggable(Level.INFO))
                {
                    logger.info(CLASS_NAME, "unzipToTempDir", "before unzip operation");
                }
                ZipHelper.unZip(zipFileName, unzipDirectory);

                if (logger.isLoggable(Level.INFO))
                {
                    logger.info(CLASS_NAME, "unzipToTempDir", "after unzip operation");
                }
            }
            catch (Exception e)
            {
                // The original exception is only logged; callers see a new generic exception after
                // the flag is cleared and the destination controls are disabled. It propagates
                // through ProjectPage_Init to whoever called Init.
                logger.severe(CLASS_NAME, "unzipToTempDir", e.ToString());
                MessageBox.Show(this, "The attached artifact is not Project artifact.", "Incorrect Artifact Type");
                m_isCorrectZipFile = false;
                this.destDirectory.Enabled = false;
                this.butBrowse.Enabled = false;
                throw new Exception("Unable to Unzip Artifact");
            }

            if (logger.isLoggable(Level.FINER))
            {
                logger.exiting(CLASS_NAME, "unzipToTempDir");
            }
        }

		private void OnFinish(Object sender, System.EventArgs args)
		{
			if(logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME,"OnFinish");
			}

			string projectName = "";

			// Saved before the wait cursor is shown and restored in the finally block, so the
			// cursor comes back even when an error dialog ends the method.
			Cursor oldCursor = Cursor.Current;
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				// These are events on FileUtil itself, so copyDirContents calls this page's
				// FileExists and DirectoryExists dialogs whenever a target already exists; they
				// are detached again after the copy.
				FileUtil.DirectoryExists += new FileUtil.AlreadyExistsHandler(this.DirectoryExists);
				FileUtil.FileExists += new FileUtil.AlreadyExistsHandler(this.FileExists);

				bool copyOK = false;
				// Captured before copying; later used as the base path for each candidate's
				// relative name.
				projectName = destDirectory.Text;
			
				try
				{
					if(logger.isLoggable(Level.INFO))
					{
						logger.info(CLASS_NAME,"OnFinish", "coping form '" + m_tempDirName + "' to '" + destDirectory.Text + "'");
					}

					// Copies everything unpacked into the temp folder into the chosen destination.
					FileUtil.copyDirContents(m_tempDirName, destDirectory.Text, "*.*", true);
					copyOK = true;
				}
				catch(FileUtil.CancelException)
				{
					// A cancel leaves copyOK false, so no solution is created or changed.
					MessageBox.Show(this, "Operation canceled by user.", "Operation canceled");
					copyOK = false;
				}
				catch(System.IO.IOException ex)
				{
					MessageBox.Show(this, ex.Message, "Operation failed");
					copyOK = false;
				}
				catch(System.Exception ex)
				{
					if(logger.isLoggable(Level.INFO))
					{
						logger.info(CLASS_NAME,"OnFinish",ex.ToString());
					}
					MessageBox.Show(this, "Operation failed", "Operation failed");
					copyOK = false;
				}

				try
				{
					Cursor.Current = Cursors.WaitCursor;
					// The temp folder is removed whether or not the copy worked; a failed delete
					// is only logged and does not stop the method.
					Directory.Delete(m_tempDirName, true);
				}
				catch(System.Exception ex)
				{
					if(logger.isLoggable(Level.INFO))
					{
						logger.info(CLASS_NAME,"OnFinish", "Deleting temp directory '" + m_tempDirName + "' :" + ex.ToString());
					}
				}

				FileUtil.DirectoryExists -= new FileUtil.AlreadyExistsHandler(this.DirectoryExists);
				FileUtil.FileExists -= new FileUtil.AlreadyExistsHandler(this.FileExists);

				//if user actually did copy...
				if(copyOK)
				{
					if(logger.isLoggable(Level.INFO))
					{
						logger.info(CLASS_NAME,"OnFinish","Copy operation successful");
					}
					// Create mode makes a new solution in the destination and stores that folder,
					// which ProjectPage_Init reads back as the create-mode default next time.
					if(closeSolutionRadioButton.Checked)
					{
						m_solution.Create(destDirectory.Text, newSolutionNameTextBox.Text);
						RegistryConstants.setProjectsAndSolutionPath(destDirectory.Text);
					}

					java.util.Iterator candidateIterator = m_CandidateProjects.iterator();
					while(candidateIterator.hasNext())
					{
						ProjectFileRecord projectRecord = (ProjectFileRecord)candidateIterator.next();
						// Example: destination C:\Work and relative name Lib\Lib.csproj give
						// C:\Work\Lib\Lib.csproj. Candidates whose file is not found there are
						// skipped silently.
						string projectFile = System.IO.Path.Combine(projectName, projectRecord.GetRelativeName());
						if(System.IO.File.Exists(projectFile))
						{
							// Create mode adds every project found. Add mode adds only projects
							// whose name is not already in the solution; same-named ones are
							// logged and left untouched.
							if(closeSolutionRadioButton.Checked)
							{
								m_solution.AddFromFile(projectFile,false);
								if(logger.isLoggable(Level.INFO))
								{
									logger.info(CLASS_NAME,"OnFinish","Adding project '" + projectFile + "' to solution '" + m_solution.FullName + "'");
								}
							}
							else
							{
								string projectName_ = projectRecord.GetName();
								ProjectFileRecord matchingProject = FindProjectByName(m_ExistingProjects, projectName_);
								
								if(matchingProject==null)
								{
									m_solution.AddFromFile(projectFile,false);
									if(logger.isLoggable(Level.INFO))
									{
										logger.info(CLASS_NAME,"OnFinish","Adding project '" + projectFile + "' to solution '" + m_solution.FullName + "'");
									}
								}
								else
								{
									if(logger.isLoggable(Level.INFO))
									{
										logger.info(CLASS_NAME,"OnFinish","project exists, should be updated");
										logger.info(CLASS_NAME,"OnFinish","Existing project " +  matchingProject.ToString());
										logger.info(CLASS_NAME,"OnFinish","Candidate project " + projectRecord.ToString());
									}
								}
							}
						}
					}
					if(closeSolutionRadioButton.Checked)
					{
						// The solution file is saved under the destination folder, using the typed
						// name.
						m_solution.SaveAs(System.IO.Path.Combine(destDirectory.Text, newSolutionNameTextBox.Text));
					}
				}
			}
			catch(Exception e)
			{
				// Failures that escape the inner handlers, such as errors while creating or
				// populating the solution, are shown in a dialog and logged rather than rethrown.
				LibOperExceptionDialog dialog = new LibOperExceptionDialog(LibraryMessages.GetString("ERROR_HEADER"), "Failed to download Project", e.ToString());
				dialog.ShowDialog(this);
                logger.severe(e.ToString());
			}
			finally
			{
				Cursor.Current = oldCursor;
			}
			if(logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME,"OnFinish");
			}
			
		}
		
		private void folderBrowser_OnInitialized(FolderBrowser sender, FolderBrowser.InitializedEventArgs args)
		{
			// Opens the folder dialog at the folder currently typed in the destination box.
			sender.SetSelection(args.hwnd, destDirectory.Text);
		}

		private void DestDirectory_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string errorMsg;
			// When the folder does not exist, validation is cancelled and focus stays on the box
			// with its text selected; errorMsg is not displayed.
			if(!ValidDirectory(destDirectory.Text, out errorMsg))
			{
				e.Cancel = true;
				destDirectory.Select(0, destDirectory.Text.Length);
				destDirectory.Focus();
			}
		}
		
		private bool ValidDirectory(string dirName, out string errorMsg)
		{
			// Valid only when the directory already exists; the message names the missing path.
			if(Directory.Exists(dirName))
			{
				errorMsg = "";
				return true;
			}
			else
			{
				errorMsg = "Directory with the name '" + dirName + "' does not exist";
				return false;
			}
		}

		private void DestDirectory_TextChanged(object sender, System.EventArgs e)
		{
			// Routes the text to the field for the current mode, so each mode keeps its own
			// destination.
			if(closeSolutionRadioButton.Checked)
			{
				m_CloseSolutionDirectory = destDirectory.Text;
			}
			else
			{
				m_AddToSolutionDirectory = destDirectory.Text;
			}
		}

		private void newSolutionNameTextBox_TextChanged(object sender, System.EventArgs e)
		{
			m_NewSolutionName = newSolutionNameTextBox.Text;

			
			// A name made only of spaces counts as empty and disables Finish. Any other name
			// enables Finish, whatever m_isCorrectZipFile holds.
			if(m_NewSolutionName.Trim().Length==0)
			{
				m_wizardControl.EnableFinishButton = Crownwood.Magic.Controls.WizardControl.Status.No;
			}
			else
			{
				m_wizardControl.EnableFinishButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
			}
		}

		/// <summary>
		/// Wired to both radio buttons, it reads only closeSolutionRadioButton, so either event
		/// applies the mode now shown.
		/// </summary>
		private void closeSolutionRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(closeSolutionRadioButton.Checked)
			{
				// Restoring the text would otherwise run newSolutionNameTextBox_TextChanged and
				// overwrite the Finish state as if the user had typed.
				newSolutionNameTextBox.TextChanged -= new System.EventHandler(this.newSolutionNameTextBox_TextChanged);
				newSolutionNameTextBox.Text = m_NewSolutionName;
				newSolutionNameTextBox.TextChanged += new System.EventHandler(this.newSolutionNameTextBox_TextChanged);

				destDirectory.TextChanged -= new System.EventHandler(this.DestDirectory_TextChanged);
				// Detaching keeps this programmatic restore from being handled as a user edit of
				// the destination.
				destDirectory.Text = m_CloseSolutionDirectory;
				destDirectory.TextChanged += new System.EventHandler(this.DestDirectory_TextChanged);

				newSolutionNameTextBox.Enabled = true;
				newSolutionNameLabel.Enabled = true;

				destDirectory.Enabled = true;
				butBrowse.Enabled = true;
			}
			else
			{
				destDirectory.TextChanged -= new System.EventHandler(this.DestDirectory_TextChanged);
				destDirectory.Text = m_AddToSolutionDirectory;
				destDirectory.TextChanged += new System.EventHandler(this.DestDirectory_TextChanged);

				newSolutionNameTextBox.TextChanged -= new System.EventHandler(this.newSolutionNameTextBox_TextChanged);
				// With the handler detached, emptying the box leaves m_NewSolutionName intact and
				// Finish untouched; attached, it would erase the saved name and disable Finish.
				newSolutionNameTextBox.Text = "";
				newSolutionNameTextBox.TextChanged += new System.EventHandler(this.newSolutionNameTextBox_TextChanged);

				newSolutionNameTextBox.Enabled = false;
				newSolutionNameLabel.Enabled = false;

				// In add mode the destination comes from the open solution, so it cannot be edited
				// or browsed.
				destDirectory.Enabled = false;
				butBrowse.Enabled = false;
			}
		}

		private void OnEnter(Object sender, System.EventArgs args)
		{
			// Set up UI stuff
			m_wizardPage.CaptionTitle = "Downloading Project";
			// Next stays disabled, leaving Finish as the way to complete this page.
			m_wizardControl.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;

			ValidatePage();
		}

		#endregion

		#endregion

		#region Properties

		public System.Windows.Forms.Control Control
		{
			get
			{
				return this;
			}
		}

		#endregion

		#region Methods

		#region public methods

		/// <summary>
		/// Callback for FileUtil during the copy: shows a modal replace-confirmation dialog and
		/// returns the user's choice to the copy.
		/// </summary>
		public Utility.Enums.MessageResult FileExists(string sourceName, string destinationName)
		{
			
			ConfirmFileReplace file = new ConfirmFileReplace(sourceName, destinationName);
			file.ShowDialog();
			return file.GetResult();

		}
		
		public Utility.Enums.MessageResult DirectoryExists(string sourceName, string destinationName)
		{
			ConfirmFolderReplace folder = new ConfirmFolderReplace(sourceName, destinationName);
			folder.ShowDialog();
			return folder.GetResult();
		}

		#endregion

		#region Private methods
		/// <summary>
		/// Linear search returning the first record whose name equals projectName, compared
		/// case-sensitively; null for no match or an empty list.
		/// </summary>
		private ProjectFileRecord FindProjectByName(java.util.ArrayList projectFileRecords, string projectName)
		{
			ProjectFileRecord ret =null;
			java.util.Iterator recordIterator = projectFileRecords.iterator();
			while(recordIterator.hasNext())
			{
				ProjectFileRecord rec = (ProjectFileRecord)recordIterator.next();
				if(rec.GetName().Equals(projectName))
				{
					ret = rec;
					break;
				}
			}
			return ret;
		}

		private void ProjectPage_Init()
		{
			if(logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME,"ProjectPage_Init");
			}

			try
			{
				// store asset name for future use
				m_assetName =(string)m_session.getProperty(WizardConsts.DW_ASSET_NAME);
				
				// Setting the text fires newSolutionNameTextBox_TextChanged, which uses
				// m_wizardControl, so Init must assign it before this runs. It also seeds
				// m_NewSolutionName.
				newSolutionNameTextBox.Text = m_assetName;

				// get instance of framework services
				m_framework = FrameworkObj.getInstance();
				m_solution = m_framework.getApplicationObject().Solution;

				// create temp directory to unzip in
				m_tempDirName = ApplicationTempFolder.GetInstance().GetTempFolderFullName(true);

				if(logger.isLoggable(Level.INFO))
				{
					logger.info("TempDirName='"+m_tempDirName+"'");
				}

				// get file name of skel file
				string fileName = (string)m_session.getProperty(WizardConsts.DW_DOWNLOAD_ARTIFACT_TEMP_FILENAME);

				// unzip the skel file in the temp folder
				this.unzipArtifact(fileName, m_tempDirName);

				// The pattern matches project files such as .csproj or .vbproj anywhere under the
				// temp folder; each becomes a candidate named relative to that folder.
				System.Collections.ArrayList projectFiles = FileUtil.GetFilesRecursive(m_tempDirName, "*.*proj");
				foreach(string projectFile in projectFiles)
				{
					ProjectFileRecord record = new ProjectFileRecord(projectFile,m_tempDirName);
					m_CandidateProjects.add(record);	
				}
				
				if(m_solution != null && m_solution.IsOpen)
				{
					// The add-mode default is the solution file's folder, or empty for a solution
					// that was never saved.
					m_AddToSolutionDirectory = (m_solution.FileName == null || m_solution.FileName == "") ? "" : System.IO.Path.GetDirectoryName(m_solution.FileName);

					// DTE's Projects collection is 1-based, so the loop runs from 1 to Count
					// inclusive.
					for(int i=1, end = m_solution.Projects.Count;i<=end; i++)
					{
						Project project = m_solution.Projects.Item(i);
						if(!project.Kind.Equals(EnvDTE.Constants.vsProjectKindSolutionItems)) // don't add virt. folders
						{
							ProjectFileRecord existingProject = new ProjectFileRecord(DTEUtils.GetProjectFullName(project), m_AddToSolutionDirectory);
							m_ExistingProjects.add(existingProject);
							ProjectFileRecord record = FindProjectByName(m_CandidateProjects, existingProject.GetName());
							if(record != null)
							{
								existingProject.SetMatchingProject(record);
								// Same name and GUID at a different relative path: the candidate's
								// path is stripped off the existing full path. Example:
								// C:\Src\App\Lib\Lib.csproj minus Lib\Lib.csproj gives
								// C:\Src\App\, which becomes the add directory if it exists.
								if(record.GetProjectGuid().Equals(existingProject.GetProjectGuid()) && 
									record.GetRelativeName() != existingProject.GetRelativeName())
								{
									string str = existingProject.GetFullName();
									string str2 = record.GetRelativeName();
									if(str.LastIndexOf(str2) == (str.Length - str2.Length))
									{
										string candidate = str.Substring(0, str.Length-str2.Length); 
										if(System.IO.Directory.Exists(candidate))
										{
											m_AddToSolutionDirectory = candidate;
										}
									}
								}
							}
						}
					}
				}

				// The create-mode default comes from the stored projects path that OnFinish
				// updates after creating a solution.
				m_CloseSolutionDirectory = RegistryConstants.getProjectsAndSolutionPath(m_DTE);

				if(m_solution == null || !m_solution.IsOpen)
				{
					// With no open solution only create mode is possible; checking the button runs
					// the CheckedChanged handler before the label and destination are set here.
					closeSolutionRadioButton.Checked = true;
					addToSolutionRadioButton.Enabled = false;
					closeSolutionRadioButton.Text = "Create Solution";
					destDirectory.Text = m_CloseSolutionDirectory;
				}
				else
				{
					if(m_solution.FileName != null && m_solution.FileName != "")
					{
						// Both text assignments also run DestDirectory_TextChanged while neither
						// button is checked, copying the value into m_AddToSolutionDirectory.
						// Checking add mode below restores that same value and then disables the
						// box.
						this.destDirectory.Text = m_AddToSolutionDirectory;
						this.destDirectory.Enabled = false;
						this.butBrowse.Enabled = false;
					}
					else
					{
						this.destDirectory.Text = m_CloseSolutionDirectory;
					}
					addToSolutionRadioButton.Checked = true;
				}
				// Subscribed only after the rest of initialisation succeeds, so a failed unzip
				// leaves Finish without this handler.
				m_wizardControl.FinishClick += new EventHandler(this.OnFinish);
			}
			catch(Exception e)
			{
				logger.severe(CLASS_NAME, "ProjectPage_Init", e.ToString());
				// Logged, then rethrown to the caller of Init.
				throw e;
			}

			if(logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME,"ProjectPage_Init");
			}
		}
		#endregion

		#endregion 
		#region IExtensibleWizardPage Members

		public void Init(com.selrorex.logidex.plugins.extensibility.ISession session, Crownwood.Magic.Controls.WizardControl wizardControl, Crownwood.Magic.Controls.WizardPage wizardPage)
		{
			// The fields must be set before ProjectPage_Init, which reads the session and writes
			// through the wizard control.
			this.m_session = session;
			this.m_wizardControl = wizardControl;
			this.m_wizardPage = wizardPage;
			ProjectPage_Init();
		}

		/// <summary>
		/// Left empty; the finishing work runs in the FinishClick handler subscribed during
		/// initialisation.
		/// </summary>
		public void OnFinish()
		{
		}

		#endregion
	}
}
