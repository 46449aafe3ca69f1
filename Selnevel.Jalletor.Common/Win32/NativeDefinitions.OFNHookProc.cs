using System;

namespace Selnevel.Jalletor.Common.Win32
{
	public static partial class NativeDefinitions
	{
		/// <summary>
		/// ファイルダイアログのフックプロシージャ (OPENFILENAME.lpfnHook)
		/// </summary>
		public delegate IntPtr OFNHookProc(IntPtr hWnd, ushort msg, UIntPtr wParam, IntPtr lParam);
	}
}
