using com.selrorex.common.logging;

using Logger = com.selrorex.common.logging.Logger;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using com.selrorex.VSAddIn.AssetUserAddIn.Views;

	/// <summary>
	/// Dialog hosting the wizard used to create a new query.
	/// </summary>
	public class AssetQueryWizard : System.Windows.Forms.Form
	{
        private static string CLASS_NAME = "AssetQueryWizard"; 	
        private static Logger logger = Logger.getLogger(CLASS_NAME);

        public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
		private AbstractWizard abstractWizard;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public AssetQueryWizard() 
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed children are released only on an explicit Dispose; during finalization only
			// the base cleanup runs.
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
            this.abstractWizard = new com.selrorex.VSAddIn.AssetUserAddIn.Wizards.AbstractWizard();
            this.SuspendLayout();
            // 
            // abstractWizard
            // 
            this.abstractWizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.abstractWizard.Name = "abstractWizard";
            this.abstractWizard.Size = new System.Drawing.Size(594, 414);
            this.abstractWizard.TabIndex = 0;
            // 
            // AssetQueryWizard
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(594, 414);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.abstractWizard});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AssetQueryWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Query";
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Returns the abstractWizard contained in this form.
		/// </summary>
		public AbstractWizard getAbstractWizard()
		{
			// Callers reach the wizard through this accessor to add pages and run it; the field is
			// created once in InitializeComponent and never replaced.
			return this.abstractWizard;
		}
	}
}
