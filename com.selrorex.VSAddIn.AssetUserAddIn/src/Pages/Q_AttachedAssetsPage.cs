/*
 * A tab page that holds an AttachedAssetsCtrl filling the whole page, and passes loading, saving
 * and asset additions or removals on to it. When the control reports a change, this page is marked
 * dirty, and so is its container if that container is an ITabPage. GetInfo returns the query given
 * to LoadInfo, so it is null until LoadInfo has run. Save asks the control to store its assets and
 * then clears this page's dirty flag.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.common.logging;
using com.selrorex.external.library;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Pages
{
	public class Q_AttachedAssetsPage : BaseTabPage
	{
		private AttachedAssetsCtrl attachedAssetsCtrl;
		private System.ComponentModel.Container components = null;
		private AssetQueryWrapper Query = null;
		private FrameworkObj framework;

		private static string CLASS_NAME = "QueryInfoTabCtrl";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		public Q_AttachedAssetsPage()
		{
			InitializeComponent();
			framework = FrameworkObj.getInstance();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null )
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
            this.attachedAssetsCtrl = new com.selrorex.VSAddIn.AssetUserAddIn.Views.AttachedAssetsCtrl();
            this.SuspendLayout();
            // 
            // attachedAssetsCtrl
            // 
            this.attachedAssetsCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attachedAssetsCtrl.DockPadding.All = 6;
            this.attachedAssetsCtrl.Name = "attachedAssetsCtrl";
            this.attachedAssetsCtrl.Size = new System.Drawing.Size(520, 352);
            this.attachedAssetsCtrl.TabIndex = 0;
            // 
            // Q_AttachedAssetsPage
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.attachedAssetsCtrl});
            this.Name = "Q_AttachedAssetsPage";
            this.Size = new System.Drawing.Size(520, 352);
            this.ResumeLayout(false);

		}
		#endregion

		public override void LoadInfo(object InfoObject) 
		{
			if(logger.isLoggable(Level.FINER)) { logger.entering( CLASS_NAME, "LoadInfo()"); };
			// The handler is detached while the control loads, so filling it does not mark the
			// page dirty. Removing it first also keeps repeated LoadInfo calls from attaching it
			// twice.
			attachedAssetsCtrl.OnChange -= new AttachedAssetsCtrl.SignalHandler(attachedAssetsCtrl_Changed);
			Query = (AssetQueryWrapper)InfoObject;
			attachedAssetsCtrl.setFramework(framework);
			attachedAssetsCtrl.LoadInfo(InfoObject);
			attachedAssetsCtrl.OnChange += new AttachedAssetsCtrl.SignalHandler(attachedAssetsCtrl_Changed);
			if(logger.isLoggable(Level.FINER)) { logger.exiting( CLASS_NAME, "LoadInfo()"); };
		}

		public override string Caption
		{
			get 
			{
				return "Attached Assets";	}
		}

		public override object GetInfo() 
		{
			return Query;
		}

		public override void Save() 
		{		
			attachedAssetsCtrl.saveAssets();
			// Only this page's flag is cleared; a container that InternalSetDirty marked dirty
			// stays dirty.
			this.Dirty = false;

		}


		/// <summary>
		/// Returns null when the container is not an ITabPage, and dirty marking then stays on this
		/// page.
		/// </summary>
		private ITabPage getParentPage() 
		{	
			if ( TabContainer is ITabPage ) 
			{ 
				return (ITabPage)TabContainer; 
			}
			return null;
		}

		private void InternalSetDirty(bool flag) 
		{
			Dirty = flag;
			ITabPage parentPage = getParentPage();
			if (parentPage != null) 
			{
				parentPage.Dirty = flag;
			}
		}
		private void attachedAssetsCtrl_Changed() 
		{ 
			InternalSetDirty(true);
		}

		public void addAsset(SelectedAsset selectAsset)
		{
			attachedAssetsCtrl.addAsset(selectAsset);
		}

		public void removeAsset(SelectedAsset selectAsset)
		{
			attachedAssetsCtrl.removeAsset(selectAsset);
		}
	}			
}
