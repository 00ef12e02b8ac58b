using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Crownwood.Magic.Forms;
using Crownwood.Magic.Controls;

using com.selrorex.common.logging;
using com.selrorex.logidex.plugins.extensibility;
using com.selrorex.VSAddIn.ExtensibilitySupport;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	public class ExtensibleWizard : WizardDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		protected Session m_session = null;

		public ExtensibleWizard() : base ()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			// Every page added later shares this session, and it carries the DTE application
			// object under WizardConsts.DTE.
			m_session = new Session();
			m_session.setProperty( ExtensibilitySupport.WizardConsts.DTE, FrameworkObj.getInstance().getApplicationObject());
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
			this.SuspendLayout();
			//
			// wizardControl
			//
			wizardControl.Size = new System.Drawing.Size(408, 285);
			wizardControl.Visible = true;
			//
			// ExtensibleWizard
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(408, 285);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.wizardControl});
			this.Name = "ExtensibleWizard";
			this.ResumeLayout(false);
		}
		#endregion

		public WizardControl WizardPageControl
		{
			get
			{
				return base.wizardControl;
			}

			set
			{
				base.wizardControl = value;
			}

		}

		/// <summary>
		/// The page is added to the wizard control before Init because Init may need to find the
		/// page there.
		/// </summary>
		public void AddPage( IExtensibleWizardPage wizardPage )
		{
			// add the WizardPage passed in to the WizardControl
			Crownwood.Magic.Controls.WizardPage newWizPage = new WizardPage();
			newWizPage.Control = wizardPage.Control;
			// must add page before init, it relies on having access to page in the wizard control
			wizardControl.WizardPages.Add(newWizPage);
			wizardPage.Init(m_session, wizardControl, newWizPage);
		}

		public ISession GetSession()
		{
			return m_session;
		}

	}  // ExtensibleWizard
}
