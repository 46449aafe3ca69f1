/*
 * Declares the user32, gdi32 and shell32 calls the main application uses for window placement,
 * layered-window drawing, device contexts, color profiles and known-folder paths. Under Win32
 * rules, a DC from GetDC goes back through ReleaseDC, and a DC from CreateDC or CreateCompatibleDC
 * goes to DeleteDC. An object put in place by SelectObject must be selected back out before
 * DeleteObject frees it.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using static Selnevel.Jalletor.Common.Win32.NativeDefinitions;

namespace Selnevel.Jalletor.Common.Win32
{
	/// <summary>
	/// Win32 API の宣言 (本体アプリケーションが使うもの)
	/// </summary>
	public static partial class NativeMethods
	{
		/// <summary>GetDeviceCaps: 画面の幅 (ピクセル)</summary>
		public const int HORZRES = 8;

		/// <summary>GetDeviceCaps: 画面の高さ (ピクセル)</summary>
		public const int VERTRES = 10;

		[DllImport("user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool LockWindowUpdate(IntPtr hWndLock);

		[DllImport("user32.dll")]
		public static extern IntPtr GetDC(IntPtr hWnd);

		[DllImport("user32.dll")]
		public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

		[DllImport("user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

		[DllImport("user32.dll", EntryPoint = "SetWindowLongW")]
		public static extern int SetWindowLong(IntPtr hWnd, GWL nIndex, int dwNewLong);

		/// <summary>
		/// user32 exports SetWindowLongPtrW only in 64-bit builds, so a 32-bit process has to use
		/// SetWindowLong; this form keeps the full pointer width for a handle such as the owner
		/// window.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SetWindowLongPtrW")]
		public static extern IntPtr SetWindowLongPtr(IntPtr hWnd, GWL nIndex, IntPtr dwNewLong);

		[DllImport("user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref Point pptDst, ref Size psize, IntPtr hdcSrc, ref Point pptSrc, int crKey, ref BLENDFUNCTION pblend, uint dwFlags);

		[DllImport("user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool GetIconInfo(IntPtr hIcon, ref IconInfo piconinfo);

		[DllImport("gdi32.dll")]
		public static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

		[DllImport("gdi32.dll", CharSet = CharSet.Unicode, EntryPoint = "CreateDCW")]
		public static extern IntPtr CreateDC(string lpszDriver, string lpszDevice, string lpszOutput, IntPtr lpInitData);

		[DllImport("gdi32.dll")]
		public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

		[DllImport("gdi32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool DeleteDC(IntPtr hdc);

		[DllImport("gdi32.dll")]
		public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

		[DllImport("gdi32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool DeleteObject(IntPtr hObject);

		/// <summary>
		/// With a buffer that is too small, it returns false and writes the needed size in
		/// characters to lpcbName, so the caller can enlarge the buffer and call again.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Unicode, EntryPoint = "GetICMProfileW")]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool GetICMProfile(IntPtr hdc, ref int lpcbName, StringBuilder lpszFilename);

		/// <summary>
		/// Returns an HRESULT; the marshaler copies the native string into pszPath and frees the
		/// native copy with CoTaskMemFree.
		/// </summary>
		[DllImport("shell32.dll")]
		public static extern int SHGetKnownFolderPath(ref Guid rfid, uint dwFlags, IntPtr hToken, [MarshalAs(UnmanagedType.LPWStr)] out string pszPath);
	}
}
