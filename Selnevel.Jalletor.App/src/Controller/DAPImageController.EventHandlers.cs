/*
 * Handles the image view's mouse, key and resize events, HDR display changes, and the
 * notifications sent by the preview development server. Mouse events go to mouseEventIF, or to
 * mouseEventIFSpecialCursorMode while EnableDragSpecialCursorMode is on, and they also keep the
 * copy-stamp overlay offset and the pixel readout current. Most server notifications try a
 * zero-timeout read lock on previewExchangeLock and drop the notification if the lock is not free
 * at once; they then update PreviewProcess.DevelopmentParameter, the back buffer and the overlays.
 * Several handlers queue their UI work with BeginInvoke, passing the thumbnail ID read at queue
 * time, and skip that work if the ID has changed before it runs. The current special mode (normal,
 * lens correction, crop-rotate, copy stamp or brush) selects which redraw path each notification
 * takes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.HDR;
using Selnevel.Jalletor.Dsf.Utility;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View;
using Selnevel.Jalletor.App.View.View.ImagePreview.Overlay;
using Selnevel.Jalletor.App.View.View.MoviePreview;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    /// イメージコントローラクラス
    /// </summary>
    public partial class DAPImageController : IDisposable
    {
        #region EventHandler

        /// <summary>
        /// イメージ表示状態に変化があったときに呼ばれるイベント
        /// </summary>
        /// <param name="sender">対象のオブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void OnImageSizeChanged(object sender, EventArgs e)
        {
            //プレビュー領域の大きさを保持
            if (!this.ExistsPreviewDevelopParam)
            {
                // Without development parameters there is no rectangle to resize, so a resize
                // before a file is prepared does nothing.
                return;
            }

            //プレビュー開発条件を取得してプレビュー再合成
            PreviewProcess.DevelopmentParameter.PreviewAreaSize = Image.Size;

            // The display rect is resized to the view size after the padding rule in
            // DevelopmentParameter is applied, so the developed area can differ from the control's
            // client size.
            Size cursorSize = Image.Size.Padded(PreviewProcess.DevelopmentParameter.PaddingType, PreviewProcess.DevelopmentParameter.PaddingSize);
            Rectangle currentPreviewDisplayRect = PreviewProcess.DevelopmentParameter.PreviewDisplayRect;
            // Grows or shrinks the current display rect evenly on both sides so it stays centered.
            // Example: rect (100,50,800,600) and cursorSize 1000x700 inflate by (100,50) to give
            // (0,0,1000,700). Integer division drops odd pixels, so the next line forces the exact
            // size.
            Rectangle size = Rectangle.Inflate(currentPreviewDisplayRect, (cursorSize.Width - currentPreviewDisplayRect.Width) / 2, (cursorSize.Height - currentPreviewDisplayRect.Height) / 2);
            // With an odd difference, such as 801 wide from 800, Inflate adds (801-800)/2 = 0;
            // setting Size here restores the full width, with the extra pixel added on the right.
            size.Size = cursorSize;
            PreviewProcess.DevelopmentParameter.PreviewDisplayRect = size;

            // Crop-rotate keeps its own image buffer and offsets, so it takes a separate path. All
            // other modes correct the preview rect and develop again.
            var mode = GetPreviewSpecialMode();
            if (mode == DAPPreviewSpecialMode.CropRotate)
            {
                // 任意角度クロップのイメージコントローラ更新
                PreviewProcess.CropRotateNotifyImageViewSize(Image.Size);
                // PreviewSize is read before and after the crop-rotate reprocess so that offsets
                // kept in buffer pixels can be rescaled to the new buffer.
                Size beforePreviewSize = PreviewProcess.PreviewSize;
                PreviewProcess.CropRotateProcessCropRotateImage(arbitraryAngle, out _, out _);
                Size afterPreviewSize = PreviewProcess.PreviewSize;
                // The scale factors are the growth of the buffer. Example: a buffer going from 400
                // to 800 wide gives 2.0, so a centerPointOffset.X of 10 becomes 20 and points at
                // the same spot in the larger image.
                double bufsizeCoefficientW = (double)afterPreviewSize.Width / (double)beforePreviewSize.Width;
                double bufsizeCoefficientH = (double)afterPreviewSize.Height / (double)beforePreviewSize.Height;
                centerPointOffset.X = (float)(centerPointOffset.X * bufsizeCoefficientW);
                centerPointOffset.Y = (float)(centerPointOffset.Y * bufsizeCoefficientH);
                // The origin offset, crop center and draw point are derived from the rescaled
                // centerPointOffset, so they must follow it. The crop center is set again after
                // the extended reprocess because that call can move it.
                UpdateOriginImageOffset();
                UpdateCropCenterPoint();
                UpdateDrawImagePoint();
                CropRotateProcessCropRotateImageEx(true, false);

                UpdateCropCenterPoint();
            }
            else
            {
                // 開発条件再調整
                PreviewProcess.DevelopmentParameter.CorrectPreviewRect();
                PreviewProcess.DevelopmentParameter.PreviewAction = DSFPreviewActionType.Development; // 開発API使用

                // With a developed preview already present, only the image is rebuilt. Without
                // one, the file is sent back for parsing, and a later ready notification will
                // develop it.
                if (PreviewProcess.HasPreview)
                {
                    // イメージ有り
                    CreatePreviewImage(true, true);
                }
                else
                {
                    // イメージなし
                    PreviewProcess.RequestParseFile();
                }
            }
        }

        /// <summary>
        /// HDR 機能混合再描画メソッド
        /// </summary>
        private void OnIsHDRSupportedMonitorChanged(DSFHDRViewController renderer, bool isHDRSupportedMonitor)
        {
            // A change in HDR monitor support rebuilds the preview in full through the same
            // CreatePreviewImage(true, true) call that a resize uses.
            CreatePreviewImage(true, true);
        }

        /// <summary>
        /// HDR 機能混合再描画メソッド
        /// </summary>
        private void OnCanHDRImageDisplayChanged(DSFHDRViewController renderer, bool canHDRImageDisplay)
        {
            // A change in whether HDR images can be shown also rebuilds the preview in full, so
            // the new display mode is applied.
            CreatePreviewImage(true, true);
        }


        /// <summary>
        /// マウスボタンが押されたときに呼ばれるイベント
        /// </summary>
        /// <param name="sender">対象のオブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void OnImageMouseDown(object sender, MouseEventArgs e)
        {
            // During the space-key drag mode the mouse goes to the special-cursor handler instead
            // of the normal one. The same switch is made in OnImageMouseMove and OnImageMouseUp,
            // so a press and its release reach the same handler if the mode stays the same.
            if (this.EnableDragSpecialCursorMode)
            {
                mouseEventIFSpecialCursorMode.MouseDown(e);
            }
            else
            {
                mouseEventIF.MouseDown(e);
            }

            // The copy-stamp source offset is only updated when there are development parameters
            // and an overlay to draw it on.
            if (this.ExistsPreviewDevelopParam && Image.ExistsOverlay())
            {
                // The scale that maps image offsets to screen offsets is the stored preview ratio,
                // unless the image is in fit mode, where the ratio is recomputed from the current
                // view.
                double clickImageScale = PreviewProcess.DevelopmentParameter.PreviewImageRatio;
                if (PreviewProcess.DevelopmentParameter.PreviewImageFit) // Fit
                {
                    // In fit mode the ratio is found for the view size reduced by FitBoundsMargin,
                    // the same margin that fit layout leaves, so the overlay offset matches what
                    // is drawn.
                    Size size = Image.Size.Inflate(-JALLETORConst.FitBoundsMargin, -JALLETORConst.FitBoundsMargin);
                    Size viewImageSize;
                    double ratio;
                    this.PreviewProcess.GetImageFitRatio(size, out viewImageSize, out ratio);

                    clickImageScale = ratio;
                }

                // CopyStampOffsetInImage is in image pixels. Scaling it gives the distance on
                // screen, so at a ratio of 0.5 an offset of (200,100) becomes (100,50).
                System.Drawing.Point imageDistance = JALLETORExtension.Multiplication(CopyStampOffsetInImage, clickImageScale);
                // The offset is shown only when CopyStampSrcCursorVisible accepts this press.
                // Otherwise Point.Empty clears it; mouse-up and mouse-leave also reset it to
                // Empty.
                Image.UpdateOverlayCopyStampSrcOffset(CopyStampSrcCursorVisible(e) ? imageDistance : Point.Empty);

                Image.Refresh();
            }

            // A right-click on a movie file builds a new context menu from the controller's shared
            // menu items, so the movie play, step, rotate and save commands show on the preview.
            if (e.Button == MouseButtons.Right && this.PreviewProcess != null && this.PreviewProcess.IsMovieFile)
            {
                Image.ContextMenuStrip = new ContextMenuStrip();
                Image.ContextMenuStrip.Items.Add(this.menuItemPreviewControlPanel);
                Image.ContextMenuStrip.Items.Add(this.toolStripSeparator1);
                Image.ContextMenuStrip.Items.Add(this.menuItemPlayOrPause);
                Image.ContextMenuStrip.Items.Add(this.menuItemBackward);
                Image.ContextMenuStrip.Items.Add(this.menuItemForward);
                Image.ContextMenuStrip.Items.Add(this.toolStripSeparator2);
                Image.ContextMenuStrip.Items.Add(this.menuItemRotateLeft);
                Image.ContextMenuStrip.Items.Add(this.menuItemRotateRight);
                Image.ContextMenuStrip.Items.Add(this.toolStripSeparator3);
                Image.ContextMenuStrip.Items.Add(this.menuItemSaveMovie);
                Image.ContextMenuStrip.Items.Add(this.toolStripSeparator4);
                Image.ContextMenuStrip.Items.Add(this.menuItemImageInfo);
                // The Opening handler refreshes check states and can cancel the menu through
                // ContextMenuCancel before it appears.
                Image.ContextMenuStrip.Opening += this.contextMenuStrip_Opening;
            }
        }

        /// <summary>
        /// マウスカーソルが移動したときに呼ばれるイベント
        /// </summary>
        /// <param name="sender">対象のオブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void OnImageMouseMove(object sender, MouseEventArgs e)
        {
            if (EnableDragSpecialCursorMode)
            {
                mouseEventIFSpecialCursorMode.MouseMove(e);
            }
            else
            {
                mouseEventIF.MouseMove(e);
            }
            // The coordinate and colour readout is updated on every move, whichever mouse handler
            // took the event.
            ShowXYRGB(e.Location);

            if (Image.ExistsOverlay())
            {
                // The overlay reads the mouse position through UpdateOverlayMousePositionInfo.
                // Refresh repaints at once, so the overlay keeps up with the cursor.
                Image.UpdateOverlayMousePositionInfo();
                Image.Refresh();
            }
        }

        /// <summary>
        /// マウスボタンが上がったときに呼ばれるイベント
        /// </summary>
        /// <param name="sender">対象のオブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void OnImageMouseUp(object sender, MouseEventArgs e)
        {
            if (EnableDragSpecialCursorMode)
            {
                mouseEventIFSpecialCursorMode.MouseUp(e);
            }
            else
            {
                mouseEventIF.MouseUp(e);
            }

            if (Image.ExistsOverlay())
            {
                // Releasing the button clears the copy-stamp source offset drawn at mouse-down.
                Image.UpdateOverlayCopyStampSrcOffset(Point.Empty );
                Image.Refresh();
            }
        }

        /// <summary>
        /// カーソル入力が開始されたときに呼ばれるイベント
        /// </summary>
        /// <param name="sender">対象のオブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void OnImageMouseEnter(object sender, EventArgs e)
        {
            // Only the normal handler is told about entry, even while the special cursor mode is
            // on.
            mouseEventIF.MouseEnter(e);
        }

        /// <summary>
        /// カーソル入力が終了したときに呼ばれるイベント
        /// </summary>
        /// <param name="sender">対象のオブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void OnImageMouseLeave(object sender, EventArgs e)
        {
            //カーソルがイメージ上にあるとき
            mouseEventIF.MouseLeave(e);
            // A point outside the client area is passed to ShowXYRGB when the cursor leaves the
            // image.
            ShowXYRGB(new Point(-1, -1));
            if (Image.ExistsOverlay())
            {
                // The overlay is told that the mouse left, and the copy-stamp offset is cleared,
                // so nothing from the last position stays drawn.
                Image.UpdateOverlayMouseLeave();

                Image.UpdateOverlayCopyStampSrcOffset(Point.Empty);
                Image.Refresh();
            }
        }

        /// <summary>
        /// マウスホイールが移動したときに呼ばれるイベント
        /// </summary>
        /// <param name="sender">対象のオブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void OnImageMouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel input is ignored during the special cursor drag mode, so the view cannot zoom
            // or scroll while the image is being moved with the space key.
            if (!EnableDragSpecialCursorMode)
            {
                mouseEventIF.MouseWheel(e);
            }
        }

        /// <summary>
        /// キー処理
        /// </summary>
        /// <param name="keyData">キー内容</param>
        /// <returns>キー処理結果</returns>
        private bool? OnImageProcessCmdKey(Keys keyData)
        {
            // Only Ctrl+Y during a drag returns false. Every other key, Ctrl+Z included, returns
            // null.
            bool? returnValue = null;

            //Ctrl+Y前進(redo)
            if (keyData == (Keys.Control | Keys.Y))
            {
                //ドラッグ中ならドラッグをキャンセル
                if (MouseDragging)
                {
                    returnValue = false;
                }
            }
            else if (keyData == (Keys.Control | Keys.Z))
            {
                //ドラッグ中ならドラッグをキャンセル
                if (MouseDragging)
                {
                    //Undoを先に解除する
                    DAPMainWindow.Instance.StackDraggingUndo();

                    // Ctrl+Z during a drag first stacks the dragging undo and then ends the drag
                    // through the normal mouse-up path. It sends a synthetic event at the cursor's
                    // current client position with the buttons currently held, one click and zero
                    // wheel delta, so mouse-up cleanup such as clearing the copy-stamp offset
                    // still runs.
                    Point pos = Image.PointToClient(Control.MousePosition);
                    this.OnImageMouseUp(Image, new MouseEventArgs(Control.MouseButtons, 1, pos.X, pos.Y, 0));
                }
            }

            return returnValue;
        }

        /// <summary>
        /// キーが押されたときに呼ばれるイベント
        /// </summary>
        /// <param name="sender">対象のオブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void OnImageKeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// キーが押されたときに呼ばれるイベント
        /// </summary>
        /// <param name="sender">対象のオブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void OnImageKeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Spaceキーカーソルモード
        /// </summary>
        /// <param name="enable">カーソルの状態</param>
        private void NotifyEnableSpecialCursorModeDragImage(bool enable)
        {
            // Dragging the image with the space key only makes sense when the image is larger than
            // the view, so the request is ignored in fit mode or when no development parameters
            // exist; the flag is not changed then.
            if (!this.ExistsPreviewDevelopParam || this.PreviewProcess.DevelopmentParameter.PreviewImageFit)
            {
                return;
            }

            this.EnableDragSpecialCursorMode = enable;
            if (enable)
            {
                // The cursor in use before the mode starts is saved here and restored when the
                // mode ends.
                this.prevSpaceKeyDownCursor = Image.Cursor;
                Image.Cursor = DAPCursors.MoveImageCursor;

                // Spaceキーモード時は、コピスタスタンプカーソルは表示しない
                this.spaceKeyDownCopyStampOverlay = this.ExistsOverlay<DAPCopyStampCircleCursorOverlay>();
                if (this.spaceKeyDownCopyStampOverlay != null)
                {
                    // The circle overlay draws in place of the hidden system cursor, so while it
                    // is removed the system cursor is shown. Cursor.Hide on exit restores the
                    // earlier state.
                    Cursor.Show();
                    this.RemoveOverlay<DAPCopyStampCircleCursorOverlay>();
                }
            }
            else
            {
                Image.Cursor = this.prevSpaceKeyDownCursor;

                // Spaceキーモード時は、コピスタスタンプカーソルを表示中止したので、再表示する
                if (this.spaceKeyDownCopyStampOverlay != null)
                {
                    Cursor.Hide();

                    // The saved overlay instance is added back, and the system cursor is hidden
                    // again to match the Cursor.Show called when the mode started.
                    Image.AddOverlay(this.spaceKeyDownCopyStampOverlay);
                }
            }
            // Invalidate repaints the view so the cursor and overlay change shows at once.
            Image.Invalidate();
        }

        /// <summary>
        /// コンテキストメニューが開くときに呼ばれるイベント
        /// </summary>
        /// <param name="sender">対象のオブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // ContextMenuCancel can stop the menu from opening. When it does, no menu state is
            // refreshed.
            e.Cancel = this.ContextMenuCancel;
            if (e.Cancel)
            {
                return;
            }

            //プレビューコントロールパネルメニュー情報更新
            if (previewControlPanelMenu != null)
            {
                this.previewControlPanelMenu.UpdatePreviewControlPanelChecked();
            }

            {
                // Menu state comes from the movie view in the preview window when that window
                // exists and is open. Otherwise it comes from the main movie view.
                DAPMovieView child = DAPLayoutManager.Instance.MovieView;
                DAPMovieView childPreview = DAPLayoutManager.Instance.MovieViewPreview;
                bool isOpenPreviewWindow = DAPLayoutManager.Instance.IsOpenPreviewWindow;
                if (childPreview != null)
                {
                    if (isOpenPreviewWindow)
                    {
                        child = childPreview;
                    }
                }

                var jalletor = DAPLayoutManager.Instance;
                // The single-preview layout and other layouts each store the control panel
                // visibility in their own setting, so the check mark reads the setting for the
                // current layout.
                if (jalletor.IsSinglePreviewLayout)
                {
                    menuItemPreviewControlPanel.Checked = Settings.Default.MoviePreviewControlPanelVisible;
                }
                else
                {
                    menuItemPreviewControlPanel.Checked = Settings.Default.PreviewControlPanelVisible;
                }
                // The image-info check mark copies the state of the movie view chosen above.
                menuItemImageInfo.Checked = child.menuItemImageInfoChecked;
            }
            // The control panel item cannot be changed in full screen.
            menuItemPreviewControlPanel.Enabled = !DAPLayoutManager.Instance.IsFullScreen;
        }

        /// <summary>
        /// プレビュー開発サーバから開発条件/ファイル準備完了通知を受信したときの処理
        /// </summary>
        private void PreviewProcessReadyProperty(UInt64 id)
        {
            // A zero timeout means this notification never waits. If a writer holds
            // previewExchangeLock, the notification is dropped rather than blocking the server's
            // thread.
            if (!this.previewExchangeLock.TryEnterReadLock(0))
            {
                return;
            }

            try
            {
                // Without a window handle, BeginInvoke cannot be used and no view exists to
                // update, so the notification is ignored.
                if (!Image.IsHandleCreated)
                {
                    return;
                }

                // When queued, this delegate runs after the read lock has been released. It
                // therefore checks the development parameters again, and compares the thumbnail ID
                // captured at queue time with the current one so that stale work is skipped.
                Action<ulong> invo = (tid) =>
                {
                    if (!ExistsPreviewDevelopParam )
                    {
                        return;
                    }

                    ulong thumbnailID = 0;
                    PreviewProcess.GetThumbnailID(out thumbnailID);
                    if (thumbnailID != tid)
                    {
                        return;
                    }
         
                    // A file counts as a supported image only when it is both an image file and a
                    // supported file. Only such files are switched to fit in select-preview mode.
                    bool supportImageFile = PreviewProcess.IsImageFile && PreviewProcess.IsSupportedFile;
                    if (IsFitImage(this))
                    {
                        // 画像ファイルの場合、フィットにしておく
                        this.PreviewProcess.DevelopmentParameter.PreviewImageFit = true;
                    }

                    // The local variable shadows the property of the same name, so the value is
                    // read once for both uses below.
                    bool IsSelectPreviewMode = this.IsSelectPreviewMode;
                    if (IsSelectPreviewMode && supportImageFile)
                    {
                        // 画像ファイルの場合のみ、フィットにしておく
                        this.PreviewProcess.DevelopmentParameter.PreviewImageFit = true;
                    }

                    // The movable and zoom rects are cleared so that UpdateMovableZoomImageRect
                    // computes them fresh for the new file.
                    PreviewProcess.DevelopmentParameter.MovableRect = Rectangle.Empty;
                    PreviewProcess.DevelopmentParameter.ZoomImageRect = Rectangle.Empty;

                    UpdateMovableZoomImageRect(); // 表示倍率更新
                    // Overlays are updated after the zoom rects are recomputed and before the
                    // preview rect is corrected, which depends on the new MovableRect.
                    UpdateOverlayPreviewProcess(PreviewProcess);

                    PreviewProcess.DevelopmentParameter.CorrectPreviewRect();
                    if (PreviewProcess.DevelopmentParameter.LastPreviewPositionRatio != PointF.Empty)
                    {
                        // 前処理の画像を引き継ぐ場合のみ保存時の表示位置を開発条件に設定
                        Rectangle movableRect = PreviewProcess.DevelopmentParameter.MovableRect;
                        Rectangle tempRect = PreviewProcess.DevelopmentParameter.PreviewDisplayRect;
                        PointF lastPositionRatio = PreviewProcess.DevelopmentParameter.LastPreviewPositionRatio;
                        // Turns the stored ratio back into a position within the movable area.
                        // Example: movable X 0 and width 2000, display width 500, ratio 0.5 gives
                        // X = 0 + (1500 * 0.5) = 750. Convert.ToInt32 rounds to the nearest
                        // integer.
                        tempRect.Location = new Point(movableRect.X + Convert.ToInt32((movableRect.Width - tempRect.Width) * lastPositionRatio.X),
                            movableRect.Y + Convert.ToInt32((movableRect.Height - tempRect.Height) * lastPositionRatio.Y));
                        // Clearing the ratio means the saved position is applied only once and
                        // later notifications do not move the view back.
                        PreviewProcess.DevelopmentParameter.LastPreviewPositionRatio = PointF.Empty;
                        // 保存時のイメージの場所でCollectPreviewParameter実行
                        PreviewProcess.DevelopmentParameter.CorrectPreviewRect(tempRect);
                    }

                    var mode = GetPreviewSpecialMode();
                    switch (mode)
                    {
                        case DAPPreviewSpecialMode.Normal:
                            // In a second-window display the process type is left as it is.
                            // Otherwise it follows select-preview mode.
                            if (!IsSecondWindowDisplay)
                            {
                                PreviewProcess.ProcessType = (IsSelectPreviewMode) ? DSFPreviewProcessType.Select : DSFPreviewProcessType.Development;
                            }
                            break;

                        case DAPPreviewSpecialMode.LensCorrection:
                            PreviewProcess.ProcessType = DSFPreviewProcessType.LensCorrection;
                            break;

                        case DAPPreviewSpecialMode.CropRotate:
                            SetPreviewProcessCropRotate(false);
                            // Crop-rotate info is cleared and the center offset recomputed when
                            // the layout is not single-preview or when clearCropRotateInfo is set.
                            // Otherwise existing crop-rotate state is kept.
                            bool clearIfActivate = (!DAPLayoutManager.Instance.IsSinglePreviewLayout) || clearCropRotateInfo;
                            this.UpdateCropRotateInfo(clearIfActivate);
                            if (clearIfActivate)
                            {
                                this.UpdateCenterPointOffset();
                            }
                            // Crop-rotate reprocesses and draws its own image here, which is why
                            // the CreatePreviewImage call below excludes it.
                            this.CropRotateProcessCropRotateImageEx(true, false);
                            break;

                        case DAPPreviewSpecialMode.CopyStamp:
                            SetPreviewProcessCopyStamp(false);
                            break;

                        case DAPPreviewSpecialMode.Brush:
                            SetPreviewProcessBrush(false);
                            break;
                    }

                    if (mode != DAPPreviewSpecialMode.CropRotate)
                    {
                        CreatePreviewImage(true, false);
                    }
                };

                // With no preview process the ID stays 0. The delegate then exits at its own
                // ExistsPreviewDevelopParam check.
                ulong currentThumbnailID = 0;
                if (this.ExistsPreviewProcess)
                {
                    this.PreviewProcess.GetThumbnailID(out currentThumbnailID);
                }

                // The server calls this from another thread, so UI work is marshalled. BeginInvoke
                // queues it without waiting, so the lock is released before the delegate runs.
                if (Image.InvokeRequired)
                {
                    Image.BeginInvoke(invo, currentThumbnailID);
                }
                else
                {
                    invo(currentThumbnailID);
                }
            }
            finally
            {
                this.previewExchangeLock.ExitReadLock();
            }
        }

        /// <summary>
        /// プレビュー開発サーバから処理領域準備通知を受信したときの処理
        /// </summary>
        private void PreviewProcessReadyImage(DSFDevelopQuality developQuality, bool @async)
        {
            // needZoom is passed as false to the tooltip builder.
            const bool needZoom = false;
            
            // The main movie view is used unless the preview-window movie view exists and that
            // window is open. It is hidden below when a still image replaces a movie in the same
            // form.
            DAPMovieView child = DAPLayoutManager.Instance.MovieView;
            DAPMovieView childPreview = DAPLayoutManager.Instance.MovieViewPreview;
            bool isOpenPreviewWindow = DAPLayoutManager.Instance.IsOpenPreviewWindow;
            if (childPreview != null)
            {
                if (isOpenPreviewWindow)
                {
                    child = childPreview;
                }
            }

            // The high-definition icon is updated before the lock is tried, so it reflects
            // developQuality even when the rest of the notification is dropped.
            this.EnableHiDefProcessingImageIcon(developQuality);

            if (!this.previewExchangeLock.TryEnterReadLock(0))
            {
                return;
            }

            try
            {
                // A null tooltip removes any tooltip from the image. Otherwise the text is set.
                // Either way the change is made on the UI thread.
                string toolTip = DAPToolTipUtility.GetToolTipString(this.PreviewProcess, this.PreviewProcess.ParentImage, needZoom, true);
                if (toolTip == null)
                {
                    if (Image.InvokeRequired)
                    {
                        Image.BeginInvoke(new Action(() =>
                        {
                            DAPToolTipManager.Instance.RemoveToolTip(Image);
                        }));
                    }
                    else
                    {
                        DAPToolTipManager.Instance.RemoveToolTip(Image);
                    }
                }
                else
                {
                    if (Image.InvokeRequired)
                    {
                        Image.BeginInvoke(new Action(() =>
                        {
                            DAPToolTipManager.Instance.SetToolTip(Image, toolTip);
                        }));
                    }
                    else
                    {
                        DAPToolTipManager.Instance.SetToolTip(Image, toolTip);
                    }
                }

                // The tooltip is updated before this check, so it changes even when no development
                // parameters exist yet.
                if (!ExistsPreviewDevelopParam )
                {
                    return;
                }

                // 回転位置を保持
                PreviewProcess.DevelopmentParameter.SetFirstOrientation(PreviewProcess);

                #region プレビュー作成不可イメージの場合
                // プレビュー作成不可イメージの場合
                if (PreviewProcess.IsInvalidImage)
                {
                    JALLETORUtility.BeginInvokeIfRequired(Image, () =>
                    {
                        // スクロールバーを非表示にする
                        this.EventShowScrollBar.Request(this, false);
                    });
                }
                #endregion

                #region イメージ更新
                //プレビューを表示
                if (this.IsPreviewDisplay)
                {
                    // プレビュー作成不可イメージ（＝対象拡張子、処理対象外）、編集不可MOV、RAWのみ対象外
                    bool imageUndevList = CanImageIconDisplay
                         && PreviewProcess.IsImageFile
                         && !PreviewProcess.IsSupportedFile
                         && !PreviewProcess.IsInvalidImage;

                    // 編集不可 MOV
                    bool imageUndevMovList = CanImageIconDisplay
                         && PreviewProcess.IsMovieFile
                         && PreviewProcess.IsSupportedFile
                         && !PreviewProcess.IsInvalidImage;

                    // The icon state is based on CanImageIconDisplay and the file flags.
                    // Unsupported images and supported movies each raise their own flag, but only
                    // when the image is not marked invalid.
                    this.SetMovieUneditableIconState(imageUndevList, imageUndevMovList);

                    // SDR　非対象アイコン
                    //  対象
                    //  　HDR/LUTを有効（LUT:「View intermediate proces in HDR/PQ LUTの有効」チェック）
                    //   　かつ
                    //    　編集可能のファイル（プレビュー表示ファイル）かつ
                    //     　画像ファイルの場合
                    this.SetConvertedToSDRIconState(true);
                }

                // The mode is read here, and the queued async delegate uses this value rather than
                // the mode at run time.
                var mode = this.GetPreviewSpecialMode();
                // In async mode the back buffer is updated on the UI thread using the thumbnail ID
                // read now. Unlike the synchronous branch, the queued work also skips when
                // PreviewAction is PhotoCorrection.
                if (@async)
                {
                    ulong id = 0;
                    PreviewProcess.GetThumbnailID(out id);
                    Image.BeginInvoke(new Action<ulong>((tid) =>
                    {
                        if (ExistsPreviewDevelopParam &&
                            !PreviewProcess.IsDisposing && 
                            PreviewProcess.DevelopmentParameter.PreviewAction != DSFPreviewActionType.PhotoCorrection)
                        {
                            ulong thumbnailID = 0;
                            PreviewProcess.GetThumbnailID(out thumbnailID);
                            if (thumbnailID != tid)
                            {
                                return;
                            }

                            // Crop-rotate draws the whole processed buffer at drawImagePoint.
                            // Other modes use PreviewImageDrawRect.
                            var previewImageDrawRect= mode == DAPPreviewSpecialMode.CropRotate? new Rectangle(this.drawImagePoint, PreviewProcess.PreviewSize): PreviewImageDrawRect;
                            Image.UpdateBackBuffer(PreviewProcess, previewImageDrawRect);
                            // When a still image is shown while a movie view in the same form is
                            // visible, that movie view is hidden. Movie files and views in other
                            // forms are left alone.
                            if (!PreviewProcess.IsMovieFile && child != null && child.Visible)
                            {
                                Form parentform = Image.FindForm();
                                Form movieform = child.FindForm();
                                if (parentform == movieform)
                                {
                                    // 画像を切り替えたときに静止画になる（けど残る）
                                    child.Visible = false;
                                }
                            }

                            Image.Refresh();

                            // The readout is refreshed at the cursor's current position because
                            // the pixels under it have changed.
                            ShowXYRGB(Image.PointToClient(Cursor.Position));
                        }
                    }), id);
                }
                else
                {
                    // The synchronous path does the same back-buffer update, movie view hiding and
                    // readout directly on the calling thread.
                    if (ExistsPreviewDevelopParam &&
                            !PreviewProcess.IsDisposing)
                    {
                        var previewImageDrawRect = mode == DAPPreviewSpecialMode.CropRotate ? new Rectangle(this.drawImagePoint, PreviewProcess.PreviewSize) : PreviewImageDrawRect;
                        Image.UpdateBackBuffer(PreviewProcess, previewImageDrawRect);
                        if (!PreviewProcess.IsMovieFile && child != null && child.Visible)
                        {
                            Form parentform = Image.FindForm();
                            Form movieform = child.FindForm();
                            if (parentform == movieform)
                            {
                                // 画像を切り替えたときに静止画になる（けど残る）
                                child.Visible = false;
                            }
                        }

                        Image.Refresh();

                        ShowXYRGB(Image.PointToClient(Cursor.Position));
                    }
                }
                #endregion

                // オーバーレイ情報更新
                this.UpdateFocusFrameOverlay();
                // Focus, selection and property overlays are refreshed after the new image is in
                // the back buffer.
                this.UpdateSelectFrameOverlay();
                this.UpdatePreviewPropertyOverlay();

                //視点操作中ならその状態で描画
                SetPreviewSpecialMode(mode, false);

                // 回転位置を更新
                PreviewProcess.DevelopmentParameter.UpdateOrientaion(PreviewProcess);

                // ユーザクロップのリンク
                this.IsUserCrop = !IsFullViewSizeImage;
            }
            finally
            {
                this.previewExchangeLock.ExitReadLock();
            }
        }

        /// <summary>
        /// プレビュー開発サーバから処理領域準備通知を受信したときの処理
        /// </summary>
        private void PreviewProcessReadyImageEX()
        {
            // HDR drawing is always moved to the UI thread and skipped if the preview process is
            // gone or disposing.
            JALLETORUtility.BeginInvokeIfRequired(Image, () =>
            {
                if (this.PreviewProcess != null && !this.PreviewProcess.IsDisposing)
                {
                    this.PreviewProcess.DrawToHDRView(this.hdrViewController, this.PreviewImageDrawRect);
                }
            });
        }

        /// <summary>
        /// プレビュー開発サーバが HDR モニタ対応かどうかを問い合わせるメソッド
        /// </summary>
        private void PreviewProcessUpdateIsHDRSupport()
        {
            // HDR is enabled only when both checks pass: the event handler must allow drawing to
            // the HDR view, and an hdrViewController must exist and report an HDR-capable monitor.
            // If the handler refuses, or there is no controller, IsHDRSupport is set to false.
            bool suppport = EventCanDrawToHDRView.Request(this.PreviewProcess);
            if (suppport)
            {
                suppport = false;

                if (this.hdrViewController != null)
                {
                    suppport = this.hdrViewController.IsHDRSupportedMonitor;
                }
            }

            this.PreviewProcess.IsHDRSupport = suppport;
        }


        /// <summary>
        /// プレビュー開発サーバから表示ウィンドウ内パラメータ通知を受信したときの処理
        /// </summary>
        private void PreviewProcessPropertyChanged(UInt64 id)
        {
            if (!this.previewExchangeLock.TryEnterReadLock(0))
            {
                return;
            }

            try
            {
                if (!ExistsPreviewDevelopParam )
                {
                    return;
                }

                // The preview image rect from before the update is kept so that crop-rotate info
                // can be rotated from the old placement into the new one below.
                Rectangle prevRect = PreviewProcess.DevelopmentParameter.PreviewImageRect;

                // パラメータが更新されたか
                UpdateMovableZoomImageRect();

                // プレビューアクション種別設定
                PreviewProcess.DevelopmentParameter.PreviewAction = DSFPreviewActionType.Property;

                PreviewProcessPropertyFlag = true; //プレビュー解像度を落とさず描画するフラグをON
                this.UpdateOverlayPreviewProcess(PreviewProcess);

                // 回転（オーバーレイ更新後に回転処理を実行）
                PreviewProcess.DevelopmentParameter.UpdateOrientaion(PreviewProcess);

                // 描画範囲を更新し確認
                PreviewProcess.DevelopmentParameter.CorrectPreviewRect();

                // Crop-rotate data is rotated first in image coordinates and then in preview
                // coordinates, using the rect saved above, after CorrectPreviewRect has fixed the
                // new rect.
                RotateCropRotateInfoInImage(PreviewProcess.DevelopmentParameter.RotateDirection);

                RotateCropRotateInfoInPreview(prevRect, PreviewProcess.DevelopmentParameter.RotateDirection);

                // Invalidate rather than Refresh, so the repaint is queued rather than drawn
                // immediately.
                Image.Invalidate();

                this.UpdatePreviewPropertyOverlay();
            }
            finally
            {
                this.previewExchangeLock.ExitReadLock();
            }
        }

        /// <summary>
        /// プレビュー開発サーバから画像変更通知を受信したときの処理
        /// </summary>
        private void PreviewProcessImageChanged(UInt64 id)
        {
            if (!this.previewExchangeLock.TryEnterReadLock(0))
            {
                return;
            }

            try
            {
                if (!ExistsPreviewProcess)
                {
                    return;
                }

                // Each mode rebuilds the back buffer in its own way. Focus, selection and property
                // overlays are refreshed after every branch.
                var mode = GetPreviewSpecialMode();
                switch (mode)
                {
                    case DAPPreviewSpecialMode.CropRotate:
                        // On first use, for a full-view-size image or a rotated image, crop-rotate
                        // info is rebuilt from scratch. The center offset is only reset when the
                        // info is being initialised, and the init flag is cleared so this happens
                        // once.
                        if (this.InitCropRotateInfo || this.IsFullViewSizeImage || this.IsRotateImage)
                        {
                            this.UpdateCropRotateInfo(true);
                            if (this.InitCropRotateInfo)
                            {
                                this.UpdateCenterPointOffset();
                            }
                            this.InitCropRotateInfo = false;

                            CropRotateProcessCropRotateImageEx(true, false);

                            this.UpdateOriginImageOffset();
                            this.UpdateDrawImagePoint();
                        }
                        else
                        {
                            // Otherwise the value read with property ID 0x00010003u replaces
                            // arbitraryAngle, and the buffer is reprocessed without a full update.
                            double prevArbitraryAngle = this.arbitraryAngle;
                            PreviewProcess.GetPropertyDataWithID(0x00010003u, out arbitraryAngle);
                            CropRotateProcessCropRotateImageEx(false, false);

                            // A new angle changes the rotated image's bounds, so the origin, draw
                            // point and center offset are all derived again. With the same angle
                            // only the crop center needs resetting.
                            if (prevArbitraryAngle != this.arbitraryAngle)// 角度が変わっていた場合は、原点を再算出して描画位置を変更
                            {
                                this.UpdateOriginImageOffset();
                                this.UpdateDrawImagePoint();
                                this.UpdateCenterPointOffset();
                            }
                            else// 角度が変わっていない場合、クロップ原点を再設定
                            {
                                UpdateCropCenterPoint();
                            }
                        }
                        
                        // The crop-rotate buffer is drawn at drawImagePoint at its own
                        // PreviewSize, and the update is made on the current thread.
                        Rectangle previewImageDrawRect = new Rectangle(this.drawImagePoint, this.PreviewProcess.PreviewSize);
                        Image.UpdateBackBuffer(this.PreviewProcess, previewImageDrawRect);

                        // For a user crop, the crop rect read with property ID 0x00030100u is
                        // converted into CropRect before the crop overlay is updated.
                        if (IsUserCrop)
                        {
                            JalletorRect cropRect = new JalletorRect();
                            PreviewProcess.GetPropertyDataWithID(0x00030100u, out cropRect);
                            CropRect = cropRect.ConvertToRectangle();
                        }
                        UpdateCropOverlayImageCropArea();
                        Image.Invalidate();
                        break;
                    case DAPPreviewSpecialMode.Brush:
                        {
                            // The brush and default branches capture the thumbnail ID and update
                            // the buffer on the UI thread, skipping the work if the ID has changed
                            // by then.
                            ulong tid = 0;
                            PreviewProcess.GetThumbnailID(out tid);
                            JALLETORUtility.BeginInvokeIfRequired(Image, () =>
                            {
                                ulong thumbnailID = 0;
                                PreviewProcess.GetThumbnailID(out thumbnailID);
                                if (thumbnailID != tid)
                                {
                                    return;
                                }
                                Rectangle brushDrawRect = new Rectangle(this.drawImagePoint, this.PreviewProcess.PreviewSize);
                                this.Image.UpdateBackBuffer(this.PreviewProcess, brushDrawRect);
                                // SetPreviewProcessBrush(false) is called again after the buffer
                                // update.
                                this.SetPreviewProcessBrush(false);
                                this.Image.Invalidate();
                            });
                        }
                        break;
                    default:
                        {
                            ulong tid = 0;
                            PreviewProcess.GetThumbnailID(out tid);
                            JALLETORUtility.BeginInvokeIfRequired(Image, () =>
                            {
                                ulong thumbnailID = 0;
                                PreviewProcess.GetThumbnailID(out thumbnailID);
                                if (thumbnailID != tid)
                                {
                                    return;
                                }
                                this.Image.UpdateBackBuffer(this.PreviewProcess, this.PreviewImageDrawRect);
                                this.Image.Invalidate();
                            });
                        }
                        break;
                }

                UpdateFocusFrameOverlay();
                UpdateSelectFrameOverlay();
                UpdatePreviewPropertyOverlay();
            }
            finally
            {
                this.previewExchangeLock.ExitReadLock();
            }
        }

        /// <summary>
        /// プレビューサーバのセットアップが完了
        /// </summary>
        private void PreviewProcessSetupCompleted()
        {
            if (!this.previewExchangeLock.TryEnterReadLock(0))
            {
                return;
            }

            try
            {
                if (!this.ExistsPreviewProcess)
                {
                    return;
                }

                // The thumbnail ID is only compared while a preview process still exists. If it is
                // gone, the mode handling below still runs.
                Action<ulong> invo = (tid) =>
                {
                    if (this.ExistsPreviewProcess)
                    {
                        ulong thumbnailID = 0;
                        PreviewProcess.GetThumbnailID(out thumbnailID);
                        if (thumbnailID != tid)
                        {
                            return;
                        }
                    }

                    // The mode comes from the EventGetPreviewSpecialMode request. Crop-rotate,
                    // copy stamp and brush report setup completion, and crop-rotate reprocesses
                    // its image first. Other modes do nothing.
                    DAPPreviewSpecialMode specialMode = EventGetPreviewSpecialMode.Request();
                    switch (specialMode)
                    {
                        case DAPPreviewSpecialMode.CropRotate:
                            CropRotateProcessCropRotateImageEx(true, false);
                            EventPreviewSetupCompleted.Request();
                            break;

                        case DAPPreviewSpecialMode.CopyStamp:
                            EventPreviewSetupCompleted.Request();
                            break;
                        case DAPPreviewSpecialMode.Brush:
                            EventPreviewSetupCompleted.Request();
                            break;
                    }
                };

                // The ID is read while the lock is held, then the delegate is marshalled to the UI
                // thread or run directly.
                ulong id = 0;
                PreviewProcess.GetThumbnailID(out id);
                if (Image.InvokeRequired)
                {
                    Image.BeginInvoke(invo, id);
                }
                else
                {
                    invo(id);
                }
            }
            finally
            {
                this.previewExchangeLock.ExitReadLock();
            }
        }

        /// <summary>
        /// プレビュー開発サーバからスクロール用領域通知を受信したときの処理
        /// </summary>
        private void PreviewProcessSetScrollImage(DSFDevelopQuality developQuality, Bitmap dyImage, Bitmap dxImage)
        {
            // As in PreviewProcessReadyImage, the high-definition icon is updated before the lock
            // is tried.
            this.EnableHiDefProcessingImageIcon(developQuality);

            if (!this.previewExchangeLock.TryEnterReadLock(0))
            {
                return;
            }

            try
            {
                if (!ExistsPreviewDevelopParam)
                {
                    return;
                }

                // 回転位置を保持
                PreviewProcess.DevelopmentParameter.SetFirstOrientation(PreviewProcess);

                #region スクロール用領域が届いた時の処理
                // プレビュー作成不可イメージの場合
                if (PreviewProcess.IsInvalidImage)
                {
                    JALLETORUtility.BeginInvokeIfRequired(Image, () =>
                    {
                        // スクロールバーを非表示にする
                        this.EventShowScrollBar.Request(this, false);
                    });
                }

                //プレビューを表示
                if (this.IsPreviewDisplay)
                {
                    // プレビュー作成不可イメージ（＝対象拡張子、処理対象外）、編集不可MOV、RAWのみ対象外
                    bool imageUndevList = CanImageIconDisplay
                         && PreviewProcess.IsImageFile
                         && !PreviewProcess.IsSupportedFile
                         && !PreviewProcess.IsInvalidImage;

                    // 編集不可 MOV
                    bool imageUndevMovList = CanImageIconDisplay
                         && PreviewProcess.IsMovieFile
                         && PreviewProcess.IsSupportedFile
                         && !PreviewProcess.IsInvalidImage;

                    this.SetMovieUneditableIconState(imageUndevList, imageUndevMovList);

                    // SDR　非対象アイコン
                    //  対象
                    //  　HDR/LUTを有効（LUT:「View intermediate proces in HDR/PQ LUTの有効」チェック）
                    //   　かつ
                    //    　編集可能のファイル（プレビュー表示ファイル）かつ
                    //     　画像ファイルの場合
                    this.SetConvertedToSDRIconState(true);
                }

                // The mode is read once and used for both the draw rect and the later
                // SetPreviewSpecialMode call.
                var mode = GetPreviewSpecialMode();
                // Drawing also requires that PreviewProcess is not disposing.
                if (ExistsPreviewDevelopParam &&
                    !PreviewProcess.IsDisposing)
                {
                    var previewImageDrawRect = mode == DAPPreviewSpecialMode.CropRotate ? new Rectangle(this.drawImagePoint, PreviewProcess.PreviewSize) : PreviewImageDrawRect;
                    // UpdatePartialBackBuffer is given the same draw-rect rule as a full update:
                    // drawImagePoint with PreviewSize in crop-rotate mode, and
                    // PreviewImageDrawRect otherwise.
                    Image.UpdatePartialBackBuffer(PreviewProcess, previewImageDrawRect, dyImage, dxImage);
                    Image.Refresh();

                    ShowXYRGB(Image.PointToClient(Cursor.Position));
                }

                // オーバーレイ情報更新
                this.UpdateFocusFrameOverlay();
                // As after a full image, the focus, selection and property overlays are refreshed
                // after the buffer changes.
                this.UpdateSelectFrameOverlay();
                this.UpdatePreviewPropertyOverlay();

                //視点操作中ならその状態で描画
                SetPreviewSpecialMode(mode, false);

                // 回転位置を更新
                PreviewProcess.DevelopmentParameter.UpdateOrientaion(PreviewProcess);

                // ユーザクロップのリンク
                this.IsUserCrop = !IsFullViewSizeImage;
                #endregion
            }
            finally
            {
                this.previewExchangeLock.ExitReadLock();
            }
        }
        #endregion
    }
}
