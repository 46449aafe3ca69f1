using System;
using System.Runtime.InteropServices;

namespace Jalletor.Tests
{
	/// <summary>
	/// What a window manager does to the root window that Mono reads its active form from; shared by the test
	/// projects whose modal dialogs must end while a window manager names another window active.
	/// </summary>
	internal static class WindowManager
	{
		[DllImport("libX11.so.6")]
		private static extern IntPtr XOpenDisplay(IntPtr name);
		[DllImport("libX11.so.6")]
		private static extern IntPtr XDefaultRootWindow(IntPtr display);
		[DllImport("libX11.so.6")]
		private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
		[DllImport("libX11.so.6")]
		private static extern int XChangeProperty(IntPtr display, IntPtr window, IntPtr property, IntPtr type, int format, int mode, IntPtr[] data, int count);
		[DllImport("libX11.so.6")]
		private static extern int XCloseDisplay(IntPtr display);

		/// <summary>What a window manager does when it activates a window (XA_WINDOW, replace); closing the display syncs.</summary>
		internal static void SetActiveWindow(IntPtr window)
		{
			IntPtr display = XOpenDisplay(IntPtr.Zero);
			XChangeProperty(display, XDefaultRootWindow(display), XInternAtom(display, "_NET_ACTIVE_WINDOW", false), (IntPtr)33, 32, 0, new[] { window }, 1);
			XCloseDisplay(display);
		}
	}
}
