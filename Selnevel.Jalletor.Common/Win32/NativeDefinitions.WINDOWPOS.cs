/*
 * Sequential mirror of WINDOWPOS for reading a WM_WINDOWPOSCHANGED lParam with
 * Marshal.PtrToStructure; cx and cy give the new width and height.
 */
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Common.Win32
{
	public static partial class NativeDefinitions
	{
		/// <summary>
		/// Win32 WINDOWPOS (WM_WINDOWPOSCHANGED の lParam)
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct WINDOWPOS
		{
			public IntPtr hwnd;
			public IntPtr hwndInsertAfter;
			public int x;
			public int y;
			public int cx;
			public int cy;
			public uint flags;
		}
	}
}
