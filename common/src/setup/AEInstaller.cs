/*
 * Runs as an installer component, marked by RunInstaller(true), when the package is installed.
 * Install points the logging file pattern in the installed CmdLog.properties at a log folder under
 * the install directory. Uninstall does nothing.
 */
using System;
using com.ms.vjsharp.cor;
using System.ComponentModel;
using System.Configuration.Install;
using System.Collections;
using java.io;
using java.util;
namespace com.selrorex.setup
{
	/// <summary>
	/// Class AEInstaller. </summary>
	[RunInstaller(true)]
	public class AEInstaller:Installer
	{
		private System.ComponentModel.Container components;
		/// <summary>
		/// Constructor. </summary>
		public AEInstaller()
		{
			AEInstaller this_Renamed = this;
			this_Renamed.InitializeFields();
			InitializeComponent();
		}
		
		private void  InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		
		public override void  Install(IDictionary stateSaver)
		{
			System.String installDir = "";
			// The directory is concatenated without a separator, so it must end in one. For
			// example, C:\App\ gives C:\App\data\CmdLog.properties.
			installDir = Context.Parameters["name0"];
			
			// Any exception from loading or saving is caught and ignored, so Install still
			// completes.
			try
			{
				Properties p = new Properties();
				p.load(new FileInputStream(installDir + "data\\CmdLog.properties"));
				p.put("com.selrorex.common.logging.FileHandler.pattern", installDir + "log\\automation_%g.log");
				p.save(new FileOutputStream(installDir + "data\\CmdLog.properties"), "");
			}
			catch (System.Exception e)
			{
			}
		}
		
		public override void  Uninstall(IDictionary savedState)
		{
		}
		[JavaFlags(32770)]
		private void  InitializeFields()
		{
			components = null;
		}
	}
}
