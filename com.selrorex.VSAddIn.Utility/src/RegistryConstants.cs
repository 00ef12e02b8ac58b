/*
 * Static helpers that read and write string values under HKEY_LOCAL_MACHINE, in the add-in key or
 * its Options subkey. getValue opens the key read-only, returns null when either the key or the
 * value is missing, and closes the key in a finally block. setValue creates the key if needed
 * before writing. The two path getters turn null into an empty string, and the projects path first
 * falls back to the host's own ProjectsLocation setting.
 */
using Microsoft.Win32;

namespace com.selrorex.VSAddIn.Utility
{
	/// <summary>
	/// The add-in's keys and values under HKEY_LOCAL_MACHINE, as the installer (Setup) writes them.
	/// </summary>
	public class RegistryConstants
	{
		public const string LogidexRegKey = @"SOFTWARE\SelroRex\Logidex";
		/// <summary>
		/// Resolves to the Options subkey under LogidexRegKey, so the option values sit one level
		/// below ExtensionsPath.
		/// </summary>
		public const string LogidexOptionsRegKey = LogidexRegKey + @"\Options";
		public const string LogFileName = "LogFileName";
		public const string NeedToShowWindows = "NeedToShowWindows";
		public const string ExtensionsPath = "ExtensionsPath";
		/// <summary>
		/// Subfolder of the install folder that holds the extensions' manifests.
		/// </summary>
		public const string RegValForExtensionsPath = "Extensions";
		private const string ProjectsAndSolutionPath = "ProjectsAndSolutionPath";
		private const string ReferencePath = "ReferencePath";

		private RegistryConstants() {}

		public static string getLogFileName()
		{
			return getValue(LogidexOptionsRegKey, LogFileName);
		}

		public static string getNeedToShowWindows()
		{
			return getValue(LogidexOptionsRegKey, NeedToShowWindows);
		}

		public static string getExtensionsPath()
		{
			return getValue(LogidexRegKey, ExtensionsPath);
		}

		/// <summary>
		/// The folder last used for downloaded projects and solutions; before the first one, the
		/// host's own projects location.
		/// </summary>
		public static string getProjectsAndSolutionPath(EnvDTE._DTE dte)
		{
			string path = getValue(LogidexOptionsRegKey, ProjectsAndSolutionPath);
			// A stored registry value always wins; the host setting is read only when nothing is
			// stored and a dte was passed in.
			if (path == null && dte != null)
			{
				path = (string)dte.get_Properties("Environment", "ProjectsAndSolution").Item("ProjectsLocation").Value;
			}
			// Callers never receive null, even when neither the registry nor the host supplies a
			// path.
			return path == null ? "" : path;
		}

		public static void setProjectsAndSolutionPath(string path)
		{
			setValue(LogidexOptionsRegKey, ProjectsAndSolutionPath, path);
		}

		public static string getReferencePath()
		{
			string path = getValue(LogidexOptionsRegKey, ReferencePath);
			return path == null ? "" : path;
		}

		public static void setReferencePath(string path)
		{
			setValue(LogidexOptionsRegKey, ReferencePath, path);
		}

		private static string getValue(string keyName, string valueName)
		{
			// OpenSubKey without a writable flag opens the key read-only and returns null for an
			// absent key, which is reported the same way as an absent value.
			RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName);
			if (key == null) return null;
			try
			{
				// GetValue yields null for a missing value; a non-string value such as a DWORD
				// comes back through ToString.
				object value = key.GetValue(valueName);
				return value == null ? null : value.ToString();
			}
			finally
			{
				key.Close();
			}
		}

		private static void setValue(string keyName, string valueName, string value)
		{
			// CreateSubKey opens the key for writing, creating it and any missing parents first.
			RegistryKey key = Registry.LocalMachine.CreateSubKey(keyName);
			key.SetValue(valueName, value);
			key.Close();
		}
	}
}
