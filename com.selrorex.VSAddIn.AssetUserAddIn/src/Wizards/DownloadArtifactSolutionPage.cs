namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{						
	using System;
    using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
	using com.selrorex.VSAddIn.AssetUserAddIn.Services;
	using com.selrorex.VSAddIn.ExtensibilitySupport;
	
	using com.selrorex.VSAddIn.Utility;
	
	using Crownwood.Magic.Controls;
	
	using EnvDTE;

    using System.ComponentModel;
    using System.Collections;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

	/// <summary>
	/// Wizard page that unpacks a downloaded solution archive into a temp folder, lists the .sln
	/// files found, copies the contents to a chosen folder on Finish and can open the checked
	/// solutions.
	/// </summary>
	public class DownloadArtifactSolutionPage : System.Windows.Forms.UserControl, IExtensibleWizardPage
	{
		private System.Windows.Forms.Button butBrowse;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox checkOpenSolutions;
		private System.Windows.Forms.ListView listSolutionsToOpen;
		private System.Windows.Forms.ColumnHeader solutionName;
		private System.ComponentModel.Container components = null;
		private com.selrorex.VSAddIn.Utility.ShellApi.FolderBrowser folderBrowser;
		private System.Windows.Forms.TextBox destDirectory;
		private String m_tempDirName;
		private ArrayList m_solutionFiles = new ArrayList();
		private bool m_isCorrectZipFile = true;

		private static String CLASS_NAME = "DownloadArtifactSolutionPage";
		private static com.selrorex.common.logging.Logger logger = com.selrorex.common.logging.Logger.getLogger(CLASS_NAME);

        public const String COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
        private com.selrorex.VSAddIn.AssetUserAddIn.Services.FrameworkObj m_framework;

		com.selrorex.logidex.plugins.extensibility.ISession m_session = null;

		private WizardControl m_wizardControl = null;
		private WizardPage m_wizardPage = null;

		public DownloadArtifactSolutionPage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            // The image list is assigned after InitializeComponent because the designer code does
            // not set it.
            this.listSolutionsToOpen.SmallImageList = IconManager.GetMainImageList();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (m_wizardControl != null)
				{
					m_wizardControl.FinishClick -=new EventHandler(OnFinish);
				}
				if(components != null)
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
            this.butBrowse = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listSolutionsToOpen = new System.Windows.Forms.ListView();
            this.solutionName = new System.Windows.Forms.ColumnHeader();
            this.checkOpenSolutions = new System.Windows.Forms.CheckBox();
            this.destDirectory = new System.Windows.Forms.TextBox();
            this.folderBrowser = new com.selrorex.VSAddIn.Utility.ShellApi.FolderBrowser();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // butBrowse
            // 
            this.butBrowse.Location = new System.Drawing.Point(416, 40);
            this.butBrowse.Name = "butBrowse";
            this.butBrowse.Size = new System.Drawing.Size(92, 24);
            this.butBrowse.TabIndex = 8;
            this.butBrowse.Text = "Browse";
            this.butBrowse.Click += new System.EventHandler(this.butBrowse_Click);
            // 
            // label1
            // 
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(504, 24);
            this.label1.TabIndex = 6;
            this.label1.Text = "Select Folder in which the Solution(s) Sources will be placed to:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.listSolutionsToOpen,
                                                                                    this.checkOpenSolutions});
            this.groupBox1.Location = new System.Drawing.Point(12, 64);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(496, 196);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            // 
            // listSolutionsToOpen
            // 
            this.listSolutionsToOpen.CheckBoxes = true;
            this.listSolutionsToOpen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                                  this.solutionName});
            this.listSolutionsToOpen.FullRowSelect = true;
            this.listSolutionsToOpen.HideSelection = false;
            this.listSolutionsToOpen.Location = new System.Drawing.Point(8, 32);
            this.listSolutionsToOpen.Name = "listSolutionsToOpen";
            this.listSolutionsToOpen.Size = new System.Drawing.Size(480, 160);
            this.listSolutionsToOpen.TabIndex = 15;
            this.listSolutionsToOpen.View = System.Windows.Forms.View.Details;
            // 
            // solutionName
            // 
            this.solutionName.Text = "Solution Name";
            this.solutionName.Width = 476;
            // 
            // checkOpenSolutions
            // 
            this.checkOpenSolutions.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkOpenSolutions.Location = new System.Drawing.Point(8, 12);
            this.checkOpenSolutions.Name = "checkOpenSolutions";
            this.checkOpenSolutions.Size = new System.Drawing.Size(480, 24);
            this.checkOpenSolutions.TabIndex = 14;
            this.checkOpenSolutions.Text = "Open Downloaded Solution(s) Automatically";
            this.checkOpenSolutions.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // destDirectory
            // 
            this.destDirectory.Location = new System.Drawing.Point(12, 40);
            this.destDirectory.Name = "destDirectory";
            this.destDirectory.Size = new System.Drawing.Size(400, 20);
            this.destDirectory.TabIndex = 13;
            this.destDirectory.Text = "";
            this.destDirectory.Validating += new System.ComponentModel.CancelEventHandler(this.DestDirectory_Validating);
            // 
            // folderBrowser
            // 
            this.folderBrowser.Description = "Select a folder below:";
            this.folderBrowser.OnInitialized += new com.selrorex.VSAddIn.Utility.ShellApi.FolderBrowser.InitializedHandler(this.folderBrowser_OnInitialized);
            // 
            // DownloadArtifactSolutionPage
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.destDirectory,
                                                                          this.groupBox1,
                                                                          this.butBrowse,
                                                                          this.label1});
            this.Name = "DownloadArtifactSolutionPage";
            this.Size = new System.Drawing.Size(520, 272);
            this.Enter += new System.EventHandler(this.OnEnter);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private void butBrowse_Click(object sender, System.EventArgs e)
		{
			DialogResult result = folderBrowser.ShowDialog(m_framework.GetHandle());
			
			if (result == DialogResult.OK)
			{				
				destDirectory.Text = folderBrowser.DirectoryPath;
			}
		}

		/// <summary>
		/// Adds every .sln file under targetDirectory to solutionFiles, each as a path relative to
		/// the starting folder. For example, temp\a\b\x.sln reached with RelPath "" gives
		/// "a\b\x.sln". RelPath must be empty or end with a directory separator.
		/// </summary>
		public void ProcessDirectory(String targetDirectory, String RelPath, ArrayList solutionFiles) 
		{
			// Process the list of files found in the directory. 
			String[] solutionNames = Directory.GetFiles(targetDirectory,"*.sln");
			String displayFileName;

			foreach(String solutionName in solutionNames)
			{
				displayFileName = RelPath + Path.GetFileName(solutionName);

				if (logger.isLoggable(com.selrorex.common.logging.Level.INFO)) 
				{
					logger.info("Solution displayFileName='" + displayFileName + "'");
				}

				solutionFiles.Add(displayFileName);
			}
		
			String destFile;
		
			// Recursively process subdirectories.
			String[] targetDirs = Directory.GetDirectories(targetDirectory);
			foreach(String dir in targetDirs) 
			{
				// The last path segment is appended to RelPath together with a trailing separator,
				// which keeps the rule above true for the next level of recursion.
				destFile = dir.Substring(dir.LastIndexOf(Path.DirectorySeparatorChar) + 1);
				ProcessDirectory(dir, RelPath + destFile + Path.DirectorySeparatorChar, solutionFiles);
			} 
		}

		/// <summary>
		/// Gets the IsValid property.  True if the page contents are valid.
		/// </summary>
		private bool IsValid()
		{
			bool isValid = true;

			if (!m_isCorrectZipFile)
			{
				isValid = false;
			}

			return isValid;
		}

		/// <summary>
		/// Validate the page and set the wizard message, finish enable state, etc.
		/// </summary>
		private void ValidatePage()
		{			
			m_wizardControl.Title = "Specify Destination";
			m_wizardControl.TitleColor = SystemColors.ControlText;
			if (IsValid())
			{
				m_wizardControl.EnableFinishButton = WizardControl.Status.Enable;
			}
			else
			{
				m_wizardControl.EnableFinishButton = WizardControl.Status.Disable;
			}
		}	

		/// <summary>
		/// Called when the user clicks the Finish button.  Copies the unpacked
		/// solution sources to the destination and opens the selected solutions.
		/// </summary>
		private void OnFinish(object sender, System.EventArgs args)
		{	
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) 
			{
				logger.entering(CLASS_NAME, "OnFinish");
			}

            System.Windows.Forms.Cursor previousCursor = System.Windows.Forms.Cursor.Current;

			try 
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				
				// Register delegates for file and folder existence.
				FileUtil.DirectoryExists += new com.selrorex.VSAddIn.Utility.FileUtil.AlreadyExistsHandler(DirectoryExists);
				FileUtil.FileExists += new com.selrorex.VSAddIn.Utility.FileUtil.AlreadyExistsHandler(FileExists);
			
				bool copiedOk = false;

				try 
				{
					// The last argument is passed as true; a cancel chosen in either replace
					// prompt surfaces as CancelException.
					FileUtil.copyDirContents(m_tempDirName, destDirectory.Text, "*.*", true);
					copiedOk = true;
				}
				catch(FileUtil.CancelException)
				{
					MessageBox.Show(this, "Operation canceled by user.", "Operation canceled");
					copiedOk = false;
				}
				catch(IOException ex)
				{
					MessageBox.Show(this, ex.Message, "Operation failed");
					copiedOk = false;
				}
				catch(Exception ex)
				{
					logger.info(CLASS_NAME, "OnFinish", ex.ToString());
					MessageBox.Show(this, "Operation failed", "Operation failed");
					copiedOk = false;
				}		
		
				// Delete temp directory(and all of its subdirectories and files).
				try 
				{
					// The cursor is set to wait again because the message boxes above may have
					// reset it.
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
					System.IO.Directory.Delete(m_tempDirName, true);
				}
				catch(Exception ex)
				{
					if (logger.isLoggable(com.selrorex.common.logging.Level.INFO)) 
					{
						logger.info(CLASS_NAME, "OnFinish", "Deleting temp directory '" + m_tempDirName + "' :" + ex.ToString());
					}
				}
				
				// Deregister delegates for file and folder existence.
				FileUtil.DirectoryExists -= new com.selrorex.VSAddIn.Utility.FileUtil.AlreadyExistsHandler(DirectoryExists);
				FileUtil.FileExists -= new com.selrorex.VSAddIn.Utility.FileUtil.AlreadyExistsHandler(FileExists);
				
				// save the path to registry
				RegistryConstants.setProjectsAndSolutionPath(destDirectory.Text);
				
				// open solutions if necessary
				if (copiedOk && checkOpenSolutions.Checked)
				{
					bool firstOpen = true;
					foreach (System.Windows.Forms.ListViewItem item in listSolutionsToOpen.Items)
					{
						if (item.Checked)
						{
							// The Tag holds the path relative to the temp root, so combining it
							// with the destination folder gives the copied .sln file. The
							// placeholder item shown for an archive with no solutions has no Tag
							// and no check box ticked, so it is never reached here.
							String solutionToStart = (String)item.Tag;
							solutionToStart = System.IO.Path.Combine(destDirectory.Text, solutionToStart);

							if (logger.isLoggable(com.selrorex.common.logging.Level.INFO)) 
							{
								logger.info("SolutionToStart='" + solutionToStart + "'");
							}
						
							_Solution sln = m_framework.getApplicationObject().Solution;
						
							try 
							{
								// The first checked solution opens in the current environment;
								// each further one is started as a separate process through its
								// file association.
								if (firstOpen)
								{
									sln.Open(solutionToStart);
								}
								else
								{
									System.Diagnostics.Process.Start(solutionToStart);
								}
							}
							catch(Exception ex)
							{
								MessageBox.Show(this, "Solution Not Downloaded", ex.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
							}

							// The flag is cleared even when opening fails, so a later solution is
							// never opened in the current environment.
							firstOpen = false;
						}
					}
				}
			}
			catch (Exception e)
			{
				com.selrorex.VSAddIn.AssetUserAddIn.Dialogs.LibOperExceptionDialog dialog = 
					new com.selrorex.VSAddIn.AssetUserAddIn.Dialogs.LibOperExceptionDialog(
					LibraryMessages.GetString("ERROR_HEADER"), 
					"Failed to download Solution", 
					e.ToString());

				dialog.ShowDialog(this);
				logger.severe(e.ToString());
			}
            finally 
			{
                // The previous cursor is restored even when the outer handler catches an
                // exception.
                System.Windows.Forms.Cursor.Current = previousCursor;
			}
			
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) 
			{
				logger.exiting(CLASS_NAME, "OnFinish");
			}
		}

		private void folderBrowser_OnInitialized(com.selrorex.VSAddIn.Utility.ShellApi.FolderBrowser sender, com.selrorex.VSAddIn.Utility.ShellApi.FolderBrowser.InitializedEventArgs args)
		{
			// Starts the folder browser at the folder currently typed in the text box.
			sender.SetSelection(args.hwnd, destDirectory.Text);	
		}

		private void DestDirectory_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			String errorMsg;
			
			if (!ValidDirectory(destDirectory.Text, out errorMsg))
			{
				// Cancelling validation keeps focus in the box and selects the text until an
				// existing directory is entered.
				e.Cancel = true;
				destDirectory.Select(0, destDirectory.Text.Length);
				destDirectory.Focus();
			}
		}

		private bool ValidDirectory(String dirName, out String errorMsg)
		{			
			bool exists = System.IO.Directory.Exists(dirName);
		
			if (exists)
			{
				errorMsg = "";
			}
			else
			{
				errorMsg = "Directory with the name '" + dirName + "' does not exist";
			}
			
			return exists;
		}

		/// <summary>
		/// Confirm that a file should be replaced in the event of a folder copy.
		/// </summary>
		/// <param name="sourceName">The source file that would replace the
		/// existing file.</param>
		/// <param name="destinationName">The file to be replaced with the
		/// source file.</param>
		/// <returns>MessageResult.Yes: File should be replaced.
		/// <br>MessageResult.YesToAll; File should be replaced.  Do not prompt again.</br>
		/// <br>MessageResult.No: File should not be replaced.</br>
		/// <br>MessageResult.Cancel: Cancel the entire folder copy operation.</br>
		/// </returns>
		public com.selrorex.VSAddIn.Utility.Enums.MessageResult FileExists(String sourceName, String destinationName )
		{
			com.selrorex.VSAddIn.Utility.Enums.MessageResult result;

			ConfirmFileReplace confirmFileReplace = new ConfirmFileReplace(sourceName, destinationName);
			confirmFileReplace.ShowDialog();
			
			result = confirmFileReplace.GetResult();

			return result;
		}
	
		/// <summary>
		/// Confirm that a folder and the files it contains should be replaced
		/// in the event of a folder copy.
		/// </summary>
		/// <param name="sourceName">The source folder that would replace the
		/// existing folder.</param>
		/// <param name="destinationName">The folder to be replaced with the
		/// source folder.  All files under this folder and all subfolders
		/// (and all files under those subfolders) will also be replaced.</param>
		/// <returns>MessageResult.Yes: Folder should be replaced.
		/// <br>MessageResult.YesToAll; Folder should be replaced.  Do not prompt again.</br>
		/// <br>MessageResult.No: Folder should not be replaced.</br>
		/// <br>MessageResult.Cancel: Cancel the entire folder copy operation.</br>
		/// </returns>	
		public com.selrorex.VSAddIn.Utility.Enums.MessageResult DirectoryExists(String sourceName, String destinationName )
		{
			com.selrorex.VSAddIn.Utility.Enums.MessageResult result;

			ConfirmFolderReplace confirmFolderReplace = new ConfirmFolderReplace(sourceName, destinationName);
			confirmFolderReplace.ShowDialog();
			
			result = confirmFolderReplace.GetResult();

			return result;
		}

		private void OnEnter(object sender, System.EventArgs args)
		{	
			m_wizardPage.CaptionTitle = "Downloading Solution";
			m_wizardControl.EnableNextButton = WizardControl.Status.Disable;	
			m_wizardPage.SubTitle = "Select Destination Directory.";
			ValidatePage();
		}	

		/// <summary>
		/// Gets the Control object.
		/// The wizard will retrieve this object when it needs to display the contents
		/// of the page.
		/// </summary>
		public Control Control
		{
			get {return this;}
		}

		/// <summary>
		/// Called when the page is first created.  This is where you should
		/// perform page initialization.
		/// </summary>
		private void SolutionPage_Init()
		{	

			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) 
			{
				logger.entering(CLASS_NAME, "SolutionPage_Init");
			}

			m_framework = FrameworkObj.getInstance();	

			try 
			{
				if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) 
				{
					logger.entering(CLASS_NAME, "LoadInfo");
				}	

				destDirectory.Text = RegistryConstants.getProjectsAndSolutionPath(m_framework.getApplicationObject());
				
				//Get reference to temp directory where zip file is located  in.
				String zipFileName = (String) m_session.getProperty(WizardConsts.DW_DOWNLOAD_ARTIFACT_TEMP_FILENAME);
				
				if (logger.isLoggable(com.selrorex.common.logging.Level.INFO)) 
				{
					logger.info("zipFileName='" + zipFileName + "'");
				}
				
				//Call a method to unzip the contents of the zip file to temp directory.
				m_tempDirName = com.selrorex.VSAddIn.AssetUserAddIn.Core.ApplicationTempFolder.GetInstance().GetTempFolderFullName(true);
				
				if (logger.isLoggable(com.selrorex.common.logging.Level.INFO)) 
				{
					logger.info("TempDirName='" + m_tempDirName + "'");
				}
				try 
				{
					if (logger.isLoggable(com.selrorex.common.logging.Level.INFO)) 
					{
						logger.info("before unzip operation");
					}
					com.selrorex.common.ZipHelper.unZip(zipFileName, m_tempDirName);
					if (logger.isLoggable(com.selrorex.common.logging.Level.INFO)) 
					{
						logger.info("after unzip operation");
					}

				}
				catch (Exception ex)
				{
					logger.severe(ex.ToString());
					// A failed unzip disables every input and marks the page invalid so Finish
					// stays off; it then throws, which stops the remaining initialization,
					// including attaching the Finish handler.
					MessageBox.Show(this, "Incorrect Artifact Type", "The attached artifact is not Solution artifact.");
					m_isCorrectZipFile = false;
					destDirectory.Enabled = false;
					butBrowse.Enabled = false;
					checkOpenSolutions.Enabled = false;
					listSolutionsToOpen.Enabled = false;
					throw new Exception("Unable to Unzip Artifact");
				}
				
				//Create a list of all the file paths of the .sln files in the directory.
				m_solutionFiles.Clear();
				ProcessDirectory(m_tempDirName, "", m_solutionFiles);
				
				if (logger.isLoggable(com.selrorex.common.logging.Level.INFO)) 
				{
					logger.info("Number of solutions='" + m_solutionFiles.Count + "'");
				}	
				
				//Populate the "Solutions to Open" list with the list of all .sln files paths.
				if (m_solutionFiles.Count == 0)
				{
					// The placeholder gets no Tag and is not checked, and auto-open is turned off.
					listSolutionsToOpen.Items.Add("No Solution Files found in Artifact");
					checkOpenSolutions.Checked = false;
				}
				else 
				{
					checkOpenSolutions.Checked = true;
					for (int i = 0; i < m_solutionFiles.Count; i++) 
					{
						String displayText = (String) m_solutionFiles[i];
						System.Windows.Forms.ListViewItem item = listSolutionsToOpen.Items.Add(displayText);
						// The relative path is kept in Tag so OnFinish can rebuild the full path.
						item.Tag = displayText;
						item.Checked = true;
					}
				}
			}
			catch (Exception ex) 
			{   
				logger.severe(CLASS_NAME, "SolutionPage_Init", ex.ToString());
				throw ex;
			}
		
			//event handlers.
			m_wizardControl.FinishClick += new EventHandler(OnFinish);

			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)) 
			{
				logger.exiting(CLASS_NAME, "SolutionPage_Init");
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
			SolutionPage_Init();
		}
		
		/// <summary>
		/// Called when the wizard is finished.
		/// </summary>
		public void OnFinish()
		{
		}
	}
}
