/*
 * A progress window with a task label, a sub-task label, a 0 to 100 progress bar and a Cancel
 * button. The public update methods all take one object argument, the shape of the UIOperation
 * delegate, and each casts it to the type it needs: Control, string or int. OnStartModal or
 * OnStart shows the window, the setters update it, and OnStop closes it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.selrorex.common.logging;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Dialogs
{
	/// <summary>
	/// ProgressDialog.
	/// </summary>
	public class ProgressBarDialog : System.Windows.Forms.Form
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private static string CLASS_NAME = "ProgressBarDialog";
		private readonly static Logger logger = Logger.getLogger(CLASS_NAME);

		private System.Windows.Forms.Button butClose;
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Label labelSubAction;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.PictureBox displayedIcon;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Wraps a single value of any type for an event.
		/// </summary>
		public class UIMessageEventArgs : EventArgs{

			public readonly object Value;

			public UIMessageEventArgs(object Value)
			{
				this.Value = Value;

			}
		}

		public delegate void UIOperation(object Value);

		public ProgressBarDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// SetProgress values must stay within 0 to 100; ProgressBar.Value throws for values
			// outside this range.
			this.progressBar.Minimum = 0;
			this.progressBar.Maximum = 100;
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
			this.butClose = new System.Windows.Forms.Button();
			this.displayedIcon = new System.Windows.Forms.PictureBox();
			this.labelAction = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.labelSubAction = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// butClose
			// 
			this.butClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butClose.Location = new System.Drawing.Point(288, 160);
			this.butClose.Name = "butClose";
			this.butClose.Size = new System.Drawing.Size(96, 24);
			this.butClose.TabIndex = 0;
			this.butClose.Text = "Cancel";
			// 
			// displayedIcon
			// 
			this.displayedIcon.Location = new System.Drawing.Point(8, 8);
			this.displayedIcon.Name = "displayedIcon";
			this.displayedIcon.Size = new System.Drawing.Size(48, 48);
			this.displayedIcon.TabIndex = 1;
			this.displayedIcon.TabStop = false;
			// 
			// labelAction
			// 
			this.labelAction.Location = new System.Drawing.Point(56, 16);
			this.labelAction.Name = "labelAction";
			this.labelAction.Size = new System.Drawing.Size(328, 24);
			this.labelAction.TabIndex = 2;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(8, 64);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(376, 16);
			this.progressBar.TabIndex = 3;
			// 
			// labelSubAction
			// 
			this.labelSubAction.Location = new System.Drawing.Point(8, 88);
			this.labelSubAction.Name = "labelSubAction";
			this.labelSubAction.Size = new System.Drawing.Size(376, 16);
			this.labelSubAction.TabIndex = 4;
			// 
			// ProgressBarDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butClose;
			this.ClientSize = new System.Drawing.Size(394, 191);
			this.Controls.Add(this.labelSubAction);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.displayedIcon);
			this.Controls.Add(this.butClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressBarDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Progress Information";
			this.Load += new System.EventHandler(this.ProgressBarDialog_Load);
			this.ResumeLayout(false);

		}
		#endregion		

		#region UIOperation Functions
		public void OnStartModal(object param)
		{
			// The argument must be a Control, which becomes the owner of the modal dialog.
			this.ShowDialog((Control) param);
		}

		public void OnStart(object param)
		{
			this.Show();
		}
		public void OnStop(object param)
		{
			this.Close();
		}

		public void SetTaskName(object TaskName) 
		{
			// A non-string argument makes the cast throw.
			this.labelAction.Text = (string) TaskName;
		}

		public void SetSubTaskName(object SubTaskName) 
		{
			this.labelSubAction.Text = (string) SubTaskName;
		}

		public void SetProgress(object current) 
		{
			// The argument must be a boxed int.
			this.progressBar.Value = (int) current;
			// Invalidate(true) and Update repaint the form and its child controls immediately, so
			// the new value shows even before the message loop runs again.
			this.Invalidate(true);
			this.Update();
		}
		#endregion

		private void ProgressBarDialog_Load(object sender, System.EventArgs e)
		{
			// The information icon is set on Load so it is in place before the window is first
			// shown.
			displayedIcon.Image = System.Drawing.SystemIcons.Information.ToBitmap();
		}
	}
}
