/*
 * Shows a scrollable grid or list of image thumbnails and turns mouse, wheel, keyboard,
 * drag-and-drop and timer input into calls on a pluggable ILayout (arrangement, hit testing,
 * selection) and IThumbnailDraw (drawing one item), plus requests to the main controller. The
 * constructor subscribes to many controller notifications, and many handlers marshal to the UI
 * thread with BeginInvoke before touching thumbnailList or layout. The two scroll bar values act
 * as the viewport origin: client points get those values added before they reach the layout, and
 * painting translates the graphics by their negation. Changing the layout, draw type or size index
 * reloads the size info, then UpdateLayout recomputes the scroll bars and EnsureVisible scrolls
 * the focused thumbnail into view. After each paint, thumbnails outside a cached window around the
 * visible range release their images.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.App.App;
using Selnevel.Jalletor.App.View.View.Thumbnail.Info;
using Selnevel.Jalletor.App.View.View.Thumbnail.Layout;
using System.IO;
using Selnevel.Jalletor.App.View.View.Thumbnail.ThumbnailDraw;
using Selnevel.Jalletor.Dsf.Utility;
using System.Threading;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Dcf.Utility;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.Properties;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.App.View.View.Thumbnail
{
    /// <summary>
    /// The view owns the current thumbnail list, the active layout and the draw class; layout and
    /// thumbnailDraw stay null until SetThumbnailLayout and SetThumbnailDraw are called, and most
    /// members check layout for null, while a few handlers (mouse leave, Go navigation, mode and
    /// layout changes, preview-focus and select-preview changes) expect one to already exist.
    /// </summary>
    public class DAPThumbnailView : DAPView
    {
        #region フィールド
        //-------------------------------------------------
        //-------------------------------------------------
        /// <summary>
        /// サムネイルドラッガー表示開始にかかるマージンの定数です。
        /// </summary>
		private const float ThumbnailDragStartMargin = 16;
        /// <summary>
        /// ドラッグ中の自動スクロールの検知領域
        /// </summary>
        private static readonly Point DragScrollAreaPoint = new Point(100, 100);
        /// <summary>
        /// ラパーバンド中の自動スクロールの検知領域
        /// </summary>
		private static readonly int RubberBandScrollMargin = 30;

        /// <summary>
        /// サムネイルの描画クラス
        /// </summary>
        private IThumbnailDraw thumbnailDraw;
        /// <summary>
        /// サムネイルのレイアウトクラス
        /// </summary>
        private ILayout layout;
        /// <summary>
        /// サムネイルデータ リスト
        /// </summary>
        private List<DSFImage> thumbnailList = new List<DSFImage>();
        /// <summary>
        /// サムネイルレイアウト情報 リスト
        /// </summary>
        private DAPThumbnailLayoutInfo[] thumbnailLayoutInfos = DAPThumbnailLayoutInfo.MountThumbnailLayoutInfoList;

        /// <summary>
        /// フォルダパス
        /// </summary>
        private string viewingFolderPath = string.Empty;
        #region プロパティ
        /// <summary>
        /// サムネイルレイアウトで利用される「大きさ」情報のインデックス(0から使用可能なインデックス)
        /// </summary>
        //-------------------------------------------------
        //-------------------------------------------------
        /// <summary>
        /// サムネイルレイアウトで利用される「大きさ」情報のインデックス(0から使用可能なインデックス)
        /// </summary>
        public int CurrentThumbnailSizeIndex { get; private set; }
        /// <summary>
        /// サムネイルの描画原点
        /// </summary>
        private Point ViewportOffset
        {
            // Adding this point to a client point gives a position in content coordinates: with
            // the vertical bar at 240, a click at (50, 30) becomes (50, 270) for the layout.
            get { return new Point(hScrollBar.Value, vScrollBar.Value); }
        }
        /// <summary>
        /// マウスホイールの移動量
        /// </summary>
		private int mouseWheelDelta = 50;
        /// <summary>
        /// マウスを押下した位置
        /// </summary>
		private Point mouseDownPos = Point.Empty;
        /// <summary>
        /// マウスが移動中の位置
        /// </summary>
		private Point mouseMovePos = Point.Empty;
        /// <summary>
        /// ドロップした位置
        /// </summary>
        private int insertIndex = -1;
        /// <summary>
        /// サムネイル描画領域の大きさ
        /// </summary>
        private Size canvasSize = Size.Empty;
        /// <summary>
        /// ドラッグ中のスクロールを行うタイマー
        /// </summary>
        private System.Windows.Forms.Timer draggingScrollTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// ドラッグ中のスクロール量
        /// </summary>
        private readonly static Func<int, int> DragScrollStep = size => size/2;
        /// <summary>
        /// ドラッグ中のスクロールを行うバー
        /// </summary>
        private DAPScrollbar[] CurrentScrollBar
        {
            // A new array is built on every read, so callers may iterate it freely; the order puts
            // the vertical bar first when both are returned.
            get
            {
                // Without a layout the property yields null, which is why OnMouseWheel,
                // SetScrollBarEnable and SetThumbnailLayoutInfo only iterate it after a layout has
                // been set.
                if (layout == null)
                {
                    return null;
                }
                // Vertical and Horizontal layouts drive one bar each; Both, and any other
                // direction value, fall to the default and get both bars.
                switch (layout.ScrollDirection)
                {
                    case DAPThumbnailScrollDirection.Vertical:
                        return new DAPScrollbar[]{vScrollBar};
                    case DAPThumbnailScrollDirection.Horizontal:
                        return new DAPScrollbar[]{hScrollBar};
                    default:
                        return new DAPScrollbar[]{vScrollBar, hScrollBar};
                }
            }
        }
        /// <summary>
        /// Goボタン用のinvisibleコントロール
        /// </summary>
        private Control goFirstControl = new Control();
        /// <summary>
        /// Goボタン用のinvisibleコントロール
        /// </summary>
        private Control goPrevControl = new Control();
        /// <summary>
        /// Goボタン用のinvisibleコントロール
        /// </summary>
        private Control goNextControl = new Control();
        /// <summary>
        /// Goボタン用のinvisibleコントロール
        /// </summary>
        private Control goLastControl = new Control();
        /// <summary>
        /// Goボタン用- フォーカスのターゲットPrevボタンの無効条件
        /// </summary>
        private static readonly JALLETORFlag PrevFocusFlags = DAPTargetDisableConditions.NoThumbnailItem | DAPTargetDisableConditions.SelectPreviewIsSingleDisplay | DAPTargetDisableConditions.FirstThumbnailFocus;
        /// <summary>
        /// Goボタン用- フォーカスのターゲットNextボタンの無効条件
        /// </summary>
        private static readonly JALLETORFlag NextFocusFlags = DAPTargetDisableConditions.NoThumbnailItem | DAPTargetDisableConditions.SelectPreviewIsSingleDisplay | DAPTargetDisableConditions.LastThumbnailFocus;
        /// <summary>
        /// Goボタン用- 候補のターゲットPrevボタンの無効条件
        /// </summary>
        private static readonly JALLETORFlag PrevCandidateFlags = DAPTargetDisableConditions.NoThumbnailItem | DAPTargetDisableConditions.SelectPreviewIsSingleDisplay | DAPTargetDisableConditions.FirstThumbnailCandidate;
        /// <summary>
        /// Goボタン用- 候補のターゲットNextボタンの無効条件
        /// </summary>
        private static readonly JALLETORFlag NextCandidateFlags = DAPTargetDisableConditions.NoThumbnailItem | DAPTargetDisableConditions.SelectPreviewIsSingleDisplay | DAPTargetDisableConditions.LastThumbnailCandidate;
        /// <summary>
        /// キー入力繰り返しフラグ
        /// </summary>
        private bool isKeyRepeat;
        /// <summary>
        /// キー入力繰り返しモードフラグ
        /// </summary>
        private bool isKeyRepeatMode;
        /// <summary>
        /// 「大量サムネイル」の警告ツールチップ表示フラグ
        /// </summary>
        private bool enableTooManyThumbnailsWarningToolTip;
        /// <summary>
        /// ドラッグ開始時のマウスボタンの押下状態
        /// </summary>
        private System.Windows.Forms.MouseButtons dragMouseButtonsState;
        /// <summary>
        /// ドラッグ中のウィンドウ
        /// </summary>
        private DAPDraggingWindow draggingWindow;
        /// <summary>
        /// Set on a right-button press when the small-window or copy-stamp setting mode was active,
        /// so the matching MouseUp does not open the context menu; MouseUp clears it again at its
        /// end.
        /// </summary>
        private bool isClearSpecialCursorMode;
        /// <summary>
        /// True for every layout type other than Standard (set in SetThumbnailLayout) and handed to
        /// layout.SizeChanged on each relayout.
        /// </summary>
        private bool autoThumbnailSize;
     
        /// <summary>
        /// テザー時に追加されたサムネイルへフォーカスを移すかどうか
        /// </summary>
        private bool addThumbnailFocusChange;
        /// <summary>
        /// サムネイルリストのアニメーション用タイマー
        /// </summary>
        private DCFAnimationTimer animationTimer;
        #endregion
        #endregion
        #region コンストラクタ
        /// <summary>
        /// サムネイルビュークラスコンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="name">名前</param>
        //-------------------------------------------------
        //-------------------------------------------------
        /// <summary>
        /// サムネイルビュークラスコンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="name">名前</param>
		public DAPThumbnailView(DAPController mainController, string name) : base(mainController, name)
        {
       
            // The scroll bars, corner panel and tooltip are created here, before any notification
            // handler is subscribed, because those handlers use them.
            InitializeComponent();
            autoThumbnailSize = false;
            // Subscription happens in the constructor, so controller notifications can reach this
            // view as soon as it exists, even before a layout is assigned.
            AddNotifyEventHandler();

            // The timer starts off; DragOver switches it on and each Tick switches it off again,
            // so at most one auto-scroll step happens per 100 ms and only while DragOver keeps
            // firing.
            draggingScrollTimer.Enabled = false;
            draggingScrollTimer.Interval = 100;
            draggingScrollTimer.Tick += this.draggingScrollTimer_Tick;

            // The four hidden Go controls are enabled or disabled by the base view from these
            // flags; ChangeFocusImageEnabled reads their Enabled state to decide whether an arrow
            // key may move the focus.
            RegisterDisableTargetItem(PrevFocusFlags, new Control[]{goFirstControl, goPrevControl});
            RegisterDisableTargetItem(NextFocusFlags, new Control[]{goNextControl, goLastControl});
            // The animation runs 16 frames of 20 ms; its Tick copies the frame number into the
            // draw class, and it is started or stopped from the cloud-processing notification.
            animationTimer = new DCFAnimationTimer();
            if (animationTimer != null)
            {
                animationTimer.FrameInterval = 20;
                animationTimer.FrameCount = 16;
                animationTimer.Tick += animationTimer_Tick;
            }
        }
        #endregion

        #region サムネイルビュー1
        #region イベントハンドラ
        /// <summary>
        /// 描画イベント
        /// </summary>
        /// <param name="e"></param>
        //-------------------------------------------------
        //-------------------------------------------------
        /// <summary>
        /// 描画イベント
        /// </summary>
        /// <param name="e">ペイントイベント情報</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Painting only does work with a layout; otherwise the whole control is cleared to the
            // background color.
            base.OnPaint(e);
            if (layout != null)
            {
                // The viewport is expressed in content coordinates: its origin is the scroll
                // position and its size is the canvas minus any visible bar, e.g. a 300x300 canvas
                // with a visible 16 px vertical bar gives a 284x300 viewport.
                Rectangle viewport = new Rectangle(hScrollBar.Value,
                                                 vScrollBar.Value,
                                                 canvasSize.Width - (vScrollBar.Visible ? vScrollBar.Width : 0),
                                                 canvasSize.Height - (hScrollBar.Visible ? hScrollBar.Height : 0));
                // The pointer is moved into content coordinates so the layout can draw hover state
                // at the right item.
                Point mousePos = PointToClient(Control.MousePosition);
                mousePos.Offset(viewport.X, viewport.Y);

                Rectangle drawRect = e.ClipRectangle;
                // The background fill uses the clip rectangle in client coordinates, before the
                // transform below is applied.
                e.Graphics.FillRectangle(new SolidBrush(this.BackColor), drawRect);

                // Shifting the clip rectangle by the scroll offset and translating the graphics by
                // its negation lets the layout draw at content positions while the pixels land in
                // client space.
                drawRect.X += viewport.X;
                drawRect.Y += viewport.Y;
                e.Graphics.TranslateTransform(-viewport.X, -viewport.Y);

                // The visible range is read before Draw because Draw updates it; comparing old and
                // new ranges afterwards tells which thumbnails can release their images.
                int prevVisibleStartIndex = layout.VisibleStartIndex;
                int prevVisibleEndIndex = layout.VisibleEndIndex;
                // Besides drawing, the layout reports the insertion index under the pointer, which
                // DragDrop later uses to place reordered thumbnails.
                layout.Draw(e.Graphics, viewport, drawRect, mousePos,out insertIndex);
                DisposeInvisibleThumbnail(thumbnailList, layout.VisibleStartIndex, layout.VisibleEndIndex, prevVisibleStartIndex, prevVisibleEndIndex);
            }
            else
            {
                e.Graphics.Clear(this.BackColor);
            }
        }
        /// <summary>
        /// サムネイルにフォーカスが当たった時のイベント
        /// フォーカス状態を委譲する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void DAPThumbnailView_Enter(object sender, EventArgs e)
        {
            // Entering reports the thumbnail view as the focused view; leaving reports that
            // neither the folder nor the thumbnail view has focus.
            mainController.EventChangeViewFocusOrClipBoardData.Request(DAPFocusView.ThumbnailView);
        }
        private void DAPThumbnailView_Leave(object sender, EventArgs e)
        {
            mainController.EventChangeViewFocusOrClipBoardData.Request(DAPFocusView.NotFolderOrThumbnailView);
        }

        /// <summary>
        /// サムネイルサイズが変更されたイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        //-------------------------------------------------
        //-------------------------------------------------
        /// <summary>
        /// サムネイルサイズが変更されたイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void DAPThumbnailView_SizeChanged(object sender, EventArgs e)
        {
            // After a resize the layout is rebuilt first so that EnsureVisible works with the new
            // rows and columns.
            UpdateLayout();
            EnsureVisible();
        }
        /// <summary>
        /// マウス押下イベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        //-------------------------------------------------
        //-------------------------------------------------
        /// <summary>
        /// マウス押下イベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void DAPThumbnailView_MouseDown(object sender, MouseEventArgs e)
        {
            // Any press ends the skip-selection state that arrow-key auto-repeat may have switched
            // on, and resets the repeat flags.
            mainController.EventSkipSelectThumbnail.Request(false);
            isKeyRepeat = false;
            isKeyRepeatMode = false;
            // The press position stays in client coordinates; MouseUp compares the release point
            // with it to tell a click from a drag.
            mouseDownPos = e.Location;
            mouseMovePos = e.Location;

            if (layout == null)
            {
                return;
            }

            Point clientpoint = e.Location;
            clientpoint.Offset(ViewportOffset);

            // While a white balance, RGB or gamma point-click mode is active, the press goes to
            // the color-picking handler and no selection happens.
            if (layout.ClickMode != DSFClickType.None)
            {
                layout.MouseDownClickWhiteBalanceRGBGamma(clientpoint, e);
            }
            else
            {
                DSFImage image = null;
                Action doFileSelect = delegate { };
                // The layout returns the clicked image and a deferred file-select action; Refresh
                // runs first so the new selection is painted before that action runs.
                layout.MouseDown(clientpoint, e.Button, e.Clicks, Control.ModifierKeys, AutoScrollPosition,out image,out doFileSelect);
                Refresh();
                doFileSelect();
                // フォーカスファイルが再生可能の場合は
                if (image != null)
                {
                    // A movie only reacts to a double click: with the JALLETOR preview mode and a
                    // supported movie it opens the preview window, but only in the four thumbnail
                    // layout types; otherwise the movie is handed to an external process. A
                    // non-movie opens the preview on any press that hit an image.
                    if (image.IsMovieFile)
                    {
                        if (e.Clicks == 2)
                        {
                            if (mainController.moviePreview == (int)DAPMoviePreviewMode.JALLETOR
                                && mainController.movieController.IsSelnevelSupportMovie(image,true))
                            {
                                // メインビュー
                                DAPLayoutType type = DAPLayoutManager.Instance.CurrentLayoutType;
                                if (type ==  DAPLayoutType.MainThumbnailSingle ||
                                    type ==  DAPLayoutType.MainThumbnailMulti ||
                                    type ==  DAPLayoutType.TetherThumbnailSingle||
                                    type ==  DAPLayoutType.TetherThumbnailMulti)                                
                                {
                                   mainController.EventOpenPreviewWindow.Request();
                                }                            
                            }
                            else    // MOVIE SERVICE
                            {
                                mainController.EventMovieProcessStart.Request(image.FullName);
                            }
                        }
                    }
                    else
                    {
                        mainController.EventOpenPreviewWindow.Request();
                    }

                    
                }
            }
            // 右クリック後によるSmallWindowの撤回と、左クリック時の戻りのために作成
            if (e.Button == MouseButtons.Right)
            {
                // A right press remembers whether the small-window or copy-stamp setting was
                // active, then turns both off, so the later release does not also pop up the
                // context menu.
                isClearSpecialCursorMode = layout.IsSettingSmallWindow || layout.IsSettingCopyStamp;

                mainController.EventSmallWindowModeChanged.Request(false);
                mainController.EventCopyStampSetMode.Request(DAPCopyStampMode.Scroll);
            }
        }
        /// <summary>
        /// マウス移動イベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        //-------------------------------------------------
        //-------------------------------------------------
        /// <summary>
        /// マウス移動イベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
		private void DAPThumbnailView_MouseMove(object sender, MouseEventArgs e)
        {
            // Without a layout the pointer position is still recorded at the end, but nothing else
            // happens.
            if (layout != null)
            {
                Point clientpoint = e.Location;
                clientpoint.Offset(ViewportOffset);
                
                if (layout.ClickMode == DSFClickType.None)
                {
                    bool canDragDrop = false;
                    // The layout updates hover and rubber-band state and reports through
                    // canDragDrop whether a drag of the selection may start from here.
                    layout.MouseMove(clientpoint, AutoScrollPosition, out canDragDrop);
                    if (layout.IsRubberBandDragging)
                    {
                        // Refresh draws the band before the deferred auto-scroll below changes the
                        // scroll position.
                        Refresh();

                        // ラバーバンド用のマウスポインタ移動中 自動スクロール
                        this.BeginInvoke(new Action(delegate
                        {
                            // マウス位置で自動スクロールが必要か判断する
                            // 入力がx or yの一方のみしかないため排他処理
                            Point evpoint = e.Location;
                            // Only one axis scrolls: the vertical bar wins whenever it is visible.
                            // With a height of 300 the margin of 30 scrolls up for Y below 30 and
                            // down for Y above 270, one small step per mouse move.
                            if (vScrollBar.Visible)
                            {
                                if (evpoint.Y < RubberBandScrollMargin)
                                {
                                    vScrollBar.SetSmallChangeValue(ScrollEventType.SmallDecrement);
                                }
                                else if (evpoint.Y > Height - RubberBandScrollMargin)
                                {
                                    vScrollBar.SetSmallChangeValue(ScrollEventType.SmallIncrement);
                                }
                            }
                            else if(hScrollBar.Visible)
                            {
                                if (evpoint.X < RubberBandScrollMargin)
                                {
                                    hScrollBar.SetSmallChangeValue(ScrollEventType.SmallDecrement);
                                }
                                else if (evpoint.X > Width - RubberBandScrollMargin)
                                {
                                    hScrollBar.SetSmallChangeValue(ScrollEventType.SmallIncrement);
                                }
                            }
                        }));
                    }
                    // Drag and Drop
                    if (canDragDrop && StartDragDrop(e.Location))
                    {
                        // When a drag was started and reported a result, the release handling is
                        // run directly so the press state and rubber band are reset after the drag
                        // loop.
                        DAPThumbnailView_MouseUp(sender, e);
                    }
                    // Tootip表示
                    ShowThumbnailsToolTip(clientpoint, JALLETORUtility.Is32BitProcess() && enableTooManyThumbnailsWarningToolTip && !canDragDrop && layout.IsRubberBandDragging == false);

                }
                else
                {
                    // In point-click mode the cursor shows whether the point under it can be
                    // picked, with camera variants of both cursors for the realtime gamma point
                    // color mode.
                    bool canClicked;

                    layout.MouseMoveClickWhiteBalanceRGBGamma(clientpoint, e, out canClicked);

                    if (canClicked)
                    {
                        DSFClickType mode = mainController.EventGetClickWhiteBalanceRGBGammaMode.Request();
                        Cursor = (mode == DSFClickType.GammaRealtimePointColor) ? DAPCursors.CameraDropperCursor : DAPCursors.DropperCursor;
                    }
                    else
                    {
                        DSFClickType mode = mainController.EventGetClickWhiteBalanceRGBGammaMode.Request();
                        Cursor = (mode == DSFClickType.GammaRealtimePointColor) ? DAPCursors.CameraDropperNGCursor : DAPCursors.DropperNGCursor;
                    }
                }
            }
			// Recorded even without a layout, so the last pointer position is always current.
			mouseMovePos = e.Location;
        }

        /// <summary>
        /// The hit test uses content coordinates; the warning text is wanted only in a 32-bit
        /// process with the many-thumbnails flag set, no drag possible and no rubber band in
        /// progress.
        /// </summary>
        private void ShowThumbnailsToolTip(Point mousePoint, bool isTooManyWarnning)
        {
            // マウスの位置がサムネイルの範囲内かを確認する
            DSFImage hitTestResult = layout.HitTest(mousePoint); // あたったイメージ

            // 該当しない、もしくはツールチップは表示しない設定の場合は何もしない            
            if (hitTestResult == null || !Settings.Default.SettingDlgToolTip)
            {
                // 表示中のツールチップを削除する
                toolTip.SetToolTip(this, string.Empty);

                // 削除した後。Tagにnullを設定し、他のTag設置オブジェクトではなく、
                // 削除されたオブジェクトであることを記憶する
                toolTip.Tag = null;
                return;
            }

            // ツールチップの中で、日付表示が必要かどうか
            bool isNeedToDisplayDateTime = false;

            string tooltipString = null;

            // Date display is never asked for here, so the tooltip text omits it.
            tooltipString = DAPToolTipUtility.GetToolTipStringForThumbnail(hitTestResult, isNeedToDisplayDateTime, isTooManyWarnning);

            if (tooltipString != null)
            {
                // The thumbnail ID is passed so the tooltip is only rebuilt when the pointer
                // reaches a different thumbnail.
                SetupToolTip(hitTestResult.ThumbnailID, tooltipString);
            }
            else
            {
                // 表示中のツールチップを削除する
                toolTip.SetToolTip(this, string.Empty);

                // 削除した後。Tagにnullを設定し、他のTag設置オブジェクトではなく、
                // 削除されたオブジェクトであることを記憶する
                toolTip.Tag = null;
            }
        }

        /// <summary>
        /// toolTip.Tag holds the ulong ID of the thumbnail whose text is shown, or null after a
        /// clear; moving within the same thumbnail leaves the tooltip untouched.
        /// </summary>
        private void SetupToolTip(ulong thumbnailID, string tooltipMessage)
        {
            // Tagにnullを設定したことと、前回Tagから取得したサムネイルの番号が
            // 現在マウスオーバーしているサムネイルと異なるかどうかを確認しています
            if (toolTip.Tag == null ||
                (toolTip.Tag is ulong && (ulong)(toolTip.Tag) != thumbnailID))
            {
                // ツールチップを非表示にしてから
                // 再び表示するようにします (SetToolTipの仕様回避処理が目的です。)
                toolTip.Active = false;

                // ツールチップの文字を設定する
                toolTip.SetToolTip(this, tooltipMessage);

                // 表示しているツールチップがどのサムネイルに対するものかわかるようにするために、
                // Tagプロパティにサムネイルの番号を設定する
                toolTip.Tag = thumbnailID;

                // ツールチップを表示する
                toolTip.Active = true;
            }
        }

        /// <summary>
        /// マウスアップイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        //-------------------------------------------------
        //-------------------------------------------------
        /// <summary>
        /// マウスアップイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void DAPThumbnailView_MouseUp(object sender, MouseEventArgs e)
        {
			// Release handling uses the same content-coordinate conversion as press and move.
			if (layout != null)
			{
				Point clientpoint = e.Location;
				clientpoint.Offset(ViewportOffset);

                Point fullImagePoint = Point.Empty;
                if (layout.ClickMode == DSFClickType.None)
				{
					// The rubber band or click is always finished first; it also yields the
					// full-image point passed on to the context menu.
					SetFocusSelectImagesInRubberBand(e, clientpoint, out fullImagePoint);
                    // The menu opens only for a right release within 16 of the press point as
                    // measured by Distance, with no rubber band and no special cursor mode just
                    // cleared; the thumbnail test reduces to "on a thumbnail, or not in quick
                    // check mode".
                    if (e.Button == MouseButtons.Right &&
						e.Location.Distance(mouseDownPos) <= ThumbnailDragStartMargin &&
                        ((layout.InThumbnailClick) || (!layout.InThumbnailClick && !DAPLayoutManager.Instance.IsQuickCheckMode)) &&
                        !layout.IsRubberBandDragging && !isClearSpecialCursorMode)
					{
                        mainController.EventShowThumbnailContextMenu.Request(this, e.Location, layout.InThumbnailClick, fullImagePoint);
					}
				}
                else
                {
                    // In point-click mode the release goes to the color-picking handler and no
                    // context menu is shown.
                    layout.MouseUpClickWhiteBalanceRGBGamma(clientpoint, e);
                }
			}
            // The press and move points and the special-cursor flag are reset on every release, so
            // the next press starts clean.
            mouseDownPos = Point.Empty;
            mouseMovePos = Point.Empty;
            isClearSpecialCursorMode = false;
        }

        /// <summary>
        /// マウスがコントロールフェンスの外に出た時
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        //-------------------------------------------------
        //-------------------------------------------------
        /// <summary>
        /// マウスがコントロールフェンスの外に出た時
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void DAPThumbnailView_MouseLeave(object sender, EventArgs e)
        {
            // This handler reads layout without a null check, so it expects a layout to be set
            // whenever the pointer can leave the control.
            if (layout.ClickMode!=DSFClickType.None)
            {
                layout.MouseLeaveClickWhiteBalanceRGBGamma();
            }

            // Leaving during a rubber band finishes the selection at the current cursor position,
            // built as a single left-button release.
            if (layout.IsRubberBandDragging)
            {
                Point mouseposition = PointToClient(Cursor.Position);
                MouseEventArgs e2 = new MouseEventArgs(MouseButtons.Left, 1, mouseposition.X, mouseposition.Y, 0);
                mouseposition.Offset(ViewportOffset);

                Point fullImagePoint = Point.Empty;
                SetFocusSelectImagesInRubberBand(e2, mouseposition,out fullImagePoint);
            }
        }
        /// <summary>
        /// マウスホイールアクション
        /// </summary>
        /// <param name="e">イベントオブジェクト</param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // CurrentScrollBar returns null when there is no layout, so the wheel does nothing
            // until a layout is set.
            if (layout == null)
            {
                return;
            }
            // Each active bar is handled on its own; the step size is mouseWheelDelta, a quarter
            // of the canvas along the scroll axis.
            foreach (DAPScrollbar scrollBar in CurrentScrollBar)
            {
                // ズレ修正用のスクロールバーのイベントはスルーする。
                if (layout.ScrollDirection == DAPThumbnailScrollDirection.Both &&
                    scrollBar.Orientation == ScrollOrientation.HorizontalScroll)
                {
                    continue;
                }

                if (scrollBar.Visible && scrollBar.Enabled)
                {
                    int value = 0;
                    // A positive delta scrolls back and stops at 0, e.g. value 30 minus 75 gives
                    // 0.
                    if (e.Delta > 0)
                    {
                        value = scrollBar.Value - mouseWheelDelta;
                        if (value < 0)
                        {
                            value = 0;
                        }
                    }
                    else
                    {
                        // Scrolling forward stops at Maximum − LargeChange + 1, with the
                        // horizontal bar height added to Maximum in Both mode; e.g. Maximum 1000,
                        // LargeChange 300, value 650 and step 75 give 725, clamped to 701.
                        value = scrollBar.Value + mouseWheelDelta;
                        int maxScrollBarValue = scrollBar.Maximum;
                        if (layout.ScrollDirection == DAPThumbnailScrollDirection.Both)
                        {
                            maxScrollBarValue += hScrollBar.Height;
                        }

                        if (value > maxScrollBarValue - scrollBar.LargeChange + 1)
                        {
                            value = maxScrollBarValue - scrollBar.LargeChange + 1;
                        }
                    }
                    // The value is applied with EndScroll, and the bar's value change triggers
                    // scrollBar_ValueChanged, which repaints.
                    scrollBar.SetValue(value, ScrollEventType.EndScroll);
                }
            }
        }
        /// <summary>
        /// キーが押された時
        /// </summary>
        /// <param name="m">Windowのメッセージ</param>
        /// <returns>コントロールがメッセージを処理される</returns>
        //-------------------------------------------------
        //-------------------------------------------------
        /// <summary>
        /// キーが押された時
        /// </summary>
        /// <param name="m">Windowのメッセージ</param>
        /// <returns>コントロールがメッセージを処理される</returns>
		protected override bool ProcessKeyPreview(ref Message m)
        {

            // Key messages are turned into Keys from WParam, so they carry only the key code
            // without modifier bits; OnKeyDown adds the current modifiers where it needs them.
            switch (m.Msg)
            {
                // キーが押された時
                case NativeMethods.WM_KEYDOWN:
                    OnKeyDown((Keys)(int)m.WParam);
                    break;
                // キーが離された時
                case NativeMethods.WM_KEYUP:
                    OnKeyUp((Keys)(int)m.WParam);
                    break;
            }
            // The message is still passed on, so normal key processing continues after the preview
            // handling.
            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// キーが押されたイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
		private void DAPThumbnailView_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e.KeyData);
        }

        /// <summary>
        /// Enter alone opens previews; Enter with Ctrl (also Ctrl+Shift or Ctrl+Alt, since only
        /// e.Control is tested) does the same and arranges the windows for comparison.
        /// </summary>
        private void LineDisplay(KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter && e.Modifiers == Keys.None) || (e.KeyCode == Keys.Enter && e.Control))
            {
                // IsLineMode is held true while the previews are opened and reset at the end of
                // this branch.
                mainController.IsLineMode = true;
                bool IsCompareDisplay;
                if (e.Control == false)
                {
                    IsCompareDisplay = false;
                }
                else
                {
                    IsCompareDisplay = true;
                }
                // The selection is reduced to all still images plus the first movie only, e.g.
                // [A.jpg, M1, B.jpg, M2] becomes [A.jpg, M1, B.jpg].
                var imageList = mainController.EventGetSelectedThumbnailList.Request();
                List<DSFImage> addList = new List<DSFImage>(); // バインドされたものは省く。
                bool movieFlag = false;
                for (int i = 0; i < imageList.Length; i++)
                {
                    if (imageList[i].IsMovieFile)
                    {
                        if(!movieFlag)
                        {
                            addList.Add(imageList[i]);
                        }
                        movieFlag = true;
                    }
                    else
                    {
                        addList.Add(imageList[i]);
                    }
                }

                imageList = addList.ToArray();
                // Nothing is opened without a focused thumbnail or with an empty selection, but in
                // a single-preview layout the window arrangement below still runs.
                int focusIndex = thumbnailList.FindIndex(t => { return t.Focused; });
                DSFImage focusImage = focusIndex > -1 ? thumbnailList[focusIndex] : null;
                if ((imageList != null && imageList.Length > 0) && (focusImage != null))
                {
                    // In a single-preview layout every target gets its own window until no more
                    // can be opened; movies that are not supported, or any movie when the preview
                    // mode is not JALLETOR, go to an external process instead.
                    if (DAPLayoutManager.Instance.IsSinglePreviewLayout)
                    {
                        bool movieStarted = false;
                        foreach (DSFImage target in imageList)
                        {                            
                            mainController.EventThumbnailSelectChanged.Request(target, 0, imageList);
                            if (target.IsMovieFile)
                            {
                                if (mainController.moviePreview == (int)DAPMoviePreviewMode.JALLETOR)
                                {
                                    if(mainController.movieController.IsSelnevelSupportMovie(target,true))
                                    {
                                        mainController.EventOpenPreviewWindow.Request();
                                    }
                                    else    // MOVIE SERVICE
                                    {
                                        movieStarted = true;
                                        mainController.EventMovieProcessStart.Request(target.FullName);
                                    }
                                }
                                else    // MOVIE SERVICE
                                {
                                    movieStarted = true;
                                    mainController.EventMovieProcessStart.Request(target.FullName);
                                }
                            }
                            else
                            {
                                mainController.EventOpenPreviewWindow.Request();
                            }
                            mainController.EventThumbnailSelectChanged.Request(target, 0, imageList);
                            mainController.EventChangeActivePreviewWindow.Request(target.ThumbnailID);
                            // FindIndex returns -1 when the ID is missing, and the uint cast turns
                            // that into uint.MaxValue, the value used elsewhere for "no focus".
                            mainController.SetFocusIndex((uint)thumbnailList.FindIndex(t => { return t.ThumbnailID == target.ThumbnailID; }));
                            if(!mainController.EventOpenPreviewWindow.IsAvailableOpenPreviewWindow())
                            {
                                break;
                            }
                        }
                        // After the loop the first image of the reduced selection becomes the
                        // focused, active preview; its window is opened again only when no movie
                        // went to an external process.
                        mainController.EventPreviewFocusChanged.Request(imageList[0].ThumbnailID, true);
                        mainController.EventThumbnailSelectChanged.Request(imageList[0], 0, imageList);
                        if (movieStarted == false)
                        {
                            mainController.EventOpenPreviewWindow.Request();
                        }
                        mainController.EventChangeActivePreviewWindow.Request(imageList[0].ThumbnailID);
                        mainController.SetFocusIndex((uint)thumbnailList.FindIndex(t => { return t.ThumbnailID == imageList[0].ThumbnailID; }));
                    }
                    else
                    {
                        // Outside single-preview layouts only the focused thumbnail gets a
                        // preview, with the reduced selection passed along.
                        mainController.EventPreviewFocusChanged.Request(focusImage.ThumbnailID, true);
                        mainController.EventThumbnailSelectChanged.Request(focusImage, 0, imageList);
                        mainController.EventOpenPreviewWindow.Request();
                        mainController.EventChangeActivePreviewWindow.Request(focusImage.ThumbnailID);
                        mainController.SetFocusIndex((uint)thumbnailList.FindIndex(t => { return t.ThumbnailID == focusImage.ThumbnailID; }));
                    }
                }
                if (DAPLayoutManager.Instance.IsSinglePreviewLayout)
                {
                    // Windows are arranged on the working area of the screen holding this view, in
                    // compare mode when Ctrl was held.
                    DAPWindowUtility.ArrangePreviewWindow(Screen.GetWorkingArea(this), IsCompareDisplay, mainController.FocusThumbnailID);
                }
                mainController.IsLineMode = false;
            }
        }

        /// <summary>
        /// 引数の画像がサムネールリストの何番目に位置するか取得する
        /// <para>リスト内に画像が見つからない場合は-1を返す</para>
        /// </summary>
        /// <param name="image">リスト内から探す画像</param>
        /// <returns>-1以外：リストのインデックス、-1:画像無効</returns>
        public int GetThumbnailListFindIndex(DSFImage image)
        {
            // Matching is by ThumbnailID, not by reference, so a different DSFImage object with
            // the same ID is found; -1 means absent, and image must not be null.
            return this.thumbnailList.FindIndex(delegate(DSFImage target)
            {
                return target.ThumbnailID == image.ThumbnailID;
            });
        }

        /// <summary>
        /// キーが押された時
        /// </summary>
        /// <param name="keyData">キーデータ</param>
        //-------------------------------------------------
        //-------------------------------------------------
        /// <summary>
        /// キーが押された時
        /// </summary>
        /// <param name="keyData">キーデータ</param>
        private void OnKeyDown(Keys keyData)
        {            
			// Keys are ignored entirely while the layout manager does not allow thumbnail
			// handling.
			if (!DAPLayoutManager.Instance.CanHandleThumbnail)
			{
				return;
			}
         
           // Masking with KeyCode strips modifier bits so the switch matches plain keys.
           Keys keyCode = keyData & Keys.KeyCode;
			switch (keyCode)
			{
                case Keys.Enter:
                    // The current modifier state is added because keyData from the key preview
                    // carries no modifiers; for keyData that already has them the OR changes
                    // nothing.
                    LineDisplay(new KeyEventArgs(keyData | Control.ModifierKeys));
                    break;
				// キーにより移動
				case Keys.Left:
				case Keys.Up:
				case Keys.Right:
				case Keys.Down:
					{
						// Left and Right move to the previous and next item; Up and Down move by
						// row through the layout.
						DAPClickedGo clickedGo = DAPClickedGo.Current;
						switch (keyData & Keys.KeyCode)
						{
							case Keys.Left: clickedGo = DAPClickedGo.Prev; break;
							case Keys.Up: clickedGo = DAPClickedGo.Up; break;
							case Keys.Right: clickedGo = DAPClickedGo.Next; break;
							case Keys.Down: clickedGo = DAPClickedGo.Down; break;
						}
						// A direction whose Go control is disabled (first or last item, no
						// thumbnails, single select-preview) is skipped without any move.
						if (!ChangeFocusImageEnabled(clickedGo))
						{	// 移動できなかったら飛ばす
							break;
						}

						// The first press moves normally and sets isKeyRepeat; a second KeyDown
						// before KeyUp is auto-repeat, which enters repeat mode and asks the
						// controller to skip thumbnail selection work while the focus races ahead.
						if (isKeyRepeat && !isKeyRepeatMode)
						{
							// サムネイルのスクロールをスキップ（キーのリピート入力時のみ）
							isKeyRepeatMode = true;
							mainController.EventSkipSelectThumbnail.Request(true);
						}
						ChangeFocusImage(clickedGo);
						if (!isKeyRepeat)
						{
							isKeyRepeat = true;
						}
					}
					break;
			}
        }
        /// <summary>
        /// キーが離された時
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        //-------------------------------------------------
        //-------------------------------------------------
        /// <summary>
        /// キーが離された時
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
		private void DAPThumbnailView_KeyUp(object sender, KeyEventArgs e)
        {
            OnKeyUp(e.KeyData);
        }

        /// <summary>
        /// サムネイルキーアップ処理共通
        /// </summary>
        /// <param name="keyData">キーダウンイベントデータ</param>
        private void OnKeyUp(Keys keyData)
        {
            // On release after auto-repeat, selection work is re-enabled and the focus is
            // re-applied to the current item so its image is finally loaded.
            try
            {
                // サムネイルにフォーカスを戻した際には、繰り返しモードを解除するのフラグを元に戻す
                if (isKeyRepeatMode)
                {                    
                    // サムネイルのスクロールを再開
                    mainController.EventSkipSelectThumbnail.Request(false);

                    // Only exact arrow key values match here, so an arrow released with a modifier
                    // does not re-apply the focus.
                    switch (keyData)
                    {
                        // キーで移動
                        case Keys.Left:
                        case Keys.Up:
                        case Keys.Right:
                        case Keys.Down:
                            // この時に選択されていた画像を表示させるために呼び出し
                            ChangeFocusImage(DAPClickedGo.Current);
                            break;
                    }
                }
            }
            finally
            {
                // Both repeat flags are cleared on every key release, even if the focus call above
                // throws.
                if (isKeyRepeat)
                {
                    // キーのリピートフラグを初期化
                    isKeyRepeat = false;
                }
                if (isKeyRepeatMode)
                {
                    // リピートモードフラグを初期化
                    isKeyRepeatMode = false;
                }
            }
        }



		/// <summary>
		/// キーにより入力が奪われる可能性のあるイベントが発生する時
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">イベントオブジェクト</param>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// キーにより入力が奪われる可能性のあるイベントが発生する時
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">イベントオブジェクト</param>
		private void DAPThumbnailView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			Keys inputKey = e.KeyCode;
		}

        /// <summary>
        /// スクロールバーの値が変わったイベントハンドラ
        /// </summary>
        /// <param name="value"></param>
		private void scrollBar_ValueChanged(decimal value)
        {
            // Every scroll value change repaints synchronously, which is how scrolling, wheel and
            // EnsureVisible offsets become visible.
            if (layout != null)
            {
                Refresh();
            }
        }

		#region DragDrop
        /// <summary>
        /// ドラッグドロップのイベントハンドラ
        /// ドラッグ アンド ドロップ操作が進行中で、マウス ポインタがコントロールの境界内に入ると発生する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //-------------------------------------------------
        //-------------------------------------------------
        /// <summary>
        /// ドラッグアンドドロップ操作が進行中で、マウスポインタがコントロールの境界内に入ると発生する
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
		private void DAPThumbnailView_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // ドラッグ開始時のマウスボタンの押下状態が左であること
            // ドラッグアウトのはじめで右クリック等のフラグを立てた後、
            // 左クリックに切り替えられたままの場合のドラッグイベントが抑制されてしまう
            this.dragMouseButtonsState = Control.MouseButtons;

            // ドラッグ中のドラッグイメージのフォームが非表示の時
            if (draggingWindow != null)
            {
                // フォームを表示状態にする
                if (!draggingWindow.Visible)
                {
                    draggingWindow.Show();
                }

                // フォームのカーソル位置にドラッグ中のフォームを置く
                draggingWindow.Location = Cursor.Position;
            }
			// Repainting lets the layout show or hide the insertion caret for the new drag state.
			Invalidate();
        }

        private void DAPThumbnailView_DragOver(object sender, DragEventArgs e)
        {
            // The effect is recomputed on every move, since modifier keys and the drag source
            // decide between copy, move and none.
            e.Effect = GetDropEffects(e);
			Invalidate();

            // ドラッグ中のスクロールを含めた、
            // サムネイル挿入位置、スクロールの開始を検知するタイマー
            // 選択時に切られているドラッグ中のスクロールを
            // 再び有効にし、次のドラッグ検知を再開する
            if(!draggingScrollTimer.Enabled)
            {
                // The timer is re-armed here because each Tick disables it after one scroll step.
                draggingScrollTimer.Enabled = true;
            }
        }

        /// <summary>
        /// ドラッグ中のスクロール
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void draggingScrollTimer_Tick(object sender, EventArgs e)
        {
            // The step is half a thumbnail along the scroll axis, e.g. a 160 px tall thumbnail
            // scrolls by 80 px; thumbnailDraw is expected to exist whenever a layout does.
            if (layout == null)
            {
                return;
            }
            // The cursor position is converted to client coordinates to compare against the 100 px
            // edge zones.
            Point ursPoint = PointToClient(Control.MousePosition);
            Size thumSize = thumbnailDraw.ThumbnailRectangle.Size;
            Point scrollPoint = Point.Empty;
            // Vertical and Both layouts scroll only vertically: Y at or above 100 from the top
            // scrolls up, Y within 100 of the bottom scrolls down, anything between offsets by 0.
            if (layout.ScrollDirection == DAPThumbnailScrollDirection.Vertical || layout.ScrollDirection == DAPThumbnailScrollDirection.Both)
            {
                if (ursPoint.Y <= DragScrollAreaPoint.Y)
                {
                    // 上にスクロール
                    scrollPoint.Y = -DragScrollStep(thumSize.Height);
                }
                else if (Height - DragScrollAreaPoint.Y <= ursPoint.Y)
                {
                    // 下にスクロール
                    scrollPoint.Y = DragScrollStep(thumSize.Height);
                }
                // The offset is applied to the bar directly; its value change repaints the view.
                vScrollBar.Offset(scrollPoint.Y);                
            }
            else 
            {
                if (ursPoint.X <= DragScrollAreaPoint.X)
                {
                    // 左にスクロール
                    scrollPoint.X = -DragScrollStep(thumSize.Width);
                }
                else if (Width - DragScrollAreaPoint.X <= ursPoint.X)
                {
                    // 右にスクロール
                    scrollPoint.X = DragScrollStep(thumSize.Width);
                }
                // Horizontal layouts use the same rule on X against the left and right edges.
                hScrollBar.Offset(scrollPoint.X);
            }
            // ドラッグ中の挿入位置 + スクロールを再度有効化
            draggingScrollTimer.Enabled = false;
        }
        
        /// <summary>
        /// DragLeaveのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //-------------------------------------------------
        //-------------------------------------------------
        /// <summary>
        /// ドラッグアンドドロップ操作が進行中で、マウスポインタがコントロールの境界外に出ると発生する
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void DAPThumbnailView_DragLeave(object sender, EventArgs e)
        {
            // ドラッグ開始時のマウスボタンの押下状態の保持を削除
            this.dragMouseButtonsState = MouseButtons.None;

            // Hiding the caret on leave stops a stale insertion mark from being drawn after the
            // drag moves elsewhere.
            if (layout != null)
            {
                layout.ShowDragCarret = false;
            }
            Invalidate();
        }

        /// <summary>
        /// ドラッグイベントの対象となっている操作のドラッグが継続されている間、ドラッグ操作の発生源で発生する
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void DAPThumbnailView_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // ドラッグ中にEscキーが押されると操作をキャンセルする
            if (e.EscapePressed)
            {
                // Escape cancels the drag; the cancel case below then hides the drag image window.
                e.Action = DragAction.Cancel;
            }

            // ドラッグ中のドラッグイメージのフォームがない時は処理を行わず戻る
            if (draggingWindow == null)
            {
                return;
            }

            // ドロップ操作のステータスからフォームのステータスを変更する
            switch (e.Action)
            {
                // エラー、ドロップ中止の時
                case DragAction.Cancel:
                // Both a cancelled and a completed drop hide the floating image, since the drag
                // loop is ending.
                case DragAction.Drop:
                    // フォームが表示状態だったら
                    if (draggingWindow.Visible)
                    {
                        // フォームを非表示にする
                        draggingWindow.Hide();
                    }
                    break;

                // ドロップ操作継続の時
                case DragAction.Continue:
                    // フォームが非表示状態だったら
                    if (!draggingWindow.Visible)
                    {
                        // フォームを表示する
                        draggingWindow.Show();
                    }

                    // フォームを現在のマウスカーソル位置に移動させる
                    draggingWindow.Location = Cursor.Position;
                    break;
            }
        }
        /// <summary>
        /// ドラッグ アンド ドロップがコントロール上でドロップされたとき発生する
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void DAPThumbnailView_DragDrop(object sender, DragEventArgs e)
        {
            // ドラッグ開始時のマウスボタンの押下状態の保持を削除
            this.dragMouseButtonsState = MouseButtons.None;

            // The caret is hidden before any branch, so it disappears even when the drop is
            // rejected.
            if (layout != null)
            {
                layout.ShowDragCarret = false;
            }

            // ドロップしたデータにファイルドロップ形式が含まれていない場合は処理を行わない
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                return;
            }

            // サムネイル内をドラッグして入れ替える時
            if (DAPDragDropUtility.GetDropFormatFlag(e, JALLETORConst.IsDragFromThumbnail))
            {
                // A reorder moves the selected thumbnails to the insertion index found by the last
                // paint, then passes sort key 11 to the controller, scrolls to the focus and
                // broadcasts, saves and republishes the new order in that sequence.
                MoveSelectedThumbnail(insertIndex);
                mainController.EventSortKeyChanged.Request(11, false);
                EnsureVisible();
                mainController.EventChangeThumbnailListOrder.Request(thumbnailList, layout.VisibleStartIndex, layout.VisibleEndIndex, false);
                mainController.EventSaveSortedData.Request(thumbnailList, true);
                mainController.EventChangeThumbnailListFromThumbnailView.Request(thumbnailList, true, false);
            }
            // コレクション選択中の時
            else if (mainController.IsCollectionSelected)
            {
                // For a collection target only files are used; dropped directories are ignored.
                string[] dropFileList;
                string[] dropDirectoryList;
                DAPDragDropUtility.GetDropFileDirectoryList(e, out dropFileList, out dropDirectoryList);

                JalletorMWCollectionType type = JalletorMWCollectionType.LOCAL;
                // viewingFolderPath holds the collection name here (set by
                // NotifySelectCollectionChange); online collections hand the files to cloud
                // processing, other collections add them one by one, and the item count is
                // refreshed afterwards.
                mainController.EventGetCollectionType.Request(viewingFolderPath, out type);
                if (type == JalletorMWCollectionType.ONLINE)
                {
                    mainController.EventCloudDevelopFiles.Request(dropFileList);
                }
                else
                {
                    Array.ForEach(dropFileList, f => mainController.EventAddFileCollection.Request(viewingFolderPath, f));
                }
                mainController.EventCountCollectionItem.Request(viewingFolderPath);
            }
            else
            {
                // A folder drop needs an existing folder whose path has a root; otherwise nothing
                // happens.
                if (!JALLETORUtility.DirectoryExists(viewingFolderPath) || Path.GetPathRoot(viewingFolderPath).IsNullOrEmpty())
                {
                    return;
                }
                string[] dropFileList;
                string[] dropDirectoryList;
                DAPDragDropUtility.GetDropFileDirectoryList(e, out dropFileList, out dropDirectoryList);
                // Thumbnail processing for the dropped files is stopped before they are copied or
                // moved into the folder.
                mainController.EventStopThumbnailProcessing.Request(viewingFolderPath, dropFileList);
                // ドロップ先項目が存在するドロップ形式の中に、
                // コピー操作の形式もしくは移動操作の形式があるか
                switch (e.Effect)
                {
                    // コピー操作の形式のみかコピー操作と移動操作の両方の形式がある時
                    case DragDropEffects.All:
                    // All is treated like Copy; any effect other than All, Copy or Move does
                    // nothing.
                    case DragDropEffects.Copy:
                        mainController.EventCopyFiles.Request(DAPMainWindow.Instance.Handle, dropFileList, viewingFolderPath, false);
                        break;

                    // 移動操作の形式の時
                    case DragDropEffects.Move:
                        mainController.EventMoveFiles.Request(DAPMainWindow.Instance.Handle, dropFileList, viewingFolderPath, false);
                        break;
                }
            }
        }
        #endregion

        /// <summary>
		/// DAPViewクラスInputキー判定
		/// </summary>
		/// <param name="keyData">キーの情報</param>
		/// <returns>入力キーかどうかフラグ</returns>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// DAPViewクラスInputキー判定
		/// </summary>
		/// <param name="keyData">キーの情報</param>
		/// <returns>入力キーかどうかフラグ</returns>
		protected override bool IsInputKey(Keys keyData)
        {
            // 上下左右キー リピートを有効にするため
            switch (keyData)
            {
                // Marking the arrow keys as input keys keeps WinForms from using them for focus
                // navigation, so they reach the key handlers, including their auto-repeat.
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    return true;
            }

            return base.IsInputKey(keyData);
        }
        #endregion

        /// <summary>
        /// アニメーションタイマーのTickイベント
        /// </summary>
        private void animationTimer_Tick(object sender, DCFAnimationTimerEventArgs e)
        {
            // The frame number is stored on every tick, whichever thread raises it.
            thumbnailDraw.AnimationIndex = e.CurrentFrame;
            try
            {   //  破棄済み・破棄中のコントロールに対してInvalidateを呼び出さないよう確認してから再描画する
                // A redraw is only requested when the tick arrives off the UI thread; Invoke
                // blocks the timer thread until the checks below finish.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        try
                        {
                            // The checks skip the redraw for a disposed or disposing control, a
                            // control not on a form, or a form that cannot take focus; any
                            // exception during the check is swallowed.
                            if (this.IsDisposed)
                            {
                                return;
                            }
                            if (this.Disposing)
                            {
                                return;
                            }
                            Form targetForm = this.FindForm();
                            if (targetForm == null)
                            {
                                return;
                            }
                            if (targetForm.CanFocus == false)
                            {
                                return;
                            }
                            this.Invalidate();
                        }
                        catch 
                        {                            
                        }
                    }));
                }
            }
            catch
            {				
            }            
        }

        #region 各種通知関数をメインコントローラのイベントに登録
        /// <summary>
        /// ハンドラ追加
        /// </summary>
        //-------------------------------------------------
        //-------------------------------------------------
        /// <summary>
        /// ハンドラ追加
        /// </summary>
        private void AddNotifyEventHandler()
        {
            // サムネイル一覧取得要求通知のハンドラを追加
            mainController.EventGetThumbnailListWithoutMovie.Notify += NotifyGetThumbnailListWithoutMovie;

            // サムネイル一覧を取得する要求通知のハンドラを追加
            mainController.EventGetSelectedThumbnailIDList.Notify += NotifyGetSelectedThumbnailIDList;

            // サムネイル一覧を取得する要求通知のハンドラを追加
            mainController.EventGetSelectedThumbnailList.Notify += NotifyGetSelectedThumbnailList;
            
            // サムネイル一覧を取得する要求通知のハンドラを追加
            mainController.EventGetSelectedThumbnailListWithoutMovie.Notify += NotifyGetSelectedThumbnailListWithoutMovie;

            // 「大量サムネイル」のフラグを通知するハンドラを追加
            mainController.EventTooManyThumbnails.Notify += NotifyTooManyThumbnails;

            // PINと候補を取得する要求通知のハンドラを追加
            mainController.EventGetPinAndCandidateImage.Notify += NotifyGetPinAndCandidateImage;
            // SELECTED TREE NODE changed通知のハンドラを追加
            mainController.EventSelectedTreeNodeChanged.Notify += NotifySelectFolderTreeNode;
			// コレクションが選択された通知のハンドラを追加
			mainController.EventCollectionSelected.Notify += NotifySelectCollectionChange;
            // 特殊サムネイル選択状態が変更された通知のハンドラを追加
            mainController.EventChangeSpecialSelectThumbnail.Notify += NotifyChangeSpecialSelectThumbnail;
            // サムネイル一覧を更新する通知を追加
            mainController.NotifyUpdateThumbnailList += NotifyUpdateThumbnailList;
            // サムネイル一覧を取得する
            mainController.NotifyCompleteThumbnailList += NotifyCompleteThumbnailList;
            // サムネイルの追加
            mainController.NotifyAddThumbnailList += NotifyAddThumbnailList;
            // サムネイルの削除
            mainController.NotifyDeleteThumbnailList += NotifyDeleteThumbnailList;
            // サムネイルの置き換え（インサートや正順反転で）
            mainController.NotifyReplaceThumbnail += NotifyReplaceThumbnail;
            // サムネイルの並び替え
            mainController.NotifySortFilterThumbnailList += NotifySortFilterThumbnailList;
            // サムネイルのクリア
            mainController.NotifyClearThumbnailList += NotifyClearThumbnailList;

            // サムネイルサイズの変更通知のハンドラを追加
            mainController.EventChangeThumbnailSize.Notify += NotifyChangeThumbnailSize;
            // サムネイルを生成する通知のハンドラを追加
            mainController.NotifyReadyImageThumbnail += NotifyReadyImageThumbnail;
            // サムネイルを更新する通知のハンドラを追加
            mainController.NotifyImageChangedThumbnail += NotifyImageChangedThumbnail;
            // YRGBヒストグラムが完成したときの通知のハンドラを追加
            mainController.NotifyReadyYRGBHistogram += NotifyReadyYRGBHistogram;

            // サムネイルの評価の変更により再描画する通知のハンドラを追加
            mainController.EventChangeRating.Notify += NotifyChangeRating;
            // サムネイルのプロテクトの変更により再描画する通知のハンドラを追加
            mainController.EventChangeCheckmark.Notify += NotifyChangeCheckmark;

            // サムネイルの選択状態が変わった通知のハンドラを追加
            mainController.EventPreviewFocusChanged.Notify += NotifyPreviewFocusChanged;
            //フォーカスというイメージが変わるなどの通知
            mainController.EventClickedGo.Notify += this.NotifyClickedGo;
            // サムネイルを表示領域内に移動する通知のハンドラを追加
            mainController.EventEnsureVisible.Notify += NotifyEnsureVisible;

            // Answers the controller's query for the thumbnail that should get the focus once a
            // given set is deleted.
            mainController.EventGetFocusThumbnailAfterDeleted.Notify += NotifyGetFocusThumbnailAfterDeleted;

            // サムネイル表示方法（マウント表示）にする通知のハンドラを追加
            mainController.EventClickedMountThumbnail.Notify += NotifyClickedMountON;
            // サムネイル表示方法（シンプル表示）にする通知のハンドラを追加
            mainController.EventClickedSimpleThumbnail.Notify += NotifyClickedMountOFF;
            // サムネイル表示方法（情報表示）にする通知のハンドラを追加
            mainController.EventClickedDetailThumbnail.Notify += NotifyClickedInfo;
            // サムネイル表示方法（テーブル表示）にする通知のハンドラを追加
            mainController.EventClickedTableThumbnail.Notify += NotifyClickedTable;

            // PINとCandidateの状態を変更する通知のハンドラを追加
            mainController.EventChangePreviewImagePinCandidate.Notify += NotifyChangePinSetting;

            // プレビューのフォーカス状態を変更する通知のハンドラを追加
            mainController.EventChangePreviewFocusImage.Notify += NotifyChangePreviewFocusImage;

            //  Thumbnailの描画タイプを取得する。
            mainController.EventGetThumbnailDrawType.Notify += GetThumbnailDrawType;

            // SelectPreview状態を変更する通知のハンドラを追加
            mainController.EventChangePreviewImageSelectPreview.Notify += NotifyChangePreviewImageSelectPreview;
            // SelectPreview状態を解除する通知のハンドラを追加
            mainController.EventReleaseSelectPreview.Notify += NotifyReleaseSelectPreview;
            // サムネイルリストを並び代えした通知のハンドラを追加
            mainController.EventChangeThumbnailListFromThumbnailTableView.Notify += NotifyCompleteThumbnailList;

            // Modeをかえたときの通知のハンドラを追加
            mainController.EventChangeMode.Notify += NotifyChangeMode;

            // サムネイルのレイアウトを変更する通知のハンドラを追加
            mainController.EventChangeLayout.Notify += NotifyChangeLayout;
            
            // サムネイルのAFフレームを変更する通知のハンドラを追加
            mainController.EventContextMenuThumbnailAFFrameChanged.Notify += NotifyThumbnailAFFrameChanged;

            // WB,RGB,Gammaポイントクリック時を外部から参照する
            mainController.EventClickWBRGBGammaModeChanged.Notify += NotifyClickWBRGBGammaModeChanged;

            // WB,RGB,Gammaポイントクリック時を外部から参照する
            mainController.EventGetClickWhiteBalanceRGBGammaMode.Notify += NotifyGetClickWhiteBalanceRGBGammaMode;

            // 現在の状態を外部から参照する
            mainController.EventSmallWindowModeChanged.Notify += NotifySmallWindowModeChanged;

            // Copy-stamp mode changes set the layout's copy-stamp flag, which MouseDown reads on a
            // right press.
            mainController.EventCopyStampModeChanged.Notify += NotifyCopyStampModeChanged;

            // サムネイルのリネームが完了する通知を追加
            mainController.EventRenameCompleted.Notify += () => this.Invalidate();
            // サムネイルの上書き保存する通知を追加
            mainController.EventSaveOverwriteComplete.Notify += (image) => this.Invalidate();
            // サムネイルの更新
            mainController.EventUpdateThumbnail.Notify += () => this.Invalidate();
            // サムネイルの再描画
            mainController.EventRefreshThumbnail.Notify += () => this.Refresh();

            // Every selection change makes the controller reapply the stored file-break setting.
            mainController.EventThumbnailSelectChanged.Notify += NotifyThumbnailSelectChanged;
            // サムネイルビューにフォーカスを設定
            mainController.EventSetThumbnailViewFocus.Notify += this.Focus;

            // Pin focus changes switch the Go controls between focus-based and candidate-based
            // disable flags.
            mainController.EventIsPinImageFocusChanged.Notify += NotifyIsPinImageFocusChanged;
            // A second handler on the pin/candidate event returns the Go controls to focus flags
            // whenever the pin mode is switched off.
            mainController.EventChangePreviewImagePinCandidate.Notify += (bool param1, DAPPreviewPinCandidateType param2, bool param3) =>
            {
                if (param1 == false)
                {
                    NotifyIsPinImageFocusChanged(false);
                }
            };

            // クラウド上のJPEG処理が完了した(CloudDCFObjectの、ステータスが変わった)ことを通知
            mainController.NotifyCloudProcessingStateUpdated += () =>
            {
                // The animation only runs while at least one item in the controller's total list
                // is in cloud processing; the check and the repaint run on the UI thread.
                JALLETORUtility.BeginInvokeIfRequired(this, () =>
                {
                    Invalidate();
                    if (mainController.TotalThumbnailList.FindIndex(i => i.IsCloudProcessing) == -1)
                    {
                        animationTimer.Stop();
                    }
                    else
                    {
                        animationTimer.Start();
                    }
                });
            };
        }
        /// <summary>
        /// サムネイル選択が変更されたときの通知に委譲(そのまま委譲で良いが各機能での変更の可能性を考えて委譲)
        /// </summary>
        /// <param name="image">イメージ</param>
        /// <param name="list">サムネイルリスト</param>
        /// <param name="args">サムネイル選択の引数が変更</param>
        //-------------------------------------------------
        //-------------------------------------------------
        /// <summary>
        /// サムネイル選択が変更されたときの通知に委譲
        /// </summary>
        /// <param name="image">イメージ</param>
        /// <param name="list">サムネイルリスト</param>
        /// <param name="args">サムネイル選択の引数が変更</param>
        private void NotifyThumbnailSelectChanged(DSFImage image, DSFImage[] list, JALLETORThumbnailSelectChangedArgs args)
        {
            // The image, list and arguments are not used; only the stored file-break setting is
            // sent on.
            mainController.EventFileBreakChanged.Request(Settings.Default.ThumbnailFileBreakStack);
        }
        #endregion
        #region 各種通知関数の登録
        /// <summary>
        /// サムネイルを更新する
        /// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// サムネイルを更新する
		/// </summary>
        private void NotifyUpdateThumbnailList(List<DSFImage> list)
        {
            // A partial update marks the list as incomplete before handing it to the layout, then
            // invalidates just the rectangles of the given items.
            Action updateThumbnailList = () =>
            {
                if (layout != null)
                {
                    layout.ThumbnailListCompleted = false;
                    layout.UpdateThumbnailList(list);
                    SetScrollBarEnable();
                }
                list.ForEach(t => Invalidate(t));
            };
            // BeginInvoke only queues the work, so a call from another thread returns before the
            // list is applied.
            if (InvokeRequired)
            {
                BeginInvoke(updateThumbnailList);
            }
            else
            {
                updateThumbnailList();
            }
        }
        /// <summary>
        /// サムネイルを更新する
        /// </summary>
        private void NotifyCompleteThumbnailList(List<DSFImage> list, bool isCustomSorted, bool folderChanged)
        {
            // A completed list replaces the current one without keeping focus, then marks the
            // layout list as complete.
            Action updateThumbnailList = () =>
            {
                if (layout != null)
                {
					SetThumbnailList(list, false, false);
                    // サムネイルリスト更新を有効にする
					layout.ThumbnailListCompleted = true;
                    
                    // Three cases: no focus and a folder change focus the first item; no focus, or
                    // a controller focus that is not the first Focused item in the list, adopt the
                    // list's focused item or clear the focus; otherwise the focus is left as is.
                    DSFImage FocusedImage = mainController.FocusThumbnail;
                    // フォーカスが無い & フォルダ変更
                    if (FocusedImage == null && folderChanged) 
                    {
                        ChangeFocusImage(DAPClickedGo.First);  //フォーカスのアップデート、最下部の撮影情報と前後移動の矢印表示を更新
                    }
                    // フォーカスが"もともとフォーカスのあるイメージでない" && フォーカスのあるアイテムがない
                    else if (FocusedImage == null ||
                        //フォーカスのあるイメージはあるが、それが消されている
                        // || リストがnullではない && もともとフォーカスのあるイメージが、イメージリストに含まれていない
                        (list != null && FocusedImage != list.FirstOrDefault(t => t.Focused))) 
                    {
                        //　フォーカスのあるイメージをリストから見つける。
                        int index = list.FindIndex(t => t.Focused);
                        // フォーカスのあるイメージが存在すれば
                        if (index > -1)
                        {
                            // レイアウトのフォーカスのあるイメージを更新する
                            layout.FocusThumbnailData = list[index];
                            // 選択されたアイテムを通知する (       DAPController.cs)
                            mainController.EventThumbnailSelectChanged.Request(layout.FocusThumbnailData, (uint)index, list.Where(t => { return (t != null) && t.Selected; }).ToArray());
                        }
                        // フォーカスのあるイメージが存在しないので、フォーカスを外す
                        else
                        {
                            layout.FocusThumbnailData = null;
                            // 選択されたアイテムを通知する (       DAPController.cs)
                            mainController.EventThumbnailSelectChanged.Request(null, uint.MaxValue, new DSFImage[0]);
                        }
                    }
                }
                Invalidate();
            };
            if (InvokeRequired)
            {
                BeginInvoke(updateThumbnailList);
            }
            else
            {
                updateThumbnailList();
            }
        }
        /// <summary>
        /// サムネイルを反映する
        /// </summary>
        private void NotifyAddThumbnailList(List<Indexed<DSFImage>> list)
        {
            // Added items are inserted through the layout, the list is marked complete and the
            // scroll bars are resized to the longer content.
            Action updateThumbnailList = () =>
            {
                if (layout != null)
                {
                    AddThumbnailList(list);
                    layout.ThumbnailListCompleted = true;
                    SetScrollBarEnable();

                    // A non-empty addition marks the sort key text with an asterisk.
                    if (list != null && list.Count > 0)
                    {
                            mainController.EventUpdateSortKeyText.Request(DAPUpdateSortKeyTextType.AppendAsterisk);
                    }
                    // tetherは取り込みした直後にフォーカス
                    if (addThumbnailFocusChange)
                    {
                        if (list != null && list.Count > 0)
                        {
                            ChangeFocusMoveTo(list[0].Data, false, true);
                        }
                    }
                    else if (!DAPMainWindow.Instance.ReceiveFilePath.IsNullOrEmpty())
                    {
                        string receiveFilePath = DAPMainWindow.Instance.ReceiveFilePath;
                        foreach( DSFImage thumb in thumbnailList )
                        {
                            if( thumb.HasPath(receiveFilePath) )
                            {
                                ChangeFocusMoveTo(thumb, false, true);
                                DAPMainWindow.Instance.ReceiveFilePath = string.Empty;
                                break;
                            }
                        }
                    }
                }
                // Both branches run the same two swaps on the Next/Last controls in opposite
                // order; pin-candidate preview without pin focus ends on the swap from focus flags
                // to candidate flags, every other state ends on the swap from candidate flags to
                // focus flags.
                if (layout != null && layout.IsPinCandidatePreview && !layout.IsPinImageFocus)
                {
                    UpdateDisableTargetItem(NextCandidateFlags, NextFocusFlags, new Control[] { goNextControl, goLastControl });
                    UpdateDisableTargetItem(NextFocusFlags, NextCandidateFlags, new Control[] { goNextControl, goLastControl });
                }
                else
                {
                    UpdateDisableTargetItem(NextFocusFlags, NextCandidateFlags, new Control[] { goNextControl, goLastControl });
                    UpdateDisableTargetItem(NextCandidateFlags, NextFocusFlags, new Control[] { goNextControl, goLastControl });
                }
                Invalidate();
            };
            if (InvokeRequired)
            {
                BeginInvoke(updateThumbnailList);
            }
            else
            {
                updateThumbnailList();
            }
        }
        /// <summary>
        /// サムネイルを反映する
        /// </summary>
        private void NotifyDeleteThumbnailList(List<DSFImage> list, bool focusThumbnailDeleted)
        {
            // A null list is ignored before any UI work is queued.
            if (list == null)
            {
                return;
            }
            Action updateThumbnailList = () =>
            {
                // Focused items are left out of the exclusion, so the focused thumbnail stays in
                // exceptList even when it is being deleted, which lets its neighbors be found by
                // index.
                if (layout != null)
                {
                    // 削除対象ではないサムネイルのリスト
                    List<DSFImage> exceptList = thumbnailList.Except(list.Where(t => { return t != null && !t.Focused; })).ToList();
                    // 削除候補の選択されたがフォーカスがないリスト
                    List<DSFImage> targetSelectedList = exceptList.Where(t => { return (t != null) && t.Selected && !t.Focused; }).ToList();
                    // 次のフォーカスのイメージ
                    DSFImage nextFocusImage = null;

                    // SelectPreview表示中、またはフォーカスのあるイメージが削除される場合は
                    // 削除対象ではない選択サムネイルの先頭を選ぶ
                    if ((layout.IsSelectPreview || focusThumbnailDeleted) && targetSelectedList.Count > 0)
                    {
                        // In select preview, or when the focused item is deleted, the first
                        // surviving selected item that is not focused takes the focus.
                        nextFocusImage = targetSelectedList[0];
                    }
                    else if (DAPLayoutManager.Instance.IsSelectEditMode || DAPLayoutManager.Instance.IsQuickCheckMode)
                    {
                        // In select-edit or quick check mode the next item after the focus is
                        // preferred, then the previous one: [A, F, B] gives B, [A, F] gives A, [F]
                        // gives none.
                        int index = exceptList.FindIndex(t => t.Focused);
                        if (index != -1)
                        {
                            nextFocusImage = (index + 1 < exceptList.Count) ? exceptList[index + 1] : (index - 1 >= 0) ? exceptList[index - 1] : null;
                        }
                    }

                    // 選択のあったサムネイルの数
                    int selectedCount = thumbnailList.Count(t => t.Selected);
                    //　サムネイルリストの削除対象となる要素を除外することで削除
                    DeleteThumbnailList(list);
                    // 選択数が変化したかどうか
                    bool needLoadThumbnailData = selectedCount != thumbnailList.Count(t => t.Selected);

                    // 画面上のサムネイルの再描画要求
                    SetScrollBarEnable();

                    // フォーカスファイルが削除される
                    if (focusThumbnailDeleted)
                    {
                        // 焦点の合っている画像が削除された場合、フォーカスを移動する
                        if (nextFocusImage != null)
                        {
                            // The new focus keeps the selection; with no candidate all selection
                            // is cleared.
                            ChangeFocusMoveTo(nextFocusImage, true, true);
                        }
                        else
                        {
                            layout.ClearAll();
                        }
                    }

                    // PinとCandidateの設定中に削除したら、通知を送る
                    if (layout.IsPinCandidatePreview)
                    {
                        // In pin-candidate preview, losing the pin switches to single preview,
                        // while losing only the candidate makes the pin image the candidate and
                        // focuses it.
                        if (!thumbnailList.Exists(t => t.Pin))
                        {
                            mainController.EventChangePreviewImageSingle.Request(DAPPreviewSingleType.AfterImage);
                        }
                        else if (!thumbnailList.Exists(t => t.Candidate))
                        {
                            DSFImage pinImage = thumbnailList.FirstOrDefault(t => { return ((t != null) && t.Pin); });
                            if (pinImage != null)
                            {
                                // 候補画像を作成
                                pinImage.Candidate = true;
                                ChangeFocusMoveTo(pinImage, false, true);
                            }
                        }
                    }

                    // SelectPreview表示中に選択数が変化した場合はフォーカスを再設定する
                    if (layout.IsSelectPreview && !focusThumbnailDeleted && needLoadThumbnailData)
                    {
                        // When the selection count changed in select preview, the current focus is
                        // applied again; with no focused item the call returns without doing
                        // anything.
                        ChangeFocusMoveTo(thumbnailList.FirstOrDefault(t => { return t.Focused; }), true, true);
                    }
                }
                Invalidate();
            };
            if (InvokeRequired)
            {
                BeginInvoke(updateThumbnailList);
            }
            else
            {
                updateThumbnailList();
            }
        }
        /// <summary>
        /// 削除対象のイメージを元に、削除前にフォーカスするイメージを返す
        /// なんらかの理由で計算上、再計算出来ない場合があるので削除実行前に処理する
        /// </summary>
        /// <param name="list">削除対象(data中にはnullが存在する事があるので注意)</param>
        /// <returns>削除前のフォーカスイメージ</returns>
        private DSFImage NotifyGetFocusThumbnailAfterDeleted(List<DSFImage> list)
        {
            // Returns null without a list or a layout; the list may hold null entries, which are
            // skipped.
            DSFImage nextFocusImage = null;
            if ((list == null) || (this.layout == null))
            {
                return nextFocusImage;
            }
            // 削除対象ではないサムネイルのリスト
            List<DSFImage> exceptList = thumbnailList.Except(list.Where(t => { return t != null && !t.Focused; })).ToList();
            // 選択のあったサムネイルの数
            if (layout.IsSelectPreview && exceptList.Count(t => t.Selected) > 1)
            {
                // In select preview with more than one surviving selected item, the first selected
                // one is chosen, which can be the focused item itself because focused items are
                // never excluded.
                int nextSelectIndex = exceptList.FindIndex(t => t.Selected);
                if (nextSelectIndex != -1)
                {
                    nextFocusImage = exceptList[nextSelectIndex];
                }
            }
            else
            {
                int index = exceptList.FindIndex(t => t.Focused);
                if (index != -1)
                {
                    // Otherwise the neighbor rule is the same as in NotifyDeleteThumbnailList:
                    // next item first, then previous, else null.
                    nextFocusImage = (index + 1 < exceptList.Count) ? exceptList[index + 1] : (index - 1 >= 0) ? exceptList[index - 1] : null;
                }
            }
            return nextFocusImage;
        }
        /// <summary>
        /// Each pair replaces its first image with the second; in tether mode with focusThumbnail
        /// set, the new image of the first pair gets the focus.
        /// </summary>
        private void NotifyReplaceThumbnail(List<Tuple<DSFImage, DSFImage>> list, bool focusThumbnail)
        {
            Action updateThumbnailList = () =>
            {
				if (layout != null)
				{
					ReplaceThumbnail(list);

                    if (list != null && list.Count > 0)
                    {
                            mainController.EventUpdateSortKeyText.Request(DAPUpdateSortKeyTextType.AppendAsterisk);
                    }
					// tetherは取り込みした直後にフォーカス
                    if (addThumbnailFocusChange && list != null && list.Count > 0 && focusThumbnail)
					{
						ChangeFocusMoveTo(list[0].Item2, false, true);
					}
				}
			};

			if (InvokeRequired)
			{
				BeginInvoke(updateThumbnailList);
			}
			else
			{
				updateThumbnailList();
			}
		}

        /// <summary>
        /// サムネイルを並び替える
        /// </summary>
        private void NotifySortFilterThumbnailList(List<DSFImage> list)
        {
			Action sortFilterThumbnailList = () =>
			{
                list = list.Except(list.Where(t => { return (t.ToString() == "");})).ToList();
				if (layout != null)
				{
					// Passing maintainThumbnailFocus as true makes SetThumbnailList pick a new
					// focus when the sorted or filtered list no longer contains the focused item.
					SetThumbnailList(list, false, true);
					layout.ThumbnailListCompleted = true;
				}
				// Control states are updated even without a layout, using a null focus in that
				// case.
				mainController.EventUpdateControlState.Request(layout != null ? layout.FocusThumbnailData : null);
				Invalidate();
			};
			if (InvokeRequired)
			{
				BeginInvoke(sortFilterThumbnailList);
			}
			else
			{
				sortFilterThumbnailList();
			}
		}
        /// <summary>
        /// サムネイルをクリアする
        /// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// サムネイルをクリアする
		/// </summary>
        private void NotifyClearThumbnailList()
        {
			Action clearThumbnailList = () =>
			{
				if (layout != null)
				{
					// A fresh list replaces the field, so the old list object is not emptied for
					// others holding it.
					thumbnailList = new List<DSFImage>();
					layout.FocusThumbnailData = null;
					// 選択されたアイテムを通知する (       DAPController.cs)
					mainController.EventThumbnailSelectChanged.Request(null, uint.MaxValue, new DSFImage[0]);
					// The layout gets the empty list with disposal requested, then is marked
					// complete so drawing treats it as a finished empty list.
					layout.SetThumbnailList(thumbnailList, true);
					layout.ThumbnailListCompleted = true;
				}
				Invalidate();
			};
			if (InvokeRequired)
			{
				BeginInvoke(clearThumbnailList);
			}
			else
			{
				clearThumbnailList();
			}
        }
        /// <summary>
        /// サムネイルを生成する
        /// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// サムネイルを生成する
		/// </summary>
        private void NotifyReadyImageThumbnail(DSFImage image)
        {
            // The item's rectangle is invalidated now, and Update is queued on the UI thread so
            // the pending paint is processed promptly.
            Invalidate(image);
            this.BeginInvoke(new Action(() =>
            {
                Update();
            }));
        }
        /// <summary>
        /// YRGBヒストグラム
        /// </summary>
        private void NotifyReadyYRGBHistogram(DSFImage image)
        {
            // Only the item's rectangle is repainted.
            Invalidate(image);
        }
        /// <summary>
        /// サムネイルを更新する
        /// </summary>
        private void NotifyImageChangedThumbnail(DSFImage image)
        {
            if (image != null && thumbnailDraw != null)
            {
                // A new thumbnail is requested at the longer side of the item's image rectangle,
                // e.g. 160x120 asks for 160, before its area is repainted.
                Rectangle rect = thumbnailDraw.GetThumbnailImageRect(image);
                mainController.EventCreateThumbnailImage.Request(image, Math.Max(rect.Width, rect.Height));
                Invalidate(image);
            }
        }
        /// <summary>
        /// 選択されたサムネイルのIDを返す通知関数
        /// サムネイル一覧を取得する
        /// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// 選択されたサムネイルのIDを返す通知関数
		/// サムネイル一覧を取得する
		/// </summary>
		private ulong[] NotifyGetSelectedThumbnailIDList()
        {
            // IDs follow list order; a selected movie adds its own ID and the ID of every chained
            // part, e.g. three parts give three IDs, while a still image adds its child's ID when
            // it has one.
            List<ulong> list = new List<ulong>();
            thumbnailList.ForEach(t =>
            {   //  画像が選択されている場合
                if (t.Selected)
                {   //  リストにIDを追加
                    list.Add(t.ThumbnailID);
                    if (t.IsMovieFile)
                    {   //  MOVIEファイルの場合は分割された後続ファイルのIDも追加
                        for (DSFImage movie = t.NextMovie; movie != null; movie = movie.NextMovie)
                        {   //  リストにIDを追加
                            list.Add(movie.ThumbnailID);
                        }
                    }
                    else
                    {   //  MOVIEファイル以外は子イメージのIDを追加
                        DSFImage child = t.Child;
                        if (child != null)
                        {
                            list.Add(child.ThumbnailID);
                        }
                    }
                      
                }
            });

            return list.ToArray();
        }
        /// <summary>
        /// サムネイル一覧を取得する
        /// </summary>
        private DSFImage[] NotifyGetThumbnailListWithoutMovie()
        {
            // A snapshot of the list is handed over with movie entries filtered out by the
            // utility.
            return DSFUtility.GetThumbnailListWithoutMovie(thumbnailList.ToArray()).ToArray();
        }

        /// <summary>
        /// サムネイル一覧を取得する
        /// </summary>
        private DSFImage[] NotifyGetSelectedThumbnailList()
        {
            // Null entries are skipped and a new array is returned, so callers cannot change the
            // internal list through it.
            return thumbnailList.Where(t => { return (t != null) && t.Selected; }).ToArray();
        }

        /// <summary>
        /// Movieファイルを取り除いたサムネイル一覧を取得する
        /// </summary>
        private DSFImage[] NotifyGetSelectedThumbnailListWithoutMovie()
        {
            // Built on the selected list, then movies are removed by the same utility.
            var selectedList = NotifyGetSelectedThumbnailList();
            return DSFUtility.GetThumbnailListWithoutMovie(selectedList).ToArray();
        }

        /// <summary>
        /// 「大量サムネイル」のフラグを通知するメソッド
        /// </summary>
        /// <param name="isTooManyThumbnails">「大量サムネイル」の場合はtrue</param>
        private void NotifyTooManyThumbnails(bool isTooManyThumbnails)
        {
            // The flag only takes effect in ShowThumbnailsToolTip, where it adds the warning text.
            enableTooManyThumbnailsWarningToolTip = isTooManyThumbnails;
        }

        /// <summary>
        /// PINと候補を取得する要求
        /// </summary>
        /// <returns>イメージ(pin,cand)</returns>
        private Tuple<DSFImage, DSFImage> NotifyGetPinAndCandidateImage()
        {
            // The first pin and the first candidate in list order are returned; either may be
            // null, and one image can be both.
            DSFImage pinImage = null;
            DSFImage candImage = null;

            thumbnailList.ForEach(t =>
            {
                if (t != null)
                {
                    if (pinImage == null && t.Pin)
                    {
                        pinImage = t;
                    }
                    if (candImage == null && t.Candidate)
                    {
                        candImage = t;
                    }
                }
            });
            return Tuple.Create<DSFImage, DSFImage>(pinImage, candImage);
        }
        /// <summary>
        /// SELECTED TREE NODE changed通知
        /// 左側のフォルダ一覧の「フォルダ選択 → サムネイルの配置」
        /// </summary>
        /// <param name="node"></param>
        //-------------------------------------------------
        //-------------------------------------------------
        /// <summary>
        /// SELECTED TREE NODE changed通知
        /// 左側のフォルダ一覧の「フォルダ選択 → サムネイルの配置」
        /// </summary>
        /// <param name="node"></param>
		private void NotifySelectFolderTreeNode(TreeNode node, DAPReasonForChangedTreeNode reasonType, bool folderChanged)
        {
            // A null node clears everything and stops; a real folder change clears the layout list
            // and repaints first so old thumbnails vanish before the new list is built.
            Action selectFolderTreeNode = () =>
			{
                // ノードが選択されていない場合はサムネイルをクリアする
				if (node == null)
				{
					NotifyClearThumbnailList();
					if (layout != null)
					{
						layout.ClearThumbnailList();
					}
					SetScrollBarEnable();
					Refresh();
					return;
				}
				else if (layout != null && folderChanged)
				{
					layout.ClearThumbnailList();
					SetScrollBarEnable();
					Refresh();
				}

			    // 選択されたノードのフォルダパスを取得
                string folderPath = mainController.EventGetSelectedFolderPath.Request(node, false);
                // The path is stored even when empty, since drops and collection requests read it
                // later.
                viewingFolderPath = folderPath;
                // フォルダパスが取得できた場合はサムネイル一覧を作成する
                if (!folderPath.IsNullOrEmpty())
                {
                    mainController.EventCreateThumbnailList.Request(folderPath, false);
                }
                // A pending received file path is dropped when its directory differs from this
                // folder, compared case-insensitively.
                if (!DAPMainWindow.Instance.ReceiveFilePath.IsNullOrEmpty() &&
                    !Path.GetDirectoryName(DAPMainWindow.Instance.ReceiveFilePath).Equals(folderPath, StringComparison.OrdinalIgnoreCase))
                {
                    DAPMainWindow.Instance.ReceiveFilePath = string.Empty;
                }
            };
            if (InvokeRequired)
            {
                BeginInvoke(selectFolderTreeNode);
            }
            else
            {
                selectFolderTreeNode();
            }
        }
		/// <summary>
		/// コレクションが選択された通知
		/// </summary>
		/// <param name="collectionName"></param>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// コレクションが選択された通知
		/// </summary>
		/// <param name="collectionName"></param>
		private void NotifySelectCollectionChange(string collectionName)
		{
			// The collection name takes the place of the folder path, which DragDrop and the
			// collection requests then use as the collection key.
			viewingFolderPath = collectionName;
		}
       
        /// <summary>
        /// サムネイルの全選択状態を変更する
        /// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// サムネイルの全選択状態を変更する
		/// </summary>
		private void NotifyChangeSpecialSelectThumbnail(DAPThumbnailSpecialSelectType type)
        {
            // All modes work through the layout, and afterwards the focus is scrolled into view
            // and the view repainted.
            if (layout == null)
            {
                return;
            }

            switch (type)
            {
                case DAPThumbnailSpecialSelectType.SelectAll:
                    layout.SelectAll();
                    break;
                case DAPThumbnailSpecialSelectType.ClearAll:
                    layout.ClearAll();
                    break;
                case DAPThumbnailSpecialSelectType.InvertSelection:
                    layout.InvertSelection();
                    break;
                case DAPThumbnailSpecialSelectType.RawOnly:
                    layout.SelectRawOnly();
                    break;
                case DAPThumbnailSpecialSelectType.JpegOnly:
                    layout.SelectJpegOnly();
                    break;
                case DAPThumbnailSpecialSelectType.Checkmark1Only:
                case DAPThumbnailSpecialSelectType.Checkmark2Only:
                case DAPThumbnailSpecialSelectType.Checkmark3Only:
                case DAPThumbnailSpecialSelectType.Checkmark4Only:
                case DAPThumbnailSpecialSelectType.Checkmark5Only:
                    // The checkmark number follows the case label, 1 to 5; the default is never
                    // reached from these cases.
                    int checkmark;
                    switch (type)
                    {
                        case DAPThumbnailSpecialSelectType.Checkmark5Only: checkmark = 5; break;
                        case DAPThumbnailSpecialSelectType.Checkmark4Only: checkmark = 4; break;
                        case DAPThumbnailSpecialSelectType.Checkmark3Only: checkmark = 3; break;
                        case DAPThumbnailSpecialSelectType.Checkmark2Only: checkmark = 2; break;
                        case DAPThumbnailSpecialSelectType.Checkmark1Only: checkmark = 1; break;
                        default: checkmark = 1; break;
                    }
                    layout.SelectCheckmarkOnly(checkmark);
                    break;
                case DAPThumbnailSpecialSelectType.RejectedOnly:
                case DAPThumbnailSpecialSelectType.Rating5Over:
                case DAPThumbnailSpecialSelectType.Rating4Over:
                case DAPThumbnailSpecialSelectType.Rating3Over:
                case DAPThumbnailSpecialSelectType.Rating2Over:
                case DAPThumbnailSpecialSelectType.Rating1Over:
                    // Rejected maps to -1 and each RatingNOver to N; the default is never reached
                    // from these cases.
                    int ratingValue;
                    switch (type)
                    {
                        case DAPThumbnailSpecialSelectType.RejectedOnly: ratingValue = -1; break;
                        case DAPThumbnailSpecialSelectType.Rating5Over: ratingValue = 5; break;
                        case DAPThumbnailSpecialSelectType.Rating4Over: ratingValue = 4; break;
                        case DAPThumbnailSpecialSelectType.Rating3Over: ratingValue = 3; break;
                        case DAPThumbnailSpecialSelectType.Rating2Over: ratingValue = 2; break;
                        case DAPThumbnailSpecialSelectType.Rating1Over: ratingValue = 1; break;
                        default: ratingValue = 1;  break;
                    }
                    layout.SelectRatingOnly(ratingValue);
                    break;
            }

            EnsureVisible();
            Invalidate();
        }
        /// <summary>
        /// サムネイルサイズ変更通知
        /// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// サムネイルサイズ変更通知
		/// </summary>
        private void NotifyChangeThumbnailSize(int size)
        {
			// -1 means no size and is ignored; any other value indexes thumbnailLayoutInfos
			// without a range check, so it must be a valid index for the current draw type.
			if (size == -1)
			{
				return;
			}
			Action changeThumbnailSize = () =>
			{
				if (layout != null && thumbnailDraw != null)
				{
					SetThumbnailLayoutInfo(size);
					// 大きさ変更時にフォーカスのあるサムネイルが画面の外に行ってしまうことがあるため修正
					EnsureVisible();
				}
			};
			if (InvokeRequired)
			{
				BeginInvoke(changeThumbnailSize);
			}
			else
			{
				changeThumbnailSize();
			}
         }
        /// <summary>
        /// コントロールの再描画通知
        /// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// コントロールの再描画通知
		/// </summary>
        private void NotifyChangeCheckmark()
        {
			// Checkmark changes only need a repaint; the layout check skips it before a layout
			// exists.
			Action updateThumbnail = () =>
			{
                if (layout != null)
				{
					Invalidate();
				}
			};
			if (InvokeRequired)
			{
				BeginInvoke(updateThumbnail);
			}
			else
			{
				updateThumbnail();
			}
		}
        private void NotifyChangeRating()
        {
            // Rating changes are handled the same way as checkmark changes.
            Action updateThumbnail = () =>
            {
                if (layout != null)
                {
                    Invalidate();
                }
            };
            if (InvokeRequired)
            {
                BeginInvoke(updateThumbnail);
            }
            else
            {
                updateThumbnail();
            }
        }
        /// <summary>
        /// 切り替え処理
        /// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// 切り替え処理
		/// </summary>
        private void NotifyClickedGo(DAPClickedGo clickedGo, string filePath, bool fileDropped)
        {
            // PIN候補画像を選択しているIndexをリストから探して取得
            int index = 0;
            // The reference index is the candidate in pin-candidate preview, otherwise the
            // controller's focused thumbnail; -1 when neither is found.
            if (layout.IsPinCandidatePreview)
            {
                index = thumbnailList.FindIndex(o => { return o.Candidate; });
            }
            else
            {
                index = thumbnailList.FindIndex(o => { return o.ThumbnailID == mainController.FocusThumbnailID; });
            }

            // Moves past either end are dropped early; with an empty list the index is -1, which
            // equals Count − 1, so Next and Last also stop. Up and Down are not checked here.
            if ((clickedGo == DAPClickedGo.First || clickedGo == DAPClickedGo.Prev) && index == 0)
            {
                return;
            }
            else if ((clickedGo == DAPClickedGo.Next || clickedGo == DAPClickedGo.Last) && index == thumbnailList.Count - 1)
            {
                return;
            }

            // When the layout lost its focus but remembers a previous one, that item is restored
            // and the request becomes MoveTo, except for FileTo.
            if (clickedGo != DAPClickedGo.FileTo && layout.FocusThumbnailData == null &&
                layout.PrevFocusThumbnailData != null)
            {
                clickedGo = DAPClickedGo.MoveTo;
                layout.FocusThumbnailData = layout.PrevFocusThumbnailData;
                layout.PrevFocusThumbnailData = null;
            }


			Action changeFocusImage = () =>
			{
				if (layout != null)
				{
					Action doFileFocus;
					// Current and MoveTo read FocusThumbnailData, so they expect a focused item;
					// unknown values do nothing.
					switch (clickedGo)
					{
						case DAPClickedGo.First:
							layout.ChangeFocusToFirst(out doFileFocus);
							break;
						case DAPClickedGo.Prev:
							layout.ChangeFocusToPrev(out doFileFocus);
							break;
						case DAPClickedGo.Next:
							layout.ChangeFocusToNext(out doFileFocus);
							break;
						case DAPClickedGo.Last:
							layout.ChangeFocusToLast(out doFileFocus);
							break;
						case DAPClickedGo.Up:
							layout.ChangeFocusToUp(out doFileFocus);
							break;
						case DAPClickedGo.Down:
							layout.ChangeFocusToDown(out doFileFocus);
							break;
						case DAPClickedGo.MoveTo:
							layout.ChangeFocusMoveTo(layout.FocusThumbnailData.ThumbnailID, false, false, out doFileFocus);
							break;
						case DAPClickedGo.FileTo:
							layout.ChangeFocusFileTo(filePath, out doFileFocus,fileDropped);
							break;
						case DAPClickedGo.Current:
							layout.ChangeFocusMoveTo(layout.FocusThumbnailData.ThumbnailID, false, true, out doFileFocus);
							break;
						default:
							doFileFocus = delegate { };
							break;
					}
					// The focus is scrolled into view before the deferred file action runs.
					EnsureVisible();
					doFileFocus();
				}
			};
			if (InvokeRequired)
			{
				BeginInvoke(changeFocusImage);
			}
			else
			{
				changeFocusImage();
			}
        }
        /// <summary>
        /// プレビューの選択が変わったときに通知
        /// </summary>
        private void NotifyPreviewFocusChanged(DSFImage focusImage, bool ensureVisible)
        {
            // The selection is not kept, and scrolling into view happens only when asked for.
            ChangeFocusMoveTo(focusImage, false, ensureVisible);
        }
        /// <summary>
        /// サムネイル位置リセット
        /// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// サムネイル位置リセット
		/// </summary>
		private void NotifyEnsureVisible()
        {
            Action ensureVisible = () =>
            {
                // Both bars go back to zero first, then EnsureVisible scrolls just far enough to
                // show the focused item.
                vScrollBar.Value = 0;
                hScrollBar.Value = 0;
                EnsureVisible();
            };
            if (InvokeRequired)
            {
                BeginInvoke(ensureVisible);
            }
            else
            {
                ensureVisible();
            }
        }
        /// <summary>
        /// サムネイル表示方法（マウント表示）
        /// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// サムネイル表示方法（マウント表示）
		/// </summary>
		private void NotifyClickedMountON()
        {
            // Each display mode swap builds a new draw class, reloads size info for the new type
            // and repaints.
            Action mountON = (() =>
            {
                if (layout != null)
                {
                    // サムネイル表示方法の変更
                    SetThumbnailDraw(DAPThumbnailDrawType.Mount);
                    Invalidate();
                }
            });

            if (InvokeRequired)
            {
                BeginInvoke(mountON);
            }
            else
            {
                mountON();
            }
        }
        /// <summary>
        /// サムネイル表示方法（シンプル表示）
        /// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// サムネイル表示方法（シンプル表示）
		/// </summary>
		private void NotifyClickedMountOFF()
        {
            Action mountOFF = (() =>
            {
                if (layout != null)
                {
                    // サムネイル表示方法の変更
                    SetThumbnailDraw(DAPThumbnailDrawType.Simple);
                    Invalidate();
                }
            });

            if (InvokeRequired)
            {
                BeginInvoke(mountOFF);
            }
            else
            {
                mountOFF();
            }
        }
        /// <summary>
        /// サムネイル表示方法（情報表示）
        /// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// サムネイル表示方法（情報表示）
		/// </summary>
		private void NotifyClickedInfo()
        {
            Action info = (() =>
            {
                if (layout != null)
                {
                    // Detail uses the detail size list; Table falls back to the mount size list in
                    // SetThumbnailDraw.
                    SetThumbnailDraw(DAPThumbnailDrawType.Detail);
                    Invalidate();
                }
            });
            if (InvokeRequired)
            {
                BeginInvoke(info);
            }
            else
            {
                info();
            }
        }
        /// <summary>
        /// サムネイル表示方法（テーブル表示）
        /// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// サムネイル表示方法（テーブル表示）
		/// </summary>
		private void NotifyClickedTable()
        {
            Action table = (() =>
            {
                if (layout != null)
                {
                    SetThumbnailDraw(DAPThumbnailDrawType.Table);
                    Invalidate();
                }
            });
            if (InvokeRequired)
            {
                BeginInvoke(table);
            }
            else
            {
                table();
            }
        }
        /// <summary>
        /// PINとCandidateの状態を変更する
        /// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// PINとCandidateの状態を変更する
		/// </summary>
		private void NotifyChangePinSetting(bool enablePin, DAPPreviewPinCandidateType previewPinCandidateType, bool changePinCandidateType)
        {
            // Nothing changes when the request only switches the pin/candidate type and the layout
            // already matches the requested pin state.
            Action changePinSetting = (() =>
            {
				if (layout != null)
				{
					if (changePinCandidateType && enablePin == layout.IsPinCandidatePreview)
					{
						return;
					}
					layout.ChangePinSetting(enablePin);
					Invalidate();
				}
			});
            if (InvokeRequired)
            {
                // This handler uses Invoke, so the caller waits until the pin setting has been
                // applied.
                Invoke(changePinSetting);
            }
            else
            {
                changePinSetting();
            }
        }
		/// <summary>
		/// プレビュフォーカスイメージを変更する
		/// </summary>
		/// <param name="thumbnailID"></param>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// プレビュフォーカスイメージを変更する
		/// </summary>
		/// <param name="thumbnailID"></param>
        private void NotifyChangePreviewFocusImage(ulong thumbnailID, int focusPreviewIndex)
        {
			// No layout check is made here, so a layout must exist when this notification arrives;
			// the view repaints before the deferred file focus action runs.
			Action changePreviewFocusImage = () =>
			{
				Action doFileFocus;
				layout.ChangePreviewFocusImage(thumbnailID, focusPreviewIndex, out doFileFocus);
				Refresh();
				doFileFocus();
			};
			if (InvokeRequired)
			{
				BeginInvoke(changePreviewFocusImage);
			}
			else
			{
				changePreviewFocusImage();
			}
        }

        /// <summary>
        /// SelectPreview状態を変更する
        /// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// SelectPreview状態を変更する
		/// </summary>
		private void NotifyChangePreviewImageSelectPreview(bool isSelectPreview, DAPSelectPreviewMode selectPreviewMode)
        {
            // Only the on/off state is passed to the layout.
            layout.ChangeSelectPreviewMode(isSelectPreview);
            Invalidate();
        }
        /// <summary>
        /// SelectPreview状態を解除する
        /// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// SelectPreview状態を解除する
		/// </summary>
		private void NotifyReleaseSelectPreview(ulong thumbnailID)
        {
            // The layout leaves select preview for the given thumbnail, then the focus is scrolled
            // into view.
            Action releaseSelectPreview = (() =>
            {
                if (layout != null)
				{
					layout.ReleaseSelectPreview(thumbnailID);
					EnsureVisible();
				}
			});
            if (InvokeRequired)
            {
                BeginInvoke(releaseSelectPreview);
            }
            else
            {
                releaseSelectPreview();
            }
        }

        /// <summary>
        /// 表示モードを変更する
        /// </summary>
        private void NotifyChangeMode(DAPLayoutMode mode)
        {
            // Tether mode turns on auto-focus for newly added thumbnails; any mode change also
            // leaves pin-candidate or select preview, in that priority, and refreshes undo/redo
            // state.
            addThumbnailFocusChange = (mode == DAPLayoutMode.Tether);
            if (layout.IsPinCandidatePreview)
            {
                layout.ChangePinSetting(false);
            }
            else if (layout.IsSelectPreview)
            {
                layout.ChangeSelectPreviewMode(false);
            }
            mainController.EventUpdateUndoRedoState.Request(layout.FocusThumbnailData);
        }

        /// <summary>
        /// 表示レイアウトを変更する
        /// </summary>
        private void NotifyChangeLayout(DAPLayoutType type)
        {
            // Switching to any of the four thumbnail layout types leaves pin-candidate or select
            // preview; other layout types keep it.
            switch (type)
            {
                case DAPLayoutType.MainThumbnailMulti:
                case DAPLayoutType.MainThumbnailSingle:
                case DAPLayoutType.TetherThumbnailMulti:
                case DAPLayoutType.TetherThumbnailSingle:
                    if (layout.IsPinCandidatePreview)
                    {
                        layout.ChangePinSetting(false);
                    }
                    else if (layout.IsSelectPreview)
                    {
                        layout.ChangeSelectPreviewMode(false);
                    }
                    break;
            }
        }

        /// <summary>
        /// WB,RGB,Gammaポイントクリックのモード変更通知
        /// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// WB,RGB,Gammaポイントクリックのモード変更通知
		/// </summary>
		private void NotifyClickWBRGBGammaModeChanged(DSFClickType type)
        {
            // Returning to None also restores the default cursor that the dropper cursors
            // replaced.
            if (layout != null)
            {
                layout.ClickMode=type;
                if (layout.ClickMode==DSFClickType.None)
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Reads layout without a null check, so it expects a layout to exist.
        /// </summary>
        private DSFClickType NotifyGetClickWhiteBalanceRGBGammaMode()
        {
            return layout.ClickMode;
        }

        private void NotifySmallWindowModeChanged(bool isSettingSmallWindow)
        {
            if (layout != null)
            {
                layout.IsSettingSmallWindow = isSettingSmallWindow;
            }
        }

        private void NotifyCopyStampModeChanged(DAPCopyStampMode mode)
        {
            if(layout != null)
            {
                // Any copy-stamp mode other than Scroll counts as setting mode.
                layout.IsSettingCopyStamp = mode != DAPCopyStampMode.Scroll;
            }
        }

        /// <summary>
        /// サムネイルのAFフレームを変更する
        /// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// サムネイルのAFフレームを変更する
		/// </summary>
		private void NotifyThumbnailAFFrameChanged(bool drawAFFrame)
        {
            // The AF frame choice is applied, drawn and saved; SetThumbnailDraw raises this event
            // again to pass the saved value to a new draw class.
            thumbnailDraw.DrawAFFrame = drawAFFrame;
            Invalidate();
            Settings.Default.ThumbnailAFFrame = drawAFFrame;
            Settings.Default.Save();
        }

        /// <summary>
        /// PIN画像のフォーカス状態に応じてGoボタンの無効条件を切り替える
        /// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// PIN画像のフォーカス状態に応じてGoボタンの無効条件を切り替える
		/// </summary>
		private void NotifyIsPinImageFocusChanged(bool isPinImageFocus)
        {
            // With the pin focused, both pairs of Go controls move from focus flags to candidate
            // flags; otherwise they move back.
            if (isPinImageFocus)
            {
                UpdateDisableTargetItem(PrevFocusFlags, PrevCandidateFlags, new Control[] { goFirstControl, goPrevControl });
                UpdateDisableTargetItem(NextFocusFlags, NextCandidateFlags, new Control[] { goNextControl, goLastControl });
            }
            else
            {
                UpdateDisableTargetItem(PrevCandidateFlags, PrevFocusFlags, new Control[] { goFirstControl, goPrevControl });
                UpdateDisableTargetItem(NextCandidateFlags, NextFocusFlags, new Control[] { goNextControl, goLastControl });
            }
        }
        #endregion
        #endregion
        #region サムネイルリスト関連処理


        /// <summary>
        /// 不要となったサムネイルを解放する
        /// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// 不要となったサムネイルを解放する
		/// </summary>
		private void DisposeInvisibleThumbnail(List<DSFImage> list, int newVisibleStartIndex, int newVisibleEndIndex, int oldVisibleStartIndex, int oldVisibleEndIndex)
		{
			// The kept window is the visible range widened by the backward and forward cache
			// counts and clamped to the list. With 100 items, counts 10 and 20, new visible 40..50
			// gives 30..70 and old visible 20..30 gives 10..50.
			if (list == null || list.Count == 0)
			{
				return;
			}

			int newStartIndex = JALLETORUtility.Clamp(newVisibleStartIndex - DAPProgram.XmlSettings.ThumbnailCacheCountBackward, 0, list.Count - 1);
			int newEndIndex = JALLETORUtility.Clamp(newVisibleEndIndex + DAPProgram.XmlSettings.ThumbnailCacheCountForward, 0, list.Count - 1);
			
            int oldStartIndex = JALLETORUtility.Clamp(oldVisibleStartIndex - DAPProgram.XmlSettings.ThumbnailCacheCountBackward, 0, list.Count - 1);
			int oldEndIndex = JALLETORUtility.Clamp(oldVisibleEndIndex + DAPProgram.XmlSettings.ThumbnailCacheCountForward, 0, list.Count - 1);

            // The field thumbnailList, which OnPaint also passes in as list, is trimmed; with the
            // example the inner pass releases indices 10..29 and the outer pass does nothing since
            // the ranges overlap.
            DisposeInnerIndexLength(thumbnailList, newStartIndex, newEndIndex, oldStartIndex, oldEndIndex);
            DisposeOuterIndexLength(thumbnailList, newStartIndex, newEndIndex, oldStartIndex, oldEndIndex);
		}

		/// <summary>
		/// 新しい範囲と重ならない旧範囲のサムネイルを解放する
		/// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// 新しい範囲と重ならない旧範囲のサムネイルを解放する
		/// </summary>
		private void DisposeOuterIndexLength(List<DSFImage> list, int newStartIndex, int newEndIndex, int oldStartIndex, int oldEndIndex)
		{
			// Only a disjoint old range is released here, indices from oldStartIndex up to but not
			// including oldEndIndex.
			if (list == null)
			{
				return;
			}
			if (oldStartIndex > newEndIndex || oldEndIndex < newStartIndex)
			{
				if (list.InRange(oldStartIndex, oldEndIndex))
				{
					for (int i = oldStartIndex; i < oldEndIndex; i++)
					{
						if (list[i] != null)
						{
							list[i].DisposeThumbnail();
						}
					}
				}
			}
		}
		/// <summary>
		/// 新旧の範囲の差分となるサムネイルを解放する
		/// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// 新旧の範囲の差分となるサムネイルを解放する
		/// </summary>
		private static void DisposeInnerIndexLength(List<DSFImage> list, int newStartIndex, int newEndIndex, int oldStartIndex, int oldEndIndex)
		{
			// Two trims: the head from oldStartIndex up to newStartIndex − 1 when the window moved
			// forward, and the tail from newEndIndex + 1 through oldEndIndex when it shrank at the
			// end.
			if(list == null)
			{
				return;
			}
			if (newStartIndex > oldStartIndex)
			{
				if (list.InRange(oldStartIndex) && list.InRange(oldStartIndex, newStartIndex))
				{
					for (int i = oldStartIndex; i < newStartIndex; i++)
					{
						if (list[i] != null)
						{
							list[i].DisposeThumbnail();
						}
					}
				}
			}
			if (newEndIndex < oldEndIndex)
			{
				if (list.InRange(newEndIndex) && list.InRange(newEndIndex, oldEndIndex))
				{
					for (int i = newEndIndex + 1; i <= oldEndIndex; i++)
					{
                        list[i].DisposeThumbnail();
					}
				}
			}
		}
		/// <summary>
		/// サムネイル一覧を反映
		/// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// サムネイル一覧を反映
		/// </summary>
        private void SetThumbnailList(List<DSFImage> list, bool disposeThumbnail, bool maintainThumbnailFocus)
        {
            // Null entries are dropped and a new list object replaces the field.
            if (list == null || layout == null)
            {
                return;
            }
            thumbnailList = list.Where(t => { return (t != null); }).ToList();

            // フォーカスを再設定したかどうか
            bool focusReset = false;

            // サムネイルリストにフォーカスがあるイメージが無い場合
            if (maintainThumbnailFocus && thumbnailList.Count >= 0)
            {
                // With focus keeping requested and no focused item, a received file path is
                // matched first (and cleared on success), otherwise the first selected item; that
                // item becomes selected and focused, or the focus is cleared.
                int index = thumbnailList.FindIndex(item => { return item.Focused; });

                if (index == -1)
                {
                    //　選択状態チェック
                    int selectIndex;

                    //　イメージのファイルパスを受けている場合は
                    if (DAPMainWindow.Instance.ReceiveFilePath.IsNullOrEmpty())
                    {
                        // 選択状態のあるインデックスのイメージを
                        selectIndex = thumbnailList.FindIndex(t => { return t.Selected; });
                    }
                    else
                    {
                        // フォーカスのあるファイルパスと一致するインデックスを検索して選択状態へ
                        selectIndex = thumbnailList.FindIndex(t => { return t.HasPath(DAPMainWindow.Instance.ReceiveFilePath); });
                        if( selectIndex != -1 )
                        {
                            DAPMainWindow.Instance.ReceiveFilePath = string.Empty;
                        }
                    }

                    if (selectIndex != -1)
                    {
                        thumbnailList[selectIndex].Selected = true;
                        thumbnailList[selectIndex].Focused = true;
                        layout.FocusThumbnailData = thumbnailList[selectIndex];
                        mainController.EventThumbnailSelectChanged.Request(
                            thumbnailList[selectIndex],
                            (uint)selectIndex,
                            thumbnailList.Where(t => { return t.Selected; }).ToArray());
                    }
                    else
                    {
                        layout.FocusThumbnailData = null;
                        mainController.EventThumbnailSelectChanged.Request(null, uint.MaxValue, new DSFImage[0]);
                    }
                    focusReset = true;
                }
            }
            // When the focus was not reset and select preview is active, the existing focus is
            // announced again with the current selection.
            if (!focusReset && layout.IsSelectPreview)
            {
                int index = thumbnailList.FindIndex(t => { return t.Focused; });
                if (index != -1)
                {
                    mainController.EventThumbnailSelectChanged.Request(thumbnailList[index], (uint)index, thumbnailList.Where(t => { return t.Selected; }).ToArray());
                }
            }
            // The layout gets the list, then the controller receives the visible range, using
            // sorted data in quick check and select-edit modes.
            layout.SetThumbnailList(thumbnailList, disposeThumbnail);

            bool useSortedData = (DAPLayoutManager.Instance.CurrentLayoutMode == DAPLayoutMode.QuickCheck || DAPLayoutManager.Instance.CurrentLayoutMode == DAPLayoutMode.SelectEdit);
            mainController.EventChangeThumbnailListOrder.Request(thumbnailList, layout.VisibleStartIndex, layout.VisibleEndIndex, useSortedData);
            // Relayout runs before EnsureVisible so scrolling uses the new positions.
            UpdateLayout();
            EnsureVisible();
        }
		/// <summary>
		/// サムネイル追加
		/// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// サムネイル追加
		/// </summary>
		private void AddThumbnailList(List<Indexed<DSFImage>> list)
        {
            // Adding, deleting and replacing each change the layout and then share
            // UpdateThumbnailList to broadcast and redraw.
            if (layout != null)
            {
                layout.AddThumbnailList(list);
                UpdateThumbnailList();
            }
        }
		/// <summary>
		/// サムネイル削除
		/// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// サムネイル削除
		/// </summary>
		private void DeleteThumbnailList(List<DSFImage> list)
        {
            if (layout != null)
            {
                layout.DeleteThumbnailList(list);
                UpdateThumbnailList();
            }
        }
		/// <summary>
		/// サムネイルを置き換える
		/// </summary>
		/// <param name="list"></param>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// サムネイルを置き換える
		/// </summary>
		/// <param name="list"></param>
        private void ReplaceThumbnail(List<Tuple<DSFImage, DSFImage>> list)
        {
            if (layout != null)
            {
                layout.ReplaceThumbnail(list);
                UpdateThumbnailList();
            }
        }
		/// <summary>
		/// サムネイルリストを更新
		/// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// サムネイルリストを更新
		/// </summary>
		private void UpdateThumbnailList()
		{
			// The new order is broadcast with the visible range, the layout is rebuilt and the
			// view repainted synchronously.
			mainController.EventChangeThumbnailListOrder.Request(thumbnailList, layout.VisibleStartIndex, layout.VisibleEndIndex, false);
			UpdateLayout();
			Refresh();
		}

		#endregion
        #region サムネイル描画法moode関連
        
        /// <summary>
        /// 現在のレイアウトモードに応じた描画モードにする
        /// </summary>
        //-------------------------------------------------
        //-------------------------------------------------
        /// <summary>
        /// 現在のレイアウトモードに応じた描画モードにする
        /// </summary>
        public void SetThumbnailDraw()
        {
            // Picks the display type for the current layout mode, applies it and updates the
            // checked state of the bar's context menu.
            DAPThumbnailDrawType type = GetThumbnailDrawType();
            SetThumbnailDraw(type);
            mainController.EventContextMenuThumbnailBarViewDefaultChecked.Request();
        }
        /// <summary>
        /// サムネイル(任意)描画モードにする
        /// </summary>
        //-------------------------------------------------
        //-------------------------------------------------
        /// <summary>
        /// サムネイル(任意)描画モードにする
        /// </summary>
        private void SetThumbnailDraw(DAPThumbnailDrawType type)
        {
            // Nothing happens without a layout; the new draw class copies the old one's settings
            // before replacing it.
            if (layout != null)
            {
                // レイアウトの設定を現在の描画モードから受け継ぎし、
                IThumbnailDraw newClassThumbnailDraw = DAPThumbnailDraw.CreateThumbnailDraw(type, this.mainController);
                newClassThumbnailDraw.CopySettings(this.thumbnailDraw);
                this.thumbnailDraw = newClassThumbnailDraw;
                // 新しいインスタンスをレイアウトへ設定
                layout.SetThumbanilDraw(thumbnailDraw);
                // The type is saved for the current layout mode, then the matching size list is
                // chosen; Table and any unlisted type use the mount list.
                SetThumbnailDrawType(type);
                // 状態に適した行列情報へ格納し直す。
                switch (type)
                {
                    case DAPThumbnailDrawType.Detail: thumbnailLayoutInfos = DAPThumbnailLayoutInfo.DetailThumbnailLayoutInfoList; break;
                    case DAPThumbnailDrawType.Mount: thumbnailLayoutInfos = DAPThumbnailLayoutInfo.MountThumbnailLayoutInfoList; break;
                    case DAPThumbnailDrawType.Simple: thumbnailLayoutInfos = DAPThumbnailLayoutInfo.SimpleThumbnailLayoutInfoList; break;
                    default: thumbnailLayoutInfos = DAPThumbnailLayoutInfo.MountThumbnailLayoutInfoList; break;
                }
                // The current size index is applied to the new list, so it must also be valid
                // there.
                SetThumbnailLayoutInfo(CurrentThumbnailSizeIndex);

                // AFフレームの表示設定を新しい描画クラスへ反映する
                mainController.EventContextMenuThumbnailAFFrameChanged.Request(Settings.Default.ThumbnailAFFrame);
            }
        }
        /// <summary>
        /// 指定したイメージのファイル分割の数を取得する。
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public int GetFileBreakFileCount(DSFImage image)
        {
            // Returns 0 for null, 1 for a still image or a single-part movie, and one more per
            // chained part, e.g. three chained parts give 3.
            int fileBreakFileCount = 1;
            // 画像がnull以外
            if (image != null)
            {
                // 動画ファイルであれば追加対象を分割数に        
                if (image.IsMovieFile)
                {
                    DSFImage movieItem = image.NextMovie;
                    while (movieItem != null)
                    {
                        movieItem = movieItem.NextMovie;
                        fileBreakFileCount++;
                    }
                }
            }
            else
            {
                fileBreakFileCount = 0;
            }
            return fileBreakFileCount;
        }

        /// <summary>
        /// 現在のレイアウトモードに応じたサムネイルの表示モードを取得する。
        /// </summary>
        /// <returns>現在のレイアウトモードの表示モード</returns>
        public DAPThumbnailDrawType GetThumbnailDrawType()
        {
            //  サムネイルレイアウトでは保存された表示モード、クイックチェックではシンプル、それ以外はマウント
            if (DAPLayoutManager.Instance.IsThumbnailLayout)
            {
                // In thumbnail layouts the saved name at layout mode value minus one is parsed,
                // e.g. mode value 1 reads entry 0; Enum.Parse throws for a name that is not a
                // member.
                return (DAPThumbnailDrawType)Enum.Parse(typeof(DAPThumbnailDrawType),
                    Settings.Default.ThumbnailDrawTypes[(int)DAPLayoutManager.Instance.CurrentLayoutMode - 1]);
            }
            else if (DAPLayoutManager.Instance.IsQuickCheckMode)
            {
                return DAPThumbnailDrawType.Simple;
            }
            else
            {
                return DAPThumbnailDrawType.Mount;
            }
        }

        /// <summary>
        /// 現在のレイアウトモードの状態にサムネイルの表示モードを保存
        /// </summary>
        /// <param name="thumbnailDrawType"></param>
        private void SetThumbnailDrawType(DAPThumbnailDrawType thumbnailDrawType)
        {
            // The index is clamped, and the setting is only written and saved in thumbnail
            // layouts.
            int index = JALLETORUtility.Clamp((int)DAPLayoutManager.Instance.CurrentLayoutMode - 1, 0, Settings.Default.ThumbnailDrawTypes.Count);

            if (DAPLayoutManager.Instance.IsThumbnailLayout)
            {
                Settings.Default.ThumbnailDrawTypes[index] = thumbnailDrawType.ToString();
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// サムネイルレイアウトを変更
        /// </summary>
        //-------------------------------------------------
        //-------------------------------------------------
        /// <summary>
        /// サムネイルレイアウトを変更
        /// </summary>
        public void SetThumbnailLayout(DAPThumbnailLayoutType type)
        {
            // An unknown type yields no layout and leaves everything unchanged.
            ILayout newLayout = DAPThumbnailLayout.CreateThumbnailLayout(type, mainController);
            if( newLayout != null )
            {
                autoThumbnailSize = type != DAPThumbnailLayoutType.Standard;
                // テーブルビューの選択状態とフォーカス状態をサムネイルリストへ反映する
                if (mainController.thumbnailListForTable != null && type!= DAPThumbnailLayoutType.Standard && DAPLayoutManager.Instance.IsQuickCheckMode == false && DAPLayoutManager.Instance.IsSelectEditMode == false)
                {if(mainController.thumbnailListForTable.Length>0)                {
                    // For non-standard layouts outside quick check and select-edit, with a
                    // non-empty table list, each thumbnail copies Selected and Focused from the
                    // first table entry with the same Name; unmatched thumbnails are cleared. This
                    // compares every pair, n times m checks.
                    for (int i = 0; i < thumbnailList.Count; i++)
                    {
                        bool isFind = false;
                        for (int j = 0; j < mainController.thumbnailListForTable.Length; j++)
                        {
                            if (thumbnailList[i].Name == mainController.thumbnailListForTable[j].Name)
                            {
                                if (mainController.thumbnailListForTable[j].Selected == true)
                                {
                                    thumbnailList[i].Selected = true;
                                }
                                else
                                {
                                    thumbnailList[i].Selected = false;
                                }
                                if (mainController.thumbnailListForTable[j].Focused == true)
                                {
                                    thumbnailList[i].Focused = true;
                                }
                                else
                                {
                                    thumbnailList[i].Focused = false;
                                }
                                isFind = true;
                                break;
                            }
                        }
                        if (isFind == false)
                        {
                            thumbnailList[i].Selected = false;
                            thumbnailList[i].Focused = false;
                        }
                    }
                    // The first focused thumbnail becomes the new layout's focus and is announced
                    // with the table list as the selection, or the focus is cleared.
                    int index = thumbnailList.FindIndex(t => { return t.Focused; });
                    if (index > -1)
                    {
                        newLayout.FocusThumbnailData = thumbnailList[index];
                        mainController.EventThumbnailSelectChanged.Request(thumbnailList[index], (uint)index, mainController.thumbnailListForTable);
                    }
                    else
                    {
                        newLayout.FocusThumbnailData = null;
                        mainController.EventThumbnailSelectChanged.Request(null, uint.MaxValue, new DSFImage[0]);
                    }
                }
                }

                // コピー
                newLayout.CopySettings(ref layout, thumbnailList);
                // 置き換え
                layout = newLayout;
                // スクロールバーのレイアウト
                if (newLayout.ScrollDirection == DAPThumbnailScrollDirection.Both)
                {
                    // With both bars, each is shortened so the corner panel fills the square
                    // between them, and only the vertical bar takes the wheel.
                    vScrollBar.Padding = new Padding(0, 0, 0, DAPConst.HScrollbarHeight);
                    vScrollBar.Height = Height - DAPConst.HScrollbarHeight;
                    vScrollBar.WheelEnabled = true;
                    hScrollBar.Padding = new Padding(0, 0, DAPConst.VScrollbarWidth, 0);
                    hScrollBar.Width = Width - DAPConst.VScrollbarWidth;
                    hScrollBar.WheelEnabled = false;
                    spacePanel.Size = new Size(DAPConst.VScrollbarWidth, DAPConst.HScrollbarHeight);
                    spacePanel.Location = new Point(hScrollBar.Width, vScrollBar.Height);
                }
                else if (newLayout.ScrollDirection == DAPThumbnailScrollDirection.Vertical)
                {
                    vScrollBar.Padding = new Padding(0);
                    vScrollBar.Height = Height;
                    vScrollBar.WheelEnabled = true;
                }
                else if (newLayout.ScrollDirection == DAPThumbnailScrollDirection.Horizontal)
                {
                    hScrollBar.Padding = new Padding(0);
                    hScrollBar.Width = Width;
                    hScrollBar.WheelEnabled = true;
                }
                // The size info is applied to the new layout, which also resets the small step and
                // rebuilds the scroll bars.
                SetThumbnailLayoutInfo(CurrentThumbnailSizeIndex);
            }
        }
        /// <summary>
        /// サムネイルレイアウト情報を変更
        /// </summary>
        //-------------------------------------------------
        //-------------------------------------------------
        /// <summary>
        /// サムネイルレイアウト情報を変更
        /// </summary>
        private void SetThumbnailLayoutInfo(int index)
        {
            // The index is stored and used without a range check; each active bar moves 10 per
            // small step afterwards.
            if (layout != null)
            {
                CurrentThumbnailSizeIndex = index;
                layout.SetThumbnailLayoutInfo(thumbnailLayoutInfos[CurrentThumbnailSizeIndex]);
                foreach (DAPScrollbar scrollBar in CurrentScrollBar)
                {
                    scrollBar.SmallChange = 10;
                }
                UpdateLayout();
            }
        }
        #endregion
        #region 各種処理
        /// <summary>
        /// レイアウトをの情報を再度更新
        /// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// レイアウトをの情報を再度更新
		/// </summary>
		private void UpdateLayout()
        {
            // The canvas size is taken even without a layout, and the scroll bars are updated at
            // the end either way.
            canvasSize = Size;
            if (layout != null)
            {
                // The usable size removes the bar thickness and a margin on both sides, e.g. a 300
                // wide vertical layout with a 16 px bar and an 8 px margin leaves 300 − (16 + 16)
                // = 268.
                Size viewSize =  canvasSize;
                Size viewMargin = thumbnailLayoutInfos[CurrentThumbnailSizeIndex].ViewMarginSize;
                switch (layout.ScrollDirection)
                {
                    case DAPThumbnailScrollDirection.Vertical:
                        viewSize.Width -= (vScrollBar.Width + viewMargin.Width * 2);
                        break;
                    case DAPThumbnailScrollDirection.Horizontal:
                        viewSize.Height -= (hScrollBar.Height + viewMargin.Height * 2);
                        break;
                    case DAPThumbnailScrollDirection.Both:
                        viewSize.Width -= (vScrollBar.Width + viewMargin.Width * 2);
                        viewSize.Height -= (hScrollBar.Height + viewMargin.Height * 2);
                        break;
                }
                layout.SizeChanged(viewSize, autoThumbnailSize);
                // マウスホイールの挙動を変更する
                if (layout.ScrollDirection == DAPThumbnailScrollDirection.Vertical)
                {
                    // The wheel step is a quarter of the canvas along the scroll axis, e.g. 300
                    // tall gives 75; Both uses the height.
                    mouseWheelDelta = canvasSize.Height / 4;
                }
                else if (layout.ScrollDirection == DAPThumbnailScrollDirection.Horizontal)
                {
                    mouseWheelDelta = canvasSize.Width / 4;
                }
                else
                {
                    mouseWheelDelta = canvasSize.Height / 4;
                }
            }
            SetScrollBarEnable();
        }
        /// <summary>
        /// スクロールバーを有効化する。
        /// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// スクロールバーを有効化する。
		/// </summary>
		private void SetScrollBarEnable()
        {
            // レイアウトが未作成の場合は戻る
            if (layout == null)
            {
                // Each bar's range comes from the content size the layout reports for the current
                // control size.
                return;
            }
            foreach (DAPScrollbar scrollBar in CurrentScrollBar)
            {
                bool nowVisible = scrollBar.Visible;

                // サムネイルのレイアウト情報からスクロールバーの大きさ、最大値、大きい変化量、
                // 表示・非表示を決定する
                Size viewSize = Size.Empty;
                bool nextVisible = false;
                int largeChange = 0;
                int maximum = 0;
                // Content taller than the control needs the bar; LargeChange is the control height
                // and Maximum the content height, e.g. 300 and 1200 leave 900 as the last top
                // position. In single-direction layouts the other bar is hidden and reset.
                Action<bool> checkVertical = (bool isBoth) =>
                {
                    if (!isBoth)
                    {
                        // 縦自動スクロールの場合は水平のスクロールは無いので非表示にする。
                        hScrollBar.Visible = false;
                        hScrollBar.Value = 0;
                    }                  
                    viewSize = layout.GetViewSize(Size, scrollBar.Width);
                    nextVisible = Height < viewSize.Height;
                    largeChange = Height;
                    maximum = (Height < viewSize.Height) ? viewSize.Height : Height;
                };
                Action<bool> checkHorizontal = (bool isBoth) =>
                {
                    if (!isBoth)
                    {
                        // 横自動スクロールの場合は垂直のスクロールは無いので非表示にする。
                        vScrollBar.Visible = false;
                        vScrollBar.Value = 0;
                    }
                    viewSize = layout.GetViewSize(Size, scrollBar.Height);
                    nextVisible = Width < viewSize.Width;
                    largeChange = Width;
                    maximum = (Width < viewSize.Width) ? viewSize.Width : Width;
                };
                switch (layout.ScrollDirection)
                {
                    case DAPThumbnailScrollDirection.Vertical:
                        checkVertical(false);
                        break;
                    case DAPThumbnailScrollDirection.Horizontal:
                        checkHorizontal(false);
                        break;
                    case DAPThumbnailScrollDirection.Both:
                        switch (scrollBar.Orientation)
                        {
                            case ScrollOrientation.VerticalScroll:
                                checkVertical(true);
                                break;
                            case ScrollOrientation.HorizontalScroll:
                                checkHorizontal(true);
                                break;
                        }
                        break;
                }
                // The old value is taken before LargeChange and Maximum change, so it can be
                // clamped against the new range.
                int nowValue = scrollBar.Value;
                scrollBar.LargeChange = largeChange;
                scrollBar.Maximum = maximum;
                if (nextVisible) // 表示条件が有り
                {
                    // スクロールバーの表示状態が変わったとき
                    if (!nowVisible)
                    {
                        // A bar that becomes needed starts at the top; a value past Maximum −
                        // LargeChange is pulled back to that limit.
                        scrollBar.Value = 0;
                    }

                    if (nowValue > scrollBar.Maximum - scrollBar.LargeChange)
                    {
                        scrollBar.Value = scrollBar.Maximum - scrollBar.LargeChange;
                    }
                }
                else
                {
                    // When the content fits, the bar goes back to 0.
                    scrollBar.Value = 0;
                }
                scrollBar.Enabled = nextVisible;

                // The bar always stays visible and is only enabled when scrolling is needed.
                scrollBar.Visible = true;
                if (scrollBar.Enabled)
                {
                    scrollBar.Refresh();
                }
            }
        }
        /// <summary>
        /// サムネイルが可視範囲内に入っていない場合に可視範囲内に移動する
        /// </summary>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// サムネイルが可視範囲内に入っていない場合に可視範囲内に移動する
		/// </summary>
		private void EnsureVisible()
        {
			// Without a layout, or when the focus is empty or already inside the view, the call
			// only repaints.
			if (layout == null)
			{
				// このタイミングで呼び出されたのだからInvalidateが呼び出されなくても
				// 再描画しても良い。
				Refresh();
				return;
			}
            Point translate = Point.Empty;
            Rectangle focusThumbnailRect = layout.GetFocusThumbnailRect();
            // The view rectangle is in content coordinates at the scroll origin with the full
            // control size; visible bars are subtracted once scrolling is needed.
            Rectangle viewRect = new Rectangle(hScrollBar.Value,
                                          vScrollBar.Value,
                                          this.Width,
                                          this.Height);
            if (focusThumbnailRect.IsEmpty ||
                viewRect.Contains(focusThumbnailRect))
            {
				// このタイミングで呼び出されたのだからInvalidateが呼び出されなくても
				// 再描画しても良い。
				Refresh();
                return;
            }
            // The focus rectangle grows by the thumbnail spacing on every side so the item is not
            // scrolled flush to the edge.
            focusThumbnailRect.Inflate(thumbnailLayoutInfos[CurrentThumbnailSizeIndex].ThumbnailSpaceSize);
            if (vScrollBar.Visible) viewRect.Width -= vScrollBar.Width;
            if (hScrollBar.Visible) viewRect.Height -= hScrollBar.Height;
            // Overflow at the bottom, else at the right, sets the shift; overshooting at the top
            // or left then wins. E.g. view 0..284 and grown focus 280..420 scroll down by 136.
            if (focusThumbnailRect.Bottom > viewRect.Bottom)
            {
                translate.Y = focusThumbnailRect.Bottom - viewRect.Bottom;
            }
            else if (focusThumbnailRect.Right > viewRect.Right)
            {
                translate.X = focusThumbnailRect.Right - viewRect.Right;
            }
            if (focusThumbnailRect.Top - translate.Y < viewRect.Top)
            {
                translate.Y = focusThumbnailRect.Top - viewRect.Top;
            }
            else if (focusThumbnailRect.Left - translate.X < viewRect.Left)
            {
                translate.X = focusThumbnailRect.Left - viewRect.Left;
            }
            // 標準モードでは横のスクロールは行わない
            if (layout is DAPStandardThumbnailLayout)
            {
                translate.X = 0;
            }
            vScrollBar.Offset(translate.Y);
            hScrollBar.Offset(translate.X);
            // When no offset was applied nothing else triggers a repaint, so Refresh is called
            // directly.
            if (translate.X == 0 && translate.Y == 0)
            {
				// vScrollBar.Offetのvalue番値変化に応じてinvalidateが走らなかった場合にRefresh
				Refresh();
			}
        }
        /// <summary>
        /// 選択されたサムネイルを移動する処理
        /// </summary>
		/// <param name="index">挿入位置</param>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// 選択されたサムネイルを移動する処理
		/// </summary>
		/// <param name="index">挿入位置</param>
		private void MoveSelectedThumbnail(int index)
        {
            if (layout != null)
            {
                layout.MoveSelectedThumbnail(index);
            }
        }
        /// <summary>
        /// 指定方向に移動できるか確認する
        /// </summary>
        /// <param name="clickedGo">指定方向</param>
        /// <returns>移動できる場合は、正真</returns>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
        /// 指定方向に移動できるか確認する
        /// </summary>
        /// <param name="clickedGo">指定方向</param>
        /// <returns>移動できる場合は、正真</returns>
		private bool ChangeFocusImageEnabled(DAPClickedGo clickedGo)
        {
            // Up shares the Prev control and Down the Next control; Current, MoveTo, FileTo and
            // other values are always allowed.
            if ((clickedGo == DAPClickedGo.First && !goFirstControl.Enabled) ||
                ((clickedGo == DAPClickedGo.Prev || clickedGo == DAPClickedGo.Up) && !goPrevControl.Enabled) ||
                ((clickedGo == DAPClickedGo.Next || clickedGo == DAPClickedGo.Down) && !goNextControl.Enabled) ||
                (clickedGo == DAPClickedGo.Last && !goLastControl.Enabled))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 指定方向にフォーカスを移す
        /// </summary>
        /// <param name="clickedGo">指定方向</param>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// 指定方向にフォーカスを移す
		/// </summary>
		/// <param name="clickedGo">指定方向</param>
		private void ChangeFocusImage(DAPClickedGo clickedGo)
        {
            // Focus moves are dropped while the layout manager forbids them; otherwise they take
            // the same path as Go button clicks.
            if (!DAPLayoutManager.Instance.CanChangeFocusImage)
            {
                return;
            }
            NotifyClickedGo(clickedGo,string.Empty,false);
        }
        /// <summary>
        /// 移動する
        /// </summary>
        /// <param name="focusImage">移動するサムネイル</param>
        /// <param name="keepSelection">選択状態を保持するか</param>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// 移動する
		/// </summary>
		/// <param name="focusImage">移動するサムネイル</param>
		/// <param name="keepSelection">選択状態を保持するか</param>
		private void ChangeFocusMoveTo(DSFImage focusImage, bool keepSelection, bool ensureVisible)
        {
            // A null image is ignored; the view repaints, with or without scrolling to the focus,
            // before the deferred file action runs.
            if (focusImage == null)
            {
                return;
            }
			Action changeFocusMoveTo = () =>
			{
				if (layout != null)
				{
					Action doFileFocus;
					layout.ChangeFocusMoveTo(focusImage.ThumbnailID, keepSelection, false, out doFileFocus);
					if (ensureVisible)
					{
						EnsureVisible();
					}
					else
					{
						Refresh();
					}
					doFileFocus();
				}
			};
			if (InvokeRequired)
			{
				BeginInvoke(changeFocusMoveTo);
			}
			else
			{
				changeFocusMoveTo();
			}
        }
        #region DragDrop
        /// <summary>
        /// Drag And Drop を実行
        /// </summary>
        /// <param name="pointInControl">コントロール内のカーソルの位置</param>
        private bool StartDragDrop(Point pointInControl)
        {
            // The local array named thumbnailList holds the controller's selection, not the field.
            bool drawFlag = false;
            // ドラッグする情報をパスのリストにする
            DSFImage[] thumbnailList = mainController.EventGetSelectedThumbnailList.Request();
            List<string> pathList = new List<string>();
            Array.ForEach(thumbnailList, i =>
            {
                if (i != null)
                {
                    // A movie contributes every chained part and each part's thumbnail file when
                    // it exists; a still image contributes itself, its child and its thumbnail
                    // file when that exists.
                    if (i.IsMovieFile)
                    {
                        DSFImage movie;
                        for (movie = i; movie != null; movie = movie.NextMovie)
                        {
                            pathList.Add(movie.GetFullName());
                            string lhdPath = movie.ThmFullName;
                            if (JALLETORUtility.FileExists(lhdPath))
                            {
                                pathList.Add(lhdPath);
                            }
                        }
                        return;
                    }
                    {
                        pathList.Add(i.FullName);
                        DSFImage child = i.Child;
                        if (child != null)
                        {
                            pathList.Add(child.FullName);
                        }
                        string lhdPath = i.ThmFullName;
                        if (JALLETORUtility.FileExists(lhdPath))
                        {
                            pathList.Add(lhdPath);
                        }
                    }
                }
            });

            // With nothing to drag no drag starts and false is returned.
            if (pathList.Count > 0)
            {
                try
                {
                    // DataObjectにファイルドロップ形式でパスのリスト格納
                    DataObject data = new DataObject();
                    // The payload carries the file paths plus two flags: that it comes from this
                    // thumbnail view, and whether it comes from a collection, which GetDropEffects
                    // and DragDrop read.
                    data.SetData(DataFormats.FileDrop, pathList.ToArray());
                    data.SetData(JALLETORConst.IsDragFromThumbnail, true);

                    // DataObjectにコレクション以外へドロップ可能かどうかを格納する
                    bool isDragFromCollectionThumbnail = mainController.IsCollectionSelected;
                    // A collection source only allows copying, since the flag limits allowed
                    // effects to Copy.
                    data.SetData(JALLETORConst.IsDragFromCollectionThumbnail, isDragFromCollectionThumbnail);
                    // 表示するドラッグイメージ
                    Bitmap dragImage = null;
                    try
                    {
                        // ドラッグドロップが許可されている時
                        DragDropEffects allowdEffects = isDragFromCollectionThumbnail ? DragDropEffects.Copy : (DragDropEffects.Copy | DragDropEffects.Move);

                        // 表示するドラッグイメージを作成する
                        dragImage = CreateDragBitmap((pathList.Count >= 2));

                        // ドラッグイメージを作成できた時
                        if (dragImage != null)
                        {
                            // ドラッグイメージのフォームを作成する
                            using (draggingWindow = new DAPDraggingWindow(dragImage, Cursor.Position, new Point(-dragImage.Width / 2, -dragImage.Height / 2)))
                            {
                                // ドラッグイメージのフォームを表示する
                                draggingWindow.Show();
                                try
                                {
                                    // The controller is told a drag is in progress around
                                    // DoDragDrop, which blocks until the drop ends.
                                    mainController.IsThumbnailDrag(true);

                                    // For a supported focused movie, the movie controller is
                                    // switched to image mode before the drag and restored
                                    // afterwards; in the four thumbnail layouts only when the
                                    // preview shows the same movie as the dragged one, in other
                                    // layouts always.
                                    if (this.mainController.movieController != null)
                                    {
                                        DSFImage image = this.mainController.FocusThumbnail;
                                        if ((image != null) && this.mainController.movieController.IsSelnevelSupportMovie(image,false))
                                        {
                                            DAPLayoutType type = DAPLayoutManager.Instance.CurrentLayoutType;
                                            if (type == DAPLayoutType.MainThumbnailMulti ||
                                                type == DAPLayoutType.MainThumbnailSingle ||
                                                type == DAPLayoutType.TetherThumbnailMulti||
                                                type == DAPLayoutType.TetherThumbnailSingle)                                
                                            {
                                                if (DAPLayoutManager.Instance.IsPreviewWindowMovieImageCompareToDragMovieImage)
                                                {
                                                    this.mainController.movieController.InitVppControlerForImage();
                                                }
                                            }
                                            else
                                            {
                                                this.mainController.movieController.InitVppControlerForImage();
                                            }
                                        }
                                    }

                                    // ドラッグ出来た時はtrue、出来なかった時はfalseを取得する
                                    drawFlag = (DoDragDrop(data, allowdEffects) !=  DragDropEffects.None);
                                    // The controller's drag state is cleared after DoDragDrop
                                    // returns normally.
                                    mainController.IsThumbnailDrag(false);
                                }
                                finally
                                {
                                    if (mainController.movieController != null)
                                    {
                                        DSFImage image = this.mainController.FocusThumbnail;
                                        if ((image != null) && this.mainController.movieController.IsSelnevelSupportMovie(image,false))
                                        {
                                            DAPLayoutType type = DAPLayoutManager.Instance.CurrentLayoutType;
                                            if (type == DAPLayoutType.MainThumbnailMulti ||
                                                type == DAPLayoutType.MainThumbnailSingle ||
                                                type == DAPLayoutType.TetherThumbnailMulti||
                                                type == DAPLayoutType.TetherThumbnailSingle)                                
                                            {
                                                if (DAPLayoutManager.Instance.IsPreviewWindowMovieImageCompareToDragMovieImage)
                                                {
                                                    this.mainController.movieController.FocusedImage = this.mainController.FocusThumbnail;
                                                    this.mainController.movieController.InitVppControler();
                                                }
                                            }
                                            else
                                            {
                                                this.mainController.movieController.FocusedImage = this.mainController.FocusThumbnail;
                                                this.mainController.movieController.InitVppControler();
                                            }
                                        } 
                                    }
                                    // ドラッグイメージのフォームを画面上に残さないようにする
                                    this.draggingWindow.Hide();
                                }
                            }
                        }
                        else
                        {
                            // Without a drag image the drag runs with no floating window.
                            drawFlag = (DoDragDrop(data, allowdEffects) !=  DragDropEffects.None);
                        }
                    }
                    finally
                    {
                        if (dragImage != null)
                        {
                            dragImage.Dispose();
                            dragImage = null;
                        }
                        draggingWindow = null;
                    }
                }
                finally
                {
                    // The insertion caret is hidden once the drag ends, whether it succeeded or
                    // threw.
                    layout.ShowDragCarret = false;
                }
            }
            // True means the drop target accepted some effect.
            return drawFlag;
        }

        /// <summary>
        /// ドラッグ中に表示するビットマップを取得する
        /// </summary>
        /// <param name="isMulti">複数項目を渡すか</param>
        /// <returns>ドラッグ中に表示するビットマップ</returns>
        private Bitmap CreateDragBitmap(bool isMulti)
        {
            // サムネイルの描画クラスやレイアウトクラスが作成されていない場合はnullを返す
            if (thumbnailDraw == null || layout == null)
            {
                // The caller then drags without an image.
                return null;
            }

            Bitmap result = null;
            try
            {
                // The focused thumbnail is drawn into a bitmap one pixel larger than the thumbnail
                // rectangle so its right and bottom edges fit.
                using (Bitmap original = new Bitmap(thumbnailDraw.ThumbnailRectangle.Width + 1, thumbnailDraw.ThumbnailRectangle.Height + 1))
                {
                    using (Graphics orgGraphics = Graphics.FromImage(original))
                    {
                        // フォーカス状態で描画する
                        thumbnailDraw.Draw(orgGraphics, mainController.FocusThumbnail, layout.GetFocusThumbnailIndex(), true,false);
                    }

                    // サムネイルを複数ドロップできる
                    if (isMulti)
                    {
                        // The stack is 16 px larger; the copies sit at offsets 16, 12 and 8 px
                        // with alpha 0.4, 0.7 and 1.0, the last and topmost being the focused
                        // rendering.
                        using (Bitmap multiSource = new Bitmap(original.Width + 16, original.Height + 16))
                        {
                            using (ImageAttributes attribute = new ImageAttributes())
                            {
                                // A new ColorMatrix starts as identity; Matrix33 scales alpha, so
                                // only transparency changes.
                                ColorMatrix colorMatrix = new ColorMatrix();
                                colorMatrix.Matrix00 = 1;
                                colorMatrix.Matrix11 = 1;
                                colorMatrix.Matrix22 = 1;
                                colorMatrix.Matrix33 = 0.4f;
                                colorMatrix.Matrix44 = 1;

                                using (Bitmap orgNF = new Bitmap(thumbnailDraw.ThumbnailRectangle.Width + 1, thumbnailDraw.ThumbnailRectangle.Height + 1))
                                {
                                    using (Graphics orgGraphicsNF = Graphics.FromImage(orgNF))
                                    {
                                        // フォーカスなし状態で描く
                                        thumbnailDraw.Draw(orgGraphicsNF, mainController.FocusThumbnail, layout.GetFocusThumbnailIndex(), false,false);
                                    }

                                    using (Graphics graphics = Graphics.FromImage(multiSource))
                                    {
                                        for (int i = 0; i < 3; i++)
                                        {
                                            attribute.SetColorMatrix(colorMatrix);
                                            graphics.DrawImage(i == 2 ? original : orgNF, new Rectangle(multiSource.Width - original.Width - 4 * i, multiSource.Height - original.Height - 4 * i,original.Width, original.Height), 0, 0,original.Width, original.Height, GraphicsUnit.Pixel, attribute);
                                            colorMatrix.Matrix33 += 0.3f;
                                        }
                                    }
                                }

                                // The whole stack is then drawn once more at 0.7 alpha.
                                result = new Bitmap(multiSource.Width, multiSource.Height);
                                using (Graphics gfx = Graphics.FromImage(result))
                                {
                                    colorMatrix.Matrix33 = 0.7f;
                                    attribute.SetColorMatrix(colorMatrix);
                                    gfx.DrawImage(multiSource, new Rectangle(0, 0, result.Width, result.Height), 0, 0, multiSource.Width, multiSource.Height, GraphicsUnit.Pixel, attribute);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A single item is drawn once at 0.7 alpha.
                        result = new Bitmap(original.Width, original.Height);
                        using(ImageAttributes attribute = new ImageAttributes())
                        {
                            attribute.SetColorMatrix(new ColorMatrix()
                            {
                                Matrix00 = 1,
                                Matrix11 = 1,
                                Matrix22 = 1,
                                Matrix33 = 0.7f,
                                Matrix44 = 1,
                            });

                            using (Graphics gfx = Graphics.FromImage(result))
                            {
                                gfx.DrawImage(original, new Rectangle(0, 0, result.Width, result.Height), 0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attribute);
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any failure returns null so the drag can go ahead without an image.
                if (result != null)
                {
                    result.Dispose();
                    result = null;
                }
            }
            return result;
        }

        /// <summary>
        /// DragDropEffectsを求める
        /// </summary>
        /// <param name="e">ドラッグ イベント引数</param>
        /// <returns>受け入れられるドロップ操作</returns>
        private DragDropEffects GetDropEffects(DragEventArgs e)
        {
            // ドラッグ開始時のマウスボタンの押下状態が左以外であれば
            if (this.dragMouseButtonsState != MouseButtons.Left)
            {
                // Only a drag that entered with exactly the left button can drop here.
                return DragDropEffects.None;
            }

            if (layout != null)
            {
                // 先頭のサムネの左上にキャレット表示をさせない
                layout.ShowDragCarret = false;
            }

            // ドロップした時のDragEventArgs.Formatsプロパティに
            // FileDrop形式が含まれていない時は受け入れず戻る
            if (!e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                return DragDropEffects.None;
            }

            // サムネイル内をドラッグして入れ替える時
            if (DAPDragDropUtility.GetDropFormatFlag(e, JALLETORConst.IsDragFromThumbnail))
            {
                // Reorders inside the view show the caret and copy from a collection, move
                // otherwise.
                if (layout != null)
                {
                    // サムネイル入れ替え時のキャレットを表示
                    layout.ShowDragCarret = true;
                }

                // コレクション内のサムネイルからのドラッグの時
                if (DAPDragDropUtility.GetDropFormatFlag(e, JALLETORConst.IsDragFromCollectionThumbnail))
                {
                    // コピー形式を受け入れる
                    return DragDropEffects.Copy;
                }
                else
                {
                    // 移動形式を受け入れる
                    return DragDropEffects.Move;
                }
            }
            else
            {
                string[] dropFileList;
                string[] dropDirectoryList;
                DAPDragDropUtility.GetDropFileDirectoryList(e, out dropFileList, out dropDirectoryList);
                // 先頭のアイテムを使用
                if (dropFileList.Length == 0)
                {
                    return DragDropEffects.None;
                }
                // Only the first dropped file decides: it needs a root and must not come from the
                // recycle bin.
                string sourceRoot = Path.GetPathRoot(dropFileList[0]);
                if (sourceRoot.IsNullOrEmpty())
                {
                    return DragDropEffects.None;
                }
                if (DAPDragDropUtility.IsDropFileFromRecycleBin(dropFileList[0]))
                {
                    return DragDropEffects.None;
                }

                // ドロップ先がコレクションの時
                if (mainController.IsCollectionSelected)
                {
                    // Collections always copy; a folder target must exist and have a root.
                    return DragDropEffects.Copy;
                }
                else if (!JALLETORUtility.DirectoryExists(viewingFolderPath))
                {
                    return DragDropEffects.None;
                }
                string destinationRoot = Path.GetPathRoot(viewingFolderPath);
                if (destinationRoot.IsNullOrEmpty())
                {
                    return DragDropEffects.None;
                }

                // Ctrlが押されている
                if ((e.KeyState & 8) == 8)
                {
                    return DragDropEffects.Copy;
                }
                // Shiftが押されている
                else if ((e.KeyState & 4) == 4)
                {
                    return DragDropEffects.Move;
                }
                // ドロップ元とドロップ先が異なるドライブかどうか
                else if (String.Compare(destinationRoot, sourceRoot, true) != 0)
                {
                    // Without Ctrl or Shift, a different root copies and the same root moves,
                    // compared case-insensitively, e.g. C:\a.jpg into D:\photos copies and into
                    // C:\photos moves.
                    return DragDropEffects.Copy;
                }
                return DragDropEffects.Move;
            }
        }
        #endregion
        /// <summary>
        /// ラパーバンド中にぶら下がっているイメージのフォーカス・選択を行う
        /// </summary>
        //-------------------------------------------------
        //-------------------------------------------------
        /// <summary>
        /// ラパーバンド中にぶら下がっているイメージのフォーカス・選択を行う
        /// </summary>
        private void SetFocusSelectImagesInRubberBand(MouseEventArgs e, Point mousePoint, out Point fullImagePoint)
        {
            // The layout ends the rubber band or click and returns the full-image point and a
            // deferred focus action; left clicks scroll the focus into view, other buttons only
            // repaint, and the action runs last.
            Action doFileFocus = () => { };
            layout.MouseUp(mousePoint, e.Button, e.Clicks, AutoScrollPosition, out fullImagePoint,out doFileFocus);

            // 左クリックの場合はフォーカスのあるサムネイルを表示範囲内に移動する
            if (e.Button==MouseButtons.Left)
            {
                EnsureVisible();
            }
            else
            {
                Refresh();
            }
            doFileFocus();
        }

		/// <summary>
		/// ビットマップ情報の更新
		/// </summary>
		/// <param name="image">入力イメージ</param>
		//-------------------------------------------------
		//-------------------------------------------------
		/// <summary>
		/// ビットマップ情報の更新
		/// </summary>
		/// <param name="image">入力イメージ</param>
		public void Invalidate(DSFImage image)
        {
            // The item's content rectangle is moved into client coordinates by the scroll offset
            // and only invalidated when it intersects Bounds; an item without a rectangle is
            // skipped. This reads layout, so one must exist.
            Rectangle rect = layout.GetThumbnailRect(image);
            if (rect != Rectangle.Empty)
            {
                rect.X -= hScrollBar.Value;
                rect.Y -= vScrollBar.Value;
                if (this.Bounds.IntersectsWith(rect))
                {
                    base.Invalidate(rect);
                }
            }
        }
        #endregion
        #region Disposable
        /// <summary>
        /// The animation timer is released along with the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                if (animationTimer != null)
                {
                    animationTimer.Dispose();
                    animationTimer = null;
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナ生成コード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容
        /// をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
			this.vScrollBar = new Selnevel.Jalletor.App.View.CustomControl.DAPVScrollbar();
            this.hScrollBar = new Selnevel.Jalletor.App.View.CustomControl.DAPHScrollbar();
            this.spacePanel = new System.Windows.Forms.Panel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // vScrollBar
            // 
            this.vScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vScrollBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.vScrollBar.BgDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Bg_Center_D;
            this.vScrollBar.BgDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Bg_Center_C;
            this.vScrollBar.BgHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Bg_Center_R;
            this.vScrollBar.BgNormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Bg_Center_N;
            this.vScrollBar.DecreDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Bg_Top_D;
            this.vScrollBar.DecreDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Bg_Top_C;
            this.vScrollBar.DecreHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Bg_Top_R;
            this.vScrollBar.DecreNormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Bg_Top_N;
            this.vScrollBar.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.vScrollBar.IncreDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Bg_Bottom_D;
            this.vScrollBar.IncreDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Bg_Bottom_C;
            this.vScrollBar.IncreHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Bg_Bottom_R;
            this.vScrollBar.IncreNormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Bg_Bottom_N;
            this.vScrollBar.LargeChange = 10;
            this.vScrollBar.Location = new System.Drawing.Point(284, 0);
            this.vScrollBar.Maximum = 100;
            this.vScrollBar.Minimum = 0;
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(16, 284);
            this.vScrollBar.SmallChange = 1;
            this.vScrollBar.TabIndex = 1;
            this.vScrollBar.ThumbDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Center_D;
            this.vScrollBar.ThumbDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Center_C;
            this.vScrollBar.ThumbHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Center_R;
            this.vScrollBar.ThumbNormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Center_N;
            this.vScrollBar.Value = 0;
            this.vScrollBar.ValueChanged += new System.Action<decimal>(this.scrollBar_ValueChanged);
            // 
            // hScrollBar
            // 
            this.hScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.hScrollBar.BgDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Bg_Middle_D;
            this.hScrollBar.BgDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Bg_Middle_C;
            this.hScrollBar.BgHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Bg_Middle_R;
            this.hScrollBar.BgNormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Bg_Middle_N;
            this.hScrollBar.DecreDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Bg_Left_D;
            this.hScrollBar.DecreDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Bg_Left_C;
            this.hScrollBar.DecreHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Bg_Left_R;
            this.hScrollBar.DecreNormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Bg_Left_N;
            this.hScrollBar.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.hScrollBar.IncreDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Bg_Right_D;
            this.hScrollBar.IncreDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Bg_Right_C;
            this.hScrollBar.IncreHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Bg_Right_R;
            this.hScrollBar.IncreNormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Bg_Right_N;
            this.hScrollBar.LargeChange = 10;
            this.hScrollBar.Location = new System.Drawing.Point(0, 284);
            this.hScrollBar.Maximum = 100;
            this.hScrollBar.Minimum = 0;
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.Size = new System.Drawing.Size(284, 16);
            this.hScrollBar.SmallChange = 1;
            this.hScrollBar.TabIndex = 0;
            this.hScrollBar.ThumbDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Middle_D;
            this.hScrollBar.ThumbDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Middle_C;
            this.hScrollBar.ThumbHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Middle_R;
            this.hScrollBar.ThumbNormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Scroll_Middle_N;
            this.hScrollBar.Value = 0;
            this.hScrollBar.ValueChanged += new System.Action<decimal>(this.scrollBar_ValueChanged);
            // 
            // spacePanel
            // 
            this.spacePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.spacePanel.Location = new System.Drawing.Point(284, 284);
            this.spacePanel.Name = "spacePanel";
            this.spacePanel.Size = new System.Drawing.Size(16, 16);
            this.spacePanel.TabIndex = 2;
            // 
            // DAPThumbnailView
            // 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.Controls.Add(this.vScrollBar);
			this.Controls.Add(this.hScrollBar);
			this.Controls.Add(this.spacePanel);
			this.DoubleBuffered = true;
			this.Name = "DAPThumbnailView";
			this.Size = new System.Drawing.Size(300, 300);
			this.Tag = "サムネイル";
			this.SizeChanged += new System.EventHandler(this.DAPThumbnailView_SizeChanged);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.DAPThumbnailView_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.DAPThumbnailView_DragEnter);
			this.DragOver += new System.Windows.Forms.DragEventHandler(this.DAPThumbnailView_DragOver);
			this.DragLeave += new System.EventHandler(this.DAPThumbnailView_DragLeave);
			this.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.DAPThumbnailView_QueryContinueDrag);
			this.Enter += new System.EventHandler(this.DAPThumbnailView_Enter);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DAPThumbnailView_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DAPThumbnailView_KeyUp);
			this.Leave += new System.EventHandler(this.DAPThumbnailView_Leave);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DAPThumbnailView_MouseDown);
			this.MouseLeave += new System.EventHandler(this.DAPThumbnailView_MouseLeave);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DAPThumbnailView_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DAPThumbnailView_MouseUp);
			this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.DAPThumbnailView_PreviewKeyDown);
			this.ResumeLayout(false);
		}

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its value is the horizontal content offset used by ViewportOffset, OnPaint and
        /// EnsureVisible.
        /// </summary>
        private Selnevel.Jalletor.App.View.CustomControl.DAPHScrollbar hScrollBar;
        /// <summary>
        /// Its value is the vertical content offset; its ValueChanged triggers the repaint in
        /// scrollBar_ValueChanged.
        /// </summary>
        private Selnevel.Jalletor.App.View.CustomControl.DAPVScrollbar vScrollBar;
        /// <summary>
        /// Fills the corner between the two bars in Both layouts, sized and placed by
        /// SetThumbnailLayout.
        /// </summary>
        private System.Windows.Forms.Panel spacePanel;
        /// <summary>
        /// Its Tag holds the ulong ID of the thumbnail whose text is shown, or null after a clear.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        #endregion
    }
}
