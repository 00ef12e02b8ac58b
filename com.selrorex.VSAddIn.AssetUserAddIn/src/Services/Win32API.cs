/*
 * Declares User32 entry points for sending window messages, reading and invalidating a window's
 * rectangle and forcing an immediate repaint, plus the rectangle struct they take by reference.
 */
using System;
using System.Runtime.InteropServices;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Services
{
    internal class Win32API
    {
        [DllImport("User32.DLL")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("User32.DLL")]
        public static extern int GetWindowRect(IntPtr hWnd, ref tagRECT rect);

        [DllImport("User32.DLL")]
        public static extern int InvalidateRect(IntPtr hWnd, ref tagRECT rect, int bErase);

        [DllImport("User32.DLL")]
        public static extern int UpdateWindow(IntPtr hWnd);

        /// <summary>
        /// Sequential layout keeps the fields in the left, top, right, bottom order that the Win32
        /// RECT expects when marshalled.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,  Pack=8)]
        public struct tagRECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        public static IntPtr NullPtr;
        public static int WM_SETREDRAW;
    }
}
