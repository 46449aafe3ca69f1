/*
 * Declares the user32 messaging and window-layout calls and comdlg32 GetSaveFileName. The W entry
 * points with Unicode marshaling match the UTF-16 strings that OPENFILENAME points to.
 */
using System;
using System.Runtime.InteropServices;
using static Selnevel.Jalletor.Common.Win32.NativeDefinitions;

namespace Selnevel.Jalletor.Common.Win32
{
	/// <summary>
	/// Win32 API の宣言
	/// </summary>
	public static partial class NativeMethods
	{
		/// <summary>
		/// Blocks until the target window has handled the message, so pointers passed in lParam
		/// only need to stay valid for the duration of the call.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "SendMessageW")]
		public static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// Queues the message and returns at once, so any memory that lParam points to must stay
		/// valid until the receiver handles the message later.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "PostMessageW")]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll")]
		public static extern IntPtr GetDlgItem(IntPtr hDlg, int nIDDlgItem);

		[DllImport("user32.dll")]
		public static extern IntPtr GetParent(IntPtr hWnd);

		[DllImport("user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool GetWindowRect(IntPtr hWnd, ref RECT lpRect);

		[DllImport("user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, [MarshalAs(UnmanagedType.Bool)] bool bRepaint);

		[DllImport("user32.dll")]
		public static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

		[DllImport("user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool ScreenToClient(IntPtr hWnd, ref POINT lpPoint);

		/// <summary>
		/// A false return means the user cancelled or the call failed; SetLastError lets
		/// Marshal.GetLastWin32Error read the error code before another call overwrites it.
		/// </summary>
		[DllImport("comdlg32.dll", CharSet = CharSet.Unicode, EntryPoint = "GetSaveFileNameW", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool GetSaveFileName(ref OPENFILENAME lpofn);
	}
}
