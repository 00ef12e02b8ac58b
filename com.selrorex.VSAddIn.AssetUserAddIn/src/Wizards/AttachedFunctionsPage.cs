using com.selrorex.common.logging;

using Logger = com.selrorex.common.logging.Logger;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using com.selrorex.VSAddIn.AssetUserAddIn.Views;
	using com.selrorex.VSAddIn.AssetUserAddIn.Core;
	using com.selrorex.logidex.plugins.core.search;

	/// <summary>
	/// Wizard page for specifying attached functions. 
	/// </summary>
	public class AttachedFunctionsPage : UserControl, IWizardPage
	{
        private static string CLASS_NAME = "AttachedFunctionsPage"; 	
        private static Logger logger = Logger.getLogger(CLASS_NAME);

        public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private IWizard wizard;
		private com.selrorex.external.library.ModelBasedQuery TCS = null;
		private AttachedFunctionsCtrl attachedFunctionsCtrl;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public AttachedFunctionsPage()
		{
			InitializeComponent();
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
			this.attachedFunctionsCtrl = new AttachedFunctionsCtrl();
            this.SuspendLayout();
            // 
            // attachedFunctionsCtrl
            // 
            this.attachedFunctionsCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attachedFunctionsCtrl.Name = "attachedFunctionsCtrl";
            this.attachedFunctionsCtrl.Size = new System.Drawing.Size(512, 328);
            this.attachedFunctionsCtrl.TabIndex = 0;
            // 
            // AttachedFunctionsPage
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.attachedFunctionsCtrl});
            this.Name = "AttachedFunctionsPage";
            this.Size = new System.Drawing.Size(512, 328);
            this.ResumeLayout(false);

		}
		#endregion

		#region IWizardPage methods

		/// <summary>
		/// Loads the given infoObject
		/// </summary>
		public void LoadInfo(object infoObject)
		{
			AdHocStrategy adHoc = (AdHocStrategy)infoObject;
			// The double cast through object lets the query be handed on as the external
			// ModelBasedQuery type. An infoObject that is not an AdHocStrategy throws
			// InvalidCastException on the line above.
			this.TCS = (com.selrorex.external.library.ModelBasedQuery)(object)adHoc.getAdHocQuery();

			// The control reads the query that was just stored, so TCS must be assigned before
			// this call.
			this.attachedFunctionsCtrl.LoadInfo(this.TCS);
		}

		/// <summary>
		/// Sets the wizard instance
		/// </summary>
		public void setWizard(IWizard wizard)
		{
			this.wizard = wizard;
		}

		/// <summary>
		/// Sets visibility flag
		/// </summary>
		public void setVisibility(bool bVisible)
		{
			this.Visible = bVisible;
		}

		/// <summary>
		/// Called when this page is activated.
		/// </summary>
		public void OnActivate()
		{
			// setWizard must have been called before activation, or this throws a
			// NullReferenceException.
			wizard.setWizardCaption("Attached Functions");
			wizard.setWizardSubCaption("Specify Attached Functions");
		}

		/// <summary>
		/// Called when finish button is clicked
		/// </summary>
		public bool OnFinish()
		{
			return true;
		}

		/// <summary>
		/// Called when save button is clicked
		/// </summary>
		public bool OnSave()
		{		
			// Pending function edits reach the query only here; Finish returns true without saving
			// them, so the wizard has to call OnSave if they are to be kept.
			this.attachedFunctionsCtrl.saveFunctions();
			return true;
		}

		/// <summary>
		/// Indicates if page is valid
		/// </summary>
		/// <returns>true if valid</returns>
		public bool IsValid()
		{
			// This page puts no condition on its input, so it never blocks Next or Finish.
			return true;
		}

		/// <summary>
		/// Returns if wizard is in a state that allows user to finish
		/// </summary>
		public bool CanFinish()
		{
			return true;
		}

		#endregion
	}
}
