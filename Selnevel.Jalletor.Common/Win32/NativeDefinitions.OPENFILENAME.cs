/*
 * Argument block for GetSaveFileName whose strings are raw pointers to caller-allocated UTF-16
 * memory. The caller fills the fields, passes the struct by ref, and then calls Dispose, which
 * frees four of those strings with FreeCoTaskMem.
 */
using System;
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Common.Win32
{
	public static partial class NativeDefinitions
	{
		/// <summary>
		/// Win32 OPENFILENAMEW。文字列は呼び出し側が CoTaskMem に確保した UTF-16 を指す。
		/// Dispose はフィルタ、初期フォルダ、既定の拡張子、タイトルの文字列を解放する
		/// (lpstrFile と lpstrFileTitle のバッファは呼び出し側が解放する)。
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct OPENFILENAME : IDisposable
		{
			public int lStructSize;
			public IntPtr hwndOwner;
			public IntPtr hInstance;
			public IntPtr lpstrFilter;
			public IntPtr lpstrCustomFilter;
			public int nMaxCustFilter;
			public int nFilterIndex;
			public IntPtr lpstrFile;
			public int nMaxFile;
			public IntPtr lpstrFileTitle;
			public int nMaxFileTitle;
			public IntPtr lpstrInitialDir;
			public IntPtr lpstrTitle;
			public int Flags;
			public short nFileOffset;
			public short nFileExtension;
			public IntPtr lpstrDefExt;
			public IntPtr lCustData;
			/// <summary>
			/// Marshaled as a function pointer, so the caller must keep this delegate referenced
			/// until the dialog closes.
			/// </summary>
			public OFNHookProc lpfnHook;
			public IntPtr lpTemplateName;
			public IntPtr pvReserved;
			public int dwReserved;
			public int FlagsEx;

			/// <summary>
			/// 確保した文字列を解放する
			/// </summary>
			public void Dispose()
			{
				FreeString(ref lpstrFilter);
				FreeString(ref lpstrInitialDir);
				FreeString(ref lpstrDefExt);
				FreeString(ref lpstrTitle);
			}

			private static void FreeString(ref IntPtr p)
			{
				// Zeroing the pointer makes a second Dispose on the same instance harmless, but a
				// copy of the struct still holds the freed addresses.
				if (p != IntPtr.Zero)
				{
					Marshal.FreeCoTaskMem(p);
					p = IntPtr.Zero;
				}
			}
		}
	}
}
