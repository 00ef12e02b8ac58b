/*
 * A fixed-size dialog based on ExtensibleWizard that hosts the inherited wizardControl, with a
 * picture taken from the form's resources. It holds no page logic of its own: the download pages
 * receive this wizard, and DownloadArtifactTypePage passes it to the operation that creates the
 * import pages.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Resources;


using com.selrorex.VSAddIn.ExtensibilitySupport;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport;
using com.selrorex.VSAddIn.AssetUserAddIn.Operations;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.common.logging;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.extensibility;


using com.selrorex.VSAddIn.Utility.ShellApi;
using com.selrorex.VSAddIn.Utility;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
using EnvDTE;
using VSLangProj;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
    /// <summary>
    /// Uses the wizardControl field from ExtensibleWizard; InitializeComponent only sizes it, sets
    /// its picture and adds it to the form.
    /// </summary>
    public class ImportArtifactWizard : ExtensibleWizard
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ImportArtifactWizard()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the hosted controls are left to the
            // base class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ImportArtifactWizard));
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            this.wizardControl.Picture = ((System.Drawing.Image)(resources.GetObject("wizardControl.Picture")));
            this.wizardControl.Size = new System.Drawing.Size(518, 415);
            this.wizardControl.Title = "";
            this.wizardControl.Visible = true;
            // 
            // ImportArtifactWizard
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(518, 415);
            this.Controls.Add(this.wizardControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportArtifactWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Download Artifact Wizard";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
