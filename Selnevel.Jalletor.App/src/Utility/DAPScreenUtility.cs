using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Common.Win32;

using System;

namespace Selnevel.Jalletor.App.Utility
{
    /// <summary>
    /// Check Screen Resolution.
    /// Get Monitor Profile.
    /// </summary>
    public static class DAPScreenUtility
    {
        /// <summary>
        /// GetDeviceCaps indexes for horizontal and vertical logical pixels per inch.
        /// </summary>
        private const int LOGPIXELSX = 88;
        private const int LOGPIXELSY = 90;

        /// <summary>
        /// Check screen resolution.
        /// </summary>
        /// <returns>true: If resolution is smaller than minimum.</returns>
        public static bool InvalidScreenResolution()
        {
            if (Screen.PrimaryScreen.Bounds.Width < JALLETORConst.MinimumScreenWidth)
            {
                return true;
            }
            if (Screen.PrimaryScreen.Bounds.Height < JALLETORConst.MinimumScreenHeight)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Last profile path seen per window handle. Entries are removed when the form is disposed,
        /// so stale handles do not keep old paths.
        /// </summary>
        private static Dictionary<IntPtr, string> monitorProfilePathDic = new Dictionary<IntPtr, string>();

        /// <summary>
        /// Check screen resolution with DPI
        /// </summary>
        /// <returns></returns>
        public static bool InvalidScreenResolutionDPI()
        {
            IntPtr hDC = IntPtr.Zero;
            try
            {
                hDC = NativeMethods.GetDC(IntPtr.Zero);
                if (hDC == IntPtr.Zero)
                {
                    return true;
                }
                // Get resolution x,y(pixel / inch)
                double tempResoX, tempResoY;
                // Get Monitor resolution.
                tempResoX = NativeMethods.GetDeviceCaps(hDC, LOGPIXELSX);
                tempResoY = NativeMethods.GetDeviceCaps(hDC, LOGPIXELSY);

                if (tempResoX == 0 || tempResoY == 0)
                {
                    return true;
                }

                double tempSizeX, tempSizeY;

                // The 96.0 literal forces floating-point division, so the logical size keeps its
                // fraction.
                tempSizeX = NativeMethods.GetDeviceCaps(hDC, NativeMethods.HORZRES) * 96.0 / tempResoX;
                tempSizeY = NativeMethods.GetDeviceCaps(hDC, NativeMethods.VERTRES) * 96.0 / tempResoY;

                return (tempSizeX < JALLETORConst.MinimumScreenWidth) ||
                    (tempSizeY < JALLETORConst.MinimumScreenHeight);
            }
            finally
            {
                // Releases the screen DC obtained with GetDC(IntPtr.Zero) on every path, including
                // the early returns.
                if (hDC != IntPtr.Zero)
                {
                    NativeMethods.ReleaseDC(IntPtr.Zero, hDC);
                    hDC = IntPtr.Zero;
                }
            }
        }


        /// <summary>
        /// Check if Color-Depth is lower than minimum.
        /// </summary>
        /// <returns>true: If Color-Depth is lower than minimum.</returns>
        public static bool InvalidScreenColorDepth()
        {
            if (Screen.PrimaryScreen.BitsPerPixel < JALLETORConst.MinimumScreenColorDepth)
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// Get Product Monitor Path.
        /// </summary>
        /// <param name="checkSameProfile">
        /// if this value is ture,
        /// then return string.empty when last profile path and new profile path equals. 
        /// </param>
        /// <returns>
        /// If last profile path and new profile path equals, then return string.empty.
        /// If get profile path is failed, then return string.empty.
        /// If get profile path is success, return new profile path.
        /// </returns>
        public static string GetSystemMonitorProfilePath(Form associatedWindow, bool checkSameProfile)
        {
            //No one owns the window.
            if (associatedWindow == null || associatedWindow.IsDisposed || associatedWindow.Disposing)
            {
                return string.Empty;
            }
            var hwnd = associatedWindow.Handle;
            // Starting buffer capacity for the profile path; sizeICMProfile is passed by ref, so
            // GetICMProfile can update it.
            const int OriginalSize = 512;
            var sizeICMProfile = OriginalSize;
            var sb = new System.Text.StringBuilder(sizeICMProfile);
            IntPtr hDC = IntPtr.Zero;
            try
            {
                // Falls back to the primary screen when the window cannot be mapped to a monitor.
                var screen = Screen.FromHandle(hwnd) ?? Screen.PrimaryScreen;
                if (screen != null)
                {
                    hDC = NativeMethods.CreateDC(screen.DeviceName, null, null, IntPtr.Zero);
                    if (hDC != IntPtr.Zero)
                    {
                        NativeMethods.GetICMProfile(hDC, ref sizeICMProfile, sb);
                    }
                }
            }
            catch (System.Exception)
            {
                // On any failure the path becomes empty and is still recorded, so a later
                // successful read counts as a change.
                sb.Clear();
            }
            finally
            {
                if (hDC != IntPtr.Zero)
                {
                    NativeMethods.DeleteDC(hDC);
                }
            }
            var newMonitorProfilePath = sb.ToString();
            if (!monitorProfilePathDic.ContainsKey(hwnd))
            {
                // The first call for a window always returns the path, even with checkSameProfile
                // set, and hooks Disposed once to drop the entry.
                monitorProfilePathDic.Add(hwnd, newMonitorProfilePath);
                associatedWindow.Disposed += (s, e) =>
                {
                    if (monitorProfilePathDic.ContainsKey(hwnd))
                    {
                        monitorProfilePathDic.Remove(hwnd);
                    }
                };
            }
            else
            {
                // Updates the stored path when it changes, so the next call with the same profile
                // returns empty if checkSameProfile is true.
                if (monitorProfilePathDic[hwnd] != newMonitorProfilePath)
                {
                    monitorProfilePathDic[hwnd] = newMonitorProfilePath;
                }
                else
                {
                    if (checkSameProfile == true)
                    {
                        return string.Empty;
                    }
                }

            }

            return newMonitorProfilePath;
        }
    }
}
