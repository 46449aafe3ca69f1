/*
 * Wraps a few Win32 and GDI+ calls on WinForms controls: sending WM_SETREDRAW to suspend and
 * resume a control's drawing, and measuring the DPI scale of the control's window. Begin and End
 * calls are meant to be paired on the same control, since drawing stays off until the End call
 * sends the resume message. Each method reads control.Handle, which creates the window handle if
 * it does not yet exist.
 */
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Common.Win32;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Utility
{
    /// <summary>
    /// JALLETOR Control Utility Class
    /// </summary>
    public static class DAPControlUtility
    {
        /// <summary>
        /// コントロールの内部を更新するのを停止させる
        /// </summary>
        /// <param name="control">停止対象のコントロール</param>
        public static void BeginStopControlUpdate(Control control)
        {
            NativeMethods.SendMessage(HandleRef.ToIntPtr(new HandleRef(control, control.Handle)), NativeConst.WM_SETREDRAW, new System.IntPtr(0), new System.IntPtr(0));
        }

        /// <summary>
        /// コントロールの内部を更新するのを許可する
        /// </summary>
        /// <param name="control">開始対象のコントロール</param>
        /// <param name="needRefresh">コントロールをリフレッシュする必要があれば、true。不要であれば、false</param>
        public static void EndStopControlUpdate(Control control, bool needRefresh = true)
        {
            // Turning redraw back on does not repaint what changed while it was off, so the
            // optional Refresh forces a full redraw.
            NativeMethods.SendMessage(HandleRef.ToIntPtr(new HandleRef(control, control.Handle)), NativeConst.WM_SETREDRAW, new System.IntPtr(1), new System.IntPtr(0));
            if (needRefresh)
            {
                control.Refresh();
            }
        }

        /// <summary>
        /// Get DPI of Control's Graphics object.
        /// </summary>
        /// <param name="control">対象とするControlオブジェクト</param>
        /// <returns>Graphics objectのDPI値</returns>
        public static SizeF CalcDPI(Control control)
        {
            SizeF ret = new SizeF();

            using (Graphics graphics = Graphics.FromHwnd(control.Handle))
            {
                // Each axis is a ratio to DefaultDPI: a DpiX of twice that constant gives a Width
                // of 2.0, and a DpiY equal to it gives 1.0.
                ret.Width = graphics.DpiX / JALLETORConst.DefaultDPI;
                ret.Height = graphics.DpiY / JALLETORConst.DefaultDPI;
            }

            return ret;
        }
    }
}
