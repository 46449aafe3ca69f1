using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Common.Win32
{
	/// <summary>
	/// Win32 API declarations. On Mono, user32.dll is mapped to the small stand-in built from
	/// stubs/native (see Selnevel.Jalletor.Common.dll.config).
	/// </summary>
	public static partial class NativeMethods
	{
		[DllImport("user32.dll")]
		public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
	}
}
