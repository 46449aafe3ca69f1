/*
 * Connects an image view and two scroll bars to a conversion process. The display switches between
 * fit-to-window and fixed zoom steps, and the controller asks the process for matching preview
 * images. Mouse, resize and scroll events all end in requestImage, which turns the scroll bar
 * values and view size into a display rectangle on the process's development parameters and starts
 * preview creation. The process answers through three notifications: one refreshes cropRect and
 * the zoomed image size, one requests a new image, and one hands the process to the view and
 * repaints. The zoom fields are shared by nearly every handler, so Process must be set before
 * zooming, and cropRect is only meaningful once the property notification has filled it.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.Dsf.Utility;
using Selnevel.Jalletor.Dsf.RawBurstMode;
using RAWBurstModeTool.Properties;

namespace RAWBurstModeTool
{
    /// <summary>
    /// 画像の表示処理を制御するコントローラ。
    /// </summary>
    public class DSAImageViewController
    {
        /// <summary>
        /// 画像ビュー。
        /// </summary>
        private DSAImageView imageView = null;

        /// <summary>
        /// プレビュー倍率のインデックス。
        /// </summary>
        private int previewRatioIndex = 0;

        /// <summary>
        /// ドラッグ中かどうか。
        /// </summary>
        private bool mouseDragging = false;

        /// <summary>
        /// クリックかどうか。
        /// </summary>
        private bool mouseDownForClick = false;

        /// <summary>
        /// シングルクリックでプレビュー倍率を切り替えるかどうか。
        /// </summary>
        private bool isSwitchPreviewScaleWithSingleClick = true;

        /// <summary>
        /// 横方向のスクロールバー。
        /// </summary>
        private HScrollBar hScrollBar;

        /// <summary>
        /// 縦方向のスクロールバー。
        /// </summary>
        private VScrollBar vScrollBar;

        /// <summary>
        /// 変換処理。
        /// </summary>
        private DSFRBMToolProcess process = null;

        /// <summary>
        /// 展開率。
        /// </summary>
        private double expantionRatio = 1;

        /// <summary>
        /// 展開率を取得、設定する。
        /// </summary>
        public double ExpantionRatio
        {
            get
            {
                return expantionRatio;
            }
            set
            {
                expantionRatio = value;
            }
        }

        /// <summary>
        /// プレビュー倍率を切り替えたときの通知。
        /// </summary>
        public event System.Action<bool> NotifyChangePreviewRatioFit;

        /// <summary>
        /// 幅合わせ表示かどうか。
        /// </summary>
        private bool isPreviewRatioFit = true;

        /// <summary>
        /// 拡大率の切り替え。
        /// </summary>
        private float[] previewRatios = new float[]{
            JALLETORPreviewRegistryScales.ScaleFit, JALLETORPreviewRegistryScales.Scale100, JALLETORPreviewRegistryScales.Scale200,
            JALLETORPreviewRegistryScales.Scale300,JALLETORPreviewRegistryScales.Scale400,
        };

        /// <summary>
        /// 座標と拡大率の計算で使用する拡大率。
        /// </summary>
        private int[] zoomRatios = new int[] { 1, 2, 3, 4 };

        /// <summary>
        /// 現在の拡大率。
        /// </summary>
        private int zoomRatio = 1;

        /// <summary>
        /// 実際に取得する範囲。
        /// </summary>
        private Rectangle cropRect = Rectangle.Empty;

        /// <summary>
        /// 実際に取得する範囲で倍率を掛けたサイズ。
        /// </summary>
        private Size imageSizeInRatio = Size.Empty;

        /// <summary>
        /// 前回のマウスの座標。
        /// </summary>
        private Point previousMousePoint = new Point(0,0);

        /// <summary>
        /// キャンバスのサイズ。
        /// </summary>
        private Size canvasSize = Size.Empty;

        /// <summary>
        /// 描画に使用中の変換処理。
        /// </summary>
        private DSFRBMToolProcess usingProcess = null;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="imageView">画像ビュー。</param>
        /// <param name="hScrollBar">横方向のスクロールバー。</param>
        /// <param name="vScrollBar">縦方向のスクロールバー。</param>
        /// <param name="IsSwitchPreviewScaleWithSingleClick">シングルクリックでプレビュー倍率を切り替えるかどうか。</param>
        /// <param name="previewRatioIndex">プレビュー倍率のインデックス。</param>
        public DSAImageViewController(DSAImageView imageView, HScrollBar hScrollBar, VScrollBar vScrollBar, bool IsSwitchPreviewScaleWithSingleClick, int previewRatioIndex)
        {
            // previewRatioIndex is used as an index into zoomRatios, so it must be 0 to 3; for
            // example, index 1 gives zoomRatio 2.
            this.previewRatioIndex = previewRatioIndex;
            zoomRatio = zoomRatios[previewRatioIndex];

            // Mouse and size handlers are only attached when a view is supplied, and the finalizer
            // detaches exactly these five.
            if (imageView != null)
            {
                this.imageView = imageView;

                this.imageView.MouseUp += this.imageView_MouseUp;
                this.imageView.MouseDown += this.imageView_MouseDown;
                this.imageView.MouseMove += this.imageView_MouseMove;

                this.imageView.MouseDoubleClick += this.imageView_MouseDoubleClick;

                this.imageView.SizeChanged += this.imageView_SizeChanged;
            }

            this.hScrollBar = hScrollBar;
            this.hScrollBar.Scroll += this.hScrollBar_Scroll;
            // The initial page size of each scroll bar is the view's extent in pixels;
            // UpdateScrollBar later sets LargeChange and Maximum together from the zoomed image
            // size.
            this.hScrollBar.LargeChange = this.imageView.Width;
            this.hScrollBar.EnabledChanged += this.hScrollBar_EnabledChanged;

            this.vScrollBar = vScrollBar;
            this.vScrollBar.Scroll += this.vScrollBar_Scroll;
            this.vScrollBar.LargeChange = this.imageView.Height;
            this.vScrollBar.EnabledChanged += this.vScrollBar_EnabledChanged;

            // Decides which gesture toggles the zoom: imageView_MouseUp acts only when this is
            // true, and imageView_MouseDoubleClick acts only when it is false.
            isSwitchPreviewScaleWithSingleClick = IsSwitchPreviewScaleWithSingleClick;
        }

        /// <summary>
        /// デストラクタ。
        /// </summary>
        ~DSAImageViewController()
        {
            // Removes the five view handlers added in the constructor; the scroll bar handlers
            // stay attached.
            if (imageView != null)
            {
                imageView.MouseUp -= this.imageView_MouseUp;
                imageView.MouseDown -= this.imageView_MouseDown;
                imageView.MouseMove -= this.imageView_MouseMove;

                imageView.MouseDoubleClick -= this.imageView_MouseDoubleClick;

                imageView.SizeChanged -= this.imageView_SizeChanged;

                imageView = null;
            }
        }

        #region プロパティ
        /// <summary>
        /// 変換処理を取得、設定する。
        /// </summary>
        public DSFRBMToolProcess Process
        {
            set
            {
                // 変換処理の通知を無効化する。
                if (process != null)
                {
                    // The old process is detached first, so a replaced process can no longer call
                    // back into this controller.
                    process.EventPreviewReadyProperty.Notify -= this.process_EventPreviewReadyProperty_Notify;
                    process.EventPreviewImageChanged.Notify -= this.process_EventPreviewImageChanged_Notify;
                    process.EventPreviewReadyImage.Notify -= this.process_EventPreviewReadyImage_Notify;
                }

                // 使用中の変換処理以外は破棄する。
                if ((process != null) && (process != usingProcess))
                {
                    // The process the view is still drawing with (usingProcess) is kept alive
                    // here. It is disposed in process_EventPreviewReadyImage_Notify once the new
                    // process delivers an image, so the view keeps a live process to paint from
                    // during the switch.
                    process.Dispose();
                }

                // 変換処理がnullの場合は使用中の変換処理も破棄する。
                if (value == null)
                {
                    // Assigning null tears everything down, including the process the view is
                    // currently drawing with.
                    if (usingProcess != null)
                    {
                        usingProcess.Dispose();
                        usingProcess = null;
                    }

                    if (process != null)
                    {
                        process.Dispose();
                    }
                }

                // From here on Process returns the new value, even before that process has
                // produced an image.
                process = value;

                // 変換処理の通知を有効化する。
                if (process != null)
                {
                    // Subscribing the new process routes its property, image-changed and
                    // image-ready notifications to the three handlers at the end of this class.
                    process.EventPreviewReadyProperty.Notify += this.process_EventPreviewReadyProperty_Notify;
                    process.EventPreviewImageChanged.Notify += this.process_EventPreviewImageChanged_Notify;
                    process.EventPreviewReadyImage.Notify += this.process_EventPreviewReadyImage_Notify;

                    // プレビュー倍率を変更する。
                    if (imageView != null)
                    {
                        // 現在の表示サイズでプレビュー展開のパラメータを設定する。
                        Process.DevelopmentParameter = new DSFPreviewDevelopParam(JALLETORSplitPaddingType.SPLIT_NONE, 0, imageView.Size);
                        // Parameters are rebuilt for the current view size. previewRatios is
                        // indexed by zoomRatio (1 to 4), so zoomRatio 2 selects Scale200, and the
                        // fit flag decides whether fitting or that ratio applies.
                        Process.DevelopmentParameter.PreviewImageFit = isPreviewRatioFit;
                        Process.DevelopmentParameter.PreviewImageRatio = previewRatios[zoomRatio];

                    }
                }
            }
            get
            {
                return process;
            }
        }
        #endregion
        #region イベントハンドラ
        /// <summary>
        /// マウスのアクティブ領域内を移動しているときのイベント。
        /// </summary>
        /// <param name="sender">イベントの発生元。</param>
        /// <param name="e">イベント引数。</param>
        private void imageView_MouseMove(object sender, MouseEventArgs e)
        {
            // マウスの位置を取得する。
            System.Drawing.Point po = e.Location;

            // マウスカーソルの変更
            {
                // The cursor shows whether dragging is possible. It is the default cursor in fit
                // mode and the move cursor, built from the embedded resource on every move, when
                // zoomed.
                if (isPreviewRatioFit)
                {
                    imageView.Cursor = Cursors.Default;
                }
                else
                {
                    using (MemoryStream memoryStream = new MemoryStream(Resources.CUR_MOVE_IMAGE))
                    {
                        imageView.Cursor = new Cursor(memoryStream);
                    }

                    // Panning happens only after MouseDown started a drag in zoom mode and while
                    // the left button is still held.
                    if ((true == mouseDragging))
                    {
                        if ((Control.MouseButtons & MouseButtons.Left) != 0)
                        {
                            if (imageView != null)
                            {
                                // The delta is measured from the last move event, not from the
                                // press. A move from (100,100) to (110,90) gives moveX 10 and
                                // moveY -10.
                                int moveX = po.X - previousMousePoint.X;
                                int moveY = po.Y - previousMousePoint.Y;

                                // Storing the current point keeps each delta incremental, so the
                                // image follows the cursor without accumulating error.
                                previousMousePoint = po;

                                int valueH = 0;
                                if (hScrollBar != null)
                                {
                                    valueH = hScrollBar.Value;
                                }
                                int valueV = 0;
                                if (vScrollBar != null)
                                {
                                    valueV = vScrollBar.Value;
                                }

                                // 表示領域をスクロールバーに反映させる。
                                Rectangle fixDisplyRect = new Rectangle(new Point(valueH, valueV), imageView.Size);
                                // The visible rectangle at the current scroll position is shifted
                                // opposite to the mouse, so the content moves with the cursor.
                                // With scroll values (200,50) and delta (10,-10), the rectangle
                                // moves to (190,60).
                                Size fixImageRatioSize = imageSizeInRatio;
                                fixDisplyRect.X -= moveX;
                                fixDisplyRect.Y -= moveY;
                                // The left and top edges are clamped to the start of the zoomed
                                // image.
                                if (fixDisplyRect.X < 0)
                                {
                                    fixDisplyRect.X = 0;
                                }
                                if (fixDisplyRect.Y < 0)
                                {
                                    fixDisplyRect.Y = 0;
                                }
                                // The right and bottom edges are kept inside the zoomed image.
                                // With a zoomed width of 2000 and a view width of 800, X is capped
                                // at 1200, which is the largest value the scroll bar accepts.
                                if ((fixDisplyRect.X + fixDisplyRect.Width) > fixImageRatioSize.Width)
                                {
                                    fixDisplyRect.X = fixImageRatioSize.Width - fixDisplyRect.Width;
                                }
                                if ((fixDisplyRect.Y + fixDisplyRect.Height) > fixImageRatioSize.Height)
                                {
                                    fixDisplyRect.Y = fixImageRatioSize.Height - fixDisplyRect.Height;
                                }

                                // Only bars that are enabled and have a range receive the new
                                // position; a disabled bar keeps its value.
                                if (hScrollBar.Maximum != 0 && hScrollBar.Enabled)
                                {
                                    hScrollBar.Value = fixDisplyRect.X;
                                }
                                if (vScrollBar.Maximum != 0 && vScrollBar.Enabled)
                                {
                                    vScrollBar.Value = fixDisplyRect.Y;
                                }

                                // 画像要求を行う。
                                requestImage(DSFPreviewActionType.Drag);
                            }
                        }
                    }
                }
            }

            // Any move event clears the click flag, so a press, move and release is not treated as
            // a click that toggles the zoom.
            mouseDownForClick = false;
        }

        /// <summary>
        /// アクティブ領域上でマウス ボタンが上がったときのイベント。
        /// </summary>
        /// <param name="sender">イベントの発生元。</param>
        /// <param name="e">イベント引数。</param>
        private void imageView_MouseUp(object sender, MouseEventArgs e)
        {
            // Only the left button ends a drag or counts as a click; other buttons are ignored.
            if (MouseButtons.Left == e.Button)
            {
                // 幅合わせ表示ではない場合はドラッグ処理を初期化する。
                if (!isPreviewRatioFit)
                {
                    // DragEnd is requested only if a drag was really in progress, so a plain click
                    // in zoom mode sends no drag-end request.
                    previousMousePoint = new Point(0, 0);
                    if (mouseDragging == true) { this.requestImage(DSFPreviewActionType.DragEnd); }
                    mouseDragging = false;
                }

                // シングルクリックで拡大率の切替を行う場合。
                if ((imageView != null) && isSwitchPreviewScaleWithSingleClick && mouseDownForClick)
                {
                    // A single click zooms in around the clicked point at the stored
                    // previewRatioIndex when fitted, and returns to fit when zoomed.
                    if (isPreviewRatioFit)
                    {
                        FocusToCenterPoint(e.Location, null);
                    }
                    else
                    {
                        SetPreviewRatioFit();
                    }
                }

                // Clearing the flag stops a later release from being taken as another click.
                mouseDownForClick = false;
            }
        }

        /// <summary>
        /// アクティブ領域上でマウス ボタンが押されたときのイベント。
        /// </summary>
        /// <param name="sender">イベントの発生元。</param>
        /// <param name="e">イベント引数。</param>
        private void imageView_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)
            {
                // 幅合わせ表示ではない場合はドラッグ処理開始。
                if (!isPreviewRatioFit)
                {
                    // Dragging starts only in zoom mode. In fit mode the whole image is visible
                    // and there is nothing to pan.
                    previousMousePoint = e.Location;
                    mouseDragging = true;
                }

                // Set on every left press and cleared by any move, so only a press-release without
                // movement toggles the zoom.
                mouseDownForClick = true;
            }
        }

        /// <summary>
        /// アクティブ領域上でマウス ボタンがダブルクリックされたときのイベント。
        /// </summary>
        /// <param name="sender">イベントの発生元。</param>
        /// <param name="e">イベント引数。</param>
        private void imageView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click switching is active only when single-click switching is off, so a
            // double click never toggles twice.
            if ((MouseButtons.Left == e.Button) && (imageView != null) && !isSwitchPreviewScaleWithSingleClick)
            {
                if (isPreviewRatioFit)
                {
                    FocusToCenterPoint(e.Location, null);
                }
                else
                {
                    SetPreviewRatioFit();
                }
            }
        }

        /// <summary>
        /// 横方向のスクロールバーの有効状態が変更されたときのイベント。
        /// </summary>
        /// <param name="sender">イベントの発生元。</param>
        /// <param name="e">イベント引数。</param>
        private void hScrollBar_EnabledChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 縦方向のスクロールバーの有効状態が変更されたときのイベント。
        /// </summary>
        /// <param name="sender">イベントの発生元。</param>
        /// <param name="e">イベント引数。</param>
        private void vScrollBar_EnabledChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 画像ビューのサイズが変更されたときのイベント。
        /// </summary>
        /// <param name="sender">イベントの発生元。</param>
        /// <param name="e">イベント引数。</param>
        private void imageView_SizeChanged(object sender, System.EventArgs e)
        {
            // In fit mode both bars are disabled, so only zoom mode needs the scroll range and
            // position clamped to the new view size.
            if (!isPreviewRatioFit)
            {
                // スクロールの位置を更新する。
                UpdateScrollBar();
            }

            // 画像の生成を要求する。
            requestImage(DSFPreviewActionType.Update);
        }

        /// <summary>
        /// 水平スクロールバーの操作が行われた時のイベントの処理。
        /// </summary>
        /// <param name="sender">デリゲートの発信者。</param>
        /// <param name="e">イベントパラメータ。</param>
        private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // 画像の生成を要求する。
            DSFPreviewActionType previewAction = DSFPreviewActionType.Drag;
            // Intermediate scroll positions are sent as Drag and the final EndScroll as DragEnd,
            // mirroring mouse panning.
            if (ScrollEventType.EndScroll == e.Type)
            {
                previewAction = DSFPreviewActionType.DragEnd;
            }
            requestImage(previewAction);

        }

        /// <summary>
        /// 垂直スクロールバーの操作が行われた時のイベントデリゲート。
        /// </summary>
        /// <param name="sender">デリゲートの発信者。</param>
        /// <param name="e">イベントパラメータ。</param>
        private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // 画像の生成を要求する。
            DSFPreviewActionType previewAction = DSFPreviewActionType.Drag;
            // Same Drag/DragEnd mapping as the horizontal bar.
            if (ScrollEventType.EndScroll == e.Type)
            {
                previewAction = DSFPreviewActionType.DragEnd;
            }
            requestImage(previewAction);
        }
        #endregion

        #region プレビュー処理

        /// <summary>
        /// 画像の生成を要求する。
        /// </summary>
        /// <param name="previewAction">プレビュー動作。</param>
        public void requestImage(DSFPreviewActionType previewAction)
        {
            // 変換処理が有効な場合のみ行う。
            if (Process != null)
            {
                // 現在のスクロール位置を取得する。
                int valueH = 0;
                // requestImage does nothing without a process. Otherwise it reads the scroll
                // position (0 for a missing bar), builds the display rectangle for the current
                // mode, stores the action and starts image creation.
                if (hScrollBar != null)
                {
                    valueH = hScrollBar.Value;
                }
                int valueV = 0;
                if (vScrollBar != null)
                {
                    valueV = vScrollBar.Value;
                }
                Point displayPosition = new Point(valueH, valueV);

                // The display size starts as the view size and is reduced below when the crop
                // rectangle is smaller.
                Size displaySize = imageView.Size;
                // プレビュー画像の範囲を取得する。
                if (isPreviewRatioFit)
                {
                    // In fit mode, the process computes the size of the image fitted into the
                    // view, and the rectangle starts at the origin; scroll values are not used.
                    Size fitRectSize = Size.Empty;
                    double fitRatio = 0.0;
                    Process.GetImageFitRatio(
                        displaySize,
                        out fitRectSize,
                        out fitRatio);

                    // 現在選択している倍率を補正して、画像の生成を要求する。
                    Process.DevelopmentParameter.PreviewDisplayRect =
                        new Rectangle(Point.Empty, fitRectSize);
                }
                else
                {
                    // 画像表示領域を取得範囲内に調整する。
                    if (displaySize.Width > cropRect.Width)
                    {
                        // In zoom mode, a view wider than cropRect gets its width capped and X
                        // reset to 0. A view 800 wide with a crop 600 wide gives a rectangle 600
                        // wide at X 0.
                        displaySize.Width = cropRect.Width;
                        displayPosition.X = 0;
                    }
                    if (displaySize.Height > cropRect.Height)
                    {
                        // Same capping for the height, with Y reset to 0.
                        displaySize.Height = cropRect.Height;
                        displayPosition.Y = 0;
                    }

                    // 現在選択している倍率を補正して、画像の生成を要求する。
                    Process.DevelopmentParameter.PreviewDisplayRect = 
                        new System.Drawing.Rectangle(displayPosition, displaySize);
                }

                // プレビュー動作を設定する。
                Process.DevelopmentParameter.PreviewAction = previewAction;
                // 画像を作成要求。
                Process.CreatePreviewImage();
            }
        }

        /// <summary>
        /// プレビュー倍率を幅に合わせる
        /// </summary>
        public void SetPreviewRatioFit()
        {
            // The flag is set before UpdateScrollBar, so both bars are computed with a range of 0
            // and a page of 1 and are therefore disabled.
            isPreviewRatioFit = true;
            UpdateScrollBar();

            // プレビュー倍率の情報を更新する。
            Process.DevelopmentParameter.PreviewImageFit = isPreviewRatioFit;
            // プレビュー画像の生成を要求する。
            requestImage(DSFPreviewActionType.Update);
            // プレビュー倍率の変更を通知する。
            this.NotifyChangePreviewRatioFit(true);
        }

        /// <summary>
        /// 指定した拡大率で指定した座標を表示する。
        /// </summary>
        /// <param name="centerPointOnView">指定座標。</param>
        /// <param name="newPreviewRatioIndex">拡大率。</param>
        public void FocusToCenterPoint(Point? centerPointOnView, int? newPreviewRatioIndex)
        {
            // Without a process there is nothing to zoom, so the method leaves all state
            // unchanged.
            if (Process == null)
            {
                return;
            }

            // The view center is used twice: as the offset added to the scroll position, and as
            // the offset subtracted so the chosen point lands in the middle of the view.
            Point imageViewCenter = Point.Empty;
            if (imageView != null)
            {
                imageViewCenter = new Point(imageView.Width / 2, imageView.Height / 2);
            }

            // プレビュー画像の中心座標を求める。
            Point fixImageCenter = Point.Empty;
            // There are three ways to find the image point to center on: a clicked point on the
            // fitted preview, the crop center when fitted, or the current view center when already
            // zoomed.
            if (centerPointOnView.HasValue)
            {
                // プレビュー画像の描画領域を取得する。
                Rectangle drawRect = CalcImageDrawFitRect(Process, imageView.Size);

                // 指定した座標を	変換済み画像の座標に変換する。
                Point fixPreviewPoint = JALLETORExtension.Subtraction(centerPointOnView.Value, drawRect.X, drawRect.Y);
                // The click is taken relative to the centered preview and clamped into it, so
                // clicks on the margin snap to the nearest edge pixel.
                if (fixPreviewPoint.X < 0)
                {
                    fixPreviewPoint.X = 0;
                }
                if (fixPreviewPoint.Y < 0)
                {
                    fixPreviewPoint.Y = 0;
                }
                if (drawRect.Width <= fixPreviewPoint.X)
                {
                    fixPreviewPoint.X = drawRect.Width - 1;
                }
                if (drawRect.Height <= fixPreviewPoint.Y)
                {
                    fixPreviewPoint.Y = drawRect.Height - 1;
                }

                // 変換済み画像の座標から変換前の画像の座標に変換する。
                double ratioX = (double)cropRect.Width / drawRect.Width;
                // A single width ratio scales both axes from preview pixels to crop pixels. A
                // 500-wide preview drawn at (150,112) in an 800x600 view with a crop 4000 wide
                // gives ratio 8, so a click at (400,300) maps to (250,188) and then to
                // (2000,1504).
                fixImageCenter = JALLETORExtension.Multiplication(fixPreviewPoint, ratioX);
            }
            else if (isPreviewRatioFit)
            {
                // With no point while fitted, the target is the middle of the crop rectangle.
                fixImageCenter = new Point(cropRect.Width / 2, cropRect.Height / 2);
            }
            else
            {
                Point positionOnDisplay = Point.Empty;
                if (hScrollBar != null && vScrollBar != null)
                {
                    positionOnDisplay = new Point(hScrollBar.Value, vScrollBar.Value);
                }
                fixImageCenter = JALLETORExtension.Addition(positionOnDisplay, imageViewCenter);
                // When already zoomed, the scroll position plus the view center is converted back
                // to crop pixels. Scroll (1200,800) plus center (400,300) at zoom 2 gives
                // (800,550).
                fixImageCenter = JALLETORExtension.Division(fixImageCenter, (double)zoomRatio);
            }

            // 幅合わせ表示の判定を強制的に無効にする。
            isPreviewRatioFit = false;

            // 拡大率を更新する。
            if (newPreviewRatioIndex.HasValue)
            {
                // An explicit index replaces the stored one.
                this.previewRatioIndex = newPreviewRatioIndex.Value;
                this.zoomRatio = zoomRatios[previewRatioIndex];
            }
            else if (centerPointOnView.HasValue)
            {
                // A click zooms to the stored index.
                this.zoomRatio = zoomRatios[previewRatioIndex];
            }
            else
            {
                // With neither a point nor an index, the zoom resets to 1.
                this.zoomRatio = 1;
            }
            // The zoomed extent must be computed before UpdateScrollBar, which reads it to set the
            // scroll ranges.
            imageSizeInRatio = new Size(cropRect.Width * zoomRatio, cropRect.Height * zoomRatio);

            // スクロールバーの状態を更新する。
            UpdateScrollBar();

            // 拡大率に合わせて指定した座標をスクロールバーの座標に変換する。
            Point newDiplayPosition = JALLETORExtension.Multiplication(fixImageCenter, (double)zoomRatio);
            // The image point is scaled to zoomed pixels and shifted by half the view. Continuing
            // the example: (2000,1504) at zoom 2 gives (4000,3008), and subtracting (400,300)
            // gives (3600,2708).
            newDiplayPosition = JALLETORExtension.Subtraction(newDiplayPosition, imageViewCenter);
            // The position is clamped so the view stays inside the zoomed image; the right and
            // bottom limits are the zoomed size minus the view size.
            if (newDiplayPosition.X < 0)
            {
                newDiplayPosition.X = 0;
            }
            if (newDiplayPosition.Y < 0)
            {
                newDiplayPosition.Y = 0;
            }
            if (imageSizeInRatio.Width < (newDiplayPosition.X + imageView.Width))
            {
                newDiplayPosition.X = imageSizeInRatio.Width - imageView.Width;
            }
            if (imageSizeInRatio.Height < (newDiplayPosition.Y + imageView.Height))
            {
                newDiplayPosition.Y = imageSizeInRatio.Height - imageView.Height;
            }
            // Only enabled bars take the new position, matching the range UpdateScrollBar just
            // set.
            if (hScrollBar != null && hScrollBar.Enabled)
            {
                hScrollBar.Value = newDiplayPosition.X;
            }
            if (vScrollBar != null && vScrollBar.Enabled)
            {
                vScrollBar.Value = newDiplayPosition.Y;
            }

            // プレビュー倍率の情報を更新する。
            Process.DevelopmentParameter.PreviewImageFit = isPreviewRatioFit;
            // previewRatios is indexed by zoomRatio here as well, and ZoomImageRect gives the
            // process the full zoomed extent.
            Process.DevelopmentParameter.PreviewImageRatio = this.previewRatios[zoomRatio];
            Process.DevelopmentParameter.ZoomImageRect = new Rectangle(Point.Empty, imageSizeInRatio);

            // プレビュー画像の生成を要求する。
            requestImage(DSFPreviewActionType.Update);
            // プレビュー倍率の変更を通知する。
            this.NotifyChangePreviewRatioFit(false);
        }

        /// <summary>
        /// スクロールバーの情報を更新する。
        /// </summary>
        private void UpdateScrollBar()
        {
            // The scrollable range is set to the zoomed size minus 1, with the view size as the
            // page. Setting it this way makes the largest reachable value equal to the zoomed size
            // minus the view size.
            if (imageView != null)
            {
                if (hScrollBar != null)
                {
                    // The fit-mode defaults (range 0, page 1) make the enabled test below false,
                    // so the bar turns off.
                    int imageSizeInRatio = 0;
                    int displayPosition = 0;
                    int displaySize = 1;
                    if (!isPreviewRatioFit)
                    {
                        imageSizeInRatio = this.imageSizeInRatio.Width - 1;
                        displayPosition = hScrollBar.Value;
                        displaySize = imageView.Width;
                        // The stored scroll position is pulled back when it would show past the
                        // image edge. With width 8000 and a view of 800, a value of 7500 becomes
                        // 7200.
                        if ((imageSizeInRatio + 1) < (displayPosition + displaySize))
                        {
                            displayPosition = (imageSizeInRatio + 1 - displaySize);
                        }
                    }

                    // A bar is enabled only when the image is larger than the view; Maximum,
                    // LargeChange and Value are only written while enabled.
                    hScrollBar.Enabled = displaySize < imageSizeInRatio;
                    if (hScrollBar.Enabled)
                    {
                        hScrollBar.Maximum = imageSizeInRatio;
                        hScrollBar.LargeChange = displaySize;
                        hScrollBar.Value = displayPosition;
                    }
                }

                if (vScrollBar != null)
                {
                    // The vertical bar follows the same rules as the horizontal one, using
                    // heights.
                    int imageSizeInRatio = 0;
                    int displayPosition = 0;
                    int displaySize = 1;
                    if (!isPreviewRatioFit)
                    {
                        imageSizeInRatio = this.imageSizeInRatio.Height - 1;
                        displayPosition = vScrollBar.Value;
                        displaySize = imageView.Height;
                        if ((imageSizeInRatio + 1) < (displayPosition + displaySize))
                        {
                            displayPosition = (imageSizeInRatio + 1 - displaySize);
                        }
                    }

                    vScrollBar.Enabled = displaySize < imageSizeInRatio;
                    if (vScrollBar.Enabled)
                    {
                        vScrollBar.Maximum = imageSizeInRatio;
                        vScrollBar.LargeChange = displaySize;
                        vScrollBar.Value = displayPosition;
                    }
                }
            }
        }

        /// <summary>
        /// プレビュー画像の描画領域を取得する。
        /// </summary>
        /// <param name="process">変換処理。</param>
        /// <param name="displaySize">表示領域のサイズ。</param>
        private Rectangle CalcImageDrawFitRect(DSFRBMToolProcess process, Size displaySize)
        {
            // The preview is centered in the display area. A 500x375 preview in an 800x600 view
            // sits at (150,112); a preview larger than the view gets a negative offset.
            Rectangle drawRect = Rectangle.Empty;
            drawRect.Size = process.PreviewSize;
            int left = (displaySize.Width - drawRect.Size.Width) / 2;
            int top = (displaySize.Height - drawRect.Size.Height) / 2;
            drawRect.Location = new Point(left, top);

            return drawRect;
        }

        /// <summary>
        /// プレビューのプロパティ更新の通知で呼び出されるメソッド。
        /// </summary>
        /// <param name="thumbnailID">サムネイルID。</param>
        private void process_EventPreviewReadyProperty_Notify(System.UInt64 thumbnailID)
        {
            // The notification may arrive off the UI thread, so the work is marshalled to the
            // view's thread before any shared fields are touched.
            JALLETORUtility.BeginInvokeIfRequired(imageView, () =>
            {
                if (Process != null)
                {
                    // Reads the crop rectangle from the process by property ID; its size is the
                    // unzoomed image size used for all coordinate conversion.
                    Process.GetPropertyDataWithID(196864u, out cropRect);

                    Size fixSize = new Size(cropRect.Width * zoomRatio, cropRect.Height * zoomRatio);
                    // ZoomImageRect is always refreshed, but the scroll bars are only recomputed
                    // when the zoomed size actually changed.
                    bool fixFlag = (imageSizeInRatio != fixSize);
                    imageSizeInRatio = fixSize;
                    Process.DevelopmentParameter.ZoomImageRect = new Rectangle(Point.Empty, imageSizeInRatio);

                    if (fixFlag)
                    {
                        UpdateScrollBar();
                    }
                }
            });
        }

        /// <summary>
        /// プレビュー画像が変更されたときに呼び出されるメソッド。
        /// </summary>
        /// <param name="thumbnailID">サムネイルID。</param>
        private void process_EventPreviewImageChanged_Notify(System.UInt64 thumbnailID)
        {
            // Runs on the view's thread and requests a fresh image for the current display
            // rectangle.
            JALLETORUtility.BeginInvokeIfRequired(imageView, () =>
            {
                // プレビュー画像の生成を要求する。
                requestImage(DSFPreviewActionType.Update);
            });
        }

        /// <summary>
        /// 変換後のプレビュー画像が出来たときに呼び出されるメソッド。
        /// </summary>
        /// <param name="developQuality">現像品質。</param>
        /// <param name="isAsync">非同期の通知かどうか。</param>
        private void process_EventPreviewReadyImage_Notify(DSFDevelopQuality developQuality, bool isAsync)
        {
            // 画像ビューを再描画する。
            if (imageView != null)
            {
                // Async notifications are marshalled and repaint later with Invalidate; sync ones
                // run directly and repaint at once with Refresh.
                if (isAsync)
                {
                    JALLETORUtility.BeginInvokeIfRequired(
                        imageView,
                        () =>
                    {
                        // The first image from a new process is the point where the view switches
                        // over to it. The previously drawn process is disposed only now, matching
                        // the deferred disposal in the Process setter.
                        if (Process != usingProcess)
                        {
                            if (usingProcess != null)
                            {
                                usingProcess.Dispose();
                            }
                            usingProcess = Process;
                            imageView.Process = Process;
                        }

                        // The quality of the delivered image is passed to the view before it
                        // repaints.
                        imageView.DevelopQuality = developQuality;
                        imageView.Invalidate();
                    });
                }
                else
                {
                    // Same switch-over as the async branch, done directly on the calling thread.
                    if (Process != usingProcess)
                    {
                        if (usingProcess != null)
                        {
                            usingProcess.Dispose();
                        }

                        usingProcess = Process;
                        imageView.Process = Process;
                    }

                    imageView.DevelopQuality = developQuality;
                    // Refresh repaints synchronously, unlike the Invalidate used in the async
                    // branch.
                    imageView.Refresh();
                }
            }
        }
        #endregion
    }
}
