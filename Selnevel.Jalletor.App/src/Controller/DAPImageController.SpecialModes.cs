/*
 * Switches the image preview between its normal mode and its special modes (lens correction,
 * crop/rotate, copy stamp, brush), and keeps the view-side geometry in step with the preview
 * process. SetPreviewSpecialMode sets the process type and the parse and setup requests on the
 * preview process. It then rebuilds the context menu and the cursor overlay, and replaces the
 * mouse-event handler when the mode family changes. The crop/rotate methods read the angle and
 * crop info from the process and derive CropRectRatio, OriginImageOffset, CropCenterPoint and
 * drawImagePoint; the fit-rect calculation then uses drawImagePoint as the draw location in
 * crop/rotate mode. The remaining helpers convert mouse points into preview coordinates, compute
 * fit and zoom draw rectangles with split-view padding, rotate points and offsets for quarter and
 * half turns, and forward scroll positions under a non-blocking write lock.
 */
namespace Selnevel.Jalletor.App.Controller
{
    using System;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    using Selnevel.Jalletor.App.Utility;
    using Selnevel.Jalletor.App.View.Layout;
    using Selnevel.Jalletor.App.View.View.ImagePreview;
    using Selnevel.Jalletor.App.View.View.ImagePreview.MouseEvent;
    using Selnevel.Jalletor.App.View.View.ImagePreview.Overlay;
    using Selnevel.Jalletor.App.View.View.ToolPalette;
    using Selnevel.Jalletor.Common.Utility;
    using Selnevel.Jalletor.Dsf.Image;
    using Selnevel.Jalletor.Dsf.Utility;

    using static Selnevel.Jalletor.Dsf.DPPMWare;

    using JALLETORUt = Selnevel.Jalletor.Common.Utility.JALLETORUtility;

    /// <summary>
    /// イメージビューを管理するクラス
    /// </summary>
    public partial class DAPImageController : IDisposable
    {
        #region 特殊処理モード
        /// <summary>
        /// プレビュー特殊処理モードを設定
        /// </summary>
        /// <param name="specialMode">設定する特殊処理モード</param>
        /// <param name="updatePreviewParam">DSFProcessObject内部でパラメータなどの更新処理を行うかどうか</param>
        private void SetPreviewSpecialMode(DAPPreviewSpecialMode specialMode, bool updatePreviewParam = true)
        {
            //// プレビューを持っていれば、モードにより変更する
            if (this.ExistsPreviewProcess == true)
            {  // さらに、DSF側のパラメータをリセットする
                // With updatePreviewParam false, or with no preview process, the process is left
                // untouched, but the context menu, overlay and mouse handler below are still
                // switched.
                if (updatePreviewParam)
                {
                    switch (specialMode)
                    {
                        case DAPPreviewSpecialMode.Normal:
                            if (this.ExistsPreviewDevelopParam)
                            {
                                // Scroll bars come back in Normal mode only when the preview is
                                // not fitted to the view, which undoes the forced hiding done when
                                // entering crop/rotate.
                                this.EventShowScrollBar.Request(this, !this.PreviewProcess.DevelopmentParameter.PreviewImageFit);
                            }

                            // The process type is reset only when the second window is not
                            // displayed; otherwise the current process type is kept as it is.
                            if (!this.IsSecondWindowDisplay)
                            {  // デバッグに作成している、ログ静止画などで再設定されるのを防ぐ
                                bool isSelectPreviewMode = this.IsSelectPreviewMode;
                                // Leaving a special mode restores DevelopSelect when
                                // IsSelectPreviewMode is true and Develop otherwise, so the select
                                // preview is not lost.
                                this.PreviewProcess.ProcessType = isSelectPreviewMode ? DSFPreviewProcessType.DevelopSelect : DSFPreviewProcessType.Develop;
                            }
                            break;
                        case DAPPreviewSpecialMode.LensCorrection:
                            // Lens correction only changes the process type; unlike crop/rotate,
                            // copy stamp and brush, it requests no parse and no setup here.
                            this.PreviewProcess.ProcessType = DSFPreviewProcessType.LensCorrection;
                            break;
                        case DAPPreviewSpecialMode.CropRotate:
                            // トリミング・回転枠表示する場合、トリミング・回転前の全体表示を保持しておく
                            if (this.ExistsPreviewDevelopParam)
                            {
                                // Crop/rotate always works on the fitted whole image. Fit is
                                // forced on, the scale is reset by requesting 0, and the scroll
                                // bars are hidden; the Normal branch later re-shows them based on
                                // PreviewImageFit.
                                this.PreviewProcess.DevelopmentParameter.PreviewImageFit = true;
                                this.EventChangePreviewImageScale.Request(0);    // 倍率設定が変更となる場合、スクロールバー制御をかける解除時に解除する必要がある為
                                this.EventShowScrollBar.Request(this, false);
                            }

                            // Passing true makes the process re-parse the file before setup. Copy
                            // stamp and brush below do the same.
                            this.SetPreviewProcessCropRotate(true);
                            break;
                        case DAPPreviewSpecialMode.CopyStamp:
                            this.SetPreviewProcessCopyStamp(true);
                            break;
                        case DAPPreviewSpecialMode.Brush:
                            // Brush differs from copy stamp in process type (DevelopBrush instead
                            // of CopyStampEqual) and in also passing a feather to the mask.
                            this.SetPreviewProcessBrush(true);
                            break;
                        default:
                            break;
                    }
                }
            }

            //// コンテキストメニューを切り替える
            this.SetupContextMenu();

            //// カーソルのオーバーレイを設定
            this.UpdatePreviewSpecialModeOverlay(specialMode);

            // 特殊処理モードがコピースタンプの場合かつ、モードが通常の場合は、通常モードに変更する
            if (specialMode == DAPPreviewSpecialMode.CopyStamp || specialMode == DAPPreviewSpecialMode.Brush)
            {
                // Copy stamp and brush keep a special mouse handler only while a copy-stamp
                // sub-mode is active. With DAPCopyStampMode.None they are treated as Normal for
                // the handler switch only; the overlay above has already been set for the
                // requested mode.
                if (this.copyStampMode == DAPCopyStampMode.None)
                {
                    specialMode = DAPPreviewSpecialMode.Normal;
                }
            }

            //// マウスイベントを切り替える
            if (this.mouseEventIF is DAPPreviewMouseEventStandard &&
                (specialMode == DAPPreviewSpecialMode.CropRotate ||
                specialMode == DAPPreviewSpecialMode.CopyStamp ||
                specialMode == DAPPreviewSpecialMode.Brush) ||
                this.mouseEventIF is DAPPreviewMouseEventCropRotate && specialMode != DAPPreviewSpecialMode.CropRotate ||
                this.mouseEventIF is DAPPreviewMouseEventCopyStamp && specialMode != DAPPreviewSpecialMode.Brush &&
                specialMode != DAPPreviewSpecialMode.CopyStamp)
            {
                // The handler is recreated only on a mismatch: a standard handler meeting
                // crop/rotate, copy stamp or brush; a crop/rotate handler meeting any other mode;
                // or a copy-stamp handler meeting anything but copy stamp or brush. For example,
                // going from CopyStamp to Brush keeps the existing DAPPreviewMouseEventCopyStamp
                // handler. The current handler is handed to the factory by ref.
                this.mouseEventIF = DAPPreviewMouseEvent.CreatePreviewMouseEvent(specialMode, this, ref this.mouseEventIF);
            }
        }

        /// <summary>
        /// Preview ProcessをDSFPreviewProcessType.CropRotateに設定する
        /// </summary>
        /// <param name="requestParse">その際にParseを要求するか</param>
        private void SetPreviewProcessCropRotate(bool requestParse)
        {
            // All three process setters return silently when there is no preview process, so
            // callers need not check first.
            if (this.ExistsPreviewProcess == false)
            {
                return;
            }

            //// プロセスタイプを設定
            this.PreviewProcess.ProcessType = DSFPreviewProcessType.CropRotate;

            //// DSFProcessObjectの変換用プロパティ2000が未リクエスト時にエラーが発生するのを防ぐ
            this.PreviewProcess.CropRotateNotifyImageViewSize(this.Image.Size);

            if (requestParse)
            {
                // The steps run in this order: process type, image-view size, optional parse, then
                // setup. Setup is requested even when no parse is asked for.
                this.PreviewProcess.RequestParseFile();
            }

            this.PreviewProcess.RequestPreviewSetup();
        }

        /// <summary>
        /// Preview Processをコピースタンプ同等の処理を設定する
        /// </summary>
        /// <param name="requestParse">Parseを要求するか</param>
        private void SetPreviewProcessCopyStamp(bool requestParse)
        {
            if (this.ExistsPreviewProcess == false)
            {
                return;
            }

            // プロセスタイプを設定
            this.PreviewProcess.ProcessType = DSFPreviewProcessType.CopyStampEqual;

            if (requestParse)
            {
                this.PreviewProcess.RequestParseFile();
            }

            // 効果範囲のレイヤー作成
            this.PreviewProcess.RequestPreviewSetup();

            // The mask is applied after setup and uses the class fields copyStampUseBrush and
            // copyStampRadius as they are at this moment.
            this.PreviewProcess.CopyStampSetMask(copyStampUseBrush, copyStampRadius);
        }

        /// <summary>
        /// Preview Processに範囲選択、ブラシ処理を設定する
        /// </summary>
        /// <param name="requestParse">Parseを要求するか</param>
        private void SetPreviewProcessBrush(bool requestParse)
        {
            if (this.ExistsPreviewProcess == false)
            {
                return;
            }

            // プロセスタイプを設定
            this.PreviewProcess.ProcessType = DSFPreviewProcessType.DevelopBrush;

            if (requestParse)
            {
                this.PreviewProcess.RequestParseFile();
            }

            // 効果範囲のレイヤー作成
            this.PreviewProcess.RequestPreviewSetup();

            // Brush uses the extended mask call with brushRadius and brushFeather, together with
            // the same copyStampUseBrush flag that copy stamp uses.
            this.PreviewProcess.CopyStampSetMaskEx(copyStampUseBrush, brushRadius, brushFeather);
        }
        #endregion

        #region 回転・トリミング
        /// <summary>
        /// Preview Processからトリミング・回転情報を取得し更新する
        /// </summary>
        private void UpdateCropRotateProperty()
        {
            uint errorcode = 2u;
            if (!this.ExistsPreviewProcess)
            {
                return;
            }

            // 回転角度
            double arbitraryAngle = 0;
            // Each property is read on its own. A failed read leaves the matching field at its
            // previous value instead of resetting it.
            errorcode = this.PreviewProcess.GetPropertyDataWithID<double>(0x10003u, out arbitraryAngle);
            if (IsOK(errorcode))
            {
                this.arbitraryAngle = arbitraryAngle;
            }

            // トリミング情報取得
            Size viewSize = Size.Empty;
            Size rotViewSize = Size.Empty;
            Rectangle cropRect = Rectangle.Empty;
            bool isUserCrop = false;
            // The crop info is queried with this.arbitraryAngle, which is the angle just read if
            // that read succeeded and the earlier angle otherwise.
            errorcode = this.PreviewProcess.CropRotateGetCropRotateInfo(this.arbitraryAngle, out viewSize, out rotViewSize, out cropRect, out isUserCrop);
            if (IsOK(errorcode))
            {
                this.CropRect = cropRect;
                this.IsUserCrop = isUserCrop;

                // 画像を内包する長方形の倍率を計算
                this.CropRectRatio = JALLETORUt.CalcInscribeRatio(viewSize, rotViewSize);
            }

            // 切り抜きのトリミング比率を取得
            uint validCropRatio = 0;
            errorcode = this.PreviewProcess.GetPropertyDataWithID<uint>(0x30101u, out validCropRatio);
            if (IsOK(errorcode))
            {
                // The raw uint is cast to the crop-ratio list enum as is.
                this.CropRatioList = (JalletorImageCropRatioList)validCropRatio;
            }

            // 丸視野枠を取得
            JalletorCircularInfo cropCenterEx = new JalletorCircularInfo();
            errorcode = this.PreviewProcess.GetPropertyDataWithID<JalletorCircularInfo>(0x30103u, out cropCenterEx);
            if (IsOK(errorcode))
            {
                // The circular frame info is stored only when the read succeeds; otherwise
                // circularInfo keeps its old value.
                this.circularInfo = cropCenterEx;
            }
        }

        /// <summary>
        /// トリミング・回転情報を使用して、Preview Processのプレビューイメージを更新し描画する
        /// </summary>
        /// <param name="drawImagePointUpdate">drawImagePointの更新を行うか</param>
        /// <param name="isRefresh">描画更新を行うか</param>
        private void CropRotateProcessCropRotateImageEx(bool drawImagePointUpdate, bool isRefresh = false)
        {
            uint errorcode;
            if (!this.ExistsPreviewProcess)
            {
                return;
            }

            // トリミング情報を立てる
            Size viewSize = Size.Empty;
            Rectangle cropRect = Rectangle.Empty;
            bool isUserCrop = false;

            {  // 一度だけスコープ
                Size rotViewSize = Size.Empty;
                Rectangle defaultRect = Rectangle.Empty;
                // CropRect is refreshed before the origin offset and the draw point are
                // recomputed, using the current arbitraryAngle.
                errorcode = this.PreviewProcess.CropRotateGetCropRotateInfo(this.arbitraryAngle, out viewSize, out rotViewSize, out defaultRect, out isUserCrop);
                if (IsOK(errorcode))
                {
                    this.CropRect = defaultRect;
                }
                else if (errorcode == 12u &&
                    this.PreviewProcess.ProcessType == DSFPreviewProcessType.Develop)
                {
                    // When the query returns code 12 while the process type is Develop, the crop
                    // rectangle is read instead from property 0x30100 as a JalletorRect and
                    // converted to a Rectangle.
                    JalletorRect jalletorRect = new JalletorRect();
                    errorcode = this.PreviewProcess.GetPropertyDataWithID<JalletorRect>(0x30100u, out jalletorRect);
                    if (IsOK(errorcode))
                    {
                        this.CropRect = jalletorRect.ConvertToRectangle();
                    }
                }
            }

            this.UpdateOriginImageOffset();
            // drawImagePoint is recomputed from CurrentCropCenterPoint only when
            // drawImagePointUpdate is true; otherwise the existing point is used for the redraw
            // rectangle below.
            if (drawImagePointUpdate)
            {
                this.UpdateDrawImagePoint();
            }

            // 作成したプレビュープロパティから、クロップと回転を適用する
            errorcode = this.PreviewProcess.CropRotateProcessCropRotateImage(this.arbitraryAngle, out viewSize, out isUserCrop);

            // Code 12 in Develop type falls back to CreatePreviewImage. IsUserCrop is cleared and
            // CropRectRatio is set to 0, so ConvertToFitCropRect yields an all-zero rectangle
            // unless the query below succeeds and sets a new ratio.
            if (errorcode == 12u &&
                this.PreviewProcess.ProcessType == DSFPreviewProcessType.Develop)
            {
                // 現像編集が適応されていない場合、現像編集を反映して再読み込み
                errorcode = this.PreviewProcess.CreatePreviewImage();
                this.IsUserCrop = false;
                this.CropRectRatio = 0;
            }

            // Any error from the crop/rotate step, or from the fallback, ends here before the back
            // buffer is touched, so the view keeps its previous image.
            if (IsError(errorcode))
            {
                return;
            }

            // トリミング情報取得
            errorcode = this.PreviewProcess.CropRotateGetCropRotateInfo(out viewSize, out cropRect, out isUserCrop);
            if (IsOK(errorcode))
            {
                this.CropRect = cropRect;
                this.IsUserCrop = isUserCrop;

                // 画像を内包する長方形の倍率を計算
                this.CropRectRatio = JALLETORUt.CalcInscribeRatio(viewSize, this.PreviewProcess.PreviewSize);
            }

            // 描画更新をマーク
            Rectangle redrawRect = new Rectangle(this.drawImagePoint, this.PreviewProcess.PreviewSize);
            // Only the rectangle at drawImagePoint with the preview size is copied into the back
            // buffer; the crop overlay's area is updated after that.
            this.Image.UpdateBackBuffer(this.PreviewProcess, redrawRect);
            this.UpdateCropOverlayImageCropArea();

            // isRefresh paints at once with Refresh; the default only invalidates and leaves
            // painting to the next paint message.
            if (isRefresh)
            {
                this.Image.Refresh();
            }
            else
            {
                this.Image.Invalidate();
            }
        }

        /// <summary>
        /// トリミング・回転情報を使用して、クロップ位置補正を作成し設定する
        /// </summary>
        /// <param name="clearCropRotateInfo">DPPで保持しているトリミングと回転情報をクリアするかどうか</param>
        private void UpdateCropRotateInfo(bool clearCropRotateInfo)
        {
            if (!this.ExistsPreviewProcess)
            {
                return;
            }

            if (clearCropRotateInfo)
            {
                // Clearing resets centerPointOffset first, so UpdateCropCenterPoint below adds no
                // extra offset.
                this.centerPointOffset = Point.Empty;
            }

            // This refreshes CropRectRatio, which ConvertToFitCropRect uses in the two crop-point
            // updates at the end.
            this.UpdateCropRotateProperty();

            // トリミング情報取得
            Size viewSize = Size.Empty;
            Size rotViewSize = Size.Empty;
            Rectangle cropRect = Rectangle.Empty;
            bool isUserCrop = false;
            double arbitraryAngle = 0;

            // With clearCropRotateInfo set, the angle stays 0 and the crop rectangle comes from
            // unrotated geometry. Otherwise the stored angle property is read again.
            if (!clearCropRotateInfo)
            {
                this.PreviewProcess.GetPropertyDataWithID<double>(0x10003u, out arbitraryAngle);
            }

            this.PreviewProcess.CropRotateGetCropRotateInfo(arbitraryAngle, out viewSize, out rotViewSize, out cropRect, out isUserCrop);

            // The order matters. OriginImageOffset must be current before UpdateCropCenterPoint
            // adds it, and UpdateDrawImagePoint then subtracts from the new CropCenterPoint.
            this.UpdateOriginImageOffset();
            this.UpdateCropCenterPoint(cropRect);
            this.UpdateDrawImagePoint(cropRect);
        }

        /// <summary>
        /// トリミング・回転情報を使用して現像処理前のオフセット値を設定する
        /// </summary>
        private void UpdateOriginImageOffset()
        {
            if (!this.ExistsPreviewProcess)
            {
                return;
            }

            Size viewSize = Size.Empty;
            Size rotViewSize = Size.Empty;
            Rectangle cropRect = Rectangle.Empty;
            bool isUserCrop = false;

            // Angle 0 is passed so the offset is based on the unrotated view size.
            uint errorcode = this.PreviewProcess.CropRotateGetCropRotateInfo(0, out viewSize, out rotViewSize, out cropRect, out isUserCrop);
            // For code 12 in Develop type, the view size is read from property 0x30002 instead. If
            // that read fails too, OriginImageOffset keeps its old value.
            if (errorcode == 12u &&
                this.PreviewProcess.ProcessType == DSFPreviewProcessType.Develop)
            {
                errorcode = this.PreviewProcess.GetPropertyDataWithID<Size>(0x30002u, out viewSize);
                if (IsError(errorcode))
                {
                    return;
                }
            }
            // The offset is the location of the rectangle that CalcInscribeRect derives from
            // viewSize and the image control's bounds.
            this.OriginImageOffset = JALLETORUtility.CalcInscribeRect(viewSize, this.Image.Bounds).Location;
        }

        /// <summary>
        /// トリミング・回転情報から表示位置を使用して描画位置を設定する
        /// </summary>
        private void UpdateDrawImagePoint()
        {
            // This overload uses the current crop center as is, without scaling by CropRectRatio.
            this.UpdateDrawImagePoint(this.CurrentCropCenterPoint);
        }

        /// <summary>
        /// 描画基準座標のアップデート
        /// </summary>
        /// <param name="updateCropRect">Preview Processから取得したトリミング情報</param>
        private void UpdateDrawImagePoint(Rectangle updateCropRect)
        {
            // The crop rectangle is scaled by CropRectRatio first, so its center is expressed in
            // the same units as CropCenterPoint.
            Point updateCropCenterPoint = this.ConvertToFitCropRect(updateCropRect).CenterPoint();
            this.UpdateDrawImagePoint(updateCropCenterPoint);
        }
        
        /// <summary>
        /// 描画基準座標のアップデート
        /// </summary>
        /// <param name="cropCenterPoint">Preview Processから取得したトリミング情報の中心</param>
        private void UpdateDrawImagePoint(Point cropCenterPoint)
        {
            // Subtracting the crop center from CropCenterPoint gives the origin that puts the crop
            // center on CropCenterPoint. For example, CropCenterPoint (500,400) and crop center
            // (300,200) give drawImagePoint (200,200).
            this.drawImagePoint = CropCenterPoint.Subtraction(cropCenterPoint);
        }

        /// <summary>
        /// トリミング表示位置調整のアップデート
        /// </summary>
        private void UpdateCenterPointOffset()
        {
            //// 現在の回転・トリミング枠設定値に、オリジナルサイズに調整するオフセット座標を加算
            Point offsetPoint = this.CurrentCropCenterPoint.Addition(this.OriginImageOffset);

            //// ↑で調整していない部分のオフセット値を算出
            this.centerPointOffset = CropCenterPoint.Subtraction(offsetPoint);
        }

        /// <summary>
        /// 描画基準座標を調整するための中心値を計算する
        /// </summary>
        /// <param name="updateCropRect">Preview Processから取得したトリミング情報</param>
        private void UpdateCropCenterPoint(Rectangle updateCropRect)
        {
            // As with UpdateDrawImagePoint, the rectangle is scaled by CropRectRatio before its
            // center is taken.
            Point updateCropCenterPoint = ConvertToFitCropRect(updateCropRect).CenterPoint();
            this.UpdateCropCenterPoint(updateCropCenterPoint);
        }

        /// <summary>
        /// 描画基準座標を調整するための中心値を計算する
        /// </summary>
        /// <param name="cropCenterPoint">Preview Processから取得したトリミング情報の中心</param>
        private void UpdateCropCenterPoint(Point cropCenterPoint)
        {
            Point offsetPoint = new Point((int)this.centerPointOffset.X, (int)this.centerPointOffset.Y);
            cropCenterPoint.Offset(offsetPoint);
            // CropCenterPoint is the crop center plus centerPointOffset plus OriginImageOffset.
            // For example, center (300,200), offset (10,-5) and origin offset (40,0) give
            // (350,195).
            this.CropCenterPoint = cropCenterPoint.Addition(this.OriginImageOffset);
        }

        /// <summary>
        /// トリミング情報をクロップ倍率に合わせた座標に調整して返す
        /// </summary>
        /// <param name="rect">トリミング情報</param>
        /// <returns>クロップ倍率に合わせた座標に調整したトリミング情報</returns>
        private Rectangle ConvertToFitCropRect(Rectangle rect)
        {
            // X and Y are truncated while Width and Height are rounded up. With ratio 0.5,
            // (3,5,7,9) becomes (1,2,4,5); with ratio 0, every field becomes 0.
            return new Rectangle((int)(rect.X * this.CropRectRatio), (int)(rect.Y * this.CropRectRatio), (int)Math.Ceiling(rect.Width * this.CropRectRatio), (int)Math.Ceiling(rect.Height * this.CropRectRatio));
        }
        #endregion

        #region コピースタンプの円カーソルの作成
        /// <summary>
        /// コピースタンプのモード切替、ブラシの半径によって円カーソルを追加or削除する
        /// </summary>
        /// <param name="mode">コピースタンプのモード</param>
        /// <param name="radius">ブラシの半径</param>
        /// <param name="feather">ブラシの質向</param>
        private void SetCopyStampCursorOverlayAtModeAndRadiusChanged(DAPCopyStampMode mode, int radius, int feather)
        {
            // 円カーソルを追加or削除の必要性を判断
            bool requireUpdate = CircleCursorOrRadiusChanged(mode, radius, feather);

            // requireUpdate is computed before the overlay is changed, because afterwards the
            // overlay would already match the requested values and no change would be seen.
            switch (mode)
            {
                case DAPCopyStampMode.SelectCopyDestination:
                    // Selecting the copy destination uses the normal pen with the requested
                    // feather. The dust-reduction modes use the dark or light pen with feather
                    // fixed at -1.
                    this.CreateOverlay<DAPCopyStampCircleCursorOverlay>(o =>
                    {
                        o.CirclePen = JALLETORConst.CopyStampCircleCursorNormalPen;
                        o.Radius = radius;
                        o.Feather = feather;
                    });
                    break;
                case DAPCopyStampMode.DustReductionDark:
                    this.CreateOverlay<DAPCopyStampCircleCursorOverlay>(o =>
                    {
                        o.CirclePen = JALLETORConst.CopyStampCircleCursorDarkPen;
                        o.Radius = radius;
                        o.Feather = -1;
                    });
                    break;
                case DAPCopyStampMode.DustReductionLight:
                    this.CreateOverlay<DAPCopyStampCircleCursorOverlay>(o =>
                    {
                        o.CirclePen = JALLETORConst.CopyStampCircleCursorLightPen;
                        o.Radius = radius;
                        o.Feather = -1;
                    });
                    break;
                default:
                    // Any other mode, including None, removes the circle cursor if one exists.
                    this.RemoveOverlay<DAPCopyStampCircleCursorOverlay>();
                    break;
            }

            // 円カーソルの追加or削除は必要の場合は、描画更新する
            if (requireUpdate)
            {
                DAPToolPaletteBrushView brushView = DAPLayoutManager.Instance.ToolPaletteBrushView;

                // 部分調整時かつ、ブラシビュー上にマウスカーソルがある場合は、描画更新を行わない
                if (this.isPartAdjustmentMode && this.IsMouseCursorInControl(brushView))
                {
                    // ブラシビュー上にマウスがある場合は、プレビューカーソルをカスタムビューで直接描画させているので、
                    // プレビューの再描画は不要
                    return;
                }

                // The refresh goes through BeginInvokeIfRequired on the image control instead of
                // calling Refresh directly.
                this.Image.BeginInvokeIfRequired(() => { this.Image.Refresh(); }); // 描画更新
            }
        }

        /// <summary>
        /// 円カーソルの変更を判断する
        /// </summary>
        /// <param name="mode">コピースタンプのモード</param>
        /// <param name="radius">ブラシの半径</param>
        /// <param name="feather">ブラシの質向</param>
        /// <returns>true:変更あり false:変更なし</returns>
        private bool CircleCursorOrRadiusChanged(DAPCopyStampMode mode, int radius, int feather)
        {
            // A null result means no circle cursor is currently shown.
            DAPCopyStampCircleCursorOverlay circleCursor = this.ExistsOverlay<DAPCopyStampCircleCursorOverlay>();

            switch (mode)
            {
                case DAPCopyStampMode.SelectCopyDestination:
                    // A change is reported when no cursor exists yet or when the pen, radius or
                    // feather differ. For example, the same pen and radius 20 with feather going
                    // from 0 to 30 returns true.
                    return (circleCursor == null) ||
                           (circleCursor != null && (circleCursor.CirclePen != JALLETORConst.CopyStampCircleCursorNormalPen || circleCursor.Radius != radius || circleCursor.Feather != feather));
                case DAPCopyStampMode.DustReductionDark:
                    // The dust modes ignore feather, matching the fixed -1 set on the overlay, so
                    // only the pen and radius count.
                    return (circleCursor == null) ||
                           (circleCursor != null && (circleCursor.CirclePen != JALLETORConst.CopyStampCircleCursorDarkPen || circleCursor.Radius != radius));
                case DAPCopyStampMode.DustReductionLight:
                    return (circleCursor == null) ||
                           (circleCursor != null && (circleCursor.CirclePen != JALLETORConst.CopyStampCircleCursorLightPen || circleCursor.Radius != radius));
                default:
                    // For other modes a change means there is still a cursor that must be removed.
                    return circleCursor != null;
            }
        }
        #endregion

        #region イメージに対してマウスポインタの相対位置を求める

        /// <summary>
        /// ビューにおけるマウスの座標をプレビューイメージにおけるマウスの座標に変換する
        /// </summary>
        /// <param name="mousePoint">マウスの座標</param>
        /// <param name="isFit">全体表示かどうか</param>
        /// <returns>プレビューイメージにおけるマウスの座標</returns>
        private Point CalcMousePointInPreviewImage(Point mousePoint, bool isFit)
        {
            Point imagePoint = mousePoint;
            Point drawImagePoint = isFit ? this.CalcImageDrawFitRect().Location : this.CalcImageDrawZoomRect().Location;
            // The mouse point is shifted by the negative origin of the fit or zoom draw rectangle.
            // For example, mouse (150,120) with a fit rectangle at (30,20) gives (120,100).
            imagePoint.Offset(-drawImagePoint.X, -drawImagePoint.Y);
            
            return imagePoint;
        }

        /// <summary>
        /// マウスポインタからイメージにおける矩形を取得する。
        /// 全体表示，画像が回転していない場合は具体的な座標，回転がかかっている場合は画像中心点からの座標が返る。
        /// ビューにおける矩形は不要なので、倍率を倍率1倍から変更して使う想定で引数を追加
        /// </summary>
        /// <param name="pt">マウスポインタのスクリーン座標</param>
        /// <param name="isSyncMasterControl">左DPが指定される場合true、右右DPが指定される場合false</param>
        /// <returns>座標（イメージ中心を基に）</returns>
        private Rectangle CalcMouseCenterRectInImage(Point pt, bool isSyncMasterControl)
        {
            if (!this.ExistsPreviewDevelopParam)
            {
                return Rectangle.Empty;
            }

            Point mousePoint = pt;

            // 右DPのマウス座標補正
            if (!isSyncMasterControl)
            {
                // For the non-master split view, the point is moved by the split padding: Left and
                // Top subtract paddingSize, while Right and Bottom add the full image width or
                // height. No padding type leaves the point unchanged.
                switch (this.paddingType)
                {
                    case JALLETORSplitPaddingType.Left:
                        mousePoint.X -= this.paddingSize;
                        break;
                    case JALLETORSplitPaddingType.Right:
                        mousePoint.X += this.Image.Width;
                        break;
                    case JALLETORSplitPaddingType.Top:
                        mousePoint.Y -= this.paddingSize;
                        break;
                    case JALLETORSplitPaddingType.Bottom:
                        mousePoint.Y += this.Image.Height;
                        break;
                }
            }

            // 指定座標がイメージ全体に含まれているか
            Point pointInImage = this.CalcMousePointInImage(mousePoint, true, true);

            // When fitted, the ratio is 1; otherwise PreviewImageRatio scales the point. For
            // example, (100,50) at ratio 2 becomes (200,100).
            float imgRatio = this.PreviewProcess.DevelopmentParameter.PreviewImageFit ? 1 : this.PreviewProcess.DevelopmentParameter.PreviewImageRatio;
            pointInImage = pointInImage.Multiplication(imgRatio);

            Size sz = this.PreviewProcess.DevelopmentParameter.PreviewAreaSize.Padded(
                this.PreviewProcess.DevelopmentParameter.PaddingType, this.PreviewProcess.DevelopmentParameter.PaddingSize);

            // The result is a rectangle of the padded preview-area size centered on the scaled
            // point. For example, 800x600 around (200,100) gives (-200,-200,800,600), so X and Y
            // can be negative.
            return new Rectangle(pointInImage.X - (sz.Width / 2), pointInImage.Y - (sz.Height / 2), sz.Width, sz.Height);
        }
        #endregion

        #region イメージの描画位置を求める

        /// <summary>
        /// イメージを全体表示にした際、描画位置を取得する
        /// </summary>
        /// <returns>全体表示時イメージ描画位置</returns>
        private Rectangle CalcImageFitRect()
        {
            if (this.ExistsPreviewProcess == false)
            {
                return Rectangle.Empty;
            }

            // ビューに対しての最大拡大倍率を取得する。
            uint errorcode = 2u;

            // スクロールバーを幅を考慮
            Rectangle rc = Rectangle.Empty;
            // The control size is inflated by minus FitBoundsMargin on each axis before the fit
            // ratio is requested, and the result is placed at (margin, margin).
            Size imageSize = this.Image.Size.Inflate(-JALLETORConst.FitBoundsMargin, -JALLETORConst.FitBoundsMargin);
            Size previewSize = Size.Empty;
            double imageRatio = 0.0;
            errorcode = this.PreviewProcess.GetImageFitRatio(imageSize, out previewSize, out imageRatio);
            // If the process reports an error, Rectangle.Empty is returned.
            if (IsOK(errorcode))
            {
                rc = new Rectangle(JALLETORConst.FitBoundsMargin, JALLETORConst.FitBoundsMargin, previewSize.Width, previewSize.Height);
            }

            return rc;
        }

        /// <summary>
        /// イメージを拡大表示にした際、描画位置を取得する
        /// </summary>
        /// <returns>拡大表示時イメージ描画位置</returns>
        private Rectangle CalcImageDrawZoomRect()
        {
            if (!this.ExistsPreviewDevelopParam)
            {
                return Rectangle.Empty;
            }

            // The zoom rectangle is computed against the control size padded by the split-view
            // padding type and size.
            return this.CalcImageDrawZoomRect(this.Image.Size.Padded(this.PreviewProcess.DevelopmentParameter.PaddingType, this.PreviewProcess.DevelopmentParameter.PaddingSize));
        }

        /// <summary>
        /// イメージを拡大表示にした際、描画位置を取得する
        /// </summary>
        /// <param name="imageSize">拡大表示にしたイメージのサイズ</param>
        /// <returns>拡大表示時イメージ描画位置</returns>
        private Rectangle CalcImageDrawZoomRect(Size imageSize)
        {
            Rectangle rc = Rectangle.Empty;
            if (!this.ExistsPreviewDevelopParam)
            {
                return rc;
            }
            
            // Movies, unsupported files and invalid images are never drawn zoomed; they get the
            // fit rectangle instead.
            if (this.PreviewProcess.IsMovieFile || !this.PreviewProcess.IsSupportedFile || this.PreviewProcess.IsInvalidImage)
            {
                return this.CalcImageDrawFitRect();
            }

            // プレビュー枠、Zoomフレーム以外の幅・高さ
            rc.Size = this.IsPreviewDisplay ? this.PreviewProcess.DevelopmentParameter.PreviewImageRect.Size : this.PreviewProcess.DevelopmentParameter.PreviewImageRect.Size.Subtraction(JALLETORConst.PreviewFocusFrameThickness * 2);
            Point drawPoint = Point.Empty;

            Rectangle movableRect = this.PreviewProcess.DevelopmentParameter.MovableRect;
            Rectangle zoomRect = this.PreviewProcess.DevelopmentParameter.ZoomImageRect;
            Rectangle previewRect = this.PreviewProcess.DevelopmentParameter.PreviewImageRect;
            Rectangle previewDisplayRect = this.PreviewProcess.DevelopmentParameter.PreviewDisplayRect;

            // 現在位置を左上と覆う場合には、ズーム枠外の場合マイナスになる可能性がある為、以下の計算を行うことで
            // 取得している領域が、推奨サイズに満たない場合に位置を調整しインスタンスを作成する
            Point diffPoint = previewDisplayRect.Location.Subtraction(zoomRect.Location);
            // When the display rectangle starts left of or above the zoom rectangle, the negative
            // difference becomes a positive draw offset. For example, display X 10 and zoom X 50
            // give a difference of -40 and drawPoint.X 40.
            if (diffPoint.X < 0)
            {
                drawPoint.X = Math.Abs(diffPoint.X);
            }

            if (diffPoint.Y < 0)
            {
                drawPoint.Y = Math.Abs(diffPoint.Y);
            }

            // 拡大ビューがプレビューエリアを超えていない是非ならば、上記枠より内側の部分を調整しておく
            if (zoomRect.Width == previewRect.Width || zoomRect.Height == previewRect.Height)
            {
                // When the zoomed image spans the preview on either axis, it is centered
                // horizontally only when the display width equals the movable width, and
                // vertically when the display height is at least the movable height. For example,
                // image width 1000 and rectangle width 800 give X 100.
                if (previewDisplayRect.Width == movableRect.Width)
                {
                    drawPoint.X = (imageSize.Width - rc.Size.Width) / 2;
                }

                if (previewDisplayRect.Height >= movableRect.Height)
                {
                    drawPoint.Y = (imageSize.Height - rc.Size.Height) / 2;
                }
            }

            // Without preview display, the location is moved in by PreviewFocusFrameThickness on
            // both axes, to match the size that was reduced by twice that thickness.
            rc.Location = this.IsPreviewDisplay ? drawPoint : drawPoint.Addition(JALLETORConst.PreviewFocusFrameThickness);
            // Left and Top padding pull the rectangle back by PaddingSize on their axis; Right and
            // Bottom need no shift.
            if (this.PreviewProcess.DevelopmentParameter.PaddingType == JALLETORSplitPaddingType.Left)
            {
                rc.Offset(-this.PreviewProcess.DevelopmentParameter.PaddingSize, 0);
            }
            else if (this.PreviewProcess.DevelopmentParameter.PaddingType == JALLETORSplitPaddingType.Top)
            {
                rc.Offset(0, -this.PreviewProcess.DevelopmentParameter.PaddingSize);
            }

            return rc;
        }

        /// <summary>
        /// イメージを全体表示にした際、描画位置を取得する
        /// </summary>
        /// <returns>全体表示時イメージ描画位置</returns>
        private Rectangle CalcImageDrawFitRect()
        {
            if (!this.ExistsPreviewDevelopParam)
            {
                return Rectangle.Empty;
            }

            JALLETORSplitPaddingType paddingType = this.PreviewProcess.DevelopmentParameter.PaddingType;
            int paddingSize = this.PreviewProcess.DevelopmentParameter.PaddingSize;
            // The padded image size, padding type and padding size are all taken from the same
            // development parameter.
            return this.CalcImageDrawFitRect(this.Image.Size.Padded(this.PreviewProcess.DevelopmentParameter.PaddingType, this.PreviewProcess.DevelopmentParameter.PaddingSize), paddingType, paddingSize);
        }

        /// <summary>
        /// イメージを全体表示にした際、描画位置を取得する
        /// </summary>
        /// <param name="imageSize">全体表示にしたイメージのサイズ</param>
        /// <param name="paddingType">パディング方向</param>
        /// <param name="paddingSize">パディングのサイズ</param>
        /// <returns>全体表示時イメージ描画位置</returns>
        private Rectangle CalcImageDrawFitRect(Size imageSize, JALLETORSplitPaddingType paddingType, int paddingSize)
        {
            Rectangle rc = Rectangle.Empty;
            if (!this.ExistsPreviewDevelopParam)
            {
                return rc;
            }

            // The size is always PreviewSize. In crop/rotate the location is the drawImagePoint
            // kept up to date by UpdateDrawImagePoint, not a centered position.
            rc.Size = this.PreviewProcess.PreviewSize;
            if (this.PreviewProcess.ProcessType == DSFPreviewProcessType.CropRotate)
            {
                rc.Location = this.drawImagePoint;
            }
            else
            {
                // ビューの中心にイメージの中心が来るような、座標を求める。
                int x = (imageSize.Width - rc.Size.Width) / 2;
                // Centering example: control 1000x700 and preview 800x600 give (100,50); with Left
                // padding of 20 the location becomes (80,50).
                int y = (imageSize.Height - rc.Size.Height) / 2;

                // 左・右DP,上・下DPでの調整後の座標設定
                rc.Location = new Point(x, y);
                switch (paddingType)
                {
                    case JALLETORSplitPaddingType.Left:
                        // 左右表示ではパディング分の切れを補正する。
                        rc.Location = new Point(x - paddingSize, y);
                        break;
                    case JALLETORSplitPaddingType.Right:
                        rc.Location = new Point(x, y);
                        break;
                    case JALLETORSplitPaddingType.Top:
                        // 上下表示ではパディング分の切れを補正する。
                        rc.Location = new Point(x, y - paddingSize);
                        break;
                    case JALLETORSplitPaddingType.Bottom:
                        rc.Location = new Point(x, y);
                        break;
                    case JALLETORSplitPaddingType.None:
                        rc.Location = new Point(x, y);
                        break;
                    default:
                        rc.Location = new Point(x, y);
                        break;
                }
            }

            return rc;
        }

        #endregion

        #region プレビューマウスイベント

        /// <summary>
        /// コピースタンプのソース座標指定カーソルを表示するか？
        /// </summary>
        /// <param name="e">マウスイベントのデータ</param>
        /// <returns>true:表示 false:非表示</returns>
        private bool CopyStampSrcCursorVisible(MouseEventArgs e)
        {
            // The source cursor is shown only while the left button is pressed in
            // select-destination mode and a develop parameter exists.
            if (!this.ExistsPreviewDevelopParam ||
                e.Button != MouseButtons.Left ||
                this.CopyStampMode != DAPCopyStampMode.SelectCopyDestination)
            {
                return false;
            }

            return true;
        }
        #endregion

        #region プレビュー補助機能
        /// <summary>
        /// プレビュー画像とビューの入れ替えた場合での、ポインタの座標の算出
        /// </summary>
        /// <param name="beforeRotatePoint">回転させる前の座標</param>
        /// <param name="beforeRotateImageSize">回転させる前の画像サイズ</param>
        /// <param name="afterRotateImageSize">回転作させた後の画像サイズ</param>
        /// <param name="rotateDirection">回転方向</param>
        /// <returns>回転させた後の座標</returns>
        private Point RotatePointInPreview(
            Point beforeRotatePoint,
            Size beforeRotateImageSize,
            Size afterRotateImageSize,
            JALLETORRotateDirection rotateDirection)
        {
            if (rotateDirection == JALLETORRotateDirection.None)
            {
                return beforeRotatePoint;
            }

            Point afterRotatePoint = new Point();
            switch (rotateDirection)
            {
                // The point is mapped through normalized coordinates. For example, point (100,50)
                // in 400x300 turned clockwise into 300x400 gives X 300-50=250 and Y 100, which is
                // (250,100).
                case JALLETORRotateDirection.CW:
                    {
                        // スクロール量が回転前画像の縦方向、スクロールバーの位置が縦スクロール位置の0.0～1.0の正規化された位置
                        // ビューの再描画では、回転前の座標を回転後に心象させることから、回転前よりスクロールバーの現在位置が大きくなる。
                        // スクロールバーの位置は理論値と完全に一致しないが、今回のオフセットは十分小さいので許容範囲。
                        afterRotatePoint.X = afterRotateImageSize.Width - (int)(afterRotateImageSize.Width * ((float)beforeRotatePoint.Y / beforeRotateImageSize.Height));
                        afterRotatePoint.Y = (int)(afterRotateImageSize.Height * ((float)beforeRotatePoint.X / beforeRotateImageSize.Width));
                        break;
                    }

                // With the same numbers, a counterclockwise turn gives X 50 and Y 400-100=300,
                // which is (50,300).
                case JALLETORRotateDirection.CCW:
                    {
                        // スクロール量が回転前画像の縦方向、スクロールバーの位置が縦スクロール位置の0.0～1.0の正規化された位置
                        // ビューの再描画では、回転前の座標を回転後に心象させることから、回転前よりスクロールバーの現在位置が小さくなる。
                        // スクロールバーの位置は理論値と完全に一致しないが、今回のオフセットは十分小さいので許容範囲。
                        afterRotatePoint.X = (int)(afterRotateImageSize.Width * ((float)beforeRotatePoint.Y / beforeRotateImageSize.Height));
                        afterRotatePoint.Y = afterRotateImageSize.Height - (int)(afterRotateImageSize.Height * ((float)beforeRotatePoint.X / beforeRotateImageSize.Width));
                        break;
                    }

                case JALLETORRotateDirection.Roll180:
                    {
                        // A half turn mirrors against the unchanged size: (100,50) in 400x300
                        // becomes (300,250).
                        afterRotatePoint.X = beforeRotateImageSize.Width - beforeRotatePoint.X;
                        afterRotatePoint.Y = beforeRotateImageSize.Height - beforeRotatePoint.Y;
                        break;
                    }

                default:
                    return beforeRotatePoint;
            }

            return afterRotatePoint;
        }

        /// <summary>
        /// プレビュー画像とビューの入れ替えた場合での、オフセット値の算出
        /// </summary>
        /// <param name="beforeRotateOffset">回転させる前のオフセット座標</param>
        /// <param name="beforeRotateImageSize">回転させる前の画像サイズ</param>
        /// <param name="afterRotateImageSize">回転作させた後の画像サイズ</param>
        /// <param name="rotateDirection">回転方向</param>
        /// <returns>回転させた後のオフセット値</returns>
        private Point RotateOffsetInPreview(
            Point beforeRotateOffset,
            Size beforeRotateImageSize,
            Size afterRotateImageSize,
            JALLETORRotateDirection rotateDirection)
        {
            if (rotateDirection == JALLETORRotateDirection.None)
            {
                return beforeRotateOffset;
            }

            Point afterRotateOffset = new Point();
            switch (rotateDirection)
            {
                // Offsets are scaled the same way but not shifted by the image size. For example,
                // (40,30) from 400x300 into 300x400 turned clockwise becomes (-30,40).
                case JALLETORRotateDirection.CW:
                    {
                        // スクロール量が回転前画像の縦方向、スクロールバーの位置が縦スクロール位置の0.0～1.0の正規化された位置
                        // ビューの再描画では、回転前の座標を回転後に心象させることから、回転前よりスクロールバーの現在位置が
                        // 負の方向へ移動する。
                        // スクロールバーの位置は理論値と完全に一致しないが、今回のオフセットは十分小さいので許容範囲。
                        afterRotateOffset.X = (int)(((float)-beforeRotateOffset.Y / beforeRotateImageSize.Height) * afterRotateImageSize.Width);
                        afterRotateOffset.Y = (int)(((float)beforeRotateOffset.X / beforeRotateImageSize.Width) * afterRotateImageSize.Height);
                        break;
                    }

                // With the same numbers, a counterclockwise turn gives (30,-40).
                case JALLETORRotateDirection.CCW:
                    {
                        // スクロール量が回転前画像の縦方向、スクロールバーの位置が縦スクロール位置の0.0～1.0の正規化された位置
                        // ビューの再描画では、回転前の座標を回転後に心象させることから、回転前よりスクロールバーの現在位置が
                        // 正の方向へ移動する。
                        // スクロールバーの位置は理論値と完全に一致しないが、今回のオフセットは十分小さいので許容範囲。
                        afterRotateOffset.X = (int)(((float)beforeRotateOffset.Y / beforeRotateImageSize.Height) * afterRotateImageSize.Width);
                        afterRotateOffset.Y = (int)(((float)-beforeRotateOffset.X / beforeRotateImageSize.Width) * afterRotateImageSize.Height);
                        break;
                    }

                case JALLETORRotateDirection.Roll180:
                    {
                        // A half turn only negates the offset, so (40,30) becomes (-40,-30).
                        afterRotateOffset.X = -beforeRotateOffset.X;
                        afterRotateOffset.Y = -beforeRotateOffset.Y;
                        break;
                    }

                default:
                    return beforeRotateOffset;
            }

            return afterRotateOffset;
        }
        #endregion

        #region スクロールバーの更新
        /// <summary>
        /// スクロールバーの移動量・位置の同期を行う
        /// </summary>
        /// <param name="showScrollBar">スクロールバーを表示するか</param>
        /// <param name="syncPosition">スクロールバーの位置を取得・同期を行うか</param>
        private void UpdateScrollBarPosition(bool showScrollBar, bool syncPosition)
        {
            try
            {
                // A zero timeout skips this update when another thread holds the lock. A
                // LockRecursionException on re-entry from the same thread also returns, so nested
                // calls are dropped instead of blocking.
                if (!this.showScrollBarLock.TryEnterWriteLock(TimeSpan.Zero))
                {
                    return;
                }
            }
            catch (LockRecursionException)
            {
                // デッドロック回避処理
                return;
            }

            // The early returns above are outside this try, so ExitWriteLock runs only after the
            // lock was actually taken.
            try
            {
                if (!this.ExistsPreviewDevelopParam)
                {
                    return;
                }

                // スクロールバーの移動量の再取得がされている場合のみ、移動量を更新
                if (this.PreviewProcess.DevelopmentParameter.IsPreviewRectChanged ||
                    this.PreviewProcess.DevelopmentParameter.PreviewAction == DSFPreviewActionType.MouseDrag ||
                    this.PreviewProcess.DevelopmentParameter.PreviewAction == DSFPreviewActionType.MouseWheel)
                {
                    // Positions are sent only when the preview rectangle changed or the action is
                    // a drag or a wheel. UpdateLastPreviewRect runs before the event is raised
                    // with the movable and displayed rectangles.
                    this.PreviewProcess.DevelopmentParameter.UpdateLastPreviewRect();
                    this.EventPositionChanged.Request(this, this.PreviewProcess.DevelopmentParameter.MovableRect, this.PreviewProcess.DevelopmentParameter.PreviewDisplayRect, this.PreviewProcess.DevelopmentParameter.PreviewAction, syncPosition);
                }
            }
            finally
            {
                this.showScrollBarLock.ExitWriteLock();
            }
        }
        #endregion
    }
}
