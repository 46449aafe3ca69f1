/*
 * Sequential layout matching ICONINFO for GetIconInfo; fIcon is marshaled as a four-byte Win32
 * BOOL, so the later fields keep their native offsets.
 */
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Common.Win32
{
	public static partial class NativeDefinitions
	{
		/// <summary>
		/// Win32 ICONINFO (GetIconInfo)
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct IconInfo
		{
			[MarshalAs(UnmanagedType.Bool)]
			public bool fIcon;
			public int xHotspot;
			public int yHotspot;
			public IntPtr hbmMask;
			public IntPtr hbmColor;
		}
	}
}
