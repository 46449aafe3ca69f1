/*
 * Decides whether a preview window for the focused thumbnail may open, raising Notify if so and
 * otherwise showing a warning message box. The check applies only in the single preview layout,
 * and only when no open window already shows the focused thumbnail. A movie closes the window of
 * the previous movie and becomes the new preview movie. A still image is refused once the open
 * windows, not counting a movie window, reach JALLETORConst.SinglePreviewWindowMaxCount.
 */
using System;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.App.View.View.PreviewWindow;
using System.Collections.Generic;

using DStr = DAPStrings.Properties.Resources;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventOpenPreviewWindow : IDAPRequest, IDAPNotify
    {
        private DAPController _ctrl;
        /// <summary>
        /// Reset at the start of each Request and read by IsAvailableOpenPreviewWindow, so that
        /// answer reflects only the most recent call.
        /// </summary>
        private bool isErrMessage;
        public DAPEventOpenPreviewWindow(DAPController ctrl)
        {
            _ctrl = ctrl;
        }

        public event Action Notify;

        public void Request()
        {
            isErrMessage = false;
            if (DAPLayoutManager.Instance.IsSinglePreviewLayout)
            {
                List<DAPPreviewWindow> lst = DAPLayoutManager.Instance.AllSinglePreviewWindowList;
                if (!lst.Exists(w => w.ThumbnailID == _ctrl.FocusThumbnailID))
                {
                    DSFImage img = _ctrl.FocusThumbnail;
                    if (img != null)
                    {
                        if (img.IsMovieFile)
                        {
                            DSFImage previousImage = _ctrl.PreviewMovieImage;
                            if (previousImage != null)
                            {
                                DAPPreviewWindow win = lst.Find(w => w.ThumbnailID == previousImage.ThumbnailID);
                                if (win != null)
                                {
                                    win.Close();
                                }
                            }
                            _ctrl.PreviewMovieImage = img;
                        }
                        else
                        {
                            int cnt = lst.Count;
                            // If the maximum were 4, three image windows plus one movie window
                            // count as 3 and a fourth image is allowed. Only one is subtracted
                            // even when several windows show movies.
                            if (lst.Exists(w => w.IsMovieFile))
                                cnt--;
                            if (JALLETORConst.SinglePreviewWindowMaxCount <= cnt)
                            {
                                isErrMessage = true;
                            }
                        }
                    }
                }
            }
            if (!isErrMessage)
            {
                // Notify has no default handler, so it stays null until something subscribes.
                if (Notify != null)
                {
                    Notify();
                }
            }
            else
            {
                DAPMessageBox.Show(DStr.LOCAL1045, MessageBoxIcon.Exclamation);
            }
        }

        public bool IsAvailableOpenPreviewWindow()
        {
            bool ret = true;
            if (isErrMessage)
            {
                ret = false;
            }
            return ret;
        }
    }
}
