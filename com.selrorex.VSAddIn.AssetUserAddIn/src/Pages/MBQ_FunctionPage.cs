/*
 * Hosts an attached-functions control for a model-based query and tracks whether its functions
 * have unsaved edits. LoadInfo stores the query and detaches the change handler while the control
 * loads the query's asset query, then reattaches it, so only later edits mark the page dirty. A
 * change sets this page dirty and, when the tab container is itself a tab page, sets that page
 * dirty too. Save writes the functions through the control and clears only this page's flag.
 */
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.selrorex.common.logging;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Pages
{
	/// <summary>
	/// Tab page editing the functions attached to a model-based query.
	/// </summary>
	public class MBQ_FunctionPage : com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms.BaseTabPage
	{
		/// <summary>Copyright Information</summary>
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
		
		private static string CLASS_NAME = "MBQ_FunctionPage";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		private AttachedFunctionsCtrl attachedFunctionsCtrl;
		private com.selrorex.VSAddIn.AssetUserAddIn.Services.FrameworkObj framework;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Set by LoadInfo and returned unchanged by GetInfo.
		/// </summary>
		private ModelBasedQueryWrapper Query = null;

		public MBQ_FunctionPage()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
			framework = com.selrorex.VSAddIn.AssetUserAddIn.Services.FrameworkObj.getInstance();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing )
			{
				if( components != null )
					components.Dispose();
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
			this.attachedFunctionsCtrl = new com.selrorex.VSAddIn.AssetUserAddIn.Views.AttachedFunctionsCtrl();
			this.SuspendLayout();
			// 
			// attachedFunctionsCtrl
			// 
			this.attachedFunctionsCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.attachedFunctionsCtrl.DockPadding.All = 6;
			this.attachedFunctionsCtrl.Name = "attachedFunctionsCtrl";
			this.attachedFunctionsCtrl.Size = new System.Drawing.Size(448, 312);
			this.attachedFunctionsCtrl.TabIndex = 0;
			// 
			// MBQ_FunctionPage
			//
			this.Controls.Add(this.attachedFunctionsCtrl);
			this.Name = "MBQ_FunctionPage";
			this.Size = new System.Drawing.Size(448, 312);
			this.ResumeLayout(false);
		}
		#endregion

		public override void LoadInfo(object InfoObject)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "LoadInfo()");
			}
			
			// This way we wont get any events while were setting it up.
			this.attachedFunctionsCtrl.OnChange -= new com.selrorex.VSAddIn.AssetUserAddIn.Views.AttachedFunctionsCtrl.SignalHandler(attachedFunctionsCtrl_Changed);
			
			// Hang onto Query object for use by the other two controls
			this.Query = (ModelBasedQueryWrapper)InfoObject;

			((DefaultAssetQueryIdentifierWrapper)this.Query).getLibrary();

			// The handler is detached at this point, so any change signals raised during loading
			// do not set the dirty flags.
			this.attachedFunctionsCtrl.LoadInfo(this.Query.getAssetQuery());
			
			// Resume events;
			this.attachedFunctionsCtrl.OnChange += new com.selrorex.VSAddIn.AssetUserAddIn.Views.AttachedFunctionsCtrl.SignalHandler(attachedFunctionsCtrl_Changed);
			
			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "LoadInfo()");
			}
		}
		
		public override void Save()
		{
			attachedFunctionsCtrl.saveFunctions();
			// Only this page's flag is cleared; a parent page that InternalSetDirty marked keeps
			// its own flag.
			Dirty = false;
		}
		
		public override string Caption
		{
			get
			{
				return "Functions";
			}
		}

		private void attachedFunctionsCtrl_Changed() 
		{
			InternalSetDirty(true);
		}

		private ITabPage getParentPage()
		{
			// TabContainer is cast through object so it can be tested against ITabPage; any other
			// container yields null, and the dirty flag then stays on this page.
			if ((object)this.TabContainer is ITabPage)
			{
				return (ITabPage)(object)this.TabContainer;
			}
			return null;
		}

		private void InternalSetDirty(bool flag)
		{
			this.Dirty = flag;
			
			ITabPage parentPage = getParentPage();
			if (parentPage != null) 
			{
				// The flag is also copied to the enclosing page, so edits made here show up as
				// unsaved changes on the parent.
				parentPage.Dirty = flag;
			}			
		}

		public override object GetInfo()
		{
			return this.Query;
		}
		
		public void fillSelectedFunctions(java.util.ArrayList SelFuncs)
		{
			// The list is passed directly to the attached-functions control, and the page's dirty
			// flag is not changed here.
			this.attachedFunctionsCtrl.fillSelectedFunctions(SelFuncs);
		}	
	}
}
