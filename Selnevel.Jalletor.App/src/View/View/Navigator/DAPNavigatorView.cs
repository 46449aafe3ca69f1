/*
 * Shows a scaled copy of the focused image, a frame marking the part the main preview currently
 * shows, and the file name with short Exif lines in a panel on the right. Controller events feed
 * CreateNavigatorImage, which disposes the old preview process, creates and subscribes a new one,
 * and starts parsing. The process's ready and change events then refresh the fit ratio, the Exif
 * lines and the preview image. NotifyPreviewToNavigator stores the main preview's rectangles, and
 * RecalcRectangle scales them into navigator coordinates for OnPaint. Dragging on the image runs
 * the other way: SendPreviewControl turns the mouse position into scroll ratios for the main
 * preview. The file name and the Exif list are written from event handlers and read while
 * painting, so each has its own lock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.App.View.View.Navigator {
    public partial class DAPNavigatorView : DAPView {

        /// <summary>
        /// The one preview process this view owns, for the focused image. It is replaced in
        /// CreateNavigatorImage and disposed in Release. Null means no image, and every Exists*
        /// property below tests it first.
        /// </summary>
        DSFPreviewProcess navigatorPreviewProcess = null;

        /// <summary>
        /// Set by a right-button press outside the image area. The context menu's Opening handler
        /// reads it and then resets it, so each flag affects only the menu that follows that click.
        /// </summary>
        private bool cancelContextMenuOpen = false;

        /// <summary>ナビゲータ矩形を描画するか</summary>
        private bool EnableNavigatorRect {
            // Mouse dragging depends on this check, so a drag does nothing when this is false. It
            // is false when the view already shows the whole image, when there is no view
            // rectangle yet, when the file is unsupported or is a movie, or when the current
            // layout has no visible preview window.
            get {
                // ビュー領域が画像全体を覆っている場合は false.
                if (zoomImageRect == viewRect || viewRect.Contains(movableRect) || viewRect == Rectangle.Empty) {
                    return false;
                }
                if (navigatorPreviewProcess != null) {
                    if(!navigatorPreviewProcess.IsSupportedFile || navigatorPreviewProcess.IsMovieFile) {
                        return false;
                    }
                }
                // プレビューが表示されていない場合も false.
                if (DAPLayoutManager.Instance.IsMultiPreviewLayout) {
                    if (!DAPLayoutManager.Instance.PreviewWindow.Visible) {
                        return false;
                    }
                }
                // In a single-preview layout, the frame needs at least one single preview window
                // to exist.
                if (DAPLayoutManager.Instance.IsSinglePreviewLayout) {
                    if (DAPLayoutManager.Instance.AllSinglePreviewWindowList.Count == 0) {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>プレビュープロセスが存在するか</summary>
        private bool ExistsPreviewProcess {
            get { return navigatorPreviewProcess != null; }
        }

        /// <summary>プレビューイメージが存在するか</summary>
        private bool ExistsPreviewImage {
            get { return (navigatorPreviewProcess != null && navigatorPreviewProcess.HasPreview); }
        }

        /// <summary>プレビューパラメータが存在するか</summary>
        private bool ExistsPreviewDevelopParam {
            get { return navigatorPreviewProcess != null && (navigatorPreviewProcess.DevelopmentParameter != null); }
        }

        /// <summary>ナビゲータのイメージサイズ</summary>
        private DAPNavigatorImageSizeType selectedNavigatorImageSize = DAPNavigatorImageSizeType.Medium;
        /// <summary>ナビゲータのイメージサイズ</summary>
        private Size navigatorImageSize = DAPConst.NavigatorMediumImageDrawRect.Size;

        /// <summary>基準となる移動領域情報</summary>
        private Rectangle baseMovableRect = Rectangle.Empty;
        /// <summary>基準となるズームイメージ描画領域情報</summary>
        private Rectangle baseZoomImageRect = Rectangle.Empty;
        /// <summary>基準となるビュー領域情報</summary>
        private Rectangle baseViewRect = Rectangle.Empty;

        /// <summary>移動領域</summary>
        private Rectangle movableRect = Rectangle.Empty;
        /// <summary>ズームイメージ描画領域情報</summary>
        private Rectangle zoomImageRect = Rectangle.Empty;
        /// <summary>ビュー領域情報</summary>
        private Rectangle viewRect = Rectangle.Empty;

        /// <summary>マウス移動時ポイント</summary>
        private Point mouseMovePoint = Point.Empty;

        /// <summary>画像の表示倍率</summary>
        /// <remarks>倍率表示確認用。ナビゲータのイメージサイズに合わせてる場合は、現在の倍率と異なる事あがるので、レジストリの値を指定しない</remarks>
        private float ratio = JALLETORPreviewRegistryScales.ScaleFit;
        /// <summary>現在の倍率</summary>
        private float scale = JALLETORPreviewRegistryScales.Scale100;

        // 排他制御用オブジェクト
        private object fileNameLock = new object();
        /// <summary>表示している画像のファイル名</summary>
        // メイン画面のファイル名表示に遅延が生じるので別変数にして描画
        private string fileName = string.Empty;

        // 排他制御用オブジェクト
        private object simpleExifInfoListLock = new object();
        /// <summary>簡易情報リスト</summary>
        private List<string> simpleExifInfoList = new List<string>();

        /// <summary>コンストラクタ</summary>
        /// <param name="mainController">DPPのコントローラ</param>
        /// <param name="name">DPPのビュー名</param>
        public DAPNavigatorView(DAPController mainController, string name)
                : base(mainController, name) {
            // This must run first because it creates contextMenuStripContents, which the menu
            // setup below fills.
            InitializeComponent();
            // Double buffering, together with the empty OnPaintBackground, keeps repaints from
            // flickering while the user drags.
            DoubleBuffered = true;
            AddNotifyEventHadler();
            //------------------
            // コンテキストメニュー作成
            DAPContextMenuNavigatorImageSize.Create(mainController, contextMenuStripContents);

            // メニューの復元
            selectedNavigatorImageSize = Settings.Default.NavigatorImageSizeType;
        }

        #region イベント
        /// <summary>
        /// The size restored from Settings in the constructor is applied here. ChangeNavigatorSize
        /// also sets Height, tells the layout manager and saves the setting again.
        /// </summary>
        private void DAPNavigatorView_Load(object sender, EventArgs e) {
            // アプリケーション設定時のナビゲータのサイズで表示.
            ChangeNavigatorSize(selectedNavigatorImageSize);
        }
        /// <summary>
        /// A left press starts a drag only if it lands on the drawn preview, and the position is
        /// sent at once. mouseMovePoint then stores the press point. Point.Empty means that no drag
        /// is active, so a press at exactly (0,0) does not start one.
        /// </summary>
        private void DAPNavigatorView_MouseDown(object sender, MouseEventArgs e) {

            if(e.Button == MouseButtons.Left) {
                if (EnableNavigatorRect) {
                    mouseMovePoint = Point.Empty;
                    if (IsImageContainsMousePoint(e.Location)) {
                        SendPreviewControl(e.X, e.Y, true);
                        mouseMovePoint = e.Location;
                    }
                }
            }
            // ナビゲータ画像内のクリック以外はコンテキストメニュー非表示
            else if(e.Button == MouseButtons.Right) {
                // The image area test uses the selected navigator size rather than the real
                // preview size. A right click in the info panel or the margins therefore cancels
                // the context menu.
                if (!IsImageAreaContainsMousePoint(e.Location)) {
                    cancelContextMenuOpen = true;
                }
            }
        }

        /// <summary>
        /// While a drag is active, each move sends the new position. mouseMovePoint is not updated
        /// here, so a move is skipped only when the mouse is back at the original press point.
        /// </summary>
        private void DAPNavigatorView_MouseMove(object sender, MouseEventArgs e) {

            if(e.Button == MouseButtons.Left) {
                if (EnableNavigatorRect) {
                    if (!mouseMovePoint.IsEmpty && mouseMovePoint != new Point(e.X, e.Y)) {

                        SendPreviewControl(e.X, e.Y, true);
                    }
                }
            }
        }

        /// <summary>
        /// Releasing the button clears the drag marker first. It then sends the last position with
        /// isScroll false, which marks the end of the drag for the main preview.
        /// </summary>
        private void DAPNavigatorView_MouseUp(object sender, MouseEventArgs e) {

            if(e.Button == MouseButtons.Left) {
                if (EnableNavigatorRect) {
                    if (!mouseMovePoint.IsEmpty) {
                        mouseMovePoint = Point.Empty;
                        SendPreviewControl(e.X, e.Y, false);
                    }
                }
            }
        }

        // ちらつき防止.
        protected override void OnPaintBackground(PaintEventArgs e) { }

        // 描画呼び出し
        protected override void OnPaint(PaintEventArgs e) {
            // The background is cleared here because OnPaintBackground does nothing.
            Graphics g = e.Graphics;
            g.Clear(BackColor);

            // 画像が開かれているときのみ.
            if (ExistsPreviewImage) {
                // The transform is saved so that the image and the frame can be drawn in
                // image-local coordinates. The border and the info panel afterwards use control
                // coordinates.
                Matrix trans = g.Transform;

                // ナビゲータ用のイメージを描画.
                if (ExistsPreviewProcess 
                    && (navigatorPreviewProcess.IsImageFile && navigatorPreviewProcess.IsSupportedFile) && !navigatorPreviewProcess.IsInvalidImage
                ) {
                    // After this translation, point (0,0) is the top-left corner of the centered
                    // preview. DrawNavigatorFrame relies on this when it subtracts zoomImageRect's
                    // offset.
                    Point originPoint = GetImageOriginPoint();
                    g.TranslateTransform(originPoint.X, originPoint.Y);
                    navigatorPreviewProcess.Draw(g, new Rectangle(Point.Empty, zoomImageRect.Size));
                }

                // ナビゲータビュー矩形を描画.
                DrawNavigatorFrame(g);
                // The transform is restored before drawing the border and the info panel, which
                // are placed relative to the control.
                g.Transform = trans;

                // イメージ枠
                DrawImageBorder(g);

                // 簡易情報の描画.
                DrawSimpleExifInfo(g);
            }
        }
        #endregion

        #region メニュー
        /// <summary>
        /// ショートカットメニュー[表示]
        /// </summary>
        private void contextMenuStripContents_Opening(object sender, CancelEventArgs e) {
            // The finally block resets the flag whether or not the menu was cancelled, so the next
            // right click starts clean.
            try {
                if (cancelContextMenuOpen) {
                    e.Cancel = true;
                }
            }
            finally {
                cancelContextMenuOpen = false;
            }
        }

        #endregion

        #region メソッド
        /// <summary>
        /// Registers the view on the controller's events. A thumbnail selection change rebuilds the
        /// navigator only when focus moved. A change of special mode only triggers a repaint.
        /// </summary>
        private void AddNotifyEventHadler() {
			mainController.EventChangeNavigatorImage.Notify += CreateNavigatorImage;
            mainController.EventPreviewToNavigator.Notify += NotifyPreviewToNavigator;
			mainController.EventChangeImageRatio.Notify += NotifyChangeImageRatio;
			mainController.EventThumbnailSelectChanged.Notify += (img, lst, args) => {
				if (args.IsFocusChanged) {
					CreateNavigatorImage(img);
				}
			};
            mainController.EventChangeNavigatorSize.Notify += ChangeNavigatorSize;
			mainController.EventChangePreviewSpecialMode.Notify += (specialMode) => { Invalidate(); };
            mainController.EventSetSystemMonitorProfile.Notify += NotifySetSystemMonitorProfile;
            mainController.EventRenameCompleted.Notify += NotifyRenameCompleted;
        }

        /// <summary>
        /// A null image clears the name, disposes the process with a repaint, and empties the Exif
        /// list. Otherwise the old process's development parameter is taken before Release(false)
        /// nulls the process. It is then given to the new process with its rectangle resized to the
        /// current navigator size. Setup order matters: the process type, event subscriptions,
        /// parameters and monitor profile are all set before RequestParseFile starts loading.
        /// </summary>
        private void CreateNavigatorImage(DSFImage image) {

            if(image == null) {
                lock(fileNameLock) {
                    fileName = string.Empty;
                }
                Release(true);
                ClearSimpleExifInfo();
                return;
            }

            lock (fileNameLock) {
                fileName = image.Name;
            }

            // This stays null when there was no earlier process or parameter. SetDevelopParam then
            // builds fresh defaults.
            DSFPreviewDevelopParam developParam = null;

            // プレビューパラメータ取得.
            if (ExistsPreviewDevelopParam) {
                developParam = navigatorPreviewProcess.DevelopmentParameter;
                developParam.PreviewImageRect = new Rectangle(Point.Empty, navigatorImageSize);
                // No repaint here, because a new process follows right away.
                Release(false);
            }

            // 新規生成.
			image.CreatePreviewProcess(out navigatorPreviewProcess);
            // CreatePreviewProcess can leave the field null. In that case the view simply has no
            // preview, and the paint and mouse code treat it as empty.
            if(ExistsPreviewProcess) {
                navigatorPreviewProcess.ProcessType = DSFPreviewProcessType.Navigator;
				navigatorPreviewProcess.EventPreviewImageChanged.Notify += NotifyPreviewImageChanged;
				navigatorPreviewProcess.EventPreviewPropertyChanged.Notify += NotifyPreviewPropertyChanged;
				navigatorPreviewProcess.EventPreviewReadyImage.Notify += NotifyPreviewReadyImage;
                navigatorPreviewProcess.EventPreviewReadyProperty.Notify += NotifyPreviewReadyProperty;

                // パラメータ再設定
                SetDevelopParam(developParam);

                // モニタプロファイル設定.
                mainController.EventChangeSystemMonitorProfile.Request(DAPMonitorProfileWindowType.NavigatorPalette, false);

                // プレビュー読込.
                navigatorPreviewProcess.RequestParseFile();
            }
        }

        /// <summary>レンダリング終了</summary>
        private void Release(bool doInvalidate) {

            // プレビュープロセスが生成されている場合は解放.
            if (ExistsPreviewProcess) {
                // The field is nulled after disposal so that every Exists* check reports no
                // process from then on.
                navigatorPreviewProcess.Dispose();
                navigatorPreviewProcess = null;
            }

            // CreateNavigatorImage passes false when it replaces the process at once, which avoids
            // painting an empty frame in between.
            if (doInvalidate) {
                Invalidate();
            }
        }

        /// <summary>プレビューパラメータ設定</summary>
        private void SetDevelopParam(DSFPreviewDevelopParam developParam) {
            // Nothing can be set without a process.
            if (!ExistsPreviewProcess) {
                return;
            }

            // A reused parameter keeps the earlier image's settings. Only its PreviewImageRect was
            // updated by the caller.
            if (developParam != null) {
                navigatorPreviewProcess.DevelopmentParameter = developParam;
            } else {
                // These defaults fit the image to the navigator box. The ratio is a fixed 100
                // rather than the main preview's scale, because the navigator fits to its own
                // size.
                navigatorPreviewProcess.DevelopmentParameter = new DSFPreviewDevelopParam();
                navigatorPreviewProcess.DevelopmentParameter.PreviewAction = DSFPreviewActionType.NewImage;
                navigatorPreviewProcess.DevelopmentParameter.PreviewImageFit = true;
                // 表示倍率はナビゲータのイメージサイズに合わせてる時は、現在の値を指定しない.
                navigatorPreviewProcess.DevelopmentParameter.PreviewImageRatio = JALLETORPreviewRegistryScales.Scale100;
                navigatorPreviewProcess.DevelopmentParameter.PreviewImageRect = new Rectangle(Point.Empty, navigatorImageSize);
                navigatorPreviewProcess.DevelopmentParameter.PreviewAreaSize = navigatorImageSize;
            }
        }

        /// <summary>
        /// Once the file's properties are ready, the Exif lines and the fit ratio are refreshed,
        /// and then a new image is requested. The ratio must be updated before the image is built,
        /// or the property values and the drawing area do not match.
        /// </summary>
        private void NotifyPreviewReadyProperty(UInt64 thumbnailID) {
            // exifを更新.
            SetSimpleExifInfo();

            // 画像の表示倍率更新.
            // プロパティの値と画像描画領域がおかしくなるので、プロパティの準備完了後に再表示を指示する.
            UpdateNavigatorImageRatio();

            // 再表示を指示.
            if (ExistsPreviewDevelopParam) {
                navigatorPreviewProcess.DevelopmentParameter.PreviewAction = DSFPreviewActionType.NewImage;
                navigatorPreviewProcess.CreatePreviewImage();
            }

        }
        /// <summary>画像の表示倍率更新</summary>
        private void UpdateNavigatorImageRatio() {
            // Asks the process for the ratio that fits the image into navigatorImageSize. If the
            // call reports an error, ratio keeps its old value. RecalcRectangle uses this ratio to
            // scale the main preview's rectangles.
            if (!ExistsPreviewProcess) {
                return;
            }

            Size visibleSize;
            double imgFitRatio;
            uint result = navigatorPreviewProcess.GetImageFitRatio(navigatorImageSize, out visibleSize, out imgFitRatio);
            if (DPPMWare.IsError(result)) {
                return;
            }

            ratio = (float)imgFitRatio;
        }

        /// <summary>プレビュー読込完了呼び出し　イベント</summary>
        private void NotifyPreviewReadyImage(DSFDevelopQuality developQuality, bool async) {
            // When the preview image is ready, the stored main preview rectangles are passed
            // through NotifyPreviewToNavigator again. The process's own thumbnail ID is used so
            // that the ID check there passes, and the rectangles are recomputed against the new
            // PreviewSize.
            if (!ExistsPreviewProcess) {
                return;
            }

            if (navigatorPreviewProcess.HasPreview) {
                // exifを更新.
                SetSimpleExifInfo();
            }

            // 画像表示に関する再計算のみ行ってるので、矩形情報を更新するのみ
            UInt64 threadID;
            // If the ID cannot be read, the rectangles are left unchanged.
            uint hr = navigatorPreviewProcess.GetThumbnailID(out threadID);
            if (DPPMWare.IsError(hr)) {
                return;
            }

            NotifyPreviewToNavigator(baseMovableRect, baseZoomImageRect, baseViewRect, scale, threadID);
        }

        /// <summary>
        /// Property changes can change the image size, so the fit ratio is recalculated. No new
        /// image is requested here.
        /// </summary>
        private void NotifyPreviewPropertyChanged(ulong thumbnailID) {
            // 画像の表示倍率更新
            UpdateNavigatorImageRatio();
        }

        /// <summary>プレビュー画像更新呼び出しイベント</summary>
        private void NotifyPreviewImageChanged(ulong thumbnailID) {
            // プレビュー再表示を指示.
            if(ExistsPreviewDevelopParam) {
                // UpdateImageParam, unlike the NewImage action used after properties are ready,
                // asks for the current image to be rebuilt with changed parameters.
                navigatorPreviewProcess.DevelopmentParameter.PreviewAction = DSFPreviewActionType.UpdateImageParam;
                navigatorPreviewProcess.CreatePreviewImage();
            }
        }

        /// <summary>ナビゲータの表示サイズ変更イベント</summary>
        private void ChangeNavigatorSize(DAPNavigatorImageSizeType navigatorSizetype) {
            // Any value that is not Small or Large falls through to Medium, because default shares
            // Medium's case.
            selectedNavigatorImageSize = navigatorSizetype;

            switch (navigatorSizetype) {
                case DAPNavigatorImageSizeType.Small:
                    navigatorImageSize = DAPConst.NavigatorSmallImageDrawRect.Size;
                    break;
                default:
                case DAPNavigatorImageSizeType.Medium:
                    navigatorImageSize = DAPConst.NavigatorMediumImageDrawRect.Size;
                    break;
                case DAPNavigatorImageSizeType.Large:
                    navigatorImageSize = DAPConst.NavigatorLargeImageDrawRect.Size;
                    break;
            }

            // 再表示のため、プロパティ更新.
            if (ExistsPreviewDevelopParam) {
                // The size only takes effect the next time an image is created. Here it is stored
                // in the existing parameters.
                navigatorPreviewProcess.DevelopmentParameter.PreviewImageRect = new Rectangle(Point.Empty, navigatorImageSize);
                navigatorPreviewProcess.DevelopmentParameter.PreviewAreaSize = navigatorImageSize;
            }

            // The control height comes from the size type, not from navigatorImageSize, and the
            // layout manager is told before Height is set.
            int navigatorHeight = DAPNavigatorUtility.GetNavigatorViewHeight(navigatorSizetype);

            // レイアウトマネージャのイメージサイズも変更.
            DAPLayoutManager.Instance.ChangeNavigatorPaletteHeight(navigatorHeight);

            Height = navigatorHeight;

            // メニュー状態保存
            Settings.Default.NavigatorImageSizeType = navigatorSizetype;
            // The selection is saved every time, so the Load handler restores it in the next
            // session.
            Settings.Default.Save();
        }

        /// <summary>プレビュービュー矩形更新通知イベント</summary>
        private void NotifyPreviewToNavigator(Rectangle movableRect, Rectangle zoomImageRect, Rectangle viewRect, float previewRatio, UInt64 thumbnailID) {

            // Rectangles meant for another image are dropped. If the process is missing or its ID
            // cannot be read, nothing is stored either.
            if (ExistsPreviewProcess) {
                UInt64 threadID;
                uint hr = navigatorPreviewProcess.GetThumbnailID(out threadID);
                if (DPPMWare.IsError(hr)) {
                    return;
                }
                if (thumbnailID != threadID) {
                    return;
                }

                // The rectangles are kept as received, in the main preview's coordinates.
                // RecalcRectangle derives the navigator-scale copies from them, and
                // NotifyPreviewReadyImage replays them later.
                baseMovableRect = movableRect;
                baseZoomImageRect = zoomImageRect;
                baseViewRect = viewRect;
                scale = previewRatio;

                RecalcRectangle();

                // This can be called from a non-UI thread, so the repaint is marshalled. Refresh
                // paints right away instead of waiting like Invalidate.
                this.BeginInvokeIfRequired(() => Refresh());
            }
        }

        /// <summary>表示用矩形を更新</summary>
        private void RecalcRectangle() {
            // Runs only for a supported, valid still image that already has a preview. Otherwise
            // the last navigator rectangles stay as they were.
            if (ExistsPreviewImage 
                && (navigatorPreviewProcess.IsImageFile && navigatorPreviewProcess.IsSupportedFile) && !navigatorPreviewProcess.IsInvalidImage
            ) {
                // Each main preview rectangle is scaled by the navigator's fit ratio relative to
                // the main preview scale.
                movableRect = baseMovableRect.Ratio(ratio, ratio, scale);
                zoomImageRect = baseZoomImageRect.Ratio(ratio, ratio, scale);
                viewRect = baseViewRect.Ratio(ratio, ratio, scale);

                // 現在表示されている画像サイズと合わせる.
                zoomImageRect.Size = navigatorPreviewProcess.PreviewSize;
                // The scaled size is replaced by the real preview size. movableRect is then
                // widened by the zoom offset on both sides. Example: preview width 200,
                // zoomImageRect.X 10, movableRect.X 4 gives a width of 200 + 6×2 = 212.
                movableRect.Size = new Size(zoomImageRect.Width + Math.Abs(zoomImageRect.X - movableRect.X) * 2,
                                                zoomImageRect.Height + Math.Abs(zoomImageRect.Y - movableRect.Y) * 2);

                // Viewの赤枠が右下に突き抜けないように.
                if (baseZoomImageRect != baseViewRect) {
                    // When the view shows only part of the image, the view rectangle is kept
                    // inside movableRect so the frame cannot run past the right or bottom edge.
                    // When the view equals the whole image, its size is set to the preview size.
                    viewRect = viewRect.CorrectInRect(movableRect, Point.Empty);
                } else {
                    viewRect.Size = zoomImageRect.Size;
                }
            }
        }

        /// <summary>
        /// Only ratios above ScaleFit are stored as scale, so fit mode leaves the last explicit
        /// scale in place. The parameter hides the ratio field, which this handler does not change.
        /// </summary>
        private void NotifyChangeImageRatio(float ratio, bool syncRatio) {
            if(ratio > JALLETORPreviewRegistryScales.ScaleFit) {
                scale = ratio;
                RecalcRectangle();
                this.Invalidate();
            }
        }

        /// <summary>モニタプロファイル変更通知/変更指示イベント</summary>
        private void NotifySetSystemMonitorProfile(DAPMonitorProfileWindowType monitorProfileWindowType, string monitorProfilePath, bool developImage) {
            // Only profile changes aimed at the navigator palette are applied. They go to the
            // process's color profile, with developImage deciding whether it redevelops the image.
            if(ExistsPreviewProcess && monitorProfileWindowType == DAPMonitorProfileWindowType.NavigatorPalette) {
                // モニタプロファイル設定指示によるプレビューイメージ再生成なし
                // 上位モジュールのDLLで、モニタプロファイルの設定機能有り
                navigatorPreviewProcess.ChangeColorProfileInfo(monitorProfilePath, developImage);
            }
        }

        /// <summary>
        /// Takes the name from the focused thumbnail, or an empty string if there is none.
        /// </summary>
        private void NotifyRenameCompleted() {
             lock (fileNameLock) {
                    fileName = mainController.FocusThumbnail?.Name ?? string.Empty;
            }
            Invalidate();
        }

        /// <summary>プレビュー部にナビゲータ位置を伝達</summary>
        /// <param name="mousePointX">ナビゲータのマウス位置</param>
        /// <param name="mousePointY">ナビゲータのマウス位置</param>
        /// <param name="isScroll">スクロールを行うか</param>
        private void SendPreviewControl(int mousePointX, int mousePointY, bool isScroll) {
            // 中心点が描画イメージの中心となるべく再計算
            Point originPoint = GetImageOriginPoint();
            // Converts the mouse position to coordinates inside zoomImageRect, then centers the
            // view rectangle on it. Example: image origin (40,10), zoomImageRect.X 0, mouse
            // (100,50) and view width 60 give dragPoint.X 60 and viewRect.X 30.
            Point dragPoint = new Point(mousePointX - originPoint.X + zoomImageRect.X, mousePointY - originPoint.Y + zoomImageRect.Y);
            viewRect.X = dragPoint.X - viewRect.Width / 2;
            viewRect.Y = dragPoint.Y - viewRect.Height / 2;

            // 再生成
            float ratioX = 0.5f;
            float ratioY = 0.5f;

            // ナビゲータ上でのスクロールバー比を計算.
            JALLETORUtility.CalcRatio(movableRect, viewRect, out ratioX, out ratioY);

            // メイン画像にイベントを投げる.
            mainController.EventNavigatorToPreview.Request(ratioX, ratioY, isScroll);
        }

        /// <summary>表示イメージの原点を取得する</summary>
        private Point GetImageOriginPoint() {

            // Without a process, the origin is (0,0).
            if (!ExistsPreviewProcess) {
                return Point.Empty;
            }

            // ビュー上に組み込むという前提のもと情報ウィンドウサイズ考慮.
            return new Point((this.Width - DAPConst.NavigatorInfoWidth - navigatorPreviewProcess.PreviewSize.Width) / 2, (this.Height - navigatorPreviewProcess.PreviewSize.Height) / 2);
        }

        /// <summary>イメージ内に指定されたポイントが存在するか</summary>
        private bool IsImageContainsMousePoint(Point mousePoint) {
            if (!ExistsPreviewProcess) {
                return false;
            }

            // Hit testing uses the actual preview size, so clicks on the empty part of the
            // navigator box do not start a drag.
            Rectangle imgRect = new Rectangle(GetImageOriginPoint(), navigatorPreviewProcess.PreviewSize);
            return imgRect.Contains(mousePoint);
        }

        /// <summary>イメージ領域内に指定されたポイントが存在するか</summary>
        private bool IsImageAreaContainsMousePoint(Point mousePoint) {
            // Uses the same origin formula as DrawImageBorder, so the area tested is exactly the
            // bordered box.
            Rectangle imgArea = new Rectangle(
                                new Point((this.Width - DAPConst.NavigatorInfoWidth - navigatorImageSize.Width) / 2,
                                (this.Height - navigatorImageSize.Height) / 2),
                                navigatorImageSize);
            return imgArea.Contains(mousePoint);
        }

        /// <summary>ナビゲータ枠描画</summary>
        private void DrawNavigatorFrame(Graphics g) {
            // The frame is drawn only when the controller reports that one is needed.
            if (mainController.EventNeedNavigatorFrame.Request()) {
                // One pixel is taken off the width and height so the right and bottom edges fall
                // inside the view area. imageRect keeps the size from before the intersection, and
                // it is used to decide whether the corner marks fit.
                Rectangle adjustedViewRect = new Rectangle(viewRect.X, viewRect.Y, viewRect.Width - 1, viewRect.Height - 1);
                Rectangle imageRect = new Rectangle(new Point(), adjustedViewRect.Size);
                // Clipping to zoomImageRect and subtracting its offset gives coordinates local to
                // the image. That matches the graphics origin set in OnPaint.
                adjustedViewRect.Intersect(zoomImageRect);


                List<Color> penList = new List<Color> { Color.White, Color.Black };
                adjustedViewRect.X -= zoomImageRect.X;
                adjustedViewRect.Y -= zoomImageRect.Y;

                #region 十字の描画
                // Pass i = 1 draws the cross one pixel down and to the right with the bottom pen.
                // Pass i = 0 then draws it in place with the top pen, so the bottom pass shows as
                // an offset edge.
                for (int i = 1; i >= 0; i--) {

                    // 横線１
                    int padX = adjustedViewRect.X + adjustedViewRect.Width / 2 + i;
                    int padY = adjustedViewRect.Y + adjustedViewRect.Height / 2 + i;
                    Point middlePadLeft = new Point(padX - DAPConst.NavigatorCrossLineLength, padY);
                    Point middlePadRight = new Point(padX + DAPConst.NavigatorCrossLineLength, padY);
                    g.DrawLine(i == 1 ? DAPConst.NavigatorCrossLineBottomPen : DAPConst.NavigatorCrossLineTopPen, middlePadLeft,
                                                       middlePadRight);

                    // 縦線１
                    Point middlePadTop = new Point(padX, padY - DAPConst.NavigatorCrossLineLength);
                    Point middlePadBottom = new Point(padX, padY + DAPConst.NavigatorCrossLineLength);
                    g.DrawLine(i == 1 ? DAPConst.NavigatorCrossLineBottomPen : DAPConst.NavigatorCrossLineTopPen, middlePadTop,
                                                        middlePadBottom);
                }
                #endregion

                #region 直線の描画
                // Corner marks are drawn only when the unclipped frame is large enough to hold
                // NavigatorCrossLineRect.
                if (imageRect.Contains(DAPConst.NavigatorCrossLineRect)) {
                    // Each corner mark's legs are twice the cross arm length.
                    int tempHigh = DAPConst.NavigatorCrossLineLength * 2;

                    Point leftTop = new Point(adjustedViewRect.X, adjustedViewRect.Y);
                    Point leftTopRight = new Point(adjustedViewRect.X + tempHigh, adjustedViewRect.Y);
                    Point leftTopBottom = new Point(adjustedViewRect.X, adjustedViewRect.Y + tempHigh);
                    Point rightTop = new Point(adjustedViewRect.X, adjustedViewRect.Y);

                    Point rightTopLeft = new Point(adjustedViewRect.Right - tempHigh, adjustedViewRect.Y);
                    Point rightTop2 = new Point(adjustedViewRect.Right, adjustedViewRect.Y);
                    Point rightTopBottom = new Point(adjustedViewRect.Right, adjustedViewRect.Y + tempHigh);
                    Point rightTop3 = new Point(adjustedViewRect.Right - tempHigh, adjustedViewRect.Y);

                    Point rightBottomTop = new Point(adjustedViewRect.Right, adjustedViewRect.Bottom - tempHigh);
                    Point rightBottom = new Point(adjustedViewRect.Right, adjustedViewRect.Bottom);
                    Point rightBottomLeft = new Point(adjustedViewRect.Right - tempHigh, adjustedViewRect.Bottom);
                    Point rightBottomRight = new Point(adjustedViewRect.Right, adjustedViewRect.Bottom - tempHigh);

                    Point leftBottomTop = new Point(adjustedViewRect.X, adjustedViewRect.Bottom - tempHigh);
                    Point leftBottomRight = new Point(adjustedViewRect.X + tempHigh, adjustedViewRect.Bottom);
                    Point leftBottom = new Point(adjustedViewRect.X, adjustedViewRect.Bottom);
                    Point leftBottom2 = new Point(adjustedViewRect.X, adjustedViewRect.Bottom - tempHigh);

                    // Each corner is a closed four-point path. It is filled first and then
                    // outlined, so the outline stays visible over the fill.
                    Point[] triangle1 = { leftTop, leftTopRight, leftTopBottom, rightTop };           
                    Point[] triangle2 = { rightTopLeft, rightTop2, rightTopBottom, rightTop3 };       
                    Point[] triangle3 = { rightBottomTop, rightBottom, rightBottomLeft, rightBottomRight };
                    Point[] triangle4 = { leftBottomTop, leftBottomRight, leftBottom, leftBottom2 }; 

                    g.FillPolygon(DAPConst.NavigatorTrianglePolygonBrush, triangle1, FillMode.Alternate);
                    g.DrawLines(DAPConst.NavigatorTriangleLinesPen, triangle1);
                    g.FillPolygon(DAPConst.NavigatorTrianglePolygonBrush, triangle2, FillMode.Alternate);
                    g.DrawLines(DAPConst.NavigatorTriangleLinesPen, triangle2);
                    g.FillPolygon(DAPConst.NavigatorTrianglePolygonBrush, triangle3, FillMode.Alternate);
                    g.DrawLines(DAPConst.NavigatorTriangleLinesPen, triangle3);
                    g.FillPolygon(DAPConst.NavigatorTrianglePolygonBrush, triangle4, FillMode.Alternate);
                    g.DrawLines(DAPConst.NavigatorTriangleLinesPen, triangle4);
                }
                #endregion
            }
        }

        /// <summary>
        /// Outlines the full navigator box rather than the preview. It is drawn at the same place
        /// as the right-click area.
        /// </summary>
        private void DrawImageBorder(Graphics g) {
            Point origin = new Point((this.Width - DAPConst.NavigatorInfoWidth - navigatorImageSize.Width) / 2,
                                    (this.Height - navigatorImageSize.Height) / 2);
            g.DrawRectangle(DAPConst.NavigatorImageBorderLinePen, new Rectangle(origin, navigatorImageSize));
        }

        /// <summary>簡易Exif情報描画</summary>
        private void DrawSimpleExifInfo(Graphics g) {
            // The info panel fills the right NavigatorInfoWidth pixels, minus a vertical margin at
            // the top and bottom. The file name takes the first line, and Exif line i starts at
            // (i+1) times its own measured height. With 15-pixel lines, the name is at rect.Y, the
            // first Exif line at +15 and the second at +30.
            lock (simpleExifInfoListLock) {
                Rectangle rect = new Rectangle(this.Width - DAPConst.NavigatorInfoWidth, DAPConst.NavigatorInfoVerticalMargin, DAPConst.NavigatorInfoWidth, this.Height - DAPConst.NavigatorInfoVerticalMargin * 2);
                //矩形の塗り潰し
                using (Brush brush = new SolidBrush(DAPConst.ControlBackColor)) {
                    g.FillRectangle(brush, rect);
                }
                // The rectangle is enlarged by NavigatorInfoRectTextInflateSize to allow for the
                // inner border.
                rect.Inflate(DAPConst.NavigatorInfoRectTextInflateSize); //内枠線の分、矩形を拡張する

                using (StringFormat sf = new StringFormat()) {

                    sf.Trimming = StringTrimming.EllipsisCharacter;

                    int textOffsetPos = 0;
                    // This lock is taken inside the Exif list lock. Any other code that holds both
                    // must take them in the same order.
                    lock (fileNameLock) { 
                        // ファイル名描画
                        textOffsetPos = (int)JALLETORUtility.MeasureString(g, fileName, Font).Height;
                        JALLETORUtility.DrawString(g,
                            fileName,
                            Font,
                            DAPConst.NavigatorSimpleExifInfoColor,
                            new Rectangle(rect.X, rect.Y, rect.Width, textOffsetPos),
                            sf);
                    }

                    // (i + 1) で、Exif情報を１行下から描画
                    for (int i = 0; i < simpleExifInfoList.Count; i++) {
                        textOffsetPos = (int)(JALLETORUtility.MeasureString(g, simpleExifInfoList[i], Font).Height);
                        JALLETORUtility.DrawString(g,
                            simpleExifInfoList[i],
                            Font,
                            DAPConst.NavigatorSimpleExifInfoColor,
                            new Rectangle(rect.X, rect.Y + (i + 1) * textOffsetPos, rect.Width, textOffsetPos),
                            sf);
                    }
                }
            }
        }

        private void SetSimpleExifInfo() {
            lock (simpleExifInfoListLock) {
                if (ExistsPreviewProcess) {
                    // The whole list is replaced by the process's output while the lock is held,
                    // so painting never sees a half-filled list.
                    navigatorPreviewProcess.GetSimpleExifInfo(out simpleExifInfoList);
                }
            }
        }

        private void ClearSimpleExifInfo() {
            lock (simpleExifInfoListLock) {
                // A new empty list is assigned rather than clearing the old one.
                simpleExifInfoList = new List<string>();
            }
        }
        /// <summary>
        /// This override always returns true for the DAPView hook that asks about left and right
        /// keys.
        /// </summary>
        protected override bool EffectiveKeyLeftRight() {
            return true;
        }
        #endregion
    }
}
