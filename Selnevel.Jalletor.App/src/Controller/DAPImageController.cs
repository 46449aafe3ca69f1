/*
 * Ties one preview image control to the preview process that feeds it, and to an HDR view
 * controller when an HDR view manager instance exists. The constructor builds the DAPImage first,
 * hands it to the HDR manager, and then loads saved settings for crop guides, copy stamp and
 * brush. It then sets up timers and context menu items and finally registers itself with the
 * layout manager. The public event fields are the controller's only link to its owner: "Request"
 * fields ask the owner for data such as window type, display type or focus state, and the rest
 * send notifications. Most properties are computed on each read from PreviewProcess, and each one
 * yields false or Rectangle.Empty while no process or development parameter is attached. Dispose
 * tears down in a fixed order: process handlers, context menus, the HDR controller, the image, the
 * locks and the timers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View.ImagePreview.MouseEvent;
using Selnevel.Jalletor.App.View.View.ImagePreview.Overlay;
using Selnevel.Jalletor.App.View.View.ImagePreviewBar;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dcf.Utility;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.HDR;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.Dsf.Utility;
using Resources = DAPStrings.Properties.Resources;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    /// DAP の画像コントロールクラス.
    /// </summary>
    public partial class DAPImageController : IDisposable
    {
        #region .ctor

        /// <summary>
        /// 分割表示パディングタイプ.
        /// </summary>
        private JALLETORSplitPaddingType paddingType = JALLETORSplitPaddingType.SplitPaddingTypeNone;

        /// <summary>
        /// 分割表示パディングサイズ.
        /// </summary>
        private int paddingSize = 0;

        /// <summary>
        /// 現像パラメーター.
        /// </summary>
        private DSFPreviewDevelopParam previewDevelopParam;

        /// <summary>
        /// マウスイベント用インスタンス.
        /// </summary>
        private IPreviewMouseEvent mouseEventIF;

        /// <summary>
        /// 特殊モード用マウスイベント用インスタンス.
        /// </summary>
        private IPreviewMouseEvent mouseEventIFSpecialCursorMode;

        /// <summary>
        /// 強制的に移動するスペースキーが押された前のカーソルデータ
        /// </summary>
        private Cursor prevSpaceKeyDownCursor = null;

        /// <summary>
        /// 強制的に移動するスペースキーが押された状態でのコピースタンプのオーバーレイ
        /// </summary>
        private DAPCopyStampCircleCursorOverlay spaceKeyDownCopyStampOverlay = null;

        /// <summary>
        /// 縦位置優先連続撮影クイックチェックモードでのみ表示するAFフレームが表示されているか
        /// </summary>
        private bool visibleAFFrameOnQuickCheckMode = false;

        /// <summary>任意回転角度</summary>
        private double arbitraryAngle = 0;

        /// <summary>円形領域情報</summary>
        private JalletorCircularInfo circularInfo;

        /// <summary>コピースタンプモード</summary>
        private DAPCopyStampMode copyStampMode = DAPCopyStampMode.None;

        #region コンテキストメニュー関連 Start.

        /// <summary>
        /// 通常用のコンテキストメニュー情報.
        /// </summary>
        private Tuple<ContextMenuStrip, DAPContextMenu[]> contextMenuInfoNomal = null;

        /// <summary>
        /// クイックチェック時用のコンテキストメニュー情報.
        /// </summary>
        private Tuple<ContextMenuStrip, DAPContextMenu[]> contextMenuInfoQct = null;

        /// <summary>
        /// トリミング中のコンテキストメニュー情報.
        /// </summary>
        private Tuple<ContextMenuStrip, DAPContextMenu[]> contextMenuInfoTrimming = null;

        /// <summary>
        /// 通常用のメニュー.
        /// </summary>
        private DAPContextMenuOpenSecondWindow openSecondWindowMenuNormal = null;

        /// <summary>
        /// クイックチェック時用のメニュー.
        /// </summary>
        private DAPContextMenuOpenSecondWindow openSecondWindowMenuQct = null;

        /// <summary>
        /// トリミング中用のメニュー.
        /// </summary>
        private DAPContextMenuOpenSecondWindow openSecondWindowMenuTrimming = null;

        /// <summary>
        /// プレビュー画像の表示形式を表すメニュー.
        /// </summary>
        private DAPContextMenuVisiblePreviewControlPanel previewControlPanelMenu = null;

        /// <summary>
        /// セカンドウィンドウ画像の拡大率を表すメニュー.
        /// </summary>
        private DAPContextMenuSecondWindowScale secondWindowScaleMenu = null;

        #endregion コンテキストメニュー関連 Start.

        #region レイテンシ測定用 Start.

        /// <summary>
        /// PreviewProcess で発生する notify メッセージのログ出力を行うか
        /// </summary>
        private bool PreviewProcessPropertyFlag = false;

        #endregion レイテンシ測定用 End.

        /// <summary>部分調整モードか</summary>
        public bool isPartAdjustmentMode;

        /// <summary>スクロールバー表示イベント</summary>
        public DAPEventRequestNotify<DAPImageController, bool> EventShowScrollBar;

        /// <summary>ズームモード変更イベント</summary>
        public DAPEventRequestNotify<DAPImageController, Point> EventZoomModeChanged;

        /// <summary>プレビューからナビゲーターへの通知イベント</summary>
        public DAPEventRequestNotify<Rectangle, Rectangle, Rectangle, float, ulong> EventPreviewToNavigator;

        /// <summary>表示位置変更イベント</summary>
        public DAPEventRequestNotify<DAPImageController, Rectangle, Rectangle, DSFPreviewActionType, bool> EventPositionChanged;

        /// <summary>表示位置を同期するかを取得するイベント</summary>
        public DAPEventRequestNotifyWithResult<bool> EventIsSyncPosition;

        /// <summary>同期表示位置の比率を取得するイベント</summary>
        public DAPEventRequestNotifyWithResult<DAPImageController, PointF> EventGetSyncPreviewPositionRatio;

        /// <summary>コピースタンプモード設定イベント</summary>
        public DAPEventRequestNotify<DAPCopyStampMode> EventCopyStampSetMode;

        /// <summary>コピースタンプ半径変更イベント</summary>
        public DAPEventRequestNotify<int> EventCopyStampRadiusChanged;

        /// <summary>部分調整のぼかし量変更イベント</summary>
        public DAPEventRequestNotify<int> EventPartAdjustmentFeatherChanged;

        /// <summary>部分調整のグループ状態イベント</summary>
        public DAPEventRequestNotify<bool[], bool[]> EventPartAdjustmentGroupState;

        /// <summary>コピースタンプの機能可否イベント</summary>
        public DAPEventRequestNotify<bool, bool, bool, bool, bool> EventCopyStampCapability;

        /// <summary>トリミング範囲比率プロパティ設定イベント</summary>
        public DAPEventRequestNotify<Rectangle, bool, bool, bool> EventSetImageCropAreaRaitoProperty;

        /// <summary>スモールウィンドウボタン選択変更イベント</summary>
        public DAPEventRequestNotify<bool> EventSmallWindowButtonSelectChanged;

        /// <summary>プレビュー上のマウス移動イベント</summary>
        public DAPEventRequestNotify<Point> EventPreviewMouseMove;

        /// <summary>クリックホワイトバランス/RGBガンマモード変更イベント</summary>
        public DAPEventRequestNotify<DSFClickType> EventClickWhiteBalanceRGBGammaModeChanged;

        /// <summary>クリックホワイトバランス/RGBガンマモード取得イベント</summary>
        public DAPEventRequestNotifyWithResult<DSFClickType> EventGetClickWhiteBalanceRGBGammaMode;

        /// <summary>クリックホワイトバランス/RGBガンマ設定イベント</summary>
        public DAPEventRequestNotify<DSFClickType, DSFProcessObject, Point, bool, bool> EventSetClickWhiteBalanceRGBGamma;

        /// <summary>マウス位置のXY座標とRGB値設定イベント</summary>
        public DAPEventRequestNotify<bool, Point, uint, uint, uint> EventSetMousePointXYRGB;

        /// <summary>プレビュー特殊モード取得イベント</summary>
        public DAPEventRequestNotifyWithResult<DAPPreviewSpecialMode> EventGetPreviewSpecialMode;

        /// <summary>トリミング・角度調整の任意角度変更イベント</summary>
        public DAPEventRequestNotify<double, Rectangle, bool, bool, bool> EventCropRotateChangeArbitraryAngle;

        /// <summary>ウィンドウ種別取得イベント</summary>
        public DAPEventRequestNotifyWithResult<DAPWindowType> EventGetWindowType;

        /// <summary>プレビューのフォーカス画像変更イベント</summary>
        public DAPEventRequestNotify<DAPImageController> EventChangePreviewFocusImage;

        /// <summary>プレビューのフォーカス変更イベント</summary>
        public DAPEventRequestNotify<DAPImageController> EventPreviewFocusChanged;

        /// <summary>フォーカス画像を持つかを取得するイベント</summary>
        public DAPEventRequestNotifyWithResult<ulong, bool> EventHasFocusImage;

        /// <summary>フォーカスサムネイルのインデックス取得イベント</summary>
        public DAPEventRequestNotifyWithResult<int> EventGetFocusThumbnailIndex;

        /// <summary>サムネイル数取得イベント</summary>
        public DAPEventRequestNotifyWithResult<int> EventGetThumbnailCount;

        /// <summary>プレビュー準備完了イベント</summary>
        public DAPEventRequestNotify EventPreviewSetupCompleted;

        /// <summary>プレビュープロセス作成前イベント</summary>
        public DAPEventRequestNotifyWithResult<DSFImageObject> EventCreateBeforePreviewProcess;

        /// <summary>アクティブウィンドウかを取得するイベント</summary>
        public DAPEventRequestNotifyWithResult<bool> EventIsActiveWindow;

        /// <summary>サムネイル更新イベント</summary>
        public DAPEventRequestNotify EventRefreshThumbnail;

        /// <summary>システムモニタープロファイル変更イベント</summary>
        public DAPEventRequestNotify<DAPMonitorProfileWindowType, bool> EventChangeSystemMonitorProfile;

        /// <summary>プレビューコントロールパネル取得イベント</summary>
        public DAPEventRequestNotifyWithResult<DAPImageBarView> EventGetPreviewControlPanel;

        /// <summary>プレビュー画像の拡大率変更イベント</summary>
        public DAPEventRequestNotify<float> EventChangePreviewImageScale;

        /// <summary>プレビュー表示形式取得イベント</summary>
        public DAPEventRequestNotifyWithResult<DAPPreviewDisplayType> EventGetPreviewDisplayType;

        /// <summary>グリッド表示状態取得イベント</summary>
        public DAPEventRequestNotifyWithResult<bool> EventGetGridVisible;

        /// <summary>グリッド間隔取得イベント</summary>
        public DAPEventRequestNotifyWithResult<int> EventGetGridInterval;

        /// <summary>AFフレーム表示状態取得イベント</summary>
        public DAPEventRequestNotifyWithResult<bool> EventGetAFFrameVisible;

        /// <summary>AFフレームの合焦のみ表示状態取得イベント</summary>
        public DAPEventRequestNotifyWithResult<bool> EventGetAFFrameFocusOnly;

        /// <summary>プレビューのレシピ情報取得イベント</summary>
        public DAPEventRequestNotifyWithResult<string> EventGetPreviewPropertyRecipe;

        /// <summary>プレビューの撮影情報取得イベント</summary>
        public DAPEventRequestNotifyWithResult<string> EventGetPreviewPropertyExif;

        /// <summary>HEVCデコーダーの有無取得イベント</summary>
        public DAPEventRequestNotifyWithResult<bool> EventGetSystemPropertyDataHasHEVCDecoder;

        /// <summary>通常用コンテキストメニュー取得イベント</summary>
        public DAPEventRequestNotifyWithResult<Tuple<ContextMenuStrip, DAPContextMenu[]>> EventGetContextMenuStripNomal;

        /// <summary>クイックチェック時用コンテキストメニュー取得イベント</summary>
        public DAPEventRequestNotifyWithResult<Tuple<ContextMenuStrip, DAPContextMenu[]>> EventGetContextMenuStripQct;

        /// <summary>トリミング中用コンテキストメニュー取得イベント</summary>
        public DAPEventRequestNotifyWithResult<Tuple<ContextMenuStrip, DAPContextMenu[]>> EventGetContextMenuStripTrimming;

        /// <summary>コンテキストメニューからの画像回転イベント</summary>
        public DAPEventRequestNotify<ulong, bool> EventContextMenuRotateImage;

        /// <summary>コンテキストメニューからのチェックマーク設定イベント</summary>
        public DAPEventRequestNotify<ulong, int> EventContextMenuSetCheckmark;

        /// <summary>コンテキストメニューからのレーティング設定イベント</summary>
        public DAPEventRequestNotify<ulong, int> EventContextMenuSetRating;

        /// <summary>コンテキストメニューからのレシピ全コピーイベント</summary>
        public DAPEventRequestNotify<ulong> EventContextMenuRecipeFullCopy;

        /// <summary>コンテキストメニューからのレシピ選択コピーイベント</summary>
        public DAPEventRequestNotify<ulong, bool> EventContextMenuRecipeSelectCopy;

        /// <summary>コンテキストメニューからのレシピ貼り付けイベント</summary>
        public DAPEventRequestNotify<ulong> EventContextMenuRecipePaste;

        /// <summary>コンテキストメニューからのレシピ保存イベント</summary>
        public DAPEventRequestNotify<ulong> EventContextMenuRecipeSave;

        /// <summary>コンテキストメニューからのレシピ読み込みイベント</summary>
        public DAPEventRequestNotify<ulong> EventContextMenuRecipeRead;

        /// <summary>コンテキストメニューからのトリミング情報クリアイベント</summary>
        public DAPEventRequestNotify<ulong> EventContextMenuClearCropInfo;

        /// <summary>コンテキストメニューからのトリミング情報復元イベント</summary>
        public DAPEventRequestNotify<ulong> EventContextMenuRevertCropInfo;

        /// <summary>クイックチェックパレットの拡大率取得イベント</summary>
        public DAPEventRequestNotifyWithResult<float> EventGetQuickCheckPaletteRatio;

        /// <summary>HDRビューに描画できるかを取得するイベント</summary>
        public DAPEventRequestNotifyWithResult<DSFPreviewProcess, bool> EventCanDrawToHDRView;

        /// <summary>破棄済みか</summary>
        private bool disposed;

        /// <summary>スクロールバー表示用ロック</summary>
        private ReaderWriterLockSlim showScrollBarLock = new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion);

        /// <summary>プレビュー入れ替え用ロック</summary>
        private ReaderWriterLockSlim previewExchangeLock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

        /// <summary>トリミング枠線を描画するか</summary>
        private bool drawBorderLine = true;

        /// <summary>トリミング範囲外の不透明度</summary>
        private int outerCropRectOpacity = 128;

        /// <summary>トリミング時にグリッドを描画するか</summary>
        private bool drawGrid = true;

        /// <summary>トリミング時のグリッド間隔</summary>
        private int cropGridInterval = 32;

        /// <summary>画像の描画位置</summary>
        private Point drawImagePoint = Point.Empty;

        /// <summary>中心点のオフセット</summary>
        private PointF centerPointOffset = PointF.Empty;

        /// <summary>トリミング・角度調整情報をクリアするか</summary>
        private bool clearCropRotateInfo = true;

        /// <summary>アニメーション用タイマー</summary>
        private DCFAnimationTimer animationTimer = new DCFAnimationTimer();

        /// <summary>ファイル名非表示用タイマー</summary>
        private System.Timers.Timer fileNameHideTimer = new System.Timers.Timer();

        /// <summary>部分調整非表示用タイマー</summary>
        private System.Timers.Timer partAdjustmentHideTimer = new System.Timers.Timer();

        /// <summary>
        /// Menu items and separators are built once per controller and reused. The constructor sets
        /// each one's Tag to this controller, so code that holds only the item can get back to the
        /// controller that owns it.
        /// </summary>
        private ToolStripMenuItem menuItemPreviewControlPanel = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemPlayOrPause = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemBackward = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemForward = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemRotateLeft = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemRotateRight = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemSaveMovie = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemImageInfo = new ToolStripMenuItem();
        private ToolStripSeparator toolStripSeparator1 = new ToolStripSeparator();
        private ToolStripSeparator toolStripSeparator2 = new ToolStripSeparator();
        private ToolStripSeparator toolStripSeparator3 = new ToolStripSeparator();
        private ToolStripSeparator toolStripSeparator4 = new ToolStripSeparator();

        /// <summary>オーバーレイ操作用ロックオブジェクト</summary>
        private object overlayLock = new object();

        /// <summary>画像の拡大率を変更できるか</summary>
        private bool enableChangeImageRatio = true;

        /// <summary>
        /// DAPImageController の新しいインスタンスを初期化します.
        /// </summary>
        public DAPImageController()
        {
            // Image must exist before the HDR controller is requested, because CreateController
            // takes it and the overlay handlers below are bound to its methods.
            Image = new DAPImage();
            // The null-conditional means that with no HDR manager instance, hdrViewController
            // stays null and all HDR wiring is skipped. Every later use has to check for null, as
            // Dispose does.
            this.hdrViewController = DSFHDRViewManager.Instance?.CreateController(Image);
            if (this.hdrViewController != null)
            {
                // Dispose removes both of these handlers before it disposes the controller, so
                // each subscription made here has a matching removal there.
                this.hdrViewController.CanHDRImageDisplayChanged += OnCanHDRImageDisplayChanged;
                this.hdrViewController.IsHDRSupportedMonitorChanged += OnIsHDRSupportedMonitorChanged;

                // Forwards the HDR view's overlay paint and render callbacks to the image's own
                // handlers, so overlays also appear when the picture is drawn through the HDR
                // view. Dispose removes them only while Image is still non-null.
                hdrViewController.PaintOverlay += Image.PaintOverlayForHDRView;
                hdrViewController.RenderOverlay += Image.RenderOverlayForHDRView;
                hdrViewController.EnableAutoUpdateVisible = true;
                hdrViewController.EnableHDRProcessModeIcon = true;
                // The saved setting is an index into DAPBackgroundColorComboBox.ColorList. The
                // same index sets Image.BackColor below, so the HDR view and the normal image
                // start with the same background.
                hdrViewController.BackgroundColor = DAPBackgroundColorComboBox.ColorList[Settings.Default.SettingDlgImageBGColor];
                hdrViewController.EnableOverlayWindow = true;
            }
            // Set whether or not an HDR controller exists, so the plain image always gets the
            // configured background.
            Image.BackColor = DAPBackgroundColorComboBox.ColorList[Settings.Default.SettingDlgImageBGColor];
            // プレビュー画面の背景色を表示設定画像背景色用Colorに設定.

            drawBorderLine = Settings.Default.ToolPaletteTrimRotateVisibleBorderLine;
            // Multiplying by 2.55 turns the stored opacity into an alpha value. For example, a
            // stored 50 gives 127.5, and the int cast truncates it to 127.
            outerCropRectOpacity = (int)(Settings.Default.ToolPaletteTrimRotateBorderLineOpacity * 2.55f);
            // The grid flag and interval only replace the field initializers (true and 32) once
            // the settings have loaded, so the saved values always win.
            drawGrid = Settings.Default.ToolPaletteTrimRotateVisibleGrid;
            cropGridInterval = Settings.Default.ToolPaletteTrimRotateGridDistance;

            // The copy stamp source-fixing mode, pen type and radius, and the brush radius and
            // feather, all start from the tool palette settings instead of fixed defaults.
            copyStampEnableFixedPosition = Settings.Default.ToolPaletteCopyStampFixSourcePosition;                
            copyStampUseBrush = Settings.Default.ToolPaletteCopyStampPenTypeBrush;
            copyStampRadius = Settings.Default.ToolPaletteCopyStampRadius;
            brushRadius = Settings.Default.ToolPaletteBrushRadius;
            brushFeather = Settings.Default.ToolPaletteBrushFeather;

            // Runs after Image and the settings fields are ready, and before the image's notify
            // handlers are attached on the next line.
            InitImageControllerNotifyEventHandler();

            // Its counterpart, RemoveImageNotifyEventHandler, runs in Dispose just before Image is
            // cleared. Both must stay paired to the same Image instance.
            AddImageNotifyEventHandler();
            
            // ClickWhiteBalance_RGBGammaMode設定反映.            
            IsSingleClickChangeZoomMode = Settings.Default.SettingDlgChangeFitZoomOperationSingleClick; 

            // アニメーションさせるタイマーの設定.
            animationTimer.FrameInterval = 20;
            // Tick is attached after FrameInterval is set, so the first tick already uses the 20
            // interval.
            animationTimer.Tick += animationTimer_Tick;

            // アイコン情報非表示用タイマーのイベント登録
            fileNameHideTimer.AutoReset = false;
            // With AutoReset false, the timer fires once, 2000 ms after each Start, and must be
            // started again for another hide. No SynchronizingObject is set here, so Elapsed is
            // raised on a thread-pool thread rather than the UI thread.
            fileNameHideTimer.Interval = 2000;
            // fileNameHiddenTimer_Elapsed runs off the UI thread for the reason given above. Any
            // control access in it has to be marshalled back to the UI thread.
            fileNameHideTimer.Elapsed += new ElapsedEventHandler(fileNameHiddenTimer_Elapsed);

            // パート調整非表示用タイマーのイベント登録
            partAdjustmentHideTimer.AutoReset = false;
            // Same single-shot pattern as the file-name timer, but with a 5000 ms delay. Its
            // Elapsed handler also runs on a thread-pool thread.
            partAdjustmentHideTimer.Interval = 5000;
            // Dispose disposes this timer and sets the field to null. Code that restarts it later
            // must allow for that.
            partAdjustmentHideTimer.Elapsed += new ElapsedEventHandler(partAdjustmentHideTimer_Elapsed);

            // Every item and separator created above gets the same Tag. A handler shared by
            // several controllers can therefore tell which controller's menu was used.
            menuItemPreviewControlPanel.Tag = this;
            menuItemPlayOrPause.Tag = this;
            menuItemBackward.Tag = this;
            menuItemForward.Tag = this;
            menuItemRotateLeft.Tag = this;
            menuItemRotateRight.Tag = this;
            menuItemSaveMovie.Tag = this;
            menuItemImageInfo.Tag = this;
            toolStripSeparator1.Tag = this;
            toolStripSeparator2.Tag = this;
            toolStripSeparator3.Tag = this;
            toolStripSeparator4.Tag = this;
            // メニュー名を設定
            menuItemPreviewControlPanel.Text = Resources.LOCAL0114;   // プレビューコントロールパネルを表示
            // Text comes from the shared string resources, so each menu label follows the resource
            // culture in effect when the controller is constructed.
            menuItemPlayOrPause.Text = Resources.LOCAL1380;   // 再生/一時停止
            menuItemBackward.Text = Resources.LOCAL1379;          // 戻る
            menuItemForward.Text = Resources.LOCAL1381;           // 進む
            menuItemRotateLeft.Text = Resources.LOCAL0155;       // 左に90度回転
            menuItemRotateRight.Text = Resources.LOCAL0156;      // 右に90度回転
            menuItemSaveMovie.Text = Resources.LOCAL1387_E;      // 映像を書き出し
            menuItemImageInfo.Text = Resources.LOCAL0079;         // 撮影情報

            // メニュー名に追加するショートカットキーを設定
            menuItemPreviewControlPanel.ShortcutKeys = (Keys.L | Keys.Control | Keys.Alt);
            // ShortcutKeys both shows the combination beside the item text and lets the item
            // respond to it. Each combination here pairs a letter or Space with Ctrl, and
            // sometimes also Shift or Alt.
            menuItemSaveMovie.ShortcutKeys = (Keys.D | Keys.Shift | Keys.Control);
            menuItemPlayOrPause.ShortcutKeys = (Keys.Space | Keys.Shift | Keys.Control);
            menuItemBackward.ShortcutKeys = (Keys.B | Keys.Shift | Keys.Control);
            menuItemForward.ShortcutKeys = (Keys.F | Keys.Shift | Keys.Control);
            // Rotate left uses Ctrl+L, while the control panel item uses Ctrl+Alt+L. Only the Alt
            // key keeps the two combinations apart.
            menuItemRotateLeft.ShortcutKeys = (Keys.L | Keys.Control);
            menuItemRotateRight.ShortcutKeys = (Keys.R | Keys.Control);
            menuItemImageInfo.ShortcutKeys = (Keys.I | Keys.Control);

            // Playback items start disabled, so their shortcuts do nothing until another part of
            // the class enables them.
            menuItemPlayOrPause.Enabled = false;
            menuItemBackward.Enabled = false;
            menuItemForward.Enabled = false;
            // ムービー書き出しメニューを無効化
            menuItemSaveMovie.Enabled = false;

            // メニュークリック時のイベントを登録
            menuItemPreviewControlPanel.Click += menuItemPreviewControlPanel_Click;
            // In this constructor only the control panel item and the image info item get Click
            // handlers. The rotate, playback and save items have no handler attached here.
            menuItemImageInfo.Click += menuItemImageInfo_Click;
            // Registration with the layout manager singleton is the last step, so the manager
            // receives a fully initialised controller.
            DAPLayoutManager.Instance.ImageController = this;
        }

        #endregion .ctor

        #region Properties

        /// <summary>
        /// プレビュープロセス.
        /// </summary>
        public DSFPreviewProcess PreviewProcess { get; private set; }

        /// <summary>
        /// 画像コントロール.
        /// </summary>
        public DAPImage Image { get; private set; }

        /// <summary>
        /// HDRアイコンを表示するか.
        /// </summary>
        private bool VisibleHDRIcon
        {
            get
            {
                // Backing value only. The setter below also pushes the value into the preview
                // process.
                return visibleHDRIcon;
            }
            set
            {
                visibleHDRIcon = value;
                // The value reaches PreviewProcess.IsValidConvertedToSDRMessage only if a process
                // exists when the setter runs. A process attached later does not get it from this
                // setter.
                if (PreviewProcess != null)
                {
                    PreviewProcess.IsValidConvertedToSDRMessage = value;
                }
            }
        }

        /// <summary>
        /// フォーカス画像を持つか.
        /// </summary>
        public bool HasFocusImage
        {
            get
            {
                // Asks the owner through EventHasFocusImage, using this controller's thumbnail ID.
                // The answer comes from the owner, not from any state held here.
                ulong thumbnailID = GetThumbnailID();
                return EventHasFocusImage.Request(thumbnailID);
            }
        }

        /// <summary>
        /// フォーカス枠が表示されているか.
        /// </summary>
        public bool IsFocusPreview
        {
            get
            {
                // True when any of three focus frame overlay types is present: the dummy frame,
                // the in-preview frame or the in-image frame.
                return this.ExistsOverlay<DAPDummyFocusFrame>() != null
                    || this.ExistsOverlay<DAPFocusFrameInPreviewOverlay>() != null
                    || this.ExistsOverlay<DAPFocusFrameInImageOverlay>() != null;
            }
        }

        /// <summary>
        /// 作成を停止しているか.
        /// </summary>
        [DefaultValue(false)]
        public bool CreateStoped { get; set; }

        /// <summary>
        /// 表示位置の同期処理を無視するか.
        /// </summary>
        [DefaultValue(false)]
        public bool IgnoreSyncPositionMethod { get; private set; }

        /// <summary>
        /// スモールウィンドウが有効か.
        /// </summary>
        [DefaultValue(false)]
        public bool SmallWindowEnabled { get; set; }

        /// <summary>
        /// クリックホワイトバランス/RGBガンマの種別.
        /// </summary>
        [DefaultValue(default(DSFClickType))]
        public DSFClickType ClickWbRgbType { get; private set; }

        /// <summary>
        /// シングルクリックでズームモードを切り替えるか.
        /// </summary>
        [DefaultValue(true)]
        public bool IsSingleClickChangeZoomMode { get; private set; }

        /// <summary>
        /// ピン候補表示モードか.
        /// </summary>
        public bool IsPinCandidateMode
        {
            get
            {
                // Each read sends a new request to the owner instead of using a cached value, so
                // two reads can disagree if the display type changes in between.
                return EventGetPreviewDisplayType.Request() == DAPPreviewDisplayType.PinCandidate;
            }
        }

        /// <summary>
        /// 選択プレビュー表示モードか.
        /// </summary>
        private bool IsSelectPreviewMode
        {
            get
            {
                // Evaluated the same way as IsPinCandidateMode, but compared against
                // SelectPreview.
                return EventGetPreviewDisplayType.Request() == DAPPreviewDisplayType.SelectPreview;
            }
        }

        /// <summary>
        /// セカンドウィンドウのデフォルト中心点.
        /// </summary>
        public Point SecondWindowDefaultCenterPoint { get; set; }

        /// <summary>
        /// 特殊カーソルモードでのドラッグが有効か.
        /// </summary>
        public bool EnableDragSpecialCursorMode { get; private set; }

        /// <summary>
        /// 画像の拡大率を変更できるか.
        /// </summary>
        public bool EnableChangeImageRatio
        {
            get
            {
                // The stored flag is only one condition. For example, after setting the property
                // to true it still reads false unless a preview image exists, the file is a
                // supported image, and the image is valid. ExistsPreviewImage is checked first,
                // and short-circuiting protects the PreviewProcess accesses that follow from null.
                return enableChangeImageRatio
                    && (ExistsPreviewImage
                        && PreviewProcess.IsImageFile
                        && PreviewProcess.IsSupportedFile
                        && !PreviewProcess.IsInvalidImage);
            }
            set
            {
                enableChangeImageRatio = value;
            }
        }

        /// <summary>
        /// ズーム表示が必要か.
        /// </summary>
        public bool NeedToZoomDisplay
        {
            get
            {
                // Crop-rotate mode never asks for zoom display, whatever the fit state is.
                if (GetPreviewSpecialMode() == DAPPreviewSpecialMode.CropRotate)
                {
                    return false;
                }
                // Zoom display is considered only when a development parameter exists and the
                // preview is not in fit mode.
                if (ExistsPreviewDevelopParam && !PreviewProcess.DevelopmentParameter.PreviewImageFit)
                {
                    // Either axis is enough. For example, with PreviewAreaSize 800x600 and
                    // MovableRect 1200x500, the widths give 800 <= 1200, so the file checks below
                    // decide the result even though the height test fails.
                    if (PreviewProcess.DevelopmentParameter.PreviewAreaSize.Width <= PreviewProcess.DevelopmentParameter.MovableRect.Width
                        || PreviewProcess.DevelopmentParameter.PreviewAreaSize.Height <= PreviewProcess.DevelopmentParameter.MovableRect.Height)
                    {
                        // Even when the size test passes, a non-image, unsupported or invalid file
                        // returns false.
                        return PreviewProcess.IsImageFile && PreviewProcess.IsSupportedFile && !PreviewProcess.IsInvalidImage;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// プレビュー画像の描画範囲.
        /// </summary>
        public Rectangle PreviewImageDrawRect
        {
            get
            {
                // Returns Rectangle.Empty while there is no process or parameter, so callers can
                // tell "nothing to draw" apart from a real rectangle.
                if (!ExistsPreviewDevelopParam)
                {
                    return Rectangle.Empty;
                }
                if (!PreviewProcess.DevelopmentParameter.PreviewImageFit)
                {
                    // When not fitted, the zoom rectangle is computed on each read. In fit mode
                    // the fit rectangle is returned instead.
                    return CalcImageDrawZoomRect();
                }
                return CalcImageDrawFitRect();
            }
        }

        /// <summary>
        /// マウスダウン位置.
        /// </summary>
        public Point MouseDownPoint { get; set; }

        /// <summary>
        /// 最後のマウス位置.
        /// </summary>
        public Point MouseLastPoint { get; set; }

        /// <summary>
        /// マウスダウン時の画像範囲.
        /// </summary>
        public Rectangle MouseDownImageRect { get; set; }

        /// <summary>
        /// マウスドラッグ中か.
        /// </summary>
        public bool MouseDragging { get; set; }

        /// <summary>
        /// プレビューのフィット表示切替中か.
        /// </summary>
        public bool PreviewDisplayFitChanging { get; private set; }

        /// <summary>
        /// レイヤー配列のインデックス番号.
        /// </summary>
        public int layerArrayIndexNo { get; set; }

        /// <summary>
        /// トリミング比率.
        /// </summary>
        [DefaultValue(default(JalletorImageCropRatioList))]
        public JalletorImageCropRatioList CropRatioList { get; private set; }

        /// <summary>
        /// トリミング範囲.
        /// </summary>
        public Rectangle CropRect { get; private set; }

        /// <summary>
        /// フィット表示時のトリミング範囲.
        /// </summary>
        private Rectangle FitCropRect
        {
            get
            {
                // Recomputed from CropRect on every read through ConvertToFitCropRect. Nothing is
                // cached, so it always reflects the current CropRect.
                return ConvertToFitCropRect(CropRect);
            }
        }

        /// <summary>
        /// フィット表示時のトリミング範囲の描画位置.
        /// </summary>
        public Rectangle FitCropImageDrawRect
        {
            get
            {
                // Rectangle is a struct, so rect is a local copy and Offset does not change
                // FitCropRect.
                Rectangle rect = FitCropRect;
                // Moves the crop rectangle from coordinates relative to the fitted image into
                // preview coordinates. For example, crop (10,20,100,50) with the fit image drawn
                // at (30,40) becomes (40,60,100,50).
                rect.Offset(CalcImageDrawFitRect().Location);
                return rect;
            }
        }

        /// <summary>
        /// トリミング範囲の比率.
        /// </summary>
        public double CropRectRatio { get; private set; }

        /// <summary>
        /// ユーザーによるトリミングか.
        /// </summary>
        [DefaultValue(false)]
        public bool IsUserCrop { get; private set; }

        /// <summary>
        /// 元画像のオフセット.
        /// </summary>
        public Point OriginImageOffset { get; private set; }

        /// <summary>
        /// トリミング範囲の中心点.
        /// </summary>
        public Point CropCenterPoint { get; private set; }

        /// <summary>
        /// 円形領域情報.
        /// </summary>
        public JalletorCircularInfo CircularInfo
        {
            get
            {
                return circularInfo;
            }
        }

        /// <summary>
        /// 現在のトリミング範囲の中心点.
        /// </summary>
        private Point CurrentCropCenterPoint
        {
            get
            {
                // Uses the fit-mode crop rectangle, not CropRect, so the point is in fit
                // coordinates relative to the fitted image.
                return FitCropRect.CenterPoint();
            }
        }

        /// <summary>
        /// トリミング・角度調整情報を初期化するか.
        /// </summary>
        public bool InitCropRotateInfo { get; set; }

        /// <summary>
        /// 画像全体のサイズで表示されているか.
        /// </summary>
        public bool IsFullViewSizeImage
        {
            get
            {
                // Any failure makes the result false: no process, or an error result from either
                // property read below.
                if (!ExistsPreviewProcess)
                {
                    return false;
                }
                Size imageSize;
                // Reads the image size by numeric property ID. DPPMWare.IsError on the returned
                // code decides whether the out value can be used.
                uint result = PreviewProcess.GetPropertyDataWithID<Size>(0x00030002u, out imageSize);
                if (DPPMWare.IsError(result))
                {
                    return false;
                }
                JalletorRect viewRect;
                // Reads the current view rectangle by a second ID, checked the same way.
                result = PreviewProcess.GetPropertyDataWithID(0x00030100u, out viewRect);
                if (DPPMWare.IsError(result))
                {
                    return false;
                }
                // Only the sizes are compared and the view origin is ignored. For example, a
                // 6000x4000 image with a 6000x4000 view gives true, while a 3000x2000 view gives
                // false.
                return imageSize.Width == viewRect.size.width && imageSize.Height == viewRect.size.height;
            }
        }

        /// <summary>
        /// 画像が回転しているか.
        /// </summary>
        public bool IsRotateImage
        {
            get
            {
                if (!ExistsPreviewDevelopParam)
                {
                    return false;
                }
                // Any non-zero RotateDirection counts as rotated. With no development parameter,
                // the result is false.
                return PreviewProcess.DevelopmentParameter.RotateDirection != 0;
            }
        }

        /// <summary>
        /// コピースタンプモード.
        /// </summary>
        public DAPCopyStampMode CopyStampMode
        {
            get
            {
                return copyStampMode;
            }
            // Private, so only this class changes the mode. Outside code learns of changes through
            // EventCopyStampSetMode instead.
            private set
            {
                copyStampMode = value;
            }
        }

        /// <summary>
        /// コピースタンプのコピー元位置を固定するか.
        /// </summary>
        public bool CopyStampEnableFixedPosition
        {
            get
            {
                // Exposes the value loaded from settings in the constructor. This class has no
                // public setter for it.
                return copyStampEnableFixedPosition;
            }
        }

        /// <summary>
        /// 画像上のコピー元位置.
        /// </summary>
        public Point CopyStampSrcPointInImage { get; private set; }

        /// <summary>
        /// プレビュー上のコピー元位置.
        /// </summary>
        public Point CopyStampSrcPointInPreview { get; private set; }

        /// <summary>
        /// 画像上のコピー元オフセット.
        /// </summary>
        public Point CopyStampOffsetInImage { get; private set; }

        /// <summary>
        /// プレビュー上のコピー元オフセット.
        /// </summary>
        public Point CopyStampOffsetInPreview { get; private set; }

        /// <summary>
        /// コンテキストメニューをキャンセルするか.
        /// </summary>
        public bool ContextMenuCancel { get; set; }

        /// <summary>
        /// プレビュープロセスが存在するか.
        /// </summary>
        public bool ExistsPreviewProcess
        {
            get
            {
                // The base check that the other Exists properties build on.
                return PreviewProcess != null;
            }
        }

        /// <summary>
        /// プレビュー画像が存在するか.
        /// </summary>
        public bool ExistsPreviewImage
        {
            get
            {
                // Also needs HasPreview, so a process that exists but has no preview yet still
                // reads false.
                return PreviewProcess != null && PreviewProcess.HasPreview;
            }
        }

        /// <summary>
        /// 現像パラメーターが存在するか.
        /// </summary>
        public bool ExistsPreviewDevelopParam
        {
            get
            {
                // Guards every member that reads PreviewProcess.DevelopmentParameter. Both
                // references must be non-null.
                return PreviewProcess != null && PreviewProcess.DevelopmentParameter != null;
            }
        }

        /// <summary>
        /// プレビュー表示か.
        /// </summary>
        private bool IsPreviewDisplay
        {
            get
            {
                // Defined as "not SecondWindow", so any other window type counts as a preview
                // display.
                return EventGetWindowType.Request() != DAPWindowType.SecondWindow;
            }
        }

        /// <summary>
        /// セカンドウィンドウ表示か.
        /// </summary>
        private bool IsSecondWindowDisplay
        {
            get
            {
                // The exact opposite of IsPreviewDisplay. Each of the two properties sends its own
                // request to the owner.
                return EventGetWindowType.Request() == DAPWindowType.SecondWindow;
            }
        }

        /// <summary>
        /// 画像アイコンを表示できるか.
        /// </summary>
        private bool CanImageIconDisplay
        {
            get
            {
                // Icons are allowed only with no padding, vertical padding or horizontal padding.
                // Any other split padding type hides them.
                return paddingType == JALLETORSplitPaddingType.SplitPaddingTypeNone
                    || paddingType == JALLETORSplitPaddingType.SplitPaddingTypeVertical
                    || paddingType == JALLETORSplitPaddingType.SplitPaddingTypeHorizontal;
            }
        }

        /// <summary>
        /// プレビューオプションを表示できるか.
        /// </summary>
        private bool CanPreviewOptionDisplay
        {
            get
            {
                // Depends only on the layout manager's quick check flag, not on any state of this
                // controller.
                return !DAPLayoutManager.Instance.IsQuickCheckMode;
            }
        }

        /// <summary>
        /// グリッドのオーバーレイを表示できるか.
        /// </summary>
        private bool CanGridOverlayDisplay
        {
            get
            {
                // Requires an existing process whose file is a supported, valid image.
                return ExistsPreviewProcess
                    && PreviewProcess.IsImageFile
                    && PreviewProcess.IsSupportedFile
                    && !PreviewProcess.IsInvalidImage;
            }
        }

        /// <summary>
        /// AFフレームのオーバーレイを表示できるか.
        /// </summary>
        private bool CanAFFrameOverlayDisplay
        {
            get
            {
                // Uses exactly the grid condition, so the AF frame and the grid can always be
                // shown under the same circumstances.
                return CanGridOverlayDisplay;
            }
        }

        /// <summary>
        /// プレビュープロパティのオーバーレイを表示できるか.
        /// </summary>
        private bool CanPreviewPropertyOverlayDisplay
        {
            get
            {
                // Unlike the grid check, this does not require IsImageFile. It does require the
                // owner to report the Normal special mode, which costs one request per read.
                return ExistsPreviewProcess
                    && PreviewProcess.IsSupportedFile
                    && !PreviewProcess.IsInvalidImage
                    && EventGetPreviewSpecialMode.Request() == DAPPreviewSpecialMode.Normal;
            }
        }

        /// <summary>
        /// 前回フォーカスされていた画像.
        /// </summary>
        public DSFImage preFocusedImage { get; set; }

        /// <summary>
        /// HDRビューのコントローラー.
        /// </summary>
        public DSFHDRViewController hdrViewController { get; private set; }

        #endregion Properties

        #region Dispose

        /// <summary>
        /// リソースの破棄を行います.
        /// </summary>
        public void Dispose()
        {
            // Runs the managed cleanup and then suppresses finalization, so the finalizer does not
            // run Dispose(false) afterwards.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// North側の作成したリソースを破棄します.
        /// </summary>
        /// <param name="disposing"> リソースを破棄するか. </param>
        protected virtual void Dispose(bool disposing)
        {
            // NOTE: North側でのリソース破棄処理.
            var hdrManager = DSFHDRViewManager.Instance;
            // Placed before the disposed check, so removal from the HDR manager is attempted on
            // every call, including repeated Dispose calls and the finalizer path, as long as a
            // manager instance exists.
            if (hdrManager != null)
            {
                hdrManager.RemoveControlList(this.hdrViewController);
            }
            // すでに破棄済みの場合は処理を抜ける.
            if (disposed)
            {
                // A second call returns here, after the manager removal above, and skips all
                // resource release.
                return;
            }

            // Managed objects are released only when disposing is true. The finalizer path skips
            // this block and just marks the instance disposed.
            if (disposing)
            {
                // Process notify handlers are detached first, so process notifications do not
                // arrive while the image and the locks are being torn down.
                RemovePreviewProcessNotifyEventHandler();

                ClearContextMenuBindings();

                if (this.hdrViewController != null)
                {
                    if (Image != null)
                    {
                        // This HDR block must run before the Image block below. Once Image is
                        // null, these handlers can no longer be removed.
                        hdrViewController.PaintOverlay -= Image.PaintOverlayForHDRView;
                        hdrViewController.RenderOverlay -= Image.RenderOverlayForHDRView;
                    }
                    this.hdrViewController.CanHDRImageDisplayChanged -= OnCanHDRImageDisplayChanged;
                    this.hdrViewController.IsHDRSupportedMonitorChanged -= OnIsHDRSupportedMonitorChanged;
                    // The controller is disposed after all four handlers are removed, and the
                    // field is then cleared so no later code reaches a disposed controller.
                    this.hdrViewController.Dispose();
                    this.hdrViewController = null;
                }
                
                if (Image != null)
                {
                    // 高精細画質アイコン表示タイマーを停止.
                    EnableHiDefProcessingImageIcon(DSFDevelopQuality.DSF_PREVIEW_QUALITY_FINE);

                    // Detaches the handlers added by AddImageNotifyEventHandler in the
                    // constructor, while Image is still set.
                    RemoveImageNotifyEventHandler();
                    // Gives the image a null back buffer and an empty rectangle before the
                    // reference is dropped.
                    Image.UpdateBackBuffer(null, Rectangle.Empty);
                    // After this, members that use Image directly, such as SetImageFocus, throw
                    // NullReferenceException.
                    Image = null;
                }

                if (showScrollBarLock != null)
                {
                    // The null check together with clearing the field means each lock is disposed
                    // at most once.
                    showScrollBarLock.Dispose();
                    showScrollBarLock = null;
                }

                if (previewExchangeLock != null)
                {
                    previewExchangeLock.Dispose();
                    previewExchangeLock = null;
                }

                // アニメーションタイマーオブジェクトの破棄
                if (animationTimer != null)
                {
                    // The animation timer is disposed and cleared the same way, which also ends
                    // its Tick events.
                    animationTimer.Dispose();
                    animationTimer = null;
                }

                // アイコン情報非表示用タイマーの解放
                if (fileNameHideTimer != null)
                {
                    // Disposing stops any pending single-shot hide. The null field then prevents a
                    // second disposal.
                    fileNameHideTimer.Dispose();
                    fileNameHideTimer = null;
                }
                // パート調整非表示用タイマーの解放
                if (partAdjustmentHideTimer != null)
                {
                    // Handled the same way as the file-name timer.
                    partAdjustmentHideTimer.Dispose();
                    partAdjustmentHideTimer = null;
                }
                // Only the reference is cleared here. After that, every Exists property returns
                // false.
                PreviewProcess = null;
            }

            // Set on both paths, so a Dispose(true) after the finalizer path would return early,
            // following the manager removal.
            disposed = true;
        }

        /// <summary>
        /// デストラクタ.
        /// </summary>
        ~DAPImageController()
        {
            // Only the HDR manager removal and the disposed flag apply on this path. Managed
            // members are left as they are.
            Dispose(false);
        }

        #endregion Dispose

        /// <summary>
        /// 画像にフォーカスを設定します.
        /// </summary>
        public void SetImageFocus()
        {
            // 画像にフォーカスを設定
            Image.SetImageFocus();
        }
    }
}
