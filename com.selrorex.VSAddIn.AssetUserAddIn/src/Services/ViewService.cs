/*
 * Base for the view services: subclasses supply the window GUID through getViewID, and open,
 * bringToTop and close route it through FrameworkObj.
 */
using System;
using com.selrorex.logidex.plugins.core.services;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Services
{
	public abstract class ViewService : IViewService
	{
		protected FrameworkObj m_framework = null;
		/// <summary>
		/// Control cached by the last open or bringToTop; close does not reset it.
		/// </summary>
		protected Object m_windowControl = null;

		/// <summary>
		/// Not virtual, so a call through a ViewService reference returns the empty string even
		/// where a subclass hides it with new.
		/// </summary>
		public string getId()
		{
			return "";
		}

		/// <summary>
		/// Creates the window if needed, unlike open.
		/// </summary>
		public void bringToTop()
		{
			m_windowControl = m_framework.OpenOrCreateToolWindow(getViewID());
		}

		public void open()
		{
			m_windowControl = m_framework.FindToolWindow(getViewID());
		}

		public void close()
		{
			m_framework.CloseToolWindowFrame(getViewID());
		}

		public abstract string getViewID();

	}
}
