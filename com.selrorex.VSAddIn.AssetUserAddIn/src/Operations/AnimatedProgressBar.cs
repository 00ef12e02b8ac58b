using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
	/// <summary>
	/// Summary description for AnimatedProgressBar.
	/// </summary>
	public class AnimatedProgressBar : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label1;
		private AnimatedProgress m_animatedProgress;
        private System.ComponentModel.Container components = null;
		/// <summary>
		/// A label fills the top, with the striped animation docked along the bottom.
		/// </summary>
		public AnimatedProgressBar()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Text is forwarded to the label, so setting it changes the caption shown above the bar.
		/// </summary>
		public override String Text
		{
			get { return label1.Text; }
			set { label1.Text = value; }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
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
			this.label1 = new System.Windows.Forms.Label();
			this.m_animatedProgress = new AnimatedProgress();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(424, 16);
			this.label1.TabIndex = 0;
			// 
			// m_animatedProgress
			// 
			this.m_animatedProgress.BackColor = System.Drawing.SystemColors.Control;
			this.m_animatedProgress.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.m_animatedProgress.DockPadding.All = 1;
			this.m_animatedProgress.Location = new System.Drawing.Point(0, 16);
			this.m_animatedProgress.Name = "m_animatedProgress";
			this.m_animatedProgress.Size = new System.Drawing.Size(424, 16);
			this.m_animatedProgress.TabIndex = 1;
			// 
			// AnimatedProgressBar
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label1,
																		  this.m_animatedProgress});
			this.Name = "AnimatedProgressBar";
			this.Size = new System.Drawing.Size(424, 32);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only forwards to the animation. A second Start has no effect while it is already
		/// running.
		/// </summary>
		public void Start()
		{
			m_animatedProgress.Start();
		}

		public void Stop()
		{
			m_animatedProgress.Stop();
		}
	}
}
