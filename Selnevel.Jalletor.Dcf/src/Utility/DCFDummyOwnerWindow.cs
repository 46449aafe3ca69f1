/*
 * Wraps a raw window handle, given as a long or an IntPtr, as an IWin32Window for Windows Forms
 * owner parameters.
 */
using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Dcf.Utility
{
    public class DCFDummyOwnerWindow : IWin32Window
    {
        public IntPtr Handle
        {
            get;
            private set;
        }

        /// <summary>
        /// IntPtr(long) throws OverflowException in a 32-bit process when the value does not fit a
        /// pointer.
        /// </summary>
        public DCFDummyOwnerWindow(long hwnd)
        {
            Handle = new IntPtr(hwnd);
        }

        public DCFDummyOwnerWindow(IntPtr hwnd)
        {
            Handle = hwnd;
        }
    }
}
