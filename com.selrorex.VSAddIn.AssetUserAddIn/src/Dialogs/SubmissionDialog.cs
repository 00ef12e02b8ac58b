/*
 * Asks for a submission note through a multiline text box and returns it through DeploymentNote. A
 * value preset in DeploymentNote is copied into the box on Load, and OK, enabled only while the
 * trimmed text is non-empty, copies the box text back and closes with an OK result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Dialogs
{
	/// <summary>
	/// Summary description for SubmissionDialog.
	/// </summary>
	public class SubmissionDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button butOK;
		private System.Windows.Forms.TextBox textDeploymentNote;
		private string	deploymentNote;

		public string DeploymentNote
		{
			get {return this.deploymentNote;}
			set {this.deploymentNote = value;}
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SubmissionDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.textDeploymentNote = new System.Windows.Forms.TextBox();
            this.butOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(400, 40);
            this.label1.TabIndex = 0;
            this.label1.Text = "The Submission Note will be made available to subscribed users of the asset.";
            // 
            // textDeploymentNote
            // 
            this.textDeploymentNote.AcceptsReturn = true;
            this.textDeploymentNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textDeploymentNote.Location = new System.Drawing.Point(8, 48);
            this.textDeploymentNote.Multiline = true;
            this.textDeploymentNote.Name = "textDeploymentNote";
            this.textDeploymentNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textDeploymentNote.Size = new System.Drawing.Size(410, 136);
            this.textDeploymentNote.TabIndex = 1;
            this.textDeploymentNote.Text = "";
            this.textDeploymentNote.TextChanged += new System.EventHandler(this.textDeploymentNote_TextChanged);
            // 
            // butOK
            // 
            this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOK.Location = new System.Drawing.Point(168, 192);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(80, 24);
            this.butOK.TabIndex = 2;
            this.butOK.Text = "OK";
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // SubmissionDialog
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(426, 215);
            this.ControlBox = false;
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.textDeploymentNote);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubmissionDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Submission Note";
            this.Load += new System.EventHandler(this.SubmissionDialog_Load);
            this.ResumeLayout(false);
        }
		#endregion

		private void butOK_Click(object sender, System.EventArgs e)
		{
			this.deploymentNote = this.textDeploymentNote.Text;
			Close();
		}

		private void textDeploymentNote_TextChanged(object sender, System.EventArgs e)
		{
			string temp = this.textDeploymentNote.Text.Trim();
			// Whitespace-only text counts as empty, though the note stored on OK keeps its
			// untrimmed text.
			if (temp == "")
			{
				this.butOK.Enabled = false;
			}
			else
			{
				this.butOK.Enabled = true;
			}
		}

		private void SubmissionDialog_Load(object sender, System.EventArgs e)
		{
			this.textDeploymentNote.Text = this.deploymentNote;
			// Called directly because assigning the text may not raise TextChanged, e.g. when it
			// stays empty, which would leave OK enabled.
			textDeploymentNote_TextChanged(this.textDeploymentNote, System.EventArgs.Empty);
		}
	}
}
