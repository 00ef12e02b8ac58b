/*
 * Modal progress dialog that runs a queue of callbacks through a ProgressBarHelper and then
 * reports the errors they raised. Callers queue work with Add and then call RunWithProgress, which
 * shows this form modally. The form's Load handler starts the helper's worker thread. The helper
 * then calls back into CaptionChange and SubCaptionChange, and raises SetCancelableEvent and Close
 * on the UI thread. The Cancel button stays disabled until an operation reports that it can be
 * cancelled, and clicking it asks the helper to abort. After RunWithProgress returns,
 * GetExceptions, GetException, ReThrowException, HandleWebException and HandleGeneralException
 * read the exceptions the helper collected.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using java.awt;
using java.util;
using com.selrorex.common.logging;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.operations;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
	/// <summary>
	/// Fixed-size window with an icon, two status labels, a progress bar and a Cancel button; it
	/// hands all run logic to progressBarHelper and only updates its own controls.
	/// </summary>
	public class ProgressBarDialog2 : System.Windows.Forms.Form
	{
		public const string COPYRIGHT                   = "Copyright (c) 2003 Northwind Software, Inc. All Rights Reserved.";
        private static string CLASS_NAME                = "ProgressBar";
        /// <summary>
        /// Static, so every dialog instance shares it; used for FINER entry and exit tracing and
        /// for SEVERE error reports.
        /// </summary>
        private static Logger logger                    = Logger.getLogger(CLASS_NAME);
		private System.Windows.Forms.Button butClose;
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Label labelSubAction;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.PictureBox displayedIcon;
        /// <summary>
        /// Created in the constructor with this form as owner; it holds the operation queue, the
        /// worker thread and the collected exceptions.
        /// </summary>
        private ProgressBarHelper progressBarHelper;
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
            this.butClose.Location = new System.Drawing.Point(288, 160);
            this.butClose.Name = "butClose";
            this.butClose.Size = new System.Drawing.Size(96, 24);
            this.butClose.TabIndex = 0;
            this.butClose.Text = "Cancel";
            this.butClose.Click += new EventHandler(butClose_Click);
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
            // ProgressBarDialog2
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(394, 191);
            this.ControlBox = false;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {this.labelSubAction,
                                                                          this.progressBar,
                                                                          this.labelAction,
                                                                          this.displayedIcon,
                                                                          this.butClose});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressBarDialog2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Progress Information";
            this.Load += new EventHandler(ProgressBarDialog_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.Container components = null;

		#region Constructors and Destructors
        public ProgressBarDialog2()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Passing this form as owner lets the helper marshal UI updates through Control.Invoke
            // and later show the form modally; the two handlers become the task and subtask label
            // updaters.
            progressBarHelper = new ProgressBarHelper(this,progressBar, new ProgressBarHelper.TextChangeHandler(CaptionChange),new ProgressBarHelper.TextChangeHandler(SubCaptionChange));
            progressBarHelper.Close += new EventHandler(OnClose);
            progressBarHelper.SetCancelableEvent += new ProgressBarHelper.CancelableEventHandler(SetCanCancel);
            // Cancel starts disabled; SetCanCancel enables it only after an operation reports that
            // it is cancelable.
            butClose.Enabled = false;
        }
        #endregion

		#region Functions
        /// <summary>
        /// Blocks until the dialog closes: the helper shows this form modally, and the worker
        /// thread starts from ProgressBarDialog_Load. Queue operations with Add before calling it.
        /// </summary>
        public void RunWithProgress()
        {
            progressBarHelper.RunProgressForm();
        }
        /// <summary>
        /// Called on the UI thread, through the helper's Invoke, when the running operation reports
        /// a new task name.
        /// </summary>
        public void CaptionChange(string TaskName)
        {
			labelAction.Text = TaskName;
			// Invalidate followed by Update repaints the label at once instead of waiting for a
			// later paint message.
			labelAction.Invalidate();
			labelAction.Update();
        }   
        /// <summary>
        /// Same as CaptionChange, but for the second status line below the progress bar.
        /// </summary>
        public void SubCaptionChange(string SubTaskName)
        {
			labelSubAction.Text = SubTaskName;
			labelSubAction.Invalidate();
			labelSubAction.Update();
        }
        public void Add(ProgressBarHelper.OperationCallBack item)
        {
            progressBarHelper.Add(item);
        }	
        /// <summary>
        /// weight sets this operation's share of the bar relative to the others; values of zero or
        /// less become 1 in ProgressBarHelper.Operation.
        /// </summary>
        public void Add(ProgressBarHelper.OperationCallBack item, int weight)
        {
            progressBarHelper.Add(item,weight);
        }	
        private void butClose_Click(object sender, EventArgs e)
        {
            // Has effect only if the worker has started and the current operation has declared
            // itself cancelable; otherwise the helper logs the call or ignores it.
            progressBarHelper.Abort();
        }
		/// <summary>
		/// This Function can be used after call RunWithProgress
		/// </summary>
		/// <returns>
		/// ArrayList of ExceptionGeneratedArgs objects with contain details about Exceptions occured during doing operation(s).
		/// </returns>
		public java.util.ArrayList GetExceptions() 
		{
			return progressBarHelper.getExceptions();
		}
		/// <summary>
		/// This Function can be used after call RunWithProgress
		/// </summary>
		/// <returns>
		///   The first exception(details) occured during doing operation(s). If null then no execptions occured.
		/// </returns>
		public object GetException() 
		{
			// An empty list yields null; a list with one or more entries yields the details of the
			// first entry.
			java.util.ArrayList al = progressBarHelper.getExceptions();

			if (al.size() == 0) 
			{
				return null;
			}
			if (al.size() == 1) 
			{
				com.selrorex.logidex.plugins.core.operations.ExceptionGeneratedArgs ea = (com.selrorex.logidex.plugins.core.operations.ExceptionGeneratedArgs)al.get(0);

				return ea.getDetails();
			}

			// With several exceptions, the first one is still returned after these SEVERE logs, so
			// callers that need all of them should use GetExceptions.
			logger.severe(CLASS_NAME, "GetException", "GetException was used when multiply exceptions was registered. Must use GetExceptions instead");
			logger.severe(CLASS_NAME, "GetException", "exceptionsList.Count = " + al.size());

			com.selrorex.logidex.plugins.core.operations.ExceptionGeneratedArgs eag = (com.selrorex.logidex.plugins.core.operations.ExceptionGeneratedArgs)al.get(0);

			return eag.getDetails();
		}
		public void ReThrowException()
		{
			// An empty list, or details that are neither System.Exception nor LibraryException,
			// make this return without throwing.
			object e = GetException();

			if (e != null) 
			{
				if (e is System.Exception) 
				{
					throw (System.Exception)e;
				}
				if (e is com.selrorex.logidex.plugins.core.LibraryException) 
				{
					throw (com.selrorex.logidex.plugins.core.LibraryException)e;
				}

			}
		}
		/// <summary>
		///		Handles Web Exception and shows appropriate messagebox
		/// </summary>
		public bool HandleWebException() 
		{
			// Handles only the single-exception case; with zero or several recorded exceptions it
			// returns false without showing anything.
			java.util.ArrayList al = progressBarHelper.getExceptions();

			if (al.size() == 1) 
			{
				com.selrorex.logidex.plugins.core.operations.ExceptionGeneratedArgs eg = (com.selrorex.logidex.plugins.core.operations.ExceptionGeneratedArgs)al.get(0);

				System.Exception exception = (System.Exception)eg.getDetails();

				if (exception is System.Net.WebException) 
				{
					logger.severe(exception.ToString());
					
					// The dialog gets a fixed caption and the localized CONNECTION_ERROR_MSG text,
					// with no details string.
					LibOperExceptionDialog libEx = new LibOperExceptionDialog("Connection Error", LibraryMessages.GetString("CONNECTION_ERROR_MSG"), null);

					libEx.ShowDialog(FrameworkObj.getInstance().GetHandle());
                    
					// true tells the caller the error was already shown; false leaves the caller
					// to decide how to report it.
					return true;
				}
			}
			return false;
		}
		/// <summary>
		///		Handles Exception and shows appropriate messagebox
		/// </summary>
		public void HandleGeneralException (){
			// Does nothing unless exactly one exception was recorded.
			java.util.ArrayList al = progressBarHelper.getExceptions();
			if (al.size() == 1){
				com.selrorex.logidex.plugins.core.operations.ExceptionGeneratedArgs eg = (com.selrorex.logidex.plugins.core.operations.ExceptionGeneratedArgs)al.get(0);
				if (eg.getDetails() is System.Exception){
					System.Exception exception = (System.Exception)(eg.getDetails());
					logger.severe(exception.ToString());
					LibOperExceptionDialog libEx = new LibOperExceptionDialog(eg.getCaption(), eg.getMessage(), exception.ToString());
					libEx.ShowDialog(FrameworkObj.getInstance().GetHandle());
				}
				// For a LibraryException, both the log and the details box use its
				// chainedException text rather than the wrapper's own text.
				if (eg.getDetails() is com.selrorex.logidex.plugins.core.LibraryException){
					com.selrorex.logidex.plugins.core.LibraryException eDetails = (com.selrorex.logidex.plugins.core.LibraryException)(eg.getDetails());
					logger.severe(eDetails.chainedException.ToString());
					LibOperExceptionDialog libEx = new LibOperExceptionDialog(eg.getCaption(), eg.getMessage(), eDetails.chainedException.ToString() );
					libEx.ShowDialog(FrameworkObj.getInstance().GetHandle());
				}
			}
			return;
		}

        #endregion
        private void ProgressBarDialog_Load(object sender, EventArgs e)
        {
			if (logger.isLoggable(Level.FINER)) 
			{
				logger.entering(CLASS_NAME, "ProgressBarDialog_Load");
			}
            // Load the displayed icon
            displayedIcon.Image = SystemIcons.Information.ToBitmap();
            // Starts the worker only after the form has loaded, so the window handle that the
            // helper Invokes onto exists before any status event arrives.
            progressBarHelper.Start();

			if (logger.isLoggable(Level.FINER)) 
			{
				logger.exiting(CLASS_NAME, "ProgressBarDialog_Load");
			}
        }

        private void OnClose(object caller, EventArgs args)
        {
            // The helper raises Close on the UI thread after the worker finishes, fails or is
            // aborted; closing the form ends the ShowDialog call inside RunWithProgress.
            Close();
        }

        private void SetCanCancel(object sender, StatusEvent args)
        {
            // Mirrors the current operation's cancelable flag; the helper stores the same flag for
            // its own abort check.
            butClose.Enabled = args.getCancelable();
        }

    }
}
