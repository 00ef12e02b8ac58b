using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace automation.com.selrorex.setup
{
	/// <summary>
	/// AEInstaller is insalled as a windows component
	/// </summary>
	/// <member>
	///     <name>AEInstaller</name>
	///     <seealso>System.Configuration.Install.Installer</seealso>
	/// </member>
	[RunInstaller(true)]
	public class AEInstaller : Installer
	{
		private Container components;

		/// <summary>
		/// Looks up a top-level window by title so the connection dialog can be parented to the
		/// setup window; returns 0 when no window matches.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "FindWindow", CharSet = CharSet.Auto)]
		public static extern int FindWindow(string strClassName, string strWindowName);

		/// <summary>
		/// Constructor - initialize the component
		/// </summary>
		/// <member>
		///     <name>AEInstaller</name>
		///     <seealso>
		///         InitializeComponent
		///     </seealso>
		/// 	<description>
		/// The component will be initialized within the constructor
		/// 	</description>
		/// </member>
		public AEInstaller()
		{
			// This call is required by the Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
		}

		/// <summary>
		/// When called within the installer it asks for the connection information, writes connections.xml
		/// from its template and updates the log settings, the .info file and uninstall.cmd of the installation.
		/// Failures are written to the trace and do not stop the installation.
		/// </summary>
		/// <param name="stateSaver">dictionary containing save information</param>
		/// <member>
		///     <name>Install</name>
		/// 	<param>stateSaver - the caller provided dictionary for storing state information</param>
		/// 	<seealso>
		///         System.Configuration.Install
		///     </seealso>
		/// 	<description>
		/// whenever the installer component is executed within an installation, this method will be called. The installer will
		/// scan for InstallerClasses within the assembly and run all installer instances. see also System.Configuration.Install
		/// classes. This installer logs that it is running.
		/// 	</description>
		/// </member>
		public override void Install(IDictionary stateSaver)
		{
			Trace.WriteLine("Install Action - enter");
			base.Install(stateSaver);
			//// This is the Product Code that is randomly generated for each install by the setup project

			string productCode = Context.Parameters["ProductCode"];
			Trace.WriteLine("ProductCode is \"" + productCode + "\"");

			//// Get the installation path

			string installPath = this.GetType().Assembly.Location.ToLower().Replace("\\bin\\automation.dll", "");
			Trace.WriteLine("install path is " + installPath);

			Version version = this.GetType().Assembly.GetName().Version;

			string versionString = "" + version.Major + "." + version.Minor;
			string productName = "Logidex Automation Extensions " + versionString + " for .NET";

			java.io.File connectionsXML = new java.io.File(installPath + "\\data\\connections.xml");
			java.io.File connectionsXMLTmpl = new java.io.File(installPath + "\\data\\connections.xml.tmpl");

			//// Update the connections.xml file with information provided by the user during installation

			if (!connectionsXML.exists())
			{
				// retrieves a handler to the current installation window
				int hWind = FindWindow(null, productName);
				Trace.WriteLine("Installer window handler is " + hWind);

				IWin32Window window = null;
				ConnectionInformationDialog cid = new ConnectionInformationDialog();
				// Without the setup window the dialog opens unparented and may appear behind the
				// installer.
				if (hWind != 0)
				{
					window = new InstallerWindow(this, hWind);
				}

				if (window != null)
				{
					// The dialog result is ignored; whatever the fields hold when it closes is
					// written, including empty strings.
					cid.ShowDialog(window);
				}
				else
				{
					cid.ShowDialog();
				}

				try
				{
					StreamReader r = new StreamReader(installPath + "\\data\\connections.xml.tmpl", Encoding.UTF8);
					string data = r.ReadToEnd();
					r.Close();

					// Values are inserted verbatim with no XML escaping, so characters such as '&'
					// or '<' in the input end up raw in connections.xml.
					data = data.Replace("$USER_INPUT_LIBRARY$", cid.getLibrary());
					data = data.Replace("$USER_INPUT_HOST$", cid.getHost());
					data = data.Replace("$USER_INPUT_USERID$", cid.getUser());
					data = data.Replace("$USER_INPUT_AUTH$", cid.getAuthenticator());

					StreamWriter w = new StreamWriter(installPath + "\\data\\connections.xml", false, Encoding.UTF8);
					w.Write(data);
					w.Close();
				}
				catch (Exception ioe)
				{
					//... handle I/O exception
					Trace.WriteLine(ioe);
				}
				Trace.WriteLine("connections.xml has been updated");
			}
			else
			{
				Trace.WriteLine("connections.xml exists");
			}

			// The template is deleted whether or not connections.xml was written successfully, so
			// a failed write cannot be retried from it.
			if (connectionsXMLTmpl.exists())
			{
				connectionsXMLTmpl.delete();
			}

			//log properties
			try
			{
				java.util.Properties ht = new java.util.Properties();
				ht.load(new java.io.FileInputStream(installPath + "\\data\\CmdLog.properties"));
				// %g is the log rotation generation number, so files become extensiblity_0.log,
				// extensiblity_1.log and so on.
				ht.put("com.selrorex.common.logging.FileHandler.pattern", installPath + "\\log\\extensiblity_%g.log");

				// Rewriting the properties file drops its original comments and ordering; the
				// empty string is the header comment.
				ht.save(new java.io.FileOutputStream(installPath + "\\data\\CmdLog.properties"), "");
			}
			catch (Exception ioe)
			{
				//... handle I/O exception
				Trace.WriteLine(ioe);
			}
			// Each step logs success even when its catch block ran; the trace must be read
			// together with any exception above it.
			Trace.WriteLine("CmdLog.properties has been updated");

			//// Update the .info file with installation information
			try
			{
				StreamReader r = new StreamReader(installPath + "\\.info", Encoding.ASCII);
				string data = r.ReadToEnd();
				r.Close();

				data = data.Replace("$PRODUCT_NAME$", productName);
				data = data.Replace("$VERSION$", versionString);
				// Only the last four digits of the build number are kept, e.g. build 12345 becomes
				// "2345".
				data = data.Replace("$BUILD$", (version.Build % 10000).ToString());
				data = data.Replace("$USER_INSTALL_DIR$", installPath);
				data = data.Replace("$USER_SUPPLIED_SERIAL_NUMBER$", "N/A");

				StreamWriter w = new StreamWriter(installPath + "\\.info", false, Encoding.ASCII);
				w.Write(data);
				w.Close();
			}
			catch (Exception ioe)
			{
				//... handle I/O exception
				Trace.WriteLine(ioe);
			}
			Trace.WriteLine(".info has been updated");

			//// Update the uninstall.cmd file with the productCode
			try
			{
				StreamReader r = new StreamReader(installPath + "\\bin\\uninstall.cmd", Encoding.ASCII);
				string data = r.ReadToEnd();
				r.Close();

				// The uninstall script needs the MSI product code; if the parameter is missing,
				// Replace with null removes the placeholder, leaving it empty.
				data = data.Replace("$ProductCode$", productCode);

				StreamWriter w = new StreamWriter(installPath + "\\bin\\uninstall.cmd", false, Encoding.ASCII);
				w.Write(data);
				w.Close();
			}
			catch (Exception ioe)
			{
				//... handle I/O exception
				Trace.WriteLine(ioe);
			}
			Trace.WriteLine("uninstall.cmd has been updated");

			//// Unzip the javadocumentation
			Trace.WriteLine("start unzip javadoc.zip");
			try
			{
				UnZip.unzip(installPath + "\\doc\\javadoc.zip", installPath + "\\doc");
			}
			catch (Exception e)
			{
				Trace.WriteLine("Exception during unzip " + e);
			}

			try
			{
				// 0xffff is HWND_BROADCAST, 0x001a is WM_SETTINGCHANGE with "Environment", and
				// 0x0002 is SMTO_ABORTIFHUNG, with a 5000 ms timeout per window. Running
				// applications reread environment variables without needing a logoff.
				SendMessageTimeout(0xffff, 0x001a, IntPtr.Zero, "Environment", 0x0002, 5000, IntPtr.Zero);
			}
			catch (Exception x)
			{
				Trace.WriteLine(x);
			}
		}

		/// <summary>
		/// Broadcasts an environment change so that the environment variables are reread
		/// </summary>
		/// <param name="savedState">dictionary contains state information saved in the install(StateSaver stateSaver) method</param>
		/// <member>
		///     <name>Uninstall</name>
		/// 	<param>
		/// savedState - this dictionary may contain state information stored in the Install(StateSaver stateSaver) method
		/// 	</param>
		/// 	<seealso>
		///         System.Configuration.Install
		///    </seealso>
		/// 	<description>
		/// No files are removed here; the method only sends the environment change message to all top level windows.
		///     </description>
		/// </member>
		public override void Uninstall(IDictionary savedState)
		{
			// Uninstall only broadcasts the change; installed files and generated configuration
			// are left to the setup project.
			try
			{
				Trace.WriteLine("Uninstall");
				SendMessageTimeout(0xffff, 0x001a, IntPtr.Zero, "Environment", 0x0002, 5000, IntPtr.Zero);
				Trace.WriteLine("Uninstall 2");
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}


		[DllImport("user32.dll", EntryPoint = "SendMessageTimeout", CharSet = CharSet.Auto)]
		public static extern int SendMessageTimeout(
		    int hWnd,
		    int Msg,
		    IntPtr wParam,
		    string lParam,
		    int fuFlags,
		    int uTimeout,
		    IntPtr lpdwResult);

		/// <summary>
		/// wraps the handle of the current installer window so that a dialog can be shown as its child
		/// </summary>
		public class InstallerWindow : IWin32Window
		{
			/// <summary>
			/// Held but never read; only the handle is used.
			/// </summary>
			private AEInstaller installer;
			/// <summary>
			/// a windows handler to the current window
			/// </summary>
			/// <seealso>IWin32Window</seealso>
			public IntPtr handler;
			/// <summary>
			/// creates a IWin32Window for the current installer window.
			/// </summary>
			/// <member>
			///     <name>InstallerWindow</name>
			/// 	<param>
			/// The handler is used by the calling FormWindow to establish it's parent.
			/// 	</param>
			/// 	<description>
			/// In order display a dialog as a child of the Installer UI a handler to the main installer window
			/// has to be located.
			///     </description>
			/// </member>
			public InstallerWindow(AEInstaller installer, int handler)
			{
				this.installer = installer;
				// The handle arrives as an int from the FindWindow declaration, so on 64-bit it
				// would be truncated.
				this.handler = new IntPtr(handler);
			}

			/// <summary>
			/// the Handler field.
			/// </summary>
			/// <returns>
			/// returns the native handler for this window.
			/// </returns>
			/// <member>
			///     <name>get_Handle</name>
			/// 	<description>
			/// The handler field is encapsulated in a get method
			/// </description>
			/// </member>
			public virtual IntPtr Handle
			{
				get { return handler; }
			}
		}
	}
}
