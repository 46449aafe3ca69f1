using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Common.Win32
{
	public static partial class NativeDefinitions
	{
		/// <summary>
		/// Win32 OFNOTIFY (ファイルダイアログのフックに届く WM_NOTIFY の内容)
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct OFNOTIFY
		{
			public NMHDR hdr;
			public IntPtr lpOfn;
			public IntPtr pszFile;
		}
	}
}
