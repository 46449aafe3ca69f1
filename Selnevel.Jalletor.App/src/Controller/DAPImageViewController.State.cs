/*
 * Holds the display state of one image view: the view that hosts the image controls, an optional
 * control-panel bar, the parent window's menus, and the request events through which the view asks
 * its owner for data. The constructor fills defaults from DAPConst and Settings.Default, and it
 * creates the request events before any image controller is added. It then re-lays out the images
 * on every resize and binds the window menus. Menu-facing properties change only through
 * SetProperty, so PropertyChanged keeps bound menu items in step. Dispose works in a fixed order:
 * it unbinds the menus, disposes the preview processes, then detaches, removes and disposes every
 * image controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View.ImagePreview;
using Selnevel.Jalletor.App.View.View.ImagePreviewBar;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.App.Controller
{
	/// <summary>
	/// 画像ビューコントローラ。
	/// 1 つの画像ビュー (プレビューウィンドウ・メインウィンドウのプレビュー・セカンドウィンドウ) に並べた
	/// 画像コントローラを束ね、表示レイアウトと表示状態を保持する。
	/// </summary>
	public partial class DAPImageViewController
	{
		#region フィールド

		/// <summary>画像を並べるビュー</summary>
		private DAPImageView imageView;

		/// <summary>プレビューコントロールパネル (ないウィンドウでは null)</summary>
		private DAPImageBarView imageBarView;

		/// <summary>親ウィンドウのメニュー</summary>
		private DAPContextMenu[] parentWindowMenuList;

		/// <summary>保持中の処理前プロセスを差し替えるときのロック</summary>
		private readonly object processHandleLock = new object();

		/// <summary>現在の表示形態</summary>
		private PreviewShowStyle currentShowStyle = PreviewShowStyle.PreviewStyle1;

		/// <summary>切り替え中 (切り替え先) のレイアウト</summary>
		private DAPPreviewLayoutType changingLayoutType = DAPConst.DefaultPreviewLayoutType;

		/// <summary>選択プレビュー (複数) に最後に並べたサムネイルID</summary>
		private readonly List<ulong> lastSelectPreviewMultiThumbnailIDList = new List<ulong>();

		/// <summary>表示形態ごとの画像の枚数</summary>
		private static readonly Dictionary<PreviewShowStyle, int> StyleImageCountTable = new Dictionary<PreviewShowStyle, int>()
		{
			{ PreviewShowStyle.PreviewStyle1, 1 },
			{ PreviewShowStyle.PreviewStyle2_Horizontal, 2 },
			{ PreviewShowStyle.PreviewStyle2_Vertical, 2 },
			{ PreviewShowStyle.PreviewStyle2_SplitHorizontal, 2 },
			{ PreviewShowStyle.PreviewStyle2_SplitVertical, 2 },
			{ PreviewShowStyle.SelectStyle1A, 1 },
			{ PreviewShowStyle.SelectStyle2A, 2 },
			{ PreviewShowStyle.SelectStyle2B, 2 },
			{ PreviewShowStyle.SelectStyle3A, 3 },
			{ PreviewShowStyle.SelectStyle3B, 3 },
			{ PreviewShowStyle.SelectStyle3C, 3 },
			{ PreviewShowStyle.SelectStyle3D, 3 },
			{ PreviewShowStyle.SelectStyle4A, 4 },
			{ PreviewShowStyle.SelectStyle4B, 4 },
			{ PreviewShowStyle.SelectStyle4C, 4 },
			{ PreviewShowStyle.SelectStyle5A, 5 },
			{ PreviewShowStyle.SelectStyle5B, 5 },
			{ PreviewShowStyle.SelectStyle6A, 6 },
			{ PreviewShowStyle.SelectStyle7A, 7 },
			{ PreviewShowStyle.SelectStyle7B, 7 },
			{ PreviewShowStyle.SelectStyle8A, 8 },
		};

		/// <summary>
		/// Backing field for IsActiveWindow; it changes only through the private setter, so
		/// PropertyChanged is raised exactly when the value differs.
		/// </summary>
		private bool isActiveWindow;
		/// <summary>
		/// These backing fields start from DAPConst defaults, except the compare and pin/candidate
		/// types, which start from the values saved in Settings.Default.
		/// </summary>
		private DAPPreviewSingleType previewSingleType = DAPConst.DefaultPreviewSingleType;
		private DAPPreviewCompareType previewCompareType = Settings.Default.PreviewCompareType;
		private DAPPreviewPinCandidateType previewPinCandidateType = Settings.Default.PreviewPinCandidateType;
		private DAPSelectPreviewMode selectPreviewMode = DAPConst.DefaultSelectPreviewMode;
		private DAPPreviewDisplayType previewDisplayType = DAPConst.DefaultPreviewDisplayType;

		/// <summary>
		/// Set at the start of Dispose, so any later Dispose call returns at once.
		/// </summary>
		private bool disposed;

		#endregion

		#region イベント

		/// <summary>プロパティ変更 (ウィンドウメニューのバインディング用)</summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The WithResult events are queries whose Request hands back a value; for example,
		/// HasSelectImage uses EventIsSelectImage.Request(thumbnailID) as a bool. The plain Notify
		/// events only pass their arguments along.
		/// </summary>
		public DAPEventRequestNotifyWithResult<ulong> EventGetFocusThumbnailID;
		public DAPEventRequestNotifyWithResult<DSFImage> EventGetFocusThumbnail;
		public DAPEventRequestNotifyWithResult<int> EventGetFocusThumbnailIndex;
		public DAPEventRequestNotifyWithResult<int> EventGetThumbnailCount;
		public DAPEventRequestNotifyWithResult<ulong[]> EventGetSelectedThumbnailIDList;
		public DAPEventRequestNotifyWithResult<DSFImage[]> EventGetSelectedThumbnailList;
		/// <summary>
		/// Carries both this view controller and the image controller, so a receiver can tell which
		/// view and which image changed its position ratio.
		/// </summary>
		public DAPEventRequestNotify<DAPImageViewController, DAPImageController> EventPositionRatioChanged;
		public DAPEventRequestNotify<Rectangle, Rectangle, Rectangle, float, ulong> EventPreviewToNavigator;
		public DAPEventRequestNotifyWithResult<Tuple<DSFImage, DSFImage>> EventGetPinAndCandidateThumbnail;
		public DAPEventRequestNotify<DAPCopyStampMode> EventCopyStampSetMode;
		public DAPEventRequestNotify<int> EventCopyStampRadiusChanged;
		public DAPEventRequestNotify<int> EventPartAdjustmentFeatherChanged;
		public DAPEventRequestNotify<bool[], bool[]> EventPartAdjustmentGroupState;
		public DAPEventRequestNotify<bool, bool, bool, bool, bool> EventCopyStampCapability;
		public DAPEventRequestNotify<Rectangle, bool, bool, bool> EventSetImageCropAreaRaitoProperty;
		public DAPEventRequestNotify<bool> EventSmallWindowButtonSelectChanged;
		public DAPEventRequestNotify<Point> EventPreviewMouseMove;
		public DAPEventRequestNotify<DSFClickType> EventClickWhiteBalanceRGBGammaModeChanged;
		public DAPEventRequestNotifyWithResult<DSFClickType> EventGetClickWhiteBalanceRGBGammaMode;
		public DAPEventRequestNotify<DSFClickType, DSFProcessObject, Point, bool, bool> EventSetClickWhiteBalanceRGBGamma;
		public DAPEventRequestNotify<bool, Point, uint, uint, uint> EventSetMousePointXYRGB;
		public DAPEventRequestNotify<double, Rectangle, bool, bool, bool> EventCropRotateChangeArbitraryAngle;
		public DAPEventRequestNotifyWithResult<DAPWindowType, bool, Tuple<ContextMenuStrip, DAPContextMenu[]>> EventGetContextMenuNomal;
		public DAPEventRequestNotifyWithResult<Tuple<ContextMenuStrip, DAPContextMenu[]>> EventGetContextMenuQct;
		public DAPEventRequestNotifyWithResult<Tuple<ContextMenuStrip, DAPContextMenu[]>> EventGetContextMenuTrimming;
		public DAPEventRequestNotify<ulong, int> EventChangePreviewFocusImage;
		public DAPEventRequestNotify<ulong, bool> EventPreviewFocusChanged;
		public DAPEventRequestNotifyWithResult<DAPPreviewSpecialMode> EventGetSelectedSpecialMode;
		public DAPEventRequestNotify<DAPSelectPreviewMode> EventChangeSelectPreviewMode;
		/// <summary>
		/// EventPreviewProcessDisposed is raised as the last step of DisposeAllPreviewImage, after
		/// every preview process and the saved process are gone.
		/// </summary>
		public DAPEventRequestNotify EventPreviewSetupCompleted;
		public DAPEventRequestNotify EventPreviewProcessDisposed;
		public DAPEventRequestNotifyWithResult<bool, DSFImage[]> EventGetApplyTargetImageList;
		public DAPEventRequestNotifyWithResult<DAPImageBarInfo> EventGetImageBarInfo;
		public DAPEventRequestNotify<ulong, bool> EventContextMenuRotateImage;
		public DAPEventRequestNotify<ulong, int> EventContextMenuSetCheckmark;
		public DAPEventRequestNotify<ulong, int> EventContextMenuSetRating;
		public DAPEventRequestNotify<ulong> EventContextMenuRecipeFullCopy;
		public DAPEventRequestNotify<ulong, bool> EventContextMenuRecipeSelectCopy;
		public DAPEventRequestNotify<ulong> EventContextMenuRecipePaste;
		public DAPEventRequestNotify<ulong> EventContextMenuRecipeSave;
		public DAPEventRequestNotify<ulong> EventContextMenuRecipeRead;
		public DAPEventRequestNotify<ulong> EventContextMenuClearCropInfo;
		public DAPEventRequestNotify<ulong> EventContextMenuRevertCropInfo;
		public DAPEventRequestNotify<float> EventChangePreviewImageScale;
		public DAPEventRequestNotifyWithResult<ulong, bool> EventHasFocusImage;
		public DAPEventRequestNotify<string> EventShowFocusPreviewImageStateEnabled;
		public DAPEventRequestNotifyWithResult<bool> EventGetSmallWindowModeState;
		public DAPEventRequestNotify<DAPPreviewSpecialMode> EventChangePreviewSpecialMode;
		public DAPEventRequestNotify<DAPPreviewSingleType> EventChangePreviewImageSingle;
		public DAPEventRequestNotify EventPreviewLayoutChanged;
		public DAPEventRequestNotifyWithResult<ulong, bool> EventIsFocusImage;
		public DAPEventRequestNotifyWithResult<ulong, bool> EventIsSelectImage;
		public DAPEventRequestNotifyWithResult<float> EventGetQuickCheckPaletteRatio;
		public DAPEventRequestNotify EventRefreshThumbnail;
		public DAPEventRequestNotify<DAPMonitorProfileWindowType, bool> EventChangeSystemMonitorProfile;
		/// <summary>
		/// Passes this view controller in, so the answer can be the position ratio to use for this
		/// particular view when positions are synced.
		/// </summary>
		public DAPEventRequestNotifyWithResult<DAPImageViewController, PointF> EventGetSyncPreviewPositionRatio;
		public DAPEventRequestNotifyWithResult<bool> EventGetSystemPropertyDataHasHEVCDecoder;

		#endregion

		#region コンストラクタ・破棄

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="imageView">画像を並べるビュー</param>
		/// <param name="imageBarView">プレビューコントロールパネル</param>
		/// <param name="windowMenuList">親ウィンドウのメニュー</param>
		/// <param name="windowType">ウィンドウ種別</param>
		public DAPImageViewController(DAPImageView imageView, DAPImageBarView imageBarView, DAPContextMenu[] windowMenuList, DAPWindowType windowType)
		{
			// imageView and imageBarView may be null; every later use of either one checks for
			// null first.
			this.imageView = imageView;
			this.imageBarView = imageBarView;
			this.WindowType = windowType;
			// changingLayoutType also starts at DAPConst.DefaultPreviewLayoutType, so the current
			// layout and the pending layout agree until a layout change begins.
			this.PreviewLayoutType = DAPConst.DefaultPreviewLayoutType;
			this.VisibleScrollBar = true;
			this.ShowFocusPreviewImage = true;
			this.PreviewSpecialMode = DAPPreviewSpecialMode.Normal;
			// Registry scale, shooting-info type, recipe items and Exif items come from saved user
			// settings; the remaining display flags start from fixed values.
			this.PreviewRegistryScale = Settings.Default.PreviewRegistryScale;
			this.PreviewPropertyType = Settings.Default.PreviewPropertyType;
			this.PreviewPropertyRecipe = Settings.Default.PreviewPropatyShowItemPreview;
			this.PreviewPropertyExif = Settings.Default.ExifIdList;
			this.GridInterval = JALLETORConst.PreviewGridIntervalDefault;

			// 画像コントローラより先に要求イベントを作る (登録時にそのRequestを直接つなぐため)
			InitImageViewControllerNotifyEventHandler();

			// ビューの大きさが変わったら、今の表示形態のまま画像を並べ直す
			if (this.imageView != null)
			{
				// The lambda reads currentShowStyle when the resize happens, not when it is
				// subscribed, so a resize after a style change re-lays out the new style.
				this.imageView.SizeChanged += (sender, e) => LayoutImage(this.currentShowStyle, false);
			}

			// ウィンドウメニューがあれば表示状態をバインドする
			if (windowMenuList != null)
			{
				// The flag is true for every window type except the second window.
				ChangeMultiPreviewMenuList(windowMenuList, windowType != DAPWindowType.SecondWindow);
			}
		}

		/// <summary>
		/// 並べた画像コントローラとそのプレビュー処理を破棄する。
		/// </summary>
		public void Dispose()
		{
			// Makes Dispose idempotent; a second call returns before touching any state.
			if (this.disposed)
			{
				return;
			}
			// Set before teardown begins, so a Dispose reached again during teardown also returns
			// early.
			this.disposed = true;

			// Must run before parentWindowMenuList is cleared, because ClearWindowMenuBindings
			// returns without doing anything when the list is null, which would leave menus bound
			// to this controller.
			ClearWindowMenuBindings();
			this.parentWindowMenuList = null;

			// Preview processes are released while the image controllers still exist, since
			// DisposeAllPreviewImage walks imageControllerList.
			DisposeAllPreviewImage();

			// Loops over a copied array, so changes made to imageControllerList during teardown
			// cannot break the enumeration.
			foreach (DAPImageController ic in this.imageControllerList.ToArray())
			{
				// Handlers are removed before the controller is disposed, so it can no longer
				// raise requests into this view controller.
				RemoveImageControllerNotifyEventHandler(ic);
				// The control is removed only if this view still hosts it, and skipped when the
				// view is null.
				if (this.imageView != null && this.imageView.Controls.Contains(ic.Image))
				{
					this.imageView.Controls.Remove(ic.Image);
				}
				ic.Dispose();
			}
			this.imageControllerList.Clear();

			// Dropping both views leaves the controller unusable after disposal; the SizeChanged
			// lambda would now skip nothing, so Dispose must not be followed by further layout
			// calls.
			this.imageView = null;
			this.imageBarView = null;
		}

		/// <summary>
		/// 表示中のプレビュー処理と保持中の処理前プロセスを破棄する。
		/// </summary>
		public void DisposeAllPreviewImage()
		{
			// Each image controller has its preview process set to null through
			// SetAndDisposePreviewProcess; a list with no controllers does nothing here.
			this.imageControllerList.ForEach(ic => SetAndDisposePreviewProcess(ic, null, null));

			// Takes the same lock that guards replacing the saved before-process, so disposing it
			// cannot overlap a swap.
			lock (this.processHandleLock)
			{
				if (this.savedBeforePreviewProcess != null)
				{
					this.savedBeforePreviewProcess.Dispose();
					this.savedBeforePreviewProcess = null;
				}
			}
			// The remembered thumbnail IDs are cleared together with the processes, so the list no
			// longer names images whose previews were just disposed.
			this.lastSelectPreviewMultiThumbnailIDList.Clear();
			EventPreviewProcessDisposed.Request();
		}

		#endregion

		#region プロパティ

		/// <summary>ウィンドウ種別</summary>
		public DAPWindowType WindowType { get; private set; }

		/// <summary>表示中のレイアウト</summary>
		public DAPPreviewLayoutType PreviewLayoutType { get; private set; }

		/// <summary>スクロールバーを表示するか</summary>
		public bool VisibleScrollBar { get; private set; }

		/// <summary>表示位置を同期するか</summary>
		public bool IsSyncPosition { get; set; }

		/// <summary>表示倍率を同期するか</summary>
		public bool IsSyncRatio { get; set; }

		/// <summary>フォーカス画像をプレビューに表示するか</summary>
		public bool ShowFocusPreviewImage { get; private set; }

		/// <summary>特殊モード (トリミング・部分補正など)</summary>
		public DAPPreviewSpecialMode PreviewSpecialMode { get; private set; }

		/// <summary>選択プレビュー中か</summary>
		public bool IsSelectPreview { get; private set; }

		/// <summary>登録倍率</summary>
		public float PreviewRegistryScale { get; private set; }

		/// <summary>撮影情報の表示種別</summary>
		public DAPPreviewPropertyType PreviewPropertyType { get; private set; }

		/// <summary>撮影情報に出すレシピ項目</summary>
		public string PreviewPropertyRecipe { get; private set; }

		/// <summary>撮影情報に出すExif項目</summary>
		public string PreviewPropertyExif { get; private set; }

		/// <summary>グリッド間隔</summary>
		public int GridInterval { get; private set; }

		/// <summary>AF枠をフォーカス画像のみに出すか</summary>
		public bool AFFrameFocusOnly { get; private set; }

		/// <summary>白飛び・黒つぶれ警告の設定</summary>
		public DSFPreviewWarningHighlightShadowInfo WarningHighlightShadowInfo { get; private set; }

		/// <summary>
		/// Private visibility flags kept per view; unlike the public properties above, they raise
		/// no PropertyChanged.
		/// </summary>
		private bool GridVisibleState { get; set; }
		private bool AFFrameVisibleState { get; set; }
		private bool WarningHighlightShadowVisibleState { get; set; }
		private bool PreviewPropertyVisibleState { get; set; }
		private bool PreviewControlPanelVisibleState { get; set; }

		/// <summary>親ウィンドウがアクティブか</summary>
		public bool IsActiveWindow
		{
			get { return this.isActiveWindow; }
			// Private setter routed through SetProperty, so bound menus see only real changes.
			private set { SetProperty(ref this.isActiveWindow, value); }
		}

		/// <summary>表示形態 (単独・比較・ピン候補・選択プレビュー)</summary>
		public DAPPreviewDisplayType PreviewDisplayType
		{
			get { return this.previewDisplayType; }
			set { SetProperty(ref this.previewDisplayType, value); }
		}

		/// <summary>単独表示の種別</summary>
		public DAPPreviewSingleType PreviewSingleType
		{
			get { return this.previewSingleType; }
			set { SetProperty(ref this.previewSingleType, value); }
		}

		/// <summary>比較表示の種別</summary>
		public DAPPreviewCompareType PreviewCompareType
		{
			get { return this.previewCompareType; }
			set { SetProperty(ref this.previewCompareType, value); }
		}

		/// <summary>ピン・候補表示の種別</summary>
		public DAPPreviewPinCandidateType PreviewPinCandidateType
		{
			get { return this.previewPinCandidateType; }
			set { SetProperty(ref this.previewPinCandidateType, value); }
		}

		/// <summary>選択プレビューの種別</summary>
		public DAPSelectPreviewMode SelectPreviewMode
		{
			get { return this.selectPreviewMode; }
			set { SetProperty(ref this.selectPreviewMode, value); }
		}

		/// <summary>フォーカス画像を表示している画像があるか</summary>
		public bool HasFocusImage
		{
			// True as soon as one non-null controller reports a focus image; an empty list gives
			// false.
			get { return this.imageControllerList.Exists(ic => ic != null && ic.HasFocusImage); }
		}

		/// <summary>選択中の画像を表示している画像があるか</summary>
		public bool HasSelectImage
		{
			// Because of short-circuiting, EventIsSelectImage is requested only for controllers
			// that have a preview process, and the requests stop at the first true.
			get { return this.imageControllerList.Exists(ic => ic != null && ic.ExistsPreviewProcess && EventIsSelectImage.Request(ic.GetThumbnailID())); }
		}

		/// <summary>
		/// Compares with EqualityComparer&lt;T&gt;.Default and raises nothing when the value is
		/// unchanged. CallerMemberName supplies the property name; for example, setting
		/// PreviewSingleType raises "PreviewSingleType", which is the nameof string the menu
		/// bindings use.
		/// </summary>
		private void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
		{
			if (EqualityComparer<T>.Default.Equals(field, value))
			{
				return;
			}
			field = value;
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion

		#region 画像コントローラの検索

		/// <summary>
		/// 撮影情報などの処理対象にする画像コントローラ (プレビュー処理を持つもの)
		/// </summary>
		private DAPImageController[] GetImageControllersForProperty()
		{
			// Skips null entries and controllers without a preview process, so the caller only
			// ever receives controllers that have something to show.
			return this.imageControllerList.Where(ic => ic != null && ic.ExistsPreviewProcess).ToArray();
		}

		/// <summary>
		/// 指定サムネイルIDの画像を表示している画像コントローラ
		/// </summary>
		private DAPImageController[] GetImageControllersForThumbnailID(ulong thumbnailID)
		{
			// More than one controller can show the same thumbnail, so the result is an array; it
			// is empty when no controller matches.
			return this.imageControllerList.Where(ic => ic != null && ic.ExistsPreviewProcess && ic.GetThumbnailID() == thumbnailID).ToArray();
		}

		/// <summary>
		/// 動画ビューを除いた画像ビューのコントロール数
		/// </summary>
		private int GetImageViewControlWithoutMovieView()
		{
			// Counts controls by Name; for example, three image controls plus one control named
			// "DAPMovieView" gives 3.
			int count = 0;
			foreach (Control control in this.imageView.Controls)
			{
				if (control.Name != "DAPMovieView")
				{
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// 画像コントローラを表示しているウィンドウのハンドル
		/// </summary>
		private IntPtr GetWindowHandle(DAPImageController imageController)
		{
			// Returns IntPtr.Zero for a null controller, a null image, or an image whose handle
			// does not exist yet. Checking IsHandleCreated first means reading Handle never
			// creates a handle.
			Control image = imageController?.Image;
			if (image == null || !image.IsHandleCreated)
			{
				return IntPtr.Zero;
			}
			Form form = image.FindForm();
			// Prefers the containing form's handle and falls back to the control's own handle when
			// there is no form or the form has no handle yet.
			return (form != null && form.IsHandleCreated) ? form.Handle : image.Handle;
		}

		#endregion

		#region ウィンドウメニュー

		/// <summary>
		/// 親ウィンドウのメニューを表示状態にバインドする。
		/// </summary>
		/// <param name="isMainWindowMenu">メインウィンドウのメニューか</param>
		private void SetWindowMenuBindings(bool isMainWindowMenu)
		{
			// When no menus were given, nothing is bound, and SetActiveWindow below is not called
			// either.
			if (this.parentWindowMenuList == null)
			{
				return;
			}

			foreach (DAPContextMenu menu in this.parentWindowMenuList)
			{
				// The first matching type wins, so each menu gets only one kind of binding.
				if (menu is DAPContextMenuPreviewDisplay display)
				{
					// The bindings use nameof strings that match the names SetProperty raises, so
					// the menu checks follow the properties.
					display.SetPreviewDisplayTypeBinding(this, nameof(PreviewDisplayType));
					display.SetPreviewSingleTypeBinding(this, nameof(PreviewSingleType));
					display.SetPreviewCompareTypeBinding(this, nameof(PreviewCompareType));
					display.SetPreviewPinCandidateTypeBinding(this, nameof(PreviewPinCandidateType));
					display.SetSelectPreviewModeBinding(this, nameof(SelectPreviewMode));
				}
				else if (menu is DAPContextMenuPreviewImageSize imageSize && this.imageBarView != null)
				{
					// Image-size and option menus bind to the bar view's properties, not to this
					// controller, and are skipped when the window has no bar.
					imageSize.SetPreviewScaleBinding(this.imageBarView, this.imageBarView.GetMemberName(m => m.PreviewImageScale));
				}
				else if (menu is DAPContextMenuPreviewOption option && this.imageBarView != null)
				{
					option.SetGridBinding(this.imageBarView, this.imageBarView.GetMemberName(m => m.GridVisible));
					option.SetAFFrameBinding(this.imageBarView, this.imageBarView.GetMemberName(m => m.AFFrameVisible));
					option.SetWarningHighlightShadowBinding(this.imageBarView, this.imageBarView.GetMemberName(m => m.WarningHighlightShadowVisible));
					option.SetPreviewPropertyBinding(this.imageBarView, this.imageBarView.GetMemberName(m => m.PreviewPropertyVisible));
				}
			}

			// メニューの有効状態をウィンドウのアクティブ状態に合わせる
			SetActiveWindow(this.IsActiveWindow);
		}

		/// <summary>
		/// 親ウィンドウのメニューのバインディングを解除する。
		/// </summary>
		private void ClearWindowMenuBindings()
		{
			if (this.parentWindowMenuList == null)
			{
				return;
			}

			foreach (DAPContextMenu menu in this.parentWindowMenuList)
			{
				// Each menu type is undone with its own clear method. Null entries are skipped,
				// and any other menu gets ClearBindings.
				if (menu is DAPContextMenuPreviewDisplay display)
				{
					display.ClearControlBindings();
				}
				else if (menu is DAPContextMenuPreviewOption option)
				{
					option.ClearControlBindings();
				}
				else if (menu != null)
				{
					menu.ClearBindings();
				}
			}
		}

		#endregion
	}
}
