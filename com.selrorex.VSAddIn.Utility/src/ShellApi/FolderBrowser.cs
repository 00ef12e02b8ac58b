using System;
using System.Windows.Forms;

namespace com.selrorex.VSAddIn.Utility.ShellApi
{
	/// <summary>
	/// Folder picker. Mono has no shell32 browse dialog, so this shows WinForms' own
	/// FolderBrowserDialog; OnInitialized still lets the caller preselect a folder.
	/// </summary>
	public class FolderBrowser
	{
		public class InitializedEventArgs : EventArgs
		{
			/// <summary>
			/// Handle of the window the dialog opens over; SetSelection takes it back.
			/// </summary>
			public readonly IntPtr hwnd;

			public InitializedEventArgs(IntPtr hwnd)
			{
				this.hwnd = hwnd;
			}
		}

		public delegate void InitializedHandler(FolderBrowser sender, InitializedEventArgs args);

		/// <summary>
		/// Raised just before the dialog shows, the moment to call SetSelection.
		/// </summary>
		public event InitializedHandler OnInitialized;

		private string m_description = "";
		private string m_directoryPath = "";
		private string m_selection = null;

		public FolderBrowser()
		{
		}

		public string Description
		{
			get { return m_description; }
			set { m_description = value; }
		}

		/// <summary>
		/// The folder chosen in the last dialog closed with OK.
		/// </summary>
		public string DirectoryPath
		{
			get { return m_directoryPath; }
		}

		/// <summary>
		/// Preselects path in the dialog being initialized.
		/// </summary>
		public void SetSelection(IntPtr hwnd, string path)
		{
			m_selection = path;
		}

		public DialogResult ShowDialog(IWin32Window owner)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				dialog.Description = m_description;
				m_selection = null;
				if (OnInitialized != null)
				{
					OnInitialized(this, new InitializedEventArgs(owner == null ? IntPtr.Zero : owner.Handle));
				}
				if (m_selection != null) dialog.SelectedPath = m_selection;
				DialogResult result = dialog.ShowDialog(owner);
				if (result == DialogResult.OK) m_directoryPath = dialog.SelectedPath;
				return result;
			}
		}
	}
}
