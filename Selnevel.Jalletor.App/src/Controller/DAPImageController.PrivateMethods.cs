/*
 * Keeps an image preview's copy-stamp coordinates, scroll bars, padding, overlay icons and pixel
 * readout in step with the preview process that renders the image. After a rotate, the rotation
 * helpers remap the copy-stamp source point and offset, once in image space and once in
 * preview-area space. CreatePreviewImage rebuilds the rendered preview under a reentrancy flag,
 * and ScrollBarVisibleTest predicts which scroll bars a new view size would need.
 * InitImageControllerNotifyEventHandler builds the request/notify objects the controller raises,
 * and paired Add/Remove methods attach and detach handlers on the image view and on the preview
 * process. Overlay helpers add or drop icons and then invalidate the view, while ShowXYRGB and the
 * special-mode helpers read pixel values and decide which editing mode the preview may use.
 */
namespace Selnevel.Jalletor.App.Controller
{
    #region using

    using Selnevel.Jalletor.App.Utility;
    using Selnevel.Jalletor.App.View.Layout;
    using Selnevel.Jalletor.Dcf.Utility;
    using static Selnevel.Jalletor.Dsf.DPPMWare;
    using Selnevel.Jalletor.Dsf.Image;
    using Selnevel.Jalletor.Dsf.Image.Preview;
    using Selnevel.Jalletor.Dsf.Utility;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Selnevel.Jalletor.Common.Resource;
    using Selnevel.Jalletor.Common.Utility;
    using Selnevel.Jalletor.Dsf.Image.Thumbnail;
    using Selnevel.Jalletor.Dsf.HDR;
    using Selnevel.Jalletor.App.View.View.ImagePreview.Overlay;
    using Selnevel.Jalletor.Common;
    using Selnevel.Jalletor.App.View.View.ImagePreview.MouseEvent;
    using Selnevel.Jalletor.App.View.View;
    using System.Drawing.Imaging;
    using Selnevel.Jalletor.App.View;
    using Selnevel.Jalletor.Dsf.View;
    using Selnevel.Jalletor.App.View.Layout;

    using DSFTIFFTag = Selnevel.Jalletor.Dsf.IO.TIFF.DSFTIFFTag;
    using Dsf.Print;
    using Selnevel.Jalletor.Dsf.IO.TIFF;

    #region using entity
    using AFPointAreaType = Dsf.Utility.DSFAreaFrame;
    #endregion
    #endregion

    /// <summary>
    /// 画像表示を行うコントローラークラス
    /// </summary>
    public partial class DAPImageController
    {
        #region プライベートメソッド
        ///------------------------------------------------------------------------
        /// <summary>
        ///   回転方向に応じてコピースタンプの情報を補正する.</summary>
        /// <param name="rotateDirection">回転方向</param>
        /// <remarks>
        ///   更新完了タイミングにエントリする</remarks>
        ///------------------------------------------------------------------------
        private void RotateCropRotateInfoInImage(JALLETORRotateDirection rotateDirection)
        {
            // Without development parameters there is nothing to remap, and RotateNone would leave
            // every coordinate where it is, so both cases return before any property is read.
            if (!ExistsPreviewDevelopParam || rotateDirection == JALLETORRotateDirection.RotateNone)
            {
                return;
            }

            JalletorSize formerSize;
            // The width and height read under this property ID define the frame that the source
            // point is rotated within. The value is read from the preview process on each call
            // rather than cached.
            this.PreviewProcess.GetPropertyDataWithID(196610u, out formerSize);

            // The frame is scaled by PreviewImageRatio so that it matches the scaled image
            // coordinates of the stamp point. For example, a 6000x4000 size at ratio 0.25 gives a
            // 1500x1000 rectangle at origin 0,0.
            float scale = this.PreviewProcess.DevelopmentParameter.PreviewImageRatio;
            Rectangle fomerRect = new Rectangle(0, 0, (int)(formerSize.width * scale), (int)(formerSize.height * scale));
            // A point needs the frame because rotating it moves it relative to the frame's edges.
            // The offset on the next line is a relative vector, so it is rotated by direction
            // alone.
            this.CopyStampSrcPointInImage = this.CopyStampSrcPointInImage.RotatePoint(fomerRect, rotateDirection);
            this.CopyStampOffsetInImage = this.CopyStampOffsetInImage.RotateOffset(rotateDirection);
        }

        ///------------------------------------------------------------------------
        /// <summary>
        ///   回転方向に応じてコピースタンプの情報を補正する.</summary>
        /// <param name="beforeRotateImageRect">回転前の領域</param>
        /// <param name="rotateDirection">回転方向</param>
        /// <remarks>
        ///   更新完了タイミングが回転ボタン押された時のみなため,
        ///   CreatePreviewImageは不要</remarks>
        ///------------------------------------------------------------------------
        private void RotateCropRotateInfoInPreview(Rectangle beforeRotateImageRect, JALLETORRotateDirection rotateDirection)
        {
            // Same guard as the image-space version: without parameters or with RotateNone, the
            // preview-space point and offset stay as they are.
            if (!ExistsPreviewDevelopParam || rotateDirection == JALLETORRotateDirection.RotateNone)
            {
                return;
            }

            //変更前の表示領域のサイズ
            var formerPreviewAreaSize = this.PreviewProcess.DevelopmentParameter.PreviewAreaSize;

            //マウスポインタの位置を回転前の原点に移動した場合の座標
            Point formerMove = this.CopyStampSrcPointInPreview.Subtraction((formerPreviewAreaSize.Width - beforeRotateImageRect.Width) / 2,
                                                                           (formerPreviewAreaSize.Height - beforeRotateImageRect.Height) / 2);

            //回転後の変更後の領域
            var afterPreviewImageRect = this.PreviewProcess.DevelopmentParameter.PreviewImageRect;

            // Before this call, the point was moved from preview-area coordinates to
            // image-relative ones by subtracting the centering margin, which is half the gap
            // between the area and the old image. For example, a 1000x800 area with a 600x400
            // image has a margin of (200,200), so a source point at (300,250) becomes (100,50).
            // The point is then rotated using both the old and the new image sizes.
            Point newSrcPoint = RotatePointInPreview(formerMove, beforeRotateImageRect.Size, afterPreviewImageRect.Size, rotateDirection);
            // The new centering margin comes from the same area size but from the rotated image's
            // size. For example, a 400x600 image in a 1000x800 area gives a margin of (300,100),
            // which is added back to bring the point into area coordinates again.
            this.CopyStampSrcPointInPreview = newSrcPoint.Addition((formerPreviewAreaSize.Width - afterPreviewImageRect.Width) / 2,
                                                                   (formerPreviewAreaSize.Height - afterPreviewImageRect.Height) / 2);

            // The offset is the vector between source and destination, so no centering margin is
            // applied to it. It is only passed through the rotation together with the old and new
            // image sizes.
            this.CopyStampOffsetInPreview = RotateOffsetInPreview(this.CopyStampOffsetInPreview, beforeRotateImageRect.Size, afterPreviewImageRect.Size, rotateDirection);
        }

        ///------------------------------------------------------------------------
        /// <summary>
        ///   描画用のプレビュー画像を作成 </summary>
        /// <param name="updateScrollBar">VScrollを更新するかどうか</param>
        /// <param name="syncPosition">位置を同期するかどうか</param>
        ///------------------------------------------------------------------------
        public void CreatePreviewImage(bool updateScrollBar, bool syncPosition = true)
        {
            // CreateStoped works as a reentrancy flag. While a build is running, any nested call,
            // such as one set off by the scroll-bar request below, returns at once instead of
            // starting a second build.
            if (!ExistsPreviewDevelopParam || this.CreateStoped)
            {
                return;
            }

            try
            {
                // The flag is set before any work and cleared in finally. If it were not cleared
                // there, an exception from the preview process would leave the flag set and block
                // every later rebuild.
                this.CreateStoped = true;
                if (updateScrollBar && IsPreviewDisplay)
                {
                    // Scroll-bar visibility is requested before the image is built, and bar
                    // positions are updated only after the build. The bars show only outside fit
                    // mode and only when NeedToZoomDisplay holds.
                    this.EventShowScrollBar.Request(this, !this.PreviewProcess.DevelopmentParameter.PreviewImageFit && NeedToZoomDisplay);
                }

                this.PreviewProcess.CreatePreviewImage();
                // The navigator is sent the new position after every build, whether or not the
                // scroll bars were touched.
                PreviewPositionToNavigator();

                if (updateScrollBar && IsPreviewDisplay)
                {
                    // Passing the negated fit flag means scroll positions are applied only when
                    // not fitting; syncPosition is forwarded as given.
                    UpdateScrollBarPosition(!this.PreviewProcess.DevelopmentParameter.PreviewImageFit, syncPosition);
                }

            }
            finally
            {
                this.CreateStoped = false;
            }
        }

        ///------------------------------------------------------------------------
        /// <summary>
        /// 指定領域で新規表示した時にスクロールバー表示が発生するなら, 調整した結果を返す</summary>
        ///------------------------------------------------------------------------
        public Size ScrollBarVisibleTest(Size newSize, out bool showVScrollBar, out bool showHScrollBar)
        {
            // Both outputs are cleared first, so every early return reports that neither bar is
            // needed.
            showVScrollBar = false;
            showHScrollBar = false;

            // In fit mode, and for invalid, unsupported or movie files, the view never scrolls, so
            // the requested size is returned unchanged.
            if (!ExistsPreviewDevelopParam
                || this.PreviewProcess.DevelopmentParameter.PreviewImageFit
                || PreviewProcess.IsInvalidImage
                || !PreviewProcess.IsSupportedFile
                || PreviewProcess.IsMovieFile)
            {
                return newSize;
            }

            // MovableRect's size is the extent the image can move over. A bar is needed on any
            // axis where that extent is larger than the view.
            Size newRect = PreviewProcess.DevelopmentParameter.MovableRect.Size;

            showVScrollBar = newRect.Height > newSize.Height;
            showHScrollBar = newRect.Width > newSize.Width;
            if (!showVScrollBar && !showHScrollBar)
            {
                return newSize;
            }
            Size tmpSize = newSize;
            // A second pass is needed because one bar takes space and may make the other
            // necessary. For example, with a view of 800x600, an extent of 790x700 and bars 17
            // thick, the first pass finds only the vertical bar. The width then shrinks to 783,
            // the horizontal bar becomes needed too, and the result is 783x583.
            tmpSize.Width -= showVScrollBar ? DAPConst.VScrollbarWidth : 0;
            tmpSize.Height -= showHScrollBar ? DAPConst.HScrollbarHeight : 0;
            showVScrollBar = newRect.Height > tmpSize.Height;
            showHScrollBar = newRect.Width > tmpSize.Width;
            // The returned size subtracts the bars found in the second pass from the original
            // newSize, not from tmpSize, so each bar is taken off exactly once.
            return new Size(newSize.Width - (showVScrollBar ? DAPConst.VScrollbarWidth : 0),
                            newSize.Height - (showHScrollBar ? DAPConst.HScrollbarHeight : 0));
        }

        ///------------------------------------------------------------------------
        /// <summary>
        ///   画像表示部の周りの余白を設定する。</summary>
        /// <param name="paddingType">余白に色を設定するか背景色を描画するか</param>
        /// <param name="paddingSize">余白のサイズ(px)</param>
        ///------------------------------------------------------------------------
        public void SetPadding(JALLETORSplitPaddingType paddingType, int paddingSize)
        {
            // The values are kept on the controller even when no development parameters exist. The
            // parameters are updated only when they are present.
            this.paddingType = paddingType;
            this.paddingSize = paddingSize;

            if (ExistsPreviewDevelopParam)
            {
                this.PreviewProcess.DevelopmentParameter.PaddingType = paddingType;
                this.PreviewProcess.DevelopmentParameter.PaddingSize = paddingSize;
            }
        }

        /// <summary>
        /// Creates a new request/notify object for every event the controller raises. The
        /// WithResult variants let the controller ask its owner for a value, such as the special
        /// mode, grid visibility or window type, and this must run before any code calls Request on
        /// these events.
        /// </summary>
        private void InitImageControllerNotifyEventHandler()
        {
            this.EventShowScrollBar                 = new DAPEventRequestNotify<DAPImageController, bool>();
            this.EventZoomModeChanged               = new DAPEventRequestNotify<DAPImageController, Point>();
            this.EventPositionChanged               = new DAPEventRequestNotify<DAPImageController, Rectangle, Rectangle, DSFPreviewActionType, bool>();
            this.EventPreviewToNavigator            = new DAPEventRequestNotify<Rectangle, Rectangle, Rectangle, float, ulong>();

            this.EventCopyStampSetMode              = new DAPEventRequestNotify<DAPCopyStampMode>();
            this.EventCopyStampRadiusChanged        = new DAPEventRequestNotify<int>();
            this.EventPartAdjustmentFeatherChanged  = new DAPEventRequestNotify<int>();
            this.EventPartAdjustmentGroupState      = new DAPEventRequestNotify<bool[], bool[]>();

            this.EventCopyStampCapability           = new DAPEventRequestNotify<bool, bool, bool, bool, bool>();
            this.EventSetImageCropAreaRaitoProperty = new DAPEventRequestNotify<Rectangle, bool, bool, bool>();
            this.EventSmallWindowButtonSelectChanged = new DAPEventRequestNotify<bool>();

            this.EventPreviewMouseMove              = new DAPEventRequestNotify<Point>();

            this.EventClickWhiteBalanceRGBGammaModeChanged = new DAPEventRequestNotify<DSFClickType>();
            this.EventGetClickWhiteBalanceRGBGammaMode     = new DAPEventRequestNotifyWithResult<DSFClickType>();
            this.EventSetClickWhiteBalanceRGBGamma         = new DAPEventRequestNotify<DSFClickType, DSFProcessObject, Point, bool, bool>();
            this.EventSetMousePointXYRGB                   = new DAPEventRequestNotify<bool, Point, uint, uint, uint>();
            this.EventGetPreviewSpecialMode                = new DAPEventRequestNotifyWithResult<DAPPreviewSpecialMode>();

            this.EventCropRotateChangeArbitraryAngle       = new DAPEventRequestNotify<double, Rectangle, bool, bool, bool>();

            this.EventGetWindowType              = new DAPEventRequestNotifyWithResult<DAPWindowType>();
            this.EventGetContextMenuStripNomal   = new DAPEventRequestNotifyWithResult<Tuple<ContextMenuStrip, DAPContextMenu[]>>();
            this.EventGetContextMenuStripQct     = new DAPEventRequestNotifyWithResult<Tuple<ContextMenuStrip, DAPContextMenu[]>>();
            this.EventGetContextMenuStripTrimming = new DAPEventRequestNotifyWithResult<Tuple<ContextMenuStrip, DAPContextMenu[]>>();

            this.EventChangePreviewFocusImage    = new DAPEventRequestNotify<DAPImageController>();
            this.EventPreviewFocusChanged        = new DAPEventRequestNotify<DAPImageController>();
            this.EventPreviewSetupCompleted      = new DAPEventRequestNotify();
            this.EventGetGridVisible             = new DAPEventRequestNotifyWithResult<bool>();
            this.EventGetGridInterval            = new DAPEventRequestNotifyWithResult<int>();
            this.EventGetAFFrameVisible          = new DAPEventRequestNotifyWithResult<bool>();
            this.EventGetAFFrameFocusOnly        = new DAPEventRequestNotifyWithResult<bool>();
            this.EventGetPreviewPropertyRecipe   = new DAPEventRequestNotifyWithResult<string>();
            this.EventGetPreviewPropertyExif     = new DAPEventRequestNotifyWithResult<string>();

            // 回転ボタン押下時
            this.EventContextMenuRotateImage     = new DAPEventRequestNotify<ulong, bool>();
            // チェックマーク変更時
            this.EventContextMenuSetCheckmark    = new DAPEventRequestNotify<ulong, int>();
            // レーティング変更時
            this.EventContextMenuSetRating       = new DAPEventRequestNotify<ulong, int>();
            // ピクチャースタイル全項目コピー
            this.EventContextMenuRecipeFullCopy = new DAPEventRequestNotify<ulong>();
            // ピクチャースタイル個別コピー
            this.EventContextMenuRecipeSelectCopy = new DAPEventRequestNotify<ulong, bool>();
            // ピクチャースタイル貼り付け
            this.EventContextMenuRecipePaste = new DAPEventRequestNotify<ulong>();
            // ピクチャースタイル保存
            this.EventContextMenuRecipeSave = new DAPEventRequestNotify<ulong>();
            // ピクチャースタイル読込
            this.EventContextMenuRecipeRead = new DAPEventRequestNotify<ulong>();
            // トリミングサイズと切り出し位置のクリア
            this.EventContextMenuClearCropInfo = new DAPEventRequestNotify<ulong>();
            // 切り出し設定取り消し
            this.EventContextMenuRevertCropInfo = new DAPEventRequestNotify<ulong>();

            this.EventCreateBeforePreviewProcess = new DAPEventRequestNotifyWithResult<DSFImageObject>();
            this.EventChangePreviewImageScale = new DAPEventRequestNotify<float>();

            this.EventGetPreviewControlPanel  = new DAPEventRequestNotifyWithResult<Jalletor.App.View.View.ImagePreviewBar.DAPImageBarView>();
            this.EventHasFocusImage = new DAPEventRequestNotifyWithResult<ulong, bool>();
            this.EventGetPreviewDisplayType = new DAPEventRequestNotifyWithResult<DAPPreviewDisplayType>();
            this.EventIsActiveWindow = new DAPEventRequestNotifyWithResult<bool>();

            this.EventGetQuickCheckPaletteRatio = new DAPEventRequestNotifyWithResult<float>();
            this.EventRefreshThumbnail   = new DAPEventRequestNotify();

            this.EventChangeSystemMonitorProfile = new DAPEventRequestNotify<DAPMonitorProfileWindowType, bool>();
            this.EventIsSyncPosition = new DAPEventRequestNotifyWithResult<bool>();
            this.EventGetSyncPreviewPositionRatio = new DAPEventRequestNotifyWithResult<DAPImageController, PointF>();
            this.EventGetFocusThumbnailIndex = new DAPEventRequestNotifyWithResult<int>();
            this.EventGetThumbnailCount = new DAPEventRequestNotifyWithResult<int>();
            this.EventCanDrawToHDRView = new DAPEventRequestNotifyWithResult<DSFPreviewProcess, bool>();

            // Both mouse-event interfaces start in Normal mode. Each one is created with the
            // controller and with its own field passed by ref.
            this.mouseEventIF = DAPPreviewMouseEvent.CreatePreviewMouseEvent(
                DAPPreviewSpecialMode.Normal, this, ref this.mouseEventIF);
            this.mouseEventIFSpecialCursorMode = DAPPreviewMouseEvent.CreatePreviewMouseEvent(
                DAPPreviewSpecialMode.Normal, this, ref this.mouseEventIFSpecialCursorMode);
            this.EventGetSystemPropertyDataHasHEVCDecoder = new DAPEventRequestNotifyWithResult<bool>();
        }

        /// <summary>
        /// Keep this list identical to the one in RemoveImageNotifyEventHandler. A handler left
        /// attached keeps the controller reachable from the image view, and attaching twice would
        /// deliver every event twice.
        /// </summary>
        private void AddImageNotifyEventHandler()
        {
            Image.OnImageSizeChanged += OnImageSizeChanged;
            Image.OnImageMouseDown += OnImageMouseDown;
            Image.OnImageMouseMove += OnImageMouseMove;
            Image.OnImageMouseUp += OnImageMouseUp;
            Image.OnImageMouseEnter += OnImageMouseEnter;
            Image.OnImageMouseLeave += OnImageMouseLeave;
            Image.OnImageMouseWheel += OnImageMouseWheel;
            Image.OnImageProcessCmdKey += OnImageProcessCmdKey;
            Image.OnImageKeyDown += OnImageKeyDown;
            Image.OnImageKeyUp += OnImageKeyUp;

            // 特別カーソルモード中にドラッグ表示の許可変更
            Image.EventEnableSpecialCursorModeDragImage += NotifyEnableSpecialCursorModeDragImage;
        }

        /// <summary>
        /// Each -= here undoes a += in AddImageNotifyEventHandler, including the handler for
        /// allowing drag while in special cursor mode.
        /// </summary>
        private void RemoveImageNotifyEventHandler()
        {
            Image.OnImageSizeChanged -= OnImageSizeChanged;
            Image.OnImageMouseDown -= OnImageMouseDown;
            Image.OnImageMouseMove -= OnImageMouseMove;
            Image.OnImageMouseUp -= OnImageMouseUp;
            Image.OnImageMouseEnter -= OnImageMouseEnter;
            Image.OnImageMouseLeave -= OnImageMouseLeave;
            Image.OnImageMouseWheel -= OnImageMouseWheel;
            Image.OnImageProcessCmdKey -= OnImageProcessCmdKey;
            Image.OnImageKeyDown -= OnImageKeyDown;
            Image.OnImageKeyUp -= OnImageKeyUp;

            // 特別カーソルモード中にドラッグ表示の許可変更
            Image.EventEnableSpecialCursorModeDragImage -= NotifyEnableSpecialCursorModeDragImage;
        }

        /// <summary>
        /// Without a preview process there are no events to attach to. The handlers cover readiness
        /// of properties and image, HDR support, property and image changes, setup completion and
        /// scroll images.
        /// </summary>
        private void AddPreviewProcessNotifyEventHandler()
        {
            if (!ExistsPreviewProcess)
            {
                return;
            }

            this.PreviewProcess.EventPreviewReadyProperty.Notify += PreviewProcessReadyProperty;
            this.PreviewProcess.EventPreviewReadyImage.Notify += PreviewProcessReadyImage;
            this.PreviewProcess.EventPreviewReadyImageEX.Notify += PreviewProcessReadyImageEX;
            this.PreviewProcess.EventUpdateIsHDRSupport.Notify += PreviewProcessUpdateIsHDRSupport;
            this.PreviewProcess.EventPreviewPropertyChanged.Notify += PreviewProcessPropertyChanged;
            this.PreviewProcess.EventPreviewImageChanged.Notify += PreviewProcessImageChanged;
            this.PreviewProcess.EventPreviewSetupCompleted.Notify += PreviewProcessSetupCompleted;
            this.PreviewProcess.EventPreviewSetScrollImage.Notify += PreviewProcessSetScrollImage;
        }

        /// <summary>
        /// Mirrors AddPreviewProcessNotifyEventHandler and needs the same preview process that the
        /// handlers were attached to, so this should run before PreviewProcess is replaced.
        /// </summary>
        private void RemovePreviewProcessNotifyEventHandler()
        {
            if (!ExistsPreviewProcess)
            {
                return;
            }

            this.PreviewProcess.EventPreviewReadyProperty.Notify -= PreviewProcessReadyProperty;
            this.PreviewProcess.EventPreviewReadyImage.Notify -= PreviewProcessReadyImage;
            this.PreviewProcess.EventPreviewReadyImageEX.Notify -= PreviewProcessReadyImageEX;
            this.PreviewProcess.EventUpdateIsHDRSupport.Notify -= PreviewProcessUpdateIsHDRSupport;
            this.PreviewProcess.EventPreviewPropertyChanged.Notify -= PreviewProcessPropertyChanged;
            this.PreviewProcess.EventPreviewImageChanged.Notify -= PreviewProcessImageChanged;
            this.PreviewProcess.EventPreviewSetupCompleted.Notify -= PreviewProcessSetupCompleted;
            this.PreviewProcess.EventPreviewSetScrollImage.Notify -= PreviewProcessSetScrollImage;
        }

        private void UpdateMovableZoomImageRect()
        {
            if (!ExistsPreviewDevelopParam)
            {
                return;
            }

            uint errNo = 2u;
            JalletorRect newMovableZoomImageRect = new JalletorRect();

            if (ExistsPreviewProcess)
            {
                // When the preview has a parent image, the movable zoom rectangle is read from the
                // parent under the same property ID. Otherwise it is read from the preview process
                // itself.
                if (this.PreviewProcess.ParentImage != null)
                {
                    errNo = this.PreviewProcess.ParentImage.GetPropertyDataWithID(
                        196864u,
                        out newMovableZoomImageRect);
                }
                else
                {
                    errNo = this.PreviewProcess.GetPropertyDataWithID(
                        196864u,
                        out newMovableZoomImageRect);
                }
            }

            // The development parameters change only when the read succeeds by IsOK; otherwise the
            // earlier movable zoom rectangle stays in place.
            if (IsOK(errNo))
            {
                // The JalletorRect is converted to a Rectangle before it is stored in the development
                // parameters.
                this.PreviewProcess.DevelopmentParameter.UpdateMovableZoomImageRect(newMovableZoomImageRect.ConvertToRectangle());
            }
        }

        /// <summary>
        /// DSFHigh means the high-quality develop has finished, so the progress animation stops,
        /// its icon is removed and the view repaints. Any other quality shows or keeps the progress
        /// icon.
        /// </summary>
        private void EnableHiDefProcessingImageIcon(DSFDevelopQuality developQuality)
        {
            //DSFDevelopQuality: DSFUndecided,DSFLow, DSFMiddle, DSFHigh
            if (developQuality == DSFDevelopQuality.DSFHigh)
            {
                animationTimer.Stop();
                RemoveOverlay<DAPHiDefImageProgressIconOverlay>();
                Image.Invalidate();
            }
            else
            {
                CreateOverlay<DAPHiDefImageProgressIconOverlay>(
                    (overlay) =>
                    {
                        // The frame count is copied from the overlay only while the timer is
                        // stopped, leaving a running animation's count untouched.
                        if (!animationTimer.Enable)
                        {
                            animationTimer.FrameCount = overlay.FameCount;
                        }

                        // DSFUndecided selects the small processing image, while DSFLow and
                        // DSFMiddle use the regular one.
                        overlay.UseSmallProcessingImage = (developQuality == DSFDevelopQuality.DSFUndecided);
                    });

                // The timer is started after the overlay exists, so the first tick can find it
                // through ExistsOverlay.
                animationTimer.Start();
            }
        }

        /// <summary>
        /// Each tick stores the timer's current frame on the progress overlay, then repaints only
        /// that overlay's last drawn rectangle rather than the whole view.
        /// </summary>
        private void animationTimer_Tick(object sender, DCFAnimationTimerEventArgs e)
        {
            var overlay = ExistsOverlay<DAPHiDefImageProgressIconOverlay>();

            if (overlay != null)
            {
                overlay.CurrentFrame = e.CurrentFrame;
            }

            try
            {
                // The repaint goes through Invoke onto the control's thread. This happens only
                // when the tick arrives from another thread.
                if (Image != null && Image.InvokeRequired)
                {
                    Image.Invoke(new Action(
                   () =>
                   {
                       try
                       {
                           // The checks are repeated inside the invoked action because the control
                           // may be disposed, or be disposing, between queuing and running. An
                           // empty LastDrawRect means the overlay has not been drawn yet, so there
                           // is nothing to repaint.
                           if (Image != null && !Image.IsDisposed && !Image.Disposing && overlay != null && overlay.LastDrawRect != Rectangle.Empty)
                           {
                               Image.Invalidate(overlay.LastDrawRect);
                           }
                       }
                       catch
                       {
                           // 終了直後にエラーになる場合があるので握りつぶす
                       }
                   }));
                }
            }
            catch
            { }
        }

        /// <summary>
        /// The SDR-conversion icon appears only when all five conditions hold: an image exists,
        /// VisibleHDRIcon is set, a preview process exists, it reports IsConvertedToSDR, and the
        /// user setting for the HDR icon on the preview is on. Otherwise the icon is removed.
        /// </summary>
        private void SetConvertedToSDRIconState(bool isExistImage = true)
        {
            //HDRフラグともにDPP設定でHDRアイコンを表示するかどうか
            if (isExistImage && VisibleHDRIcon && PreviewProcess != null && PreviewProcess.IsConvertedToSDR && Jalletor.App.Properties.Settings.Default.HDRIconOnPreview)
            {
                CreateOverlay<DAPConvertedToSDRIconOverlay>();
            }
            else
            {
                RemoveOverlay<DAPConvertedToSDRIconOverlay>();
            }

            //アイコンが消えた場合Img再描画しないと表示が残ってしまう
            if (Image != null)
            {
                Image.Invalidate();
            }
        }

        /// <summary>
        /// The HDR view controller is given this preview's thumbnail ID before it recomputes
        /// whether HDR display is possible. Nothing happens when there is no HDR view controller.
        /// </summary>
        public void UpdateCanHDRImageDisplay()
        {
            if (hdrViewController != null)
            {
                ulong imageID = this.GetThumbnailID();
                hdrViewController.ThumbnailID = imageID;

                hdrViewController.UpdateCanHDRImageDisplay();
            }
        }

        /// <summary>
        /// Registers this preview's thumbnail ID with the shared HDR view manager, then asks every
        /// registered view controller to recompute whether it can show HDR.
        /// </summary>
        public void SetFocusedIndex()
        {
            var manager = DSFHDRViewManager.Instance;

            if (manager != null && PreviewProcess != null)
            {
                var focusedIDList = manager.HDRThumbnailIDList;

                if (focusedIDList != null)
                {
                    ulong imageID = 0;
                    this.PreviewProcess.GetThumbnailID(out imageID);

                    // The Contains check keeps an ID from being registered twice; the local HDR
                    // controller's ID is updated only when a new ID is added.
                    if (!focusedIDList.Contains(imageID))
                    {
                        manager.SetHDRThumbnailID(imageID);
                        hdrViewController.ThumbnailID = imageID;
                    }
                }
            }

            if (manager != null)
            {
                // This loop runs even when PreviewProcess is null, so the other views still
                // refresh their HDR state.
                foreach (DSFHDRViewController viewController in manager.ControllerList)
                {
                    viewController.UpdateCanHDRImageDisplay();
                }
            }
        }

        /// <summary>
        /// When the timer fires, the file-name flag is cleared and the view repainted. Nothing
        /// happens if the overlay is already gone.
        /// </summary>
        void fileNameHiddenTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            var overlay = this.ExistsOverlay<DAPFileNameOverlay>();

            if (overlay != null)
            {
                overlay.DrawFileName = false;
                Image.Invalidate();
            }
        }

        /// <summary>
        /// Same pattern for the part-adjustment caution: the flag is cleared and the view repainted
        /// only while the overlay exists.
        /// </summary>
        void partAdjustmentHideTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            var overlay = this.ExistsOverlay<DAPPartAdjustmentOverlay>();

            if (overlay != null)
            {
                overlay.DrawPartAdjustmentCaution = false;
                Image.Invalidate();
            }
        }

        /// <summary>
        /// Chooses among three states: uneditable shows the overlay with the movie icon off, a
        /// movie shows it with the icon on, and anything else removes it. The uneditable case is
        /// checked first, so it wins when both flags are true.
        /// </summary>
        private void SetMovieUneditableIconState(bool uneditable, bool isMovie)
        {
            Action<DAPMovieUneditableIconOverlay> updateOverlay = null;

            if (uneditable)
            {
                updateOverlay = (overlay) =>
                {
                    overlay.IsMovieIconDisplay = false;
                };

                // 先に作成しているので、再作成してアップデートする。
                RemoveOverlay<DAPMovieUneditableIconOverlay>();
                CreateOverlay<DAPMovieUneditableIconOverlay>(updateOverlay);
            }
            else if (isMovie)
            {
                // Removing before creating ensures the movie-icon flag is applied to a newly
                // created overlay.
                updateOverlay = (overlay) =>
                {
                    overlay.IsMovieIconDisplay = true;
                };

                // 動画を編集不可の画像で上書きしてはいけないのでRemoveしてから上書きする。
                RemoveOverlay<DAPMovieUneditableIconOverlay>();
                CreateOverlay<DAPMovieUneditableIconOverlay>(updateOverlay);
            }
            else
            {
                RemoveOverlay<DAPMovieUneditableIconOverlay>();
            }

            // The view repaints in all three branches, so a removed overlay does not stay on
            // screen.
            Image.Invalidate();
        }

        /// <summary>
        /// Reports the image coordinate and RGB value under the mouse through
        /// EventSetMousePointXYRGB. Previews without focus are skipped entirely.
        /// </summary>
        private void ShowXYRGB(Point mousePoint)
        {
            if (!HasFocusImage)
            {
                return;
            }

            uint err = 0;
            bool inImage = false;
            // These defaults mean "not over the image": the point is (-1,-1) and the colour is
            // zero. They are sent unchanged when the mouse is outside the image.
            Point pointInImage = new Point(-1, -1);
            uint red = 0;
            uint green = 0;
            uint blue = 0;

            if (this.ExistsPreviewDevelopParam
                && PreviewProcess.IsImageFile
                && PreviewProcess.IsSupportedFile
                && !PreviewProcess.IsInvalidImage)
            {
                DAPPreviewSpecialMode specialMode = this.EventGetPreviewSpecialMode.Request();
                if (specialMode == DAPPreviewSpecialMode.CropRotate)
                {
                    // 画像領域以外では表示を行わない。
                    var imageArea = CalcImageDrawFitRect().Location;
                    Point pointPreviewImage = mousePoint;
                    // In crop-rotate mode, the fitted draw rectangle's origin is subtracted and
                    // the result divided by CropRectRatio. For example, a mouse at (250,150) with
                    // origin (50,50) and ratio 0.5 maps to (400,200).
                    pointPreviewImage.X = (int)((pointPreviewImage.X - imageArea.X) / this.CropRectRatio);
                    pointPreviewImage.Y = (int)((pointPreviewImage.Y - imageArea.Y) / this.CropRectRatio);

                    // With a user crop, the mouse must also lie inside the fitted crop draw
                    // rectangle. The preview process then checks whether the mapped point falls on
                    // the rotated image.
                    if ((this.IsUserCrop == false) || this.FitCropImageDrawRect.Contains(mousePoint))
                    {
                        if (this.PreviewProcess.CropRotateCheckPosition(pointPreviewImage, this.CropRect))
                        {
                            inImage = true;
                            pointInImage = pointPreviewImage;
                        }
                    }
                }
                else
                {
                    // In other modes, the point counts only inside PreviewImageDrawRect. It is
                    // then mapped to image coordinates with the current fit setting.
                    if (this.PreviewImageDrawRect.Contains(mousePoint))
                    {
                        inImage = true;
                        pointInImage = this.CalcMousePointInImage(mousePoint, PreviewProcess.DevelopmentParameter.PreviewImageFit, true);
                    }
                }

                if (inImage)
                {
                    JalletorRGB rgb;
                    // The colour stays zero if this read fails. A failed read also keeps the event
                    // below from being raised.
                    err = this.PreviewProcess.GetFullviewRGB(pointInImage, out rgb);
                    if (IsOK(err))
                    {
                        red = rgb.R;
                        green = rgb.G;
                        blue = rgb.B;
                    }

                    // The pixel is read before this shift, so only the reported coordinates are
                    // offset by the zoom rectangle's origin, passed through Division with the
                    // ratio. The ratio is 1 in fit mode, and crop-rotate points are reported
                    // without this shift.
                    if (specialMode != DAPPreviewSpecialMode.CropRotate)
                    {
                        float ratio = PreviewProcess.DevelopmentParameter.PreviewImageFit ? 1 :
                            PreviewProcess.DevelopmentParameter.PreviewImageRatio;
                        pointInImage.Offset(
                            -PreviewProcess.DevelopmentParameter.ZoomImageRect.X.Division(ratio),
                            -PreviewProcess.DevelopmentParameter.ZoomImageRect.Y.Division(ratio));
                    }
                }
            }

            if (IsOK(err))
            {
                EventSetMousePointXYRGB.Request(inImage, pointInImage, red, green, blue);
            }
        }

        /// <summary>
        /// 現在のプレビューの特別モードを取得する.
        /// </summary>
        private DAPPreviewSpecialMode GetPreviewSpecialMode()
        {
            // Normal is the result when no special-mode event object exists.
            DAPPreviewSpecialMode specialMode = DAPPreviewSpecialMode.Normal;
            if (this.EventGetPreviewSpecialMode != null)
            {
                // 特殊キャンバス中か?
                specialMode = this.EventGetPreviewSpecialMode.Request();

                // The mode from the owner can be lowered to Normal by the file checks in
                // CheckPreviewSpecialMode.
                specialMode = CheckPreviewSpecialMode(specialMode);
            }

            return specialMode;
        }

        /// <summary>
        /// 現在のプレビューの特別モードを確認する.
        /// </summary>
        /// <param name="specialMode">確認するプレビューの特別モードが確認できる</param>
        private DAPPreviewSpecialMode CheckPreviewSpecialMode(DAPPreviewSpecialMode specialMode)
        {
            // A missing process, a non-image file, an unsupported file or an invalid image all
            // force Normal, whatever mode was requested.
            if (!ExistsPreviewProcess || !PreviewProcess.IsImageFile || !PreviewProcess.IsSupportedFile || PreviewProcess.IsInvalidImage)
            {
                specialMode = DAPPreviewSpecialMode.Normal;
            }

            // Only CropRotate, CopyStamp and Brush are checked further; any other mode passes
            // through unchanged.
            if (specialMode == DAPPreviewSpecialMode.CropRotate ||
                specialMode == DAPPreviewSpecialMode.CopyStamp ||
                specialMode == DAPPreviewSpecialMode.Brush)
            {
                // cipの時頭補正がかかっていない
                if (PreviewProcess.IsCipFile)
                {
                    var hasPBRCache = PreviewProcess.HasPBRCache;
                    // HasPBRCache is nullable, and an unknown (null) value is treated the same as
                    // no cache, dropping the mode to Normal.
                    if (!hasPBRCache.HasValue || hasPBRCache.Value == false)
                    {
                        specialMode = DAPPreviewSpecialMode.Normal;
                    }
                }
            }

            return specialMode;
        }
        #endregion
    }
}
