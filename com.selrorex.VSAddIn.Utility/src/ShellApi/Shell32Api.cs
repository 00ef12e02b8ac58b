using System;
using System.Runtime.InteropServices;

namespace com.selrorex.VSAddIn.Utility.ShellApi
{
	/// <summary>
	/// Structures shared with the shell's COM interfaces.
	/// </summary>
	public class Shell32Api
	{
		private Shell32Api() {}

		/// <summary>
		/// A display name as IShellFolder.GetDisplayNameOf returns it: uType says which member of
		/// the union (wide string pointer, offset into the item id, or 260 ANSI chars) holds it.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Size = 272)]
		public struct STRRET
		{
			[FieldOffset(0)] public uint uType;
			[FieldOffset(8)] public IntPtr pOleStr;
			[FieldOffset(8)] public uint uOffset;
		}
	}
}
