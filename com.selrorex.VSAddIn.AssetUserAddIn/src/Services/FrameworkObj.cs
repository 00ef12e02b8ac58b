/*
 * Acts as the add-in's central application service: a lazily created singleton that holds the
 * Visual Studio automation object and uses it to reach a package controller, which finds, creates,
 * shows, hides and closes tool windows keyed by GUID strings. It also wires the plugin framework
 * together by registering itself and four view and dialog services, handing out shared dispatching
 * and connection managers and fresh factories, and loading or saving library connections while
 * tracking whether they need saving. setApplicationObject must be called before any window, handle
 * or help method, because each of these reaches the controller or the main window through that
 * object. The logger exists only after the constructor has run.
 */
using System;
using System.Collections;
using System.Resources;
using System.Web;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using EnvDTE;
using com.selrorex.VSAddIn.Utility;
using LogidexPackageLib;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.services;
using com.selrorex.VSAddIn.ExtensibilitySupport;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.KeyConfig;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;
using com.selrorex.logidex.plugins.core.search;
using com.selrorex.VSAddIn.AssetUserAddIn.Operations;
using com.selrorex.tools.utilities;
using com.selrorex.common.logging;
using com.selrorex.automation;
using SearchManager = com.selrorex.logidex.plugins.core.search.SearchManager;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Services
{
	public class FrameworkObj : IApplicationService
	{
		/// <summary>
		/// Single shared instance, created on the first getInstance call and cleared by Dispose.
		/// </summary>
		private static FrameworkObj framework = null;
		/// <summary>
		/// Source class name passed to the logger's entering, exiting and severe calls.
		/// </summary>
		private static String CLASS_NAME = "FrameworkObj";

		/// <summary>
		/// Adapts a raw main-window handle to IWin32Window so WinForms code can use it as an owner
		/// window; GetHandle builds a new one on each call.
		/// </summary>
		public class WinWrapper : IWin32Window
		{
			private IntPtr m_mainHwnd;

			public WinWrapper(IntPtr mainHwnd)
				: base()
			{
				m_mainHwnd = mainHwnd;
			}
			public IntPtr Handle
			{
				get
				{
					return m_mainHwnd;
				}
			}
		}


		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		/// <summary>
		/// GUID strings that identify each tool window to the package controller; the view services
		/// return these from getViewID, and CloseAllWindows and ShowLogidexWindow look them up
		/// directly.
		/// </summary>
		public const string constInfoViewGuid = "{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}";
		public const string constGRMViewGuid = "{9928C3CF-3F27-4C8A-ADFD-4DC59604581A}";
		public const string constSearchResultCtrlGuid = "{D7370093-1670-4032-B49E-462CE4A38C75}";
		public const string constLibraryTreeCtrlGuid = "{61212654-783A-44F9-99E2-BC2FA6A4E783}";

		/// <summary>
		/// Subfolder of the installation folder, appended by GetHelpFolder.
		/// </summary>
		private const String HELP_FOLDER = "Help";
		
		/// <summary>
		/// File name of the saved connections, placed next to the add-in assembly by
		/// getConnectionsFile.
		/// </summary>
		private const String CONNECTIONS_FILE_NAME = "VS_DOT_NET_PlugIn.xml";
		
		// Visual Studio .NET host object
		private EnvDTE._DTE applicationObject = null;

		private AddIn addIn = null;

		private Hashtable toolWindows = new Hashtable();

        /// <summary>
        /// Static, so it outlives Dispose and is shared by any FrameworkObj created afterwards;
        /// created lazily in getDispatchingManager.
        /// </summary>
        private static DispatchingManager m_dispatchingManager = null;

		/// <summary>
		/// Also static and lazily created, in getConnectionManager.
		/// </summary>
		private static ConnectionManager m_connectionManager = null;

        /// <summary>
        /// Set to true when LoadConnections runs and cleared by SaveConnections; read through
        /// IsNeedToSerialize.
        /// </summary>
        private bool bNeedToSerialize = false;

		private ExtensionsRegistry m_extensionsRegistry;

		/// <summary>
		/// Null until LoadExtensibilityFramework runs.
		/// </summary>
		private AddInExtensibilityFramework m_extensibilityFramework = null;

		/// <summary>
		/// Assigned only inside InitializeLogPreferences, so every logging method depends on the
		/// constructor having run first.
		/// </summary>
		private static Logger logger = null;

		/// <summary>
		/// Private, so instances come only from getInstance; logging is set up first so that the
		/// rest of construction and later calls can log.
		/// </summary>
		private FrameworkObj()
		{
			InitializeLogPreferences();
			m_extensionsRegistry = new ExtensionsRegistry(this);
		}

		public ExtensionsRegistry ExtensionsRegistry
		{
			get{return m_extensionsRegistry;}
		}

		public AddInExtensibilityFramework ExtensibilityFramework
		{
			get{return m_extensibilityFramework;}
		}

		public DispatchingManager getLibraryManager()
		{
			return getDispatchingManager();
		}

		/// <summary>
		/// Needs setApplicationObject to have been called first; HWnd is widened to long before it
		/// becomes an IntPtr.
		/// </summary>
		public IWin32Window GetHandle()
		{
			return new WinWrapper( new IntPtr((long)applicationObject.MainWindow.HWnd));
		}

		public EnvDTE._DTE getApplicationObject()
		{
			return applicationObject;
		}

		public void setApplicationObject(EnvDTE._DTE dte)
		{
			applicationObject = dte;
		}

		public void setAddIn(EnvDTE.AddIn addIn)
		{
			this.addIn = addIn;
		}

		/// <summary>
		/// Creates the instance on the first call and returns that same instance afterwards, until
		/// Dispose clears it.
		/// </summary>
		public static FrameworkObj getInstance()
		{
			if(null == framework)
				framework = new FrameworkObj();

			return framework;	
		}

		/// <summary>
		/// Drops only the static instance reference; the static dispatching and connection managers
		/// are kept, and the next getInstance runs the constructor again, which re-initialises
		/// logging.
		/// </summary>
		public static void Dispose()
		{
			framework = null;
		}

		public void logsevere(String str)
		{
			logger.severe(str);
		}

		public void loginfo(String str)
		{
			if(logger.isLoggable(Level.INFO))
				logger.info(str);
		}

		/// <summary>
		/// Points the Java logging configuration at the file named by RegistryConstants before the
		/// logger is obtained, then logs the version of the assembly loaded as "automation".
		/// Exceptions are logged, not thrown.
		/// </summary>
		public void InitializeLogPreferences()
		{
			try
			{
				java.util.Properties properties = java.lang.System.getProperties();
				properties.put("java.util.logging.config.file", RegistryConstants.getLogFileName());
				logger = Logger.getLogger("FrameworkObj", true);
				System.Reflection.Assembly thisAssembly = System.Reflection.Assembly.Load("automation");
				if(logger.isLoggable(Level.INFO))
					logger.info("Version " + thisAssembly.GetName().Version.ToString());
			}
			catch(System.Exception e)
			{
				logger.severe(e.ToString());
			}

		}

		/// <summary>
		/// Returns the control hosted in the tool window with this GUID, or null when no frame
		/// exists or when the frame exists but its control has not been created yet. Never creates
		/// a window.
		/// </summary>
		public Object FindToolWindow(String WindowGuid)
		{
			if(logger.isLoggable(Level.FINER)) logger.entering(CLASS_NAME, "FindToolWindow", new Object[]{WindowGuid});
			Object retObj = null;
			
			IPackageController packController = GetPackageController();
			LogidexPackageLib.WindowWrapper wrapper = packController.GetWindowFrame(WindowGuid);
			if(null != wrapper)
			{
				if(null == wrapper.WindowObject)
				{
					if(logger.isLoggable(Level.INFO))
						logger.info("window is in process of creation");
				}
				retObj = wrapper.WindowObject;
			}
			
			if(logger.isLoggable(Level.FINER)) logger.exiting(CLASS_NAME, "FindToolWindow", new Object[]{retObj});

			return retObj;

		}

		/// <summary>
		/// Returns the control of an existing frame, or creates the frame first when none exists;
		/// throws when creation yields no frame. The result can still be null if the frame's
		/// control is not ready.
		/// </summary>
		public Object OpenOrCreateToolWindow(String WindowGuid)
		{
			if(logger.isLoggable(Level.FINER)) logger.entering(CLASS_NAME, "OpenOrCreateToolWindow", new Object[]{WindowGuid});
			Object retObj = null;
			
			IPackageController packController = GetPackageController();
			LogidexPackageLib.WindowWrapper wrapper = packController.GetWindowFrame(WindowGuid);
			if(null == wrapper)
			{
				if(logger.isLoggable(Level.INFO)) logger.info(CLASS_NAME, "OpenOrCreateToolWindow", "before CreateWindowFrame");
				wrapper = packController.CreateWindowFrame(WindowGuid);
				if(logger.isLoggable(Level.INFO)) logger.info(CLASS_NAME, "OpenOrCreateToolWindow", "after CreateWindowFrame");
			}
			
			if(null != wrapper)
				retObj = wrapper.WindowObject;
			else
			{
				logger.severe(CLASS_NAME, "OpenOrCreateToolWindow", "Can not Create Window Frame, guid ='" + WindowGuid +"'" );
				throw new Exception("Can not create window");
			}

			if(logger.isLoggable(Level.FINER)) logger.exiting(CLASS_NAME, "OpenOrCreateToolWindow", new Object[]{retObj});

			return retObj;
		}

		/// <summary>
		/// Like FindToolWindow but returns the frame itself, so a frame can be found even while its
		/// control is still being created.
		/// </summary>
		public IVsWindowFrame FindToolWindowFrame(String WindowGuid)
		{
			if(logger.isLoggable(Level.FINER)) logger.entering(CLASS_NAME, "FindToolWindow", new Object[]{WindowGuid});
			IVsWindowFrame retObj = null;
			
			IPackageController packController = GetPackageController();
			LogidexPackageLib.WindowWrapper wrapper = packController.GetWindowFrame(WindowGuid);
			if(null != wrapper)
				retObj = wrapper.WindowFrame;

			if(logger.isLoggable(Level.FINER)) logger.exiting(CLASS_NAME, "FindToolWindow", new Object[]{retObj});

			return retObj;
		}

		/// <summary>
		/// Closes the frame with a save prompt; does nothing when no frame with this GUID exists.
		/// </summary>
		public void CloseToolWindowFrame(String WindowGuid)
		{
			if(logger.isLoggable(Level.FINER)) logger.entering(CLASS_NAME, "FindToolWindow", new Object[]{WindowGuid});
			IVsWindowFrame frame = FindToolWindowFrame(WindowGuid);
			if(null != frame)
			{
				frame.CloseFrame((uint)__FRAMECLOSE.FRAMECLOSE_PromptSave);
				frame = null;
			}
		}

		/// <summary>
		/// Fetches the controller from the host by a fixed name; the cast throws if the host
		/// returns some other type.
		/// </summary>
		private IPackageController GetPackageController()
		{
			return (IPackageController)applicationObject.GetObject("LogidexPackageServices");
		}

		/// <summary>
		/// Skipped when the controller is null, and any exception is logged rather than passed on.
		/// </summary>
		public void DisplayTopicFromF1Keyword(String keyWord)
		{
			try
			{
				IPackageController packController = GetPackageController();
				if(null != packController)	
					packController.DisplayTopicFromF1Keyword(keyWord);
			}
			catch(Exception e)
			{
				logger.severe(CLASS_NAME, "DisplayTopicFromF1Keyword",e.ToString());
			}
		}
	
		/// <summary>
		/// Goes through the singleton rather than this instance; returns null when there is no
		/// manager or no active library.
		/// </summary>
		public ILibraryDispatcher getActiveLibrary()
		{
			FrameworkObj framework = getInstance();
			ILibraryDispatcher dispatcher = null;
			DispatchingManager dispatchingManager = framework.getLibraryManager();
			if(null != dispatchingManager)
				dispatcher = dispatchingManager.getActiveLibraryDispatcher();
			
			return dispatcher;
		}

		/// <summary>
		/// Null when there is no active library.
		/// </summary>
		public String GetPrimaryUserRole()
		{
			ILibraryDispatcher dispatcher = getActiveLibrary();
			if(dispatcher != null)
				return dispatcher.getPrimaryUserRole();
			return null;
		}

		/// <summary>
		/// Joins the roles with semicolons before handing them to the package controller, e.g.
		/// roles "reader" and "author" become "reader;author"; an empty list yields an empty
		/// string. Errors are logged and swallowed.
		/// </summary>
		public void SetUserRoles(java.util.ArrayList userRoles)
		{
			if(logger.isLoggable(Level.FINER))
				logger.entering(CLASS_NAME, "SetUserRoles");

			try
			{
				IPackageController packController = GetPackageController();
				if(null != packController)	
				{
					java.util.Iterator iterator = userRoles.iterator();
					String serializedUserRoles = "";
					while(iterator.hasNext())
					{
						// Adds the separator only between items, never before the first one.
						if(serializedUserRoles != "")
							serializedUserRoles = serializedUserRoles + ";";
						serializedUserRoles = serializedUserRoles + iterator.next();
					}
				
					packController.SetUserRoles(serializedUserRoles);
				}
			}
			catch(Exception e)
			{
				logger.severe(CLASS_NAME, "SetUserRoles",e.ToString());
			}

			if(logger.isLoggable(Level.FINER))
				logger.exiting(CLASS_NAME, "SetUserRoles");
		}

		/// <summary>
		/// Shows the library tree window, creating it when no frame exists. When a frame exists but
		/// its control is still being created, nothing is shown.
		/// </summary>
		public void ShowLogidexWindow()
		{
			if(logger.isLoggable(Level.FINER)) logger.entering(CLASS_NAME, "ShowLogidexWindow");

			if(this.FindToolWindowFrame(FrameworkObj.constLibraryTreeCtrlGuid) == null)
			{	
				if(logger.isLoggable(Level.INFO))
					logger.info("Create Logidex Explorer begin");
				
				// Casts the control directly; if the control is still null, it is not shown yet.
				LibraryTreeCtrl tree = (LibraryTreeCtrl)this.OpenOrCreateToolWindow(FrameworkObj.constLibraryTreeCtrlGuid);
				if(null != tree)
					tree.setVisible(true);
				
				if(logger.isLoggable(Level.INFO))
					logger.info("Create Logidex Explorer end");
			}
			else
			{
				Object obj = FindToolWindow(FrameworkObj.constLibraryTreeCtrlGuid);
				if(obj != null)
				{
					if(logger.isLoggable(Level.INFO))
						logger.info("Logidex Explorer is already created.");

					LibraryTreeCtrl tree = (LibraryTreeCtrl)obj;
					tree.setVisible(true);
				}
				else
				{
					if(logger.isLoggable(Level.INFO))
						logger.info("Logidex Explorer is in porcess of creation.");
				}
			}

			if(logger.isLoggable(Level.FINER)) logger.exiting(CLASS_NAME, "ShowLogidexWindow");
		}

		/// <summary>
		/// Hides the controls of the four tool windows without closing their frames; windows that
		/// are not present are skipped.
		/// </summary>
		public void	CloseAllWindows()
		{

			GRMViewCtrl viewCtrl = (GRMViewCtrl)this.FindToolWindow(constGRMViewGuid);
			if (null != viewCtrl)
				viewCtrl.setVisible(false);

			SearchResultCtrl searchResCtrl = (SearchResultCtrl)this.FindToolWindow(constSearchResultCtrlGuid);
			if (null != searchResCtrl)
				searchResCtrl.setVisible(false);

			LibraryTreeCtrl libCtrl = (LibraryTreeCtrl)this.FindToolWindow(constLibraryTreeCtrlGuid);
			if (null != libCtrl)
				libCtrl.setVisible(false);

			InfoViewCtrl infoCtrl = (InfoViewCtrl)this.FindToolWindow(constInfoViewGuid);
			if (null != infoCtrl)
				infoCtrl.setVisible(false);
		}

		/// <summary>
		/// Loads the context menu and key configuration from embedded resources of the assembly
		/// loaded as "SatelliteDll". Each step has its own try block, so a failure in the first
		/// still lets the second run.
		/// </summary>
		public void LoadManagers()
		{
			try
			{
                ContextMenuManager.GetInstance().init(System.Reflection.Assembly.Load("SatelliteDll"), "SatelliteDll.actions_config.xml");
				ContextMenuManager.GetInstance().ImageList = IconManager.GetMainImageList();
			}
			catch(Exception e)
			{
				logger.severe(CLASS_NAME, "LoadManagers", "ContextMenuManager failed to create" + e.ToString());
			}

			try
			{
				KeyConfigManager.GetInstance().init(System.Reflection.Assembly.Load("SatelliteDll"), "SatelliteDll.HelpConfig.xml");
			}
			catch(Exception e)
			{
				logger.severe(CLASS_NAME, "LoadManagers", "ContextMenuManager failed to create" + e.ToString());
			}
		}

		/// <summary>
		/// Replaces any previous framework and loads its manifests from the given folder.
		/// </summary>
		public void LoadExtensibilityFramework(string serializationPath)
		{
			m_extensibilityFramework = new AddInExtensibilityFramework();
			m_extensibilityFramework.LoadManifests(serializationPath);
		}

		/// <summary>
		/// Registers this object as the application service plus four view and dialog services;
		/// UnRegisterPluginServices removes the same set by their ID constants.
		/// </summary>
		public void RegisterPluginServices()
		{
			PluginServices.registerService(this);
			PluginServices.registerService(new InformationViewService(this));
			PluginServices.registerService(new ReferenceModelViewService(this));
			PluginServices.registerService(new SearchResultViewService(this));
			PluginServices.registerService(new DialogService());
		}

		public void UnRegisterPluginServices()
		{
			PluginServices.unregisterService(ServicesConstants.IApplicationService_ID);
			PluginServices.unregisterService(ServicesConstants.IInformationViewService_ID);
			PluginServices.unregisterService(ServicesConstants.IReferenceModelViewService_ID);
			PluginServices.unregisterService(ServicesConstants.ISearchResultViewService_ID);
			PluginServices.unregisterService(ServicesConstants.IDialogsService_ID);
		}


		/// <summary>
		/// Directory of the executing add-in assembly, e.g. "&lt;dir&gt;\addin.dll" gives
		/// "&lt;dir&gt;"; the installation, help and connections locations are all derived from it.
		/// </summary>
		public String GetSerializationPath()
		{
			String strAssemblyFileName = Assembly.GetExecutingAssembly().Location;
			String serializationPath = Path.GetDirectoryName(strAssemblyFileName);

			if(logger.isLoggable(Level.INFO))
				logger.info("serialization path = '" + serializationPath + "'");
			return serializationPath;
		}

		public String GetInstallationFolder()
		{
			return GetSerializationPath();
		}

		/// <summary>
		/// For "&lt;dir&gt;" this gives "&lt;dir&gt;\Help".
		/// </summary>
		public String GetHelpFolder()
		{
            return System.IO.Path.Combine(GetSerializationPath(), HELP_FOLDER);
		}

		public bool IsNeedToSerialize()
		{
			return bNeedToSerialize;
		}

		/// <summary>
		/// Created on first use and then shared, as the field is static.
		/// </summary>
		public DispatchingManager getDispatchingManager()
		{
            if (m_dispatchingManager == null)
                m_dispatchingManager = new DispatchingManager();
			return m_dispatchingManager;
		}

		public String getId()
		{
			return ServicesConstants.IApplicationService_ID;
		}

		public ConnectionManager getConnectionManager()
		{
			if(m_connectionManager == null)
				m_connectionManager = new ConnectionManager();

			return m_connectionManager;
		}

		/// <summary>
		/// These factory methods return a new object on every call; nothing is cached.
		/// </summary>
		public IAssetTreeNodeFactory getAssetTreeNodeFactory()
		{
			return new AssetTreeNodeFactory();
		}

		public IPreferencesService getPreferencesService()
		{
			return new PreferencesService(getInstance());
		}

		public SearchManager getSearchManager()
		{
			return new SearchManager();
		}

		public ICatalogFactory getCatalogFactory()
		{
			return new VSCatalogFactory();
		}

		public IOperationExecuter getOperationExecuter()
		{
			return new OperationExecuter();
		}

		/// <summary>
		/// Built through the singleton rather than this instance.
		/// </summary>
		public java.io.File getConnectionsFile()
		{
            String connectionsFilePath = System.IO.Path.Combine(getInstance().GetSerializationPath(), CONNECTIONS_FILE_NAME);
			return new java.io.File(connectionsFilePath);
		}

		/// <summary>
		/// Only wraps the path supplied by ApplicationTempFolder in a java.io.File.
		/// </summary>
		public java.io.File createTempFolder()
		{
			String path = ApplicationTempFolder.GetInstance().GetApplicationTempPath();
			return new java.io.File(path);
		}

		public java.io.File createTempFile(String fileName)
		{
			String path = ApplicationTempFolder.GetInstance().GetTempFileFullName(fileName, true);
			return new java.io.File(path);
		}

		/// <summary>
		/// Both directions delegate to the CryptUtils singleton.
		/// </summary>
		public string decodePassword(String str)
		{
			return CryptUtils.getInstance().decodePassword(str);
		}

		public String encodePassword(String str)
		{
			return CryptUtils.getInstance().encodePassword(str);
		}

		/// <summary>
		/// Marks connections as needing to be saved, then loads them only when the manager holds no
		/// library dispatchers yet, so repeated calls don't load twice. Errors are logged, and the
		/// flag stays set even if loading fails.
		/// </summary>
		public void LoadConnections()
		{
			if(logger.isLoggable(Level.FINER)) logger.entering(CLASS_NAME, "LoadConnections");

			try
			{
                bNeedToSerialize = true;
				DispatchingManager manager = getLibraryManager();
                ILibraryDispatcher[] libraries = manager.getLibraryDispatchers();
                if (libraries.Length == 0)
                    manager.loadConnections(); 
			}
			catch(Exception e)
			{				
				logger.severe(CLASS_NAME, "LoadConnections", e.ToString());
			}

			if(logger.isLoggable(Level.FINER)) logger.exiting(CLASS_NAME, "LoadConnections");
		}

		/// <summary>
		/// Clears the save flag before saving; unlike LoadConnections, exceptions from the save
		/// reach the caller.
		/// </summary>
		public void SaveConnections()
		{
            if (logger.isLoggable(Level.FINER)) logger.entering(CLASS_NAME, "SaveConnections");

            bNeedToSerialize = false;
			DispatchingManager manager = getLibraryManager();
			manager.saveConnections();

			if(logger.isLoggable(Level.FINER)) logger.exiting(CLASS_NAME, "SaveConnections");
		}
	}
}
