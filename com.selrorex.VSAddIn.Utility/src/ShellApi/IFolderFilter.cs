/*
 * Declares two shell COM interfaces. Through IFolderFilter, a filter object answers whether an
 * item is shown and which enumeration flags apply. IFolderFilterSite's SetFilter hands such an
 * object over. PreserveSig makes each method return its HRESULT as an int instead of throwing.
 */
using System.Runtime.InteropServices;

namespace com.selrorex.VSAddIn.Utility.ShellApi
{
	[ComImport, GuidAttribute("9CC22886-DC8E-11d2-B1D0-00C04F8EEB3E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IFolderFilter
	{
		[method: PreserveSig]
		int ShouldShow([MarshalAs(UnmanagedType.Interface)]object psf, System.IntPtr pidlFolder, System.IntPtr pidlItem);
		[method: PreserveSig]
		int GetEnumFlags([MarshalAs(UnmanagedType.Interface)]object psf, System.IntPtr pidlFolder, System.IntPtr phwnd, out uint pgrfFlags);
	}

	[ComImport, GuidAttribute("C0A651F5-B48B-11d2-B5ED-006097C686F6"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IFolderFilterSite
	{
		[method: PreserveSig]
		int SetFilter([MarshalAs(UnmanagedType.Interface)]object punk);
	}
}
