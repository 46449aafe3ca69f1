using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Common.Win32
{
	/// <summary>
	/// Win32 API の宣言 (本体アプリケーションが使うもの)
	/// </summary>
	public static partial class NativeMethods
	{
		[DllImport("user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool LockWindowUpdate(IntPtr hWndLock);
	}
}
