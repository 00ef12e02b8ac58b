/*
 * Asks whether to subscribe to notifications for the named asset and records the answer in
 * option-page preferences. Yes and No close the dialog with OK and Cancel through their
 * DialogResult settings. Their click handlers first store whether the question should be skipped
 * from now on, and when it should, store the chosen answer as the automatic subscribe setting.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.selrorex.logidex.plugins.core;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Dialogs
{
	/// <summary>
	/// Summary description for SubscribeToAssetDialog.
	/// </summary>
	public class SubscribeToAssetDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox displayedIcon;
		private System.Windows.Forms.Label labelQuestion;
		private System.Windows.Forms.Button butYes;
		private System.Windows.Forms.CheckBox checkDontAsk;
		private System.Windows.Forms.Button butNo;

		/// <summary>
		/// A new preferences object is created with each dialog; the click handlers only write to
		/// it.
		/// </summary>
		private LOGIDEXOPTIONPAGELib.OptionPagePropertiesClass preferences = new LOGIDEXOPTIONPAGELib.OptionPagePropertiesClass();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private string m_assetName;

		public SubscribeToAssetDialog(string assetName)
		{
			InitializeComponent();

			m_assetName = assetName;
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
            this.displayedIcon = new System.Windows.Forms.PictureBox();
            this.labelQuestion = new System.Windows.Forms.Label();
            this.butYes = new System.Windows.Forms.Button();
            this.checkDontAsk = new System.Windows.Forms.CheckBox();
            this.butNo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // displayedIcon
            // 
            this.displayedIcon.Location = new System.Drawing.Point(8, 8);
            this.displayedIcon.Name = "displayedIcon";
            this.displayedIcon.Size = new System.Drawing.Size(32, 32);
            this.displayedIcon.TabIndex = 4;
            this.displayedIcon.TabStop = false;
            // 
            // labelQuestion
            // 
            this.labelQuestion.Location = new System.Drawing.Point(48, 8);
            this.labelQuestion.Name = "labelQuestion";
            this.labelQuestion.Size = new System.Drawing.Size(408, 56);
            this.labelQuestion.TabIndex = 5;
            // 
            // butYes
            // 
            this.butYes.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butYes.Location = new System.Drawing.Point(288, 96);
            this.butYes.Name = "butYes";
            this.butYes.Size = new System.Drawing.Size(80, 24);
            this.butYes.TabIndex = 6;
            this.butYes.Text = "&Yes";
            this.butYes.Click += new System.EventHandler(this.butYes_Click);
            // 
            // checkDontAsk
            // 
            this.checkDontAsk.Location = new System.Drawing.Point(48, 64);
            this.checkDontAsk.Name = "checkDontAsk";
            this.checkDontAsk.Size = new System.Drawing.Size(232, 24);
            this.checkDontAsk.TabIndex = 7;
            this.checkDontAsk.Text = "Don\'t ask me again";
            // 
            // butNo
            // 
            this.butNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butNo.Location = new System.Drawing.Point(376, 96);
            this.butNo.Name = "butNo";
            this.butNo.Size = new System.Drawing.Size(80, 24);
            this.butNo.TabIndex = 8;
            this.butNo.Text = "&No";
            this.butNo.Click += new System.EventHandler(this.butNo_Click);
            // 
            // SubscribeToAssetDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(466, 127);
            this.Controls.Add(this.butNo);
            this.Controls.Add(this.checkDontAsk);
            this.Controls.Add(this.butYes);
            this.Controls.Add(this.labelQuestion);
            this.Controls.Add(this.displayedIcon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubscribeToAssetDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Subscribe To Asset?";
            this.Load += new System.EventHandler(this.SubscribeToAssetDialog_Load);
            this.ResumeLayout(false);
        }
		#endregion

		private void SubscribeToAssetDialog_Load(object sender, System.EventArgs e)
		{
			displayedIcon.Image = SystemIcons.Warning.ToBitmap();
			this.labelQuestion.Text = "Would you like to be notified of changes to the '" + m_assetName + "' asset?";
		}

		private void butYes_Click(object sender, System.EventArgs e)
		{
			// NoSubscribeDialog always follows the checkbox, but AutoSubscribe is written only
			// when the box is checked, so an unchecked Yes leaves it as it was.
			preferences.NoSubscribeDialog = checkDontAsk.Checked;

			if (checkDontAsk.Checked)
			{
				preferences.AutoSubscribe = true;
			}
		}

		private void butNo_Click(object sender, System.EventArgs e)
		{
			preferences.NoSubscribeDialog = checkDontAsk.Checked;

			if (checkDontAsk.Checked)
			{
				preferences.AutoSubscribe = false;
			}
		}
	}
}
