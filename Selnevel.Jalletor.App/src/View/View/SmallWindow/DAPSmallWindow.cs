/*
 * Shows a magnified, draggable part of the focused image inside a small tool-palette control,
 * using a DSFPreviewProcess of type SmallWindow. A thumbnail focus change or a tab switch calls
 * CreateSmallWindowImage(DSFImage). That method disposes the old process, creates a new process
 * and an HDR view controller, and asks the process to parse the file. The process's ready-property
 * notification then fixes the displayed range and the develop parameters, and calls
 * CreateSmallWindowImage(bool), which positions PreviewImageRect and requests a preview image.
 * Finished images arrive through notifications that draw into backBuffer or into the HDR view, and
 * OnPaint copies backBuffer onto the control. backBufferLock guards both the buffer and the swap
 * of smallWindowPreviewProcess, because draw notifications re-read the process while Release may
 * be clearing it.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.HDR;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.Dsf.Utility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.View.SmallWindow
{
    /// <summary>
    /// 小画面を描画する
    /// </summary>
    public class DAPSmallWindow : DAPView
    {
        #region 変数

        /// <summary>
        /// 小画面描画先サイズ
        /// </summary>
        private static readonly Size SmallWindowImageSize =
            JALLETORUtility.Scale(new Size(200, 200), true, 96);

        /// <summary> 背景色 </summary>
        private static readonly Color BackgroundColor = Color.Black;

        /// <summary>
        /// 描画先バッファ
        /// </summary>
        private Bitmap backBuffer;

        /// <summary>
        /// 小画面プレビュー処理オブジェクト
        /// </summary>
        private DSFPreviewProcess smallWindowPreviewProcess;

        /// <summary>
        /// 小画面クリック判定
        /// </summary>
        private bool clickControl;

        /// <summary>
        /// 小画面モード
        /// </summary>
        private bool smallWindowMode;

        /// <summary>
        /// プレビュー現像パラメータ記憶用変数
        /// </summary>
        private DSFPreviewDevelopParam developmentParameter;

        /// <summary>
        /// 小領域HDRビューワ
        /// </summary>
        private DSFHDRViewController hdrViewController;

        /// <summary>
        /// 保存：プレビュー上のマウスの座標
        /// </summary>
        private Point savePreviewMousePoint = Point.Empty;

        /// <summary>
        /// 保存：プレビューの表示されている範囲
        /// </summary>
        private Rectangle savePreviewRect = Rectangle.Empty;

        /// <summary>
        /// 小画面マウスダウン時の座標
        /// </summary>
        private Point mouseDownPointOnSmallWindow = Point.Empty;

        /// <summary>
        /// 描画先バッファの排他用オブジェクト
        /// </summary>
        private object backBufferLock = new object();

        /// <summary>
        /// プレビュー設定継承の無視
        /// </summary>
        private bool ignoreInheritanceDevelopParam = true;

        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private IContainer components;

        #endregion 変数

        #region プロパティ

        /// <summary>
        /// 小画面拡大率
        /// </summary>
        public DAPSmallWindowScales ImageScale { get; set; }

        /// <summary>
        /// 親ビュー
        /// </summary>
        public DAPView ParentView { get; set; }

        /// <summary>
        /// ドラッグ可否
        /// </summary>
        public bool IsDraggable { get; set; }

        /// <summary>
        /// プレビュー処理オブジェクトが存在するか
        /// </summary>
        private bool ExistsPreviewProcess
        {
            get
            {
                return smallWindowPreviewProcess != null;
            }
        }

        /// <summary>
        /// プレビュー画像が存在するか
        /// </summary>
        private bool ExistsPreviewImage
        {
            get
            {
                // HasPreview is read only after the null check, so callers can use this single
                // property as their guard before drawing.
                return smallWindowPreviewProcess != null
                    && smallWindowPreviewProcess.HasPreview;
            }
        }

        /// <summary>
        /// プレビュー現像パラメータが存在するか
        /// </summary>
        private bool ExistsPreviewDevelopParam
        {
            get
            {
                // Most notification handlers check this before touching DevelopmentParameter,
                // because SetDevelopParam assigns it only after the ready-property notification.
                return smallWindowPreviewProcess != null
                    && smallWindowPreviewProcess.DevelopmentParameter != null;
            }
        }

        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        public DAPSmallWindow(DAPController mainController)
            : base(mainController)
        {
            // The designer code sets the 200x200 size and wires the three mouse handlers, so it
            // must run before any drag can start.
            this.InitializeComponent();
            this.DoubleBuffered = true;
            this.ImageScale = DAPSmallWindowScales.Scale200;
            this.IsDraggable = true;
            // The buffer is allocated before the notification handlers are registered, so draw
            // notifications that arrive after registration find a bitmap to draw into.
            this.backBuffer = new Bitmap(SmallWindowImageSize.Width,
                                         SmallWindowImageSize.Height,
                                         PixelFormat.Format32bppArgb);
            // From here on, a focus change or a draw request from the main controller can start or
            // update a preview for this control.
            this.AddNotifyEventHadler();
        }

        #endregion コンストラクタ

        #region DAPSmallWindow イベントハンドラ

        /// <summary>
        /// DAPSmallWindowPanel 描画イベントハンドラ
        /// </summary>
        /// <param name="pe">ペイント引数</param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            // The control is cleared first, so that when there is no preview or the file is
            // unsupported, only the back colour remains.
            pe.Graphics.Clear(this.BackColor);
            if (!this.ExistsPreviewImage
                || this.smallWindowPreviewProcess.IsSupportedFile == false)
            {
                return;
            }

            // The lock stops Release from swapping out the process and stops Dispose from freeing
            // the buffer while it is being copied.
            lock (this.backBufferLock)
            {
                if (this.backBuffer != null)
                {
                    using (var brush = new SolidBrush(JALLETORConst.SmallWindowImageBackgroundColor))
                    {
                        pe.Graphics.FillRectangle(brush, this.ClientRectangle);
                    }

                    // The region is PreviewSize placed at CenterPosition within the client size.
                    // This is the same rectangle that NotifyPreviewReadyImage and
                    // NotifyPreviewScrollImage draw into, so the source and destination rectangles
                    // match and only that part of the buffer is copied.
                    var region = new Rectangle(JALLETORExtension.CenterPosition(
                        ClientRectangle.Size, this.smallWindowPreviewProcess.PreviewSize),
                        this.smallWindowPreviewProcess.PreviewSize);
                    pe.Graphics.DrawImage(this.backBuffer, region, region, GraphicsUnit.Pixel);
                }
            }
        }

        /// <summary>
        /// DAPSmallWindowPanel マウスダウンイベントハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">マウス引数</param>
        private void DAPSmallWindowPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // With dragging disabled, no press is recorded and clickControl stays false, so
            // MouseMove also does nothing.
            if (this.IsDraggable == false)
            {
                return;
            }
            // The press point is the reference for the first drag step. MouseMove replaces it
            // after each step, so each step uses only the newest delta.
            this.mouseDownPointOnSmallWindow = new Point(e.X, e.Y);
            this.clickControl = true;
        }

        /// <summary>
        /// DAPSmallWindowPanel マウスアップイベントハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">マウス引数</param>
        private void DAPSmallWindowPanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.IsDraggable == false)
            {
                return;
            }
            // Release applies the last step with isEndScroll true, which requests
            // ImageDevelopFinish instead of ImageDevelopMove. It measures from the last stored
            // press or move point and runs whether or not clickControl is set.
            this.SmallWindowMovePointDraw(e.Location, true);
            this.clickControl = false;
        }

        /// <summary>
        /// DAPSmallWindowPanel マウス移動イベントハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">マウス引数</param>
        private void DAPSmallWindowPanel_MouseMove(object sender, MouseEventArgs e)
        {
            // The cursor is chosen on every move, even when no button is held.
            this.Cursor = this.IsDraggable ? DAPCursors.MoveImageCursor : Cursors.Default;

            if (this.IsDraggable == false || this.clickControl == false)
            {
                return;
            }

            // Example: a press at (50,50) and moves to (55,50) and then (60,50) each lower
            // PreviewImageRect.X by 5, because the stored point is replaced after each step.
            this.SmallWindowMovePointDraw(e.Location, false);
            this.mouseDownPointOnSmallWindow = new Point(e.X, e.Y);
        }

        #endregion DAPSmallWindow イベントハンドラ

        #region 通知受け取り時のイベントハンドラ

        /// <summary>
        /// 通知ハンドラの登録
        /// </summary>
        private void AddNotifyEventHadler()
        {
            // フォーカスサムネイル変更通知
            this.mainController.EventThumbnailSelectChanged.Notify +=
                (image, list, args) =>
                {
                    // Only focus changes are handled, and a disposed control does not rebuild
                    // anything.
                    if (!args.IsFocusChanged || this.IsDisposed)
                    {
                        return;
                    }
                    // Clearing the flag lets SetDevelopParam consider inheriting the parameters
                    // once for this image. SetDevelopParam sets the flag back to true after it
                    // runs.
                    this.ignoreInheritanceDevelopParam = false;
                    this.CreateSmallWindowImage(image);
                };

            // プレビューマウスムーブ通知
            this.mainController.EventPreviewMouseMove.Notify += this.NotifySetMousePoint;

            // 小画面モード変更通知
            this.mainController.EventSmallWindowModeChanged.Notify += this.NotifySmallWindowModeChanged;
            // A second handler on the same event stores the mode, and EventGetSmallWindowModeState
            // returns that stored value.
            this.mainController.EventSmallWindowModeChanged.Notify += selected => this.smallWindowMode = selected;
            // 小画面モード取得通知
            this.mainController.EventGetSmallWindowModeState.Notify += () => this.smallWindowMode;

            // 小画面の座標描画通知
            this.mainController.EventDrawSmallWindowMousePoint.Notify += this.CreateSmallWindowImage;

            // モニタープロファイル切り替え通知
            this.mainController.EventSetSystemMonitorProfile.Notify += this.NotifySetSystemMonitorProfile;
        }

        /// <summary>
        /// 小画面を作成する
        /// </summary>
        /// <param name="image">フォーカス画像</param>
        /// <param name="imageCenter">画像中央へ移動するか</param>
        private void CreateSmallWindowImage(DSFImage image, bool imageCenter = true)
        {
            // While the parent tab is not selected, no preview is built. The current process is
            // dropped only when there is no image or the process belongs to another image, so an
            // unchanged image keeps its process.
            if (this.ParentView != null && this.ParentView.IsSelectedTab == false)
            {
                if (null == image
                    || (this.smallWindowPreviewProcess != null && this.smallWindowPreviewProcess.ParentImage != image))
                {
                    this.Release(false);
                }
                return;
            }

            // プレビュープロセスを再生成するため、開放前に現像パラメータだけ記憶する
            DSFPreviewDevelopParam prevDevelop = null;
            // The old parameters are read before Release disposes the process, because a fresh
            // process is created below.
            if (this.ExistsPreviewProcess)
            {
                prevDevelop = this.smallWindowPreviewProcess.DevelopmentParameter;
                this.Release(false);
            }

            // With no image, or with a movie file, no process exists afterwards, and Invalidate
            // lets OnPaint clear the control.
            if (null == image || image.IsMovieFile)
            {
                this.Invalidate();
                return;
            }

            DSFHDRViewManager viewManager = DSFHDRViewManager.Instance;
            if (viewManager != null)
            {
                // Each rebuild creates a new HDR view controller and disposes any earlier one
                // first, so only one stays attached to this control.
                if (this.hdrViewController != null)
                    this.hdrViewController.Dispose();

                this.hdrViewController = viewManager.CreateController(this);
                if (this.hdrViewController != null)
                {
                    // A change in the monitor's HDR support triggers a rebuild through
                    // OnIsHDRSupportedMonitorChanged.
                    this.hdrViewController.IsHDRSupportedMonitorChanged += this.OnIsHDRSupportedMonitorChanged;
                    this.hdrViewController.EnableAutoUpdateVisible = true;
                    this.hdrViewController.BackgroundColor = Color.FromArgb(32, 32, 32);
                }
            }

            // プレビュープロセスを起動させる
            image.CreatePreviewProcess(out this.smallWindowPreviewProcess);
            // If CreatePreviewProcess leaves the field null, nothing is subscribed and the control
            // stays empty.
            if (this.ExistsPreviewProcess)
            {
                // プレビュープロセスのセットアップ
                this.smallWindowPreviewProcess.ProcessType = DSFPreviewProcessType.SmallWindow;
                // These subscriptions drive the rest of the flow. Ready-property sets up the
                // parameters, ready-image and scroll-image fill backBuffer, the EX variants draw
                // to the HDR view, and property or image changes recompute orientation and
                // position.
                this.smallWindowPreviewProcess.EventPreviewReadyProperty.Notify += this.NotifyPreviewReadyProperty;
                this.smallWindowPreviewProcess.EventPreviewReadyImage.Notify += this.NotifyPreviewReadyImage;
                this.smallWindowPreviewProcess.EventPreviewPropertyChanged.Notify += this.NotifyPreviewPropertyChanged;
                this.smallWindowPreviewProcess.EventPreviewImageChanged.Notify += this.NotifyPreviewImageChanged;
                this.smallWindowPreviewProcess.EventPreviewSetScrollImage.Notify += this.NotifyPreviewScrollImage;
                this.smallWindowPreviewProcess.EventPreviewReadyImageEX.Notify += this.NotifyPreviewReadyImageEX;
                this.smallWindowPreviewProcess.EventPreviewSetScrollImageEX.Notify += this.NotifyPreviewScrollImageEX;
                this.smallWindowPreviewProcess.EventUpdateIsHDRSupport.Notify += this.NotifyUpdateIsHDRSupport;
                // The process asks this delegate whether its output is visible, and it answers
                // false when there is no parent view or the parent tab is not selected.
                this.smallWindowPreviewProcess.IsPreviewVisible += () =>
                {
                    return this.ParentView != null ? this.ParentView.IsSelectedTab : false;
                };

                // developmentParameter holds the previous parameters only when imageCenter is
                // false and a process existed before this call. Otherwise it is null and
                // SetDevelopParam centres the window on the image.
                this.developmentParameter = imageCenter ? null : prevDevelop;
                this.mainController.EventChangeSystemMonitorProfile.Request(DAPMonitorProfileWindowType.ToolPalette, false);
                // Parsing starts here, and setup continues in NotifyPreviewReadyProperty.
                this.smallWindowPreviewProcess.RequestParseFile();
            }
        }

        /// <summary>
        /// 開放
        /// </summary>
        /// <param name="doRefresh">再描画を行うか</param>
        private void Release(bool doRefresh)
        {
            DSFPreviewProcess releasedProcess;
            // The field is cleared under the lock, so draw handlers that re-read it inside the
            // same lock see either the process or null. Dispose is then called outside the lock.
            lock (this.backBufferLock)
            {
                releasedProcess = this.smallWindowPreviewProcess;
                this.smallWindowPreviewProcess = null;
            }
            if (releasedProcess != null)
            {
                releasedProcess.Dispose();
            }

            if (this.hdrViewController != null)
                this.hdrViewController.Dispose();
            // The HDR view controller is dropped together with the process, and
            // CreateSmallWindowImage makes a new one.
            this.hdrViewController = null;

            // All callers in this class pass false. With true, the control would repaint at once
            // and show only the cleared background.
            if (doRefresh)
            {
                this.Refresh();
            }
        }

        #region プレビュープロセスからの通知受け取り

        /// <summary>
        /// プレビュー情報の準備完了
        /// </summary>
        /// <param name="thumbnailID">サムネイルID</param>
        private void NotifyPreviewReadyProperty(ulong thumbnailID)
        {
            // A missing process or an unsupported file repaints the control empty and leaves the
            // parameters unset.
            if (this.ExistsPreviewProcess == false
                || this.smallWindowPreviewProcess.IsSupportedFile == false)
            {
                this.Invalidate();
                return;
            }

            // プレビューの表示範囲を記憶する
            this.RefreshSavePreviewRect();
            // プレビュー現像パラメータの初期化
            this.SetDevelopParam(this.developmentParameter);

            // Order matters here. RefreshSavePreviewRect must run before SetDevelopParam, which
            // scales savePreviewRect. Both must run before this call, which clamps
            // PreviewImageRect against that range and requests the first image.
            this.CreateSmallWindowImage(false);
        }

        /// <summary>
        /// プレビューの表示範囲Rectangleの更新
        /// </summary>
        private void RefreshSavePreviewRect()
        {
            if (this.ExistsPreviewProcess == false)
            { return; }

            // The range is read as a property by ID and stored unscaled. SetDevelopParam,
            // CreateSmallWindowImage and SmallWindowMovePointDraw multiply it by the ImageScale
            // ratio when they use it.
            JalletorRect rect = new JalletorRect();
            this.smallWindowPreviewProcess.GetPropertyDataWithID(196864u, out rect);
            this.savePreviewRect = new Rectangle(rect.point.x, rect.point.y,
                rect.size.width, rect.size.height);
        }

        /// <summary>
        /// プレビュー現像パラメータの設定
        /// </summary>
        private void SetDevelopParam(DSFPreviewDevelopParam developParam)
        {
            if (this.ExistsPreviewProcess == false)
            { return; }

            // The original image size is used only to centre the window on the image when no
            // position is inherited or when the inherited one is out of range.
            Size originalSize = this.smallWindowPreviewProcess.OriginalImageRect.Size;

            // Inheritance happens only when parameters were passed in and a focus or tab change
            // cleared the flag. A call that gets past the guard above always resets the flag at
            // the end, so inheritance applies once.
            if (developParam != null && !this.ignoreInheritanceDevelopParam)
            {
                // 継承する場合
                // 以前の座標が新たに描画される範囲外か調べる
                Rectangle previewRect 
                    = new Rectangle(
                        this.savePreviewRect.X * (int)this.ImageScale,
                        this.savePreviewRect.Y * (int)this.ImageScale,
                        this.savePreviewRect.Width * (int)this.ImageScale,
                        this.savePreviewRect.Height * (int)this.ImageScale);

                // The inherited rectangle keeps its position if its top-left lies inside the
                // scaled range. Otherwise it is re-centred with the same formula as the
                // non-inherited branch.
                if (!previewRect.Contains(developParam.PreviewImageRect.Location))
                {
                    // 範囲外であれば、中心としてずれた位置を入れ直す
                    int newX = this.savePreviewRect.X * (int)this.ImageScale +
                               originalSize.Width * (int)this.ImageScale / 2 -
                               SmallWindowImageSize.Width / 2;

                    int newY = this.savePreviewRect.Y * (int)this.ImageScale +
                               originalSize.Height * (int)this.ImageScale / 2 -
                               SmallWindowImageSize.Height / 2;
                    developParam.PreviewImageRect =
                        new Rectangle(newX, newY, SmallWindowImageSize.Width, SmallWindowImageSize.Height);
                }

                // The inherited object itself becomes the process's parameters, including any
                // corrected position.
                this.smallWindowPreviewProcess.DevelopmentParameter = developParam;
            }
            else
            {
                // 継承しない場合
                this.smallWindowPreviewProcess.DevelopmentParameter = new DSFPreviewDevelopParam();
                // The new parameters ask for ImageDevelop at the ImageScale ratio with fitting
                // turned off.
                this.smallWindowPreviewProcess.DevelopmentParameter.PreviewImageFit = false;
                this.smallWindowPreviewProcess.DevelopmentParameter.PreviewAction =
                    DSFPreviewActionType.ImageDevelop;
                this.smallWindowPreviewProcess.DevelopmentParameter.PreviewImageRatio =
                    (int)this.ImageScale;
                // Example with a ratio of 2, savePreviewRect at (10,20), a 600x400 original and a
                // 200x200 SmallWindowImageSize: x = 20 + 600 - 100 = 520 and y = 40 + 400 - 100 =
                // 340. This puts the window's centre on the scaled image centre.
                int x = this.savePreviewRect.X * (int)this.ImageScale +
                        originalSize.Width * (int)this.ImageScale / 2 -
                        SmallWindowImageSize.Width / 2;
                int y = this.savePreviewRect.Y * (int)this.ImageScale +
                        originalSize.Height * (int)this.ImageScale / 2 -
                        SmallWindowImageSize.Height / 2;
                this.smallWindowPreviewProcess.DevelopmentParameter.PreviewImageRect =
                    new Rectangle(x, y, SmallWindowImageSize.Width, SmallWindowImageSize.Height);
            }

            // Orientation is reset on both paths. NotifyPreviewReadyImage later applies
            // SetFirstOrientation, and NotifyPreviewPropertyChanged updates it.
            this.smallWindowPreviewProcess.DevelopmentParameter.ResetOrientation();
            this.ignoreInheritanceDevelopParam = true;
        }

        /// <summary>
        /// プレビュー画像による表示の通知
        /// </summary>
        /// <param name="developQuality">現像品質</param>
        /// <param name="async">非同期処理情報</param>
        private void NotifyPreviewReadyImage(DSFDevelopQuality developQuality, bool async)
        {
            // This check is made outside the lock as a quick exit. The process is read again
            // inside the lock, because Release may clear the field in between.
            if (this.ExistsPreviewDevelopParam == false)
            { return; }

            lock (this.backBufferLock)
            {
                DSFPreviewProcess process = this.smallWindowPreviewProcess;
                if (process == null || process.DevelopmentParameter == null)
                { return; }

                process.DevelopmentParameter.SetFirstOrientation(process);

                if (this.backBuffer != null)
                {
                    if (null != process)
                    {
                        // The buffer is cleared and the process draws into the PreviewSize region
                        // at CenterPosition, which is the rectangle OnPaint copies back out.
                        using (var g = Graphics.FromImage(this.backBuffer))
                        {
                            g.Clear(this.BackColor);
                            Rectangle region = new Rectangle(
                                JALLETORExtension.CenterPosition(this.ClientRectangle.Size, process.PreviewSize),
                                process.PreviewSize);
                            process.Draw(g, region);
                        }
                    }
                    else
                    {
                        using (var g = Graphics.FromImage(this.backBuffer))
                        {
                            g.Clear(this.BackColor);
                        }
                    }

                    // The repaint is requested through BeginInvokeIfRequired once the buffer holds
                    // the new image.
                    JALLETORUtility.BeginInvokeIfRequired(this, (Action)(() =>
                    {
                        this.Refresh();
                    }));
                }
            }
        }

        /// <summary>
        /// プレビュー画像による表示の通知
        /// </summary>
        private void NotifyPreviewReadyImageEX()
        {
            if (this.ExistsPreviewDevelopParam == false)
            { return; }

            // The HDR drawing runs inside the queued action, where the process is checked again,
            // so a process that was released or is being disposed at that moment is skipped.
            JALLETORUtility.BeginInvokeIfRequired(this, (Action)(() =>
            {
                if (null != this.smallWindowPreviewProcess && !this.smallWindowPreviewProcess.IsDisposing)
                {
                    Rectangle region = new Rectangle(
                        JALLETORExtension.CenterPosition(this.ClientRectangle.Size, this.smallWindowPreviewProcess.PreviewSize),
                        this.smallWindowPreviewProcess.PreviewSize);

                    // The region is computed the same way as for backBuffer, so HDR output and
                    // bitmap output land at the same place.
                    this.smallWindowPreviewProcess.DrawToHDRView(this.hdrViewController, region);
                }
            }));
        }

        /// <summary>
        /// スクロールコマンドによる表示の通知
        /// </summary> 
        private void NotifyPreviewScrollImageEX()
        {
            // Control.Invoke blocks the caller until CreateSmallWindowImage(false) has
            // repositioned the rectangle and requested a new image.
            DAPMainWindow.BaseInstance.Invoke((Action)(() =>
            {
                this.CreateSmallWindowImage(false);
            }));
        }

        /// <summary>
        /// HDR対応が更新された通知
        /// </summary>
        private void NotifyUpdateIsHDRSupport()
        {
            JALLETORUtility.BeginInvokeIfRequired(this, (Action)(() =>
            {
                // The process, its non-disposing state and the HDR controller are all checked when
                // the queued action runs, and only then is the monitor's HDR flag copied to the
                // process.
                if (this.smallWindowPreviewProcess != null && !this.smallWindowPreviewProcess.IsDisposing && this.hdrViewController != null)
                {
                    this.smallWindowPreviewProcess.IsHDRSupport = this.hdrViewController.IsHDRSupportedMonitor;
                }
            }));
        }

        /// <summary>
        /// Any change in the monitor's HDR support re-requests the current image at its current
        /// position, without rebuilding the process.
        /// </summary>
        private void OnIsHDRSupportedMonitorChanged(DSFHDRViewController renderer, bool isHDRSupportedMonitor)
        {
            this.CreateSmallWindowImage(false);
        }

        /// <summary>
        /// プレビュー画像による表示の通知
        /// </summary>
        /// <param name="developQuality">現像品質</param>
        /// <param name="dyImage">端部Y画像</param>
        /// <param name="dxImage">端部X画像</param>
        private void NotifyPreviewScrollImage(DSFDevelopQuality developQuality, Bitmap dyImage, Bitmap dxImage)
        {
            if (this.ExistsPreviewDevelopParam == false)
            { return; }

            lock (this.backBufferLock)
            {
                if (this.backBuffer != null)
                {
                    if (null != this.smallWindowPreviewProcess)
                    {
                        // The current buffer is copied before it is cleared, so PartialDraw can
                        // reuse the previous image together with the dyImage and dxImage strips.
                        Bitmap orgFullImage = (Bitmap)this.backBuffer.Clone();
                        using (Graphics g = Graphics.FromImage(this.backBuffer))
                        {
                            g.Clear(this.BackColor);
                            Rectangle region = new Rectangle(
                                JALLETORExtension.CenterPosition(this.ClientRectangle.Size, this.smallWindowPreviewProcess.PreviewSize),
                                this.smallWindowPreviewProcess.PreviewSize);

                            this.smallWindowPreviewProcess.PartialDraw(g, region, dyImage, dxImage, orgFullImage);
                        }
                        // The copy is needed only during PartialDraw and is disposed right after
                        // it.
                        if (orgFullImage != null)
                        {
                            orgFullImage.Dispose();
                            orgFullImage = null;
                        }
                    }
                    else
                    {
                        using (var g = Graphics.FromImage(this.backBuffer))
                        {
                            g.Clear(this.BackColor);
                        }
                    }

                    JALLETORUtility.BeginInvokeIfRequired(this, (Action)(() =>
                    {
                        this.Refresh();
                    }));
                }
            }
        }

        /// <summary>
        /// プレビュープロパティ変化の通知
        /// </summary>
        /// <param name="thumbnailID">サムネイルID</param>
        private void NotifyPreviewPropertyChanged(ulong thumbnailID)
        {
            if (this.ExistsPreviewDevelopParam == false)
            { return; }

            // Only orientation is recomputed here. Position and image are handled by other
            // notifications.
            this.smallWindowPreviewProcess.DevelopmentParameter.UpdateOrientaion(this.smallWindowPreviewProcess);
        }

        /// <summary>
        /// プレビュー画像変化の通知
        /// </summary>
        /// <param name="thumbnailID">サムネイルID</param>
        private void NotifyPreviewImageChanged(ulong thumbnailID)
        {
            // For supported files, the range and rectangle are refreshed first, then the action is
            // switched to ParamDevelop before the new image is requested.
            if (this.ExistsPreviewDevelopParam == false
                || this.smallWindowPreviewProcess.IsSupportedFile == false)
            { return; }
            this.RefreshSavePreviewRect();
            this.UpdatePreviewImageRect();
            // レベル補正/WB再計算
            this.smallWindowPreviewProcess.DevelopmentParameter.PreviewAction = 
                DSFPreviewActionType.ParamDevelop;
            this.smallWindowPreviewProcess.CreatePreviewImage();
        }

        /// <summary>
        /// プレビューの表示座標の更新(中心が変わらないように)
        /// </summary>
        private void UpdatePreviewImageRect()
        {
            if (this.ExistsPreviewDevelopParam == false)
            { return; }

            JalletorSize originalSize = new JalletorSize();
            // The original size is read by property ID and scaled by the current ratio. The
            // current rectangle is rotated within those bounds according to RotateDirection, and
            // the result replaces PreviewImageRect.
            this.smallWindowPreviewProcess.GetPropertyDataWithID(196610u, out originalSize);
            Rectangle orgImageRect = JALLETORUtility.RotateRectangle(
                    this.smallWindowPreviewProcess.DevelopmentParameter.PreviewImageRect,
                    new Rectangle(0, 0,
                        (int)(originalSize.width * this.smallWindowPreviewProcess.DevelopmentParameter.PreviewImageRatio),
                        (int)(originalSize.height * this.smallWindowPreviewProcess.DevelopmentParameter.PreviewImageRatio)),
                    this.smallWindowPreviewProcess.DevelopmentParameter.RotateDirection);
            this.smallWindowPreviewProcess.DevelopmentParameter.PreviewImageRect = orgImageRect;
        }

        #endregion プレビュープロセスからの通知受け取り

        #region DAPMainWindow からの通知受け取り

        /// <summary>
        /// プレビューマウス座標のセット
        /// </summary>
        /// <param name="previewMousePoint">プレビュー上のマウス間座標</param>
        private void NotifySetMousePoint(Point previewMousePoint)
        {
            // The point is only stored here. CreateSmallWindowImage(bool) reads it when
            // isMouseMove is true, to centre the window under that point.
            this.savePreviewMousePoint = previewMousePoint;
        }

        /// <summary>
        /// 小画面モードに変化があった
        /// </summary>
        /// <param name="selected">選択状態か</param>
        private void NotifySmallWindowModeChanged(bool selected)
        {
            if (this.ExistsPreviewDevelopParam == false)
            { return; }

            // Turning the mode off during a drag (ImageDevelopMove) finishes the drag with
            // ImageDevelopFinish and a new image request. Other states are left unchanged.
            if (selected == false
                && this.smallWindowPreviewProcess.DevelopmentParameter.PreviewAction == DSFPreviewActionType.ImageDevelopMove)
            {
                this.smallWindowPreviewProcess.DevelopmentParameter.PreviewAction = DSFPreviewActionType.ImageDevelopFinish;
                this.smallWindowPreviewProcess.CreatePreviewImage();
            }
        }

        /// <summary>
        /// 小画面を作成する
        /// </summary>
        /// <param name="isMouseMove">マウス移動でフォーカス座標を決めるか</param>
        private void CreateSmallWindowImage(bool isMouseMove)
        {
            if (this.ExistsPreviewDevelopParam == false)
            { return; }

            // プレビュー範囲Rect
            Rectangle previewRect = this.savePreviewRect;

            //小画面内でマウスを移動した場合の処理
            // 画面座標計算用に使うので、pwerdの倍数にしない
            Point get_point = this.savePreviewMousePoint;
            // The preview mouse point is relative to the displayed range, so adding the range's
            // top-left gives an unscaled image position.
            get_point.Offset(previewRect.Location);

            // 小画面拡大率
            float previerRatio = (int)this.ImageScale;

            // 大画面の種類分=プレビュー表示位置座標
            Rectangle drawRect = Rectangle.Empty;
            // In the mouse case the rectangle starts at the mouse's image position with the
            // control's size. Otherwise the centre of the current PreviewImageRect is taken and
            // divided by its current ratio to get back to unscaled coordinates.
            if (isMouseMove)
            {
                drawRect = new Rectangle(get_point, this.Size);
            }
            else
            {
                // Example: with PreviewImageRect at (520,340), a ratio of 2 and a 200x200 window,
                // the centre (620,440) becomes (310,220) after division. Scaling by 2 and
                // subtracting 100 below returns (520,340) unchanged. With a ratio of 4 it becomes
                // (1140,780), which keeps the same image point centred.
                drawRect = this.smallWindowPreviewProcess.DevelopmentParameter.PreviewImageRect;
                drawRect.X = drawRect.X + SmallWindowImageSize.Width / 2;
                drawRect.Y = drawRect.Y + SmallWindowImageSize.Height / 2;
                this.ReviseDefaultRectangle(ref drawRect,
                        this.smallWindowPreviewProcess.DevelopmentParameter.PreviewImageRatio);
                drawRect.Size = SmallWindowImageSize;
            }

            // Only the position is scaled. The size stays in screen pixels, so half of
            // SmallWindowImageSize is subtracted afterwards to turn the centre into a top-left
            // corner.
            this.RevisePoweredRectangle(ref drawRect, previerRatio, ReviseType.Point);
            drawRect.X = drawRect.X - SmallWindowImageSize.Width / 2;
            drawRect.Y = drawRect.Y - SmallWindowImageSize.Height / 2;
            // The display range is scaled in both position and size, so it is in the same
            // coordinates as drawRect before CorrectInRect adjusts drawRect against it.
            this.RevisePoweredRectangle(ref previewRect, previerRatio);

            drawRect = JALLETORExtension.CorrectInRect(drawRect, previewRect);

            // OffsetScroll is taken against the old PreviewImageRect, so it must be set before the
            // rectangle is replaced.
            this.smallWindowPreviewProcess.DevelopmentParameter.PreviewImageRatio = previerRatio;
            this.smallWindowPreviewProcess.DevelopmentParameter.OffsetScroll =
                new Point(drawRect.X - this.smallWindowPreviewProcess.DevelopmentParameter.PreviewImageRect.X,
                          drawRect.Y - this.smallWindowPreviewProcess.DevelopmentParameter.PreviewImageRect.Y);
            this.smallWindowPreviewProcess.DevelopmentParameter.PreviewImageRect = drawRect;
            this.smallWindowPreviewProcess.DevelopmentParameter.PreviewAction =
                isMouseMove ? DSFPreviewActionType.ImageDevelopMove : DSFPreviewActionType.ImageDevelop;

            this.smallWindowPreviewProcess.CreatePreviewImage();

            // The repaint goes through BeginInvokeIfRequired, because this method is also reached
            // from preview-process notifications and main-controller events.
            JALLETORUtility.BeginInvokeIfRequired(this, (Action)(() =>
            {
                this.Refresh();
            }));
        }

        /// <summary>
        /// 矩形を拡大率で割り戻す
        /// </summary>
        /// <param name="rect">対象の矩形を指定する</param>
        /// <param name="raito">対象拡大率</param>
        private void ReviseDefaultRectangle(ref Rectangle rect, float raito)
        {
            // A zero ratio leaves the rectangle unchanged instead of dividing by zero. The cast
            // back to int truncates toward zero, so 621 / 2 gives 310 and -3 / 2 gives -1.
            if (raito != 0)
            {
                rect.X = (int)(rect.X / (decimal)raito);
                rect.Y = (int)(rect.Y / (decimal)raito);
                rect.Width = (int)(rect.Width / (decimal)raito);
                rect.Height = (int)(rect.Height / (decimal)raito);
            }
        }

        /// <summary>
        /// 矩形に拡大率を掛け合わせる
        /// </summary>
        /// <param name="rect">対象の矩形を指定する</param>
        /// <param name="raito">対象拡大率</param>
        /// <param name="reviseType">修正種類</param>
        private void RevisePoweredRectangle(ref Rectangle rect, float raito, 
                                            ReviseType reviseType = ReviseType.All)
        {
            // The ratio is truncated to an int before multiplying, so a ratio of 1.5 multiplies by
            // 1.
            if (reviseType == ReviseType.Size)
            {
                //指定した矩形の幅を指定した倍率で掛け合わせる
                rect.Width = rect.Width * (int)raito;
                rect.Height = rect.Height * (int)raito;
            }
            else if (reviseType == ReviseType.Point)
            {
                //指定した矩形の座標を指定した倍率で掛け合わせる
                rect.X = rect.X * (int)raito;
                rect.Y = rect.Y * (int)raito;
            }
            else
            {
                //指定した矩形を指定した倍率で掛け合わせる
                rect.Width = rect.Width * (int)raito;
                rect.Height = rect.Height * (int)raito;
                rect.X = rect.X * (int)raito;
                rect.Y = rect.Y * (int)raito;
            }
        }

        /// <summary>
        /// 小画面モードマウス移動
        /// </summary>
        /// <param name="moveMouseSmallWindow">移動マウス座標</param>
        /// <param name="isEndScroll">スクロールの終了か</param>
        private void SmallWindowMovePointDraw(Point moveMouseSmallWindow, bool isEndScroll)
        {
            if (this.ExistsPreviewDevelopParam == false)
            { return; }

            Rectangle previewRect = this.savePreviewRect;
            float ratio = (int)this.ImageScale;

            // The range is scaled in both position and size to match the coordinates of
            // PreviewImageRect.
            this.RevisePoweredRectangle(ref previewRect, ratio);

            Rectangle drawRect =
                this.smallWindowPreviewProcess.DevelopmentParameter.PreviewImageRect;
            // Subtracting the new point from the previous one moves the rectangle opposite to the
            // mouse, so the image follows the cursor. Dragging right by 10 lowers X by 10.
            drawRect.X += this.mouseDownPointOnSmallWindow.X - moveMouseSmallWindow.X;
            drawRect.Y += this.mouseDownPointOnSmallWindow.Y - moveMouseSmallWindow.Y;

            // The moved rectangle is passed through CorrectInRect against the scaled range before
            // it is stored.
            drawRect = JALLETORExtension.CorrectInRect(drawRect, previewRect);

            this.smallWindowPreviewProcess.DevelopmentParameter.PreviewAction =
                isEndScroll ? DSFPreviewActionType.ImageDevelopFinish
                            : DSFPreviewActionType.ImageDevelopMove;
            // As in CreateSmallWindowImage, OffsetScroll is measured from the old rectangle, so it
            // must be computed before the rectangle is replaced.
            this.smallWindowPreviewProcess.DevelopmentParameter.OffsetScroll =
                new Point(drawRect.X - this.smallWindowPreviewProcess.DevelopmentParameter.PreviewImageRect.X,
                          drawRect.Y - this.smallWindowPreviewProcess.DevelopmentParameter.PreviewImageRect.Y);
            this.smallWindowPreviewProcess.DevelopmentParameter.PreviewImageRect = drawRect;

            this.smallWindowPreviewProcess.CreatePreviewImage();

            // Refresh is called directly, because this method runs only from the mouse handlers.
            this.Refresh();
        }

        #endregion DAPMainWindow からの通知受け取り

        #region DAPToolpaletteWindow からのイベントハンドラ呼びだし

        /// <summary>
        /// プレビュー作成のリクエスト
        /// </summary>
        public void RequestCreatePreviewImageToChangeTab()
        {
            if (this.ExistsPreviewProcess)
            {
                ulong currentThumbnailId = 0;
                // The thumbnail ID of the shown preview is compared with the main controller's
                // focused thumbnail.
                this.smallWindowPreviewProcess.GetThumbnailID(out currentThumbnailId);

                // ツールパレットに表示中のプレビューがサムネイルバーでフォーカスされている
                // 画像と対象の画像が異なれば再作成する
                if (currentThumbnailId != this.mainController.FocusThumbnailID)
                {
                    // サムネイルバーのフォーカスが優先されるように設定を継承しない
                    this.ignoreInheritanceDevelopParam = false;
                    // A mismatch rebuilds the preview for the focused image with centring, while a
                    // match re-requests the current image at its current position.
                    this.CreateSmallWindowImage(this.mainController.FocusThumbnail);
                }
                else
                {
                    this.CreateSmallWindowImage(false);
                }
            }
            else
            {
                // 表示待ち状態において別タブへ遷移した場合は自身が表示待ち
                this.ignoreInheritanceDevelopParam = false;
                // With no process yet, the focused thumbnail is built with imageCenter false. No
                // previous parameters exist, so developmentParameter ends up null and
                // SetDevelopParam centres the window.
                this.CreateSmallWindowImage(this.mainController.FocusThumbnail, false);
            }
        }

        /// <summary>
        /// モニタープロファイルのセット
        /// </summary>
        /// <param name="monitorProfilePath">モニタープロファイルパス</param>
        /// <param name="monitorProfileWindowType">モニタープロファイルウィンドウのセット種類</param>
        /// <param name="developImage">表示中画像の更新をお願いするか</param>
        private void NotifySetSystemMonitorProfile(DAPMonitorProfileWindowType monitorProfileWindowType,
                                                   string monitorProfilePath, bool developImage)
        {
            // Only tool-palette profile changes are applied, and only while a process exists.
            if ((this.ExistsPreviewProcess == false)
                || (monitorProfileWindowType != DAPMonitorProfileWindowType.ToolPalette))
            { return; }

            this.smallWindowPreviewProcess.ChangeColorProfileInfo(monitorProfilePath, developImage);
        }
        #endregion DAPToolpaletteWindow からのイベントハンドラ呼びだし

        #endregion 通知受け取り時のイベントハンドラ

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The named handlers are removed from the main controller before the process and
                // the HDR controller are released.
                this.mainController.EventPreviewMouseMove.Notify -= this.NotifySetMousePoint;
                this.mainController.EventSmallWindowModeChanged.Notify -= this.NotifySmallWindowModeChanged;
                this.mainController.EventDrawSmallWindowMousePoint.Notify -= this.CreateSmallWindowImage;
                this.mainController.EventSetSystemMonitorProfile.Notify -= this.NotifySetSystemMonitorProfile;
                this.Release(false);
                // The buffer is disposed and set to null under the lock. OnPaint and the draw
                // handlers check for null inside the same lock, so they skip drawing instead of
                // using a freed bitmap.
                lock (this.backBufferLock)
                {
                    if (this.backBuffer != null)
                    {
                        this.backBuffer.Dispose();
                        this.backBuffer = null;
                    }
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DAPSmallWindow
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Name = "DAPSmallWindow";
            this.Size = new Size(200, 200);
            this.MouseDown += new MouseEventHandler(this.DAPSmallWindowPanel_MouseDown);
            this.MouseMove += new MouseEventHandler(this.DAPSmallWindowPanel_MouseMove);
            this.MouseUp += new MouseEventHandler(this.DAPSmallWindowPanel_MouseUp);
            this.ResumeLayout(false);
        }

        #endregion コンポーネント デザイナーで生成されたコード

        #region 列挙型

        /// <summary>
        /// 矩形の修正種類
        /// </summary>
        private enum ReviseType : int
        {
            /// <summary> 座標とサイズ </summary>
            All = 0,

            /// <summary> サイズのみ </summary>
            Size = 1,

            /// <summary> 座標のみ </summary>
            Point = 2,
        }

        #endregion 列挙型
    }
}
