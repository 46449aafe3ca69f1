/*
 * Header at the start of a WM_NOTIFY lParam; idFrom is pointer-sized, so the layout fits both
 * 32-bit and 64-bit processes.
 */
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Common.Win32
{
	public static partial class NativeDefinitions
	{
		/// <summary>
		/// Win32 NMHDR (WM_NOTIFY の共通ヘッダ)
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct NMHDR
		{
			public IntPtr hwndFrom;
			public UIntPtr idFrom;
			public uint code;
		}
	}
}
