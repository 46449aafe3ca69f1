/*
 * Handles requests that drive the image preview: swapping in a new preview process, zooming,
 * scrolling, syncing position with other views, showing or hiding overlays and setting crop
 * values. SetPreviewProcess swaps PreviewProcess under the write lock of previewExchangeLock, then
 * keeps the previous develop parameter or builds a new one. It picks fit or an explicit ratio from
 * the layout mode and the display type, and finally requests a file parse. Many other methods
 * return early unless ExistsPreviewDevelopParam holds. They then change
 * PreviewProcess.DevelopmentParameter (fit flag, ratio, display rect, PreviewAction, OffsetScroll)
 * and call CreatePreviewImage. Position is exchanged with other views as fractions of the movable
 * rect, so views of different sizes can line up. IgnoreSyncPositionMethod and
 * PreviewDisplayFitChanging are shared flags that bracket zoom changes.
 */
using System;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;

using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.View;
using Selnevel.Jalletor.App.View.View.ImagePreview.MouseEvent;
using Selnevel.Jalletor.App.View.View.ImagePreview.Overlay;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    /// Da画像ビューへの表示要求に対する実処理クラス
    /// </summary>
    public partial class DAPImageController : IDisposable
    {
        /// <summary>
        /// PreviewProcess 設定
        /// </summary>
        /// <param name="preview">設定する<see cref="Selnevel.Jalletor.Dsf.Image.Preview.DSFPreviewProcess"/></param>
        /// <param name="developParam">引き継ぐ現像パラメータ</param>
        /// <param name="disposeAction">前のPreViewProcessのDispose処理</param>
        public void SetPreviewProcess(DSFPreviewProcess preview, DSFPreviewDevelopParam developParam, Action<DSFPreviewProcess> disposeAction)
        {
            //仮で高補正時に変更する
            EnableHiDefProcessingImageIcon(DSFDevelopQuality.HiDefine);
            //PreviewProcessのスレッドロック
            try
            {
                // The write lock covers disposal of the old process, capture of its parameter and
                // the swap itself. ExitWriteLock sits in the finally block, so the lock is
                // released even if disposeAction or CalcRatio throws.
                previewExchangeLock.EnterWriteLock();
                var beforPreview = PreviewProcess;
                //前回設定したPreViewProcessの破棄
                if (disposeAction != null)
                {
                    // disposeAction receives the outgoing process. PreviewProcess still refers to
                    // that same instance until the assignment a few lines below.
                    disposeAction(beforPreview);
                }
                //コンテキストメニュー解除
                ClearContextMenu();
                //パラメータがnullでないならPaddingを補正して設定
                if (developParam != null)
                {
                    // A passed-in parameter is adopted, but its padding is overwritten with this
                    // controller's paddingType and paddingSize. This makes a parameter taken from
                    // another view match this view's padding.
                    previewDevelopParam = developParam;
                    previewDevelopParam.PaddingType = paddingType;
                    previewDevelopParam.PaddingSize = paddingSize;
                }
                else if (ExistsPreviewDevelopParam) // ImagePreviewから引き継ぎ
                {
                    // With no parameter passed, the current process's parameter is kept. Zoom and
                    // position then carry over to the new process.
                    previewDevelopParam = PreviewProcess.DevelopmentParameter;
                }
                // 前のプレビュー画像の 中心座標をImage Rectへの比で保持
                if (previewDevelopParam != null)
                {
                    float xPosRatio = 0.5f;
                    float yPosRatio = 0.5f;

                    // Records where PreviewDisplayRect sits inside MovableRect as X and Y
                    // fractions. The result is stored as LastPreviewPositionRatio so the new image
                    // can be placed at the same relative spot.
                    JALLETORUtility.CalcRatio(previewDevelopParam.MovableRect,
                        previewDevelopParam.PreviewDisplayRect,
                        out xPosRatio, out yPosRatio);

                    previewDevelopParam.LastPreviewPositionRatio = new PointF(xPosRatio, yPosRatio);
                }

                // Handlers are detached from the old process before the swap and attached again
                // after the lock is released. Notifications then come only from the new instance.
                RemovePreviewProcessNotifyEventHandler();
                PreviewProcess = preview;
            }
            finally
            {
                previewExchangeLock.ExitWriteLock();
            }
            AddPreviewProcessNotifyEventHandler();
            //PreviewProcessに設定したパラメータを設定
            if (ExistsPreviewProcess)
            {
                // When nothing was carried over, a fresh parameter is built from the padding
                // settings and the current Image size.
                PreviewProcess.DevelopmentParameter = (previewDevelopParam != null) ? previewDevelopParam : new DSFPreviewDevelopParam(paddingType, paddingSize, Image.Size);
                // Second-window defaults apply only to a fresh parameter. An inherited parameter
                // keeps its own scale.
                if (IsSecondWindowDisplay && previewDevelopParam == null)
                {
                    SetParameterForSecondWindow();
                }
                //ImagePreview起動時の設定
                if (DAPLayoutManager.Instance.IsQuickCheckMode)
                {
                    //QuickCheckMode設定
                    if (!IsSecondWindowDisplay)
                    {
                        // The quick-check palette value either equals ScaleFit, which means fit to
                        // screen, or is used directly as the zoom ratio.
                        float width = EventGetQuickCheckPaletteRatio.Request();
                        PreviewProcess.DevelopmentParameter.PreviewImageFit = (width == JALLETORPreviewRegistryScales.ScaleFit);
                        if (!PreviewProcess.DevelopmentParameter.PreviewImageFit)
                        {
                            PreviewProcess.DevelopmentParameter.PreviewImageRatio = width;
                        }
                    }
                }
                else
                {
                    //拡大減少表示状態を設定
                    DAPPreviewDisplayType displayType = EventGetPreviewDisplayType.Request();
                    // Single and Compare copy the image bar scale. PinCandidate copies it only for
                    // a fresh parameter. SelectPreview always forces fit.
                    switch(displayType)
                    {
                        case DAPPreviewDisplayType.Single:
                        case DAPPreviewDisplayType.Compare:
                        //ImageBarを切り替えた場合は、PreviewProcessへ設定する
                        SetImageBarViewScaleToPreviewProcess();
                        // SavePreviewPositionRatio runs only when all four conditions are false:
                        // the parameter is fresh, the display is Single, fit is off and there is
                        // no second window. For example, a fresh Single view at a 100% ratio in
                        // the main window stores its position, but the same view in fit mode does
                        // not.
                        if (!(
                            //PreviewDevelopParamがnull以外（非nullは他のプレビュー表示からの引継ぎ）
                            previewDevelopParam != null ||
                            //表示タイプがSingle以外
                            displayType != DAPPreviewDisplayType.Single ||
                            //画面に合わせるパラメータを保持
                            PreviewProcess.DevelopmentParameter.PreviewImageFit ||
                            //セカンドウィンドウ表示の場合で
                            IsSecondWindowDisplay
                        ))
                        {
                            //ImagePreview起動時にimageを表示開始するときは
                            //画面内での表示位置をPreviewDevelopParamの座標を基準に表示
                            SavePreviewPositionRatio();
                        }
                        break;
                        // PinCandidate syncs the ratio and stores the position only when no
                        // parameter was inherited.
                        case DAPPreviewDisplayType.PinCandidate:
                        if (!(
                           //PreviewDevelopParamがnull以外（非nullは他のプレビュー表示からの引継ぎ）
                           previewDevelopParam != null
                        ))
                        {
                            //PinCandidateからimageを表示開始する場合は
                            //ここで比率同期を行う
                            SetImageBarViewScaleToPreviewProcess();
                            //画面内での表示位置をPreviewDevelopParamの座標を基準に表示
                            SavePreviewPositionRatio();
                        }
                        break;
                        // SelectPreview skips ratio sync entirely and shows the whole image.
                        case DAPPreviewDisplayType.SelectPreview:
                        //他ウィンドウでのプレビュー表示を画面に合わせて表示する
                        //比率同期は実行しない
                        PreviewProcess.DevelopmentParameter.PreviewImageFit = true;
                        break;
                    }
                }
                // These three resets run for every new process, whatever branch was taken above.
                // Orientation is reset, no pending action remains, and the area size matches the
                // current Image control.
                PreviewProcess.DevelopmentParameter.ResetOrientation();
                PreviewProcess.DevelopmentParameter.PreviewAction = DSFPreviewActionType.None;
                PreviewProcess.DevelopmentParameter.PreviewAreaSize = Image.Size;
                // The color profile follows the OS monitor profile, or else the path stored in
                // settings. This is set before the parse request below.
                if (Settings.Default.SettingDlgColorMatching == DAPColorMatchingType.OSSetting)
                {
                    ChangeSystemMonitorProfile();
                }
                else
                {
                    string monitorProfile = Settings.Default.SettingDlgMonitorProfilePath();
                    PreviewProcess.ChangeColorProfileInfo(monitorProfile, false);
                }
                ((DSFProcessObject)PreviewProcess).RequestParseFile();
                // The context menu is rebuilt after the parse request, because it was cleared
                // while the lock was held.
                SetupContextMenu();

                //セカンドウィンドウの場合は、何をやっても倍率を変更したくないんで、このメソッドを通す
                if(secondWindowScaleMenu!=null&& IsSecondWindowDisplay && previewDevelopParam == null)
                {
                    // In a second window with a fresh parameter, the HDR mode icon is turned off
                    // and the scale menu is set to 100%. The menu's ratio changes are then routed
                    // to ChangeImageRatio.
                    if(hdrViewController != null)
                    {
                        hdrViewController.EnableHDRProcessModeIcon = false;
                    }
                    secondWindowScaleMenu.SetPreviewImageScale(JALLETORPreviewRegistryScales.Scale100);
                    secondWindowScaleMenu.NotifyChangeImageRatio += ChangeImageRatio;
                }
            }
            //プレビュー解除
            else if (Image != null)
            {
                // With no process but a live Image, the view is reset to normal mode, the back
                // buffer is emptied and repainted, and the scroll bar is hidden.
                UpdatePreviewSpecialModeOverlay(DAPPreviewSpecialMode.Normal);
                Image.UpdateBackBuffer(null, System.Drawing.Rectangle.Empty);
                Image.Invalidate();
                EventShowScrollBar.Request(this, false);
                SetupContextMenu();
            }
        }

        /// <summary>
        ///プレビュー本体で使用しているイメージバーの倍率を
        ///PreviewProcess側の倍率に補正する
        /// </summary>
        private void SetImageBarViewScaleToPreviewProcess()
        {
            // Copies the preview panel's scale into the develop parameter. The step is skipped
            // when there is no parameter or no panel.
            if (!ExistsPreviewDevelopParam)
            {
                return;
            }
            var panel = EventGetPreviewControlPanel.Request();
            if (panel != null)
            {
                float panelRatio = panel.PreviewImageScale;
                // A panel scale equal to ScaleFit turns fit on. Any other value turns fit off and
                // becomes PreviewImageRatio.
                PreviewProcess.DevelopmentParameter.PreviewImageFit = (panelRatio == JALLETORPreviewRegistryScales.ScaleFit);
                if (!PreviewProcess.DevelopmentParameter.PreviewImageFit)
                {
                    PreviewProcess.DevelopmentParameter.PreviewImageRatio = panelRatio;
                }
                else if(Settings.Default.PreviewSyncRatio
                    && IsPinCandidateMode)
                {
                    // In fit mode, with ratio sync enabled in pin-candidate mode,
                    // PreviewImageRatio is still written while fit stays on. It is Scale100 if the
                    // same-size button was pressed last, otherwise the panel's ScaleValue.
                    float panelScale = JALLETORPreviewRegistryScales.Scale100;
                    if (panel.isPushedSameSizeButtonPrevious)
                    {
                        panelScale = JALLETORPreviewRegistryScales.Scale100;
                    }
                    else
                    {
                        panelScale = panel.ScaleValue;
                    }
                    PreviewProcess.DevelopmentParameter.PreviewImageRatio = panelScale;
                }
            }
        }
        /// <summary>
        /// サムネイルID 取得
        /// </summary>
        /// <returns>現在のサムネイルID</returns>
        public ulong GetThumbnailID()
        {
            // With no process, 0 is returned. Otherwise the id comes from the process through its
            // out parameter.
            if(!ExistsPreviewProcess)
            {
                return 0;
            }
            ulong id = 0;
            PreviewProcess.GetThumbnailID(out id);
            return id;
        }
        /// <summary>
        /// スクロールバー値変更
        /// </summary>
        /// <param name="offset">スクロール値</param>
        /// <param name="scrollEventType">スクロールバーイベント値</param>
        public void ScrollBarValueChanged(Point offset, ScrollEventType scrollEventType)
        {
            // Scrolling does nothing until a develop parameter exists.
            if (!ExistsPreviewDevelopParam)
            {
                return;
            }
            // The requested location is the current display location plus the scroll offset.
            // CorrectPreviewRect receives it and may adjust it, and PreviewDisplayRect then holds
            // the corrected location.
            Point pt = PreviewProcess.DevelopmentParameter.PreviewDisplayRect.Location;
            pt.Offset(offset);
            // EndScroll becomes MoveEnd and every other scroll event becomes Move. This tells the
            // process whether the drag has finished.
            PreviewProcess.DevelopmentParameter.PreviewAction = (scrollEventType == ScrollEventType.EndScroll) ? DSFPreviewActionType.MoveEnd : DSFPreviewActionType.Move;
            PreviewProcess.DevelopmentParameter.CorrectPreviewRect(new Rectangle(pt, PreviewProcess.DevelopmentParameter.PreviewDisplayRect.Size));
            // OffsetScroll is the offset minus the part the correction removed. For example, with
            // location X 100 and offset 50, the request is 150; if correction leaves X at 120,
            // OffsetScroll X is 50 - 30 = 20.
            PreviewProcess.DevelopmentParameter.OffsetScroll = JALLETORExtension.Subtraction(offset, JALLETORExtension.Subtraction(pt, PreviewProcess.DevelopmentParameter.PreviewDisplayRect.Location));

            // A render is skipped only when the view did not move and the scroll has not ended.
            // EndScroll therefore always produces a final render.
            if (!PreviewProcess.DevelopmentParameter.OffsetScroll.Equals(Point.Empty) || scrollEventType == ScrollEventType.EndScroll)
            {
                CreatePreviewImage(true, true);
                Image.Refresh();
            }
        }
        /// <summary>
        /// プレビューを最新の情報に書き換える
        /// </summary>
        public void RefreshPreview()
        {
            // Reuses the size-change handler with a null sender, so refreshing follows the same
            // path as a resize.
            OnImageSizeChanged(null, EventArgs.Empty);
        }
        /// <summary>
        /// 他画面表示倍率比率画面位置同期
        /// </summary>
        /// <param name="ratioX">他画面表示倍率比率画面位置X座標</param>
        /// <param name="ratioY">他画面表示倍率比率画面位置Y座標</param>
        /// <param name="actionType">ウィンドウのアクション</param>
        /// <param name="syncPosition">表示位置を同期させるかどうか を設定します</param>
        public void SyncPosition(float ratioX, float ratioY, DSFPreviewActionType actionType, bool syncPosition = true)
        {
            // Position sync is ignored while ChangeFitZoom has IgnoreSyncPositionMethod set, and
            // in fit mode, where the whole image is already shown.
            if (!ExistsPreviewDevelopParam || IgnoreSyncPositionMethod)
            {
                return;
            }
            if (PreviewProcess.DevelopmentParameter.PreviewImageFit)
            {
                return;
            }
            Rectangle movableRect = PreviewProcess.DevelopmentParameter.MovableRect;
            Rectangle displayRect = PreviewProcess.DevelopmentParameter.PreviewDisplayRect;

            var beforLocation = displayRect.Location;
            // Maps the fractions onto the free travel of the display rect inside the movable rect.
            // For example, movable X 0 and width 3000 with display width 1000 and ratioX 0.5 gives
            // X = 0 + 2000 * 0.5 = 1000.
            displayRect.Location = new Point(movableRect.X + Convert.ToInt32(((movableRect.Width - displayRect.Width) * ratioX)), movableRect.Y + Convert.ToInt32(((movableRect.Height - displayRect.Height) * ratioY)));
            // A forced render is needed when the target differs from the current location, or when
            // the move has ended.
            bool isForced = displayRect.Location != PreviewProcess.DevelopmentParameter.PreviewDisplayRect.Location || actionType == DSFPreviewActionType.MoveEnd;
            PreviewProcess.DevelopmentParameter.PreviewAction = actionType;
            // OffsetScroll is measured from the requested location, before CorrectPreviewRect
            // applies.
            PreviewProcess.DevelopmentParameter.OffsetScroll = JALLETORExtension.Subtraction(displayRect.Location, beforLocation);
            PreviewProcess.DevelopmentParameter.CorrectPreviewRect(new Rectangle(displayRect.Location, displayRect.Size));

            // During a Move with no offset, the method returns without rendering. MoveEnd and
            // other actions always render.
            if (actionType == DSFPreviewActionType.Move)
            {
                if (PreviewProcess.DevelopmentParameter.OffsetScroll.Equals(Point.Empty))
                {
                    return;
                }
            }
            CreatePreviewImage(isForced, syncPosition);
            // Refresh is queued through BeginInvokeIfRequired, so it runs on the Image control's
            // thread whichever thread called SyncPosition.
            JALLETORUtility.BeginInvokeIfRequired(Image, () =>
            {
                Image.Refresh();
            });
        }
        /// <summary>
        /// 他画面拡大比率 取得
        /// </summary>
        /// <param name="imageScale">イメージ倍率</param>
        /// <returns>他画面取得成否</returns>
        /// <remarks>
        /// ImageBarControllerからのイメージ倍率変更取得時用
        /// </remarks>
        public bool GetSyncPreviewImageScale(out float imageScale)
        {
            // imageScale is ScaleFit whenever false is returned. On success it is ScaleFit in fit
            // mode, otherwise the current ratio.
            imageScale = JALLETORPreviewRegistryScales.ScaleFit;
            if (!ExistsPreviewDevelopParam)
            {
                return false;
            }
            imageScale = PreviewProcess.DevelopmentParameter.PreviewImageFit ?
                    JALLETORPreviewRegistryScales.ScaleFit :
                    PreviewProcess.DevelopmentParameter.PreviewImageRatio;
            return true;
        }
        /// <summary>
        /// Full画面切り替え
        /// </summary>
        /// <param name="isFullScreen"></param>
        public void FullScreenChanged(bool isFullScreen)
        {
            if (DAPLayoutManager.Instance.CurrentLayoutMode != DAPLayoutMode.QuickCheck)
            {
                return;
            }
            if (isFullScreen)
            {
                var index = EventGetFocusThumbnailIndex.Request();
                var count = EventGetThumbnailCount.Request();
                UpdateFileNameOverlay(index, count, (this.PreviewProcess != null && this.PreviewProcess.ParentImage != null) ? PreviewProcess.ParentImage.Name : string.Empty);
                return;
            }
            fileNameHideTimer.Stop();
            RemoveOverlay<DAPFileNameOverlay>();
        }

        /// <summary>
        /// 他画面比率画面位置取得
        /// </summary>
        /// <param name="positionRatio">他画面比率画面位置</param>
        /// <returns>他画面取得成否</returns>
        /// <remarks>
        /// DSFPreviewProcess.DevelopmentParameterからの
        /// リストア状態取得
        /// </remarks>
        public bool GetSyncPreviewPositionRatio(out PointF positionRatio)
        {
            // positionRatio is PointF.Empty when no develop parameter exists.
            positionRatio = PointF.Empty;

            if (!ExistsPreviewDevelopParam)
            {
                return false;
            }

            Rectangle movableRect = PreviewProcess.DevelopmentParameter.MovableRect;
            Rectangle displayRect = PreviewProcess.DevelopmentParameter.PreviewDisplayRect;

            // Paddingを考慮して表示位置を算出
            bool isScrollVisibleHorizontal = false;
            bool isScrollVisibleVertical = false;
            // The area size is first passed through ScrollBarVisibleTest, and the result is padded
            // with the parameter's padding settings. The flags it sets are not used further here.
            Size paddedImageSize = DSFExtension.Padded(
                ScrollBarVisibleTest(PreviewProcess.DevelopmentParameter.PreviewAreaSize,
                out isScrollVisibleHorizontal, out isScrollVisibleVertical),
                PreviewProcess.DevelopmentParameter.PaddingType,
                PreviewProcess.DevelopmentParameter.PaddingSize);
            // Each side moves inward by half the difference between the padded and displayed size.
            // For example, display width 1000 and padded width 1040 give dx = -20, so the rect
            // shifts right by 20 and narrows to 960 before CalcRatio runs.
            Rectangle inflatedRect = Rectangle.Inflate(displayRect,
                -(paddedImageSize.Width - displayRect.Width) / 2,
                -(paddedImageSize.Height - displayRect.Height) / 2);

            float xPosRatio = 0.5f;
            float yPosRatio = 0.5f;

            JALLETORUtility.CalcRatio(movableRect, inflatedRect, out xPosRatio, out yPosRatio);

            positionRatio = new PointF(xPosRatio, yPosRatio);

            return true;
        }
        /// <summary>
        /// プレビュー拡大表示切り替え
        /// </summary>
        /// <param name="isSingleClickChangeZoomMode">クリック状態</param>
        public void ChangeFitZoomMode(bool isSingleClickChangeZoomMode)
        {
            // Stores the flag only. Nothing in this method re-renders.
            IsSingleClickChangeZoomMode = isSingleClickChangeZoomMode;
        }
        /// <summary>
        /// クリック位置により画面に合わせて表示へ切り替え
        /// </summary>
        /// <param name="clickLocation">クリック位置</param>
        /// <param name="riseEvent">ImagePreviewChangeFitZoomModeイベントの実行要否</param>
        public void ChangeFitZoom(Point clickLocation, bool riseEvent)
        {
            try
            {
                // The flag is raised before the guards, so sync calls are suppressed for the whole
                // toggle. The outer finally clears it and PreviewDisplayFitChanging even on the
                // early return.
                IgnoreSyncPositionMethod = true;
                if (!ExistsPreviewDevelopParam || !EnableChangeImageRatio)
                {
                    return;
                }
                //画面にあわせるを反転
                PreviewProcess.DevelopmentParameter.PreviewImageFit = !PreviewProcess.DevelopmentParameter.PreviewImageFit;
                UpdateMovableZoomImageRect();
                // Entering fit uses the image-fit rect. Leaving fit centres the zoomed view on the
                // clicked point.
                PreviewProcess.DevelopmentParameter.CorrectPreviewRect(PreviewProcess.DevelopmentParameter.PreviewImageFit ? CalcImageFitRect() : CalcMouseCenterRectInImage(clickLocation, riseEvent));
                PreviewProcess.DevelopmentParameter.PreviewAction = DSFPreviewActionType.None;
                if (riseEvent)
                {
                    // Other views are told of the change with the click location only when
                    // riseEvent is true. A toggle mirrored from another view therefore does not
                    // echo back.
                    EventZoomModeChanged.Request(this, clickLocation);
                }
                try
                {
                    // PreviewDisplayFitChanging is true during the render only when switching into
                    // fit. The inner finally resets it right after.
                    PreviewDisplayFitChanging = PreviewProcess.DevelopmentParameter.PreviewImageFit;
                    CreatePreviewImage(true, riseEvent);
                }
                finally
                {
                    PreviewDisplayFitChanging = false;
                }
                if (IsSecondWindowDisplay && secondWindowScaleMenu != null)
                {
                    // The second-window scale menu shows 0 for fit and the current ratio
                    // otherwise.
                    secondWindowScaleMenu.SetPreviewImageScale(PreviewProcess.DevelopmentParameter.PreviewImageFit ?
                        0f :
                        PreviewProcess.DevelopmentParameter.PreviewImageRatio);
                }
            }
            finally
            {
                PreviewDisplayFitChanging = false;
                IgnoreSyncPositionMethod = false;
            }
        }
        /// <summary>
        /// 拡大比率をの指定に変更する
        /// </summary>
        /// <param name="ratio">変更する倍率</param>
        /// <remarks>
        /// 画面比率で保持していない状態からの倍率指定を想定
        /// 現像パラメータのリストア値からの倍率ではないので注意
        /// (リストアパラメータからの倍率指定はImagePositionRatioChanged)
        /// </remarks>
        public void ChangeImageRatio(float ratio)
        {
            var specialMode = EventGetPreviewSpecialMode.Request();
            // Returns when ratio changes are disabled, when there is no parameter, or when
            // crop/rotate mode is active. It also returns when the request is already in effect: a
            // ratio of 0 while in fit, or the same explicit ratio while not in fit.
            if (!EnableChangeImageRatio ||
                !ExistsPreviewDevelopParam ||
                (PreviewProcess.DevelopmentParameter.PreviewImageFit && ratio == 0) ||
                (!PreviewProcess.DevelopmentParameter.PreviewImageFit && ratio == PreviewProcess.DevelopmentParameter.PreviewImageRatio) ||
                specialMode == DAPPreviewSpecialMode.CropRotate)
            {
                return;
            }
            //倍率更新前のImageの大きさを取得
            JalletorRect oldimageCorePostionSize = new JalletorRect();
            // The current image rect is read from the process before the ratio changes, so
            // UpdatePreviewImageRatio can rescale from it. If the read fails, the ratio stays as
            // it was, but correction and the render still run.
            var ret = PreviewProcess.GetPropertyDataWithID(196864u, out oldimageCorePostionSize);
            if (IsOK(ret))
            {
                PreviewProcess.DevelopmentParameter.UpdatePreviewImageRatio(ratio, oldimageCorePostionSize.ConvertToRectangle());
            }
            PreviewProcess.DevelopmentParameter.CorrectPreviewRect();
            // A ratio change carries no move action, so the process treats it as a plain redraw.
            PreviewProcess.DevelopmentParameter.PreviewAction = DSFPreviewActionType.None;

            try
            {
                PreviewDisplayFitChanging = PreviewProcess.DevelopmentParameter.PreviewImageFit;
                CreatePreviewImage(true, true);
            }
            finally
            {
                PreviewDisplayFitChanging = false;
            }
        }
        /// <summary>
        /// 他画面比率 倍率 画面位置指示
        /// </summary>
        /// <param name="ratio">他画面の倍率</param>
        /// <param name="ratioX">他画面のX比率位置</param>
        /// <param name="ratioY">他画面のY比率位置</param>
        /// <param name="actionType">ウィンドウのアクション</param>
        /// <remarks>
        /// リストア状態からのプレビュー表示を想定
        /// 他画面からの表示操作はこちらの処理を通す
        /// </remarks>
        public void ChangeImagePositionRatio(float ratio, float ratioX, float ratioY, DSFPreviewActionType actionType)
        {
            // Returns in crop/rotate mode or without a parameter. The ratio step and the position
            // step then run separately, and either can set isRebuild.
            var specialMode = EventGetPreviewSpecialMode.Request();
            bool isRebuild = false;
            if (!ExistsPreviewDevelopParam ||
                specialMode == DAPPreviewSpecialMode.CropRotate)
            {
                return;
            }
            if (EnableChangeImageRatio)
            {
                //他画面にフォーカスあたった状態で自分に画面合わせモードが反映されていたら倍率を更新しない
                if (!(PreviewProcess.DevelopmentParameter.PreviewImageFit && ratio == 0))
                {
                    // Skips the ratio update when it would change nothing: a ratio of 0 while in
                    // fit, or the same explicit ratio while not in fit.
                    if (!(!PreviewProcess.DevelopmentParameter.PreviewImageFit && ratio == PreviewProcess.DevelopmentParameter.PreviewImageRatio))
                    {
                        //倍率更新前のImageの大きさを取得
                        JalletorRect oldimageCorePostionSize = new JalletorRect();
                        var ret = PreviewProcess.GetPropertyDataWithID(196864u, out oldimageCorePostionSize);
                        if (IsOK(ret))
                        {
                            PreviewProcess.DevelopmentParameter.UpdatePreviewImageRatio(ratio, oldimageCorePostionSize.ConvertToRectangle());
                        }
                        PreviewProcess.DevelopmentParameter.CorrectPreviewRect();
                        // After a ratio change, the action becomes None. The Move zero-offset
                        // return below can then no longer cancel the render.
                        actionType = DSFPreviewActionType.None;
                        isRebuild = true;
                    }
                }
            }

            // Position is applied only outside a fit toggle and outside fit mode. It uses the same
            // fraction mapping as SyncPosition.
            if (IgnoreSyncPositionMethod == false && PreviewProcess.DevelopmentParameter.PreviewImageFit == false)
            {
                Rectangle movableRect = PreviewProcess.DevelopmentParameter.MovableRect;
                Rectangle displayRect = PreviewProcess.DevelopmentParameter.PreviewDisplayRect;

                var beforLocation = displayRect.Location;
                displayRect.Location = new Point(movableRect.X + Convert.ToInt32(((movableRect.Width - displayRect.Width) * ratioX)), movableRect.Y + Convert.ToInt32(((movableRect.Height - displayRect.Height) * ratioY)));
                PreviewProcess.DevelopmentParameter.OffsetScroll = JALLETORExtension.Subtraction(displayRect.Location, beforLocation);
                PreviewProcess.DevelopmentParameter.CorrectPreviewRect(new Rectangle(displayRect.Location, displayRect.Size));


                // A Move that lands where the view already is returns before rendering, unless the
                // ratio step already changed the action to None.
                if (actionType == DSFPreviewActionType.Move)
                {
                    if (PreviewProcess.DevelopmentParameter.OffsetScroll.Equals(Point.Empty))
                    {
                        return;
                    }
                }
                isRebuild = true;
            }
            if (isRebuild)
            {
                PreviewProcess.DevelopmentParameter.PreviewAction = actionType;

                try
                {
                    // The render is forced, and PreviewDisplayFitChanging mirrors the fit flag
                    // only for its duration.
                    PreviewDisplayFitChanging = PreviewProcess.DevelopmentParameter.PreviewImageFit;
                    // 他画面からの変更中は、Behindの作成(重たい処理)を実施しない
                    CreatePreviewImage(true, false);
                }
                finally
                {
                    PreviewDisplayFitChanging = false;
                }
            }
        }
        /// <summary>
        /// 仮表示ピント枠の表示／非表示設定
        /// </summary>
        /// <param name="focus">仮表示 表示／非表示</param>
        /// <remarks>
        /// プレビューパレット枠のフォーカス状態で表示
        /// プレビュー周辺および、その他サムネイル表示エリアを移動したら表示に切り替える
        /// </remarks>
        public void SetDummyFocusState(bool focus)
        {
            // true adds the dummy focus frame and false removes it. The Image is invalidated in
            // both cases.
            if (focus)
            {
                CreateOverlay<DAPDummyFocusFrame>();
            }
            else
            {
                RemoveOverlay<DAPDummyFocusFrame>();
            }
            Image.Invalidate();
        }
        /// <summary>
        /// ピント枠の表示状態取得
        /// </summary>
        /// <param name="inImageFocus">画面内ピント枠 表示</param>
        /// <returns></returns>
        public bool GetFocusState(bool inImageFocus)
        {
            if (inImageFocus)
            {
                // ExistsOverlay returns the overlay instance or null. The state is therefore true
                // exactly when an overlay of that type is attached.
                return ExistsOverlay<DAPFocusFrameInImageOverlay>() != null;
            }
            return ExistsOverlay<DAPFocusFrameInPreviewOverlay>() != null;
        }
        /// <summary>
        /// ピント枠表示のセットアップ
        /// </summary>
        /// <param name="focus">ピント枠 表示</param>
        /// <param name="inImageFocus">画面内ピント枠 表示</param>
        public void SetFocusState(bool focus, bool inImageFocus)
        {
            SetFocusFrameOverlay(focus, inImageFocus);
        }
        /// <summary>
        /// セレクトマークの表示状態取得
        /// </summary>
        /// <param name="select">セレクトマーク 表示</param>
        /// <param name="inImageSelect">画面内セレクトマーク 表示</param>
        public void SetSelectState(bool select, bool inImageSelect)
        {
            // Showing the select mark first re-applies the preview scale, then adds or removes the
            // select frame overlay.
            if (select)
            {
                ChangePreviewImageScale();
            }
            SetSelectFrameOverlay(select, inImageSelect);
        }
        /// <summary>
        /// 左右上下画像比較セパレータの表示状態取得
        /// </summary>
        /// <param name="separatorDockStyle">左右上下画像比較セパレータ 表示</param>
        public void SetImageSeparaterState(DockStyle separatorDockStyle)
        {
            // Any dock style other than None creates the separator overlay, and the delegate sets
            // the dock style on it. None removes the overlay.
            if (separatorDockStyle != DockStyle.None)
            {
                CreateOverlay<DAPImageSeparaterOverlay>(
                    delegate(DAPImageSeparaterOverlay o)
                    {
                        o.SeparatorDockStyle = separatorDockStyle;
                    });
            }
            else
            {
                RemoveOverlay<DAPImageSeparaterOverlay>();
            }
        }
        /// <summary>
        /// Before/Afterアイコンの表示状態取得
        /// </summary>
        /// <param name="isBeforeImage">Beforeアイコン 表示</param>
        public void SetBeforAfterImageIconState(bool? isBeforeImage)
        {
            // A null value, or no process, removes both icons. Otherwise exactly one of Before or
            // After is shown.
            if (isBeforeImage.HasValue == true && ExistsPreviewProcess)
            {
                if (isBeforeImage.Value)
                {
                    CreateOverlay<DAPBeforeImageIconOverlay>();
                    RemoveOverlay<DAPAfterImageIconOverlay>();
                }
                else
                {
                    RemoveOverlay<DAPBeforeImageIconOverlay>();
                    CreateOverlay<DAPAfterImageIconOverlay>();
                }
            }
            else
            {
                RemoveOverlay<DAPBeforeImageIconOverlay>();
                RemoveOverlay<DAPAfterImageIconOverlay>();
            }
            Image.Invalidate();
        }
        /// <summary>
        /// Pin/Candidateアイコンの表示状態取得
        /// </summary>
        /// <param name="pin">Pinアイコン 表示</param>
        /// <param name="candidatte">Candidateアイコン 表示</param>
        public void SetPinCandidateState(bool pin, bool candidatte)
        {
            // Exactly one of pin or candidate shows its icon. Both true or both false removes both
            // icons.
            if (pin && !candidatte)
            {
                CreateOverlay<DAPPinIconOverlay>();
                RemoveOverlay<DAPCandidateIconOverlay>();
            }
            else if (!pin & candidatte)
            {
                RemoveOverlay<DAPPinIconOverlay>();
                CreateOverlay<DAPCandidateIconOverlay>();
            }
            else
            {
                RemoveOverlay<DAPPinIconOverlay>();
                RemoveOverlay<DAPCandidateIconOverlay>();
            }
            Image.Invalidate();
        }
        /// <summary>
        /// グリッド表示の表示状態取得
        /// </summary>
        /// <returns>(グリッド表示 表示, グリッドの間隔)</returns>
        public Tuple<bool, int> GetGridState()
        {
            // Returns (false, 0) when no grid overlay is attached, otherwise (true, its interval).
            DAPGridOverlay o = ExistsOverlay<DAPGridOverlay>();
            if (o != null)
            {
                return Tuple.Create(true, o.GridInterval);
            }
            return Tuple.Create(false, 0);
        }
        /// <summary>
        /// グリッド表示のセットアップ
        /// </summary>
        /// <param name="visible">グリッド表示 表示</param>
        /// <param name="interval">グリッドの間隔</param>
        public void SetGridState(bool visible, int interval)
        {
            SetGridOverlay(visible, interval);
        }
        /// <summary>
        /// AF枠表示の表示状態取得
        /// </summary>
        /// <returns>(AF枠 表示, AF枠のみ表示)</returns>
        public Tuple<bool, bool> GetAFFrameState()
        {
            // Returns (false, false) when no AF overlay is attached. Otherwise returns true with
            // the overlay's focus-only flag.
            DAPAFFrameOverlay af = ExistsOverlay<DAPAFFrameOverlay>();
            if (af != null)
            {
                return Tuple.Create(true, af.DrawFrameFocusOnly);
            }
            return Tuple.Create(false, false);
        }
        /// <summary>
        /// AF枠表示のセットアップ
        /// </summary>
        /// <param name="visible">AF枠 表示</param>
        /// <param name="drawFrameFocusOnly">AF枠のみ表示</param>
        public void SetAFFrameState(bool visible, bool drawFrameFocusOnly)
        {
            // In quick-check layout, the requested visibility is also remembered in
            // visibleAFFrameOnQuickCheckMode.
            if (DAPLayoutManager.Instance.CurrentLayoutMode == DAPLayoutMode.QuickCheck)
            {
                visibleAFFrameOnQuickCheckMode = visible;
            }
            SetAFFrameOverlay(visible, drawFrameFocusOnly);
        }
        /// <summary>
        /// ハイライト・シャドウ警告表示のセットアップ
        /// </summary>
        /// <param name="highlightShadowInfo">ハイライト・シャドウ警告 表示</param>
        /// <param name="update">更新</param>
        public void SetWarningHighlightShadowInfo(DSFPreviewWarningHighlightShadowInfo highlightShadowInfo, bool update)
        {
            // Nothing is applied without a parameter, or when preview options cannot be displayed.
            if (!ExistsPreviewDevelopParam || !CanPreviewOptionDisplay)
            {
                return;
            }
            PreviewProcess.SetWarningHighlightShadowInfo(highlightShadowInfo);
            // With update set, the process renders directly with action None. This calls the
            // process's own CreatePreviewImage, not this controller's, and does not refresh Image.
            if (update)
            {
                PreviewProcess.DevelopmentParameter.PreviewAction = DSFPreviewActionType.None;
                PreviewProcess.CreatePreviewImage();
            }
        }
        /// <summary>
        /// プレビュー付加情報の状態取得
        /// </summary>
        public DAPPreviewPropertyType GetPreviewPropertyState()
        {
            // Exif is checked first, so Exif is reported when both overlays are attached.
            if (ExistsOverlay<DAPExifOverlay>() != null)
            {
                return DAPPreviewPropertyType.Exif;
            }
            if (ExistsOverlay<DAPRecipeOverlay>() != null)
            {
                return DAPPreviewPropertyType.Recipe;
            }
            return DAPPreviewPropertyType.Off;
        }
        /// <summary>
        /// プレビュー付加情報の表示状態設定
        /// </summary>
        /// <param name="previewPropertyType">外部指定プレビュー付加情報</param>
        public void SetPreviewPropertyState(DAPPreviewPropertyType previewPropertyType)
        {
            SetPreviewPropertyOverlay(previewPropertyType);
        }

        /// <summary>
        /// 変換済セルアイコンの表示可否を、SDR表示中かどうかで反映
        /// HDR表示が解除されて落ちてくる方にも反映させる
        /// </summary>
        /// <param name="isExistImage"></param>
        public void SetPreviewPropertyHDRIcon(bool isExistImage = true)
        {
            // The converted-to-SDR icon is updated first. The HDR mode icon then needs both
            // visibleHDRIcon and the HDRIconOnPreview setting.
            SetConvertedToSDRIconState(isExistImage);
            if (hdrViewController != null)
            {
                //画像がHDRに設定していて且つ設定でHDRアイコンを表示するの場合はHDRアイコンを表示します
                hdrViewController.EnableHDRProcessModeIcon = visibleHDRIcon && Settings.Default.HDRIconOnPreview;
            }
        }
        #region // Trigger
        /// <summary>
        /// 画像ビューからの位置同期（拡大比率）
        /// </summary>
        /// <param name="ratioX">ナビゲーター位置の割合X座標</param>
        /// <param name="ratioY">ナビゲーター位置の割合Y座標</param>
        /// <param name="isChanging">moveflag</param>
        public void NavigatorToPreview(float ratioX, float ratioY, bool isChanging)
        {
            // isChanging maps to Move, which may skip a render when the offset is zero. Otherwise
            // it maps to MoveEnd, which always renders.
            SyncPosition(ratioX, ratioY, isChanging ? DSFPreviewActionType.Move : DSFPreviewActionType.MoveEnd);
        }
        /// <summary>
        /// WB・RGB値・GAMMA値のクリック計測の種類が変更されたのイベント処理
        /// </summary>
        /// <param name="clickType">クリック計測の種類</param>
        public void ClickWBRGBGammaModeChanged(DSFClickType clickType)
        {
            // Normal measurement restores the move cursor only when zoom is needed and ratio
            // changes are allowed. Any other type gives Image focus while a preview window is
            // active.
            ClickWbRgbType = clickType;
            if (ClickWbRgbType == DSFClickType.Normal)
            {
                JALLETORUtility.BeginInvokeIfRequired(Image, new Action(() =>
                {
                    if (NeedToZoomDisplay && EnableChangeImageRatio)
                    {
                        Image.Cursor = DAPCursors.MoveImageCursor;
                    }
                    else
                    {
                        Image.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }));
            }
            else if (DAPLayoutManager.Instance.ActiveWindowType == DAPWindowType.PreviewMulti ||
                DAPLayoutManager.Instance.ActiveWindowType == DAPWindowType.PreviewSingle)
            {
                Image.Focus(); //必要時フォーカスする
            }
        }
        /// <summary>
        /// 小窓サポートモードの変更時のイベント
        /// </summary>
        /// <param name="isSmallWindowEnabled">小窓サポートモードの活性／不活性状態 設定変更値</param>
        public void SmallWindowChanged(bool isSmallWindowEnabled)
        {
            // Disabling the small window restores the cursor the same way as Normal click mode.
            // Enabling it focuses Image while a preview window is active.
            SmallWindowEnabled = isSmallWindowEnabled;
            if (!SmallWindowEnabled)
            {
                JALLETORUtility.BeginInvokeIfRequired(Image, new Action(() =>
                {
                    if (NeedToZoomDisplay && EnableChangeImageRatio)
                    {
                        Image.Cursor = DAPCursors.MoveImageCursor;
                    }
                    else
                    {
                        Image.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }));
                return;
            }
            if (DAPLayoutManager.Instance.ActiveWindowType == DAPWindowType.PreviewMulti ||
                DAPLayoutManager.Instance.ActiveWindowType == DAPWindowType.PreviewSingle)
            {
                Image.Focus(); //必要時フォーカスする
            }
        }
        /// <summary>
        /// プレビュー画像特殊モードの変更
        /// </summary>
        /// <param name="specialMode">特殊モード</param>
        /// <param name="clearCropRotateInfo">トリミング＆回転情報をクリアする（プレビュー画像切替）</param>
        public void ChangePreviewSpecialMode(DAPPreviewSpecialMode specialMode, bool clearCropRotateInfo)
        {
            // InitCropRotateInfo is only ever set to true here, never reset. The field below
            // stores the flag either way before the mode is applied.
            if (clearCropRotateInfo)
            {
                InitCropRotateInfo = true;
            }
            this.clearCropRotateInfo = clearCropRotateInfo;
            SetPreviewSpecialMode(specialMode, true);
        }
        #endregion
        /// <summary>
        /// トリミング＆回転 操作可否設定
        /// </summary>
        /// <param name="thumbnailID">サムネイルID</param>
        /// <param name="enabled">操作可否</param>
        /// <remarks>
        /// トリミングエリアか回転エリアが存在する場合は操作可、
        /// 存在しない場合は操作不可にする
        /// </remarks>
        public void CropRotateControlEnableChanged(ulong thumbnailID, bool enabled)
        {
            // Dragging is enabled only for the thumbnail currently shown. An enable request for
            // another id leaves DragEnable unchanged, and any disable request turns it off.
            if (mouseEventIF is DAPPreviewMouseEventCropRotate)
            {
                if (enabled && thumbnailID == GetThumbnailID())
                {
                    ((DAPPreviewMouseEventCropRotate)mouseEventIF).DragEnable = true;
                }
                else if (!enabled)
                {
                    ((DAPPreviewMouseEventCropRotate)mouseEventIF).DragEnable = false;
                }
            }
        }
        /// <summary>
        /// トリミング＆回転情報クリア
        /// </summary>
        public void CropRotateClearCropInfo()
        {
            if (!ExistsPreviewProcess)
            {
                return;
            }
            // Crop info is reset first. The crop overlay, if attached, then returns to a non-user
            // crop with zero arbitrary angle before the repaint and reprocessing.
            UpdateCropRotateInfo(true);
            DAPCropOverlay o = ExistsOverlay<DAPCropOverlay>();
            if (o != null)
            {
                o.IsUserCrop = false;
                o.IsArbitraryAngleZero = true;
            }

            Image.Invalidate();
            CropRotateProcessCropRotateImageEx(true, false);
        }
        /// <summary>
        /// トリミング比率の設定
        /// </summary>
        /// <param name="cropRatioList">トリミング候補リスト</param>
        /// <param name="x">ratioX</param>
        /// <param name="y">ratioY</param>
        /// <param name="isChanging">ドラッグ中判断</param>
        /// <param name="updateCropRatioList">候補リストUpdate</param>
        public void CropRotateSetRatio(uint cropRatioList, double x, double y, bool isChanging, bool updateCropRatioList)
        {
            uint ret = 2u;
            // CropRatioList is stored before the process check, so it is kept even when no process
            // exists.
            CropRatioList = (JalletorImageCropRatioList)cropRatioList;
            if (!ExistsPreviewProcess)
            {
                return;
            }
            Rectangle rectOut = Rectangle.Empty;
            if (updateCropRatioList)
            {
                // When the ratio list changes, it is pushed to the process as a property. On
                // success, CropRect is adjusted to fit the new list.
                ret = ((DSFHandleObject)PreviewProcess).SetPropertyDataWithID(196865u, cropRatioList, true);
                if (IsOK(ret))
                {
                    ret = PreviewProcess.CropRotateAdjustWH(CropRect, CropRect, out rectOut);
                    CropRect = rectOut;
                }
            }
            else if (cropRatioList == 1u && isChanging == true)
            {
                // When cropRatioList equals 1u and a drag is in progress, CropRect is adjusted
                // from the x and y values.
                ret = PreviewProcess.CropRotateAdjustRatio(cropRatioList, x, y, CropRect, out rectOut);
                CropRect = rectOut;
            }

            // The crop centre, the overlay area and the repaint are updated on every path after
            // the process check, even when neither branch above ran.
            UpdateCropCenterPoint();
            UpdateCropOverlayImageCropArea();
            Image.Invalidate();
            //トリミング画像サイズ反映
            SetImageCropAreaRaitoProperty(IsUserCrop, isChanging, updateCropRatioList);
        }
    }
}
