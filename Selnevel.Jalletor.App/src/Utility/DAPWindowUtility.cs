using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View.PreviewWindow;
using Selnevel.Jalletor.App.View.View.SecondWindow;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Common.Win32;

namespace Selnevel.Jalletor.App.Utility
{
    public static class DAPWindowUtility
    {
        /// <summary>
        /// WM_SHOWWINDOW: wParam zero asks the window to hide, and nonzero asks it to show.
        /// </summary>
        private const uint WM_SHOWWINDOW = 0x0018;

        /// <summary>
        /// Send 'JALLETOR is starting.' message to the specified window.
        /// </summary>
        /// <param name="hWnd">The window handle of the window sending the message to.</param>
        public static void SendJalletorStartingWindowMessage(IntPtr hWnd)
        {
            // SendMessage is synchronous, so the call returns only after the target window has
            // handled the message.
            NativeMethods.SendMessage(hWnd, (uint)JALLETORMessage.DPPMSG_STARTED, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// Send 'Multple JALLETOR is starting.' message to the specified window.
        /// </summary>
        /// <param name="hWnd">The window handle of the window sending the message to.</param>
        public static void SendJalletorMultipleStartingWindowMessage(IntPtr hWnd)
        {
            NativeMethods.SendMessage(hWnd, (uint)JALLETORMessage.DPPMSG_MULTI_STARTING, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// Send 'JALLETOR is started.' message to the specified window.
        /// </summary>
        /// <param name="hWnd">The window handle of the window sending the message to.</param>
        public static void SendJalletorStartedWindowMessage(IntPtr hWnd)
        {
            NativeMethods.SendMessage(hWnd, (uint)JALLETORMessage.DPPMSG_MULTI_STARTED, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// Send 'Activated JALLETOR.' message to the specified window.
        /// </summary>
        /// <param name="hWnd">The window handle of the window sending the message to.</param>
        public static void SendJalletorActivateWindowMessage(IntPtr hWnd)
        {
            NativeMethods.SendMessage(hWnd, (uint)JALLETORMessage.DPPMSG_MULTI_DPPACTIVATE, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// Send 'Inactivated JALLETOR.' message to the specified window.
        /// </summary>
        /// <param name="hWnd">The window handle of the window sending the message to.</param>
        public static void SendJalletorInactivateWindowMessage(IntPtr hWnd)
        {
            NativeMethods.SendMessage(hWnd, (uint)JALLETORMessage.DPPMSG_MULTI_DPPINAVTIVATE, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// Send 'Hide splash.' message to the specified window.
        /// </summary>
        /// <param name="hWnd">The window handle of the window sending the message to.</param>
        public static void SendSplashInvisibleWindowMessage(IntPtr hWnd)
        {
            NativeMethods.SendMessage(hWnd, WM_SHOWWINDOW, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// Send 'Show splash.' message to the specified window.
        /// </summary>
        /// <param name="hWnd">The window handle of the window sending the message to.</param>
        public static void SendSplashVisibleWindowMessage(IntPtr hWnd)
        {
            // Any nonzero wParam means show; -1 is used here.
            NativeMethods.SendMessage(hWnd, WM_SHOWWINDOW, new IntPtr(-1), IntPtr.Zero);
        }

        /// <summary>
        /// Close all second windows.
        /// </summary>
        public static void CloseAllSecondWindow()
        {
            // Iterates over a copy because closing a window can remove it from SecondWindowList
            // while the loop runs.
            Array.ForEach(DAPLayoutManager.Instance.SecondWindowList.ToArray(), (DAPSecondWindow w) => { w.Close(); });
        }

        /// <summary>
        /// Close all single preview windows.
        /// </summary>
        public static void CloseAllSinglePreviewWindow()
        {
            // Copy for the same reason: Close can change AllSinglePreviewWindowList during
            // iteration.
            Array.ForEach(DAPLayoutManager.Instance.AllSinglePreviewWindowList.ToArray(), (DAPPreviewWindow w) => { w.Close(); });
        }

        /// <summary>
        /// Close multi preview window.
        /// </summary>
        public static void CloseAllMultiPreviewWindow()
        {
            // Closes the shared preview window only when it is both in multi-preview layout and
            // visible.
            if (DAPLayoutManager.Instance.IsMultiPreviewLayout && DAPLayoutManager.Instance.PreviewWindow.Visible)
            {
                DAPLayoutManager.Instance.PreviewWindow.Close();
            }
        }

        /// <summary>
        /// Arrange preview windows
        /// </summary>
        /// <param name="workingArea"></param>
        /// <param name="arrangeVertically"></param>
        /// <param name="focusThumbnailID"></param>
        public static void ArrangePreviewWindow(Rectangle workingArea, bool arrangeVertically, ulong focusThumbnailID)
        {
            var windowRect = Rectangle.Empty;
            var previewWindowList = DAPLayoutManager.Instance.AllSinglePreviewWindowList;
            // Each window's rectangle depends on its index and the total count, so list order
            // decides the on-screen layout.
            for (int i = 0; i < previewWindowList.Count; i++)
            {
                JALLETORUtility.CalcDisplayPosition(workingArea, arrangeVertically, previewWindowList.Count, i, out windowRect);

                // Restores maximized or minimized windows first, because setting Location or Size
                // has no visible effect in those states.
                if (previewWindowList[i].WindowState != FormWindowState.Normal)
                    previewWindowList[i].WindowState = FormWindowState.Normal;

                previewWindowList[i].Location = windowRect.Location;
                previewWindowList[i].Size = windowRect.Size;

                // Activates the focused window during the loop, so later windows are placed after
                // it is already active.
                if (focusThumbnailID == previewWindowList[i].ThumbnailID)
                    previewWindowList[i].Activate();
            }
        }

        /// <summary>
        /// Activate parent window.
        /// </summary>
        /// <param name="focusThumbnailID"></param>
        public static void ActivateParentWindow(ulong focusThumbnailID)
        {
            switch (DAPLayoutManager.Instance.ActiveWindowType)
            {
                case DAPWindowType.Main:
                    DAPMainWindow.Instance.Activate();
                    break;

                case DAPWindowType.PreviewMulti:
                    if (DAPLayoutManager.Instance.PreviewWindow != null)
                    {
                        DAPLayoutManager.Instance.PreviewWindow.Activate();
                    }
                    break;

                // Falls back to the first preview window when none matches focusThumbnailID; an
                // empty list activates nothing.
                case DAPWindowType.PreviewSingle:
                    if (DAPLayoutManager.Instance.PreviewWindowList.Count > 0)
                    {
                        DAPPreviewWindow previewWindow = DAPLayoutManager.Instance.PreviewWindowList.Find((w) =>
                        {
                            return w.ThumbnailID == focusThumbnailID;
                        });

                        if (previewWindow == null)
                        {
                            previewWindow = DAPLayoutManager.Instance.PreviewWindowList.First();
                        }

                        previewWindow.Activate();
                    }
                    break;

                default:
                    break;
            }

        }

    }
}
