/*
 * Declares the COM memory allocator interface so managed code can allocate, resize, measure and
 * free native blocks held as IntPtr. PreserveSig keeps each native return value as is, so a failed
 * Alloc or Realloc shows up as IntPtr.Zero rather than as an exception.
 */
using System;
using System.Runtime.InteropServices;

namespace com.selrorex.VSAddIn.Utility.ShellApi
{
	[GuidAttribute("00000002-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMalloc
	{
		[method: PreserveSig]
		IntPtr Alloc([System.Runtime.InteropServices.In]System.Int32 cb);

		[method: PreserveSig]
		IntPtr Realloc([System.Runtime.InteropServices.In]IntPtr pv, [System.Runtime.InteropServices.In]System.Int32 cb);

		[method: PreserveSig]
		void Free([System.Runtime.InteropServices.In]IntPtr pv);

		[method: PreserveSig]
		int GetSize([System.Runtime.InteropServices.In]IntPtr pv);

		[method: PreserveSig]
		int DidAlloc(System.IntPtr pv);

		[method: PreserveSig]
		void HeapMinimize();
	}

}
