/*
 * Shows a one-page justification dialog that collects a comment and a document path, then asks the
 * active library to acquire an asset. Finish is enabled only while the typed or browsed path names
 * an existing file. Finishing passes the URN given to the constructor, the comment and the file to
 * acquireAsset, and keeps the returned license for getLicense; errors are shown in a dialog
 * instead.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	/// <summary>
	/// Summary description for AcquisitionWizard.
	/// </summary>
	public class AcquisitionWizard : Crownwood.Magic.Forms.WizardDialog
	{
        private Crownwood.Magic.Controls.WizardPage acquirePage;
        private System.Windows.Forms.TextBox textAttachmentPath;
        private System.Windows.Forms.Button btBrowse;
        private System.Windows.Forms.TextBox textComment;
        private System.Windows.Forms.Label lblAttachment;
        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.OpenFileDialog openDocumentDialog;
        /// <summary>
        /// The bar and its label start hidden; OnCaptionChange writes task text into the label.
        /// </summary>
        private System.Windows.Forms.ProgressBar m_progressBar;
        private System.Windows.Forms.Label m_progressLabel;
        private System.ComponentModel.IContainer components = null;
        private string m_URN;
        private string m_assetID;
        private string m_assetName;
        private com.selrorex.logidex.plugins.core.CommonAssetSource m_assetSource;
		/// <summary>
		/// License from the last successful acquireAsset call; null until one succeeds.
		/// </summary>
		private com.selrorex.external.library.AssetLicense m_assetLicense;

		public AcquisitionWizard(com.selrorex.logidex.plugins.core.CommonAssetSource source, String assetURN, String assetID, String assetName)
		{
			InitializeComponent();
            this.m_URN = assetURN;
            this.m_assetID = assetID;
            this.m_assetName = assetName;
            this.m_assetSource = source;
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AcquisitionWizard));
            this.acquirePage = new Crownwood.Magic.Controls.WizardPage();
            this.m_progressLabel = new System.Windows.Forms.Label();
            this.m_progressBar = new System.Windows.Forms.ProgressBar();
            this.lblComment = new System.Windows.Forms.Label();
            this.lblAttachment = new System.Windows.Forms.Label();
            this.textComment = new System.Windows.Forms.TextBox();
            this.btBrowse = new System.Windows.Forms.Button();
            this.textAttachmentPath = new System.Windows.Forms.TextBox();
            this.openDocumentDialog = new System.Windows.Forms.OpenFileDialog();
            this.acquirePage.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            this.wizardControl.Picture = ((System.Drawing.Image)(resources.GetObject("wizardControl.Picture")));
            this.wizardControl.SelectedIndex = 0;
            this.wizardControl.Size = new System.Drawing.Size(506, 359);
            this.wizardControl.Title = "Acquire Asset";
            this.wizardControl.Visible = true;
            this.wizardControl.WizardPages.AddRange(new Crownwood.Magic.Controls.WizardPage[] {
                                                                                                  this.acquirePage});
            this.wizardControl.FinishClick += new System.EventHandler(this.wizardControl_FinishClick);
            // 
            // acquirePage
            // 
            this.acquirePage.CaptionTitle = "Justification";
            this.acquirePage.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                      this.m_progressLabel,
                                                                                      this.m_progressBar,
                                                                                      this.lblComment,
                                                                                      this.lblAttachment,
                                                                                      this.textComment,
                                                                                      this.btBrowse,
                                                                                      this.textAttachmentPath});
            this.acquirePage.FullPage = false;
            this.acquirePage.Name = "acquirePage";
            this.acquirePage.Size = new System.Drawing.Size(506, 230);
            this.acquirePage.SubTitle = "";
            this.acquirePage.TabIndex = 3;
            this.acquirePage.Title = "Justification";
            // 
            // m_progressLabel
            // 
            this.m_progressLabel.Location = new System.Drawing.Point(8, 192);
            this.m_progressLabel.Name = "m_progressLabel";
            this.m_progressLabel.Size = new System.Drawing.Size(496, 16);
            this.m_progressLabel.TabIndex = 6;
            this.m_progressLabel.Visible = false;
            // 
            // m_progressBar
            // 
            this.m_progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.m_progressBar.Location = new System.Drawing.Point(8, 208);
            this.m_progressBar.Name = "m_progressBar";
            this.m_progressBar.Size = new System.Drawing.Size(496, 16);
            this.m_progressBar.TabIndex = 5;
            this.m_progressBar.Visible = false;
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.Location = new System.Drawing.Point(8, 48);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(56, 14);
            this.lblComment.TabIndex = 4;
            this.lblComment.Text = "Comment:";
            // 
            // lblAttachment
            // 
            this.lblAttachment.AutoSize = true;
            this.lblAttachment.Location = new System.Drawing.Point(8, 8);
            this.lblAttachment.Name = "lblAttachment";
            this.lblAttachment.Size = new System.Drawing.Size(121, 14);
            this.lblAttachment.TabIndex = 3;
            this.lblAttachment.Text = "Justification Document:";
            // 
            // textComment
            // 
            this.textComment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.textComment.Location = new System.Drawing.Point(8, 64);
            this.textComment.Multiline = true;
            this.textComment.Name = "textComment";
            this.textComment.Size = new System.Drawing.Size(496, 112);
            this.textComment.TabIndex = 2;
            this.textComment.Text = "";
            this.textComment.TextChanged += new System.EventHandler(this.textComment_TextChanged);
            // 
            // btBrowse
            // 
            this.btBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btBrowse.Location = new System.Drawing.Point(408, 24);
            this.btBrowse.Name = "btBrowse";
            this.btBrowse.Size = new System.Drawing.Size(96, 24);
            this.btBrowse.TabIndex = 1;
            this.btBrowse.Text = "&Browse";
            this.btBrowse.Click += new System.EventHandler(this.btBrowse_Click);
            // 
            // textAttachmentPath
            // 
            this.textAttachmentPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.textAttachmentPath.Location = new System.Drawing.Point(8, 24);
            this.textAttachmentPath.Name = "textAttachmentPath";
            this.textAttachmentPath.Size = new System.Drawing.Size(392, 21);
            this.textAttachmentPath.TabIndex = 0;
            this.textAttachmentPath.Text = "";
            this.textAttachmentPath.TextChanged += new System.EventHandler(this.textAttachmentPath_TextChanged);
            // 
            // AcquisitionWizard
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(506, 359);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.wizardControl});
            this.Name = "AcquisitionWizard";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Acquire Asset Wizard";
            this.acquirePage.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion Component Designer generated code

        private void textComment_TextChanged(object sender, System.EventArgs e)
        {
        
        }
		
        public String getAttachmentName()
		{
		    // Raw text of the path box, whether or not it names an existing file.
		    return textAttachmentPath.Text;
		}

		public String getComments()
		{
		    return textComment.Text;
		}

		private void btBrowse_Click(object sender, System.EventArgs e)
		{
		    // RestoreDirectory puts the current directory back after the dialog closes, and
		    // CheckFileExists rejects names that do not exist.
		    openDocumentDialog.RestoreDirectory = true;
            openDocumentDialog.CheckFileExists = true;
            openDocumentDialog.Multiselect = false;
            openDocumentDialog.Title = "Select Justification Document";

            // The file dialog's owner is the window handle from the FrameworkObj singleton.
            System.Windows.Forms.DialogResult res = openDocumentDialog.ShowDialog(Services.FrameworkObj.getInstance().GetHandle());
            if(res == System.Windows.Forms.DialogResult.OK) {
                // Setting Text raises TextChanged, which rechecks the path and updates Finish.
                textAttachmentPath.Text = openDocumentDialog.FileName;
            }
		}

        /// <summary>
        /// Runs on every edit of the path, so Finish tracks whether the current text names an
        /// existing file.
        /// </summary>
        private void textAttachmentPath_TextChanged(object sender, System.EventArgs e)
        {
            java.io.File tempFile = new java.io.File(this.textAttachmentPath.Text);
            if(tempFile.exists())
                wizardControl.EnableFinishButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
            else
                wizardControl.EnableFinishButton = Crownwood.Magic.Controls.WizardControl.Status.No;
        }

        private void wizardControl_FinishClick(object sender, System.EventArgs e)
        {
            com.selrorex.logidex.plugins.core.ILibraryDispatcher library = Services.FrameworkObj.getInstance().getActiveLibrary();
            java.io.File attachment = null;
			
			// The file is checked again at finish time; if it no longer exists, a null attachment
			// is passed.
			if(System.IO.File.Exists(this.textAttachmentPath.Text))
			{
				attachment = new java.io.File(this.textAttachmentPath.Text);
			}
			
			try
            {
                // If the call throws, m_assetLicense keeps its earlier value.
                m_assetLicense = library.acquireAsset(m_URN, this.textComment.Text, attachment);
            }
            catch(com.selrorex.logidex.plugins.core.LibraryException ex)
            {
                // For library errors, the dialog shows the text of the wrapped target exception
                // instead of the wrapper.
                Dialogs.LibOperExceptionDialog acqDialog = new Dialogs.LibOperExceptionDialog(Core.ResourceManagers.LibraryMessages.GetString("ERROR_HEADER"), 
                    "Error occurred while acquiring asset", ex.getTargetException().ToString());
                acqDialog.ShowDialog(Services.FrameworkObj.getInstance().GetHandle());
            }
            catch(Exception ex)
            {
                // Any other exception is shown with its full ToString output, which includes the
                // stack trace.
                Dialogs.LibOperExceptionDialog acqDialog = new Dialogs.LibOperExceptionDialog(Core.ResourceManagers.LibraryMessages.GetString("ERROR_HEADER"), 
                    "Error occurred while acquiring asset", ex.ToString());
                acqDialog.ShowDialog(Services.FrameworkObj.getInstance().GetHandle());
            }
        }

        public com.selrorex.external.library.AssetLicense getLicense()
        {
            return m_assetLicense;
        }
        
        public void OnCaptionChange(string TaskName)
        {
            this.m_progressLabel.Text = TaskName;
            // Invalidate followed by Update repaints the label at once, so the new text appears
            // even while a long operation holds the UI thread.
            this.m_progressLabel.Invalidate();
            this.m_progressLabel.Update();
        }
    }
}
