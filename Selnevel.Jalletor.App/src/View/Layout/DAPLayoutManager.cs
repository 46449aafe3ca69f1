/*
 * Builds the main window's layout of docked panes, palettes and views, moves the right-side
 * palettes between the right pane and floating windows, and saves and restores that arrangement
 * for each layout mode. The single instance comes from Instance. Initialize must run first, with
 * the host panel, controller and menus, because it creates the panes, splitters, palettes, views
 * and the shared preview window that most other members use. ChangeLayout takes a layout type,
 * reads the XML layout saved for its mode, picks a layout-mode object to arrange the views, and
 * then snaps the thumbnail size to the splitter that borders the thumbnails. Splitter drags snap
 * to per-size pixel tables built once in the static constructor. The class also handles full
 * screen, a temporary pane overlay run by a background thread, the order of preview and topmost
 * windows, and save-dialog settings serialized into Settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Win32;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.App.View.Pane;
using Selnevel.Jalletor.App.View.Palette;
using Selnevel.Jalletor.App.View.View;
using Selnevel.Jalletor.App.View.View.Qct;
using Selnevel.Jalletor.App.View.View.Thumbnail;
using Selnevel.Jalletor.App.View.View.Thumbnail.Info;
using Selnevel.Jalletor.App.View.View.ThumbnailBar;
using Selnevel.Jalletor.App.View.View.ImagePreview;
using Selnevel.Jalletor.App.View.View.ImageInfoWindow;
using Selnevel.Jalletor.App.View.View.ImagePreviewBar;
using Selnevel.Jalletor.App.View.View.MoviePreview;
using Selnevel.Jalletor.App.View.View.MoviePreviewBar;
using Selnevel.Jalletor.App.View.View.ToolBar;
using Selnevel.Jalletor.App.View.View.Folder;
using Selnevel.Jalletor.App.View.View.Navigator;
using Selnevel.Jalletor.App.View.View.Collection;
using Selnevel.Jalletor.App.View.View.Tether;
using Selnevel.Jalletor.App.View.View.SecondWindow;
using Selnevel.Jalletor.App.View.View.Histogram;
using Selnevel.Jalletor.App.View.View.PreviewWindow;
using Selnevel.Jalletor.App.View.View.ToolPalette;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Dsf.Image;
using System.Threading;
using Selnevel.Jalletor.App.View.View.SortFilter;

namespace Selnevel.Jalletor.App.View.Layout
{
    public partial class DAPLayoutManager : IDisposable
    {
        #region Define

        /// <summary>フローティングウィンドウの位置ずらし幅X</summary>
        private const int FloatingWindowDefaultIndentX = 48;
        /// <summary>左部パネル名</summary>
        public const String LeftPaneName = "LeftPane";
        /// <summary>上部パネル名</summary>
        public const String TopPaneName = "TopPane";
        /// <summary>右部パネル名</summary>
        public const String RightPaneName = "RightPane";
        /// <summary>下部パネル名</summary>
        public const String BottomPaneName = "BottomPane";
        /// <summary>フォルダービュー/ブックマークビューのパレット名</summary>
        public const String FolderPaletteName = "FolderPalette";
        /// <summary>ツールパレットのパレット名</summary>
        public const String ToolPaletteName = "ToolPalette";
        /// <summary>ナビゲータの名前</summary>
        public const String NavigatorPaletteName = "NavigatorPalette";
        /// <summary>ヒストグラム(RGB)の名前</summary>
        public const String HistogramPaletteName = "HistogramPalette";
        /// <summary>クイックチェックビューの名前</summary>
        public const String QuickCheckPaletteName = "QctPalette";
        /// <summary>カメラコントロールビューの名前</summary>
        public const String CameraControlPaletteName = "CameraControlPalette";
        /// <summary>フィルタバービューの名前</summary>
        public const String FilterPaletteName = "FilterPalette";
        /// <summary>ツールバービューのパレット名</summary>
        private const String ToolBarPaletteName = "ToolBarPalette";
        /// <summary>コレクションビューのパレット名</summary>
        private const String CollectionPaletteName = "CollectionPalette";
        /// <summary>サムネイルビューのパレット名</summary>
        private const String ThumbnailPaletteName = "ThumbnailPalette";
        /// <summary>サムネイルビュー(簡易表示)のパレット名</summary>
        private const String ThumbnailTablePaletteName = "ThumbnailTablePalette";
        /// <summary>サムネイルバービューのパレット名</summary>
        private const String ThumbnailBarPaletteName = "ThumbnailBarPalette";
        /// <summary>イメージビューのパレット名</summary>
        private const String ImagePaletteName = "ImagePalette";
        /// <summary>イメージバービューのパレット名</summary>
        private const String ImageBarPaletteName = "ImageBarPalette";
        /// <summary>ツールバービューの名前</summary>
        private const String ToolBarViewName = "ToolBarView";
        /// <summary>フォルダービューの名前</summary>
        private const String FolderViewName = "FolderView";
        /// <summary>ブックマークビューの名前</summary>
        private const String BookmarkViewName = "BookmarkView";
        /// <summary>コレクションビューの名前</summary>
        private const String CollectionViewName = "CollectionView";
        /// <summary>ソートフィルタバービューの名前</summary>
        public const String SortFilterBarViewName = "SortFilterBarView";
        /// <summary>ソートフィルタビューの名前</summary>
        private const String SortFilterViewName = "SortFilterView";
        /// <summary>サムネイルビューの名前</summary>
        private const String ThumbnailViewName = "ThumbnailView";
        /// <summary>サムネイルビュー(簡易表示)の名前</summary>
        private const String ThumbnailTableViewName = "ThumbnailTableView";
        /// <summary>サムネイルバービューの名前</summary>
        private const String ThumbnailBarViewName = "ThumbnailBarView";
        /// <summary>イメージビューの名前</summary>
        private const String ImageViewName = "ImageView";
        /// <summary>イメージバービューの名前</summary>
        private const String ImageBarViewName = "ImageBarView";
        /// <summary>動画ビューの名前</summary>
        private const String MovieViewName = "MovieView";
        /// <summary>動画バービューの名前</summary>
        private const String MovieBarViewName = "MovieBarView";
        /// <summary>ナビゲータビューの名前</summary>
        public const String NavigatorViewName = "NavigatorView";
        /// <summary>フィルタビューの名前</summary>
        private const String FilterViewName = "FilterView";
        /// <summary>ヒストグラムビューの名前</summary>
        public const String HistogramRgbViewName = "HistogramRgbView";
        /// <summary>ツールパレット(基本調整)ビューの名前</summary>
        private const String ToolPaletteBasicViewName = "ToolPaletteBasicView";
        /// <summary>ツールパレット(ノイズリダクション)ビューの名前</summary>
        private const String ToolPaletteNRViewName = "ToolPaletteNRView";
        /// <summary>ツールパレット(トーンカーブ)ビューの名前</summary>
        private const String ToolPaletteToneViewName = "ToolPaletteToneView";
        /// <summary>ツールパレット(色調整)ビューの名前</summary>
        private const String ToolPaletteColorViewName = "ToolPaletteColorView";
        /// <summary>ツールパレット(各設定)ビューの名前</summary>
        private const String ToolPaletteSettingViewName = "ToolPaletteSettingView";
        /// <summary>ツールパレット(RAWムービー)ビューの名前</summary>
        private const String ToolPaletteRawMovieViewName = "ToolPaletteRawMovieView";
        /// <summary>ツールパレット(周辺光量補正)ビューの名前</summary>
        private const String ToolPaletteLensViewName = "ToolPaletteLensView";
        /// <summary>ツールパレット(トリミング開始)ビューの名前</summary>
        private const String ToolPaletteTrimRotateViewName = "ToolPaletteTrimRotateView";
        /// <summary>ツールパレット(コピースタンプ)ビューの名前</summary>
        private const String ToolPaletteCopyStampViewName = "ToolPaletteCopyStampView";
        /// <summary>ツールパレット(手動補正/補正ブラシ)ビューの名前</summary>
        private const String ToolPaletteBrushViewName = "ToolPaletteBrushView";
        /// <summary>クイックチェックビューの名前</summary>
        private const String QuickCheckViewName = "QctView";
        /// <summary>カメラコントロールビューの名前</summary>
        private const String TetherViewName = "TetherView";
        /// <summary>ツールパレットフローティングウィンドウの名前</summary>
        private const String ToolPaletteFloatingWindowName = "ToolPaletteFloatingWindow";
        /// <summary>ナビゲータフローティングウィンドウの名前</summary>
        private const String NavigatorPaletteFloatingWindowName = "NavigatorPaletteFloatingWindow";
        /// <summary>ヒストグラムフローティングウィンドウの名前</summary>
        private const String HistogramPaletteFloatingWindowName = "HistogramPaletteFloatingWindow";
        /// <summary>クイックチェックフローティングウィンドウの名前</summary>
        private const String QuickCheckPaletteFloatingWindowName = "QuickCheckPaletteFloatingWindow";
        /// <summary>カメラコントロールフローティングウィンドウの名前</summary>
        private const String CameraControlPaletteFloatingWindowName = "CameraControlPaletteFloatingWindow";
        /// <summary>フィルターフローティングウィンドウの名前</summary>
        private const String FilterPaletteFloatingWindowName = "FilterPaletteFloatingWindow";
        #endregion

        #region MemberVariable

        /// <summary>
        /// Controller whose Event objects carry every request this class sends and every
        /// notification it handles. Initialize assigns it, so any member that uses it fails if
        /// called before Initialize.
        /// </summary>
        private DAPController mainController;

        /// <summary>
        /// Host panel passed to Initialize. The four panes and their splitters are added to it, and
        /// its window handle is locked while layout-heavy work redraws.
        /// </summary>
        private Panel parentPanel;
        /// <summary>
        /// Host panel of the preview window, set by InitializePreview. It stays null until then,
        /// which is why SuspendLayoutPane and ResumeLayoutPane test it before use.
        /// </summary>
        private Panel parentPanelPreview;

        /// <summary>
        /// Splitter移動による制御を無視する
        /// </summary>
        private bool ignoreSplitterMovedCorrection = false;

        /// <summary>
        /// メニュー配列
        /// </summary>
        private DAPContextMenu[] mainWindowMenuList;

        /// <summary>
        /// イメージビュー
        /// </summary>
        private DAPImageView imageView;
        /// <summary>
        /// 動画ビュー
        /// </summary>
        private DAPMovieView movieView;

        /// <summary>
        /// フルスクリーンウィンドウ
        /// </summary>
        private Form fullScreenWindow;

        /// <summary>
        /// フルスクリーンではない状態のウインドウ状態
        /// </summary>
        private FormWindowState previousWindowState;

        /// <summary>
        /// Flags set by SetSplitterCorrectionType. With None, dragging a pane splitter is not
        /// snapped to thumbnail sizes. With the Left or Bottom bit clear,
        /// ChangeLeftPaneThumbnailSize or ChangeBottomPaneThumbnailSize returns true without moving
        /// any splitter.
        /// </summary>
        private DAPSplitterCorrectionType splitterCorrectionType = DAPSplitterCorrectionType.None;

        /// <summary>
        /// スプリッター移動中のサムネイルサイズ変更時のサムネイルサイズ
        /// </summary>
        private int splitterMovingThumbnailSizeIndex = 0;

        private static VScrollBar vScrollBar = new VScrollBar();
        private static HScrollBar hScrollBar = new HScrollBar();

        /// <summary>
        /// 左上部/右下部/右部パレット一時表示のペイン閉じるタイマスレッド
        /// </summary>
        private Thread tempDisplayCloseThread;

        /// <summary>
        /// 左上部/右下部/右部パレット一時表示用パネル
        /// </summary>
        private Panel tempDisplayPanel;

        /// <summary>
        /// 左上部/右下部/右部パレット一時表示のペインスレッド
        /// </summary>
        private DAPTempPaneThread tempPaneThread;

        /// <summary>
        /// One floating window per right-side palette. A field is null while its palette is docked
        /// or has never floated. GetFloatingWindow and SetFloatingWindow map palette names to the
        /// first five fields. SaveLayout writes every one that is not null.
        /// </summary>
        private DAPFloatingWindow toolPaletteFloatingWindow;
        private DAPFloatingWindow navigatorPaletteFloatingWindow;
        private DAPFloatingWindow histogramPaletteFloatingWindow;
        private DAPFloatingWindow quickCheckPaletteFloatingWindow;
        private DAPFloatingWindow cameraControlPaletteFloatingWindow;
        private DAPFloatingWindow filterPaletteFloatingWindow;

        /// <summary>
        /// Set by the sort/filter split container's SplitterMoving handler.
        /// splitContainer_SpliterMoved stores a height only when this is set, so moves caused by
        /// assigning SplitterDistance in code are not saved.
        /// </summary>
        private bool isSortFilterAreaHeightChanging = false;

        private DAPToolPaletteNRView toolPaletteNRView;

        /// <summary>
        /// Created on the first read of Instance. The private constructor leaves no other way to
        /// make one.
        /// </summary>
        private static DAPLayoutManager instance;

        /// <summary>
        /// Makes a second call to Dispose(bool) do nothing.
        /// </summary>
        private bool disposed;

        #endregion

        #region MemberFunction

        public static DAPBaseForm ActiveJalletorWindow { get; set; }

        /// <summary>
        /// Reading this before Initialize throws, because parentPanel is still null.
        /// </summary>
        public IntPtr ParentPanelHandle { get { return parentPanel.Handle; } }

        public Panel MainPanel { get; private set; }

        public Panel MainPanelPreview { get; private set; }

        public Panel MainPanelPalette { get; private set; }

        public DAPPalette ActivePalette { get; set; }

        public bool CanChangeFocusImage { get; set; }

        /// <summary>
        /// False while the folder, collection, tool, quick-check or camera-control palette is
        /// active. After the palettes exist, a null ActivePalette compares unequal to all five, so
        /// the result is true.
        /// </summary>
        public bool CanHandleThumbnail
        {
            get
            {
                return ActivePalette != FolderPalette &&
                       ActivePalette != CollectionPalette &&
                       ActivePalette != ToolPalette &&
                       ActivePalette != QuickCheckPalette &&
                       ActivePalette != CameraControlPalette;
            }
        }


        public DAPSplitter SpecialLeftPaneSplitter { get; private set; }

        public DAPScrollablePanel RightPaneMovePanel { get; private set; }


        public DAPWindowType ActiveWindowType { get; private set; }

        /// <summary>
        /// Returns -1 until ThumbnailView exists. ChangeThumbnailSize treats -1 as nothing to
        /// apply.
        /// </summary>
        public int ThumbnailSizeIndex
        {
            get
            {
                var thumbnailSizeIndex = -1;
                if (ThumbnailView != null)
                    thumbnailSizeIndex = ThumbnailView.CurrentThumbnailSizeIndex;
                return thumbnailSizeIndex;
            }
        }

        /// <summary>
        /// fullScreenWindow is the form currently in full screen. ChangeFullScreen sets and clears
        /// it, so this tracks that toggle.
        /// </summary>
        public Boolean IsFullScreen { get { return fullScreenWindow != null; } }

        /// <summary>
        /// True only when the shared multi preview window, not the main window, is the form in full
        /// screen.
        /// </summary>
        public Boolean IsFullScreenMulti { get { return fullScreenWindow != null && fullScreenWindow == PreviewWindow; } }

        public bool DragDropFlag { get; set; }

        public DAPSaveDlgSettings SaveDlgSettings { get; private set; }

        public bool MainWindowLoading { get; set; }

        /// <summary>
        /// The instance is created lazily on first access and kept for the life of the process.
        /// </summary>
        public static DAPLayoutManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new DAPLayoutManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// Set by LoadSelectModeLayout and ModeChanged. Its integer value minus one indexes
        /// Settings.Default.ThumbnailSizeIndices, so ChangeThumbnailSize does not save a size while
        /// this is Undecided.
        /// </summary>
        public DAPLayoutMode CurrentLayoutMode { get; private set; }

        public SplitContainer SplitContainer { get; set; }

        public Boolean IsMainEditMode
        {
            get { return (CurrentLayoutMode == DAPLayoutMode.MainEdit); }
        }

        public Boolean IsSelectEditMode
        {
            get { return (CurrentLayoutMode == DAPLayoutMode.SelectEdit); }
        }

        public Boolean IsQuickCheckMode
        {
            get { return (CurrentLayoutMode == DAPLayoutMode.QuickCheck); }
        }

        public Boolean IsTetherMode
        {
            get { return (CurrentLayoutMode == DAPLayoutMode.Tether); }
        }

        /// <summary>
        /// The DefaultValue attribute is metadata only. It does not assign the property, which
        /// changes only through ChangeLayout and ChangeThumbnailLayoutType.
        /// </summary>
        [DefaultValue(DAPLayoutType.Undecided)]
        public DAPLayoutType CurrentLayoutType { get; private set; }

        /// <summary>
        /// True for the single- and multi-preview thumbnail layouts of the main-edit and tether
        /// modes. Select and quick-check modes have no thumbnail layout.
        /// </summary>
        public Boolean IsThumbnailLayout
        {
            get { return IsSinglePreviewLayout || IsMultiPreviewLayout; }
        }

        public Boolean IsSinglePreviewLayout
        {
            get
            {
                return (CurrentLayoutType == DAPLayoutType.MainThumbnailSingle) || (CurrentLayoutType == DAPLayoutType.TetherThumbnailSingle);
            }
        }

        public Boolean IsMultiPreviewLayout
        {
            get
            {
                return (CurrentLayoutType == DAPLayoutType.MainThumbnailMulti) || (CurrentLayoutType == DAPLayoutType.TetherThumbnailMulti);
            }
        }

        /// <summary>
        /// Also true when CurrentLayoutType is Undecided, because it is simply the negation of
        /// IsThumbnailLayout.
        /// </summary>
        public Boolean IsMultiLayout
        {
            get { return !IsThumbnailLayout; }
        }

        /// <summary>
        /// The four layout types whose thumbnails sit in the bottom pane. Splitter snapping for
        /// them works vertically through bottomPaneSplitter.
        /// </summary>
        public Boolean IsMultiLayoutBottom
        {
            get
            {
                return (CurrentLayoutType == DAPLayoutType.MainMultiBottom) ||
                       (CurrentLayoutType == DAPLayoutType.SelectMultiBottom) ||
                       (CurrentLayoutType == DAPLayoutType.QuickMultiBottom) ||
                       (CurrentLayoutType == DAPLayoutType.TetherMultiBottom);
            }
        }

        /// <summary>
        /// The four layout types whose thumbnails sit at the left. Main and tether snap with
        /// SpecialLeftPaneSplitter; select and quick-check snap with leftPaneSplitter.
        /// </summary>
        public Boolean IsMultiLayoutLeft
        {
            get
            {
                return (CurrentLayoutType == DAPLayoutType.MainMultiLeft) ||
                       (CurrentLayoutType == DAPLayoutType.SelectMultiLeft) ||
                       (CurrentLayoutType == DAPLayoutType.QuickMultiLeft) ||
                       (CurrentLayoutType == DAPLayoutType.TetherMultiLeft);
            }
        }

        /// <summary>
        /// True only when a single preview window shows a movie and that window's thumbnail is the
        /// same object as the controller's focus thumbnail. The first movie window in creation
        /// order is the one compared.
        /// </summary>
        public Boolean IsPreviewWindowMovieImageCompareToDragMovieImage
        {
            get
            {
                var isCompare = false;
                var allSinglePreviewWindowList = AllSinglePreviewWindowList;
                if (allSinglePreviewWindowList.Count > 0)
                {
                    var singleMoviePreviewWindow = allSinglePreviewWindowList.Find(w => w.IsMovieFile);
                    if (singleMoviePreviewWindow != null && mainController.thumbnailList != null)
                    {
                        var dragThumbnail = mainController.thumbnailList.Find(w => w.ThumbnailID == singleMoviePreviewWindow.ThumbnailID);
                        var focusThumbnail = mainController.FocusThumbnail;
                        if (dragThumbnail != null && focusThumbnail != null && dragThumbnail == focusThumbnail)
                            isCompare = true;
                    }
                }
                return isCompare;
            }
        }

        /// <summary>
        /// Chooses between one preview window per thumbnail (PreviewWindowList) and the single
        /// shared PreviewWindow. It is read from settings in the constructor and again when
        /// ChangeLayout enters main-edit or tether mode.
        /// </summary>
        public bool IsSinglePreviewThumbnailLayout { get; set; }

        public DAPLayoutType LayoutTypeMain { get; private set; }

        public DAPLayoutType LayoutTypeSelect { get; private set; }

        public DAPLayoutType LayoutTypeQuick { get; private set; }

        public DAPLayoutType LayoutTypeTether { get; private set; }

        public DAPPane LeftPane { get; private set; }

        public DAPPane TopPane { get; private set; }

        public DAPPane RightPane { get; private set; }

        public DAPPane BottomPane { get; private set; }


        public DAPPane RightPanePreview { get; private set; }

        public DAPPalette ThumbnailPalette { get; private set; }

        public DAPPalette ThumbnailTablePalette { get; private set; }

        public DAPPalette ThumbnailBarPalette { get; private set; }

        public DAPPalette ImagePalette { get; private set; }

        public DAPPalette ImageBarPalette { get; private set; }

        private DAPPalette ToolBarPalette { get; set; }

        private DAPPalette FolderPalette { get; set; }

        private DAPPalette CollectionPalette { get; set; }

        private DAPPalette ToolPalette { get; set; }

        private DAPPalette NavigatorPalette { get; set; }

        private DAPPalette HistogramPalette { get; set; }

        private DAPPalette QuickCheckPalette { get; set; }

        private DAPPalette CameraControlPalette { get; set; }

        public DAPPalette FilterPalette { get; set; }

        public DAPSortFilterBarView SortFilterBarView { get; private set; }

        public DAPSortFilterView SortFilterView { get; private set; }

        public DAPThumbnailView ThumbnailView { get; private set; }

        public DAPThumbnailTableView ThumbnailTableView { get; private set; }

        public DAPThumbnailBarView ThumbnailBarView { get; private set; }

        public DAPImageView ImageView { get; private set; }

        public DAPImageBarView ImageBarView { get; private set; }

        public DAPMovieView MovieView { get; private set; }

        public DAPMovieBarView MovieBarView { get; private set; }


        public Panel HDRView { get; set; }

        public DAPMovieView MovieViewPreview { get; set; }
        public DAPMovieBarView MovieBarViewPreview { get; set; }

        public bool IsOpenPreviewWindow { get; set; }

        public DAPToolPaletteTrimRotateView ToolPaletteTrimRotateView { get; private set; }

        public DAPToolPaletteSettingView ToolPaletteSettingView { get; private set; }

        public DAPToolPaletteRawMovieView ToolPaletteRawMovieView { get; private set; }

        public DAPQctView QuickCheckView { get; private set; }

        public DAPToolPaletteBrushView ToolPaletteBrushView { get; set; }

        public DAPImageController ImageController { get; set; }


        public bool IsMountDraw { get; set; }

        public DAPPreviewWindow PreviewWindow { get; private set; }

        public List<DAPPreviewWindow> PreviewWindowList { get; private set; }

        /// <summary>
        /// UpdateTopMostPreviewWindow moves minimized single preview windows here, so
        /// PreviewWindowList holds only windows that are not minimized.
        /// </summary>
        private List<DAPPreviewWindow> previewWindowListMinimized = new List<DAPPreviewWindow>();

        /// <summary>
        /// Builds a new list on every read, holding the open and then the minimized windows, and
        /// sorts it oldest first by CreateDate. Callers can change the result without touching
        /// either stored list.
        /// </summary>
        public List<DAPPreviewWindow> AllSinglePreviewWindowList
        {
            get
            {
                var allSinglePreviewWindowList = new List<DAPPreviewWindow>();
                allSinglePreviewWindowList.AddRange(PreviewWindowList);
                allSinglePreviewWindowList.AddRange(previewWindowListMinimized);
                allSinglePreviewWindowList.Sort((p1, p2) => DateTime.Compare(p1.CreateDate, p2.CreateDate));
                return allSinglePreviewWindowList;
            }
        }

        /// <summary>
        /// In single-preview layout this returns the handles of all per-thumbnail windows,
        /// minimized ones included. Otherwise it returns the shared window's handle only while that
        /// window is visible.
        /// </summary>
        public List<IntPtr> PreviewWindowHandleList
        {
            get
            {
                var previewWindowHWNDList = new List<IntPtr>();
                if (IsSinglePreviewThumbnailLayout)
                {
                    var allSinglePreviewWindowList = AllSinglePreviewWindowList;
                    if (allSinglePreviewWindowList != null && allSinglePreviewWindowList.Count > 0)
                        previewWindowHWNDList.AddRange(allSinglePreviewWindowList.ConvertAll(p => p.Handle));
                }
                else
                {
                    if (PreviewWindow != null && PreviewWindow.Visible)
                        previewWindowHWNDList.Add(PreviewWindow.Handle);
                }
                return previewWindowHWNDList;
            }
        }

        /// <summary>
        /// In single-preview layout, minimized windows count as displayed. In multi-preview layout,
        /// only a visible shared window counts.
        /// </summary>
        public bool IsPreviewWindowDisplayed
        {
            get
            {
                if (IsSinglePreviewThumbnailLayout)
                {
                    var allSinglePreviewWindowList = AllSinglePreviewWindowList;
                    return (allSinglePreviewWindowList != null && allSinglePreviewWindowList.Count > 0);
                }
                else
                {
                    return (PreviewWindow != null && PreviewWindow.Visible);
                }
            }
        }

        public bool SinglePreviewWindowShowing { get; set; }

        public List<DAPSecondWindow> SecondWindowList { get; private set; }


        /// <summary>
        /// フローティングウィンドウリスト
        /// </summary>
        /// <remarks>サブパレットは除く</remarks>
        public List<DAPFloatingWindow> FloatingWindowList
        {
            // Builds a new list on each read, skipping null fields, so a palette that is docked
            // contributes nothing.
            get
            {
                var list = new List<DAPFloatingWindow>();
                Action<DAPFloatingWindow> addList = (w) => { if (w != null) list.Add(w); };
                addList(toolPaletteFloatingWindow);
                addList(navigatorPaletteFloatingWindow);
                addList(histogramPaletteFloatingWindow);
                addList(quickCheckPaletteFloatingWindow);
                addList(cameraControlPaletteFloatingWindow);
                addList(filterPaletteFloatingWindow);
                return list;
            }
        }

        public DAPImageInfoWindow ImageInfoWindow { get; private set; }

        /// <summary>
        /// Most recently activated form first. BringToFrontTopMostWindow raises only the first
        /// entry.
        /// </summary>
        private List<Form> TopMostWindowList { get; set; }

        #endregion

        #region PrivateMemberFunction
        /// <summary>
        /// Tab and focus cycle order: top, left, main, bottom, right. InitializePane fills it, and
        /// UpdateActiveContainer walks it.
        /// </summary>
        private List<Control> containerOrderList = new List<Control>();

        /// <summary>
        /// Right-pane palette order for main-edit mode. GetPalettes returns this list object
        /// itself, so ReadXmlLayoutData's Clear and Add change it in place, while
        /// SetRightPanePaletteOrder swaps in a new list.
        /// </summary>
        private List<DAPPalette> mainEditPaletteOrder = new List<DAPPalette>();

        private List<DAPPalette> selectEditPaletteOrder = new List<DAPPalette>();

        private List<DAPPalette> quickCheckPaletteOrder = new List<DAPPalette>();

        private List<DAPPalette> tetherPaletteOrder = new List<DAPPalette>();
        #endregion
        #region フルスクリーンの制御
        /// <summary>
        /// Each pair is a control hidden for full screen and its Visible value before that. Leaving
        /// full screen restores the values from this list and then clears it.
        /// </summary>
        private List<Tuple<Control, Boolean>> fullScreenHideTargetRestoreList = new List<Tuple<Control, Boolean>>();

        /// <summary>
        /// フルスクリーンではない状態のウインドウ位置とサイズ
        /// </summary>
        private Rectangle previousWindowBounds = Rectangle.Empty;
        #endregion

        #region PaneSplitter
        /// <summary>
        /// Field initializers create the splitters before any constructor body runs, so they exist
        /// before InitializePane sets their colour, dock and limits.
        /// </summary>
        private Splitter leftPaneSplitter = new DAPSplitter();
        private Splitter topPaneSplitter = new DAPSplitter();
        private Splitter rightPaneSplitter = new DAPSplitter();
        private Splitter bottomPaneSplitter = new DAPSplitter();
        private Splitter rightPaneSplitterPreview = new DAPSplitter();
        #endregion

        /// <summary>
        /// Taken by SetTempDisplayPanel and ResetTempDisplayPanel, because the temporary-display
        /// close thread may still be running when they are called.
        /// </summary>
        private object tempDisplayPanelLock = new object();

        public DAPThumbnailDrawType previousThumbnailDrawType = DAPThumbnailDrawType.Mount;


        /// <summary>
        /// Runs once, from Instance. It creates the panels and lists that other members read before
        /// Initialize, so MainPanel, PreviewWindowList and similar members are never null after
        /// construction.
        /// </summary>
        private DAPLayoutManager()
        {
            IsSinglePreviewThumbnailLayout = Settings.Default.SinglePreviewThumbnailLayoutMain;

            // プレーンビュー/メタデータ情報ビュー表示用のメインパネルの初期化
            MainPanel = new Panel();
            MainPanelPreview = new Panel();
            MainPanelPalette = new Panel();
            SpecialLeftPaneSplitter = new DAPSplitter();
            RightPaneMovePanel = new DAPScrollablePanel();
            PreviewWindowList = new List<DAPPreviewWindow>();
            SecondWindowList = new List<DAPSecondWindow>();
            TopMostWindowList = new List<Form>();
        }

        #region サムネイルサイズ補正用の固定値
        /// <summary>
        /// Left null here and filled by the static constructor, one entry per thumbnail size index.
        /// </summary>
        private static readonly int[] SplitterCorrectionSimpleThumbnailXValueList = null;
        private static readonly int[] SplitterCorrectionSimpleThumbnailYValueList = null;

        private static readonly int[] SplitterCorrectionMountThumbnailXValueList = null;
        private static readonly int[] SplitterCorrectionMountThumbnailYValueList = null;

        private static readonly int[] SplitterCorrectionDetailThumbnailXValueList = null;
        private static readonly int[] SplitterCorrectionDetailThumbnailYValueList = null;

        /// <summary>
        /// Runs once, before the type is first used. For each size index, an X table entry is the
        /// scaled thumbnail width plus the vertical scrollbar width plus the show/hide bar size,
        /// and a Y entry is the height plus the horizontal scrollbar height plus the bar size. For
        /// example, a scaled width of 160 with a 17-pixel scrollbar and an 8-pixel bar gives 185.
        /// </summary>
        static DAPLayoutManager()
        {
            var sizeCount = DAPThumbnailDrawInfo.ThumbnailSizeCount;
            SplitterCorrectionSimpleThumbnailXValueList = new int[sizeCount];
            SplitterCorrectionSimpleThumbnailYValueList = new int[sizeCount];
            SplitterCorrectionMountThumbnailXValueList = new int[sizeCount];
            SplitterCorrectionMountThumbnailYValueList = new int[sizeCount];
            SplitterCorrectionDetailThumbnailXValueList = new int[sizeCount];
            SplitterCorrectionDetailThumbnailYValueList = new int[sizeCount];

            for (int i = 0; i < sizeCount; i++)
            {
                // Each size is scaled against JALLETORConst.DefaultDPI at the time the type loads,
                // and the tables are not rebuilt afterwards.
                var simpleViewSize = JALLETORUtility.Scale(DAPSimpleThumbnailDrawInfo.ThumbnailSizeList[i], false, JALLETORConst.DefaultDPI);
                var mountViewSize = JALLETORUtility.Scale(DAPMountThumbnailDrawInfo.ThumbnailSizeList[i], false, JALLETORConst.DefaultDPI);
                var detailViewSize = JALLETORUtility.Scale(DAPDetailThumbnailDrawInfo.ThumbnailSizeList[i], false, JALLETORConst.DefaultDPI);

                SplitterCorrectionSimpleThumbnailXValueList[i] = simpleViewSize.Width + DAPConst.VScrollbarWidth + JALLETORConst.ShowHideBarSize;
                SplitterCorrectionSimpleThumbnailYValueList[i] = simpleViewSize.Height + DAPConst.HScrollbarHeight + JALLETORConst.ShowHideBarSize;
                SplitterCorrectionMountThumbnailXValueList[i] = mountViewSize.Width + DAPConst.VScrollbarWidth + JALLETORConst.ShowHideBarSize;
                SplitterCorrectionMountThumbnailYValueList[i] = mountViewSize.Height + DAPConst.HScrollbarHeight + JALLETORConst.ShowHideBarSize;
                SplitterCorrectionDetailThumbnailXValueList[i] = detailViewSize.Width + DAPConst.VScrollbarWidth + JALLETORConst.ShowHideBarSize;
                SplitterCorrectionDetailThumbnailYValueList[i] = detailViewSize.Height + DAPConst.HScrollbarHeight + JALLETORConst.ShowHideBarSize;
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Standard dispose pattern: release the controls, then suppress the finalizer, which would
        /// otherwise call Dispose(false).
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">Dispose フラグ</param>
        protected virtual void Dispose(Boolean disposing)
        {
            if (disposed)
                return;

            // Controls are released only on the explicit Dispose path. On the finalizer path only
            // the disposed flag is set, because other managed objects may already be finalized.
            if (disposing)
            {
                // 親となるコンテナから削除する
                if (MainPanelPalette != null)
                {
                    MainPanelPalette.Dispose();
                    MainPanelPalette = null;
                }
                if (PreviewWindow != null)
                {
                    PreviewWindow.Dispose();
                    PreviewWindow = null;
                }
                if (this.rightPaneSplitter != null)
                {
                    this.rightPaneSplitter.Dispose();
                    this.rightPaneSplitter = null;
                }
                if (this.SpecialLeftPaneSplitter != null)
                {
                    this.SpecialLeftPaneSplitter.Dispose();
                    this.SpecialLeftPaneSplitter = null;
                }
                if (this.topPaneSplitter != null)
                {
                    this.topPaneSplitter.Dispose();
                    this.topPaneSplitter = null;
                }
                if (this.rightPaneSplitterPreview != null)
                {
                    this.rightPaneSplitterPreview.Dispose();
                    this.rightPaneSplitterPreview = null;
                }
                if (RightPaneMovePanel != null)
                {
                    RightPaneMovePanel.Dispose();
                    RightPaneMovePanel = null;
                }
                if (MainPanelPreview != null)
                {
                    MainPanelPreview.Dispose();
                    MainPanelPreview = null;
                }
                if (MainPanel != null)
                {
                    MainPanel.Dispose();
                    MainPanel = null;
                }
                if (leftPaneSplitter != null)
                {
                    leftPaneSplitter.Dispose();
                    leftPaneSplitter = null;
                }
                if (ImageInfoWindow != null)
                {
                    ImageInfoWindow.Dispose();
                    ImageInfoWindow = null;
                }
                if (this.bottomPaneSplitter != null)
                {
                    this.bottomPaneSplitter.Dispose();
                    this.bottomPaneSplitter = null;
                }


            }

            // Set on both paths, so a later Dispose call returns at once.
            disposed = true;
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~DAPLayoutManager()
        {
            Dispose(false);
        }
        #endregion
        #region Initialize
        /// <summary>
        /// Order matters. MainPanel is added to the host before the panes, event handlers are
        /// attached, the panes and splitters are created, splitter handlers are set for the saved
        /// layout type, and then the palettes and views are built. The shared preview window,
        /// save-dialog settings and menu bindings follow because they depend on those views.
        /// </summary>
        public void Initialize(Panel parentPanel, DAPController mainController, DAPContextMenu[] windowMenuList)
        {
            this.mainController = mainController;
            this.parentPanel = parentPanel;
            mainWindowMenuList = windowMenuList;
            MainPanel.Dock = DockStyle.Fill;
            // Windows Forms docks controls in reverse z-order, so MainPanel, added first with
            // Fill, is laid out last and takes the space left once the panes added by
            // InitializePane have docked.
            parentPanel.Controls.Add(MainPanel);

            AddNotifyEventHandler();

            InitializePane();

            // 保存しているレイアウトに応じて、スプリッタのイベントを登録する
            SetPaneSplitterEventHandler(GetSettingXmlLayout());

            // コンテナ内のパレットとビューを初期化
            InitializePaletteAndView(mainController);

            // フローティング表示の初期化
            DragDropFlag = false;
            // Only the left and bottom panes get splitter-click handlers here.
            LeftPane.SetSplitterClickEventHandler();
            BottomPane.SetSplitterClickEventHandler();

            // The shared multi preview window is created once, here. Its closed notification
            // records whether its right pane was open.
            PreviewWindow = new DAPPreviewWindow(mainController, true);
            PreviewWindow.NotifyPreviewWindowClosed += NotifyPreviewWindowClosed;
            AddPreviewWindowNotifyEventHandler();

            //SaveDlg設定情報の復号
            if (Settings.Default.SaveDlgSettings == string.Empty)
                SaveDlgSettings = new DAPSaveDlgSettings();
            else
                LoadSaveDlgSettings();

            // The output DPI is always taken from its own setting, overwriting any value restored
            // with the rest of the save-dialog settings.
            SaveDlgSettings.OutputDpi = Settings.Default.SettingDlgOutputImageResolution.ToString();

            // Must follow InitializePaletteAndView, because the bindings refer to ThumbnailBarView
            // and ToolPaletteSettingView.
            SetWindowMenuBindings();

            // プレビューウインドウの制御メニュー初期化
            mainController.EventChangeMultiPreviewMenuList.Request(mainWindowMenuList, true);

            mainController.EventFullScreenChanged.Request(IsFullScreen);

            // Each main-window resize re-checks that the main panel keeps its minimum width.
            DAPMainWindow.Instance.SizeChanged += DAPMainWindow_SizeChanged;
        }

        /// <summary>
        /// Sets colour, dock and size limits on each splitter, then builds a pane around it. The
        /// special left splitter cannot go narrower than the smallest mount thumbnail width from
        /// the X table, and MinExtra 0 leaves no minimum for the opposite side.
        /// </summary>
        private void InitializePane()
        {
            topPaneSplitter.BackColor = JALLETORConst.SplitterColor;
            topPaneSplitter.Dock = DockStyle.Top;
            topPaneSplitter.Size = new Size(JALLETORConst.SplitterSize, JALLETORConst.SplitterSize);
            TopPane = new DAPPane(TopPaneName, DockStyle.Top, DAPShowHideBarDockStyle.Top, topPaneSplitter, mainController);

            leftPaneSplitter.BackColor = JALLETORConst.SplitterColor;
            leftPaneSplitter.Dock = DockStyle.Left;
            leftPaneSplitter.Size = new Size(JALLETORConst.SplitterSize, JALLETORConst.SplitterSize);
            leftPaneSplitter.MinSize = DAPConst.MinimumSplitterDistance;
            leftPaneSplitter.MinExtra = DAPConst.MinimumSplitterDistance;
            SpecialLeftPaneSplitter.BackColor = JALLETORConst.SplitterColor;
            SpecialLeftPaneSplitter.Dock = DockStyle.Left;
            SpecialLeftPaneSplitter.Size = new Size(JALLETORConst.SplitterSize, JALLETORConst.SplitterSize);
            SpecialLeftPaneSplitter.MinSize = GetCorrectionThumbnailSizeList(DAPThumbnailDrawType.Mount, Orientation.Horizontal)[0];
            SpecialLeftPaneSplitter.MinExtra = 0;
            LeftPane = new DAPPane(LeftPaneName, DockStyle.Left, DAPShowHideBarDockStyle.Left, leftPaneSplitter, mainController);

            bottomPaneSplitter.BackColor = JALLETORConst.SplitterColor;
            bottomPaneSplitter.Dock = DockStyle.Bottom;
            bottomPaneSplitter.Size = new Size(JALLETORConst.SplitterSize, JALLETORConst.SplitterSize);
            bottomPaneSplitter.MinExtra = 0;
            BottomPane = new DAPPane(BottomPaneName, DockStyle.Bottom, DAPShowHideBarDockStyle.Bottom, bottomPaneSplitter, mainController);

            rightPaneSplitter.BackColor = JALLETORConst.SplitterColor;
            rightPaneSplitter.Dock = DockStyle.Right;
            rightPaneSplitter.Size = new Size(JALLETORConst.SplitterSize, JALLETORConst.SplitterSize);
            RightPane = new DAPPane(RightPaneName, DockStyle.Right, DAPShowHideBarDockStyle.Right, rightPaneSplitter, mainController);

            // Because docking follows reverse z-order, TopPane (added last) docks first and spans
            // the full width. LeftPane and RightPane then take the full height below it, and
            // BottomPane fits between them.
            parentPanel.Controls.Add(bottomPaneSplitter);
            parentPanel.Controls.Add(BottomPane);
            parentPanel.Controls.Add(rightPaneSplitter);
            parentPanel.Controls.Add(RightPane);
            parentPanel.Controls.Add(leftPaneSplitter);
            parentPanel.Controls.Add(LeftPane);
            parentPanel.Controls.Add(topPaneSplitter);
            parentPanel.Controls.Add(TopPane);

            // Gives the containers tab indices 0 to 4 in this list order.
            containerOrderList.AddRange(new Control[] { TopPane, LeftPane, MainPanel, BottomPane, RightPane });
            int tabIndex = 0;
            containerOrderList.ForEach(c => c.TabIndex = tabIndex++);
        }

        /// <summary>
        /// Creates every view and wraps it in a palette. The right-side palettes (tool, navigator,
        /// histogram, quick check, camera control) are not placed in a pane here, because later
        /// layout loading does that. The same viewList object is cleared and refilled for each
        /// multi-view palette.
        /// </summary>
        private void InitializePaletteAndView(DAPController mainController)
        {
            // ツールバービュー
            var viewList = new List<DAPView>();
            var toolBarView = new DAPToolBarView(mainController, ToolBarViewName);
            toolBarView.Dock = DockStyle.Top;
            toolBarView.BackColor = Settings.Default.ToolAreaBkGrandColor;
            ToolBarPalette = new DAPPalette(ToolBarPaletteName, false, toolBarView, false, mainController);

            viewList.Clear();
            viewList.Add(new DAPFolderView(mainController, FolderViewName));
            viewList.Add(new DAPBookmarkView(mainController, BookmarkViewName));

            FolderPalette = new DAPPalette(FolderPaletteName, true, DAPStrings.Properties.Resources.LOCAL0226,
                false, viewList, null, DAPConst.FolderBookmarkTabWidth, new String[] { }, false, mainController);
            // Folder and collection palettes get tab indices 0 and 1 within their container.
            FolderPalette.TabIndex = 0;

            viewList.Clear();
            viewList.Add(new DAPCollectionView(mainController, CollectionViewName));
            // The collection palette is built from a list whose second entry is null; that entry
            // is removed right after construction and before the list is cleared for the next
            // palette.
            viewList.Add(null);
            CollectionPalette = new DAPPalette(CollectionPaletteName, true, DAPStrings.Properties.Resources.LOCAL0228,
                false, viewList, null, DAPConst.CollectionTabWidth, new String[] { }, false, mainController);
            CollectionPalette.TabIndex = 1;
            CollectionPalette.TabStop = false;
            viewList.RemoveAt(viewList.Count - 1);

            // Both the normal thumbnail view and the table view are created. ChangeThumbnailSize
            // and NotifyClickedTable show one palette and hide the other, depending on the draw
            // type.
            ThumbnailView = new DAPThumbnailView(mainController, ThumbnailViewName);
            ThumbnailView.SetThumbnailLayout(DAPThumbnailLayoutType.Standard);
            ThumbnailView.SetThumbnailDraw();
            ThumbnailPalette = new DAPPalette(ThumbnailPaletteName, false, ThumbnailView, false, mainController);
            ThumbnailPalette.TabStop = false;
            ThumbnailTableView = new DAPThumbnailTableView(mainController, ThumbnailTableViewName);
            ThumbnailTableView.SetThumbnailLayout(DAPThumbnailLayoutType.Standard);
            ThumbnailTableView.SetThumbnailDraw();
            ThumbnailTablePalette = new DAPPalette(ThumbnailTablePaletteName, false, ThumbnailTableView, false, mainController);
            ThumbnailTablePalette.TabStop = false;

            ThumbnailBarView = new DAPThumbnailBarView(mainController, ThumbnailBarViewName);
            ThumbnailBarPalette = new DAPPalette(ThumbnailBarPaletteName, false, ThumbnailBarView, true, mainController);

            DAPImageBarView imageBarView;
            DAPMovieBarView movieBarView;

            // An ID of 0 makes the bar views use their constructors without a thumbnail ID. The
            // image and movie views are kept in fields and also exposed through ImageView and
            // MovieView.
            CreateImageView(0, null, DAPWindowType.PreviewMulti, out imageBarView, out imageView, out movieBarView, out movieView);
            // Cross-wires the two views. A size change in the image view resizes the movie view
            // while it is hidden, and a size change in the movie view resizes the image view while
            // the movie is visible.
            if (imageView != null)
                imageView.SizeChangeMovieView += SizeChangeMovieView;
            if (movieView != null)
                movieView.SizeChangeImageView += SizeChangeImageView;
            ImageView = imageView;
            ImagePalette = new DAPPalette(ImagePaletteName, false, imageView, false, mainController);
            ImagePalette.TabStop = false;

            ImageBarView = imageBarView;
            ImageBarPalette = new DAPPalette(ImageBarPaletteName, false, imageBarView, true, mainController);

            // The movie view is placed inside the image view and the movie bar inside the image
            // bar, so one palette hosts both and visibility decides which one shows.
            if (imageView != null && movieView != null)
            {
                MovieView = movieView;
                ImageView.Controls.Add(movieView);
                movieView.BackColor = DAPBackgroundColorComboBox.ColorList[Settings.Default.SettingDlgImageBGColor];
            }
            if (imageBarView != null && movieBarView != null)
            {
                MovieBarView = movieBarView;
                ImageBarView.Controls.Add(movieBarView);
            }

            // ツールパレット
            viewList.Clear();
            viewList.Add(new DAPToolPaletteLensView(mainController, ToolPaletteLensViewName));
            ToolPaletteTrimRotateView = new DAPToolPaletteTrimRotateView(mainController, ToolPaletteTrimRotateViewName);
            viewList.Add(ToolPaletteTrimRotateView);
            viewList.Add(new DAPToolPaletteBrushView(mainController, ToolPaletteBrushViewName));
            viewList.Add(new DAPToolPaletteCopyStampView(mainController, ToolPaletteCopyStampViewName));
            viewList.Add(new DAPToolPaletteBasicView(mainController, ToolPaletteBasicViewName));

            toolPaletteNRView = new DAPToolPaletteNRView(mainController, ToolPaletteNRViewName);
            viewList.Add(toolPaletteNRView);

            viewList.Add(new DAPToolPaletteToneView(mainController, ToolPaletteToneViewName));
            viewList.Add(new DAPToolPaletteColorView(mainController, ToolPaletteColorViewName));

            ToolPaletteSettingView = new DAPToolPaletteSettingView(mainController, ToolPaletteSettingViewName);
            ToolPaletteSettingView.CreateControl();
            viewList.Add(ToolPaletteSettingView);
            ToolPaletteRawMovieView = new DAPToolPaletteRawMovieView(mainController, ToolPaletteRawMovieViewName);
            viewList.Add(ToolPaletteRawMovieView);

            // Rows follow the tool palette view order: lens, trim/rotate, brush, copy stamp,
            // basic, NR, tone, color, setting, RAW movie. Each row holds five images in the same suffix
            // order. The two arrays differ only in the last five rows. Rows, tooltips and views
            // must keep the same count and order.
            var gobackIconList = new Bitmap[][]
            {
                new Bitmap[] { Resources.Palette_Tab_Lens_N, Resources.Palette_Tab_Lens_R, Resources.Palette_Tab_Lens_C, 
                               Resources.Palette_Tab_Lens_S, Resources.Palette_Tab_Lens_D },
                new Bitmap[] { Resources.Palette_Tab_Trimming_N, Resources.Palette_Tab_Trimming_R, Resources.Palette_Tab_Trimming_C, 
                               Resources.Palette_Tab_Trimming_S, Resources.Palette_Tab_Trimming_D },
                new Bitmap[] { Resources.Palette_Tab_PartAdjustment_N, Resources.Palette_Tab_PartAdjustment_R, Resources.Palette_Tab_PartAdjustment_C, 
                               Resources.Palette_Tab_PartAdjustment_S, Resources.Palette_Tab_PartAdjustment_D },
                new Bitmap[] { Resources.Palette_Tab_Stamp_N, Resources.Palette_Tab_Stamp_R, Resources.Palette_Tab_Stamp_C, 
                               Resources.Palette_Tab_Stamp_S, Resources.Palette_Tab_Stamp_D},
                new Bitmap[] { Resources.Palette_Tab_Default_N, Resources.Palette_Tab_Default_R, Resources.Palette_Tab_Default_C, 
                               Resources.Palette_Tab_Default_S, Resources.Palette_Tab_Default_D },
                new Bitmap[] { Resources.Palette_Tab_Detail_N, Resources.Palette_Tab_Detail_R, Resources.Palette_Tab_Detail_C, 
                               Resources.Palette_Tab_Detail_S, Resources.Palette_Tab_Detail_D },
                new Bitmap[] { Resources.Palette_Tab_Tone_N, Resources.Palette_Tab_Tone_R, Resources.Palette_Tab_Tone_C, 
                               Resources.Palette_Tab_Tone_S, Resources.Palette_Tab_Tone_D },
                new Bitmap[] { Resources.Palette_Tab_Color_N, Resources.Palette_Tab_Color_R, Resources.Palette_Tab_Color_C, 
                               Resources.Palette_Tab_Color_S, Resources.Palette_Tab_Color_D },
                new Bitmap[] { Resources.Palette_Tab_Config_N, Resources.Palette_Tab_Config_R, Resources.Palette_Tab_Config_C, 
                               Resources.Palette_Tab_Config_S, Resources.Palette_Tab_Config_D },
                new Bitmap[] { Resources.Palette_Tab_Default_N, Resources.Palette_Tab_Default_R, Resources.Palette_Tab_Default_C, 
                               Resources.Palette_Tab_Default_S, Resources.Palette_Tab_Default_D },
            };

            var normalIconList = new Bitmap[][]
            {
                new Bitmap[] { Resources.Palette_Tab_Lens_N, Resources.Palette_Tab_Lens_R, Resources.Palette_Tab_Lens_C, 
                               Resources.Palette_Tab_Lens_S, Resources.Palette_Tab_Lens_D },
                new Bitmap[] { Resources.Palette_Tab_Trimming_N, Resources.Palette_Tab_Trimming_R, Resources.Palette_Tab_Trimming_C, 
                               Resources.Palette_Tab_Trimming_S, Resources.Palette_Tab_Trimming_D },
                new Bitmap[] { Resources.Palette_Tab_PartAdjustment_N, Resources.Palette_Tab_PartAdjustment_R, Resources.Palette_Tab_PartAdjustment_C, 
                               Resources.Palette_Tab_PartAdjustment_S, Resources.Palette_Tab_PartAdjustment_D },
                new Bitmap[] { Resources.Palette_Tab_Stamp_N, Resources.Palette_Tab_Stamp_R, Resources.Palette_Tab_Stamp_C, 
                               Resources.Palette_Tab_Stamp_S, Resources.Palette_Tab_Stamp_D},
                new Bitmap[] { Resources.Palette_Tab_Inactive_Default_N, Resources.Palette_Tab_Inactive_Default_R, Resources.Palette_Tab_Inactive_Default_C, 
                               Resources.Palette_Tab_Inactive_Default_S, Resources.Palette_Tab_Inactive_Default_D },
                new Bitmap[] { Resources.Palette_Tab_Inactive_Detail_N, Resources.Palette_Tab_Inactive_Detail_R, Resources.Palette_Tab_Inactive_Detail_C, 
                               Resources.Palette_Tab_Inactive_Detail_S, Resources.Palette_Tab_Inactive_Detail_D },
                new Bitmap[] { Resources.Palette_Tab_Inactive_Tone_N, Resources.Palette_Tab_Inactive_Tone_R, Resources.Palette_Tab_Inactive_Tone_C, 
                               Resources.Palette_Tab_Inactive_Tone_S, Resources.Palette_Tab_Inactive_Tone_D },
                new Bitmap[] { Resources.Palette_Tab_Inactive_Color_N, Resources.Palette_Tab_Inactive_Color_R, Resources.Palette_Tab_Inactive_Color_C, 
                               Resources.Palette_Tab_Inactive_Color_S, Resources.Palette_Tab_Inactive_Color_D },
                new Bitmap[] { Resources.Palette_Tab_Inactive_Config_N, Resources.Palette_Tab_Inactive_Config_R, Resources.Palette_Tab_Inactive_Config_C, 
                               Resources.Palette_Tab_Inactive_Config_S, Resources.Palette_Tab_Inactive_Config_D },
                new Bitmap[] { Resources.Palette_Tab_Inactive_Default_N, Resources.Palette_Tab_Inactive_Default_R, Resources.Palette_Tab_Inactive_Default_C, 
                               Resources.Palette_Tab_Inactive_Default_S, Resources.Palette_Tab_Inactive_Default_D },
            };

            var tooTip = new String[] {
                DAPStrings.Properties.Resources.LOCAL0743,
                DAPStrings.Properties.Resources.LOCAL0747,
                DAPStrings.Properties.Resources.LOCAL1406,
                DAPStrings.Properties.Resources.LOCAL0748,
                DAPStrings.Properties.Resources.LOCAL0745,
                DAPStrings.Properties.Resources.LOCAL0744,
                DAPStrings.Properties.Resources.LOCAL0746,
                DAPStrings.Properties.Resources.LOCAL0754,
                DAPStrings.Properties.Resources.LOCAL0749,
                DAPStrings.Properties.Resources.LOCAL1547,
            };
            // The tool palette gets a tuple of the two icon tables and the tooltips, in the same
            // order as viewList.
            ToolPalette = new DAPPalette(ToolPaletteName, true, DAPStrings.Properties.Resources.LOCAL0970,
                true, viewList, Tuple.Create(gobackIconList, normalIconList), 0, tooTip, true, mainController);

            // ナビゲータパレット
            viewList.Clear();
            viewList.Add(new DAPNavigatorView(mainController, NavigatorViewName));
            NavigatorPalette = new DAPPalette(NavigatorPaletteName, true, DAPStrings.Properties.Resources.LOCAL0371,
                true, viewList, null, 0, new String[] { }, false, mainController);
            NavigatorPalette.TabStop = false;

            // ヒストグラムパレット
            viewList.Clear();
            viewList.Add(new DAPHistogramRgbView(mainController, HistogramRgbViewName));
            HistogramPalette = new DAPPalette(HistogramPaletteName, true, DAPStrings.Properties.Resources.LOCAL0231,
                true, viewList, null, 0, new String[] { }, false, mainController);
            HistogramPalette.TabStop = false;

            // クイックチェックパレット
            QuickCheckView = new DAPQctView(mainController, QuickCheckViewName);
            // The quick-check view is also exposed through QuickCheckView, so other code can reach
            // it without going through the palette.
            viewList.Clear();
            viewList.Add(QuickCheckView);
            QuickCheckPalette = new DAPPalette(QuickCheckPaletteName, true, DAPStrings.Properties.Resources.LOCAL0217,
                true, viewList, null, 0, new String[] { }, false, mainController);

            // カメラコントロール
            viewList.Clear();
            viewList.Add(new DAPTetherView(mainController, TetherViewName));
            CameraControlPalette = new DAPPalette(CameraControlPaletteName, true, DAPStrings.Properties.Resources.LOCAL0378,
                true, viewList, null, 0, new String[] { }, false, mainController);

            // ソートフィルタ       
            SortFilterBarView = new DAPSortFilterBarView(mainController, SortFilterBarViewName);
            // The sort/filter bar is configured here but not added to any palette. Its height is
            // 30 scaled for the Y axis at the default DPI.
            SortFilterBarView.AutoSize = false;
            SortFilterBarView.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            SortFilterBarView.Height = (int)JALLETORUtility.ScaleY(30, JALLETORConst.DefaultDPI);

            SortFilterView = new DAPSortFilterView(mainController, SortFilterViewName);

            // The filter palette starts docked, with its preview-window floating state set to
            // Hide.
            FilterPalette = new DAPPalette(FilterPaletteName, false, SortFilterView, false, mainController);
            FilterPalette.TabStop = false;
            FilterPalette.IsDocking = true;
            FilterPalette.PreviewPaletteFloatingState = DAPPaletteFloatingState.Hide;

            // Must follow creation of the right-side palettes, because it assigns their BaseSize.
            SetRightPanePaletteSize();
        }

        /// <summary>
        /// Runs on every main-window resize so a narrowed window cannot squeeze the main panel
        /// below its minimum width.
        /// </summary>
        private void DAPMainWindow_SizeChanged(object sender, EventArgs e)
        {
            CorrectLeftPaneSplitPosition();
        }

        /// <summary>
        /// Sets up the preview window's host panel. It must run before SuspendLayoutPane and
        /// ResumeLayoutPane can include the preview host.
        /// </summary>
        public void InitializePreview(Panel parentPanel, DAPController mainController)
        {
            parentPanelPreview = parentPanel;
            MainPanelPreview.Dock = DockStyle.Fill;
            parentPanelPreview.Controls.Add(MainPanelPreview);

            InitializePanePreview();

            DragDropFlag = false;
        }

        /// <summary>
        /// 右部パレットスプリッタ設定を含む右部ペインの初期化(プレビューウィンドウ用)
        /// </summary>
        private void InitializePanePreview()
        {
            rightPaneSplitterPreview.BackColor = JALLETORConst.SplitterColor;
            rightPaneSplitterPreview.Dock = DockStyle.Right;
            rightPaneSplitterPreview.Size = new Size(JALLETORConst.SplitterSize, JALLETORConst.SplitterSize);

            parentPanelPreview.Controls.Add(rightPaneSplitterPreview);

            // This pane uses the same name as the main RightPane, so GetPane(RightPaneName) always
            // returns the main window's pane, not this one.
            RightPanePreview = new DAPPane(RightPaneName, DockStyle.Right, DAPShowHideBarDockStyle.Right, this.rightPaneSplitterPreview, mainController);
            parentPanelPreview.Controls.Add(RightPanePreview);

            // Starts at a fixed width of 328 pixels, with the pane and its splitter hidden.
            RightPanePreview.Width = 328;
            rightPaneSplitterPreview.Visible = false;
            RightPanePreview.Visible = false;
        }

        /// <summary>
        /// Each call creates a new image view and palette inside the given panel; the shared views
        /// of the main window are left alone.
        /// </summary>
        public void InitializeSecondWindow(Panel parentPanel, out DAPImageView imageView)
        {
            // コンテナ内のパレットとビューを初期化
            InitializePaletteAndViewSecondWindow(parentPanel, out imageView);
        }

        /// <summary>
        /// コンテナ内のパレットとビューを初期化
        /// </summary>
        /// <param name="parentPanel">親パネル</param>
        /// <param name="imageView">作成したイメージビュー</param>
        private void InitializePaletteAndViewSecondWindow(Panel parentPanel, out DAPImageView imageView)
        {
            // The second-window image view gets no bar view and no window menus, and its palette
            // fills the given panel.
            var viewList = new List<DAPView>();
            CreateImageView(null, DAPWindowType.SecondWindow, null, out imageView);
            DAPPalette imagePalette = new DAPPalette(ImagePaletteName, false, imageView, false, mainController);

            imagePalette.Dock = DockStyle.Fill;
            parentPanel.Controls.Add(imagePalette);
        }

        /// <summary>
        /// 右部のパレットのサイズ設定
        /// </summary>
        private void SetRightPanePaletteSize()
        {
            ToolPalette.BaseSize = new Size(352, 730);
            HistogramPalette.BaseSize = new Size(352, 170);
            NavigatorPalette.BaseSize = new Size(352, 141);
            QuickCheckPalette.BaseSize = new Size(352, 250);
            CameraControlPalette.BaseSize = new Size(352, 350);
        }

        /// <summary>
        /// イメージ用パレットの作成(外部用)
        /// </summary>
        /// <param name="view">変更対象のビュー</param>
        /// <returns>新規に作成したイメージ用パレットのインスタンス</returns>
        public DAPPalette CreateImagePallette(DAPView view)
        {
            return new DAPPalette(ImagePaletteName, false, view, false, mainController);
        }

        /// <summary>
        /// イメージバー用パレットの作成(外部用)
        /// </summary>
        /// <param name="view">変更対象のビュー</param>
        /// <returns>新規に作成したイメージバー用パレットのインスタンス</returns>
        public DAPPalette CreateImageBarPallette(DAPView view)
        {
            return new DAPPalette(ImageBarPaletteName, false, view, false, mainController);
        }

        #endregion
        /// <summary>
        /// Handler for the movie view's size event. It resizes the image view only while the movie
        /// is shown, so the hidden image keeps the movie's size.
        /// </summary>
        public void SizeChangeImageView(Size size)
        {
            if (movieView != null &&
                movieView.Visible == true &&
                imageView != null)
            {
                imageView.SizeChangeImageView(size);
            }
        }

        /// <summary>
        /// Handler for the image view's size event. It resizes the movie view only while it is
        /// hidden, so the movie follows the image's size until it is shown.
        /// </summary>
        public void SizeChangeMovieView(Size size)
        {
            if (movieView != null &&
                movieView.Visible == false)
            {
                movieView.SizeChangeMovieView(size);
            }
        }

        /// <summary>
        /// With a thumbnail ID of 0 the bar views use their constructors without an ID. Otherwise
        /// the ID is passed on. The image and movie views are then built around those bars.
        /// </summary>
        public void CreateImageView(ulong thumbnailID, DAPContextMenu[] windowMenuList,
            DAPWindowType windowType, out DAPImageBarView imageBarView, out DAPImageView imageView,out DAPMovieBarView movieBarView, out DAPMovieView movieView)
        {
            imageBarView = thumbnailID == 0 ? new DAPImageBarView(mainController, ImageBarViewName) :
                                     new DAPImageBarView(mainController, ImageBarViewName, thumbnailID);
            movieBarView = thumbnailID == 0 ? new DAPMovieBarView(mainController, MovieBarViewName) :
                                     new DAPMovieBarView(mainController, MovieBarViewName, thumbnailID);

            CreateImageView(windowMenuList, windowType, imageBarView, out imageView);
            CreateMovieView(windowMenuList, windowType, movieBarView, out movieView);
        }

        private void CreateImageView(DAPContextMenu[] windowMenuList,
            DAPWindowType windowType, DAPImageBarView imageBarView, out DAPImageView imageView)
        {
            imageView = new DAPImageView(mainController, ImageViewName, imageBarView, windowMenuList, windowType);
        }

        /// <summary>
        /// Same as the image overload but creates only a movie bar and its movie view.
        /// </summary>
        public void CreateMovieView(ulong thumbnailID, DAPContextMenu[] windowMenuList,
            DAPWindowType windowType, out DAPMovieBarView movieBarView, out DAPMovieView movieView)
        {
            movieBarView = thumbnailID == 0 ? new DAPMovieBarView(mainController, MovieBarViewName) :
                                     new DAPMovieBarView(mainController, MovieBarViewName, thumbnailID);

            CreateMovieView(windowMenuList, windowType, movieBarView, out movieView);
        }

        private void CreateMovieView(DAPContextMenu[] windowMenuList,
            DAPWindowType windowType, DAPMovieBarView movieBarView, out DAPMovieView movieView)
        {
            movieView = new DAPMovieView(mainController, MovieViewName, movieBarView, windowMenuList, windowType);
        }
        #region Notify
        /// <summary>
        /// Subscribes to controller events. The image-info lambda saves the visibility setting
        /// before showing or hiding the window, and since it is anonymous it cannot be removed
        /// later.
        /// </summary>
        private void AddNotifyEventHandler()
        {
            mainController.EventContextMenuPaneHideChanged.Notify += NotifyChangePaneHideButton;
            mainController.EventContextMenuGetPaneVisible.Notify += NotifyGetPaneVisible;
            mainController.EventContextMenuControlPanelVisibleChanged.Notify += NotifyControlPanelVisibleChanged;
            mainController.EventContextMenuGetControlPanelVisible.Notify += NotifyGetControlPanelVisible;
            mainController.EventChangePaletteShowHide.Notify += NotifyChangePaletteShowHide;
            mainController.EventChangePaletteDockingFloating.Notify += NotifyChangePaletteDockingFloating;
            mainController.EventWindowActivated.Notify += NotifyWindowActivated;
            mainController.EventUpdateCollectionList.Notify += NotifyUpdateCollectionList;
            mainController.EventContextMenuShowImageInfoWindow.Notify += visible =>
            {
                Settings.Default.ImageInfoWindowVisible = visible;
                ShowImageInfoWindow(visible);
            };
            mainController.EventClickedMountThumbnail.Notify += NotifyClickedMountON;
            mainController.EventClickedSimpleThumbnail.Notify += NotifyClickedMountOFF;
            mainController.EventClickedDetailThumbnail.Notify += NotifyClickedInfo;
            mainController.EventClickedTableThumbnail.Notify += NotifyClickedTable;
        }

        /// <summary>
        /// ウインドウサイズが小さいときにペインとパネル領域を非表示に変更する
        /// </summary>
        /// <param name="paneName">ペイン名</param>
        private void NotifyChangePaneHideButton(String paneName)
        {
            GetPane(paneName).ChangePaneHideButton();
            Instance.SaveLayout();
            Settings.Default.Save();
        }

        /// <summary>
        /// パネル領域の開閉状態の取得
        /// </summary>
        /// <param name="paneName">ペイン名</param>
        /// <returns>パネル領域の開閉状態</returns>
        private Boolean NotifyGetPaneVisible(String paneName)
        {
            return GetPane(paneName).IsOpen;
        }

        /// <summary>
        ///  コントロールパネルの表示切替
        /// </summary>
        /// <param name="controlPanelType">サムネイル or プレビュー</param>
        /// <param name="visible">表示切替</param>
        private void NotifyControlPanelVisibleChanged(DAPControlPanelType controlPanelType, bool visible)
        {
            // The host panel's redraw stays locked until the finally block, even on early return.
            // Nothing changes while a preview window is active. The preview control panel changes
            // only in the multi-preview layout. The settings are saved on every call.
            try
            {
                JALLETORLockWindowUpdate.LockWindowUpdate(parentPanel.Handle);
                if (ActiveWindowType != DAPWindowType.Undecided)
                    return;
                var view = GetControlPanelView(controlPanelType);
                if (view == null)
                    return;
                // Visibility and the context-menu check marks change for the thumbnail panel, or
                // for the preview panel when the layout is not single-preview.
                if ((controlPanelType == DAPControlPanelType.Preview && !IsSinglePreviewLayout) ||
                    controlPanelType == DAPControlPanelType.Thumbnail)
                {
                    view.Visible = visible;
                    foreach (var contextMenu in mainWindowMenuList)
                    {
                        if (contextMenu is DAPContextMenuVisiblePreviewControlPanel)
                            (contextMenu as DAPContextMenuVisiblePreviewControlPanel).UpdatePreviewControlPanelChecked(visible);
                    }
                }
                if (controlPanelType == DAPControlPanelType.Preview && !IsSinglePreviewLayout)
                    Settings.Default.PreviewControlPanelVisible = visible;
                else if (controlPanelType == DAPControlPanelType.Thumbnail)
                    Settings.Default.ThumbnailControlPanelVisible = visible;

                Settings.Default.Save();
            }
            finally { JALLETORLockWindowUpdate.LockWindowUpdate(IntPtr.Zero); }
        }

        /// <summary>
        /// コントロールパネルの表示切替の状態を取得
        /// </summary>
        /// <param name="controlPanelType">サムネイル or プレビュー</param>
        /// <returns>コントロールパネルの表示切替表示</returns>
        private bool NotifyGetControlPanelVisible(DAPControlPanelType controlPanelType)
        {
            // Returns false for an unknown panel type. While a preview window is active, the
            // controller answers for the preview panel instead of the main window's bar view.
            var view = GetControlPanelView(controlPanelType);
            if (view == null)
                return false;
            if (controlPanelType == DAPControlPanelType.Preview && ActiveWindowType != DAPWindowType.Undecided)
                return mainController.EventGetPreviewControlPanelVisible.Request();

            return view.Visible;
        }

        /// <summary>
        /// Preview maps to the image bar view and Thumbnail to the thumbnail bar view; any other
        /// value gives null.
        /// </summary>
        private DAPView GetControlPanelView(DAPControlPanelType controlPanelType)
        {
            switch (controlPanelType)
            {
                case DAPControlPanelType.Preview:
                    return ImageBarView;
                case DAPControlPanelType.Thumbnail:
                    return ThumbnailBarView;
            }
            return null;
        }

        /// <summary>
        /// レイアウトからパレットの機能を割り当てる
        /// </summary>
        /// <param name="paletteName">パレット名</param>
        /// <param name="isExpand">パレット展開可否</param>
        private void NotifyChangePaletteShowHide(String paletteName, Boolean isExpand)
        {
            // In quick-check mode, toggling the navigator or histogram first gives focus back to
            // the image.
            if (CurrentLayoutMode == DAPLayoutMode.QuickCheck)
            {
                if (paletteName == NavigatorPaletteName || paletteName == HistogramPaletteName)
                {
                    mainController.EventSetImageFocus.Request();
                }
            }

            var palette = GetPalette(paletteName);

            if (palette == null)
                return;

            // The filter palette is toggled through a per-layout, per-mode setting instead of a
            // window. For example, in main-edit mode with MainMultiLeft,
            // IsSortFilterPaletteShowMainMulti2 flips. ChangeLayout on the current type then
            // rebuilds the view, with IsFilterStatesChange set during the rebuild. In select and
            // quick-check modes no setting flips, but the layout is still rebuilt.
            if (paletteName.Equals(FilterPaletteName))
            {
                mainController.IsFilterStatesChange = true;
                if (IsThumbnailLayout)
                {
                    if (IsMainEditMode)
                    {
                        Settings.Default.IsSortFilterPaletteShowMainThumbnail = !Settings.Default.IsSortFilterPaletteShowMainThumbnail;
                    }
                    else if (IsTetherMode)
                    {
                        Settings.Default.IsSortFilterPaletteShowTetherThumbnail = !Settings.Default.IsSortFilterPaletteShowTetherThumbnail;
                    }
                }
                else if (IsMultiLayoutBottom)
                {
                    if (IsMainEditMode)
                    {
                        Settings.Default.IsSortFilterPaletteShowMainMulti1 = !Settings.Default.IsSortFilterPaletteShowMainMulti1;
                    }
                    else if (IsTetherMode)
                    {
                        Settings.Default.IsSortFilterPaletteShowTetherMulti1 = !Settings.Default.IsSortFilterPaletteShowTetherMulti1;
                    }
                }
                else if (IsMultiLayoutLeft)
                {
                    if (IsMainEditMode)
                    {
                        Settings.Default.IsSortFilterPaletteShowMainMulti2 = !Settings.Default.IsSortFilterPaletteShowMainMulti2;
                    }
                    else if (IsTetherMode)
                    {
                        Settings.Default.IsSortFilterPaletteShowTetherMulti2 = !Settings.Default.IsSortFilterPaletteShowTetherMulti2;
                    }
                }
                Settings.Default.Save();
                ChangeLayout(CurrentLayoutType);
                mainController.EventContextMenuPaneChecked.Request(RightPaneName);
                mainController.IsFilterStatesChange = false;

                return;
            }
            // A docked palette either toggles its expanded state or, with isExpand false, toggles
            // the whole right pane. A floating palette is shown or hidden against the state stored
            // for the active window type.
            if (palette.IsDocking)
            {
                if (isExpand == true)
                {
                    // 展開状態変更
                    palette.ChangeExpandState();
                }
                else
                {
                    // ペイン表示/非表示変更
                    mainController.EventContextMenuPaneHideChanged.Request(RightPaneName);
                }
            }
            else
            {
                // フローティング表示/非表示変更
                SetPaletteFloatingState(palette, (GetPaletteFloatingState(palette) != DAPPaletteFloatingState.Show));
            }
            mainController.EventContextMenuPaneChecked.Request(RightPaneName);
            Instance.SaveLayout();
            Settings.Default.Save();
        }

        /// <summary>
        /// Toggles one palette between docked and floating, then refreshes the pane's menu checks
        /// and saves the layout.
        /// </summary>
        private void NotifyChangePaletteDockingFloating(String paletteName)
        {
            if (CurrentLayoutMode == DAPLayoutMode.QuickCheck)
            {
                if (paletteName == NavigatorPaletteName || paletteName == HistogramPaletteName)
                {
                    mainController.EventSetImageFocus.Request();
                }
            }

            //フローティングの場合でも右ペインが開いていない場合は検索フィルターが開かないので修正
            if (!RightPane.IsOpen && !(GetPalette(paletteName).IsDocking))
                RightPane.ChangePaneHideButton();

            // Passing false docks the palette if it has a floating window and floats it otherwise.
            ChangePaletteDockingFloating(paletteName, false);

            mainController.EventContextMenuPaneChecked.Request(RightPaneName);

            Instance.SaveLayout();
            Settings.Default.Save();
        }

        /// <summary>
        /// アクティブウィンドウの切り替え
        /// </summary>
        /// <param name="thumbnailID">変更されたサムネイルID</param>
        /// <param name="activeWindow">変更後のアクティブウィンドウ</param>
        /// <param name="isToolPaletteHandling">ToolPaletteの操作状態</param>
        /// <param name="imageView">イメージView</param>
        /// <remarks>
        /// アクティブウィンドウの切り替え動作
        ///   ① パレットのフローティング表示状態をウィンドウ種別毎に保持。
        ///      メインのフローティング表示/非表示を切り替えるときは、アクティブウィンドウを切り替えない。
        /// </remarks>
        private void NotifyWindowActivated(UInt64 thumbnailID, DAPWindowType activeWindow, Boolean isToolPaletteHandling, DAPImageView imageView)
        {
            // Returns at once if the window type has not changed or the second window was
            // activated. Otherwise ActiveWindowType is updated, even when single preview windows
            // are being shown and the rest is skipped.
            if (ActiveWindowType == activeWindow || activeWindow == DAPWindowType.SecondWindow)
                return;

            ActiveWindowType = activeWindow;
            if (SinglePreviewWindowShowing)
            {
                return;
            }

            try
            {
                // The handler is detached while floating palettes are re-shown, so window
                // activations raised by showing them do not re-enter it. The finally block
                // re-attaches it.
                mainController.EventWindowActivated.Notify -= NotifyWindowActivated;
                // Each floating palette of the current mode is shown or hidden to match the state
                // stored for the newly active window type, which GetPaletteFloatingState picks.
                GetPalettes(CurrentLayoutMode).ForEach(palette =>
                {
                    if (palette != null && palette.IsDocking == false)
                        SetPaletteFloatingState(palette, (GetPaletteFloatingState(palette) == DAPPaletteFloatingState.Show));
                }
                );
            }
            finally
            {
                mainController.EventWindowActivated.Notify += NotifyWindowActivated;
            }
        }

        /// <summary>
        /// コレクションタブの変更を通知
        /// </summary>
        /// <param name="collectionName"></param>
        private void NotifyUpdateCollectionList(String collectionName)
        {
            // The collection palette can take keyboard focus only while at least one collection
            // exists.
            var collectionCount = mainController.EventGetCollectionCount.Request();
            CollectionPalette.TabStop = (collectionCount > 0);

        }

        private void NotifyClickedMountON()
        {
        }

        private void NotifyClickedMountOFF()
        {
        }

        private void NotifyClickedInfo()
        {
        }

        /// <summary>
        /// Switches from the normal thumbnail palette to the table palette.
        /// </summary>
        private void NotifyClickedTable()
        {
            ThumbnailTablePalette.Show();
            ThumbnailPalette.Hide();
        }

        #endregion

        #region Splitter

        /// <summary>
        /// 上下左部ペインスプリッタの移動イベントハンドラ設定
        /// </summary>
        private void SetPaneSplitterEventHandler(DAPLayoutType layoutType)
        {
            // All handlers are removed first, so repeated calls never leave them attached twice;
            // removing one that was never added does nothing.
            leftPaneSplitter.SplitterMoving -= paneSplitter_SplitterMoving;
            leftPaneSplitter.SplitterMoved -= paneSplitter_SplitterMoved;
            bottomPaneSplitter.SplitterMoving -= paneSplitter_SplitterMoving;
            bottomPaneSplitter.SplitterMoved -= paneSplitter_SplitterMoved;
            SpecialLeftPaneSplitter.SplitterMoving -= paneSplitter_SplitterMoving;
            SpecialLeftPaneSplitter.SplitterMoved -= paneSplitter_SplitterMoved;

            switch (layoutType)
            {
                case DAPLayoutType.MainMultiBottom:
                case DAPLayoutType.SelectMultiBottom:
                case DAPLayoutType.QuickMultiBottom:
                case DAPLayoutType.TetherMultiBottom:
                    // Bottom layouts snap the thumbnail size with the bottom pane splitter, both
                    // while dragging and after the drop.
                    bottomPaneSplitter.SplitterMoving += paneSplitter_SplitterMoving;
                    bottomPaneSplitter.SplitterMoved += paneSplitter_SplitterMoved;                 
                    break;
                case DAPLayoutType.MainMultiLeft:
                case DAPLayoutType.TetherMultiLeft:
                    // Main and tether left layouts snap with the special left splitter. The left
                    // pane splitter only re-checks the size after the drop, through
                    // CorrectLeftPaneThumbnailSize. Thumbnail layouts match no case and get no
                    // handlers.
                    leftPaneSplitter.SplitterMoved += paneSplitter_SplitterMoved;
                    SpecialLeftPaneSplitter.SplitterMoving += paneSplitter_SplitterMoving;
                    SpecialLeftPaneSplitter.SplitterMoved += paneSplitter_SplitterMoved;
                    break;
                case DAPLayoutType.SelectMultiLeft:
                case DAPLayoutType.QuickMultiLeft:
                    leftPaneSplitter.SplitterMoving += paneSplitter_SplitterMoving;
                    leftPaneSplitter.SplitterMoved += paneSplitter_SplitterMoved;
                    break;
            }
        }


        /// <summary>
        /// スプリッタ移動中(主にサムネイルサイズ変更)
        /// </summary>
        /// <param name="sender">イベントを処理したオブジェクト</param>
        /// <param name="e">スプリッタの位置を指定するイベントデータ</param>
        /// <remarks>※ イメージビューのサイズは自動で補正する</remarks>
        private void paneSplitter_SplitterMoving(Object sender, SplitterEventArgs e)
        {
            // With correction off, the drag is not snapped.
            if (splitterCorrectionType == DAPSplitterCorrectionType.None)
                return;

            Splitter splitter = sender as Splitter;
            if (splitter != null)
            {
                // The index before the drag step is kept so the thumbnails are resized only when
                // the snapped index actually changes.
                var beforeSize = splitterMovingThumbnailSizeIndex;
                switch (CurrentLayoutType)
                {

                    case DAPLayoutType.MainMultiBottom:
                    case DAPLayoutType.SelectMultiBottom:
                    case DAPLayoutType.QuickMultiBottom:
                    case DAPLayoutType.TetherMultiBottom:
                        if (splitter == bottomPaneSplitter)
                            ChangeBottomPaneSplitterMovingThumbnailSize(splitter, e);
                           break;
                    case DAPLayoutType.MainMultiLeft:
                    case DAPLayoutType.TetherMultiLeft:
                        if (splitter == SpecialLeftPaneSplitter) 
                            ChangeLeftPaneSplitterMovingThumbnailSize(splitter, e);
                        break;
                    case DAPLayoutType.SelectMultiLeft:
                    case DAPLayoutType.QuickMultiLeft:
                        if (splitter == leftPaneSplitter)
                            ChangeLeftPaneSplitterMovingThumbnailSize(splitter, e);
                        break;
                }
                if (beforeSize != splitterMovingThumbnailSizeIndex)
                {
                    // Passes true so that a size the pane cannot hold mid-drag is not rolled back.
                    // The host is updated at once so the new size shows during the drag.
                    ChangeThumbnailSize(splitterMovingThumbnailSizeIndex, true);
                    parentPanel.Update();
                }
            }
        }

        /// <summary>
        /// スプリッタ移動後(主にサムネイルサイズ変更)
        /// </summary>
        /// <param name="sender">イベントを処理したオブジェクト</param>
        /// <param name="e">スプリッタの位置を指定するイベントデータ</param>
        /// <remarks>
        /// ※ イメージビューのサイズは自動で補正する
        /// </remarks>
        private void paneSplitter_SplitterMoved(Object sender, SplitterEventArgs e)
        {
            // Set while code assigns SplitPosition itself, so moves made by code do not feed back
            // into another size change.
            if (ignoreSplitterMovedCorrection)
                return;

            var splitter = sender as Splitter;
            if (splitter != null)
            {
                // In main and tether left layouts the left pane splitter does not set a size. Its
                // drop only shrinks the current size if it no longer fits.
                if (CurrentLayoutType == DAPLayoutType.MainMultiLeft ||
                    CurrentLayoutType == DAPLayoutType.TetherMultiLeft)
                {
                    if (splitter == leftPaneSplitter)
                    {
                        CorrectLeftPaneThumbnailSize();
                        return;
                    }
                }
                // After the drop, applies the index chosen during the drag; if the pane cannot
                // hold it, ChangeThumbnailSize restores the previous index.
                ChangeThumbnailSize(splitterMovingThumbnailSizeIndex, false);
            }

        }

        /// <summary>
        /// 左部スプリッタ移動中サムネイルサイズ変更処理
        /// </summary>
        /// <param name="splitter">変更対象のSplitterControlのインスタンス</param>
        /// <param name="e">スプリッタの位置を指定するイベントデータ</param>
        private void ChangeLeftPaneSplitterMovingThumbnailSize(Splitter splitter, SplitterEventArgs e)
        {
            // The special splitter counts only while it is docked left. Otherwise it may be
            // serving a bottom layout and is ignored here.
            var isSpecialSplitter = splitter == SpecialLeftPaneSplitter && SpecialLeftPaneSplitter.Dock == DockStyle.Left;

            if (splitter != leftPaneSplitter && isSpecialSplitter == false)
                return;
            var thumbnailDrawType = ThumbnailView.GetThumbnailDrawType();
            var orientation = Orientation.Horizontal;

            // The table is a copy, so the special splitter can overwrite its entries with the
            // values including margins without changing the static tables.
            var sizeList = GetCorrectionThumbnailSizeList(thumbnailDrawType, orientation);
            
            if (isSpecialSplitter)
            {
                for (var i = 0; i < sizeList.Length; i++)
                    sizeList[i] = GetLeftPaneCorrectionThumbnailSize(i, thumbnailDrawType, orientation);
            }

            // -1 means no usable index, for example from an empty table, and leaves the drag
            // position alone.
            var index = GetSplitterMovingThumbnailSizeIndex(e.X, sizeList);
            if (index == -1)
                return;

            // Steps down from the matched index until the splitter plus its width fits inside the
            // parent, or index 0 is reached. For example, in select mode with sizes {200, 260,
            // 320}, e.X 300, a splitter width of 8 and a parent width of 330: index 2 gives 328,
            // and 336 does not fit; index 1 gives 268, and 276 fits, so SplitX becomes 268.
            while (true)
            {
                var splitPosition = sizeList[index];
                if (CurrentLayoutType == DAPLayoutType.SelectMultiLeft ||
                    CurrentLayoutType == DAPLayoutType.QuickMultiLeft)
                {
                    // + Splitter.Width(8)
                    splitPosition = splitPosition + 8;
                }

                // Index 0 is always accepted, so the loop ends even when no size fits.
                if ((splitPosition + splitter.Width) < splitter.Parent.Width || index == 0)
                {
                    splitterMovingThumbnailSizeIndex = index;
                    e.SplitX = splitPosition;
                    break;
                }
                index--;
            }

        }

        /// <summary>
        /// 下部スプリッタ移動中サムネイルサイズ変更処理
        /// </summary>
        /// <param name="splitter">変更対象のSplitterControlのインスタンス</param>
        /// <param name="e">スプリッタの位置を指定するイベントデータ</param>
        private void ChangeBottomPaneSplitterMovingThumbnailSize(Splitter splitter, SplitterEventArgs e)
        {
            // Works for the bottom splitter, or for the special splitter while it is docked at the
            // bottom.
            if (splitter != bottomPaneSplitter && (splitter != SpecialLeftPaneSplitter || SpecialLeftPaneSplitter.Dock != DockStyle.Bottom))
                return;

            var thumbnailDrawType = ThumbnailView.GetThumbnailDrawType();
            var orientation = Orientation.Vertical;

            var sizeList = GetCorrectionThumbnailSizeList(thumbnailDrawType, orientation);
            // The values including margins (and, in main or tether bottom layouts, the thumbnail
            // bar height) are used only when the bottom splitter really is docked at the bottom.
            if (splitter == bottomPaneSplitter && bottomPaneSplitter.Dock == DockStyle.Bottom)
            {
                for (var i = 0; i < sizeList.Length; i++)
                    sizeList[i] = GetBottomPaneCorrectionThumbnailSize(i, thumbnailDrawType, orientation);
            }

            // The thumbnail area grows upward, so the mouse position is measured from the parent's
            // bottom edge.
            var index = GetSplitterMovingThumbnailSizeIndex(splitter.Parent.Height - e.Y, sizeList);
            if (index == -1)
                return;

            while (true)
            {
                // Turns a size into a splitter Y position from the bottom. The space left above
                // the splitter is that position minus the top pane and the image bar. For example,
                // with a host 900 high, a splitter 8 high and a size of 250, the splitter sits at
                // 642; with a top pane of 100 and an image bar of 40, 502 remains.
                var splitPosition = parentPanel.Height - splitter.Height - sizeList[index];
                var parentHeight = splitPosition - TopPane.Height - ImageBarPalette.Height;
                // If the image area would shrink to the minimum distance or less, the next smaller
                // size is tried; index 0 is accepted regardless.
                if (parentHeight > DAPConst.MinimumSplitterDistance || index == 0)
                {
                    splitterMovingThumbnailSizeIndex = index;
                    e.SplitY = splitPosition;
                    break;
                }
                index--;
            }

        }

        /// <summary>
        /// スプリッタ移動中に取得したマウスの移動量から、スプリッタの移動位置から適切なサムネイルサイズのインデックスを求める
        /// </summary>
        /// <param name="mouseValue">スプリッタ移動中に取得したマウスの移動量</param>
        /// <param name="sizeList">サムネイルサイズが一定の一覧</param>
        /// <returns>適切なサムネイルサイズのインデックス</returns>
        private int GetSplitterMovingThumbnailSizeIndex(int mouseValue, Int32[] sizeList)
        {
            Int32 definedThumbnailSizeIndex = -1;

            try
            {
                // Values at or below the first entry snap to index 0, and values at or above the
                // last snap to the last index. Any exception, such as an empty table, leaves -1.
                if (mouseValue <= sizeList[0])
                {
                    definedThumbnailSizeIndex = 0;
                }
                else if (mouseValue >= sizeList[sizeList.Length - 1])
                {
                    definedThumbnailSizeIndex = sizeList.Length - 1;
                }
                else
                {
                    // Values strictly between the ends are matched by midpoints between
                    // neighbouring sizes.
                    definedThumbnailSizeIndex = GetSplitterMovingThumbnailSizeIndexForDistance(mouseValue, sizeList);
                }
            }
            catch
            {
            }

            return definedThumbnailSizeIndex;
        }

        /// <summary>
        /// 隣接するサイズとの中間値を境界として、マウス位置に対応するサムネイルサイズのインデックスを求める
        /// </summary>
        private int GetSplitterMovingThumbnailSizeIndexForDistance(int mouseValue, Int32[] sizeList)
        {
            Int32 definedThumbnailSizeIndex = -1;

            // Each boundary lies halfway between two neighbouring sizes, with integer division
            // rounding down. For example, with {100, 180, 300} and a value of 150, the first test
            // needs 140 or less and the second 240 or more. Neither holds, so the loop's range for
            // index 1, from 140 to 240, gives 1.
            Int32 threshold = (sizeList[1] - sizeList[0]) / 2;
            Int32 threshold_end = (sizeList[sizeList.Length - 1] - sizeList[sizeList.Length - 2]) / 2;

            if (mouseValue <= (sizeList[1] - threshold))
            {
                definedThumbnailSizeIndex = 0;
            }
            else if (mouseValue >= sizeList[sizeList.Length - 2] + threshold_end)
            {
                definedThumbnailSizeIndex = sizeList.Length - 1;
            }
            else
            {
                // Neighbouring ranges meet at adjacent integers, so any whole value between the
                // outer boundaries falls into exactly one middle index.
                for (Int32 i = 1; i < sizeList.Length - 1; i++)
                {
                    threshold = (sizeList[i] - sizeList[i - 1]) / 2;
                    threshold_end = (sizeList[i + 1] - sizeList[i]) / 2;

                    if (mouseValue >= (sizeList[i] - threshold) && mouseValue <= (sizeList[i] + threshold_end))
                    {
                        definedThumbnailSizeIndex = i;
                        break;
                    }
                }
            }

            return definedThumbnailSizeIndex;
        }
        #endregion

        #region サムネイルサイズの設定
        /// <summary>
        /// サムネイルサイズ変更(計算済)
        /// </summary>
        public void UpdateThumbnailSize()
        {
            // サイズ再計算
            ChangeThumbnailSize(ThumbnailSizeIndex, false);
        }

        /// <summary>
        /// サムネイルサイズ変更
        /// </summary>
        /// <param name="thumbnailSizeIndex">サイズの添え字</param>
        public Boolean ChangeThumbnailSize(Int32 thumbnailSizeIndex, Boolean isThumbnailSizeChanging = false)
        {
            var changedSize = false;

            // -1 is what ThumbnailSizeIndex returns before the thumbnail view exists, so nothing
            // is applied.
            if (thumbnailSizeIndex == -1)
            {
                return false;
            }

            try
            {
                JALLETORLockWindowUpdate.LockWindowUpdate(parentPanel.Handle);
                // The old index is kept so a size the pane cannot hold can be rolled back.
                var activeThumbnailSizeIndex = ThumbnailSizeIndex;

                // まず、thumbnailViewの値を変更
                mainController.EventChangeThumbnailSize.Request(thumbnailSizeIndex);

                // コントロールパネルの右部と下部を補正
                if (Instance.IsMultiLayoutBottom)
                {
                    // Thumbnail layouts have no splitter bound to the thumbnail size, so any index
                    // is accepted there.
                    changedSize = ChangeBottomPaneThumbnailSize(thumbnailSizeIndex);
                }
                else if (Instance.IsMultiLayoutLeft)
                {
                    changedSize = ChangeLeftPaneThumbnailSize(thumbnailSizeIndex);
                }
                else
                {
                    changedSize = true;
                }
                // Outside a drag, a failed change restores the old index. During a drag, and after
                // any success, the requested index is saved into the mode's slot of
                // ThumbnailSizeIndices, at (int)mode minus one.
                if (!changedSize && !isThumbnailSizeChanging)
                {
                    // 変更できなかった場合、元の値に戻す
                    mainController.EventChangeThumbnailSize.Request(activeThumbnailSizeIndex);
                }
                else if (CurrentLayoutMode != DAPLayoutMode.Undecided)
                {
                    Settings.Default.ThumbnailSizeIndices[((int)CurrentLayoutMode) - 1] = thumbnailSizeIndex.ToString();
                    Settings.Default.Save();
                }

                // The table draw type shows the table palette instead of the normal thumbnail
                // palette; every other draw type does the reverse.
                if (ThumbnailView.GetThumbnailDrawType() == DAPThumbnailDrawType.Table)
                {
                    ThumbnailTablePalette.Visible = true;
                    ThumbnailPalette.Visible = false;
                }
                else
                {
                    ThumbnailTablePalette.Visible = false;
                    ThumbnailPalette.Visible = true;
                }
            }
            finally { JALLETORLockWindowUpdate.LockWindowUpdate(IntPtr.Zero); }
            return changedSize;
        }

        /// <summary>
        /// 左部ウインドウレイアウトのサムネイルサイズ変更
        /// </summary>
        /// <param name="thumbnailSizeIndex">サムネイルサイズ</param>
        private Boolean ChangeLeftPaneThumbnailSize(Int32 thumbnailSizeIndex)
        {
            var changedSize = false;
            // With left correction off, the size is treated as applied and no splitter moves.
            if ((this.splitterCorrectionType & DAPSplitterCorrectionType.Left) != DAPSplitterCorrectionType.Left)
                return true;

            var previousIndex = splitterMovingThumbnailSizeIndex;
            var thumbnailDrawType = ThumbnailView.GetThumbnailDrawType();
            var orientation = Orientation.Horizontal;
            // Special-splitter case. A scale correction of (scale - 1) × 8 is subtracted; at a
            // scale factor of 1.5 that is 4 pixels. If the splitter cannot reach the position, it
            // is put back at the previous index's value, which is computed without that
            // correction.
            if (SpecialLeftPaneSplitter.Visible && SpecialLeftPaneSplitter.Dock == DockStyle.Left)
            {
                try
                {
                    ignoreSplitterMovedCorrection = true;
                    splitterMovingThumbnailSizeIndex = thumbnailSizeIndex;
                    var leftPaneCorrectSize = GetLeftPaneCorrectionThumbnailSize(thumbnailSizeIndex, thumbnailDrawType, orientation);
                    var scaleFactor = JALLETORUtility.GetScaleFactor();
                    leftPaneCorrectSize -= (int)((scaleFactor.Width - 1d) * 8d);
                    
                    SpecialLeftPaneSplitter.SplitPosition = leftPaneCorrectSize;
                    // SplitPosition is clamped by the splitter's limits, so reading back a
                    // different value means the size does not fit.
                    if (SpecialLeftPaneSplitter.SplitPosition == leftPaneCorrectSize)
                    {
                        changedSize = true;
                    }
                    else
                    {
                        splitterMovingThumbnailSizeIndex = previousIndex;
                        leftPaneCorrectSize = GetLeftPaneCorrectionThumbnailSize(previousIndex, thumbnailDrawType, orientation);
                        SpecialLeftPaneSplitter.SplitPosition = leftPaneCorrectSize;
                    }
                }
                finally
                {
                    ignoreSplitterMovedCorrection = false;
                }
            }
            else if (!SpecialLeftPaneSplitter.Visible)
            {
                // Without the special splitter, the plain table values are used, with the select
                // and quick-check layouts adding 8 as in the drag handler. If the special splitter
                // is visible but docked at the bottom, neither branch runs and false is returned.
                splitterMovingThumbnailSizeIndex = thumbnailSizeIndex;
                var sizeList = GetCorrectionThumbnailSizeList(thumbnailDrawType, orientation);
                Func<Int32, Int32> getCorrectSize = index =>
                {
                    var size = sizeList[index];
                    if (CurrentLayoutType == DAPLayoutType.SelectMultiLeft ||
                        CurrentLayoutType == DAPLayoutType.QuickMultiLeft)
                    {
                        size = size + 8;
                    }
                    return size;
                };

                var correctSize = getCorrectSize(thumbnailSizeIndex);
                // If the left pane splitter is hidden, the pane is collapsed into the temporary
                // overlay. The overlay is then resized instead, 8 pixels narrower and starting 8
                // pixels in, and its size is stored as the pane's OpenedSize.
                if (leftPaneSplitter.Visible)
                {
                    try
                    {
                        ignoreSplitterMovedCorrection = true;
                        leftPaneSplitter.SplitPosition = correctSize;
                        if (leftPaneSplitter.SplitPosition == correctSize)
                        {
                            changedSize = true;
                        }
                        else
                        {
                            splitterMovingThumbnailSizeIndex = previousIndex;
                            correctSize = getCorrectSize(previousIndex);
                            leftPaneSplitter.SplitPosition = correctSize;
                        }
                    }
                    finally
                    {
                        ignoreSplitterMovedCorrection = false;
                    }
                }
                else
                {
                    tempDisplayPanel.Width = correctSize - 8;
                    tempDisplayPanel.Left = 8;
                    LeftPane.OpenedSize = tempDisplayPanel.Size;
                    // A running close thread is given the overlay's new rectangle, so its close
                    // area matches the resized panel.
                    if (tempPaneThread != null && tempDisplayCloseThread != null &&
                        tempDisplayCloseThread.IsAlive == true)
                    {
                        this.tempPaneThread.SetTempPanelRect(tempDisplayPanel.ClientRectangle, DockStyle.Left);
                    }
                    changedSize = true;
                }
            }

            return changedSize;
        }

        /// <summary>
        /// 下部ウインドウレイアウトのサムネイルサイズ変更
        /// </summary>
        /// <param name="thumbnailSizeIndex">サムネイルサイズ</param>
        private Boolean ChangeBottomPaneThumbnailSize(Int32 thumbnailSizeIndex)
        {
            var changedSize = false;
            // With bottom correction off, the size is treated as applied and no splitter moves.
            if ((this.splitterCorrectionType & DAPSplitterCorrectionType.Bottom) != DAPSplitterCorrectionType.Bottom)
                return true;

            var previousIndex = splitterMovingThumbnailSizeIndex;
            var thumbnailDrawType = ThumbnailView.GetThumbnailDrawType();
            var orientation = Orientation.Vertical;
            splitterMovingThumbnailSizeIndex = thumbnailSizeIndex;
            var correctSize = GetBottomPaneCorrectionThumbnailSize(thumbnailSizeIndex, thumbnailDrawType, orientation);
            var scaleFactor = JALLETORUtility.GetScaleFactor();
            // The same scale correction as the left pane: (scale - 1) × 8 pixels are subtracted
            // before positioning.
            correctSize -= (int)((scaleFactor.Width - 1d) * 8d);
            if (bottomPaneSplitter.Visible)
            {
                try
                {
                    ignoreSplitterMovedCorrection = true;
                    bottomPaneSplitter.SplitPosition = correctSize;
                    // The move counts only if the splitter reached the position and the image area
                    // stays taller than the minimum distance.
                    if (bottomPaneSplitter.SplitPosition == correctSize && ImagePalette.Height > DAPConst.MinimumSplitterDistance)
                    {
                        changedSize = true;
                    }
                    else
                    {
                        // Second attempt with the split container's second panel fixed, so its
                        // first panel absorbs the resize. This try accepts a height equal to the
                        // minimum. If it fails too, the previous index is restored. Panel1 is
                        // fixed again afterwards.
                        if(SplitContainer != null)
                            SplitContainer.FixedPanel = FixedPanel.Panel2;
                        bottomPaneSplitter.SplitPosition = correctSize;
                        if (bottomPaneSplitter.SplitPosition == correctSize  && ImagePalette.Height >= DAPConst.MinimumSplitterDistance)
                        {
                            changedSize = true;
                        }
                        else
                        {
                            splitterMovingThumbnailSizeIndex = previousIndex;
                            correctSize = GetBottomPaneCorrectionThumbnailSize(previousIndex, thumbnailDrawType, orientation);
                            bottomPaneSplitter.SplitPosition = correctSize;
                        }
                        if (SplitContainer != null)
                            SplitContainer.FixedPanel = FixedPanel.Panel1;
                    }
                }
                finally
                {
                    ignoreSplitterMovedCorrection = false;
                }
            }
            else
            {
                // Collapsed bottom pane: the overlay is resized to the size minus 8 and placed so
                // its bottom edge sits 8 pixels above the host's bottom.
                tempDisplayPanel.Height = correctSize - 8;
                var top = parentPanel.Height - tempDisplayPanel.Height;
                tempDisplayPanel.Top = top - 8;
                BottomPane.OpenedSize = tempDisplayPanel.Size;
                if (tempPaneThread != null && tempDisplayCloseThread != null &&
                    tempDisplayCloseThread.IsAlive == true)
                {
                    this.tempPaneThread.SetTempPanelRect(tempDisplayPanel.ClientRectangle, DockStyle.Bottom);
                }
                changedSize = true;
            }

            return changedSize;
        }

        /// <summary>
        /// 左部ウインドウレイアウトのサムネイルサイズ補正
        /// </summary>
        public void CorrectLeftPaneThumbnailSize()
        {
            // 左部ウインドウレイアウトでない場合は対象のスプリッタなし
            var splitter = (this.CurrentLayoutType == DAPLayoutType.MainMultiLeft || this.CurrentLayoutType == DAPLayoutType.TetherMultiLeft) ? SpecialLeftPaneSplitter
                         : ((this.CurrentLayoutType == DAPLayoutType.SelectMultiLeft || this.CurrentLayoutType == DAPLayoutType.QuickMultiLeft) ? leftPaneSplitter
                         : null);

            // Returns when the thumbnail view is missing or the layout has no left thumbnail
            // splitter, which also keeps ThumbnailSizeIndex from being -1 below.
            if (ThumbnailView == null || splitter == null)
                return;

            var parent = splitter.Parent;
            if (parent == null || parent.Width == 0)
                return;

            DAPThumbnailDrawType thumbnailDrawType = ThumbnailView.GetThumbnailDrawType();
            Orientation orientation = Orientation.Horizontal;
            var sizeList = GetCorrectionThumbnailSizeList(thumbnailDrawType, orientation);

            var index = ThumbnailSizeIndex;
            // Only the current index's entry includes margins; smaller indices tried by the loop
            // use plain table values.
            sizeList[index] = GetLeftPaneCorrectionThumbnailSize(index, thumbnailDrawType, orientation);
            // Steps down until the size plus the splitter fits inside the parent, or index 0 is
            // reached, mirroring the drag handler.
            while (index != 0)
            {
                var correctSize = sizeList[index];
                if (CurrentLayoutType == DAPLayoutType.SelectMultiLeft ||
                    CurrentLayoutType == DAPLayoutType.QuickMultiLeft)
                {
                    correctSize = correctSize + 8;
                }

                if ((correctSize + splitter.Width) < parent.Width)
                {
                    break;
                }
                index--;
            }

            // Calls ChangeThumbnailSize only if the size had to shrink.
            if (index == ThumbnailSizeIndex)
                return;
            ChangeThumbnailSize(index, false);
        }

        /// <summary>
        /// 下部ウインドウレイアウトのサムネイルサイズ補正
        /// </summary>
        public void CorrectBottomPaneThumbnailSize()
        {
            // Uses the bottom pane splitter whatever the current layout type. Returns if its
            // parent is missing or has zero height.
            var splitter = this.bottomPaneSplitter;
            if (ThumbnailView == null || splitter == null)
                return;

            var parent = splitter.Parent;
            if (parent == null || parent.Height == 0)
                return;

            var thumbnailDrawType = ThumbnailView.GetThumbnailDrawType();
            var orientation = Orientation.Vertical;

            var index = ThumbnailSizeIndex;
            while (index != 0)
            {
                var correctSize = GetBottomPaneCorrectionThumbnailSize(index, thumbnailDrawType, orientation);
                // Same rule as the drag: the height left for the image area, after the splitter,
                // the size, the top pane and the image bar, must exceed the minimum distance.
                var parentHeight = parent.Height - splitter.Height - correctSize - TopPane.Height - ImageBarPalette.Height;
                if (parentHeight > DAPConst.MinimumSplitterDistance)
                {
                    break;
                }
                index--;
            }

            // Calls ChangeThumbnailSize only when the loop moved to a smaller index.
            if (index != ThumbnailSizeIndex)
            {
                ChangeThumbnailSize(index, false);
            }
        }

        // サムネイルサイズを変更したときに、スプリッタのイベントから呼び出される処理
        private Int32 GetLeftPaneCorrectionThumbnailSize(Int32 thumbnailSizeIndex, DAPThumbnailDrawType thumbnailDrawType, Orientation orientation)
        {
            var correctSize = GetCorrectionThumbnailSizeList(thumbnailDrawType, orientation)[thumbnailSizeIndex];
            var thumbnailLayoutInfo = GetThumbnailLayoutInfoList(thumbnailDrawType)[thumbnailSizeIndex];

            var splitPosition = correctSize - 8 /* スプリッタの骨組みの仕様上この数字を引く(参考値) */;
            switch (orientation)
            {
                case Orientation.Horizontal:
                    {
                            splitPosition += thumbnailLayoutInfo.ViewMarginSize.Width * 2;
                    }
                    break;
                case Orientation.Vertical:
                    {
                        splitPosition += thumbnailLayoutInfo.ViewMarginSize.Height * 2;
                    }
                    break;
            }
            return splitPosition;
        }

        // サムネイルサイズを変更したときに、スプリッタのイベントから呼び出される処理
        private Int32 GetBottomPaneCorrectionThumbnailSize(Int32 thumbnailSizeIndex, DAPThumbnailDrawType thumbnailDrawType, Orientation orientation)
        {
            var correctSize = GetCorrectionThumbnailSizeList(thumbnailDrawType, orientation)[thumbnailSizeIndex];
            var thumbnailLayoutInfo = GetThumbnailLayoutInfoList(thumbnailDrawType)[thumbnailSizeIndex];

            var splitPosition = correctSize + thumbnailLayoutInfo.ViewMarginSize.Height * 2;
            if (CurrentLayoutType == DAPLayoutType.MainMultiBottom || CurrentLayoutType == DAPLayoutType.TetherMultiBottom)
                splitPosition = splitPosition + ThumbnailBarPalette.Height;
            return splitPosition;
        }

        /// <summary>
        /// サムネイルの固定値
        /// </summary>
        /// <param name="drawType"></param>
        /// <param name="orientation"></param>
        /// <returns></returns>
        private Int32[] GetCorrectionThumbnailSizeList(DAPThumbnailDrawType drawType, Orientation orientation)
        {
            // Table reuses the simple tables. Any other draw type yields an empty array, and
            // indexing it throws. GetSplitterMovingThumbnailSizeIndex catches that and returns -1.
            Int32[] orginalSizeList = new Int32[] { };
            switch (drawType)
            {
                case DAPThumbnailDrawType.Detail:
                    orginalSizeList = GetCorrectionDetailThumbnailSizeList(orientation);
                    break;
                case DAPThumbnailDrawType.Mount:
                    orginalSizeList = GetCorrectionMountThumbnailSizeList(orientation);
                    break;
                case DAPThumbnailDrawType.Simple:
                    orginalSizeList = GetCorrectionSimpleThumbnailSizeList(orientation);
                    break;
                case DAPThumbnailDrawType.Table:
                    orginalSizeList = GetCorrectionSimpleThumbnailSizeList(orientation);
                    break;
            }

            // Returns a copy so callers may overwrite entries, as the left and bottom drag
            // handlers do, without changing the static tables.
            return (int[])orginalSizeList.Clone();
        }

        /// <summary>
        /// 簡易サムネイルの固定値
        /// </summary>
        /// <param name="orientation"></param>
        /// <returns></returns>
        private Int32[] GetCorrectionSimpleThumbnailSizeList(Orientation orientation)
        {
            Int32[] orginalSizeList = new Int32[] { };
            switch (orientation)
            {
                case Orientation.Horizontal:
                    orginalSizeList = SplitterCorrectionSimpleThumbnailXValueList;
                    break;
                case Orientation.Vertical:
                    orginalSizeList = SplitterCorrectionSimpleThumbnailYValueList;
                    break;
            }
            return (int[])orginalSizeList.Clone();
        }

        /// <summary>
        /// サムネイル画像付サムネイルの固定値
        /// </summary>
        /// <param name="orientation"></param>
        /// <returns></returns>
        private Int32[] GetCorrectionMountThumbnailSizeList(Orientation orientation)
        {
            Int32[] orginalSizeList = new Int32[] { };
            switch (orientation)
            {
                case Orientation.Horizontal:
                    orginalSizeList = SplitterCorrectionMountThumbnailXValueList;
                    break;
                case Orientation.Vertical:
                    orginalSizeList = SplitterCorrectionMountThumbnailYValueList;
                    break;
            }
            return (int[])orginalSizeList.Clone();
        }

        /// <summary>
        /// 詳細サムネイルの固定値
        /// </summary>
        private Int32[] GetCorrectionDetailThumbnailSizeList(Orientation orientation)
        {
            Int32[] orginalSizeList = new Int32[] { };
            switch (orientation)
            {
                case Orientation.Horizontal:
                    orginalSizeList = SplitterCorrectionDetailThumbnailXValueList;
                    break;
                case Orientation.Vertical:
                    orginalSizeList = SplitterCorrectionDetailThumbnailYValueList;
                    break;
            }
            return (int[])orginalSizeList.Clone();
        }

        /// <summary>
        /// サムネイルの表示タイプ固定値を取得
        /// </summary>
        /// <param name="drawType">サムネイルの表示タイプ</param>
        private DAPThumbnailLayoutInfo[] GetThumbnailLayoutInfoList(DAPThumbnailDrawType drawType)
        {
            DAPThumbnailLayoutInfo[] infoList;
            switch (drawType)
            {
                case DAPThumbnailDrawType.Detail:
                    infoList = DAPThumbnailLayoutInfo.DetailThumbnailLayoutInfoList;
                    break;
                case DAPThumbnailDrawType.Mount:
                    infoList = DAPThumbnailLayoutInfo.MountThumbnailLayoutInfoList;
                    break;
                case DAPThumbnailDrawType.Simple:
                    infoList = DAPThumbnailLayoutInfo.SimpleThumbnailLayoutInfoList;
                    break;
                default:
                    infoList = DAPThumbnailLayoutInfo.MountThumbnailLayoutInfoList;
                    break;
            }
            // Table and unknown draw types fall back to the mount layout list. Clone copies the
            // array, not the objects it refers to.
            return (DAPThumbnailLayoutInfo[])infoList.Clone();
        }

        /// <summary>
        /// メインウィンドウを変更したときに左部パレットのスプリッタを補正する
        /// </summary>
        /// <remarks>メインパネルが最小幅を下回る時は、スプリッタの位置を補正する</remarks> 	
        private void CorrectLeftPaneSplitPosition()
        {
            // Does nothing while the main window is minimized.
            if (DAPMainWindow.Instance.WindowState == FormWindowState.Minimized)
                return;
            // If the main panel has become narrower than the minimum, the left splitter is pulled
            // back so that exactly the minimum is left. For example, with a host width of 1000 and
            // a minimum of 200, SplitPosition becomes 800.
            if (MainPanel != null && MainPanel.Width < DAPConst.MinimumSplitterDistance)
            {
                if (leftPaneSplitter != null)
                    leftPaneSplitter.SplitPosition = parentPanel.Width - DAPConst.MinimumSplitterDistance;
            }
        }

        #endregion
        #region ※未分類の制御

        /// <summary>
        /// 各モードのレイアウトを読み込む
        /// </summary>
        public void LoadSelectModeLayout()
        {
            // Always starts in main-edit mode. Each mode whose saved layout type is Undecided gets
            // a default: main thumbnail single, select multi left, quick multi bottom, tether
            // thumbnail single. No layout is applied here.
            CurrentLayoutMode = DAPLayoutMode.MainEdit;

            LayoutTypeMain = Settings.Default.LayoutTypeMain == DAPLayoutType.Undecided ?
                             DAPLayoutType.MainThumbnailSingle : Settings.Default.LayoutTypeMain;
            LayoutTypeSelect = Settings.Default.LayoutTypeSelect == DAPLayoutType.Undecided ?
                               DAPLayoutType.SelectMultiLeft : Settings.Default.LayoutTypeSelect;
            LayoutTypeQuick = Settings.Default.LayoutTypeQuick == DAPLayoutType.Undecided ?
                              DAPLayoutType.QuickMultiBottom : Settings.Default.LayoutTypeQuick;
            LayoutTypeTether = Settings.Default.LayoutTypeTether == DAPLayoutType.Undecided ?
                               DAPLayoutType.TetherThumbnailSingle : Settings.Default.LayoutTypeTether;
        }

        /// <summary>
        /// モード切替
        /// </summary>
        /// <param name="changeLayoutMode">変更先のレイアウトモード</param>
        public void ModeChanged(DAPLayoutMode changeLayoutMode)
        {
            // The tool palette goes back to its first tab only when the mode really changes. The
            // new mode is saved to settings each time.
            if (CurrentLayoutMode != changeLayoutMode)
                ToolPalette.ViewTabIndex = 0;
            CurrentLayoutMode = changeLayoutMode;

            // 後でwindowsサイズと合わせてキャッシュ再生成するのに利用する
            Settings.Default.LayoutMode = changeLayoutMode;
            Settings.Default.Save();
        }

        /// <summary>
        /// レイアウト変更を記憶しておく
        /// </summary>
        /// <param name="changeLayoutType">変更先のレイアウト</param>
        public void LayoutChanged(DAPLayoutType changeLayoutType)
        {
            switch (changeLayoutType)
            {
                case DAPLayoutType.MainThumbnailSingle:
                case DAPLayoutType.TetherThumbnailSingle:
                case DAPLayoutType.MainThumbnailMulti:
                    // Switching to a single thumbnail layout, or to the main multi thumbnail
                    // layout, while a movie plays calls SetBeginPos on the movie controller first.
                    if (mainController.movieController.IsPlaying)
                    {
                        mainController.movieController.SetBeginPos();
                    }
                    break;
            }

            // The type is recorded under the current mode, even if it belongs to a different mode,
            // so callers set the mode before the layout.
            switch (CurrentLayoutMode)
            {
                case DAPLayoutMode.MainEdit:
                    LayoutTypeMain = changeLayoutType;
                    Settings.Default.LayoutTypeMain = changeLayoutType;
                    break;
                case DAPLayoutMode.SelectEdit:
                    LayoutTypeSelect = changeLayoutType;
                    Settings.Default.LayoutTypeSelect = changeLayoutType;
                    break;
                case DAPLayoutMode.QuickCheck:
                    LayoutTypeQuick = changeLayoutType;
                    Settings.Default.LayoutTypeQuick = changeLayoutType;
                    break;
                case DAPLayoutMode.Tether:
                    LayoutTypeTether = changeLayoutType;
                    Settings.Default.LayoutTypeTether = changeLayoutType;
                    break;
            }

            Settings.Default.Save();
        }


        /// <summary>
        /// ワークスペースレイアウトの変更
        /// </summary>
        /// <param name="layoutType">変更後のレイアウト</param>
        public void ChangeLayout(DAPLayoutType layoutType)
        {
            try
            {
                // The host stays locked for the whole switch and its layout is suspended, so
                // intermediate states are not painted. The finally block always unlocks.
                JALLETORLockWindowUpdate.LockWindowUpdate(parentPanel.Handle);
                var beforeLayoutType = CurrentLayoutType;
                DAPLayoutMode beforeMode = GetLayoutMode(beforeLayoutType);
                DAPLayoutMode afterMode = GetLayoutMode(layoutType);
                CurrentLayoutType = layoutType;
                parentPanel.Focus();
                SuspendLayoutPane();
                // Changing mode closes every second window and docks the floating tool, navigator,
                // histogram, quick-check and camera-control palettes; passing true never floats a
                // palette.
                if (beforeMode != afterMode)
                {
                    DAPWindowUtility.CloseAllSecondWindow();
                    ChangePaletteDockingFloating(ToolPaletteName, true);
                    ChangePaletteDockingFloating(NavigatorPaletteName, true);
                    ChangePaletteDockingFloating(HistogramPaletteName, true);
                    ChangePaletteDockingFloating(QuickCheckPaletteName, true);
                    ChangePaletteDockingFloating(CameraControlPaletteName, true);
                }
                // The mode's saved XML is read only when the type actually changes, and then each
                // palette's visibility is published. Docked palettes are reported as shown, and
                // floating ones report their window's Visible.
                if (beforeLayoutType != CurrentLayoutType)
                {
                    LoadLayout(afterMode);
                    GetPalettes(afterMode).ForEach(i =>
                    {
                        var msg = GetFloatingWindow(i.Name);
                        mainController.EventFloatingPaletteWindowShowHideChanged.Request(i.Name, msg == null ? i.IsDocking : msg.Visible);
                    });
                    // The right pane takes the palette order the XML just loaded for the new mode.
                    SetRightPanePaletteArray(afterMode);
                }
                DAPMainWindow.Instance.Activate();

                // Handlers are reset for the new type, and the special splitter is hidden; a
                // layout-mode object may show it again through SetSpecialPaneSplitterVisible.
                SetPaneSplitterEventHandler(layoutType);

                SpecialLeftPaneSplitter.Visible = false;
                IDAPLayoutMode currentMode = null;
                // Picks the object that arranges the views for the new mode. An Undecided type
                // leaves it null, but ChangeLayoutType then matches no case and does not use it.
                switch (GetLayoutMode(CurrentLayoutType))
                {
                    case DAPLayoutMode.MainEdit:
                        if(mainController.isThumbnailLayoutFullScreen)
                            currentMode = new DAPMainLayoutMode(true);
                        else
                            currentMode = new DAPMainLayoutMode(false);
                        IsSinglePreviewThumbnailLayout = Settings.Default.SinglePreviewThumbnailLayoutMain;
                        break;
                    case DAPLayoutMode.SelectEdit:
                        currentMode = new DAPSelectEditLayoutMode();
                        break;
                    case DAPLayoutMode.QuickCheck:
                        currentMode = new DAPQuickSelectLayoutMode();
                        break;
                    case DAPLayoutMode.Tether:
                        currentMode = new DAPTetherLayoutMode();
                        IsSinglePreviewThumbnailLayout = Settings.Default.SinglePreviewThumbnailLayoutTether;
                        break;
                }

                // 不正なインデックスを引かないためにも本処理はレイアウト変更前に行っておく必要がある
                if(mainController.thumbnailList != null)
                {
                    // The focused thumbnail and the current selection are announced again before
                    // the views move, so views built for the new layout start from the focused
                    // index.
                    int number1Index1 = mainController.thumbnailList.FindIndex(t => t.Focused);
                    if (number1Index1 > -1)
                    {
                        var selectedThumbnailList = mainController.EventGetSelectedThumbnailList.Request();
                        mainController.EventThumbnailSelectChanged.Request(mainController.thumbnailList[number1Index1], (uint)number1Index1, selectedThumbnailList);
                    }
                }

                // 変更先のレイアウトを読み込んでおく
                ChangeLayoutType(currentMode);

                // After the views are arranged, focus goes to the thumbnails and the navigator is
                // pointed at the focused thumbnail.
                ThumbnailView.Focus();
                mainController.EventChangeNavigatorImage.Request(mainController.FocusThumbnailID);

                ResumeLayoutPane();

                // モード変更時には記憶しているサムネイルサイズでサムネイルを再描画
                if (beforeMode != afterMode)
                {
                    // On a mode change, the size saved for the new mode is restored. int.Parse
                    // throws if the stored text is not a number.
                    var modeThumbSizeIndex = int.Parse(Settings.Default.ThumbnailSizeIndices[((int)afterMode) - 1]);
                    mainController.EventChangeThumbnailSize.Request(modeThumbSizeIndex);
                }
                // The size is re-applied so the splitters match it, then shrunk if it does not fit
                // the left or bottom area.
                ChangeThumbnailSize(ThumbnailSizeIndex, false);
                CorrectLeftPaneThumbnailSize();
                CorrectBottomPaneThumbnailSize();

                // 左右ペインに合わせてスクロールビューを調整
                mainController.EventEnsureVisible.Request();

                if (beforeLayoutType != CurrentLayoutType)
                {
                    // Switching between the bottom and left layouts of the same mode keeps the
                    // preview scale. Any other type change resets the monitor profile and fits the
                    // preview image to the window.
                    if ((beforeLayoutType == DAPLayoutType.MainMultiBottom && CurrentLayoutType == DAPLayoutType.MainMultiLeft) ||
                        (beforeLayoutType == DAPLayoutType.MainMultiLeft && CurrentLayoutType == DAPLayoutType.MainMultiBottom))
                    {
                        // 同一モード内で下部レイアウトと左部レイアウトを切り替えた場合は何もしない
                    }
                    else if ((beforeLayoutType == DAPLayoutType.SelectMultiBottom && CurrentLayoutType == DAPLayoutType.SelectMultiLeft) ||
                             (beforeLayoutType == DAPLayoutType.SelectMultiLeft && CurrentLayoutType == DAPLayoutType.SelectMultiBottom))
                    {
                    }
                    else if ((beforeLayoutType == DAPLayoutType.QuickMultiBottom && CurrentLayoutType == DAPLayoutType.QuickMultiLeft) ||
                             (beforeLayoutType == DAPLayoutType.QuickMultiLeft && CurrentLayoutType == DAPLayoutType.QuickMultiBottom))
                    {
                    }
                    else if ((beforeLayoutType == DAPLayoutType.TetherMultiBottom && CurrentLayoutType == DAPLayoutType.TetherMultiLeft) ||
                             (beforeLayoutType == DAPLayoutType.TetherMultiLeft && CurrentLayoutType == DAPLayoutType.TetherMultiBottom))
                    {
                    }
                    else
                    {
                        mainController.EventChangeSystemMonitorProfile.Request(DAPMonitorProfileWindowType.MainWindowPreview, true);
                        mainController.EventChangePreviewImageScale.Request(JALLETORPreviewRegistryScales.ScaleFit, false, true);
                    }
                }

                // Restores the sort/filter area height saved for this layout and mode. Select and
                // quick-check modes store none and get 0.
                var distance = GetSplitContainerDistance();
                if (SplitContainer != null)
                {
                    SplitContainer.SplitterDistance = distance;
                    SplitContainer.SplitterMoved += splitContainer_SpliterMoved;
                    SplitContainer.SplitterMoving += splitContainer_SpliterMoving;

                }
            }
            finally { JALLETORLockWindowUpdate.LockWindowUpdate(IntPtr.Zero); }
        }

        private void splitContainer_SpliterMoved(object sender, EventArgs e)
        {
            // Only a drag, marked by the Moving handler, saves a height. A move made by code
            // clears nothing and returns.
            if (isSortFilterAreaHeightChanging)
            {
                isSortFilterAreaHeightChanging = false;
            }
            else
            {
                return;
            }
            // The sender is cast to DAPSplitContainer, so attaching this handler to a different
            // container type would throw here.
            DAPSplitContainer container = (DAPSplitContainer)sender;
            if (Instance.IsThumbnailLayout)
            {
                if (Instance.IsMainEditMode)
                {
                    Settings.Default.SortFilterPaletteHeightMainThumbnail = container.SplitterDistance;
                }
                else if (Instance.IsTetherMode)
                {
                    Settings.Default.SortFilterPaletteHeightTetherThumbnail = container.SplitterDistance;
                }
            }
            else if (Instance.IsMultiLayoutBottom)
            {
                if (Instance.IsMainEditMode)
                {
                    Settings.Default.SortFilterPaletteHeightMainMulti1 = container.SplitterDistance;
                }
                else if (Instance.IsTetherMode)
                {
                    Settings.Default.SortFilterPaletteHeightTetherMulti1 = container.SplitterDistance;
                }
            }
            else if (Instance.IsMultiLayoutLeft)
            {
                if (Instance.IsMainEditMode)
                {
                    Settings.Default.SortFilterPaletteHeightMainMulti2 = container.SplitterDistance;
                }
                else if (Instance.IsTetherMode)
                {
                    Settings.Default.SortFilterPaletteHeightTetherMulti2 = container.SplitterDistance;
                }
            }

            Settings.Default.Save();
        }

        /// <summary>
        /// Marks a user drag so the Moved handler stores the resulting height.
        /// </summary>
        private void splitContainer_SpliterMoving(object sender, SplitterCancelEventArgs e)
        {
            isSortFilterAreaHeightChanging = true;
        }

        /// <summary>
        /// Same key as the save handler: thumbnail, bottom or left layout, combined with main-edit
        /// or tether mode. Any other combination returns 0.
        /// </summary>
        private int GetSplitContainerDistance()
        {
            int retValue = 0;
            if (Instance.IsThumbnailLayout)
            {
                if (Instance.IsMainEditMode)
                {
                    retValue = Settings.Default.SortFilterPaletteHeightMainThumbnail;
                }
                else if (Instance.IsTetherMode)
                {
                    retValue = Settings.Default.SortFilterPaletteHeightTetherThumbnail;
                }
            }
            else if (Instance.IsMultiLayoutBottom)
            {
                if (Instance.IsMainEditMode)
                {
                    retValue = Settings.Default.SortFilterPaletteHeightMainMulti1;
                }
                else if (Instance.IsTetherMode)
                {
                    retValue = Settings.Default.SortFilterPaletteHeightTetherMulti1;
                }
            }
            else if (Instance.IsMultiLayoutLeft)
            {
                if (Instance.IsMainEditMode)
                {
                    retValue = Settings.Default.SortFilterPaletteHeightMainMulti2;
                }
                else if (Instance.IsTetherMode)
                {
                    retValue = Settings.Default.SortFilterPaletteHeightTetherMulti2;
                }
            }
            return retValue;
        }

        /// <summary>
        /// Maps each layout type to its mode; Undecided and any unlisted type give Undecided.
        /// </summary>
        public DAPLayoutMode GetLayoutMode(DAPLayoutType layoutType)
        {
            DAPLayoutMode modeResult = DAPLayoutMode.Undecided;
            switch (layoutType)
            {
                case DAPLayoutType.MainThumbnailMulti:
                case DAPLayoutType.MainThumbnailSingle:
                case DAPLayoutType.MainMultiBottom:
                case DAPLayoutType.MainMultiLeft:
                    modeResult = DAPLayoutMode.MainEdit;
                    break;
                case DAPLayoutType.SelectMultiBottom:
                case DAPLayoutType.SelectMultiLeft:
                    modeResult = DAPLayoutMode.SelectEdit;
                    break;
                case DAPLayoutType.QuickMultiBottom:
                case DAPLayoutType.QuickMultiLeft:
                    modeResult = DAPLayoutMode.QuickCheck;
                    break;
                case DAPLayoutType.TetherThumbnailMulti:
                case DAPLayoutType.TetherThumbnailSingle:
                case DAPLayoutType.TetherMultiBottom:
                case DAPLayoutType.TetherMultiLeft:
                    modeResult = DAPLayoutMode.Tether;
                    break;
            }
            return modeResult;
        }

        private void ChangeLayoutType(IDAPLayoutMode layoutMode)
        {
            // Exactly one of the three arrangements runs, or none for Undecided. The table view's
            // thumbnail list is released in every case.
            if (IsThumbnailLayout)
                layoutMode.ChangeThumbnailLayoutType();
            else if (IsMultiLayoutBottom)
                layoutMode.ChangeMultiBottomLayoutType();
            else if (IsMultiLayoutLeft)
                layoutMode.ChangeMultiLeftLayoutType();

            //性能改善 メモリ増加しないようにデータを破棄する
            mainController.thumbnailListForTable = null;
        }

        public void ChangeThumbnailLayoutType(bool isSinglePreviewThumbnailLayout)
        {
            // Closes the preview windows of the other style before switching, so single and multi
            // preview windows never stay open together.
            if (isSinglePreviewThumbnailLayout)
                DAPWindowUtility.CloseAllMultiPreviewWindow();
            else
                DAPWindowUtility.CloseAllSinglePreviewWindow();
            // The flag and the per-mode setting change even outside a thumbnail layout, but the
            // layout type changes only for a main-edit or tether thumbnail layout.
            IsSinglePreviewThumbnailLayout = isSinglePreviewThumbnailLayout;
            if (IsMainEditMode)
                Settings.Default.SinglePreviewThumbnailLayoutMain = isSinglePreviewThumbnailLayout;
            else if (IsTetherMode)
                Settings.Default.SinglePreviewThumbnailLayoutTether = isSinglePreviewThumbnailLayout;
            Settings.Default.Save();
            var layoutType = DAPLayoutType.Undecided;
            if (CurrentLayoutMode == DAPLayoutMode.MainEdit &&
                (CurrentLayoutType == DAPLayoutType.MainThumbnailSingle ||
                 CurrentLayoutType == DAPLayoutType.MainThumbnailMulti))
            {
                layoutType = isSinglePreviewThumbnailLayout ? DAPLayoutType.MainThumbnailSingle : DAPLayoutType.MainThumbnailMulti;
            }

            if (CurrentLayoutMode == DAPLayoutMode.Tether &&
                (CurrentLayoutType == DAPLayoutType.TetherThumbnailSingle ||
                 CurrentLayoutType == DAPLayoutType.TetherThumbnailMulti))
            {
                layoutType = isSinglePreviewThumbnailLayout ? DAPLayoutType.TetherThumbnailSingle : DAPLayoutType.TetherThumbnailMulti;
            }

            // Records the new type for the mode and asks the controller to rebuild the thumbnail
            // layout.
            if (layoutType != DAPLayoutType.Undecided)
            {
                CurrentLayoutType = layoutType;
                LayoutChanged(layoutType);
                mainController.EventChangeThumbnailLayout.Request(layoutType);
            }
        }



        /// <summary>
        /// 必要に応じてスプリッタの移動時補正を有効にする
        /// </summary>
        /// <param name="correctionType">有効にする補正レイアウト</param>
        internal void SetSplitterCorrectionType(DAPSplitterCorrectionType correctionType)
        {
            splitterCorrectionType = correctionType;
        }

        /// <summary>
        /// 特殊左部スプリッタの表示状態を設定する
        /// </summary>
        /// <param name="visible">表示状態</param>
        internal void SetSpecialPaneSplitterVisible(Boolean visible)
        {
            SpecialLeftPaneSplitter.Visible = visible;
        }

        /// <summary>
        /// 現在のモードで記憶しているサムネイルサイズをスプリッタ移動中のサイズとして設定する
        /// </summary>
        internal void SetSplitterMovingThumbnailSize()
        {
            var layoutMode = (Int32)GetLayoutMode(CurrentLayoutType) - 1;
            splitterMovingThumbnailSizeIndex = int.Parse(Settings.Default.ThumbnailSizeIndices[layoutMode]);
        }

        /// <summary>
        /// 右部フローティングパレットの表示切替
        /// </summary>
        /// <param name="paletteName">パレット名</param>
        /// <param name="isExpand">パレット展開可否</param>
        internal void ChangePaletteShowHide(String paletteName, Boolean isExpand)
        {
            mainController.EventChangePaletteShowHide.Request(paletteName, isExpand);
        }

        /// <summary>
        /// レイアウトパネルのレイアウト変更を一時停止
        /// </summary>
        private void SuspendLayoutPane()
        {
            // Inner panels are suspended before outer ones. Each Suspend needs a matching Resume
            // in ResumeLayoutPane.
            RightPaneMovePanel.ContentPanel.SuspendLayout();
            RightPaneMovePanel.SuspendLayout();
            MainPanel.SuspendLayout();
            MainPanelPreview.SuspendLayout();
            parentPanel.SuspendLayout();
            if (parentPanelPreview != null)
                parentPanelPreview.SuspendLayout();

            MainPanel.SuspendLayout();
            MainPanelPreview.SuspendLayout();
        }

        /// <summary>
        /// レイアウトパネルのレイアウト変更を再開
        /// </summary>
        private void ResumeLayoutPane()
        {
            // Each panel resumes with ResumeLayout(false) followed by an explicit PerformLayout,
            // inner panels before the hosts.
            RightPaneMovePanel.ContentPanel.ResumeLayout();
            RightPaneMovePanel.ContentPanel.PerformLayout();
            RightPaneMovePanel.ResumeLayout(false);
            RightPaneMovePanel.PerformLayout();
            MainPanel.ResumeLayout(false);
            MainPanel.PerformLayout();
            MainPanelPreview.ResumeLayout(false);
            MainPanelPreview.PerformLayout();

            parentPanel.ResumeLayout(false);
            parentPanel.PerformLayout();
            if (parentPanelPreview != null)
            {
                parentPanelPreview.ResumeLayout(false);
                parentPanelPreview.PerformLayout();
            }
            MainPanel.ResumeLayout(false);
            MainPanel.PerformLayout();
            MainPanelPreview.ResumeLayout(false);
            MainPanelPreview.PerformLayout();
        }

        /// <summary>
        /// レイアウト変更に伴いPaneに入っているパレットの並びを再セット
        /// </summary>
        private void SetRightPanePaletteArray(DAPLayoutMode mode)
        {
            List<DAPPalette> paletteList = GetPalettes(mode);
            RightPane.SetPaletteOrderList(paletteList);
        }

        /// <summary>
        /// イメージビュー、バービューのパレットにビューをセット
        /// </summary>
        /// <param name="palette">ビュー設定対象のパレット</param>
        /// <param name="view">ビュー</param>
        internal void SetAttributeToBar(DAPPalette palette, DAPView view)
        {
            // The image bar view keeps its own dock, while every other bar view is docked to the
            // top. The palette then sizes itself to its contents.
            if (view.ViewName != ImageBarViewName)
                view.Dock = DockStyle.Top;
            palette.AutoSize = true;
        }

        /// <summary>
        /// ツールパレットのタブインデックスを初期化
        /// </summary>
        public void InitToolPaletteTabIndex()
        {
            ToolPalette.ViewTabIndex = 0;
        }

        /// <summary>
        /// ツールパレットのタブレイアウトを初期化
        /// </summary>
        public void InitToolPaletteLayout()
        {
            ToolPalette.UpdatePaletteHeight();
        }
        #endregion

        #region ワークスペースの設定読み書き

        /// <summary>
        /// メインパレット部とビュー部を新しく作成したワークスペース配置に組み立てる
        /// </summary>
        /// <param name="mode">変更後のレイアウトモード</param>
        private void LoadLayout(DAPLayoutMode mode)
        {
            try
            {
                // An Undecided mode leaves the string empty, and reading it then throws; the catch
                // ignores that, and any exception partway through leaves the layout applied so
                // far.
                var layout = String.Empty;
                switch (mode)
                {
                    case DAPLayoutMode.MainEdit:
                        layout = Settings.Default.JALLETORMainEditLayout;
                        break;
                    case DAPLayoutMode.SelectEdit:
                        layout = Settings.Default.JALLETORSelectEditLayout;
                        break;
                    case DAPLayoutMode.QuickCheck:
                        layout = Settings.Default.JALLETORQuickCheckLayout;
                        break;
                    case DAPLayoutMode.Tether:
                        layout = Settings.Default.JALLETORTetherLayout;
                        break;
                }
                // With XmlResolver set to null, the reader does not resolve any external resources
                // named in the stored text.
                using (var sr = new StringReader(layout))
                using (var txtReader = new XmlTextReader(sr))
                {
                    txtReader.XmlResolver = null;
                    ReadXmlLayoutData(txtReader);
                }
                // The filter palette's caption bar is turned off only after a successful read.
                FilterPalette.UseCaptionBar = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// ワークスペースの配置情報を保存する
        /// </summary>
        /// <remarks>下記のようなXMLを出力する
        /// <item>
        /// <?xml version="1.0" encoding="utf-16"?>
        ///  <DefaultLayout>
        ///    <Pane Name="LeftPane" ... >
        ///    </Pane>
        ///    <Pane Name="TopPane" ... >
        ///    </Pane>
        ///    <Pane Name="RightPane" ... >
        ///      <Palette Name="ToolPalette" .../>
        ///    </Pane>
        ///    <Pane Name="BottomPane" ... >
        ///    </Pane>
        ///    <FloatingWindow Name="" ... >
        ///      <Palette Name="HistogramPalette" />
        ///    </FloatingWindow>
        ///  </DefaultLayout>
        /// </item>
        /// </remarks>
        public void SaveLayout()
        {
            try
            {
                // LayoutWriter reports UTF-8, so the XML declaration says utf-8 even though the
                // text is held in a string.
                using (var sw = new LayoutWriter())
                using (var txtWriter = new XmlTextWriter(sw))
                {
                    txtWriter.WriteStartDocument();
                    txtWriter.WriteStartElement("DefaultLayout");

                    // The DPI at save time is written invariantly so ReadXmlLayoutData can rescale
                    // sizes saved under a different DPI.
                    txtWriter.WriteStartAttribute("Dpi");
                    txtWriter.WriteString(new SizeFConverter().ConvertToInvariantString(JALLETORUtility.GetDisplayDPI()));
                    txtWriter.WriteEndAttribute();

                    LeftPane.SaveParamXml(txtWriter);
                    TopPane.SaveParamXml(txtWriter);
                    RightPane.SaveParamXml(txtWriter);
                    BottomPane.SaveParamXml(txtWriter);
                    // Floating windows are written after the panes, and the palette order comes
                    // last. The reader relies on this order: the palette elements that follow a
                    // pane element belong to that pane until the next pane or floating window
                    // starts.
                    SaveXmlToFloatingWindow(toolPaletteFloatingWindow, txtWriter);
                    SaveXmlToFloatingWindow(histogramPaletteFloatingWindow, txtWriter);
                    SaveXmlToFloatingWindow(navigatorPaletteFloatingWindow, txtWriter);
                    SaveXmlToFloatingWindow(filterPaletteFloatingWindow, txtWriter);
                    SaveXmlToFloatingWindow(quickCheckPaletteFloatingWindow, txtWriter);
                    SaveXmlToFloatingWindow(cameraControlPaletteFloatingWindow, txtWriter);
                    SaveRightPanePalettes(txtWriter);

                    txtWriter.WriteEndElement();
                    txtWriter.WriteEndDocument();

                    // Stored under the mode of CurrentLayoutType. An Undecided type matches no
                    // case and nothing is stored.
                    switch (GetLayoutMode(CurrentLayoutType))
                    {
                        case DAPLayoutMode.MainEdit:
                            Settings.Default.JALLETORMainEditLayout = sw.ToString();
                            break;
                        case DAPLayoutMode.SelectEdit:
                            Settings.Default.JALLETORSelectEditLayout = sw.ToString();
                            break;
                        case DAPLayoutMode.QuickCheck:
                            Settings.Default.JALLETORQuickCheckLayout = sw.ToString();
                            break;
                        case DAPLayoutMode.Tether:
                            Settings.Default.JALLETORTetherLayout = sw.ToString();
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 設定読み込み
        /// </summary>
        /// <param name="txtReader">読み込み対象テキスト</param>
        private void ReadXmlLayoutData(XmlTextReader txtReader)
        {
            DAPPane currentPane = null;
            DAPFloatingWindow currentFloating = null;
            var paletteList = new List<DAPPalette>();
            var createWindow = false;
            // Without a Dpi attribute, sizes are read as if saved at 96 DPI.
            var dpi = new SizeF(96f, 96f);
            // Reads the elements in order, with pane, floating window and palette list as state.
            // For example, RightPane followed by two Palette elements and then BottomPane collects
            // both palettes, and the BottomPane element hands them to RightPane before the bottom
            // pane is read.
            while (txtReader.Read())
            {
                if (txtReader.NodeType == XmlNodeType.Element)
                {
                    if (txtReader.Name == "DefaultLayout")
                    {
                        var dpiString = txtReader.GetAttribute("Dpi");
                        if (dpiString != null)
                        {
                            dpi = (SizeF)new SizeFConverter().ConvertFromInvariantString(dpiString);
                        }
                    }

                    // A new pane hands the palettes collected so far to the previous pane before
                    // it loads its own attributes.
                    if (txtReader.Name == "Pane")
                    {
                        SetPaneFromXmlLayout(currentPane, paletteList);

                        currentPane = GetPaneFromXml(txtReader, dpi);
                        currentFloating = null;
                    }
                    else if (txtReader.Name == "FloatingWindow")
                    {
                        // A floating window starts a fresh palette list. createWindow is true only
                        // if the window was made just now.
                        currentFloating = GetFloatingWindowFromXml(txtReader, dpi, out createWindow);
                        paletteList.Clear();
                    }
                    else if (txtReader.Name == "Palette")
                    {
                        var palette = GetPaletteFromXml(txtReader, dpi);
                        if (palette != null)
                        {
                            paletteList.Add(palette);
                            // Without a current window, this docks the palette, which stays in the
                            // list for the current pane. With one, the palette goes into the
                            // window and the list is cleared, so it does not also land in a pane.
                            SetFloatingWindowXmlLayout(palette, currentFloating, createWindow);
                            if (currentFloating != null)
                            {
                                paletteList.Clear();
                                currentFloating = null;
                            }
                            createWindow = false;
                        }
                    }
                    else if (txtReader.Name == "PaletteOrder")
                    {
                        if (txtReader.HasAttributes)
                        {
                            var orderList = new List<String>();

                            // The attributes are read by position, not by name. The filter palette
                            // is left out because it is never part of the right-pane order.
                            for (Int32 i = 0; i < txtReader.AttributeCount; i++)
                            {
                                var addPaletteName = txtReader.GetAttribute(i);

                                // フィルターパレットはパレットオーダーに入れない
                                if (!addPaletteName.Equals(FilterPaletteName))
                                {
                                    orderList.Add(addPaletteName);
                                }
                            }

                            // The mode's order list is cleared and refilled in place.
                            // GetAllPalettes limits it to the mode's allowed palettes and appends
                            // any allowed palette missing from the file.
                            var basePaletteList = GetPalettes();
                            var allList = GetAllPalettes(orderList);
                            basePaletteList.Clear();     
                            allList.ForEach(name =>
                                            basePaletteList.Add(GetPalette(name))
                                            );
                        }
                    }

                }
            }

            // The palettes left after the last element go into the last floating window if it was
            // just created, and otherwise into the last pane.
            if (!SetFloatingWindowXmlLayout(paletteList, currentFloating, createWindow))
            {
                SetPaneFromXmlLayout(currentPane, paletteList);
            }

            var mode = GetLayoutMode(CurrentLayoutType);
            // Every docked palette of this mode that did not end up in the right pane is floated
            // and then hidden, so it stays reachable without taking pane space.
            var differencePalettes = GetPalettes(mode).Except(RightPane.GetPalettes()).ToList();
            foreach (DAPPalette palette in differencePalettes)
            {
                if (palette.IsDocking == true)
                {
                    ChangePaletteDockingFloating(palette.Name, false);
                    palette.ClearLayout();
                    SetPaletteFloatingState(palette, false);
                }
            }
        }

        /// <summary>
        /// ペイン部の作成
        /// </summary>
        /// <param name="txtReader">解析対象のテキスト</param>
        private DAPPane GetPaneFromXml(XmlTextReader txtReader, SizeF dpi)
        {
            String paneName = txtReader.GetAttribute("Name");
            // An unknown name returns null without reading any attributes, and the palette
            // elements that follow then have no pane.
            DAPPane currentPane = GetPane(paneName);
            if (currentPane != null)
            {
                try
                {
                    currentPane.LoadParamXml(txtReader, dpi);
                }
                catch
                {
                    throw;
                }
            }
            return currentPane;
        }

        /// <summary>
        /// ペイン部にパレットをセットする
        /// </summary>
        /// <param name="pane">パレットを入れるペイン部</param>
        /// <param name="paletteList">どんなパレットを入れるかをかいてるリスト</param>
        private void SetPaneFromXmlLayout(DAPPane pane, List<DAPPalette> paletteList)
        {
            if (pane == null)
                return;
            // For the right pane, the mode's order decides the sequence. If that order is still
            // empty it is filled from the file's list, and this adds to the stored list itself.
            // Otherwise it is narrowed to the palettes the file placed in this pane.
            if (pane == RightPane)
            {
                var palettes = GetPalettes();
                if (palettes.Count == 0)
                {
                    palettes.AddRange(paletteList);
                }
                else
                {
                    palettes = palettes.FindAll(p => paletteList.Contains(p));
                }
                pane.SetPalettes(RightPaneMovePanel, palettes, pane.AutoSize, pane.UsePaletteSplitter);
            }
            else
            {
                pane.SetPalettes(paletteList, pane.AutoSize, pane.UsePaletteSplitter);
            }

            // The list is cleared after use so the next pane starts empty.
            pane.ChangeHidePane();
            paletteList.Clear();
        }

        /// <summary>
        /// 部にいれるパレットの作成
        /// </summary>
        /// <param name="txtReader">解析対象テキスト</param>
        private DAPPalette GetPaletteFromXml(XmlTextReader txtReader, SizeF dpi)
        {
            String paletteName = txtReader.GetAttribute("Name");
            DAPPalette currentPalette = GetPalette(paletteName);
            if (currentPalette != null)
            {
                try
                {
                    currentPalette.LoadParamXml(txtReader, dpi);
                }
                catch
                {
                    throw;
                }
            }
            return currentPalette;
        }

        /// <summary>
        /// 格納しているパレットの順にXmlに書く
        /// </summary>
        /// <param name="txtWriter">XmlWriter</param>
        private void SaveRightPanePalettes(XmlTextWriter txtWriter)
        {
            var orderList = RightPane.PaletteOrderList;
            txtWriter.WriteStartElement("PaletteOrder");
            // The attributes are named Palette plus the position. A null entry is skipped, but its
            // number is still used up. The filter palette, when shown, is appended with the next
            // number after the order list.
            if (orderList != null)
            {
                for (Int32 i = 0; i < orderList.Count; i++)
                {
                    if (orderList[i] != null)
                    {
                        txtWriter.WriteStartAttribute("Palette" + i);
                        txtWriter.WriteString(orderList[i].Name);
                        txtWriter.WriteEndAttribute();
                    }
                }
                if (FilterPalette != null && IsShowPalette(FilterPaletteName))
                {
                    txtWriter.WriteStartAttribute("Palette" + orderList.Count);
                    txtWriter.WriteString(FilterPalette.Name);
                    txtWriter.WriteEndAttribute();
                }
            }
            txtWriter.WriteEndElement();
        }

        /// <summary>
        /// ペイン内のパレットの順番を固定
        /// </summary>
        /// <param name="paletteList">入ってるパレットを入れたリスト</param>
        public void SetRightPanePaletteOrder(List<DAPPalette> paletteList)
        {
            switch (CurrentLayoutMode)
            {
                case DAPLayoutMode.MainEdit:
                    mainEditPaletteOrder = paletteList;
                    break;
                case DAPLayoutMode.SelectEdit:
                    selectEditPaletteOrder = paletteList;
                    break;
                case DAPLayoutMode.QuickCheck:
                    quickCheckPaletteOrder = paletteList;
                    break;
                case DAPLayoutMode.Tether:
                    tetherPaletteOrder = paletteList;
                    break;
            }
        }

        /// <summary>
        /// フローティングウィンドウの配置情報を保存する
        /// </summary>
        /// <remarks>下記のようなXMLを出力する
        /// <item>
        /// <FloatingWindow Name="HistogramPaletteFloatingWindow" X="779" Y="279" Width="50" Height="50" AutoSizePalette="OverWrite" >
        ///   <Palette Name="HistogramPalette" />
        /// </FloatingWindow>
        /// </item>
        /// </remarks>
        private void SaveXmlToFloatingWindow(DAPFloatingWindow floatingWindow, XmlTextWriter txtWriter)
        {
            if (floatingWindow == null)
                return;

            floatingWindow.SaveParamXml(txtWriter);
        }

        /// <summary>
        /// フローティングウィンドウの配置情報の解析
        /// </summary>
        /// <remarks>下記のようなXMLを解析する
        /// <item>
        /// <FloatingWindow Name="HistogramPaletteFloatingWindow" X="779" Y="279" Width="50" Height="50" AutoSizePalette="OverWrite" >
        ///   <Palette Name="HistogramPalette" />
        /// </FloatingWindow>
        /// </item>
        /// </remarks>
        private DAPFloatingWindow GetFloatingWindowFromXml(XmlTextReader txtReader, SizeF dpi, out Boolean createWindow)
        {
            // A known name whose field is still null creates a window, loads its attributes at the
            // saved DPI and stores it. An existing window is returned as it is, without reading
            // the element. An unknown name returns null, so the palettes that follow are docked.
            var currentFloating = default(DAPFloatingWindow);
            createWindow = false;
            var name = txtReader.GetAttribute("Name");
            var isUnknownName = false;
            switch (name)
            {
                case HistogramPaletteFloatingWindowName:
                    currentFloating = histogramPaletteFloatingWindow;
                    break;
                case ToolPaletteFloatingWindowName:
                    currentFloating = toolPaletteFloatingWindow;
                    break;
                case NavigatorPaletteFloatingWindowName:
                    currentFloating = navigatorPaletteFloatingWindow;
                    break;
                case QuickCheckPaletteFloatingWindowName:
                    currentFloating = quickCheckPaletteFloatingWindow;
                    break;
                case CameraControlPaletteFloatingWindowName:
                    currentFloating = cameraControlPaletteFloatingWindow;
                    break;
                case FilterPaletteFloatingWindowName:
                    currentFloating = filterPaletteFloatingWindow;
                    break;
                default:
                    isUnknownName = true;
                    break;
            }
            if (currentFloating == null && isUnknownName == false)
            {
                currentFloating = new DAPFloatingWindow(mainController);
                currentFloating.LoadParamXml(txtReader, dpi);
                createWindow = true;
                switch (name)
                {
                    case HistogramPaletteFloatingWindowName:
                        histogramPaletteFloatingWindow = currentFloating;
                        break;
                    case ToolPaletteFloatingWindowName:
                        toolPaletteFloatingWindow = currentFloating;
                        break;
                    case NavigatorPaletteFloatingWindowName:
                        navigatorPaletteFloatingWindow = currentFloating;
                        break;
                    case QuickCheckPaletteFloatingWindowName:
                        quickCheckPaletteFloatingWindow = currentFloating;
                        break;
                    case CameraControlPaletteFloatingWindowName:
                        cameraControlPaletteFloatingWindow = currentFloating;
                        break;
                    case FilterPaletteFloatingWindowName:
                        filterPaletteFloatingWindow = currentFloating;
                        break;
                }
            }
            return currentFloating;
        }

        /// <summary>
        /// ペインにフローティングウィンドウの配置情報を指示
        /// </summary>
        /// <param name="paletteList">どんなパレットを入れるかを教えるリスト</param>
        /// <param name="floatingWindow">入れるフローティングウィンドウ</param>
        /// <param name="createWindow">ウィンドウを作成したかをチェックしている物</param>
        private Boolean SetFloatingWindowXmlLayout(List<DAPPalette> paletteList, DAPFloatingWindow floatingWindow, Boolean createWindow)
        {
            // An empty list returns false, so the caller hands the list to a pane instead.
            if (paletteList.Count == 0)
                return false;
            return SetFloatingWindowXmlLayout(paletteList[0], floatingWindow, createWindow);
        }

        /// <summary>
        /// ペインにフローティングウィンドウのパレット配置を指示
        /// </summary>
        /// <param name="palette">対象のパレット</param>
        /// <param name="floatingWindow">入れるフローティングウィンドウ</param>
        /// <param name="createWindow">ウィンドウを作成したかをチェックしている物</param>
        private Boolean SetFloatingWindowXmlLayout(DAPPalette palette, DAPFloatingWindow floatingWindow, Boolean createWindow)
        {
            var isAddFloating = false;

            // For a new window, the palette switches to floating and moves in. A saved location is
            // corrected onto the screen. The window shows at full opacity unless the main window
            // is still loading.
            if (floatingWindow != null & createWindow)
            {
                palette.IsDocking = false;
                palette.ChangeExpandButtonImage();
                palette.SetPaletteFloating();

                floatingWindow.AddPalette(palette);

                RightPane.UpdatePaneEnable();
                var location = floatingWindow.Location;
                if (!MainWindowLoading)
                    floatingWindow.Opacity = 1.0;

                if (!palette.FloatingLocation.IsFloatingWindowInitialLocation())
                {
                    var rectangle = new Rectangle(palette.FloatingLocation, palette.FloatingSize);
                    JALLETORUtility.CorrectWindowRectangle(ref rectangle);
                    palette.FloatingLocation = rectangle.Location;
                    floatingWindow.Location = rectangle.Location;
                }
                floatingWindow.IsFloating = true;
                floatingWindow.Refresh();
                isAddFloating = true;
            }
            else if (floatingWindow == null)
            {
                // Without any window the palette is marked docked. A window that already existed,
                // with createWindow false, leaves the palette as it is.
                palette.IsDocking = true;
                palette.SetPaletteDocking();
            }
            // The navigator palette's height follows its view height whether it is docked or
            // floating.
            if (palette.Name == NavigatorPaletteName)
            {
                var viewHeight = DAPNavigatorUtility.GetNavigatorViewHeight();
                ChangeNavigatorPaletteHeight(viewHeight);
            }

            // The palette order is published again for every palette read.
            mainController.EventPaletteOrderChanged.Request(RightPane.GetPalettes());

            return isAddFloating;
        }

        /// <summary>
        /// Reads the saved layout type of the saved mode, which can differ from the current one
        /// before the first ChangeLayout.
        /// </summary>
        private DAPLayoutType GetSettingXmlLayout()
        {
            var layoutType = DAPLayoutType.Undecided;
            switch (Settings.Default.LayoutMode)
            {
                case DAPLayoutMode.MainEdit:
                    layoutType = Settings.Default.LayoutTypeMain;
                    break;
                case DAPLayoutMode.SelectEdit:
                    layoutType = Settings.Default.LayoutTypeSelect;
                    break;
                case DAPLayoutMode.QuickCheck:
                    layoutType = Settings.Default.LayoutTypeQuick;
                    break;
                case DAPLayoutMode.Tether:
                    layoutType = Settings.Default.LayoutTypeTether;
                    break;
            }
            return layoutType;
        }
        /// <summary>
        /// フィルター設定を保存させる
        /// </summary>
        public void SaveSettingDialog()
        {
            mainController.EventSaveFilterSettings.Request();
        }
        #endregion
        #region DAPPaneとDAPPaletteの取得

        /// <summary>
        /// Maps the four pane names to their panes. Any other name, including a preview pane, gives
        /// null.
        /// </summary>
        private DAPPane GetPane(String name)
        {
            var paneResult = default(DAPPane);

            switch (name)
            {
                case LeftPaneName:
                    paneResult = LeftPane;
                    break;
                case TopPaneName:
                    paneResult = TopPane;
                    break;
                case RightPaneName:
                    paneResult = RightPane;
                    break;
                case BottomPaneName:
                    paneResult = BottomPane;
                    break;
            }
            return paneResult;
        }


        /// <summary>
        /// Covers every palette name this class defines. An unknown name gives null.
        /// </summary>
        private DAPPalette GetPalette(String name)
        {
            var paletteResult = default(DAPPalette);
            switch (name)
            {
                case NavigatorPaletteName:
                    paletteResult = NavigatorPalette;
                    break;
                case HistogramPaletteName:
                    paletteResult = HistogramPalette;
                    break;
                case ToolPaletteName:
                    paletteResult = ToolPalette;
                    break;
                case QuickCheckPaletteName:
                    paletteResult = QuickCheckPalette;
                    break;
                case CameraControlPaletteName:
                    paletteResult = CameraControlPalette;
                    break;
                case FilterPaletteName:
                    paletteResult = FilterPalette;
                    break;
                case ToolBarPaletteName:
                    paletteResult = ToolBarPalette;
                    break;
                case FolderPaletteName:
                    paletteResult = FolderPalette;
                    break;
                case CollectionPaletteName:
                    paletteResult = CollectionPalette;
                    break;
                case ThumbnailPaletteName:
                    paletteResult = ThumbnailPalette;
                    break;
                case ThumbnailTablePaletteName:
                    paletteResult = ThumbnailTablePalette;
                    break;
                case ThumbnailBarPaletteName:
                    paletteResult = ThumbnailBarPalette;
                    break;
                case ImagePaletteName:
                    paletteResult = ImagePalette;
                    break;
                case ImageBarPaletteName:
                    paletteResult = ImageBarPalette;
                    break;
            }
            return paletteResult;
        }


        /// <summary>
        /// パレットを格納するのは、右部ペインあるいはフローティングウィンドウ
        /// </summary>
        /// <returns></returns>
        private List<DAPPalette> GetPalettes()
        {
            if (IsMainEditMode)
            {
                return mainEditPaletteOrder;
            }
            else if (IsSelectEditMode)
            {
                return selectEditPaletteOrder;
            }
            else if (IsQuickCheckMode)
            {
                return quickCheckPaletteOrder;
            }
            else if (IsTetherMode)
            {
                return tetherPaletteOrder;
            }
            else
            {
                return mainEditPaletteOrder;
            }
        }

        /// <summary>
        /// Keeps the names from the file that the mode allows, in file order, then appends the
        /// allowed names that were missing. For example, in select mode with Histogram, Tool and
        /// CameraControl read, Camera is dropped and the result is Histogram, Tool, Navigator.
        /// </summary>
        private List<String> GetAllPalettes(List<String> srcPaletteList)
        {
            var maniAssignPalettes = new List<String>();
            var maniIsnotAssignPalettes = new List<String>();

            if (IsSelectEditMode)
                maniAssignPalettes = new List<String> { NavigatorPaletteName, HistogramPaletteName, ToolPaletteName };
            else if (IsQuickCheckMode)
                maniAssignPalettes = new List<String> { NavigatorPaletteName, HistogramPaletteName, QuickCheckPaletteName };
            else if (IsTetherMode)
                maniAssignPalettes = new List<String> { NavigatorPaletteName, HistogramPaletteName, ToolPaletteName, CameraControlPaletteName };
            else
                maniAssignPalettes = new List<String> { NavigatorPaletteName, HistogramPaletteName, ToolPaletteName };
            // 読み込んだ設定で足りないパレットがあった場合も対応する
            foreach (var srcPalette in srcPaletteList)
            {
                // Remove returns true only for an allowed name still pending, so duplicates and
                // names from other modes are dropped.
                if (maniAssignPalettes.Remove(srcPalette))
                    maniIsnotAssignPalettes.Add(srcPalette);
            }
            foreach (var maniNonePalette in maniAssignPalettes)
                maniIsnotAssignPalettes.Add(maniNonePalette);
            return maniIsnotAssignPalettes;

        }

        /// <summary>
        /// Same mapping as GetPalettes(), but for an explicit mode. Undecided and MainEdit share
        /// the main-edit list.
        /// </summary>
        private List<DAPPalette> GetPalettes(DAPLayoutMode layoutMode)
        {
            switch (layoutMode)
            {
                case DAPLayoutMode.Tether:
                    return tetherPaletteOrder;
                case DAPLayoutMode.QuickCheck:
                    return quickCheckPaletteOrder;
                case DAPLayoutMode.SelectEdit:
                    return selectEditPaletteOrder;
                default:
                    return mainEditPaletteOrder;
            }
        }
        #endregion
        #region 右クリックメニューから制御
        /// <summary>
        /// パネルのチェックチェンジ
        /// </summary>
        /// <param name="paneName">ペイン名</param>
        /// <param name="check">チェックフラグ</param>
        public void ContextMenuPaneChecked(String paneName, Boolean check)
        {
            mainController.EventContextMenuPaneChecked.Request(paneName);
        }

        /// <summary>
        /// 右クリックメニューのパネルのチェック状態の更新
        /// </summary>
        public void ContextMenuPaneChecked()
        {
            mainController.EventContextMenuPaneChecked.Request(LeftPaneName);
            mainController.EventContextMenuPaneChecked.Request(TopPaneName);
            mainController.EventContextMenuPaneChecked.Request(RightPaneName);
            mainController.EventContextMenuPaneChecked.Request(BottomPaneName);
        }

        #endregion
        #region 左上下右一時表示パネル制御
        /// <summary>
        /// 左上下右一時表示パネル初期化
        /// </summary>
        public void InitTempDisplayPanel(Panel panel)
        {
            if (panel == null)
                return;
            tempDisplayPanel = panel;
            tempDisplayPanel.AutoSize = true;
            tempDisplayPanel.Hide();
        }

        /// <summary>
        /// パレットパネルを左上下右一時表示パネルにセットする
        /// </summary>
        /// <param name="pane">左部/上部/右部ペイン</param>
        /// <param name="panelContent">内包するパネル</param>
        public void SetTempDisplayPanel(DAPPane pane, Panel panelContent)
        {
            if (tempDisplayPanel == null)
                return;
            // スレッドが終了しきっていないことがあるので、ロックをかけておく
            lock (tempDisplayPanelLock)
            {
                var anchorStyle = AnchorStyles.None;
                // Starts from the pane's current location and the size it has when opened.
                // GetAnchorAndBounds then shifts and stretches this for the pane's edge.
                var bounds = new Rectangle(pane.Bounds.Location, pane.OpenedSize);
                tempDisplayPanel.Controls.Clear();
                panelContent.BorderStyle = BorderStyle.None;

                GetAnchorAndBounds(pane, ref anchorStyle, ref bounds);

                tempDisplayPanel.Anchor = anchorStyle;
                tempDisplayPanel.Bounds = bounds;                
                if (!pane.IsOpen)
                {
                    tempDisplayPanel.Controls.Add(panelContent);
                }
            }
        }

        /// <summary>
        /// Right and bottom panes grow inward, so their bounds move back by their width or height.
        /// For example, a right pane at X 1200 with an opened width of 300 gives X 900. A show/hide
        /// bar on the left or top shifts the overlay 8 pixels past it. An open pane gets an empty
        /// size.
        /// </summary>
        private void GetAnchorAndBounds(DAPPane pane, ref AnchorStyles anchor, ref Rectangle bounds)
        {
            anchor = AnchorStyles.None;
            switch (pane.Dock)
            {
                case DockStyle.Top:
                    anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    bounds.Width = pane.ClientSize.Width;
                    break;
                case DockStyle.Bottom:
                    anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    bounds.Y -= bounds.Height;
                    bounds.Width = pane.ClientSize.Width;
                    break;
                case DockStyle.Left:
                    anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                    bounds.Height = pane.ClientSize.Height;
                    break;
                case DockStyle.Right:
                    anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
                    bounds.X -= bounds.Width;
                    bounds.Height = pane.ClientSize.Height;
                    break;
            }
            switch (pane.ShowHideBarDock)
            {
                case DAPShowHideBarDockStyle.Left:
                    bounds.X = bounds.X + 8;
                        break;                  
                case DAPShowHideBarDockStyle.Top:
                     bounds.Y += 8;
                    break;
            }


            if (pane.IsOpen)
            {
                bounds.Size = Size.Empty;
            }
        }

        /// <summary>
        /// 左上下右一時表示パネルをリセットする
        /// </summary>
        /// <param name="pane">左部/上部/右部ペイン</param>
        /// <param name="panelContent">内包するパネル</param>
        /// <param name="panelParent">戻すパネル</param>
        public void ResetTempDisplayPanel(DAPPane pane, Panel panelContent, Panel panelParent)
        {
            // Puts the content back into its pane. Adding a control to another collection takes it
            // out of its current parent, which is the overlay. The main panel's width is then
            // checked again.
            if (pane == null || panelParent == null)
                return;
            // スレッドが終了しきっていないことがあるので、ロックをかけておく
            lock (tempDisplayPanelLock)
            {
                pane.SuspendLayout();
                panelParent.Controls.Add(panelContent);
                pane.ResumeLayout();
                CorrectLeftPaneSplitPosition();
            }
        }

        /// <summary>
        /// 左上下右一時表示パネルの表示状態を制御
        /// </summary>
        /// <param name="showPanel">表示状態</param>
        public void SetTempDisplayPanelVisible(Boolean showPanel)
        {
            if (tempDisplayPanel == null)
                return;
            tempDisplayPanel.Visible = showPanel;
        }

        /// <summary>
        /// 左上下右一時表示パネルの表示状態を取得
        /// </summary>
        public Boolean GetTempDisplayPanelVisible()
        {
            if (tempDisplayPanel == null)
                return false;
            return tempDisplayPanel.Visible;
        }

        /// <summary>
        /// 左上下右一時表示パネルの位置を制御
        /// </summary>
        public void ResetTempDisplayPanelSize()
        {
            if (tempDisplayPanel == null || tempDisplayPanel.Location.IsEmpty)
                return;
            tempDisplayPanel.Location = Point.Empty;
        }

        /// <summary>
        /// 左上下右一時表示パネルのパネル状態を取得
        /// </summary>
        /// <param name="pane">対象のパネル</param>
        /// <returns>対象のパネルなら、表示状態のことがあるので、TRUE,対象のパネルと違うものが表示されてたらFALSEを戻す。
        /// 非表示に戻し済みの場合にはTRUEを戻す。</returns>
        public Boolean IsPane(Panel pane)
        {
            if (tempDisplayPanel == null || tempDisplayPanel.Controls.Count <= 0)
                return true;
            return pane == (Panel)tempDisplayPanel.Controls[0];
        }

        /// <summary>
        /// 左上下右一時表示のスレッドを開始する
        /// </summary>
        public void StartTempDisplayThread(DAPPane pane)
        {
            StopTempDisplayThread();
            tempPaneThread = new DAPTempPaneThread(tempDisplayPanel, DAPMainWindow.Instance);
            tempPaneThread.SetTempPanelRect(tempDisplayPanel.ClientRectangle, pane.Dock);
            tempDisplayCloseThread = new Thread(new ThreadStart(tempPaneThread.TempDisplayCloseThread));
            tempDisplayCloseThread.Start();
        }

        /// <summary>
        /// 左上下右一時表示のスレッドを終了する
        /// </summary>
        private void StopTempDisplayThread()
        {
            if (tempPaneThread == null)
                return;
            tempPaneThread.Stop();
        }

        public Boolean CheckStopTempDisplayThread()
        {
            if (tempPaneThread == null)
                return false;
            // True once the close thread has been told to stop and no drag-and-drop is in
            // progress.
            return (tempPaneThread.StopThread && !DragDropFlag);
        }
        #endregion
        #region スプリッタ関連制御

        /// <summary>
        /// スプリッタの表示/非表示を切り替える
        /// </summary>
        /// <param name="dockStyle">ドックスタイル</param>
        /// <param name="showSplitter">表示/非表示</param>
        public void SetSplitterVisible(DockStyle dockStyle, Boolean showSplitter)
        {
            var target = default(Splitter);

            switch (dockStyle)
            {
                case DockStyle.Bottom:
                    target = this.bottomPaneSplitter;
                    break;
                case DockStyle.Right:
                    target = this.rightPaneSplitter;
                    break;
                case DockStyle.Left:
                    target = this.leftPaneSplitter;
                    break;
                case DockStyle.Top:
                    target = this.topPaneSplitter;
                    break;
            }

            target.Visible = showSplitter;

            // 左部パレットのスプリッタ位置を補正
            if (showSplitter)
            {
                // Showing a splitter takes width from the main panel, so its minimum width is
                // checked again.
                CorrectLeftPaneSplitPosition();
            }
        }
        #endregion
        #region 右部フローティング制御

        /// <summary>
        /// Docks the palette if it has a floating window, ignoring isDocking. Otherwise it floats
        /// the palette only when isDocking is false. An unknown palette name returns null.
        /// </summary>
        private DAPFloatingWindow ChangePaletteDockingFloating(String paletteName, Boolean isDocking)
        {
            var palette = GetPalette(paletteName);
            if (palette == null)
                return null;

            var fw = GetFloatingWindow(paletteName);
            if (fw != null)
            {
                // ドッキングさせる
                DAPControlUtility.BeginStopControlUpdate(parentPanel);
                // The window is made transparent and the host's redraw stopped while the palette
                // moves back, so the move does not flicker. The window is then disposed and its
                // field set to null.
                fw.Opacity = 0d;
                fw.IsFloating = false;
                DockPalette(palette, ref fw);
                fw.Hide();
                fw.Dispose();
                fw = null;
                CorrectLeftPaneSplitPosition();
                DAPControlUtility.EndStopControlUpdate(parentPanel, true);
            }
            else
            {
                if (fw == null && !isDocking)
                {
                    var name = GetFloatingWindowName(paletteName);
                    fw = FloatPalette(palette, name);
                    SavePaletteState(palette, DAPPaletteFloatingState.Show);
                }
            }
            // Docked palettes are reported as shown; floating ones report their window's
            // visibility.
            mainController.EventFloatingPaletteWindowShowHideChanged.Request(paletteName, fw == null ? true : fw.Visible);
            RightPaneMovePanel.ResizePanel();
            
            SetFloatingWindow(paletteName, fw);
            return fw;
        }

        private DAPFloatingWindow FloatPalette(DAPPalette palette, String floatingWindowName)
        {
            // The palette's screen position is taken before it leaves the pane, because the
            // default floating position is based on it.
            var location = palette.PointToScreen(Point.Empty);
            // The first float sets the window size. If the virtual screen is shorter than the
            // palette's maximum height, the height is capped at the screen height. Otherwise a
            // closed palette uses its opened size and an open one its current size.
            if (palette.FloatingSize.IsEmpty)
            {
                var workingArea = SystemInformation.VirtualScreen;
                if (workingArea.Height < palette.MaximumHeight)
                {
                    palette.FloatingSize = new Size(palette.Width, workingArea.Height);
                }
                else
                {
                    palette.FloatingSize = (!palette.IsOpen ? palette.OpenedSize : palette.Size);
                }
            }

            palette.IsDocking = false;
            palette.ChangeExpandButtonImage();
            palette.UpdatePaletteHeight();
            palette.SetPaletteFloating();
            // The palette leaves the right pane before it joins the window, and the pane refreshes
            // which of its controls are enabled.
            RightPane.RemovePalette(palette);
            RightPane.UpdatePaneEnable();
            palette.ShowPaletteOfNotExpand();
            palette.IsOpen = true;
            mainController.EventPaletteOrderChanged.Request(RightPane.GetPalettes());

            var fw = new DAPFloatingWindow(mainController);
            fw.Name = floatingWindowName;
            fw.IsFloating = true;
            fw.StartPosition = FormStartPosition.Manual;
            fw.AddPalette(palette);

            // A palette with no saved location gets a default next to the active window. Any
            // location is then corrected so the window lies on screen.
            if (palette.FloatingLocation.IsFloatingWindowInitialLocation())
            {
                palette.FloatingLocation = GetFloatingDefaultLocation(palette, fw, location);
                fw.Location = palette.FloatingLocation;
            }
            var rectangle = new Rectangle(palette.FloatingLocation, palette.FloatingSize);
            JALLETORUtility.CorrectWindowRectangle(ref rectangle);
            palette.FloatingLocation = rectangle.Location;
            fw.Location = palette.FloatingLocation;

            // The navigator's window height is its view height plus the palette parts outside the
            // view.
            if (palette.Name == NavigatorPaletteName)
            {
                if (fw != null)
                {
                    var viewHeight = DAPNavigatorUtility.GetNavigatorViewHeight() + palette.GetPaletteHeightExceptView();
                    fw.ChangeWindowHeight(viewHeight);
                }
            }
            if (!fw.Visible)
            {
                fw.Show();
                fw.Update();
                fw.Opacity = 1.0;
            }
            // The window is stored under the palette name, and the right pane hides itself if it
            // is now empty.
            SetFloatingWindow(palette.Name, fw);
            RightPane.ChangeHidePane();
            return fw;
        }

        /// <summary>
        /// Marks the palette docked, shows it collapsed and hands it back to the right pane. The
        /// window reference is left to the caller, which disposes it.
        /// </summary>
        private void DockPalette(DAPPalette palette, ref DAPFloatingWindow floatingWindow)
        {
            palette.IsDocking = true;
            palette.ChangeExpandButtonImage();
            palette.UpdatePaletteHeight();
            palette.SetPaletteDocking();
            palette.HidePaletteOfNotExpand();
            RightPane.DockFloatingPalette(palette, false);
            mainController.EventPaletteOrderChanged.Request(RightPane.GetPalettes());
        }

        /// <summary>
        /// Moves a docked palette one place up or down in the right pane with redraw locked, then
        /// publishes the new order.
        /// </summary>
        public void MovePalette(DAPPalette palette, bool moveUp)
        {
            try
            {
                JALLETORLockWindowUpdate.LockWindowUpdate(parentPanel.Handle);
                RightPane.MovePalette(palette, moveUp);
                mainController.EventPaletteOrderChanged.Request(RightPane.GetPalettes());
            }
            finally { JALLETORLockWindowUpdate.LockWindowUpdate(IntPtr.Zero); }
        }


        /// <summary>
        /// フローティングウィンドウの不透明度を100%に戻す
        /// </summary>
        /// <remarks>
        /// プレビューウィンドウとサムネイルウィンドウの
        /// アクティブウィンドウの切り替えがされた時に透明状態になることがある
        /// </remarks>
        public void ChangeOpacity100()
        {
            if (toolPaletteFloatingWindow != null)
                toolPaletteFloatingWindow.Opacity = 1;

            if (histogramPaletteFloatingWindow != null)
                histogramPaletteFloatingWindow.Opacity = 1;

            if (navigatorPaletteFloatingWindow != null)
                navigatorPaletteFloatingWindow.Opacity = 1;

            if (quickCheckPaletteFloatingWindow != null)
                quickCheckPaletteFloatingWindow.Opacity = 1;
            if (cameraControlPaletteFloatingWindow != null)
                cameraControlPaletteFloatingWindow.Opacity = 1;
            if (filterPaletteFloatingWindow != null)
                filterPaletteFloatingWindow.Opacity = 1;
        }
        #endregion
        #region フローティングウィンドウ
        /// <summary>
        /// パレットのフローティング表示状態をウィンドウ種別毎に保持する
        /// </summary>
        /// <param name="palette">対象のパレット</param>
        /// <param name="floatingState">パレットの表示状態</param>
        /// <param name="syncPaletteState">サムネイル/プレビュー両方のウィンドウのパレットの表示状態を一致させる</param>
        private void SavePaletteState(DAPPalette palette, DAPPaletteFloatingState floatingState, bool syncPaletteState = false)
        {
            if (syncPaletteState)
            {
                palette.MainPaletteFloatingState = floatingState;
                palette.PreviewPaletteFloatingState = floatingState;
            }
            else if (ActiveWindowType == DAPWindowType.Undecided)
            { // メインウィンドウがアクティブになっている時にキーボード操作で開いた場合
                palette.MainPaletteFloatingState = floatingState;
            }
            else if (ActiveWindowType == DAPWindowType.PreviewSingle || ActiveWindowType == DAPWindowType.PreviewMulti)
            { // プレビューウィンドウがアクティブになっている時にキーボード操作で開いた場合
                palette.PreviewPaletteFloatingState = floatingState;
            }
        }

        /// <summary>
        /// Only the five right-side palettes have floating windows here. Every other name,
        /// including the filter palette, gives null.
        /// </summary>
        private DAPFloatingWindow GetFloatingWindow(String paletteName)
        {
            switch (paletteName)
            {
                case ToolPaletteName:
                    return toolPaletteFloatingWindow;
                case HistogramPaletteName:
                    return histogramPaletteFloatingWindow;
                case NavigatorPaletteName:
                    return navigatorPaletteFloatingWindow;
                case QuickCheckPaletteName:
                    return quickCheckPaletteFloatingWindow;
                case CameraControlPaletteName:
                    return cameraControlPaletteFloatingWindow;
            }
            return null;
        }

        /// <summary>
        /// An empty string means the palette has no floating window name.
        /// </summary>
        private String GetFloatingWindowName(String paletteName)
        {
            switch (paletteName)
            {
                case ToolPaletteName:
                    return ToolPaletteFloatingWindowName;
                case HistogramPaletteName:
                    return HistogramPaletteFloatingWindowName;
                case NavigatorPaletteName:
                    return NavigatorPaletteFloatingWindowName;
                case QuickCheckPaletteName:
                    return QuickCheckPaletteFloatingWindowName;
                case CameraControlPaletteName:
                    return CameraControlPaletteFloatingWindowName;
            }
            return String.Empty;
        }

        /// <summary>
        /// Names without a floating window field are ignored.
        /// </summary>
        private void SetFloatingWindow(String paletteName, DAPFloatingWindow floatingWindow)
        {
            switch (paletteName)
            {
                case ToolPaletteName:
                    toolPaletteFloatingWindow = floatingWindow;
                    break;
                case HistogramPaletteName:
                    histogramPaletteFloatingWindow = floatingWindow;
                    break;
                case NavigatorPaletteName:
                    navigatorPaletteFloatingWindow = floatingWindow;
                    break;
                case QuickCheckPaletteName:
                    quickCheckPaletteFloatingWindow = floatingWindow;
                    break;
                case CameraControlPaletteName:
                    cameraControlPaletteFloatingWindow = floatingWindow;
                    break;
            }
        }
        #endregion
        #region フォーカスの影響を受けるようになったフローティングウィンドウの制御
        /// <summary>
        /// アクティブウィンドウのフローティングパレットの表示状態を取得
        /// </summary>
        /// <param name="palette">パレット</param>
        public DAPPaletteFloatingState GetPaletteFloatingState(DAPPalette palette)
        {
            if (ActiveWindowType != DAPWindowType.Undecided)
            { // プレビューウィンドウがアクティブになっている時
                return palette.PreviewPaletteFloatingState;
            }
            return palette.MainPaletteFloatingState;
        }


        /// <summary>
        /// フローティングパレットの表示/非表示を設定する
        /// </summary>
        /// <param name="palette">パレット</param>
        /// <param name="showWindow">パレットの表示状態</param>
        private void SetPaletteFloatingState(DAPPalette palette, Boolean showWindow)
        {
            var fw = GetFloatingWindow(palette.Name);
            if (showWindow)
            {
                // 非表示状態
                if (fw == null)
                {
                    fw = ChangePaletteDockingFloating(palette.Name, false);
                }

                // パレットのフローティングウィンドウの表示位置
                if (palette.FloatingLocation.IsFloatingWindowInitialLocation())
                {
                    palette.FloatingLocation = GetFloatingDefaultLocation(palette, fw, palette.PointToScreen(Point.Empty));
                }

                var rectangle = new Rectangle(palette.FloatingLocation, palette.FloatingSize);
                JALLETORUtility.CorrectWindowRectangle(ref rectangle);
                palette.FloatingLocation = rectangle.Location;
                fw.Location = palette.FloatingLocation;

                DAPControlUtility.BeginStopControlUpdate(palette.Parent);
                fw.Opacity = 0.0;
                fw.Show();
                fw.Update();
                DAPControlUtility.EndStopControlUpdate(palette.Parent, true);
                fw.Opacity = 1.0;
            }
            else
            {
                // 表示状態
                if (fw != null)
                    fw.Hide();
            }

            SavePaletteState(palette, (showWindow ? DAPPaletteFloatingState.Show : DAPPaletteFloatingState.Hide));

            mainController.EventFloatingPaletteWindowShowHideChanged.Request(palette.Name, fw == null ? false : fw.Visible);
            SetFloatingWindow(palette.Name, fw);
        }
        /// <summary>
        /// パレットのフローティングウィンドウの暫定位置を取得
        /// </summary>
        /// <param name="palette">パレット</param>
        /// <param name="floatingWindow">フローティングウィンドウ</param>
        /// <param name="paletteParentLocation">パレットの親コントロールの座標</param>
        private Point GetFloatingDefaultLocation(DAPPalette palette, DAPFloatingWindow floatingWindow, Point paletteParentLocation)
        {
            var location = Point.Empty;
            // In main-edit mode, and always for the filter palette, the default position is based
            // on the active window's bounds. Palettes without a case keep (0, 0) before the screen
            // correction. For example, the tool palette goes right of the window's right edge by
            // the initial spacing, level with its top.
            if (IsMainEditMode || palette.Name == FilterPaletteName)
            { // メインウィンドウがアクティブになっている時
                var rect = ActiveWindowType == DAPWindowType.Undecided ? DAPMainWindow.Instance.Bounds :
                    ActiveWindowType == DAPWindowType.PreviewMulti ? PreviewWindow.Bounds :
                    ActiveWindowType == DAPWindowType.PreviewSingle && PreviewWindowList.Count > 0 ? PreviewWindowList[0].Bounds : Rectangle.Empty;
                // No bounds are available for a single preview while PreviewWindowList is empty,
                // or for other window types, so the position stays (0, 0).
                if (rect != Rectangle.Empty)
                {
                    switch (palette.Name)
                    {
                        case HistogramPaletteName:
                            location = new Point(rect.Right - (JALLETORConst.InitialFloatingPaletteSpace + floatingWindow.Width * 2), rect.Bottom + JALLETORConst.InitialFloatingPaletteSpace);
                            break;
                        case ToolPaletteName:
                            location = new Point(rect.Right + JALLETORConst.InitialFloatingPaletteSpace, rect.Top);
                            break;
                        case NavigatorPaletteName:
                            location = new Point(rect.Right - floatingWindow.Width, rect.Bottom + JALLETORConst.InitialFloatingPaletteSpace);
                            break;
                        case FilterPaletteName:
                            location = new Point(rect.Right - floatingWindow.Width, rect.Bottom - floatingWindow.Height);
                            break;
                    }
                }
            }
            else
            {
                // プレビュー拡大ウインドウ % もしくは 比較ウインドウ の場合                    
                location = new Point(paletteParentLocation.X + DAPLayoutManager.FloatingWindowDefaultIndentX, paletteParentLocation.Y - floatingWindow.Height / 2);
            }

            // In every other mode the window goes 48 pixels to the right of the palette and is
            // raised by half its height. The result is then moved fully inside the virtual screen.
            var rectangle3 = new Rectangle(location, floatingWindow.Size);
            rectangle3 = rectangle3.CorrectInRect(SystemInformation.VirtualScreen, Point.Empty);
            return rectangle3.Location;
        }

        public void ChangeNavigatorFloatingWindowHeight(int paletteHeight)
        {
            if (navigatorPaletteFloatingWindow != null)
            {
                navigatorPaletteFloatingWindow.ChangeWindowHeight(paletteHeight);
            }
        }

        /// <summary>
        /// Resizes the navigator palette around the given view height and recalculates the right
        /// pane's scroll area.
        /// </summary>
        public void ChangeNavigatorPaletteHeight(int viewHeight)
        {
            NavigatorPalette.ChangePaletteHeight(viewHeight);
            RightPaneMovePanel.ResizePanel();
        }
        #endregion

        #region ImageBarInfo
        /// <summary>
        /// 画像編集設定ダイアログを複号
        /// </summary>
        public void LoadImageBarInfo()
        {
            // There is no catch here, so an empty or invalid stored string makes Deserialize throw
            // to the caller.
            var serializer =
                    new XmlSerializer(typeof(DAPImageBarInfo));
            using (var sr = new StringReader(Settings.Default.ImageBarInfo))
            using (var txtReader = new XmlTextReader(sr))
            {
                txtReader.XmlResolver = null;
                var iBarInfo = (DAPImageBarInfo)serializer.Deserialize(txtReader);
                mainController.EventSetImageBarInfo.Request(iBarInfo);
            }
        }

        /// <summary>
        /// 画像編集情報ダイアログを保存
        /// </summary>
        public void SaveImageBarInfo()
        {
            var serializer = new XmlSerializer(typeof(DAPImageBarInfo));
            // LayoutWriter makes the XML declaration say utf-8. The text is stored in settings and
            // saved at once.
            using (var sw = new LayoutWriter())
            using (var txtWriter = new XmlTextWriter(sw))
            {
                var iBarInfo = mainController.EventGetImageBarInfo.Request();
                serializer.Serialize(txtWriter, iBarInfo);
                Settings.Default.ImageBarInfo = sw.ToString();
                Settings.Default.Save();
            }
        }
        #endregion

        #region Notify
        private void NotifyPreviewWindowClosed()
        {
            // Saves whether the preview window's right pane was open, then rebuilds the preview
            // menus.
            Settings.Default.IsPreviewRightPaneShow = RightPanePreview.IsOpen;
            mainController.EventChangeMultiPreviewMenuList.Request(mainWindowMenuList, true);
        }
        #endregion

        public void ShowImageInfoWindow(Boolean showWindow)
        {
            // The window is created on first use and kept.
            if (ImageInfoWindow == null)
                ImageInfoWindow = new DAPImageInfoWindow(mainController);

            if (showWindow)
            {
                // Showing is queued on the main window's message loop with BeginInvoke. Hiding
                // runs at once, with opacity dropped to 0 first.
                DAPMainWindow.Instance.BeginInvoke(new Action(() =>
                {
                    ImageInfoWindow.Show();
                    ImageInfoWindow.Opacity = 1.0;
                    ImageInfoWindow.Refresh();
                }));
            }
            else
            {
                ImageInfoWindow.Opacity = 0.0;
                ImageInfoWindow.Hide();
            }
        }
        #region SaveDialog

        /// <summary>
        /// SaveDialog情報の読み込み
        /// </summary>
        private void LoadSaveDlgSettings()
        {
            // There is no catch here; Initialize calls this only for a non-empty stored value.
            var serializer =
                    new XmlSerializer(typeof(DAPSaveDlgSettings));
            using (var sr = new StringReader(Settings.Default.SaveDlgSettings))
            using (var txtReader = new XmlTextReader(sr))
            {
                txtReader.XmlResolver = null;
                SaveDlgSettings = (DAPSaveDlgSettings)serializer.Deserialize(txtReader);
            }
        }

        /// <summary>
        /// SaveDialog情報の保存
        /// </summary>
        public void SaveSaveDlgSettings()
        {
            var serializer = new XmlSerializer(typeof(DAPSaveDlgSettings));
            // AddButtonWriter also reports UTF-8, so the declaration stored in settings says
            // utf-8.
            using (var writer = new AddButtonWriter())
            using (var txtWriter = new XmlTextWriter(writer))
            {
                serializer.Serialize(txtWriter, SaveDlgSettings);
                Settings.Default.SaveDlgSettings = writer.ToString();
                Settings.Default.Save();
            }
        }
        #endregion

        /// <summary>
        /// 上部フォルダビューのタブを変える
        /// </summary>
        public void ChangeFolderTab()
        {
            // Moves the folder palette back to its first tab.
            FolderPalette.ViewTabIndex = 0;
        }
        public void ChangeFullScreen()
        {
            var form = default(Form);
            // Turning full screen off uses the stored form. Turning it on is possible only for the
            // main window or the shared multi preview window, and any other active type leaves the
            // form null and returns.
            if (IsFullScreen)
            { // フルスクリーンを解除
                form = fullScreenWindow;
                fullScreenWindow = null;
            }
            else
            { // フルスクリーンを開始
                if (ActiveWindowType == DAPWindowType.Undecided)
                {
                    form = DAPMainWindow.Instance;
                }
                else if (ActiveWindowType == DAPWindowType.PreviewMulti)
                {
                    form = PreviewWindow;
                }
                fullScreenWindow = form;
            }

            if (form == null)
                return;

            // In a thumbnail layout on the main window the image palette is left alone. Otherwise
            // it is undocked during the switch, set to its parent's bounds, and docked to fill
            // again after redraw is unlocked.
            var thumbnailAreaFullScreen = IsThumbnailLayout && (DAPMainWindow.Instance == form);
            try
            {
                JALLETORLockWindowUpdate.LockWindowUpdate(form.Handle);
                // Undocking first keeps the image palette from being laid out while the
                // surrounding controls are hidden or shown.
                if (!thumbnailAreaFullScreen)
                {
                    ImagePalette.Dock = DockStyle.None;
                }
                SetFormVisible(form);
                SetControlVisible(form, thumbnailAreaFullScreen);
                SetStatusbarPreviewWindowVisible(form);
                form.Focus();
                if (!thumbnailAreaFullScreen && ImagePalette.Parent != null)
                    ImagePalette.Bounds = ImagePalette.Parent.Bounds;
            }
            finally { JALLETORLockWindowUpdate.LockWindowUpdate(IntPtr.Zero); }
            if (!thumbnailAreaFullScreen)
            {
                ImagePalette.Dock = DockStyle.Fill;
                ImagePalette.Focus();
            }
            // The new state is published, and an existing movie controller resizes its video
            // window to the new layout.
            mainController.EventFullScreenChanged.Request(IsFullScreen);

            DAPMovieController controller = mainController.movieController;
            if (controller != null)
            {
                IntPtr empty = IntPtr.Zero;
                mainController.movieController.ResizeVideoWindow(empty, true);
            }
        }

        /// <summary>
        ///  指定されたウィンドウと隣接しているウィンドウのVisible状態を指定
        /// </summary>
        /// <param name="form">指定するウィンドウ</param>
        private void SetFormVisible(Form form)
        {
            // IsFullScreen already reflects the new state here. The form's parent-window link is
            // cleared during full screen and restored afterwards; in single-preview layout the
            // shared preview window's link is not touched.
            if (form.GetType() == typeof(DAPMainWindow))
            {
                DAPMainWindow.Instance.ParentWindow.ParentForm = IsFullScreen ? null : form;
            }
            // プレビューウィンドウがシングルの時は処理しない
            else if (IsSinglePreviewThumbnailLayout == false)
            {
                PreviewWindow.ParentWindow.ParentForm = IsFullScreen ? null : form;
            }

            // Clearing Region removes any clipping shape so the form can cover the whole screen.
            form.Region = null;

            if (IsFullScreen)
            { // フルスクリーンに変更する場合
                previousWindowBounds = form.Bounds;
                previousWindowState = form.WindowState;
                // The bounds and state before full screen are saved. A maximized form is set to
                // normal first so the switch to borderless takes effect, then maximized again to
                // the bounds of its screen.
                if (form.WindowState == FormWindowState.Maximized)
                {
                    form.WindowState = FormWindowState.Normal;
                }
                form.FormBorderStyle = FormBorderStyle.None;
                form.WindowState = FormWindowState.Maximized;
                form.Bounds = Screen.GetBounds(form);
            }
            else
            { // フルスクリーンを解除する場合
                // A form that was maximized first returns to normal at the main-window rectangle
                // saved in settings, so restoring from maximized has normal bounds. The saved
                // state and bounds are then applied.
                if (previousWindowState == FormWindowState.Maximized)
                {
                    form.WindowState = FormWindowState.Normal;
                    form.FormBorderStyle = FormBorderStyle.Sizable;
                    form.Bounds = Settings.Default.WindowRectangleMainWindow;
                }
                form.FormBorderStyle = FormBorderStyle.Sizable;
                form.WindowState = previousWindowState;
                form.Bounds = previousWindowBounds;
            }
        }

        /// <summary>
        ///  スプリッタありのウィンドウであれば、ウィンドウのVisible状態を指定する
        ///   ＊リサイズを伴う処理をする場合はこの関数の前に処理しておくこと
        /// </summary>
        /// <param name="form">指定するウィンドウ</param>
        /// <param name="isThumbnailAreaFullScreen">サムネイルビューがフルスクリーンであるか</param>
        private void SetControlVisible(Form form, Boolean isThumbnailAreaFullScreen)
        {
            if (IsFullScreen)
            {
                // Builds the list of controls to hide for this window. Each control's current
                // Visible is recorded before it is hidden, so leaving full screen restores the
                // real earlier state, not simply true.
                var fullScreenHideTargetList = new List<Control>();
                if (form is DAPMainWindow)
                {
                    fullScreenHideTargetList.AddRange(new Control[]{
                            SpecialLeftPaneSplitter,
                            bottomPaneSplitter,
                            leftPaneSplitter,
                            TopPane,
                            RightPane, 
                            BottomPane,
                            LeftPane,
                            MainPanelPalette});
                    // A thumbnail layout keeps the thumbnail area and only flags thumbnail full
                    // screen. Other layouts also hide the image bar and the sort/filter bar, and
                    // collapse the split container's first panel.
                    if (IsThumbnailLayout)
                    { // メインウィンドウとサムネイルエリアをフルスクリーンに変更する場合
                        mainController.isThumbnailLayoutFullScreen = true;
                    }
                    else
                    { // メインウィンドウと画像エリアと絞り込み検索バーをフルスクリーンに変更する場合
                        fullScreenHideTargetList.Add(ImageBarView);
                        if(SplitContainer != null)
                            SplitContainer.Panel1Collapsed = true;
                        fullScreenHideTargetList.Add(this.SortFilterBarView);
                        mainController.isMultiLayoutFullScreen = true;
                    }
                }
                else
                {
                    // The preview window hides only its right pane and the image bar.
                    fullScreenHideTargetList.AddRange(new Control[]{
                        RightPanePreview,
                        ImageBarView
                    });
                }
                // クイックチェックはスペースキーで切り替えを効率よくしたいので、メニューを使用不可にしない。
                if (CurrentLayoutMode != DAPLayoutMode.QuickCheck)
                {
                    // In every mode except quick check, the menu strip is disabled and hidden.
                    form.MainMenuStrip.Enabled = false;
                    fullScreenHideTargetList.Add(form.MainMenuStrip);
                }

                fullScreenHideTargetRestoreList.Clear();
                fullScreenHideTargetList.ForEach(c =>
                {
                    fullScreenHideTargetRestoreList.Add(Tuple.Create(c, c.Visible));
                    c.Visible = false;
                });
            }
            else
            {
                // Entries whose control is null are skipped. Both full-screen flags are cleared
                // whichever one was set.
                fullScreenHideTargetRestoreList.ForEach(t =>
                {
                    if (t.Item1 != null)
                        t.Item1.Visible = t.Item2;
                });
                fullScreenHideTargetRestoreList.Clear();
                // クイックチェックはスペースキーで切り替えを効率よくしたいので、メニューを使用不可にしない。

                if (CurrentLayoutMode != DAPLayoutMode.QuickCheck)
                {
                    form.MainMenuStrip.Enabled = true;
                }
                if (SplitContainer != null)
                {
                    SplitContainer.Panel1Collapsed = false;
                }       
                mainController.isMultiLayoutFullScreen = false;
                mainController.isThumbnailLayoutFullScreen = false;
            }
        }

        /// <summary>
        ///  ステータスバーの対応制御
        /// </summary>
        /// <param name="form">指定するウィンドウ</param>        
        private void SetStatusbarPreviewWindowVisible(Form form)
        {
            bool visible = !IsFullScreen;
            // Quick-check mode always hides the status bar.
            if (visible && IsQuickCheckMode)
            {
                visible = false;
            }
            // Exact type checks are used, so a subclass of either window type does not match.
            if (form.GetType() == typeof(DAPMainWindow))
            {
                // ステータスバーの対応制御
                DAPMainWindow.Instance.VisibleStatusStrip(visible);
            }
            else if (form.GetType() == typeof(DAPPreviewWindow))
            {
                PreviewWindow.VisibleStatusStrip(visible);
            }
        }

        public Form GetParentWindow()
        {
            // Prefers the single preview window of the focused thumbnail, falling back to the
            // first one in the list.
            var previewWindow = Instance.PreviewWindowList.Find(w => w.ThumbnailID == mainController.FocusThumbnailID);
            if (previewWindow == null && PreviewWindowList.Count > 0)
                previewWindow = Instance.PreviewWindowList.First();

            // A displayed preview window is the parent: the per-thumbnail window in single-preview
            // layout, the shared window otherwise. With none displayed, the main window is the
            // parent.
            if (IsPreviewWindowDisplayed)
            {
                if (IsSinglePreviewThumbnailLayout)
                    return previewWindow;
                else
                    return PreviewWindow;
            }
            else
            {
                return DAPMainWindow.Instance;
            }
        }

        public void UpdateTopMostPreviewWindow(DAPPreviewWindow activeWindow, bool isActivated, bool isMinimized)
        {
            Boolean insert = false;
            // Used only in single-preview layout. The window is first removed from both lists.
            if (IsSinglePreviewThumbnailLayout == false)
                return;
            if (PreviewWindowList.Contains(activeWindow))
            {
                PreviewWindowList.Remove(activeWindow);
                insert = true;
            }
            if (previewWindowListMinimized.Contains(activeWindow))
                previewWindowListMinimized.Remove(activeWindow);

            // An activated window returns to the front of PreviewWindowList only if it was in it.
            // A minimized one goes to the end of the minimized list. Any other case leaves it in
            // neither list.
            if (isActivated)
            {
                if (insert == true)
                    PreviewWindowList.Insert(0, activeWindow);
            }
            else if (isMinimized)
            {
                previewWindowListMinimized.Add(activeWindow);
            }
        }

        public void UpdateTopMostWindow(Form activeWindow, Boolean isActivated)
        {
            // The form is moved to the front when activated. When deactivated it is removed from
            // the list and released from its owner.
            if (TopMostWindowList.Contains(activeWindow))
                TopMostWindowList.Remove(activeWindow);

            if (isActivated)
            {
                TopMostWindowList.Insert(0, activeWindow);
            }
            else
            {
                if (activeWindow.Owner.ContainsOwnedForms(activeWindow))
                {
                    activeWindow.Owner.RemoveOwnedForm(activeWindow);
                    activeWindow.Owner = null;
                }
            }
        }

        public void BringToFrontTopMostWindow()
        {
            //ビューをオーバーレイしてもいいようにTOPMOSTを復元に修正
            if (TopMostWindowList.Count > 0)
            {
                // Raises the front form to the top of the z-order with SWP_NOSIZE, SWP_NOMOVE and
                // SWP_NOACTIVATE, so its size, position and focus stay unchanged.
                NativeMethods.SetWindowPos(TopMostWindowList.First().Handle,
                NativeDefinitions.HWND_TOP, 0, 0, 0, 0, NativeDefinitions.SWP_NOSIZE
                | NativeDefinitions.SWP_NOMOVE | NativeDefinitions.SWP_NOACTIVATE);
            }
        }

        public void UpdateActiveContainer(Control container)
        {
            // 現在表示されているコンテナのリスト
            var visibleContainerList = containerOrderList.FindAll(c => c == container || (c as DAPPane == null || (c as DAPPane).IsOpen));
            // Visible containers are the given one, every container that is not a pane, and every
            // open pane. Focus moves to the next one, wrapping around. For example, with Top, Main
            // and Right visible and Right given, the count reaches 3, wraps to 0, and Top gets
            // focus.
            var containerIndex = 1;
            visibleContainerList.ForEach(vc =>
            {
                if (vc == container)
                {
                    if (containerIndex == visibleContainerList.Count)
                        containerIndex = 0;
                    visibleContainerList[containerIndex].Focus();
                }
                else
                {
                    containerIndex++;
                }
            });
        }
        #region ContextMenu Binding

        private void SetWindowMenuBindings()
        {
            // A null menu list skips the bindings.
            if (mainWindowMenuList == null)
                return;
            foreach (var menu in mainWindowMenuList)
            {
                if (menu is DAPContextMenuThumbnailSortFilter)
                {
                    var contextMenu = menu as DAPContextMenuThumbnailSortFilter;
                    // The menu's stacking options are bound to two thumbnail bar properties,
                    // chosen by lambda selectors rather than typed strings.
                    contextMenu.SetRawAndJpgBinding(ThumbnailBarView, ThumbnailBarView.GetMemberName(selector: e => e.IsRawAndJpgStack));
                    contextMenu.SetFileBreakBinding(ThumbnailBarView, ThumbnailBarView.GetMemberName(selector: e => e.IsFileBreakStack));
                }
                else if (menu is DAPContextMenuColorSpace)
                {
                    var contextMenu = menu as DAPContextMenuColorSpace;
                    // The colour space menu is bound to the settings view's colour space index.
                    contextMenu.SetColorSpaceBinding(ToolPaletteSettingView,
                        ToolPaletteSettingView.GetMemberName(selector: e => e.ColorSpaceIndex));
                }
            }
        }

        #endregion
        #region パレットの表示切替状態の取得

        /// <summary>
        /// パレットが表示状態であるかを返却する
        /// </summary>
        /// <param name="paletteName">パレット名</param>
        public Boolean IsShowPalette(String paletteName)
        {
            // The filter palette's visibility comes from the same per-layout, per-mode settings
            // that NotifyChangePaletteShowHide flips. In select or quick-check mode, or an
            // Undecided layout, it falls through to the general check below.
            if (paletteName.Equals(FilterPaletteName))
            {
                if (IsThumbnailLayout)
                {
                    if (IsMainEditMode)
                    {
                        return Settings.Default.IsSortFilterPaletteShowMainThumbnail;
                    }
                    else if (IsTetherMode)
                    {
                        return Settings.Default.IsSortFilterPaletteShowTetherThumbnail;
                    }
                }
                else if (IsMultiLayoutBottom)
                {
                    if (IsMainEditMode)
                    {
                        return Settings.Default.IsSortFilterPaletteShowMainMulti1;
                    }
                    else if (IsTetherMode)
                    {
                        return Settings.Default.IsSortFilterPaletteShowTetherMulti1;
                    }
                }
                else if (IsMultiLayoutLeft)
                {
                    if (IsMainEditMode)
                    {
                        return Settings.Default.IsSortFilterPaletteShowMainMulti2;
                    }
                    else if (IsTetherMode)
                    {
                        return Settings.Default.IsSortFilterPaletteShowTetherMulti2;
                    }
                }
            }
            // An unknown palette name is treated as hidden.
            var palette = GetPalette(paletteName);
            if (palette == null)
                return false;
            var isShow = false;
            // A docked palette counts as shown whenever the right pane is open, even if it is
            // collapsed.
            if (palette.IsDocking)
            {
                isShow = RightPane.IsOpen;
            }
            else
            {
                // A floating palette is shown only while its window exists and is visible. The
                // filter palette has no window mapping, so it is reported hidden here.
                var floatingWindow = GetFloatingWindow(palette.Name);
                if (floatingWindow == null)
                    return false;
                else
                    isShow = floatingWindow.Visible;
            }
            return isShow;
        }


        #endregion

        #region SaveDlgSettingの初期化
        /// <summary>
        /// SaveDialogを初期化する
        /// </summary>
        public void InitializeSaveDlgSettings()
        {
            // Replaces the save-dialog settings with defaults in memory. The stored text is not
            // changed until SaveSaveDlgSettings runs.
            SaveDlgSettings = new DAPSaveDlgSettings();
        }
        #endregion

        private class LayoutWriter : StringWriter
        {
            public override Encoding Encoding
            {
                // StringWriter reports UTF-16 by default. This override makes XmlTextWriter write
                // encoding="utf-8" in the declaration, while the text itself is still an ordinary
                // string.
                get { return Encoding.UTF8; }
            }
        }

        private class AddButtonWriter : StringWriter
        {
            public override Encoding Encoding
            {
                get { return Encoding.UTF8; }
            }
        }
    }

}
