/*
 * Starts and stops the add-in inside Visual Studio. OnConnection stores the host objects, loads
 * the framework's managers, extensibility data, plugin services and saved connections, subscribes
 * to the package's menu commands and starts the temp-file clean-up. Shutdown reverses these steps.
 */
using System;
using Extensibility;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using LogidexPackageLib;

namespace com.selrorex.VSAddIn.AssetUserAddInInterop
{
	/// <summary>The start-up and shut-down half of the add-in object.</summary>
	public partial class Connect
	{
		/// <summary>Implements the OnConnection method of the IDTExtensibility2 interface. Receives notification that the Add-in is being loaded.</summary>
		public void OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref System.Array custom)
		{
			m_framework.loginfo("OnConnection()");
			applicationObject = (EnvDTE._DTE)application;
			addInInstance = (EnvDTE.AddIn)addInInst;
			m_framework.setApplicationObject(applicationObject);
			m_framework.setAddIn(addInInstance);
			// Set before anything is loaded, so that Java URLs opened later find their protocol
			// handlers in the named package.
			java.lang.System.getProperties().put("java.protocol.handler.pkgs", "com.selrorex.common.urlhandlers");
			// The first failing step ends the chain and is only logged, so the add-in stays loaded
			// while the later steps, such as the menu subscription, are left undone.
			try
			{
				m_framework.LoadManagers();
				m_framework.LoadExtensibilityFramework(m_framework.GetSerializationPath());
				m_framework.RegisterPluginServices();
				m_framework.LoadConnections();
				m_menuInvoker = (MenuInvoker)applicationObject.GetObject(AutomationObjectNames.LogidexPackageEvents);
				((_ILogitexEvents_Event)m_menuInvoker).OnMenuCommand += new _ILogitexEvents_OnMenuCommandEventHandler(OnMenuCommand);
				ApplicationTempFolder.GetInstance().StartDeletingApplicationTempFiles();
			}
			catch (System.Exception e)
			{
				m_framework.logsevere("OnConnection:" + e.ToString());
			}
			m_framework.loginfo("~OnConnection()");
		}

		/// <summary>Undoes OnConnection: menu events, saved connections, services and the temp-file clean-up.</summary>
		private void Shutdown()
		{
			// Null when OnConnection failed before subscribing; removing with a new delegate works
			// because delegates compare equal by target and method.
			if (m_menuInvoker != null)
			{
				((_ILogitexEvents_Event)m_menuInvoker).OnMenuCommand -= new _ILogitexEvents_OnMenuCommandEventHandler(OnMenuCommand);
				m_menuInvoker = null;
			}
			try
			{
				// A failed save is logged, and the services are still unregistered afterwards.
				if (m_framework.IsNeedToSerialize())
					m_framework.SaveConnections();
			}
			catch (System.Exception e)
			{
				m_framework.logsevere("Shutdown:" + e.ToString());
			}
			m_framework.UnRegisterPluginServices();
			ApplicationTempFolder.GetInstance().StopTempFilesCleanUp();
		}
	}
}
