/*
 * Win32 RECT filled by GetWindowRect; the width is Right minus Left, and the height is Bottom
 * minus Top.
 */
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Common.Win32
{
	public static partial class NativeDefinitions
	{
		/// <summary>
		/// Win32 RECT
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct RECT
		{
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;
		}
	}
}
