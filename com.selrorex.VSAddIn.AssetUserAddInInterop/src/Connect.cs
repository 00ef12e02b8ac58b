using System;
using Extensibility;
using EnvDTE;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;
using com.selrorex.VSAddIn.AssetUserAddIn.Wizards;
using com.selrorex.VSAddIn.Utility;
using Microsoft.Office.Core;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;

using LogidexPackageLib;

namespace com.selrorex.VSAddIn.AssetUserAddInInterop
{
	/// <summary>The object for implementing an Add-in.</summary>
	/// <seealso class='IDTExtensibility2' />
	[GuidAttribute("E0A13E3C-6A15-4380-A63C-3558B2B99FAA"), ProgId("AddInInterop.Connect")]
	public partial class Connect : IDTExtensibility2, IDTCommandTarget
	{

		private const string FIND_ASSET_COMMAND = "FindAssetV1";
		private const string MAIN_ADDIN_COMMAND = "AddInInteropV2";
		private const string CLASS_NAME = "Connect";
		private const string LogFolder = "Log";
		private const string LogProps = "log.properties";
		private EnvDTE._DTE applicationObject;
		private EnvDTE.AddIn addInInstance;
		
		public static string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private FrameworkObj m_framework = null;

		// Use the Utils lib in LogidexPackage
		private MenuInvoker m_menuInvoker = null;

		/// <summary>Implements the constructor for the Add-in object. Place your initialization code within this method.</summary>
		public Connect()
		{
			m_framework = FrameworkObj.getInstance();
			m_framework.InitializeLogPreferences();
		}

		public FrameworkObj GetFrameWorkObject()
		{
			return m_framework;
		}

		public void CreateToolBars()
		{
			CommandBar cbLogidexAssetViewer = null;

			try
			{
				// Looking up a missing command bar by name throws instead of returning null, so
				// the failure is swallowed and handled by the null check below.
				cbLogidexAssetViewer = ((_CommandBars)this.applicationObject.CommandBars)["Logidex Asset Viewer"];
			}
			catch (System.Exception)
			{
			}

			if (cbLogidexAssetViewer == null)
			{
				// The bar is created as non-temporary (last argument false), so it stays in the
				// IDE across sessions and the lookup above finds it next time.
				cbLogidexAssetViewer = (CommandBar)(((_CommandBars)this.applicationObject.CommandBars).Add("Logidex Asset Viewer", MsoBarPosition.msoBarTop, null, false));
			}

			if (cbLogidexAssetViewer != null)
			{
				// The "LV" tag is the lookup key, so the buttons are only created when no tagged
				// button exists yet, which keeps repeated calls from adding more sets.
				CommandBarButton menuCommand = ((CommandBarButton)(cbLogidexAssetViewer.FindControl(MsoControlType.msoControlButton, null, "LV", null, null)));
				if (menuCommand == null)
				{
					try
					{
						// The four Controls.Add calls below each paste the same bitmap, so the
						// toolbar gains four identical "LV" buttons; only the last one is kept in
						// menuCommand and gets the properties set after the try block.
						menuCommand = ((CommandBarButton)(cbLogidexAssetViewer.Controls.Add(1, 1, "LV", 1, false)));
						Assembly CurrentAssembly = Assembly.GetExecutingAssembly();
						String strAssemblyName = CurrentAssembly.GetName().Name;
						Bitmap pasteImage = new Bitmap(CurrentAssembly.GetManifestResourceStream(strAssemblyName + ".IconList." + "reference_model" + ".gif"));
						// PasteFace takes the button image from the clipboard, so the bitmap has
						// to be placed there before each paste. This replaces whatever the user
						// had on the clipboard.
						Clipboard.SetDataObject(pasteImage);
						menuCommand.PasteFace();

						menuCommand = ((CommandBarButton)(cbLogidexAssetViewer.Controls.Add(1, 1, "LV", 1, false)));
						Clipboard.SetDataObject(pasteImage);
						menuCommand.PasteFace();

						menuCommand = ((CommandBarButton)(cbLogidexAssetViewer.Controls.Add(1, 1, "LV", 1, false)));
						Clipboard.SetDataObject(pasteImage);
						menuCommand.PasteFace();

						menuCommand = ((CommandBarButton)(cbLogidexAssetViewer.Controls.Add(1, 1, "LV", 1, false)));
						Clipboard.SetDataObject(pasteImage);
						menuCommand.PasteFace();
					}
					catch (System.Exception e)
					{
						m_framework.logsevere(e.ToString());
					}

					// If the first Controls.Add throws, menuCommand is still null here and this
					// line throws out of CreateToolBars, because the catch above only logs.
					menuCommand.Visible = true;
					menuCommand.Tag = "LV";
					menuCommand.TooltipText = "Library View";
					menuCommand.Style = MsoButtonStyle.msoButtonIcon;
					menuCommand.OnAction = " = 1";
				}
			}
		}

		private void RemoveCommandBarPopup()
		{
			try
			{
				_CommandBars oCmdBars = (_CommandBars)this.applicationObject.CommandBars;
				CommandBarControls oCmdBarControls;

				CommandBar oCmdBar = oCmdBars["Tools"];
				oCmdBarControls = oCmdBar.Controls;
				// Deleting controls while enumerating the same collection can skip or break
				// enumeration; any exception is swallowed by the outer catch.
				foreach (CommandBarControl oCmdBarCntrl in oCmdBarControls) 
				{
					if(oCmdBarCntrl.Caption.Equals(UIConsts.LOGIDEX_COMMAND_CAPTION))
					{
						oCmdBarCntrl.Delete(null);
					}
				}
			}
			catch(Exception)
			{
			}		
		}

		/// <summary>Implements the OnDisconnection method of the IDTExtensibility2 interface. Receives notification that the Add-in is being unloaded.</summary>
		/// <param term='disconnectMode'>Describes how the Add-in is being unloaded.</param>
		/// <param term='custom'>Array of parameters that are host application specific.</param>
		/// <seealso class='IDTExtensibility2' />
		public void OnDisconnection(Extensibility.ext_DisconnectMode disconnectMode, ref System.Array custom)
		{
			try
			{
				// On host shutdown only the shared FrameworkObj singleton is released; in every
				// other unload mode the add-in shuts down its services and closes its windows but
				// keeps the singleton.
				if (disconnectMode == ext_DisconnectMode.ext_dm_HostShutdown)
				{
					m_framework.loginfo("OnDisconnection()");
					m_framework.loginfo("~OnDisconnection()");
					// The FrameworkObj instance has to be disposed explicitly.
					m_framework.loginfo("##########################################");
					m_framework.loginfo("##    The AddIn has shutdown.           ##");
					m_framework.loginfo("##########################################");
					// The field is cleared before the static Dispose so that no later call through
					// this instance reaches the disposed framework.
					m_framework = null;
					
					FrameworkObj.Dispose();
				}
				else 
				{				
					// Shutdown runs before CloseAllWindows, and everything in this branch is
					// wrapped in a catch that hides failures.
					Shutdown();
					
		
					m_framework.loginfo("##########################################");
					m_framework.loginfo("##    The AddIn has shutdown.           ##");
					m_framework.loginfo("##########################################");

					m_framework.CloseAllWindows();
				}
			}
			catch (System.Exception)
			{
			}
		}


		/// <summary>Implements the OnAddInsUpdate method of the IDTExtensibility2 interface. Receives notification when the collection of Add-ins has changed.</summary>
		/// <param term='custom'>Array of parameters that are host application specific.</param>
		/// <seealso class='IDTExtensibility2' />
		public void OnAddInsUpdate(ref System.Array custom)
		{
		}

		/// <summary>Implements the OnStartupComplete method of the IDTExtensibility2 interface. Receives notification that the host application has completed loading.</summary>
		/// <param term='custom'>Array of parameters that are host application specific.</param>
		/// <seealso class='IDTExtensibility2' />
		public void OnStartupComplete(ref System.Array custom)
		{
			m_framework.loginfo("OnStartupComplete");
			try
			{
				// The flag is removed before the window is shown, so the library window opens
				// automatically only once per time the flag is set.
				if(RegistryConstants.getNeedToShowWindows() == "1")
				{
					// Writing under HKEY_LOCAL_MACHINE normally needs administrative rights;
					// without them this throws, the error is logged, and the window is not shown.
					RegistryKey regKey = Registry.LocalMachine.CreateSubKey(RegistryConstants.LogidexOptionsRegKey);
					regKey.DeleteValue(RegistryConstants.NeedToShowWindows,false);

					// The GUID identifies the library tree tool window; the same GUID is used
					// again in OnBeginShutdown to find and dispose it.
					LibraryTreeCtrl libraryViewer = (LibraryTreeCtrl)m_framework.OpenOrCreateToolWindow("{61212654-783A-44F9-99E2-BC2FA6A4E783}");					
					libraryViewer.setVisible(true);
				}
			}
			catch (System.Exception e)
			{
				m_framework.logsevere(e.ToString());
			}
			m_framework.loginfo("~OnStartupComplete");
		}

		/// <summary>Implements the OnBeginShutdown method of the IDTExtensibility2 interface. Receives notification that the host application is being unloaded.</summary>
		/// <param term='custom'>Array of parameters that are host application specific.</param>
		/// <seealso class='IDTExtensibility2' />
		public void OnBeginShutdown(ref System.Array custom)
		{
			m_framework.loginfo("OnBeginShutdown()");
			try
			{
				Shutdown();

				// Each of the three tool windows is looked up by its GUID and disposed only if it
				// exists, since a window never opened is returned as null.
				LibraryTreeCtrl libraryViewer = (LibraryTreeCtrl)FrameworkObj.getInstance().FindToolWindow("{61212654-783A-44F9-99E2-BC2FA6A4E783}");
				if(libraryViewer!=null)
				{
					libraryViewer.Dispose();
					libraryViewer=null;
				}
				GRMViewCtrl _grmViewer = (GRMViewCtrl)FrameworkObj.getInstance().FindToolWindow("{9928C3CF-3F27-4C8A-ADFD-4DC59604581A}");
				if(_grmViewer != null)
				{
					 _grmViewer.Dispose();
					 _grmViewer=null;
				}

				InfoViewCtrl infoViewCtrl = (InfoViewCtrl)FrameworkObj.getInstance().FindToolWindow("{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");
				if(infoViewCtrl != null)
				{
					infoViewCtrl.Dispose();
					infoViewCtrl=null;
				}
			}
			catch(System.Exception e)
			{
				m_framework.logsevere("OnBeginShutdown():"+e.ToString());
			}
			m_framework.loginfo("~OnBeginShutdown()");
		}

		/// <summary>Implements the QueryStatus method of the IDTCommandTarget interface. This is called when the command's availability is updated</summary>
		/// <param term='commandName'>The name of the command to determine state for.</param>
		/// <param term='neededText'>Text that is needed for the command.</param>
		/// <param term='status'>The state of the command in the user interface.</param>
		/// <param term='commandText'>Text requested by the neededText parameter.</param>
		/// <seealso class='Exec' />
		public void QueryStatus(string commandName, vsCommandStatusTextWanted neededText, ref vsCommandStatus status, ref object commandText)
		{
			// Only the plain status query is answered; requests for name or status text leave
			// status unchanged.
			if(neededText == EnvDTE.vsCommandStatusTextWanted.vsCommandStatusTextWantedNone)
			{
				if(commandName == "AddInInterop.Connect.AddInInteropV2")
				{
					status = (vsCommandStatus)vsCommandStatus.vsCommandStatusSupported | vsCommandStatus.vsCommandStatusEnabled;
				}
				else if(commandName == "AddInInterop.Connect.FindAssetV1")
				{
					status = (vsCommandStatus)vsCommandStatus.vsCommandStatusSupported | vsCommandStatus.vsCommandStatusEnabled;
				}
			}
		}

		/// <summary>Implements the Exec method of the IDTCommandTarget interface. This is called when the command is invoked.</summary>
		/// <param term='commandName'>The name of the command to execute.</param>
		/// <param term='executeOption'>Describes how the command should be run.</param>
		/// <param term='varIn'>Parameters passed from the caller to the command handler.</param>
		/// <param term='varOut'>Parameters passed from the command handler to the caller.</param>
		/// <param term='handled'>Informs the caller if the command was handled or not.</param>
		/// <seealso class='Exec' />
		public void Exec(string commandName, vsCommandExecOption executeOption, ref object varIn, ref object varOut, ref bool handled)
		{
			// Exec never handles anything; menu actions arrive through OnMenuCommand instead.
			handled = false;

		}

		/// <summary>
		/// The IDs are matched against the MenuCommands values: 260 only logs, 261 opens the search results window
		/// and search dialog, 272 captures each selected project, 273 the whole solution and 274 a
		/// generic item. Any other ID does nothing.
		/// </summary>
		public void OnMenuCommand(int ID)
		{
			try
			{
				m_framework.loginfo("OnCommand!!!! ID ='" + ID.ToString() + "'");
				if( (int)MenuCommands.icmdLogidexAddIn == ID)
				{
					m_framework.loginfo("LogidexPackageLib.MenuCommands.icmdLogidexAddIn");	
				}
				else if ((int)MenuCommands.icmdLogidexSearch == ID)
				{
					m_framework.loginfo("LogidexPackageLib.MenuCommands.icmdLogidexSearch\n");

					m_framework.loginfo("Connect::showSearchDialog()");
					SearchResultCtrl searchViewer = (SearchResultCtrl)m_framework.OpenOrCreateToolWindow("{D7370093-1670-4032-B49E-462CE4A38C75}");					
					searchViewer.setVisible(true);
					AssetSearchDialog assetSearchDialog = new AssetSearchDialog(this.m_framework.getLibraryManager());
					assetSearchDialog.ShowDialog(this.m_framework.GetHandle());
					m_framework.loginfo("~Connect::showSearchDialog()");
				}
				else if ((int)MenuCommands.icmdLogidexCapture == ID)
				{
					// ActiveSolutionProjects holds the projects selected in Solution Explorer; one
					// modal wizard is shown per project, one after another, and an empty selection
					// shows none.
					Array projs = (Array)this.applicationObject.ActiveSolutionProjects;
					for (int i = 0, n = projs.Length; i < n; i++) 
					{
						Project project = (Project)projs.GetValue(i);
						m_framework.loginfo("Selected " + project.Name + "'");
						AssetCaptureWizard wizard = new AssetCaptureWizard();
						wizard.LibraryManager = m_framework.getLibraryManager();
						wizard.Init(project);
						wizard.ShowDialog(this.m_framework.GetHandle());
					}
				}
				else if ((int)MenuCommands.icmdLogidexCaptureSolution == ID)
				{
					Solution solution = applicationObject.Solution;
					AssetCaptureWizard wizard = new AssetCaptureWizard();
					wizard.LibraryManager = m_framework.getLibraryManager();
					wizard.Init(solution);
					wizard.ShowDialog(this.m_framework.GetHandle());
				}
				else if ((int)MenuCommands.icmdLogidexCaptureBaseless == ID)
				{
					// A generic capture has no project or solution behind it, so the wizard is
					// given an empty resource object.
					BaselessCaptureResource genericObject = new BaselessCaptureResource();
					
					AssetCaptureWizard wizard = new AssetCaptureWizard();
					wizard.LibraryManager = m_framework.getLibraryManager();
					wizard.Init(genericObject);
					wizard.ShowDialog(this.m_framework.GetHandle());
				}
			}
			catch (System.Exception e)
			{
				m_framework.logsevere("OnMenuCommand:"+e.ToString());
			}

		}

		/// <summary>
		/// Types are compared by their full name as text, so two distinct types with the same name
		/// also match. A null criteriaObj throws.
		/// </summary>
		public static bool MyInterfaceFilter(Type typeObj, Object criteriaObj)
		{
			if(typeObj.ToString() == criteriaObj.ToString())
				return true;
			else
				return false;
		}
	}

	internal class Win32API
	{

		[ DllImport( "oleaut32.dll", CharSet = CharSet.Unicode, PreserveSig = false ) ]
		public static extern void LoadTypeLibEx( String strTypeLibName,
			RegKind regKind, [MarshalAs(UnmanagedType.Interface)] out Object typeLib );

		[ DllImport( "Shell32.DLL" )]
		public static extern int SHGetSpecialFolderPath( IntPtr hwndOwner, 
			StringBuilder pszPath, int nFolder, int Create );

		/// <summary>
		/// CSIDL value passed as nFolder to SHGetSpecialFolderPath to request the common program
		/// files folder.
		/// </summary>
		public static int CSIDL_PROGRAM_FILES_COMMON = 0x002b;

		public enum SHGFP_TYPE
		{ SHGFP_TYPE_CURRENT= 0, SHGFP_TYPE_DEFAULT= 1 };	

		/// <summary>
		/// Buffers passed to SHGetSpecialFolderPath need room for at least this many characters.
		/// </summary>
		public static readonly int MAX_PATH = 260;
		public enum RegKind
		{	RegKind_Default = 0,
			RegKind_Register = 1,
			RegKind_None = 2 };
	}
}
