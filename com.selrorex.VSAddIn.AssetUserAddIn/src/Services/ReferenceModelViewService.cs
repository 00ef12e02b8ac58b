/*
 * Exposes the reference model tool window as a view service, keyed by the GRM view GUID.
 */
using com.selrorex.logidex.plugins.core.services;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Services
{
	public class ReferenceModelViewService : ViewService, IReferenceModelViewService
	{
		public new string getId()
		{
			return ServicesConstants.IReferenceModelViewService_ID;
		}

		public override string getViewID()
		{
			return FrameworkObj.constGRMViewGuid;
		}

		public ReferenceModelViewService(FrameworkObj framework):base()
		{
			m_framework = framework;
		}

		/// <summary>
		/// Clears the view only when the window is already open; open never creates it.
		/// </summary>
		public void clear()
		{
			open();

			if(null != m_windowControl)
			{
				GRMViewCtrl viewCtrl = (GRMViewCtrl)m_windowControl;
				viewCtrl.clear();
			}
		}

	}
}
