/*
 * Handles the controller's requests to open, raise and close preview windows in two layouts. In
 * the single-preview layout, a thumbnail without a window gets a new DAPPreviewWindow, which is
 * inserted at the front of PreviewWindowList. In the multi-preview layout, the one shared
 * PreviewWindow is pointed at the focused thumbnail. GetPreviewWindowWakeupRectangle places new
 * windows: it centres them on the main window when the saved point is (-1,-1) and offsets later
 * single windows. Every raise goes through ActivatePreviewWindow, so a minimized window is
 * restored first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.View.PreviewWindow;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// プレビューウィンドウを開く・前面にする・閉じる
    /// </summary>
    public partial class DAPLayoutManager
    {
        #region Notify
        /// <summary>
        /// プレビューウィンドウのイベントを購読する (Initialize から 1 度だけ)
        /// </summary>
        private void AddPreviewWindowNotifyEventHandler()
        {
            // Each subscription here adds one handler, so running this a second time would make
            // every request run twice.
            mainController.EventOpenPreviewWindow.Notify += NotifyOpenPreviewWindow;
            mainController.EventChangeActivePreviewWindow.Notify += NotifyChangeActivePreviewWindow;
            mainController.EventClosePreviewWindow.Notify += NotifyClosePreviewWindow;
        }

        /// <summary>
        /// プレビューウィンドウを開く。
        /// シングル表示はフォーカス画像のウィンドウ (なければ作って一覧に加える)、マルチ比較表示は共有のウィンドウ。
        /// </summary>
        private void NotifyOpenPreviewWindow()
        {
            if (IsSinglePreviewLayout)
            {
                var thumbnailID = mainController.FocusThumbnailID;
                // An existing window for the same thumbnail is reused and only brought to the
                // front, so this path never opens two single windows for one thumbnail.
                var window = AllSinglePreviewWindowList.Find(w => w.ThumbnailID == thumbnailID);
                if (window == null)
                {
                    window = new DAPPreviewWindow(mainController, false);
                    // The count includes the window being created. With two existing windows, the
                    // count is 3 and the new window is offset twice from the base point.
                    window.Bounds = GetPreviewWindowWakeupRectangle(Settings.Default.WindowRectanglePreviewSingle.Size,
                        mainController.SinglePreviewWindowWakeupPoint, AllSinglePreviewWindowList.Count + 1);
                    // NotifyClosePreviewWindow closes index 0, so inserting at the front makes the
                    // most recently opened single window the one that gets closed.
                    PreviewWindowList.Insert(0, window);
                    // 表示中のアクティブ化ではパレットの表示を切り替えない
                    SinglePreviewWindowShowing = true;
                    // The flag is cleared in finally, so an exception from Show cannot leave
                    // palette switching turned off.
                    try
                    {
                        window.Show();
                    }
                    finally
                    {
                        SinglePreviewWindowShowing = false;
                    }
                    // The window counts are published only when a window was created and shown,
                    // not when an existing one is reused.
                    mainController.EventChangeSinglePreviewWindowCount.Request(AllSinglePreviewWindowList.Count);
                    mainController.EventUpdatePreviewWindowCount.Request();
                }
                ActivatePreviewWindow(window);
            }
            else if (IsMultiPreviewLayout)
            {
                // The shared window is pointed at the new thumbnail even when it is already
                // visible. The image request below then loads that thumbnail into it.
                PreviewWindow.ThumbnailID = mainController.FocusThumbnailID;
                if (!PreviewWindow.Visible)
                {
                    // Placement is computed only while the window is hidden, so a visible window
                    // keeps its position. A count of 1 means no offset.
                    PreviewWindow.Bounds = GetPreviewWindowWakeupRectangle(Settings.Default.WindowRectanglePreviewMulti.Size,
                        mainController.MultiPreviewWindowWakeupPoint, 1);
                    // Unlike the single windows, the shared window is shown with the main window
                    // as its owner.
                    PreviewWindow.Show(DAPMainWindow.Instance);
                    mainController.EventUpdatePreviewWindowCount.Request();
                }
                ActivatePreviewWindow(PreviewWindow);
                mainController.EventShowPreviewImageForWindow.Request(PreviewWindow.ThumbnailID, null, ImageView);
            }
        }

        /// <summary>
        /// 指定サムネイルのプレビューウィンドウを前面にする
        /// </summary>
        /// <param name="thumbnailID">サムネイルID</param>
        private void NotifyChangeActivePreviewWindow(ulong thumbnailID)
        {
            // Only the single-preview thumbnail layout looks a window up by ID. In the other
            // layouts the ID is ignored and the shared window is raised if it is visible.
            if (IsSinglePreviewThumbnailLayout)
            {
                var window = AllSinglePreviewWindowList.Find(w => w.ThumbnailID == thumbnailID);
                if (window != null)
                    ActivatePreviewWindow(window);
            }
            else if (PreviewWindow != null && PreviewWindow.Visible)
            {
                ActivatePreviewWindow(PreviewWindow);
            }
        }

        /// <summary>
        /// アクティブなプレビューウィンドウを閉じる
        /// </summary>
        private void NotifyClosePreviewWindow()
        {
            // The window that closes depends on the active window type. In single mode it is the
            // front entry of PreviewWindowList, and the count check keeps an empty list from
            // throwing.
            if (ActiveWindowType == DAPWindowType.PreviewMulti)
                PreviewWindow.Close();
            else if (ActiveWindowType == DAPWindowType.PreviewSingle && PreviewWindowList.Count > 0)
                PreviewWindowList[0].Close();
        }
        #endregion

        /// <summary>
        /// 最小化していれば元に戻して前面にする
        /// </summary>
        private void ActivatePreviewWindow(DAPPreviewWindow window)
        {
            // A minimized window is set back to Normal before Activate so that it reappears on
            // screen.
            if (window.WindowState == FormWindowState.Minimized)
                window.WindowState = FormWindowState.Normal;
            window.Activate();
        }

        /// <summary>
        /// プレビューウィンドウを開く位置: 保存した位置 (-1,-1 はメインウィンドウの中央)、2 枚目からはずらす
        /// </summary>
        /// <param name="size">ウィンドウのサイズ</param>
        /// <param name="wakeupPoint">保存した位置</param>
        /// <param name="count">開いているウィンドウの数 (このウィンドウを含む)</param>
        private Rectangle GetPreviewWindowWakeupRectangle(Size size, Point wakeupPoint, int count)
        {
            var rect = new Rectangle(wakeupPoint, size);
            // Only the exact point (-1,-1) means centring. Example: a main window at (100,50)
            // sized 1200x800 with a 600x400 preview gives a location of (100+300, 50+200) =
            // (400,250).
            if (wakeupPoint.Equals(new Point(-1, -1)))
            {
                var mainBounds = DAPMainWindow.Instance.Bounds;
                rect.Location = new Point(mainBounds.X + (mainBounds.Width - size.Width) / 2, mainBounds.Y + (mainBounds.Height - size.Height) / 2);
            }
            // The loop runs count-1 times, so the nth window ends up n-1 offsets from the base
            // point.
            for (int i = 1; i < count; i++)
                rect.Offset(JALLETORConst.PreviewWindowLocationOffset);
            // The rectangle is passed by ref, so the helper can adjust it after the offsets. It is
            // also told whether this is the first window.
            JALLETORUtility.CorrectWindowSinglePreviewSecondWindowWakeupRectangle(count == 1, ref rect);
            return rect;
        }
    }
}
