using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace com.selrorex.VSAddIn.Utility
{
	/// <summary>
	/// Assorted helpers for XML configuration nodes, icons, menu shortcuts and the runtime.
	/// </summary>
	public class Util
	{
		private Util() {}

		/// <summary>
		/// The attribute's value, or null when the node has no attribute of that name.
		/// </summary>
		public static string GetAttribute(XmlNode node, string name)
		{
			XmlNode attr = node.Attributes == null ? null : node.Attributes.GetNamedItem(name);
			return attr == null ? null : attr.Value;
		}

		/// <summary>
		/// Icon for files with the extension ext (".cs"). Mono has no shell32 to ask for the
		/// registered icon, so every extension gets the system's generic one.
		/// </summary>
		public static Icon GetSystemIcon(string ext)
		{
			return SystemIcons.WinLogo;
		}

		/// <summary>
		/// The shortcut's text as written in the configuration files ("Ctrl+Shift+X"); empty when
		/// it has none.
		/// </summary>
		public static string getDisplayTitleForShortcut(Shortcut shortcut)
		{
			return ShortcutHelper.getDisplayTitle(shortcut);
		}

		/// <summary>
		/// Major and minor version of the running CLR, e.g. "1.0" or "1.1".
		/// </summary>
		public static string GetCurrenntFrameworkVersion()
		{
			return Environment.Version.Major + "." + Environment.Version.Minor;
		}
	}
}
