/*
 * Shows a modal-style help window that hosts a web browser control. On construction it loads the
 * search-terms help page, AQSSearchHelp.htm, from the framework's help folder. A single Close
 * button closes the window.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Dialogs
{
	public class SearchTermsHelpDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btClose;
		private AxSHDocVw.AxWebBrowser m_axWebBrowser;
		private System.ComponentModel.Container components = null;

		public SearchTermsHelpDialog()
		{
			InitializeComponent();


			//get help root
			String sHelpFolder = FrameworkObj.getInstance().GetHelpFolder();
			// Navigate2 takes its optional arguments by ref, so one null object is passed for all
			// of them.
			object oEmpty = null;
			object oHelpPage = sHelpFolder + Path.DirectorySeparatorChar.ToString() + "AQSSearchHelp.htm";
			m_axWebBrowser.Navigate2(ref oHelpPage, ref oEmpty, ref oEmpty, ref oEmpty, ref oEmpty);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The browser is disposed and nulled here, so a repeated Dispose call skips it.
				if (m_axWebBrowser != null)
				{
					m_axWebBrowser.Dispose();
					m_axWebBrowser = null;
				}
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SearchTermsHelpDialog));
			this.m_axWebBrowser = new AxSHDocVw.AxWebBrowser();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.m_axWebBrowser)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_axWebBrowser
			// 
			this.m_axWebBrowser.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.m_axWebBrowser.Enabled = true;
			this.m_axWebBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_axWebBrowser.OcxState")));
			this.m_axWebBrowser.Size = new System.Drawing.Size(436, 208);
			this.m_axWebBrowser.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.btClose});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(2, 216);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(436, 40);
			this.panel1.TabIndex = 1;
			// 
			// btClose
			// 
			this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btClose.Location = new System.Drawing.Point(184, 8);
			this.btClose.Name = "btClose";
			this.btClose.TabIndex = 0;
			this.btClose.Text = "&Close";
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			// 
			// SearchTermsHelpDialog
			// 
			this.AcceptButton = this.btClose;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btClose;
			this.ClientSize = new System.Drawing.Size(440, 258);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel1,
																		  this.m_axWebBrowser});
			this.DockPadding.All = 2;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SearchTermsHelpDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Help entering search terms";
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.m_axWebBrowser)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// btClose also carries DialogResult.Cancel, so a ShowDialog caller sees Cancel.
		/// </summary>
		private void btClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
