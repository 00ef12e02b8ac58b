using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
	/// <summary>
	/// Summary description for APBDialog.
	/// </summary>
	public class APBDialog : System.Windows.Forms.Form, IAnimatedProgressCallback
	{
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.PictureBox pictureBox1;
        private AnimatedProgressBar m_animatedProgressBar;
		private System.Threading.Thread targetThread;
		private System.ComponentModel.Container components = null;
		public APBDialog()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			pictureBox1.Image = SystemIcons.Information.ToBitmap();
		}

		/// <summary>
		/// Called from the worker thread. It waits until the form is visible and its handle is
		/// created, so Invoke has a handle, then sets the text and starts the bar on the UI thread.
		/// </summary>
		public void Start(String msg)
		{
			while(!this.Visible || !this.IsHandleCreated)
			{
				// do nothing
			}
			// The calling thread is the one Cancel aborts, so Start must be called from the thread
			// doing the work.
			SetTargetThread(System.Threading.Thread.CurrentThread);
			StartInvoker startInvoker = new StartInvoker(_Start);
			Invoke(startInvoker, new object[]{msg});
		}

		private void SetTargetThread(System.Threading.Thread target)
		{
			lock(this)
			{
				targetThread = target;
			}
		}// end of SetTargetThread method

		private void AbortWork()
		{
			// Only a recorded thread that is still alive is aborted. Before Start nothing happens.
			if(targetThread != null && targetThread.IsAlive)
			{
				targetThread.Abort();
			}
		}// end of AbortWork method

		public delegate void StartInvoker(String text);
		private void _Start(String text)
		{
			m_animatedProgressBar.Text = text;
			m_animatedProgressBar.Start();
		}

		/// <summary>
		/// Invoke blocks the caller until the bar has stopped and the form has closed on the UI
		/// thread.
		/// </summary>
		public void Finish()
		{
            FinishInvoker finishInvoker = new FinishInvoker(_Finish);
            Invoke(finishInvoker);
		}
		public delegate void FinishInvoker();
		private void _Finish()
		{
			m_animatedProgressBar.Stop();
			Close();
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
			this.button1 = new System.Windows.Forms.Button();
			this.m_animatedProgressBar = new AnimatedProgressBar();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(392, 112);
			this.button1.Name = "button1";
			this.button1.TabIndex = 1;
			this.button1.Text = "Cancel";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// m_animatedProgressBar
			// 
			this.m_animatedProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.m_animatedProgressBar.Location = new System.Drawing.Point(16, 56);
			this.m_animatedProgressBar.Name = "m_animatedProgressBar";
			this.m_animatedProgressBar.Size = new System.Drawing.Size(448, 32);
			this.m_animatedProgressBar.TabIndex = 4;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(16, 8);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(48, 48);
			this.pictureBox1.TabIndex = 3;
			this.pictureBox1.TabStop = false;
			// 
			// APBDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(480, 143);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pictureBox1,
																		  this.m_animatedProgressBar,
																		  this.button1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "APBDialog";
			this.Text = "APBDialog";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Cancel only aborts the worker thread. It does not close the form.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
            AbortWork();
		}

	}
}
