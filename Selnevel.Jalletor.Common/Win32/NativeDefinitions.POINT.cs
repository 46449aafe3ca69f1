/*
 * Win32 POINT for ScreenToClient, which rewrites x and y in place through its ref argument.
 */
using System.Runtime.InteropServices;

namespace Selnevel.Jalletor.Common.Win32
{
	public static partial class NativeDefinitions
	{
		/// <summary>
		/// Win32 POINT
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct POINT
		{
			public int x;
			public int y;
		}
	}
}
