/*
 * Declares the P/Invoke binding to the shell function SHGetFileInfo, the flag values it takes and
 * the SHFILEINFO structure it fills. EditorRegistry uses them to get a file type's small icon from
 * an extension alone.
 */
using System;
using System.Runtime.InteropServices;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Core
{
	/// <summary>
	/// Summary description for Win32.
	/// </summary>
    internal class Win32
    {
        /// <summary>
        /// SHGFI_ICON asks for an icon handle in hIcon. SHGFI_SMALLICON picks the small size.
        /// SHGFI_USEFILEATTRIBUTES lets the path name a file that does not exist.
        /// </summary>
        public const uint SHGFI_ICON = 0x100;
        public const uint SHGFI_LARGEICON = 0x0;
        public const uint SHGFI_SMALLICON = 0x000000001;
        public const uint SHGFI_USEFILEATTRIBUTES = 0x000000010; 

        /// <summary>
        /// When SHGFI_ICON is requested, the return value is nonzero on success and zero on
        /// failure.
        /// </summary>
        [DllImport("shell32.dll")]
        public static extern IntPtr SHGetFileInfo(string pszPath,
            uint dwFileAttributes,
            ref SHFILEINFO psfi,
            uint cbSizeFileInfo,
            uint uFlags);

    }

    /// <summary>
    /// File information that SHGetFileInfo fills; laid out as the Win32 structure.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct SHFILEINFO
    {
        public IntPtr hIcon;
        public int iIcon;
        public uint dwAttributes;
        /// <summary>
        /// 260 is the Win32 MAX_PATH length. Both fixed sizes must match the native structure for
        /// the call to fill it correctly.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    }
}
