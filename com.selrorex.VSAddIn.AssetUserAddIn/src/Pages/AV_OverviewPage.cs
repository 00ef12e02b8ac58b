/*
 * Shows an asset's name, version, acquisition status and requester, description, and an HTML
 * overview. LoadInfo stores the asset first and then starts a background thread. That thread wraps
 * the overview text in an HTML page, writes it to a temp file, and uses Invoke to make the
 * embedded browser navigate to the file on the UI thread. Meanwhile LoadInfo fills the label-value
 * rows. It hides the acquisition rows when the library connection is anonymous. Row heights are
 * recalculated to fit wrapped text after each load, when the page loads, and on every resize.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;

using com.selrorex.common;


using System.Text.RegularExpressions;


using asset = com.selrorex.external.library;

using System.Threading;


using log = com.selrorex.common.logging;
using System.IO;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Pages 
{
    using logidex = com.selrorex.logidex.plugins.core;
	/// <summary>
	/// Tab page showing the overview of an asset.
	/// </summary>
	public class AV_OverviewPage : BaseTabPage
	{
        private static string CLASS_NAME = "AssetPropertiesTabCtrl";
        private static log.Logger logger = log.Logger.getLogger(CLASS_NAME);
	
		
        protected FrameworkObj m_framework;
		protected System.Windows.Forms.Panel panel1;

        private LabelValueControl m_nameControl;
        private LabelValueControl m_versionControl;
        private LabelValueControl m_acquisitionStatusControl;
        private LabelValueControl m_acquisitionRequesterControl;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox labelDesc;
		private System.Windows.Forms.Panel panelBrowser;
		private AxSHDocVw.AxWebBrowser m_axWebBrowser;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Matches the signature of _NavigateInvoker so that Control.Invoke can run it on the UI
		/// thread from the background thread.
		/// </summary>
		private delegate void NavigateInvoker( string path );

		protected DecoratorsRegistry m_DecoratorsRegistry = new DecoratorsRegistry();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		protected System.ComponentModel.Container components = null;
		/// <summary>
		/// Written by LoadInfo before the background thread starts. It is read by
		/// NavigateToOverview on that thread.
		/// </summary>
		protected logidex.PublishedAssetWrapper m_Asset = null;

		public AV_OverviewPage()
		{	
			if (logger.isLoggable(log.Level.FINER))
			{
				logger.entering(CLASS_NAME, "AssetPropertiesTabCtrl");
			}
		
			AutoScale = true;
			
			InitializeComponent();
			
			m_nameControl.Label.Text = "Name:";
			m_versionControl.Label.Text = "Version:";
			m_acquisitionStatusControl.Label.Text = "Acquisition Status:";
			m_acquisitionRequesterControl.Label.Text = "Acquisition Requester:";
			
			m_framework = FrameworkObj.getInstance();
			
			if (logger.isLoggable(log.Level.FINER))
			{
				logger.exiting(CLASS_NAME, "AssetPropertiesTabCtrl");
			}
		}

		/// <summary>
		/// Disposes the page right away when the host reports it disposed, which releases the
		/// browser control and the components.
		/// </summary>
		public override void BecameDisposed()
		{
			base.BecameDisposed ();
			
			Dispose(true);
		}

		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (m_axWebBrowser != null)
				{
					m_axWebBrowser.Dispose();
					// Setting the field to null makes a second Dispose(true) call skip the
					// browser.
					m_axWebBrowser = null;
				}

				if( components != null )
					components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AV_OverviewPage));
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelBrowser = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.labelDesc = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.m_axWebBrowser = new AxSHDocVw.AxWebBrowser();
			this.m_versionControl = new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LabelValueControl();
			this.m_acquisitionRequesterControl = new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LabelValueControl();
			this.m_acquisitionStatusControl = new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LabelValueControl();
			this.m_nameControl = new com.selrorex.VSAddIn.AssetUserAddIn.Controls.LabelValueControl();
			this.panel1.SuspendLayout();
			this.panelBrowser.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_axWebBrowser)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panelBrowser);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.labelDesc);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.m_acquisitionRequesterControl);
			this.panel1.Controls.Add(this.m_acquisitionStatusControl);
			this.panel1.Controls.Add(this.m_versionControl);
			this.panel1.Controls.Add(this.m_nameControl);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.DockPadding.Top = 2;
			this.panel1.Location = new System.Drawing.Point(6, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(556, 360);
			this.panel1.TabIndex = 3;
			// 
			// panelBrowser
			// 
			this.panelBrowser.Controls.Add(this.m_axWebBrowser);
			this.panelBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBrowser.Location = new System.Drawing.Point(0, 167);
			this.panelBrowser.Name = "panelBrowser";
			this.panelBrowser.Size = new System.Drawing.Size(556, 193);
			this.panelBrowser.TabIndex = 20;
			// 
			// labelDesc
			// 
			this.labelDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelDesc.Location = new System.Drawing.Point(0, 106);
			this.labelDesc.Multiline = true;
			this.labelDesc.Name = "labelDesc";
			this.labelDesc.ReadOnly = true;
			this.labelDesc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.labelDesc.Size = new System.Drawing.Size(556, 48);
			this.labelDesc.TabIndex = 18;
			this.labelDesc.TabStop = false;
			this.labelDesc.Text = "";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Location = new System.Drawing.Point(0, 154);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(55, 13);
			this.label1.TabIndex = 19;
			this.label1.Text = "Overview:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Dock = System.Windows.Forms.DockStyle.Top;
			this.label3.Location = new System.Drawing.Point(0, 93);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 13);
			this.label3.TabIndex = 17;
			this.label3.Text = "Description:";
			// 
			// m_axWebBrowser
			// 
			this.m_axWebBrowser.ContainingControl = this;
			this.m_axWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_axWebBrowser.Enabled = true;
			this.m_axWebBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_axWebBrowser.OcxState")));
			this.m_axWebBrowser.Size = new System.Drawing.Size(556, 193);
			this.m_axWebBrowser.TabIndex = 0;
			// 
			// m_versionControl
			// 
			this.m_versionControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_versionControl.Location = new System.Drawing.Point(0, 24);
			this.m_versionControl.Name = "m_versionControl";
			this.m_versionControl.Size = new System.Drawing.Size(556, 23);
			this.m_versionControl.TabIndex = 14;
			// 
			// m_acquisitionRequesterControl
			// 
			this.m_acquisitionRequesterControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_acquisitionRequesterControl.Location = new System.Drawing.Point(0, 70);
			this.m_acquisitionRequesterControl.Name = "m_acquisitionRequesterControl";
			this.m_acquisitionRequesterControl.Size = new System.Drawing.Size(556, 23);
			this.m_acquisitionRequesterControl.TabIndex = 16;
			// 
			// m_acquisitionStatusControl
			// 
			this.m_acquisitionStatusControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_acquisitionStatusControl.Location = new System.Drawing.Point(0, 47);
			this.m_acquisitionStatusControl.Name = "m_acquisitionStatusControl";
			this.m_acquisitionStatusControl.Size = new System.Drawing.Size(556, 23);
			this.m_acquisitionStatusControl.TabIndex = 15;
			// 
			// m_nameControl
			// 
			this.m_nameControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_nameControl.Location = new System.Drawing.Point(0, 2);
			this.m_nameControl.Name = "m_nameControl";
			this.m_nameControl.Size = new System.Drawing.Size(556, 22);
			this.m_nameControl.TabIndex = 13;
			// 
			// AV_OverviewPage
			// 
			this.AutoScroll = true;
			this.AutoScrollMinSize = new System.Drawing.Size(250, 360);
			this.Controls.Add(this.panel1);
			this.DockPadding.Bottom = 6;
			this.DockPadding.Left = 6;
			this.DockPadding.Right = 6;
			this.Name = "AV_OverviewPage";
			this.Size = new System.Drawing.Size(568, 360);
			this.Load += new System.EventHandler(this.AV_OverviewPage_Load);
			this.SizeChanged += new System.EventHandler(this.AV_OverviewPage_SizeChanged);
			this.panel1.ResumeLayout(false);
			this.panelBrowser.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_axWebBrowser)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public override object GetInfo()
		{
			return this.m_Asset;
		}
		
		public override void LoadInfo( object InfoObject )
		{
			if (logger.isLoggable(log.Level.FINER))
			{
				logger.entering(CLASS_NAME, "LoadInfo");
			}

			this.m_Asset = (logidex.PublishedAssetWrapper) InfoObject;

			// The thread starts only after m_Asset is set, so NavigateToOverview reads the new
			// asset. Marking it IsBackground means it does not keep the process alive on exit.
			Thread th = new Thread( new ThreadStart( NavigateToOverview ) );
			th.IsBackground = true;
			th.Start();

			if ( !((logidex.ILibraryConnection)((logidex.DefaultAssetIdentifierWrapper) m_Asset).getLibrary()).isAnonymous() )
			{
				this.UpdateAquisitionStatus();
			}
			else
			{
				// Setting the height to zero and hiding the rows lets the other top-docked
				// controls move up into the space these rows held.
				this.m_acquisitionStatusControl.Height = 0;
				this.m_acquisitionRequesterControl.Height = 0;
				this.m_acquisitionStatusControl.Visible = false;
				this.m_acquisitionRequesterControl.Visible = false;
			}




			String description = ((logidex.DefaultAssetIdentifierWrapper) m_Asset).getPublishedAsset().getDescription();
			// Converts lone \n to \r\n, so "a\nb" becomes "a\r\nb" while "a\r\nb" stays the same.
			// A multiline TextBox breaks lines only on \r\n.
			Regex reparser = new Regex("\r?\n", RegexOptions.IgnoreCase);

			description = reparser.Replace(description, "\r\n");
			labelDesc.Text = description;			
			m_nameControl.ValueLabel.Text = ((logidex.DefaultAssetIdentifierWrapper) m_Asset).getPublishedAsset().getName() ;
			this.m_versionControl.ValueLabel.Text = ((logidex.DefaultAssetIdentifierWrapper) m_Asset).getPublishedAsset().getVersion();

			// Batches the three height changes into a single layout pass.
			this.SuspendLayout();
			this.adjustLabelValueControlHeight(this.m_nameControl);
			this.adjustLabelValueControlHeight(this.m_acquisitionRequesterControl);
			this.adjustLabelValueControlHeight(this.m_acquisitionStatusControl);
			this.ResumeLayout(false);

			if (logger.isLoggable(log.Level.FINER))
			{
				logger.exiting(CLASS_NAME, "LoadInfo");
			}
		}



		/// <summary>
		/// Runs on the UI thread through Invoke. Navigate2 takes every argument by ref as an
		/// object, and nulls are passed for the optional flags, target, post data and headers.
		/// </summary>
		private void _NavigateInvoker( string path  )
		{

			Object noValue = null;
			Object pathValue = path;
			
			m_axWebBrowser.Navigate2 (ref pathValue, ref noValue, ref noValue, ref noValue, ref noValue );

		}

		private void NavigateToOverview()
		{
			Thread.Sleep(50);

			string overviewContents = ((logidex.DefaultAssetIdentifierWrapper) m_Asset).getPublishedAsset().getOverview();
			Regex reparser = new Regex("\r?\n", RegexOptions.IgnoreCase);
			overviewContents =  reparser.Replace(overviewContents, "\r\n");

			// Copies the description box's font size and family so the overview text matches it.
			// The oncontextmenu handler suppresses the browser's right-click menu.
			overviewContents =  "<html><head><META HTTP-EQUIV='Content-Type' CONTENT='text/html; charset=UTF-8' /></head><body oncontextmenu='return false;' style='margin:1,1,1,1;font-size:" + labelDesc.Font.SizeInPoints.ToString() + "pt;font-family:" + this.labelDesc.Font.FontFamily.Name + "'>" + overviewContents +  "</body></html>";

			

			// Every load writes to the same file name. FileMode.Create truncates the file, so the
			// previous overview is replaced.
			string fullpath = ApplicationTempFolder.GetInstance().GetTempFileFullName("desc.html",false);

			FileStream fs = null;
			StreamWriter sw = null;
			// Write and close failures are swallowed, and navigation still goes ahead to whatever
			// the file holds.
			try
			{
				fs = new FileStream( fullpath , System.IO.FileMode.Create);
				sw = new StreamWriter( fs );
				sw.Write( overviewContents );
			}
			catch{}
			finally
			{
				// The writer is closed before the stream so its buffered text is flushed into the
				// file first.
				if ( sw != null)
				{
					try
					{
						sw.Close();
					}
					catch{}				

				}
				if ( fs != null )
				{
					try
					{
						fs.Close();
					}
					catch{}				
				}
			}
			

			

				NavigateInvoker del = new NavigateInvoker( _NavigateInvoker );
				object[] args = new object[ 1 ] { fullpath };
			

			try
			{
				// Invoke blocks until the UI thread has navigated. It throws
				// InvalidOperationException when the page has no window handle, for example after
				// disposal, and that exception is caught so the thread ends quietly.
				this.Invoke( del, args );
			}
			catch ( InvalidOperationException ) {}



			
		}

        /// <summary>
        /// When the asset has no license, both values are cleared to empty strings instead of
        /// keeping text from a previous asset.
        /// </summary>
        public void UpdateAquisitionStatus()
        {
            asset::AssetLicense al  = this.m_Asset.getAssetLicense();

			if ( al != null )
			{
				al.getStatus();

 
            
				m_acquisitionStatusControl.ValueLabel.Text =     al.getStatus().getName();
				m_acquisitionRequesterControl.ValueLabel.Text =  al.getRequester();
			}
			else
			{
				m_acquisitionStatusControl.ValueLabel.Text = "";
				m_acquisitionRequesterControl.ValueLabel.Text =  "";
			}
			
		}

		/// <summary>
		/// Wrapped text height depends on the control's width, so the rows are measured again once
		/// the page loads and each time it resizes.
		/// </summary>
		private void AV_OverviewPage_Load(object sender, System.EventArgs e)
		{
			this.SuspendLayout();
			this.adjustLabelValueControlHeight(this.m_nameControl);
			this.adjustLabelValueControlHeight(this.m_acquisitionRequesterControl);
			this.adjustLabelValueControlHeight(this.m_acquisitionStatusControl);
			this.ResumeLayout(false);
		}

		private void AV_OverviewPage_SizeChanged(object sender, System.EventArgs e)
		{
			this.SuspendLayout();
			this.adjustLabelValueControlHeight(this.m_nameControl);
			this.adjustLabelValueControlHeight(this.m_acquisitionRequesterControl);
			this.adjustLabelValueControlHeight(this.m_acquisitionStatusControl);
			this.ResumeLayout(false);
		}
		
		private void adjustLabelValueControlHeight(LabelValueControl control)
		{
			// The value text may only use the width left beside the label. MeasureString wraps the
			// text at that width and returns the resulting height.
			int valueWidth = control.Width - control.Label.Width;

			System.Drawing.Graphics graph = control.CreateGraphics();
			float height = graph.MeasureString(control.ValueLabel.Text, control.ValueLabel.Font,valueWidth).Height;

			// The height is rounded and held at a minimum of 18. A measured height of 13.4 gives
			// 18, and 31.6 gives 32.
			int roundedHeight = (int)Math.Round(height);
			if ( roundedHeight < 18 )
				roundedHeight = 18;

			control.Height = roundedHeight;
			graph.Dispose();


			// Repaints the page after the height change.
			this.Invalidate();
		}

		#region properties
        public override String Caption
        {
            get {return "Overview";}
        }
		#endregion




		
	}


}
