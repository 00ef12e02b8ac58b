/*
 * Declares the shell folder COM interface, which names items by pointers to item ID lists (PIDLs)
 * held as IntPtr. Display names are parsed into PIDLs and PIDLs are turned back into names through
 * a STRRET. Child items can be listed, compared, queried for attributes or bound to further
 * interfaces. Each method keeps its HRESULT as an int, so callers must check it themselves and own
 * any PIDL or interface pointer returned through an out parameter.
 */
using System;
using System.Runtime.InteropServices;

namespace com.selrorex.VSAddIn.Utility.ShellApi
{
	[ComImport, GuidAttribute("000214E6-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IShellFolder {
		/// <summary>
		/// pchEaten and pdwAttributes are passed by reference so the shell can both read and update
		/// them. The PIDL returned in ppidl is allocated by the shell and is the caller's to free.
		/// </summary>
		[method: PreserveSig]
		int ParseDisplayName(System.IntPtr hwnd, System.IntPtr pbc, [MarshalAs(UnmanagedType.LPWStr)]string pszDisplayName, ref uint pchEaten, out System.IntPtr ppidl, ref uint pdwAttributes);

		[method: PreserveSig]
		int EnumObjects(System.IntPtr hwnd, Int32 grfFlags, out System.IntPtr ppenumIDList);

		/// <summary>
		/// LPStruct marshals the Guid as the pointer to an interface ID that the native method
		/// expects. The result comes back as a raw interface pointer in ppv.
		/// </summary>
		[method: PreserveSig]
		int BindToObject(System.IntPtr pidl, System.IntPtr pbc, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, out System.IntPtr ppv);

		[method: PreserveSig]
		int BindToStorage(System.IntPtr pidl, System.IntPtr pbc, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, out System.IntPtr ppv);

		[method: PreserveSig]
		int CompareIDs(Int32 lParam, System.IntPtr pidl1, System.IntPtr pidl2);

		[method: PreserveSig]
		int CreateViewObject(System.IntPtr hwndOwner, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, out System.IntPtr ppv);

		/// <summary>
		/// SizeParamIndex=0 makes the marshaler take the element count of apidl from cidl. rgfInOut
		/// carries the requested attribute flags in and the flags that hold for the items out.
		/// </summary>
		[method: PreserveSig]
		int GetAttributesOf(uint cidl, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] System.IntPtr[] apidl, ref uint rgfInOut);

		[method: PreserveSig]
		int GetUIObjectOf(System.IntPtr hwndOwner, uint cidl, System.IntPtr[] apidl,
							  [MarshalAs(UnmanagedType.LPStruct)] Guid riid, ref uint rgfReserved, out System.IntPtr ppv);

		[method: PreserveSig]
		int GetDisplayNameOf(System.IntPtr pidl, uint uFlags, out Shell32Api.STRRET pName);

		[method: PreserveSig]
		int SetNameOf(System.IntPtr hwnd, System.IntPtr pidl, [MarshalAs(UnmanagedType.LPWStr)]string pszName, uint uFlags, out System.IntPtr ppidlOut);
	}
}
