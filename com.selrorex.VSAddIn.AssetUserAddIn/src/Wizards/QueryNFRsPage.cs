/*
 * A wizard page that edits a query's classification criteria through an embedded NFRSetEditor.
 * LoadInfo takes the query and library from the wizard's info object and calls Init. The Load
 * event and each setVisibility(true) fill the tree, and OnSave writes the checked classifiers back
 * into the query. IsValid and CanFinish return true, so the page never blocks the wizard.
 */
using System;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using com.selrorex.common.logging;
using com.selrorex.logidex.plugins.core.search;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.external.assetsource;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
    public class QueryNFRsPage: System.Windows.Forms.UserControl, IWizardPage
    {
        public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

        private static string CLASS_NAME="QueryNFRsPage";
        private static Logger logger = Logger.getLogger(CLASS_NAME);

        private NFRSetEditor nfrSetEditor;
        
        private IWizard wizard;
        
		private System.ComponentModel.Container components = null;
        
        private AssetQuery query = null;
        private ILibraryDispatcher m_library = null;
        
        public QueryNFRsPage()
        {
            InitializeComponent();
        }




        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.nfrSetEditor = new NFRSetEditor();
            this.SuspendLayout();
            // 
            // nfrSetEditor
            // 
            this.nfrSetEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nfrSetEditor.Location = new System.Drawing.Point(8, 8);
            this.nfrSetEditor.Name = "nfrSetEditor";
            this.nfrSetEditor.Size = new System.Drawing.Size(496, 312);
            this.nfrSetEditor.TabIndex = 0;
            // 
            // QueryNFRsPage
            // 
            this.Controls.Add(this.nfrSetEditor);
            this.DockPadding.All = 8;
            this.Name = "QueryNFRsPage";
            this.Size = new System.Drawing.Size(512, 328);
            this.Load += new System.EventHandler(this.QueryNFRsPage_Load);
            this.ResumeLayout(false);

        }



        
        public void LoadInfo(object InfoObject)
        {

            // Only an object of exactly type AdHocStrategy takes this branch. Anything else must
            // be an AssetQueryWrapper that is also a DefaultAssetQueryIdentifierWrapper, or a cast
            // throws.
            if (InfoObject.GetType().Equals(typeof(AdHocStrategy)))
            {
				AdHocStrategy strategy = (AdHocStrategy) InfoObject;
				this.query = strategy.getAdHocQuery();
				this.m_library = strategy.getLibrary();
				this.nfrSetEditor.Init(this.query, this.m_library.getLibraryModel().getLibraryNFRs());
			}
			else
			{
				AssetQueryWrapper assetQueryWrapper = (AssetQueryWrapper) InfoObject;
				this.query = assetQueryWrapper.getAssetQuery();
				this.m_library = ((DefaultAssetQueryIdentifierWrapper)assetQueryWrapper).getLibrary();
				this.nfrSetEditor.Init(this.query, this.m_library.getLibraryModel().getLibraryNFRs());
			}

        }

        public void setWizard(IWizard wizard)
        {
            this.wizard = wizard;
        }

        public void setVisibility(System.Boolean bVisible)
        {
            
            this.Visible = bVisible;
            // Showing the page rebuilds the editor from the query's stored requirements and the
            // library list, then reloads the tree; without a query nothing is rebuilt.
            if (this.Visible && this.query != null)
            {
                this.nfrSetEditor.Init(this.query, this.m_library.getLibraryModel().getLibraryNFRs());
                this.nfrSetEditor.LoadClassifiers();
            }
        }


        public void OnActivate()
        {
			this.wizard.setWizardCaption("Classification Criteria");
            this.wizard.setWizardSubCaption("Specify query classification criteria.");
        }

        public System.Boolean OnFinish()
        {
            return true;
        }
        public System.Boolean OnSave()
        {
            
            // Replaces the query's requirements with the classifiers checked in the tree.
            this.query.setNonFunctionalRequirements(this.nfrSetEditor.GetClassifiers());
            return true;
        }



        public System.Boolean IsValid()
        {
            return true;
        }

        public System.Boolean CanFinish()
        {
            return true;
        }





        /// <summary>
        /// Fills the tree from the wrappers that LoadInfo's Init call built, when the control first
        /// loads.
        /// </summary>
        private void QueryNFRsPage_Load(object sender, System.EventArgs e)
        {
			this.nfrSetEditor.LoadClassifiers();
        }
        
    }
    
}
