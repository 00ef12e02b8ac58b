/*
 * Dialog that asks whether a folder should be copied into a location that already holds a folder
 * of the same name, warning that same-named files inside will be replaced. The constructor only
 * formats the caption from the destination's last path segment. The buttons set a MessageResult
 * and close the form, and GetResult reads it afterwards.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace com.selrorex.VSAddIn.Utility
{
   /// <summary>
   /// Summary description for ConfirmFolderReplace.
   /// </summary>
   public class ConfirmFolderReplace : Form
   {
      private const string FOLDER_EXISTS = "This folder already contains a folder named '{0}'.";

      private Button butYes;
      private Button butYesAll;
      private Button No;
      private Button Cancel;
      private Label labelCaption;
      private Label label2;
      private PictureBox pictureBox1;

      private string m_sourceName        = null;
      private string m_destinationName   = null;

		// Required designer variable.
      private System.ComponentModel.Container components = null;

      /// <summary>
      /// Cancel is reported when the form closes without a button click.
      /// </summary>
      private Enums.MessageResult m_result  = Enums.MessageResult.Cancel;

      public ConfirmFolderReplace( string sourceName, string destinationName )
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();

         m_sourceName         = sourceName;
         m_destinationName    = destinationName;

         // Path.GetFileName returns the last segment, so "C:\dest\lib" yields 'lib', while a path
         // ending in a separator yields an empty name.
         this.labelCaption.Text = string.Format( FOLDER_EXISTS, Path.GetFileName( m_destinationName ) );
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
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( ConfirmFolderReplace ) );
         this.butYes = new System.Windows.Forms.Button();
         this.butYesAll = new System.Windows.Forms.Button();
         this.No = new System.Windows.Forms.Button();
         this.Cancel = new System.Windows.Forms.Button();
         this.labelCaption = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.pictureBox1 = new System.Windows.Forms.PictureBox();
         this.SuspendLayout();
         // 
         // butYes
         // 
         this.butYes.Location = new System.Drawing.Point( 56, 104 );
         this.butYes.Name = "butYes";
         this.butYes.Size = new System.Drawing.Size( 80, 24 );
         this.butYes.TabIndex = 0;
         this.butYes.Text = "&Yes";
         this.butYes.Click += new System.EventHandler( this.butYes_Click );
         // 
         // butYesAll
         // 
         this.butYesAll.Location = new System.Drawing.Point( 144, 104 );
         this.butYesAll.Name = "butYesAll";
         this.butYesAll.Size = new System.Drawing.Size( 80, 24 );
         this.butYesAll.TabIndex = 1;
         this.butYesAll.Text = "Yes to &All";
         this.butYesAll.Click += new System.EventHandler( this.butYesAll_Click );
         // 
         // No
         // 
         this.No.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.No.Location = new System.Drawing.Point( 232, 104 );
         this.No.Name = "No";
         this.No.Size = new System.Drawing.Size( 80, 24 );
         this.No.TabIndex = 2;
         this.No.Text = "&No";
         this.No.Click += new System.EventHandler( this.No_Click );
         // 
         // Cancel
         // 
         this.Cancel.Location = new System.Drawing.Point( 320, 104 );
         this.Cancel.Name = "Cancel";
         this.Cancel.Size = new System.Drawing.Size( 80, 24 );
         this.Cancel.TabIndex = 3;
         this.Cancel.Text = "Cancel";
         this.Cancel.Click += new System.EventHandler( this.Cancel_Click );
         // 
         // labelCaption
         // 
         this.labelCaption.Location = new System.Drawing.Point( 64, 8 );
         this.labelCaption.Name = "labelCaption";
         this.labelCaption.Size = new System.Drawing.Size( 336, 24 );
         this.labelCaption.TabIndex = 4;
         // 
         // label2
         // 
         this.label2.Location = new System.Drawing.Point( 64, 40 );
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size( 336, 48 );
         this.label2.TabIndex = 5;
         this.label2.Text = "If the files in the existing folder have the same name as files in the folder you" +
            " are coping, they will be replaced. Do you still want to copy the folder?";
         // 
         // pictureBox1
         // 
         this.pictureBox1.Image = ( ( System.Drawing.Bitmap )( resources.GetObject( "pictureBox1.Image" ) ) );
         this.pictureBox1.Location = new System.Drawing.Point( 16, 8 );
         this.pictureBox1.Name = "pictureBox1";
         this.pictureBox1.Size = new System.Drawing.Size( 36, 36 );
         this.pictureBox1.TabIndex = 6;
         this.pictureBox1.TabStop = false;
         // 
         // ConfirmFolderReplace
         // 
         this.AcceptButton = this.butYes;
         this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
         this.CancelButton = this.No;
         this.ClientSize = new System.Drawing.Size( 407, 133 );
         this.Controls.AddRange( new System.Windows.Forms.Control[] {
                                                                       this.pictureBox1,
                                                                       this.label2,
                                                                       this.labelCaption,
                                                                       this.Cancel,
                                                                       this.No,
                                                                       this.butYesAll,
                                                                       this.butYes} );
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "ConfirmFolderReplace";
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Confirm Folder Replace";
         this.ResumeLayout( false );

      }
		#endregion
      public Enums.MessageResult GetResult()
      {
         return m_result;
      }
      /// <summary>
      /// The form's AcceptButton is butYes, so pressing Enter also runs this handler and records
      /// Yes.
      /// </summary>
      private void butYes_Click(object sender, System.EventArgs e)
      {
         m_result = Enums.MessageResult.Yes;
         Close();
      }

      private void butYesAll_Click(object sender, System.EventArgs e)
      {
         m_result = Enums.MessageResult.YesAll;
         Close();
      }

      /// <summary>
      /// The form's CancelButton is No, so pressing Escape runs this handler too and records No,
      /// not Cancel.
      /// </summary>
      private void No_Click ( object sender, System.EventArgs e )
      {
         m_result = Enums.MessageResult.No;
         Close();
      }

      private void Cancel_Click(object sender, System.EventArgs e)
      {
         m_result = Enums.MessageResult.Cancel;
         Close();
      }
   }
}
