/*
 * Exposes the information tool window to the plugin framework: each operation first calls open to
 * look up the existing window's control, then acts on it as an InfoViewCtrl only if the window is
 * present, so nothing is created here.
 */
using com.selrorex.logidex.plugins.core.services;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.operations;
using com.selrorex.logidex.plugins.core.search;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
using com.selrorex.VSAddIn.AssetUserAddIn.Operations;
using com.selrorex.common.logging;
using System.Windows.Forms;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Services
{
	public class InformationViewService : ViewService, IInformationViewService
	{
		public new string getId()
		{
			return ServicesConstants.IInformationViewService_ID;
		}

		public override string getViewID()
		{
			return FrameworkObj.constInfoViewGuid;
		}

		public InformationViewService(FrameworkObj framework)
		{
			m_framework = framework;
		}

		public void refresh()
		{
			open();

			if(null != m_windowControl)
			{
				InfoViewCtrl viewCtrl = (InfoViewCtrl)m_windowControl;
				viewCtrl.RefreshInformation();
			}
		}

		/// <summary>
		/// Returns the control's answer, or true when the window isn't open.
		/// </summary>
		public bool closeAll()
		{
			open();

			if(null != m_windowControl)
			{
				InfoViewCtrl viewCtrl = (InfoViewCtrl)m_windowControl;
				return viewCtrl.closeAll();
			}
			return true;
		}

		public void saveDirties()
		{
			open();
						
			if(null != m_windowControl)
			{
				InfoViewCtrl viewCtrl = (InfoViewCtrl)m_windowControl;
				viewCtrl.Save();
			}
		
		}

		/// <summary>
		/// Always reports no dirty editors, whatever the window holds.
		/// </summary>
		public bool hasDirtyEditors()
		{
			return false;
		}

	}
}
