/*
 * An error dialog that shows a caption, a message and an optional read-only details text, which
 * the Details button expands or collapses. The three-argument constructor fills the texts, starts
 * collapsed by hiding the details box and shrinking the form by 178 pixels, and shows the down
 * arrow. The Details click and the Closing handler then add or remove those same 178 pixels as
 * they toggle the box, so the form height and the box visibility stay in step. Passing null
 * details hides the Details button.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Dialogs
{
	/// <summary>
	/// Summary description for LibOperExceptionDialog.
	/// </summary>
	public class LibOperExceptionDialog : System.Windows.Forms.Form
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private System.Windows.Forms.PictureBox displayedIcon;
		private System.Windows.Forms.Button butOK;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label message;

		//Details Button
		private bool m_showDetails = true;
		private System.Windows.Forms.Button m_btDetails;
		private System.Windows.Forms.TextBox details;
		/// <summary>
		/// Sits at the same location and size as the message label and starts hidden.
		/// </summary>
		private System.Windows.Forms.ListView listViewErrors;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		
		public LibOperExceptionDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public LibOperExceptionDialog(
			string Caption,
			string Message,
			string Details)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			setCaption(Caption);
			setMessage(Message);
			setDetails(Details);

			// The down arrow marks the collapsed state; it becomes the up arrow while details are
			// shown.
			m_btDetails.Image = IconManager.GetMainImageList().Images[ IconManager.getImageNum("arrow_down.gif")];
			details.Visible = false;
			// Must match the 178 used in the Details click and Closing handlers; if one value
			// changes alone, each toggle leaves the form taller or shorter than before.
			this.Height -=178;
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

		private void InitializeComponent()
		{
			this.butOK = new System.Windows.Forms.Button();
			this.message = new System.Windows.Forms.Label();
			this.displayedIcon = new System.Windows.Forms.PictureBox();
			this.details = new System.Windows.Forms.TextBox();
			this.m_btDetails = new System.Windows.Forms.Button();
			this.listViewErrors = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// butOK
			// 
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOK.Location = new System.Drawing.Point(336, 144);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(96, 23);
			this.butOK.TabIndex = 0;
			this.butOK.Text = "OK";
			this.butOK.Click += new System.EventHandler(this.butOK_Click);
			// 
			// message
			// 
			this.message.Location = new System.Drawing.Point(48, 8);
			this.message.Name = "message";
			this.message.Size = new System.Drawing.Size(385, 124);
			this.message.TabIndex = 1;
			// 
			// displayedIcon
			// 
			this.displayedIcon.Location = new System.Drawing.Point(8, 16);
			this.displayedIcon.Name = "displayedIcon";
			this.displayedIcon.Size = new System.Drawing.Size(32, 32);
			this.displayedIcon.TabIndex = 3;
			this.displayedIcon.TabStop = false;
			// 
			// details
			// 
			this.details.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.details.Location = new System.Drawing.Point(8, 176);
			this.details.Multiline = true;
			this.details.Name = "details";
			this.details.ReadOnly = true;
			this.details.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.details.Size = new System.Drawing.Size(424, 160);
			this.details.TabIndex = 5;
			this.details.Text = "";
			// 
			// m_btDetails
			// 
			this.m_btDetails.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_btDetails.Location = new System.Drawing.Point(8, 144);
			this.m_btDetails.Name = "m_btDetails";
			this.m_btDetails.Size = new System.Drawing.Size(96, 23);
			this.m_btDetails.TabIndex = 6;
			this.m_btDetails.Text = "Details";
			this.m_btDetails.Click += new System.EventHandler(this.m_btDetails_Click);
			// 
			// listViewErrors
			// 
			this.listViewErrors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							  this.columnHeader1});
			this.listViewErrors.FullRowSelect = true;
			this.listViewErrors.GridLines = true;
			this.listViewErrors.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewErrors.Location = new System.Drawing.Point(48, 8);
			this.listViewErrors.MultiSelect = false;
			this.listViewErrors.Name = "listViewErrors";
			this.listViewErrors.Size = new System.Drawing.Size(385, 124);
			this.listViewErrors.TabIndex = 7;
			this.listViewErrors.View = System.Windows.Forms.View.Details;
			this.listViewErrors.Visible = false;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Exceptions";
			this.columnHeader1.Width = 379;
			// 
			// LibOperExceptionDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(440, 351);
			this.Controls.Add(this.m_btDetails);
			this.Controls.Add(this.details);
			this.Controls.Add(this.displayedIcon);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.message);
			this.Controls.Add(this.listViewErrors);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LibOperExceptionDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.LibOperException_Closing);
			this.Load += new System.EventHandler(this.LibOperException_Load);
			this.ResumeLayout(false);

		}		

		private void label2_Click(object sender, System.EventArgs e)
		{
		
		}

		private void LibOperException_Load(object sender, System.EventArgs e)
		{
			// The icon is set on Load rather than in the constructor, so both constructors get it.
			displayedIcon.Image = System.Drawing.SystemIcons.Error.ToBitmap();
		}

		public void setCaption(string Caption)
		{
			this.Text = Caption;
		}

		public void setMessage(string message)
		{
			this.message.Text = message;		
		}

		private bool ShowDetailsButton
		{
			get
			{
				return this.m_showDetails;
			}
			set
			{
				this.m_showDetails = value;
				if (this.m_showDetails == true)
				{
					this.m_btDetails.Visible = true;
				}	
				else
				{
					this.m_btDetails.Visible = false;
				}
			}
		}

		public void setDetails(string details)
		{
			// Only null hides the button; an empty string still shows it, with an empty details
			// box.
			if (details == null)
			{
				this.ShowDetailsButton = false;
				return;			
			}
			this.ShowDetailsButton = true;
			this.details.Text = details;
		}

		private void butOK_Click(object sender, System.EventArgs e)
		{
		}

		private void m_btDetails_Click(object sender, System.EventArgs e)
		{
			// Collapsing subtracts 178 pixels and expanding adds them back, so any number of
			// clicks ends at one of two heights.
			if(details.Visible == true)
			{
				details.Visible = false;
				this.Height-= 178;
				
				m_btDetails.Image = IconManager.GetMainImageList().Images[IconManager.getImageNum("arrow_down.gif")];
			}
			else
			{
				details.Visible = true;
				this.Height+=178;
				m_btDetails.Image = IconManager.GetMainImageList().Images[IconManager.getImageNum("arrow_up.gif")];
			}
		}

		private void LibOperException_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Restores the collapsed height and arrow if details were open, so a later showing of
			// the same form starts as the constructor left it.
			if(details.Visible == true)
			{
				details.Visible = false;
				m_btDetails.Image = IconManager.GetMainImageList().Images[IconManager.getImageNum("arrow_down.gif")];
				this.Height-=178;
			}
		}
	}
}
