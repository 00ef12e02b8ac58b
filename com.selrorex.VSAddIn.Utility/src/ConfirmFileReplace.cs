/*
 * Windows Forms dialog that asks whether an existing destination file should be overwritten by a
 * source file, showing each file's size, last-write date and time, and shell icon. The constructor
 * reads both files from disk and fills the labels and pictures. Each of the four buttons stores a
 * MessageResult and closes the form. Callers show the form and then call GetResult, which returns
 * Cancel if the form was closed without a button click.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace com.selrorex.VSAddIn.Utility
{
   using Message = System.Windows.Forms.MessageBox;
   /// <summary>
   /// Summary description for ConfirmFileReplace.
   /// </summary>
   public class ConfirmFileReplace : Form
   {
      /// <summary>
      /// {0} receives only the file-name part of the destination path, so "C:\out\a.dll" is shown
      /// as 'a.dll'.
      /// </summary>
      private const string FILE_EXISTS = "This folder already contains a file named '{0}'.";

      private string m_sourceName        = null;
      private string m_destinationName   = null;

      private System.Windows.Forms.Label labelDestFileSize;
      private System.Windows.Forms.Label labelDestFileMetrics;
      private System.Windows.Forms.Label labelSourceFileMetrics;
      private System.Windows.Forms.Label labelSourceFileSize;
      private System.Windows.Forms.Button Cancel;
      private System.Windows.Forms.Button No;
      private System.Windows.Forms.Button butYesAll;
      private System.Windows.Forms.Button butYes;
      private System.Windows.Forms.PictureBox pictureBox1;
      private System.Windows.Forms.Label labelTitle;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.PictureBox pictureSourceFile;
      private System.Windows.Forms.PictureBox pictureDestinationFile;

		// Required designer variable.
      private System.ComponentModel.Container components = null;
      /// <summary>
      /// Starts as Cancel, which is what GetResult reports when the form closes without any of the
      /// four buttons being clicked.
      /// </summary>
      private Enums.MessageResult m_result = Enums.MessageResult.Cancel;

      public ConfirmFileReplace( string sourceName, string destinationName )
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();

         m_sourceName         = sourceName;
         m_destinationName    = destinationName;

         this.labelTitle.Text = string.Format( FILE_EXISTS, Path.GetFileName( m_destinationName ) );
         // FileInfo.Length throws when the file does not exist, and this runs outside the try
         // block, so both paths must name existing files or construction fails.
         FileInfo   destinationFile = new FileInfo( m_destinationName );
         this.labelDestFileSize.Text = destinationFile.Length + " bytes";
         // Date and time use the current culture's long formats, joined by a comma.
         this.labelDestFileMetrics.Text = destinationFile.LastWriteTime.ToLongDateString() + ", " + destinationFile.LastWriteTime.ToLongTimeString();
         FileInfo   sourceFile = new FileInfo( m_sourceName );
         this.labelSourceFileSize.Text = sourceFile.Length.ToString() + " bytes";
         this.labelSourceFileMetrics.Text = sourceFile.LastWriteTime.ToLongDateString() + ", " + sourceFile.LastWriteTime.ToLongTimeString();

       // Icon lookup failures are swallowed and leave the picture boxes empty, so an icon problem
       // never stops the dialog from opening.
       try
       {
         // Icons are looked up by extension. A null result falls back to the icon for ".txt", and
         // if that is also null the picture stays blank.
         Icon  sourceIcon    = com.selrorex.VSAddIn.Utility.Util.GetSystemIcon( Path.GetExtension( m_sourceName ) );
         if( sourceIcon == null )
         {
            sourceIcon = com.selrorex.VSAddIn.Utility.Util.GetSystemIcon( ".txt" );
         }
         if( sourceIcon != null )
         {
            this.pictureSourceFile.Image = sourceIcon.ToBitmap();
         }

         Icon  destinationIcon    = com.selrorex.VSAddIn.Utility.Util.GetSystemIcon( Path.GetExtension( m_destinationName ) );
         if( destinationIcon == null )
         {
            destinationIcon = com.selrorex.VSAddIn.Utility.Util.GetSystemIcon( ".txt" );
         }
         if( destinationIcon != null )
         {
            this.pictureDestinationFile.Image = destinationIcon.ToBitmap();
         }
       }
       catch
       {
         // Ignore Errors
       }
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
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( ConfirmFileReplace ) );
         this.Cancel = new System.Windows.Forms.Button();
         this.No = new System.Windows.Forms.Button();
         this.butYesAll = new System.Windows.Forms.Button();
         this.butYes = new System.Windows.Forms.Button();
         this.pictureBox1 = new System.Windows.Forms.PictureBox();
         this.labelTitle = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.label3 = new System.Windows.Forms.Label();
         this.labelDestFileSize = new System.Windows.Forms.Label();
         this.labelDestFileMetrics = new System.Windows.Forms.Label();
         this.labelSourceFileMetrics = new System.Windows.Forms.Label();
         this.labelSourceFileSize = new System.Windows.Forms.Label();
         this.pictureSourceFile = new System.Windows.Forms.PictureBox();
         this.pictureDestinationFile = new System.Windows.Forms.PictureBox();
         this.SuspendLayout();
         // 
         // Cancel
         // 
         this.Cancel.Location = new System.Drawing.Point( 336, 232 );
         this.Cancel.Name = "Cancel";
         this.Cancel.Size = new System.Drawing.Size( 80, 24 );
         this.Cancel.TabIndex = 7;
         this.Cancel.Text = "Cancel";
         this.Cancel.Click += new System.EventHandler( this.Cancel_Click );
         // 
         // No
         // 
         this.No.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.No.Location = new System.Drawing.Point( 248, 232 );
         this.No.Name = "No";
         this.No.Size = new System.Drawing.Size( 80, 24 );
         this.No.TabIndex = 6;
         this.No.Text = "&No";
         this.No.Click += new System.EventHandler( this.No_Click );
         // 
         // butYesAll
         // 
         this.butYesAll.Location = new System.Drawing.Point( 160, 232 );
         this.butYesAll.Name = "butYesAll";
         this.butYesAll.Size = new System.Drawing.Size( 80, 24 );
         this.butYesAll.TabIndex = 5;
         this.butYesAll.Text = "Yes to &All";
         this.butYesAll.Click += new System.EventHandler( this.butYesAll_Click );
         // 
         // butYes
         // 
         this.butYes.Location = new System.Drawing.Point( 72, 232 );
         this.butYes.Name = "butYes";
         this.butYes.Size = new System.Drawing.Size( 80, 24 );
         this.butYes.TabIndex = 4;
         this.butYes.Text = "&Yes";
         this.butYes.Click += new System.EventHandler( this.butYes_Click );
         // 
         // pictureBox1
         // 
         this.pictureBox1.Image = ( ( System.Drawing.Bitmap )( resources.GetObject( "pictureBox1.Image" ) ) );
         this.pictureBox1.Location = new System.Drawing.Point( 16, 16 );
         this.pictureBox1.Name = "pictureBox1";
         this.pictureBox1.Size = new System.Drawing.Size( 36, 36 );
         this.pictureBox1.TabIndex = 8;
         this.pictureBox1.TabStop = false;
         // 
         // labelTitle
         // 
         this.labelTitle.Location = new System.Drawing.Point( 64, 8 );
         this.labelTitle.Name = "labelTitle";
         this.labelTitle.Size = new System.Drawing.Size( 352, 56 );
         this.labelTitle.TabIndex = 9;
         this.labelTitle.Text = "This folder already contains a file named";
         // 
         // label2
         // 
         this.label2.Location = new System.Drawing.Point( 64, 64 );
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size( 352, 24 );
         this.label2.TabIndex = 11;
         this.label2.Text = "Would you like to replace existing file";
         // 
         // label3
         // 
         this.label3.Location = new System.Drawing.Point( 64, 144 );
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size( 352, 24 );
         this.label3.TabIndex = 12;
         this.label3.Text = "with this one?";
         // 
         // labelDestFileSize
         // 
         this.labelDestFileSize.Location = new System.Drawing.Point( 136, 88 );
         this.labelDestFileSize.Name = "labelDestFileSize";
         this.labelDestFileSize.Size = new System.Drawing.Size( 280, 24 );
         this.labelDestFileSize.TabIndex = 13;
         // 
         // labelDestFileMetrics
         // 
         this.labelDestFileMetrics.Location = new System.Drawing.Point( 136, 112 );
         this.labelDestFileMetrics.Name = "labelDestFileMetrics";
         this.labelDestFileMetrics.Size = new System.Drawing.Size( 280, 24 );
         this.labelDestFileMetrics.TabIndex = 14;
         // 
         // labelSourceFileMetrics
         // 
         this.labelSourceFileMetrics.Location = new System.Drawing.Point( 136, 192 );
         this.labelSourceFileMetrics.Name = "labelSourceFileMetrics";
         this.labelSourceFileMetrics.Size = new System.Drawing.Size( 280, 24 );
         this.labelSourceFileMetrics.TabIndex = 16;
         // 
         // labelSourceFileSize
         // 
         this.labelSourceFileSize.Location = new System.Drawing.Point( 136, 168 );
         this.labelSourceFileSize.Name = "labelSourceFileSize";
         this.labelSourceFileSize.Size = new System.Drawing.Size( 280, 24 );
         this.labelSourceFileSize.TabIndex = 15;
         // 
         // pictureSourceFile
         // 
         this.pictureSourceFile.Location = new System.Drawing.Point( 80, 96 );
         this.pictureSourceFile.Name = "pictureSourceFile";
         this.pictureSourceFile.Size = new System.Drawing.Size( 32, 32 );
         this.pictureSourceFile.TabIndex = 17;
         this.pictureSourceFile.TabStop = false;
         // 
         // pictureDestinationFile
         // 
         this.pictureDestinationFile.Location = new System.Drawing.Point( 80, 176 );
         this.pictureDestinationFile.Name = "pictureDestinationFile";
         this.pictureDestinationFile.Size = new System.Drawing.Size( 32, 32 );
         this.pictureDestinationFile.TabIndex = 18;
         this.pictureDestinationFile.TabStop = false;
         // 
         // ConfirmFileReplace
         // 
         this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
         this.ClientSize = new System.Drawing.Size( 420, 263 );
         this.Controls.AddRange( new System.Windows.Forms.Control[] {
                                                                       this.pictureDestinationFile,
                                                                       this.pictureSourceFile,
                                                                       this.labelSourceFileMetrics,
                                                                       this.labelSourceFileSize,
                                                                       this.labelDestFileMetrics,
                                                                       this.labelDestFileSize,
                                                                       this.label3,
                                                                       this.label2,
                                                                       this.labelTitle,
                                                                       this.pictureBox1,
                                                                       this.Cancel,
                                                                       this.No,
                                                                       this.butYesAll,
                                                                       this.butYes} );
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "ConfirmFileReplace";
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Confirm File Replace";
         this.ResumeLayout( false );

      }
		#endregion
      public Enums.MessageResult GetResult()
      {
         return m_result;
      }
      /// <summary>
      /// Each button handler records its choice before Close, so GetResult, read after the form
      /// closes, reflects the button that was clicked.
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
      /// The No button also carries DialogResult.Cancel, so under ShowDialog the returned
      /// DialogResult is Cancel while GetResult reports No; use GetResult to tell them apart.
      /// </summary>
      private void No_Click(object sender, System.EventArgs e)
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
