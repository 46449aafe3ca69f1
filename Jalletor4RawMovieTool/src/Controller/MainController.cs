/*
 * Runs a modal editing window for one raw movie named by a tool script, wiring a DAPController
 * event hub, its DCFMovieController playback engine, an image view, a movie player panel, a tool
 * bar and a tool palette around one shared movie view control. The constructor builds and docks
 * every part, Run shows the window, Load restores settings and fills the tool bar, and Shown reads
 * the script and then asks for the thumbnail list. The first listed image becomes targetImage, and
 * NotifyReadyProperty finishes binding it to the movie controller. Frame changes are throttled
 * through a pending-request slot guarded by requestedFrameNoLock. Closing writes a result script
 * and tears the controllers down in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;

using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.Palette;
using Selnevel.Jalletor.App.View.View;
using Selnevel.Jalletor.App.View.View.ToolBar;
using Selnevel.Jalletor.App.View.View.ToolPalette;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dcf.Controller;
using Selnevel.Jalletor.Dcf.Model;
using Selnevel.Jalletor.Dcf.Model.DCC;
using Selnevel.Jalletor.Dcf.Utility.SubAppSettings;
using Selnevel.Jalletor.Dcf.View.CustomControl;
using Selnevel.Jalletor.Dsf.BatchWrapper;
using Selnevel.Jalletor.Dsf.Common;
using Selnevel.Jalletor.Dsf.Composite;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.HDR;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using DAPStrings;

using static Selnevel.Jalletor.Dcf.Controller.DCFMovieController;

namespace Jalletor4RawMovieTool.Controller
{
	/// <summary>
	/// One instance drives one window; the handlers below only run through the callbacks that the
	/// constructor and the initializers register.
	/// </summary>
	internal class MainController : IDisposable
	{
		/// <summary>
		/// Created first in InitializeForDAP; the form, the views and the palettes all receive it,
		/// and it also supplies the movie controller used here.
		/// </summary>
		private DAPController dapController;
		private ClickWBController clickWBController;
		/// <summary>
		/// Read in Shown both as the script to load and as the source of the thumbnail list, and
		/// written over again by SaveScript when the window closes.
		/// </summary>
		private string scriptPath;

		/// <summary>
		/// The only image this window edits. It stays null until NotifyCompleteThumbnailList runs;
		/// several handlers check for null and others assume it is set.
		/// </summary>
		private DSFImage targetImage;
		/// <summary>
		/// Parent window passed to ShowDialog in Run.
		/// </summary>
		private JALLETORDummyOwnerWindow ownerWindow;
		private Form mainWindow;
		private bool disposed = false;
		/// <summary>
		/// Owns zoom and scrolling over the shared movie view and converts view points to image
		/// coordinates for the click and small-window handlers.
		/// </summary>
		private ImageViewController imageViewController;

		// ビデオ
		private DCFMovieController movieController;
		/// <summary>
		/// Playback controls; its preview ratio is mirrored to imageViewController and back by the
		/// two PreviewRatioChanged handlers.
		/// </summary>
		private View.MoviePlayerPanel moviePlayerPanel;
		/// <summary>
		/// Guards isCreatingImage and requestedFrameNo together, so a frame request and its
		/// completion cannot interleave.
		/// </summary>
		private object requestedFrameNoLock = new object();
		/// <summary>
		/// Latest frame asked for while a frame change is still pending; a newer request overwrites
		/// an older one, so only the last survives.
		/// </summary>
		private ulong? requestedFrameNo = null;
		/// <summary>
		/// True from the moment a frame number is handed to movieController until
		/// SetFrameNoToVppIfNeeded runs on the next frame-changed notification.
		/// </summary>
		private bool isCreatingImage = false;

		/// <summary>
		/// Taken by SetFrameNoToRawMovieInfo for its whole read-modify-write and by
		/// NotifyPropertyChangedThumbnail to read the flag below.
		/// </summary>
		private object isChangindRawMovieInfoByVPPLock = new object();
		/// <summary>
		/// Set only while SetFrameNoToRawMovieInfo writes the current index into the image, so a
		/// property-changed notification raised during that write does not request the frame again.
		/// </summary>
		private bool isChangindRawMovieInfoByVPP = false;

		// 保存ダイアログ関係
		private SaveFileController saveFileController;
		/// <summary>
		/// Non-null only after the save dialog was confirmed; MainWindow_FormClosing then writes
		/// this range into the result script without asking the user.
		/// </summary>
		private JalletorRawMovieInfo? rawMovieInfoForSave = null;

		// 初期化/終了処理関係
		private DCFRawMovieToolSettings settings;

		// 小ウィンドウ
		private SmallWindowSelectionController smallWindowSelectionController;

		/// <summary>
		/// Order matters: the DAP controller must exist before the form and views that take it, and
		/// InitializeForMoviePlayer must run before InitializeForSaveFile because it is what
		/// assigns movieController.
		/// </summary>
		public MainController(JALLETORDummyOwnerWindow ownerWindow, string scriptPath)
		{
			this.ownerWindow = ownerWindow;
			this.scriptPath = scriptPath;

			// Also hooks every DAP notification, so the thumbnail callbacks are in place before
			// the list is requested in Shown.
			InitializeForDAP();

			// メインウィンドウを作成。
			this.mainWindow = new View.MainForm(dapController);
			if (this.mainWindow == null)
			{
				return;
			}

			// コールバックの登録
			this.mainWindow.Load += new EventHandler(MainWindow_Load);
			// Load and Shown both run after the constructor returns, so they can rely on the
			// panels and controllers built below.
			this.mainWindow.Shown += new EventHandler(MainWindow_Shown);
			this.mainWindow.FormClosing += new FormClosingEventHandler(MainWindow_FormClosing);
			this.mainWindow.FormClosed += new FormClosedEventHandler(MainWindow_FormClosed);

			// This single control is handed to the click white balance, small window, image view
			// and movie controllers, so all of them act on the same surface.
			var movieView = new DCFMovieView();
			movieView.TabStop = false;
			movieView.BackColor = Color.FromArgb(64, 64, 64);
			movieView.Enabled = true;

			// 右クリックホワイトバランス
			InitializeForClickWB(movieView);

			// 小窓選択
			InitializeForSmallWindow(movieView);

			// プレビュー画像領域の初アイテム
			var imageView = InitializeForImageView(mainWindow, movieView);

			// パレットの初期化
			var palette = InitializeForToolPalette(mainWindow);

			// ムービープレイヤ
			var moviePlayer = InitializeForMoviePlayer(mainWindow, movieView);

			// ツールバー
			var toolBar = InitializeForToolBar(mainWindow);

			// レイアウト整列順序に気をつけること!!!
			mainWindow.Controls.Add(imageView);
			// WinForms docks from the last added control to the first: the right-docked palette
			// container takes the full height, the bottom player panel and top tool bar take what
			// is left, and the Fill image view, added first, gets the rest. Changing this order
			// changes the layout.
			mainWindow.Controls.Add(toolBar);
			mainWindow.Controls.Add(moviePlayer);
			mainWindow.Controls.Add(palette);

			// 結果保存用のダイアログの初期化
			InitializeForSaveFile(mainWindow, movieController);
		}

		/// <summary>
		/// Uses only the first image of the list and ignores an empty or null list. It selects that
		/// image, focuses index 0 and asks the image to parse its file; binding to the movie
		/// controller waits for NotifyReadyProperty.
		/// </summary>
		private void NotifyCompleteThumbnailList(List<DSFImage> list, bool isCustomSorted, bool folderChanged)
		{
			if (list == null || list.Count < 1)
			{
				return;
			}

			targetImage = list[0];

			moviePlayerPanel.Image = targetImage;

			// The range 0 to Count - 1 covers the whole list; for a one-item list this is 0 to 0.
			dapController.EventChangeThumbnailListOrder.Request(list, 0, list.Count - 1, true);

			dapController.EventThumbnailSelectChanged.Request(targetImage, 0, list.ToArray());

			dapController.SetFocusIndex(0);

			targetImage.RequestParseFile();
		}

		/// <summary>
		/// The thumbnail ID is not used. Only the first call after FocusedImage is null binds
		/// targetImage; later calls do nothing, so the UI setup below runs once per session.
		/// </summary>
		private void NotifyReadyProperty(ulong thumbnailID)
		{
			if (movieController == null)
			{
				return;
			}

			// 初回で一枚だけの通知を受ける
			if (movieController.FocusedImage == null)
			{
				movieController.FocusedImage = targetImage;

				// Runs on the UI thread: builds an 84-pixel thumbnail, sizes the image view from
				// the crop area and only then allows ratio switching and drag scrolling before the
				// VPP is set up.
				JALLETORUtility.BeginInvokeIfRequired(mainWindow, () =>
				{
					dapController.EventCreateThumbnailImage.Request(targetImage, 84);

					imageViewController.SetImageSize(targetImage.ImageCropArea.Size);
					imageViewController.CanSwitchPreviewRatio = true;
					imageViewController.CanScrollWithDrag = true;

					movieController.InitVppControler();
				});
			}
		}

		/// <summary>
		/// The argument is not used; the thumbnail is always rebuilt from targetImage at 84 pixels.
		/// </summary>
		private void NotifyImageChangedThumbnail(DSFImage obj)
		{
			dapController.EventCreateThumbnailImage.Request(targetImage, 84);
		}

		/// <summary>
		/// Re-requests the frame shown now so the preview picks up the changed property, unless the
		/// change came from SetFrameNoToRawMovieInfo's own write.
		/// </summary>
		private void NotifyPropertyChangedThumbnail(DSFImage image)
		{
			lock (isChangindRawMovieInfoByVPPLock)
			{
				if (this.isChangindRawMovieInfoByVPP)
				{
					return;
				}
			}

			// 現在表示しているフレームを設定しなおす
			JALLETORUtility.BeginInvokeIfRequired(mainWindow, () =>
			{
				var frameNo = moviePlayerPanel.CurrentFrameNo;
				// Goes through the throttled path, so it is queued if a frame change is already
				// pending.
				RequestSetFrameNoToVpp(frameNo);

				moviePlayerPanel.UpdateLUTEnabled();
			});
		}

		/// <summary>
		/// Returns an empty array before an image exists and a one-element array afterwards.
		/// </summary>
		private DSFImage[] NotifyGetSelectedThumbnailList()
		{
			if (targetImage == null)
			{
				return new DSFImage[0];
			}

			return new[] { targetImage };
		}

		/// <summary>
		/// Returns the first pinned and the first candidate image in the full list, skipping null
		/// entries; either item of the tuple is null when no image matches.
		/// </summary>
		private Tuple<DSFImage, DSFImage> NotifyGetPinAndCandidateImage()
		{
			DSFImage pinImage = null;
			DSFImage candImage = null;

			dapController.TotalThumbnailList.ForEach((t) =>
			{
				if (t == null)
				{
					return;
				}

				if (pinImage == null && t.Pin)
				{
					pinImage = t;
				}

				if (candImage == null && t.Candidate)
				{
					candImage = t;
				}
			});

			return Tuple.Create(pinImage, candImage);
		}

		/// <summary>
		///	右クリックホワイトバランスのオン/オフ通知を返す
		/// </summary>
		/// <returns>
		///	右クリックホワイトバランスのオン/オフ通知
		/// </returns>
		private DSFClickType EventGetClickWhiteBalanceRGBGammaMode_Notify()
		{
			return clickWBController.ClickType;
		}

		/// <summary>
		///	右クリックホワイトバランスのオン/オフをセットする
		/// </summary>
		/// <param name="clickType">
		///	右クリックホワイトバランス種別の値
		/// </param>
		private void EventClickWBRGBGammaModeChanged_Notify(DSFClickType clickType)
		{
			clickWBController.ClickType = clickType;

			// Any click mode other than None disables ratio switching and drag scrolling so that
			// clicks on the view pick white balance instead of zooming or panning.
			bool sw = (clickType == DSFClickType.None) ? true : false;

			imageViewController.CanSwitchPreviewRatio = sw;
			imageViewController.CanScrollWithDrag = sw;
		}

		/// <summary>
		///	小ウィンドウ位置指定モードのオン/オフをセットする
		/// </summary>
		/// <param name="isSelecting">
		///	小ウィンドウ位置指定モードの値
		/// </param>
		private void EventSmallWindowModeChanged_Notify(bool isSelecting)
		{
			smallWindowSelectionController.IsSelecting = isSelecting;

			// While a position is being picked, ratio switching and drag scrolling are off,
			// matching the click white balance rule.
			bool sw = !isSelecting;

			imageViewController.CanSwitchPreviewRatio = sw;
			imageViewController.CanScrollWithDrag = sw;
		}

		/// <summary>
		/// Creates the hub, marks it as not the main application before Initialize, then subscribes
		/// this controller's notifications and queries.
		/// </summary>
		private void InitializeForDAP()
		{
			// コントローラの作成。
			this.dapController = new DAPController();

			if (this.dapController == null)
			{
				return;
			}

			this.dapController.IsMainApp = false;
			this.dapController.Initialize();

			// 選択しているサムネイルの情報取得
			this.dapController.EventGetSelectedThumbnailList.Notify += NotifyGetSelectedThumbnailList;

			this.dapController.NotifyCompleteThumbnailList += NotifyCompleteThumbnailList;
			this.dapController.NotifyReadyPropertyThumbnail += NotifyReadyProperty;
			this.dapController.NotifyImageChangedThumbnail += NotifyImageChangedThumbnail;
			this.dapController.EventGetPinAndCandidateImage.Notify += NotifyGetPinAndCandidateImage;
			this.dapController.NotifyPropertyChangedThumbnail += NotifyPropertyChangedThumbnail;

			// 右クリックホワイトバランスのオン/オフ通知
			this.dapController.EventGetClickWhiteBalanceRGBGammaMode.Notify += EventGetClickWhiteBalanceRGBGammaMode_Notify;

			// 右クリックホワイトバランスのオン/オフ切り替え
			this.dapController.EventClickWBRGBGammaModeChanged.Notify += EventClickWBRGBGammaModeChanged_Notify;

			// 小ウィンドウの位置セットモードの変更
			this.dapController.EventSmallWindowModeChanged.Notify += EventSmallWindowModeChanged_Notify;

			//ソート/フィルタの一時解除
			dapController.EventUpdateSortFilter.Notify += () =>
			{
				// Enumeration is stopped while the filter is cleared, and the finally block
				// resumes it even if the request throws.
				try
				{
					dapController.StopEnumThumbnail();

					//フィルタの一時解除
					dapController.EventNoFilter.Request();
				}
				finally
				{
					dapController.ResumeEnumThumbnai();
				}
			};

			// Answers the cloud support query from DCFDccStateManager.IsSupportedOS.
			dapController.EventCloudIsSupportedOS.Notify += () =>
			{
				return DCFDccStateManager.IsSupportedOS;
			};
		}

		#region 右クリックホワイトバランス

		/// <summary>
		/// Forwards the controller's new click type to the DAP event, whose Notify handler above
		/// sets the type and the view flags.
		/// </summary>
		void ClickWBController_ClickTypeChanged(object sender, EventArgs e)
		{
			dapController.EventClickWBRGBGammaModeChanged.Request(clickWBController.ClickType);
		}

		/// <summary>
		/// Sets the cursor on each event by whether the point lies on the image, then applies white
		/// balance only for a left click that is on the image, passing the point converted to image
		/// coordinates.
		/// </summary>
		void ClickWBController_Clicked(object sender, JALLETOREventArgs<(Point locationOnView, bool isLeftClick, bool isAutoWb)> e)
		{
			var isOnImage = IsLocationOnImage(e.Value.locationOnView);

			if (isOnImage)
			{
				using (var ms = new MemoryStream(Properties.Resources.CUR_CLICK_OK))
				{
					clickWBController.View.Cursor = new Cursor(ms);
				}
			}
			else
			{
				using (var ms = new MemoryStream(Properties.Resources.CUR_CLICK_NG))
				{
					clickWBController.View.Cursor = new Cursor(ms);
				}
			}

			if (!e.Value.isLeftClick)
			{
				return;
			}

			if (!isOnImage)
			{
				return;
			}

			var locationOnImage = imageViewController.GetLocationOnImage(e.Value.locationOnView);

			dapController.EventSetClickWhiteBalanceRGBGamma.Request(clickWBController.ClickType, targetImage, locationOnImage, true, e.Value.isAutoWb);
		}

		/// <summary>
		/// Leaves clickWBController null and nothing subscribed if Create returns null.
		/// </summary>
		private void InitializeForClickWB(Control view)
		{
			this.clickWBController = ClickWBController.Create(view);
			if (this.clickWBController == null)
			{
				return;
			}

			this.clickWBController.ClickTypeChanged += ClickWBController_ClickTypeChanged;
			this.clickWBController.Clicked += ClickWBController_Clicked;
		}
		#endregion

		#region プレビュー画像 

		/// <summary>
		/// Dispose(true) and the finalizer both go through Dispose(bool), which only records the
		/// disposed flag; later calls return at once.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposed)
			{
				return;
			}

			disposed = true;
		}

		~MainController()
		{
			Dispose(false);
		}

		#endregion

		public static readonly int[] ratios = new[] { 0, 0, 0, 0, 0, 0, 1, 2, 3, 4 };

		/// <summary>
		/// Runs before the window is first shown, so the saved bounds and preview ratio are in
		/// place, and the tool bar buttons are added, before anything is drawn.
		/// </summary>
		private void MainWindow_Load(object sender, EventArgs e)
		{
			LoadSettings();

			SetupToolBar();
		}

		/// <summary>
		/// メインウィンドウの再生を始めるイベント
		/// レンダリング中に再開始を実行するのは重いためShowEvenetを使用
		/// </summary>
		/// <param name="sender">
		/// イベントの送信者
		/// </param>
		/// <param name="e">
		/// イベントの引数
		/// </param>
		private void MainWindow_Shown(object sender, EventArgs e)
		{
			// スクリプトのロード。画像データのリクエスト
			var scriptName = LoadScript(this.scriptPath);

			// プレビュー画像タイトル設定
			mainWindow.Text = DAPStrings.Properties.Resources.LOCAL1542 + " - [" + scriptName + "]";

			// HDRチェック
			var hdrViewManager = DSFHDRViewManager.Instance;
			if (hdrViewManager != null)
			{
				// HDR needs both OS support and the script flag, which LoadScript has just copied
				// into movieController, so this must follow the LoadScript call.
				hdrViewManager.IsEnabled = JALLETORUtility.IsHDRSupportOS() && movieController.IsHDRDisplayEnabled;
			}
			// After a 100 ms delay on a worker thread, requests the thumbnail list for the script
			// path; its completion arrives in NotifyCompleteThumbnailList.
			Task.Run(async () =>
			{
				await Task.Delay(TimeSpan.FromMilliseconds(100));

				dapController.EventCreateThumbnailList.Request(scriptPath, JalletorPathAttribute.VIRTUAL);
			});

			// After the same delay, makes the form fully opaque on the UI thread.
			Task.Run(async () =>
			{
				await Task.Delay(TimeSpan.FromMilliseconds(100));

				JALLETORUtility.BeginInvokeIfRequired(mainWindow, () =>
				{
					mainWindow.Opacity = 1;
				});
			});
		}

		/// <summary>
		/// Without an image nothing is written. With a confirmed save the recipe is written only if
		/// edited and no prompt appears. Otherwise an edited recipe prompts Yes, No or Cancel:
		/// Cancel keeps the window open, Yes writes the recipe, No does not. In every other case
		/// the script is still written.
		/// </summary>
		private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (targetImage == null)
			{
				return;
			}

			bool isEdited = targetImage.IsRecipeModifiedEx;
			bool isNeedsWriteRecipe = false;

			if (rawMovieInfoForSave != null)
			{
				isNeedsWriteRecipe = isEdited;
			}

			else if (isEdited)
			{
				DialogResult ans = DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL1564, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
				if (ans == DialogResult.Cancel)
				{
					e.Cancel = true;
					return;
				}

				isNeedsWriteRecipe = (ans == DialogResult.Yes);
			}

			SaveScript(targetImage, isNeedsWriteRecipe, rawMovieInfoForSave, scriptPath);
		}

		/// <summary>
		/// Settings are saved first, then the selection is cleared with index uint.MaxValue and an
		/// empty array, the VPP is released, the focused image is dropped, and the hub is
		/// terminated last.
		/// </summary>
		private void MainWindow_FormClosed(object sender, FormClosedEventArgs e)
		{
			SaveSettings();

			// 選択中サムネイル変更通知
			dapController.EventThumbnailSelectChanged.Request(null, uint.MaxValue, new DSFImage[0]);

			// ビューワ用VPPのクローン終了
			movieController.TermVppControler();

			movieController.FocusedImage = null;

			// コントローラの終了処理
			dapController.Terminate();
		}

		/// <summary>
		/// Blocks until the window closes.
		/// </summary>
		public void Run()
		{
			// ダイアログを表示させる。
			this.mainWindow.ShowDialog(this.ownerWindow);
		}

		/// <summary>
		/// Returns false before an image exists; otherwise converts the view point to image
		/// coordinates and tests it against the crop area.
		/// </summary>
		private bool IsLocationOnImage(Point locationOnView)
		{
			if (targetImage == null)
			{
				return false;
			}

			var locationOnImage = imageViewController.GetLocationOnImage(locationOnView);

			return targetImage.ImageCropArea.Contains(locationOnImage);
		}

		#region イメージビュー

		/// <summary>
		/// Mirrors the new ratio to the player panel, then zooms the movie around the centre of the
		/// visible rectangle in image coordinates so the view does not jump.
		/// </summary>
		private void ImageViewController_PreviewRatioChanged(object sender, EventArgs e)
		{
			var ratio = imageViewController.PreviewRatio;
			var ratio100 = imageViewController.IsPreviewRatio100;
			moviePlayerPanel.SetPreviewRatio(ratio, ratio100);

			// 表示矩形の中心周りにズーム
			var point = imageViewController.DisplayRectOnImage.CenterPoint();
			movieController.ZoomWithCenterPoint(ratio, point);
		}

		/// <summary>
		/// The event's own point is not used; the movie scrolls to the display rectangle's
		/// location.
		/// </summary>
		private void ImageViewController_ScrollBarValueChanged(object sender, JALLETOREventArgs<(ScrollEventType e, Point newLocationOnImage)> e)
		{
			movieController.ScrollToLocation(imageViewController.DisplayRect.Location);
		}

		/// <summary>
		/// Returns null if Create fails, which then reaches Controls.Add in the constructor.
		/// </summary>
		private Control InitializeForImageView(Form form, Control view)
		{
			this.imageViewController = ImageViewController.Create(view);
			if (this.imageViewController == null)
			{
				return null;
			}

			imageViewController.PreviewRatioChanged += ImageViewController_PreviewRatioChanged;
			imageViewController.ScrollBarValueChanged += ImageViewController_ScrollBarValueChanged;

			imageViewController.View.Dock = DockStyle.Fill;

			return imageViewController.View;
		}

		#endregion

		#region ビデオ
		/// <summary>
		/// Passes the four values through to targetImage unchanged; ignored before an image exists.
		/// </summary>
		private void movieController_RequestCreateRawMovieParam(object sender, JALLETOREventArgs<(IntPtr, IntPtr, uint, int)> e)
		{
			if (targetImage == null)
			{
				return;
			}

			targetImage.CreateRawMovieParam(e.Value.Item1, e.Value.Item2, e.Value.Item3, e.Value.Item4);
		}

		/// <summary>
		/// Same pass-through as the create request, for release.
		/// </summary>
		private void movieController_RequestReleaseRawMovieParam(object sender, JALLETOREventArgs<(IntPtr, IntPtr, uint, int)> e)
		{
			if (targetImage == null)
			{
				return;
			}

			targetImage.ReleaseRawMovieParam(e.Value.Item1, e.Value.Item2, e.Value.Item3, e.Value.Item4);
		}

		/// <summary>
		/// Mirror of the image view handler: the panel's ratio goes to the image view, then the
		/// movie zooms around the visible centre.
		/// </summary>
		private void moviePlayerPanel_PreviewRatioChanged(object sender, EventArgs e)
		{
			var ratio = moviePlayerPanel.PreviewRatio;
			var ratio100 = moviePlayerPanel.IsPreviewRatio100;
			imageViewController.SetPreviewRatio(ratio, ratio100);

			// 表示矩形の中心周りにズーム
			var point = imageViewController.DisplayRectOnImage.CenterPoint();
			movieController.ZoomWithCenterPoint(ratio, point);
		}

		/// <summary>
		/// Read-modify-write of the raw movie property: a failed read leaves it untouched, and only
		/// pointIN changes. The write result is passed to IsOK and its value dropped.
		/// </summary>
		private void moviePlayerPanel_HeadFrameChanged(object sender, EventArgs e)
		{
			JalletorRawMovieInfo info = new JalletorRawMovieInfo();

			// 現在の情報をイメージ情報から取得して
			var ret = targetImage.GetPropertyDataWithID<JalletorRawMovieInfo>((uint)DSFPropertyId.RawMovieInfo, out info);
			if (!IsOK(ret))
			{
				return;
			}

			// イン点を更新
			info.pointIN = (uint)moviePlayerPanel.HeadFrameNo;

			// 情報をイメージ情報に保存
			ret = targetImage.SetPropertyDataWithID((uint)DSFPropertyId.RawMovieInfo, info);

			// エラーチェック
			IsOK(ret);
		}

		/// <summary>
		/// Same as the head handler, updating pointOUT only.
		/// </summary>
		private void moviePlayerPanel_TailFrameChanged(object sender, EventArgs e)
		{
			JalletorRawMovieInfo info = new JalletorRawMovieInfo();

			// 現在の情報をイメージ情報から取得して
			var ret = targetImage.GetPropertyDataWithID<JalletorRawMovieInfo>((uint)DSFPropertyId.RawMovieInfo, out info);
			if (!IsOK(ret))
			{
				return;
			}

			// アウト点を更新
			info.pointOUT = (uint)moviePlayerPanel.TailFrameNo;

			// 情報をイメージ情報に保存
			ret = targetImage.SetPropertyDataWithID((uint)DSFPropertyId.RawMovieInfo, info);

			// エラーチェック
			IsOK(ret);
		}

		/// <summary>
		/// Pushed to movieController only when it differs, so an unchanged value sets nothing.
		/// </summary>
		private void moviePlayerPanel_IsUseViewingLUTChanged(object sender, EventArgs e)
		{
			var isUseViewingLUT = moviePlayerPanel.IsUseViewingLUT;

			if (movieController.IsUseViewingLUT == isUseViewingLUT)
			{
				return;
			}

			movieController.IsUseViewingLUT = isUseViewingLUT;
		}

		/// <summary>
		/// Same compare-before-set rule as the LUT toggle.
		/// </summary>
		private void moviePlayerPanel_IsMutedChanged(object sender, EventArgs e)
		{
			var isMuted = moviePlayerPanel.IsMuted;

			if (movieController.IsMuted == isMuted)
			{
				return;
			}

			movieController.IsMuted = isMuted;
		}

		/// <summary>
		/// Same compare-before-set rule; the volume is the panel's float value.
		/// </summary>
		private void moviePlayerPanel_SoundVolumeChanged(object sender, EventArgs e)
		{
			var soundVolume = moviePlayerPanel.SoundVolume;

			if (movieController.SoundVolume == soundVolume)
			{
				return;
			}

			movieController.SoundVolume = soundVolume;
		}

		/// <summary>
		/// Turns off both pick modes through the DAP events so their Notify handlers restore the
		/// view flags, forces 100 percent zoom, flushes any pending frame request, then starts
		/// playback.
		/// </summary>
		private void moviePlayerPanel_RequestPlayMovie(object sender, EventArgs e)
		{
			// 右クリックホワイトバランスのオフ
			dapController.EventClickWBRGBGammaModeChanged.Request(DSFClickType.None);

			// 小ウィンドウの位置セットモードの変更のオフ
			dapController.EventSmallWindowModeChanged.Request(false);

			// 拡大率を100%にする
			JalletorPreviewRatio ratio = JalletorPreviewRatio.VD_RATIO_M100;

			// Both views and the movie are updated only when the ratio is not already 100 percent.
			if (imageViewController.PreviewRatio != ratio)
			{
				imageViewController.SetPreviewRatio(ratio, false);

				moviePlayerPanel.SetPreviewRatio(ratio, false);

				// 表示矩形の中心周りにズーム
				var point = imageViewController.DisplayRectOnImage.CenterPoint();
				movieController.ZoomWithCenterPoint(ratio, point);
			}

			// Clears the pending mark and either issues the waiting frame or, once playback is
			// running, drops it.
			SetFrameNoToVppIfNeeded();

			movieController.Play();
		}

		private void moviePlayerPanel_RequestPauseMovie(object sender, EventArgs e)
		{
			movieController.Pause(false);
		}

		/// <summary>
		/// Suspend leaves the controller in the suspending state that the checks here treat the
		/// same as playing.
		/// </summary>
		private void MoviePlayerPanel_RequestSuspendMovie(object sender, EventArgs e)
		{
			movieController.Suspend();
		}

		private void MoviePlayerPanel_RequestResumeMovie(object sender, EventArgs e)
		{
			// Flushes any pending frame request before resuming, as in the play handler.
			SetFrameNoToVppIfNeeded();

			movieController.Resume();
		}

		/// <summary>
		/// Ignores a frame equal to the controller's. While playing or suspended the frame is set
		/// directly; otherwise it goes through the throttled request so fast scrubbing does not
		/// stack frame changes.
		/// </summary>
		private void moviePlayerPanel_CurrentFrameChanged(object sender, EventArgs e)
		{
			var frameNo = moviePlayerPanel.CurrentFrameNo;

			if (movieController.CurrentFrame == frameNo)
			{
				return;
			}

			// 再生/一時停止中はタイマに任せて、それ以外はここでリクエスト
			if (movieController.IsPlaying || movieController.IsSuspending)
			{
				movieController.CurrentFrame = frameNo;
			}
			else
			{
				RequestSetFrameNoToVpp(frameNo);
			}
		}

		private void moviePlayerPanel_RequestStepBackward(object sender, EventArgs e)
		{
			movieController.StepBackward();
		}

		private void moviePlayerPanel_RequestStepForward(object sender, EventArgs e)
		{
			movieController.StepForward();
		}

		/// <summary>
		/// Borrows the movie controller from the hub and returns null without it. Properties are
		/// set before Initialize; the module handle is read and set after it.
		/// </summary>
		private Control InitializeForMoviePlayer(Form form, Control view)
		{
			movieController = dapController.movieController;
			if (movieController == null)
			{
				return null;
			}

			// 設定
			{
				uint dbgGlobalLogFlg = 0;
				// The value comes from the DAP system property; 0 is only the starting value
				// before the request.
				dapController.EventGetSystemPropertyData.Request<uint>(JalletorSystemPropertyID.DBG_GLOBAL_LOG_FLG, out dbgGlobalLogFlg);
				movieController.DebugLogMask = dbgGlobalLogFlg;

				movieController.MovieView = view;
				movieController.BackgroundColor = Color.FromArgb(64, 64, 64);
				movieController.AllowLowQuality = true;
				movieController.AcceptRawMovieFile = true;
				movieController.Initialize();

				IntPtr ihlModuleHandle = IntPtr.Zero;
				dapController.EventGetSystemPropertyData.Request<IntPtr>(JalletorSystemPropertyID.APP_MODULE_HANDLE, out ihlModuleHandle);
				movieController.IHLModuleHandle = ihlModuleHandle;
			}

			// コールバック
			{
				// Can-play changes only refresh which controls are usable.
				movieController.NotifyCanPlayChanged += () =>
				{
					ApplyIsPlayingToControls();
				};

				// The frame index is stored before the controls are refreshed;
				// SetFrameNoToRawMovieInfo skips the store while playing.
				movieController.NotifyIsPlayingChanged += () =>
				{
					SetFrameNoToRawMovieInfo();

					ApplyIsPlayingToControls();
				};

				// This is the completion signal for a frame change: the new preview is handed to
				// the small window and the index stored before the pending request, if any, is
				// issued.
				movieController.NotifyCurrentFrameChanged += () =>
				{
					SetVppRgbDataToSmallWindow();

					SetFrameNoToRawMovieInfo();

					SetFrameNoToVppIfNeeded();
				};

				movieController.RequestCreateRawMovieParam += movieController_RequestCreateRawMovieParam;

				movieController.RequestReleaseRawMovieParam += movieController_RequestReleaseRawMovieParam;
			}

			// メインパネル
			{
				// Every panel event is wired here, before the panel is returned and docked at the
				// bottom.
				moviePlayerPanel = new View.MoviePlayerPanel(movieController);
				if (moviePlayerPanel == null)
				{
					return null;
				}

				{
					moviePlayerPanel.AutoSize = true;
					moviePlayerPanel.Dock = DockStyle.Bottom;
					moviePlayerPanel.PreviewRatioChanged += moviePlayerPanel_PreviewRatioChanged;
					moviePlayerPanel.HeadFrameChanged += moviePlayerPanel_HeadFrameChanged;
					moviePlayerPanel.TailFrameChanged += moviePlayerPanel_TailFrameChanged;
					moviePlayerPanel.IsUseViewingLUTChanged += moviePlayerPanel_IsUseViewingLUTChanged;
					moviePlayerPanel.IsMutedChanged += moviePlayerPanel_IsMutedChanged;
					moviePlayerPanel.SoundVolumeChanged += moviePlayerPanel_SoundVolumeChanged;
					moviePlayerPanel.RequestPlayMovie += moviePlayerPanel_RequestPlayMovie;
					moviePlayerPanel.RequestPauseMovie += moviePlayerPanel_RequestPauseMovie;
					moviePlayerPanel.RequestSuspendMovie += MoviePlayerPanel_RequestSuspendMovie;
					moviePlayerPanel.RequestResumeMovie += MoviePlayerPanel_RequestResumeMovie;
					moviePlayerPanel.CurrentFrameChanged += moviePlayerPanel_CurrentFrameChanged;
					moviePlayerPanel.RequestStepBackward += moviePlayerPanel_RequestStepBackward;
					moviePlayerPanel.RequestStepForward += moviePlayerPanel_RequestStepForward;
				}

				return moviePlayerPanel;
			}
		}

		/// <summary>
		/// Stores the controller's current frame as currentIndex unless playing or suspended. A
		/// frame equal to frameCount is stepped back one: with 300 frames, frame 300 is stored as
		/// 299. Nothing is written when the index already matches.
		/// </summary>
		private void SetFrameNoToRawMovieInfo()
		{
			lock (isChangindRawMovieInfoByVPPLock)
			{
				var myController = dapController.movieController;

				if (myController == null)
				{
					return;
				}

				// 再生中は更新しない
				var isPlaying = myController.IsPlaying || myController.IsSuspending;

				if (isPlaying)
				{
					return;
				}

				JalletorRawMovieInfo info = new JalletorRawMovieInfo();

				// 現在の情報をイメージ情報から取得して
				var ret = targetImage.GetPropertyDataWithID<JalletorRawMovieInfo>((uint)DSFPropertyId.RawMovieInfo, out info);
				if (!IsOK(ret))
				{
					return;
				}

				ulong frameNo = myController.CurrentFrame;

				if (frameNo == info.frameCount)
				{
					frameNo--;
				}

				if (info.currentIndex == frameNo)
				{
					return;
				}

				// 現在の再生フレーム情報を更新
				info.currentIndex = (uint)frameNo;

				// 情報をイメージ情報に保存
				var tmpIsChangindRawMovieInfoByVPP = isChangindRawMovieInfoByVPP;
				isChangindRawMovieInfoByVPP = true;

				ret = targetImage.SetPropertyDataWithID((uint)DSFPropertyId.RawMovieInfo, info);

				isChangindRawMovieInfoByVPP = tmpIsChangindRawMovieInfoByVPP;

				// エラーチェック
				IsOK(ret);
			}
		}

		/// <summary>
		/// On the UI thread, disables the palette, ratio switching, and the save and cut buttons
		/// while playing or suspended, and enables them otherwise; this is what first enables the
		/// two buttons the tool bar creates disabled.
		/// </summary>
		private void ApplyIsPlayingToControls()
		{
			JALLETORUtility.BeginInvokeIfRequired(mainWindow, () =>
			{
				var myController = dapController.movieController;

				if (myController == null)
				{
					return;
				}

				var canOperate = !(myController.IsPlaying || myController.IsSuspending);

				// 右パレットのタブ
				toolPalette.Enabled = canOperate;

				// 拡大率の切り替え
				imageViewController.CanSwitchPreviewRatio = canOperate;

				// 保存
				saveButton.Enabled = canOperate;

				// カット
				cutButton.Enabled = canOperate;
			});
		}

		/// <summary>
		/// Only when stopped, passes the preview data pointer to targetImage; a zero pointer is
		/// skipped.
		/// </summary>
		private void SetVppRgbDataToSmallWindow()
		{
			var myController = dapController.movieController;
			if (myController == null)
			{
				return;
			}

			var isPlaying = myController.IsPlaying || myController.IsSuspending;

			if (isPlaying)
			{
				return;
			}

			IntPtr vpp = myController.GetPreviewImageData();
			if (vpp == IntPtr.Zero)
			{
				return;
			}

			this.targetImage.SetVppRgbData(vpp);
		}

		/// <summary>
		/// If a change is pending, stores the frame and returns; otherwise marks one pending and
		/// sets it. With 10 rendering, requests 11 then 12 leave only 12 stored, and 12 is issued
		/// once 10 completes.
		/// </summary>
		private void RequestSetFrameNoToVpp(ulong frameNo)
		{
			lock (requestedFrameNoLock)
			{
				if (this.isCreatingImage)
				{
					this.requestedFrameNo = frameNo;
					return;
				}

				this.isCreatingImage = true;

				movieController.CurrentFrame = frameNo;
			}
		}

		/// <summary>
		/// Runs on the UI thread under the lock: clears the pending mark, drops any stored request
		/// while playing, otherwise issues the stored frame and marks it pending again.
		/// </summary>
		private void SetFrameNoToVppIfNeeded()
		{
			JALLETORUtility.BeginInvokeIfRequired(mainWindow, () =>
			{
				lock (requestedFrameNoLock)
				{
					this.isCreatingImage = false;

					// 再生中ならば
					var isPlaying = movieController.IsPlaying || movieController.IsSuspending;
					if (isPlaying)
					{
						// リクエストを捨てて戻る
						this.requestedFrameNo = null;
						return;
					}

					// リクエストがなければ戻る
					if (this.requestedFrameNo == null)
					{
						return;
					}

					this.isCreatingImage = true;

					// フレーム再生同期タイマーからリクエストを取り出してリクエスト
					var frameNo = this.requestedFrameNo.Value;
					this.requestedFrameNo = null;

					movieController.CurrentFrame = frameNo;
				}
			});
		}
		#endregion

		#region 保存ダイアログ関連

		/// <summary>
		/// The returned controller holds the output settings that LoadScript fills and SaveScript
		/// writes back.
		/// </summary>
		private void InitializeForSaveFile(Form owner, DCFMovieController movieController)
		{
			this.saveFileController = SaveFileController.Create(owner, movieController);
		}

		/// <summary>
		/// Confirms first if the recipe was modified, reads the range, estimates audio size, and
		/// shows the settings dialog seeded from saveFileController. On OK the choices are copied
		/// back, the range is kept for saving and the window closes, so MainWindow_FormClosing
		/// writes it.
		/// </summary>
		private void SaveRangedFrames(Form owner, DSFImage image)
		{
			// レシピデータによってRAW動画プロパティの[PreviewImageWidth][PreviewImageHeight][OriginalImageWidth][OriginalImageHeight]が大きく変わることがあるので確認
			if (image.IsRecipeModifiedEx)
			{
				if (DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL1584, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
				{
					return;
				}
			}

			JalletorRawMovieInfo info = new JalletorRawMovieInfo();

			// イメージ情報から現在のフレーム情報を取得
			var ret = image.GetPropertyDataWithID<JalletorRawMovieInfo>((uint)DSFPropertyId.RawMovieInfo, out info);
			if (!IsOK(ret))
			{
				return;
			}

			// 現在のインジケータの位置を取得
			uint inIndex = info.pointIN;
			uint outIndex = info.pointOUT;

			// A point equal to frameCount is moved to the last frame: with 240 frames, 240 becomes
			// 239. The same applies to the out point below.
			if (info.pointIN == info.frameCount)
			{
				inIndex--;
			}

			if (info.pointOUT == info.frameCount)
			{
				outIndex--;
			}

			// 音声ファイルのデータサイズを計算
			ulong tmpEstimatedWavFileSize = 0;

			if (movieController.HasAudio)
			{
				uint trackNum = movieController.AudioTrackNum;

				// The exporter exists only for its size estimate, which is multiplied by the track
				// count: 2 tracks of 5,000,000 bytes give 10,000,000.
				using (DCFMovieWaveFileExporter exporter = movieController.CreateWaveFileExporter(inIndex, outIndex, 0))
				{
					tmpEstimatedWavFileSize = exporter.PredictiveDataSize * trackNum;
				}
			}

			// 一時的にImageをリスト化して変数に格納
			var images = new[] { image };

			// 保存設定ダイアログを生成
			using (View.SaveSettingDlg dialog = new View.SaveSettingDlg(dapController, images))
			{
				// 保存設定ダイアログ
				dialog.SaveImageResolution = saveFileController.SaveImageResolution;
				dialog.SaveImageSizeUnit = saveFileController.SaveImageSizeUnit;
				dialog.SaveJpegQuality = saveFileController.SaveJpegQuality;
				dialog.SaveOutputFolder = saveFileController.SaveOutputFolder;
				dialog.SaveOutputType = saveFileController.SaveOutputType;
				dialog.IsSaveWithFixedAspect = saveFileController.IsSaveWithFixedAspect;
				dialog.IsSaveWithICCProfile = saveFileController.IsSaveWithICCProfile;
				dialog.SaveExifInfoLevel = saveFileController.SaveExifInfoLevel;
				dialog.EstimatedWavFileSize = tmpEstimatedWavFileSize;

				// Cancel returns before any setting is copied back, so saveFileController stays as
				// it was.
				if (dialog.ShowDialog(owner) != DialogResult.OK)
				{
					return;
				}

				// 保存ダイアログ
				saveFileController.SaveImageResolution = dialog.SaveImageResolution;
				saveFileController.SaveImageSizeUnit = dialog.SaveImageSizeUnit;
				saveFileController.SaveJpegQuality = dialog.SaveJpegQuality;
				saveFileController.SaveOutputFolder = dialog.SaveOutputFolder;
				saveFileController.SaveOutputType = dialog.SaveOutputType;
				saveFileController.IsSaveWithFixedAspect = dialog.IsSaveWithFixedAspect;
				saveFileController.IsSaveWithICCProfile = dialog.IsSaveWithICCProfile;
				saveFileController.SaveExifInfoLevel = dialog.SaveExifInfoLevel;
				saveFileController.IsChangeImageSize = dialog.IsChangeImageSize;
				saveFileController.NewImageSize = dialog.NewImageSize;

				// 保存
				rawMovieInfoForSave = info;
				mainWindow.Close();
			}
		}

		/// <summary>
		/// After confirmation, reads and steps back the in and out points, proposes a file name,
		/// refuses an existing file, remembers the folder, and cuts the range into a new file while
		/// a progress dialog is shown.
		/// </summary>
		private void CreateNewFileWithRangedFrames(Form owner, DSFImage image)
		{
			// 切り取りをして良いか確認ダイアログを表示する
			if (DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL1651, MessageBoxButtons.OKCancel) != DialogResult.OK)
			{
				return;
			}

			// 現在のプロパティ情報取得
			JalletorRawMovieInfo info = new JalletorRawMovieInfo();
			var ret = image.GetPropertyDataWithID<JalletorRawMovieInfo>((uint)DSFPropertyId.RawMovieInfo, out info);
			if (!IsOK(ret))
			{
				return;
			}

			// イン点、アウト点を取得
			uint inIndex = info.pointIN;
			uint outIndex = info.pointOUT;
			if (info.pointIN == info.frameCount)
			{
				inIndex--;
			}
			if (info.pointOUT == info.frameCount)
			{
				outIndex--;
			}

			using (var dialog = new SaveFileDialog())
			{
				var srcName = Path.GetFileNameWithoutExtension(image.FullName);

				dialog.Title = DAPStrings.Properties.Resources.LOCAL1643;
				dialog.Filter = DAPStrings.Properties.Resources.LOCAL1525 + " (*.CRM)|*.CRM";
				dialog.FilterIndex = 1;
				dialog.RestoreDirectory = true;
				dialog.InitialDirectory = saveFileController.SaveOutputFolder;
				// Overwrite prompting is off because the FileOk handler below cancels on any
				// existing file instead.
				dialog.OverwritePrompt = false;

				dialog.FileOk += (sender, e) =>
				{
					var tmpDialog = sender as SaveFileDialog;

					if (tmpDialog == null)
					{
						return;
					}

					if (JALLETORUtility.FileExists(tmpDialog.FileName))
					{
						DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL1512, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						e.Cancel = true;
					}
				};

				// Both indices are padded to the digit count of frameCount: with 1200 frames, a
				// source named clip and indices 5 and 1199 give clip_0005_1199.CRM.
				int buf = info.frameCount.ToString().Length;
				var format = "{0}_{1:D" + buf + "}_{2:D" + buf + "}{3}";
				var extension = ".CRM";
				dialog.FileName = string.Format(format, srcName, inIndex, outIndex, extension);

				if (dialog.ShowDialog(owner) != DialogResult.OK)
				{
					return;
				}

				saveFileController.SaveOutputFolder = Path.GetDirectoryName(dialog.FileName);

				// 拡張子が無いときは強制的に追加
				string destFilePath = dialog.FileName;
				string destFileExtension = Path.GetExtension(destFilePath);
				// The comparison ignores case: a.crm is kept, a.mov becomes a.mov.CRM and a
				// becomes a.CRM.
				if (string.IsNullOrEmpty(destFileExtension) || string.Compare(destFileExtension, extension, true) != 0)
				{
					destFilePath += extension;
				}

				// Both the cutter and the progress dialog are disposed when this block ends.
				using (DSFRawMovieCutter rawMovieCutter = DSFRawMovieCutter.Create(JalletorMWBatchWrapperType.RAW_MOVIE_CUTTER, image, destFilePath))
				using (var progressDialog = new View.ProgressDlg())
				{
					if (rawMovieCutter == null)
					{
						return;
					}

					if (progressDialog == null)
					{
						return;
					}

					// Progress may arrive off the UI thread, so the dialog update is marshalled to
					// the main window.
					EventHandler<JALLETOREventArgs<uint>> ProgressUpdated = (sender, e) =>
					{
						uint percent = e.Value;

						JALLETORUtility.BeginInvokeIfRequired(mainWindow, () =>
						{
							if (progressDialog == null)
							{
								return;
							}

							progressDialog.Progress = (int)percent;
						});
					};

					// Reads the error on the callback thread, then on the UI thread sets progress
					// to 100, warns on any error other than the cancel code and closes the dialog,
					// which ends the ShowDialog call below.
					EventHandler ProgressCompleted = (sender, e) =>
					{
						var tmpError = rawMovieCutter.Error;

						JALLETORUtility.BeginInvokeIfRequired(mainWindow, () =>
						{
							if (progressDialog == null)
							{
								return;
							}

							progressDialog.Progress = 100;

							if ((IsError(tmpError)) && (tmpError != (uint)JALLETORError.JALLETOR_CALLBACK_FUNCTION_CANCEL))
							{
								DAPMessageBox.ShowWarningSaveFileOrScript(tmpError);
							}

							progressDialog.Close();
						});
					};

					// Cancelling the progress dialog asks the cutter to stop; completion then
					// arrives through the handler above with the cancel code.
					EventHandler canceled = (sender, e) =>
					{
						rawMovieCutter.Cancel();
					};

					rawMovieCutter.ProgressUpdated += ProgressUpdated;
					rawMovieCutter.ProgressCompleted += ProgressCompleted;
					progressDialog.Canceled += canceled;

					// If Execute fails, the warning is shown and the progress dialog never opens;
					// otherwise ShowDialog blocks until the completion handler closes it.
					var ret2 = rawMovieCutter.Execute();

					if (IsError(ret2))
					{
						DAPMessageBox.ShowWarningSaveFileOrScript(ret2);

						return;
					}

					progressDialog.ShowDialog(mainWindow);
				}
			}
		}
		#endregion

		#region 初期化/終了関係の処理

		/// <summary>
		/// RAW動画ツール連携ファイルを読み込む
		/// </summary>
		/// <param name="scriptPath">
		/// RAW動画ツール連携ファイルのパス
		/// </param>
		private string LoadScript(string scriptPath)
		{
			// スクリプトを読み込む
			DSFRawMovieToolScript script = null;

			DSFRawMovieToolScript.Create(scriptPath, out script);

			if (script == null)
			{
				return null;
			}

			// 参照元となるRAW動画のファイルパスを取得する
			string rawPath = string.Empty;
			script.GetFilePath(out rawPath);

			// ツールチップの表示・非表示状態を取得する
			// 仕様により実施不要とのことだがDPPに合わせる
			bool isTooltipEnabled = false;
			script.GetIsTooltipEnabled(out isTooltipEnabled);
			DAPToolTipManager.Instance.EnableToolTip = isTooltipEnabled;

			// プレビュー拡大率切替方法
			bool type = false;
			script.GetPreviewScaleSwitchingType(out type);
			imageViewController.IsSingleClickSwitching = type;

			// 設定の読み込み
			movieController.IsUseViewingLUT = settings.IsUseViewingLUT;

			movieController.IsMuted = script.IsSoundMuted;
			// The script stores volume in tenths: a stored 7 becomes 0.7f. SaveScript multiplies
			// by 10 and casts back to uint.
			movieController.SoundVolume = (float)script.SoundVolume / 10f;

			movieController.ViewAssistMode = (ViewAssist)script.ViewAssistMode;
			movieController.IsHDRDisplayEnabled = script.IsHDRDisplayEnabled;
			movieController.HDRIcon = Properties.Resources.Pre_HDR_N;
			movieController.SDRIcon = Properties.Resources.Pre_HDR_warning_N;
			movieController.IsHDRIconRequired = script.IsHDRIconRequired;

			// 画像ファイル保存設定の読み込みと設定
			int saveImageResolution = 0;
			JalletorSaveImageSizeUnit saveImageSizeUnit = JalletorSaveImageSizeUnit.PIXEL;
			int saveJpegQuality = 0;
			string saveOutputFolder = String.Empty;
			JalletorSaveOutputType saveOutputType = JalletorSaveOutputType.UNKNOWN;
			bool saveWithFixedAspect = false;
			bool saveWithICCProfile = false;
			JalletorSaveExifInfoLevel saveExifInfoLevel = JalletorSaveExifInfoLevel.JALLETOR_SAVE_EXIF_INFO_NONE;

			script.GetSaveImageResolution(out saveImageResolution);
			script.GetSaveImageSizeUnit(out saveImageSizeUnit);
			script.GetSaveJpegQuality(out saveJpegQuality);
			script.GetSaveOutputFolder(out saveOutputFolder);
			script.GetSaveOutputType(out saveOutputType);
			script.GetSaveWithFixedAspect(out saveWithFixedAspect);
			script.GetSaveWithICCProfile(out saveWithICCProfile);
			script.GetSaveExifInfoLevel(out saveExifInfoLevel);

			saveFileController.SaveImageResolution = saveImageResolution;
			saveFileController.SaveImageSizeUnit = saveImageSizeUnit;
			saveFileController.SaveJpegQuality = saveJpegQuality;
			saveFileController.SaveOutputFolder = saveOutputFolder;
			saveFileController.SaveOutputType = saveOutputType;
			saveFileController.IsSaveWithFixedAspect = saveWithFixedAspect;
			saveFileController.IsSaveWithICCProfile = saveWithICCProfile;
			saveFileController.SaveExifInfoLevel = saveExifInfoLevel;

			script.Dispose();

			return rawPath;
		}

		/// <summary>
		/// RAW動画ツール連携ファイルを保存する
		/// </summary>
		/// <param name="image">
		/// 保存する対象のイメージオブジェクト
		/// </param>
		/// <param name="scriptPath">
		/// RAW動画ツール連携ファイルのパス
		/// </param>
		private void SaveScript(DSFImage image, bool isNeedsWriteRecipe, JalletorRawMovieInfo? rawMovieInfo, string scriptPath)
		{
			if (image == null)
			{
				return;
			}

			// 各種設定のセット
			{
				DSFRawMovieToolScript script = null;
				image.CreateRawMovieToolResultScript(isNeedsWriteRecipe, out script);
				if (script == null)
				{
					return;
				}

				// RAW動画情報
				script.RawMovieInfo = rawMovieInfo;

				// 設定情報
				script.IsSoundMuted = movieController.IsMuted;
				script.SoundVolume = (uint)(movieController.SoundVolume * 10);

				script.ViewingLUTStatus = movieController.IsUseViewingLUT;

				// 画像変換設定
				// リサイズ
				script.SetSaveImageResolution(saveFileController.SaveImageResolution);
				script.SetSaveImageSizeUnit(saveFileController.SaveImageSizeUnit);
				script.SetSaveJpegQuality(saveFileController.SaveJpegQuality);

				// 保存先
				script.SetSaveOutputFolder(saveFileController.SaveOutputFolder);
				script.SetSaveOutputType(saveFileController.SaveOutputType);
				script.SetSaveWithFixedAspect(saveFileController.IsSaveWithFixedAspect);
				script.SetSaveWithICCProfile(saveFileController.IsSaveWithICCProfile);
				if (saveFileController.IsChangeImageSize)
				{
					script.SetSaveOutputImageSize(saveFileController.NewImageSize);
				}
				script.SetSaveExifInfoLevel(saveFileController.SaveExifInfoLevel);

				// スクリプトファイルのセーブ
				script.SaveScriptFile(scriptPath, JalletorFileCreateDisposition.OPEN_ALWAYS);
				script.Dispose();
			}
		}

		/// <summary>
		/// Restores window bounds and the selected ratio, but the panel always starts at 100
		/// percent; the saved ratio goes to the image view as the previous ratio.
		/// </summary>
		private void LoadSettings()
		{
			// 設定の読み込み
			settings = new DCFRawMovieToolSettings();
			if (settings == null)
			{
				return;
			}

			settings.Load();
			settings.SetBoundsAndWindowStateToForm(mainWindow);
			var ratio = (JalletorPreviewRatio)settings.SelectedPreviewRatio;
			this.moviePlayerPanel.SelectedPreviewRatio = ratio;
			moviePlayerPanel.SetPreviewRatio(JalletorPreviewRatio.VD_RATIO_M100, false);
			this.imageViewController.PreviousPreviewRatio = ratio;
		}

		/// <summary>
		/// Does nothing if LoadSettings never ran.
		/// </summary>
		private void SaveSettings()
		{
			if (this.settings == null)
			{
				return;
			}

			// 各種パネルの状態を保存
			settings.SetBoundsAndWindowStateFromForm(mainWindow);
			settings.SelectedPreviewRatio = (int)moviePlayerPanel.SelectedPreviewRatio;

			settings.IsUseViewingLUT = movieController.IsUseViewingLUT;

			settings.Save();
		}
		#endregion

		#region 小ウィンドウ
		/// <summary>
		/// Forwards the new mode to the DAP event, whose Notify handler sets the mode and the view
		/// flags.
		/// </summary>
		private void SmallWindowSelectionController_IsSelectingChanged(object sender, EventArgs e)
		{
			dapController.EventSmallWindowModeChanged.Request(smallWindowSelectionController.IsSelecting);
		}

		/// <summary>
		/// Sets the pointer cursor on the image and the default cursor off it; only a point on the
		/// image is sent, converted to image coordinates.
		/// </summary>
		private void SmallWindowSelectionController_Selected(object sender, JALLETOREventArgs<Point> e)
		{
			var isOnImage = IsLocationOnImage(e.Value);

			if (isOnImage)
			{
				using (var ms = new MemoryStream(Properties.Resources.CUR_NAVIGATE_POINT))
				{
					smallWindowSelectionController.View.Cursor = new Cursor(ms);
				}
			}
			else
			{
				smallWindowSelectionController.View.Cursor = Cursors.Default;
			}

			if (!isOnImage)
			{
				return;
			}

			var locationOnImage = imageViewController.GetLocationOnImage(e.Value);

			dapController.EventPreviewMouseMove.Request(locationOnImage);
		}

		/// <summary>
		/// Leaves the controller null and unsubscribed if Create returns null.
		/// </summary>
		private void InitializeForSmallWindow(Control view)
		{
			this.smallWindowSelectionController = SmallWindowSelectionController.Create(view);
			if (this.smallWindowSelectionController == null)
			{
				return;
			}

			this.smallWindowSelectionController.IsSelectingChanged += SmallWindowSelectionController_IsSelectingChanged;
			this.smallWindowSelectionController.Selected += SmallWindowSelectionController_Selected;

		}
		#endregion

		#region ツールバー
		private DAPToolBarView toolBarView;

		private DAPBitmapButton saveButton;

		private DAPBitmapButton cutButton;

		private DAPBitmapButton closeButton;

		/// <summary>
		/// One handler for all three buttons, dispatched by sender reference; any other sender is
		/// ignored.
		/// </summary>
		private void Button_Click(object sender, EventArgs e)
		{
			if (sender == saveButton)
			{
				SaveRangedFrames(mainWindow, targetImage);

				return;
			}

			if (sender == cutButton)
			{
				CreateNewFileWithRangedFrames(mainWindow, targetImage);

				return;
			}

			if (sender == closeButton)
			{
				mainWindow.Close();

				return;
			}
		}

		/// <summary>
		/// Save and cut start disabled until ApplyIsPlayingToControls enables them. Close is the
		/// form's CancelButton, so the Escape key closes the window. The palette height is a
		/// DPI-scaled 1008 by 52.
		/// </summary>
		private Control InitializeForToolBar(Form form)
		{
			toolBarView = new DAPToolBarView(dapController, "ToolBarView");
			toolBarView.Dock = System.Windows.Forms.DockStyle.Top;
			toolBarView.BackColor = Color.FromArgb(48, 48, 48);

			saveButton = toolBarView.CreateToolbarButtonForSubApp(DAPStrings.Properties.Resources.LOCAL1560, DAPStrings.Properties.Resources.LOCAL1562, Button_Click);
			saveButton.Enabled = false;

			cutButton = toolBarView.CreateToolbarButtonForSubApp(DAPStrings.Properties.Resources.LOCAL1644, DAPStrings.Properties.Resources.LOCAL1645, Button_Click);
			cutButton.Enabled = false;

			closeButton = toolBarView.CreateToolbarButtonForSubApp(DAPStrings.Properties.Resources.LOCAL1561, DAPStrings.Properties.Resources.LOCAL1563, Button_Click);

			mainWindow.CancelButton = closeButton;

			var palette = new DAPPalette("ToolBarPalette", false, toolBarView, false, dapController);
			palette.Dock = DockStyle.Top;
			palette.Size = new Size((int)JALLETORUtility.ScaleX(1008), (int)JALLETORUtility.ScaleY(52));

			return palette;
		}

		/// <summary>
		/// Called from Load, after the constructor has created all three buttons.
		/// </summary>
		private void SetupToolBar()
		{
			DAPBitmapButton[] buttons = { saveButton, cutButton, closeButton };
			toolBarView.AddTabButtonsForSubApp(buttons);
		}
		#endregion

		#region 右側のパレット

		DAPPalette toolPalette;
		DAPScrollablePanel toolPaletteContainer;

		/// <summary>
		/// Builds nine views with parallel arrays of nine tab image sets and nine names, matched by
		/// index. The first four inactive sets reuse the active images. The palette sits in a
		/// right-docked scrollable container.
		/// </summary>
		private Control InitializeForToolPalette(Form form)
		{
			List<DAPView> views = new List<DAPView>();

			views.Clear();
			{
				var lensView = new DAPToolPaletteLensView(dapController, "ToolPaletteLensView");
				lensView.IsValidFocusBreathing = true;
				views.Add(lensView);
				views.Add(new DAPToolPaletteTrimRotateView(dapController, "ToolPaletteTrimRotateView"));
				views.Add(new DAPToolPaletteBrushView(dapController, "ToolPaletteBrushView"));
				views.Add(new DAPToolPaletteCopyStampView(dapController, "ToolPaletteCopyStampView"));
				views.Add(new DAPToolPaletteBasicView(dapController, "ToolPaletteBasicView"));
				views.Add(new DAPToolPaletteNRView(dapController, "ToolPaletteNRVie"));
				views.Add(new DAPToolPaletteToneView(dapController, "ToolPaletteToneView"));
				views.Add(new DAPToolPaletteColorView(dapController, "ToolPaletteColorView"));
				views.Add(new DAPToolPaletteRawMovieView(dapController, "ToolPaletteRawMovieView"));
			}

			var activeTabImages = new[]
			{
				new[]{
					Properties.Resources.Palette_Tab_Lens_N,
					Properties.Resources.Palette_Tab_Lens_R,
					Properties.Resources.Palette_Tab_Lens_C,
					Properties.Resources.Palette_Tab_Lens_S,
					Properties.Resources.Palette_Tab_Lens_D,
				},
				new[]{
					Properties.Resources.Palette_Tab_Trimming_N,
					Properties.Resources.Palette_Tab_Trimming_R,
					Properties.Resources.Palette_Tab_Trimming_C,
					Properties.Resources.Palette_Tab_Trimming_S,
					Properties.Resources.Palette_Tab_Trimming_D,
				},
				new[]{
					Properties.Resources.Palette_Tab_PartAdjustment_N,
					Properties.Resources.Palette_Tab_PartAdjustment_R,
					Properties.Resources.Palette_Tab_PartAdjustment_C,
					Properties.Resources.Palette_Tab_PartAdjustment_S,
					Properties.Resources.Palette_Tab_PartAdjustment_D,
				},
				new[]{
					Properties.Resources.Palette_Tab_Stamp_N,
					Properties.Resources.Palette_Tab_Stamp_R,
					Properties.Resources.Palette_Tab_Stamp_C,
					Properties.Resources.Palette_Tab_Stamp_S,
					Properties.Resources.Palette_Tab_Stamp_D,
				},
				new[]{
					Properties.Resources.Palette_Tab_Default_N,
					Properties.Resources.Palette_Tab_Default_R,
					Properties.Resources.Palette_Tab_Default_C,
					Properties.Resources.Palette_Tab_Default_S,
					Properties.Resources.Palette_Tab_Default_D,
				},
				new[]{
					Properties.Resources.Palette_Tab_Detail_N,
					Properties.Resources.Palette_Tab_Detail_R,
					Properties.Resources.Palette_Tab_Detail_C,
					Properties.Resources.Palette_Tab_Detail_S,
					Properties.Resources.Palette_Tab_Detail_D,
				},
				new[]{
					Properties.Resources.Palette_Tab_Tone_N,
					Properties.Resources.Palette_Tab_Tone_R,
					Properties.Resources.Palette_Tab_Tone_C,
					Properties.Resources.Palette_Tab_Tone_S,
					Properties.Resources.Palette_Tab_Tone_D,
				},
				new[]{
					Properties.Resources.Palette_Tab_Color_N,
					Properties.Resources.Palette_Tab_Color_R,
					Properties.Resources.Palette_Tab_Color_C,
					Properties.Resources.Palette_Tab_Color_S,
					Properties.Resources.Palette_Tab_Color_D,
				},
				new[]{
					Properties.Resources.Palette_Tab_Config_N,
					Properties.Resources.Palette_Tab_Config_R,
					Properties.Resources.Palette_Tab_Config_C,
					Properties.Resources.Palette_Tab_Config_S,
					Properties.Resources.Palette_Tab_Config_D,
				},
			};

			var deactiveTabImages = new[]
			{
				new[]{
					Properties.Resources.Palette_Tab_Lens_N,
					Properties.Resources.Palette_Tab_Lens_R,
					Properties.Resources.Palette_Tab_Lens_C,
					Properties.Resources.Palette_Tab_Lens_S,
					Properties.Resources.Palette_Tab_Lens_D,
				},
				new[]{
					Properties.Resources.Palette_Tab_Trimming_N,
					Properties.Resources.Palette_Tab_Trimming_R,
					Properties.Resources.Palette_Tab_Trimming_C,
					Properties.Resources.Palette_Tab_Trimming_S,
					Properties.Resources.Palette_Tab_Trimming_D,
				},
				new[]{
					Properties.Resources.Palette_Tab_PartAdjustment_N,
					Properties.Resources.Palette_Tab_PartAdjustment_R,
					Properties.Resources.Palette_Tab_PartAdjustment_C,
					Properties.Resources.Palette_Tab_PartAdjustment_S,
					Properties.Resources.Palette_Tab_PartAdjustment_D,
				},
				new[]{
					Properties.Resources.Palette_Tab_Stamp_N,
					Properties.Resources.Palette_Tab_Stamp_R,
					Properties.Resources.Palette_Tab_Stamp_C,
					Properties.Resources.Palette_Tab_Stamp_S,
					Properties.Resources.Palette_Tab_Stamp_D,
				},
				new[]{
					Properties.Resources.Palette_Tab_Inactive_Default_N,
					Properties.Resources.Palette_Tab_Inactive_Default_R,
					Properties.Resources.Palette_Tab_Inactive_Default_C,
					Properties.Resources.Palette_Tab_Inactive_Default_S,
					Properties.Resources.Palette_Tab_Inactive_Default_D,
				},
				new[]{
					Properties.Resources.Palette_Tab_Inactive_Detail_N,
					Properties.Resources.Palette_Tab_Inactive_Detail_R,
					Properties.Resources.Palette_Tab_Inactive_Detail_C,
					Properties.Resources.Palette_Tab_Inactive_Detail_S,
					Properties.Resources.Palette_Tab_Inactive_Detail_D,
				},
				new[]{
					Properties.Resources.Palette_Tab_Inactive_Tone_N,
					Properties.Resources.Palette_Tab_Inactive_Tone_R,
					Properties.Resources.Palette_Tab_Inactive_Tone_C,
					Properties.Resources.Palette_Tab_Inactive_Tone_S,
					Properties.Resources.Palette_Tab_Inactive_Tone_D,
				},
				new[]{
					Properties.Resources.Palette_Tab_Inactive_Color_N,
					Properties.Resources.Palette_Tab_Inactive_Color_R,
					Properties.Resources.Palette_Tab_Inactive_Color_C,
					Properties.Resources.Palette_Tab_Inactive_Color_S,
					Properties.Resources.Palette_Tab_Inactive_Color_D,
				},
				new[]{
					Properties.Resources.Palette_Tab_Inactive_Config_N,
					Properties.Resources.Palette_Tab_Inactive_Config_R,
					Properties.Resources.Palette_Tab_Inactive_Config_C,
					Properties.Resources.Palette_Tab_Inactive_Config_S,
					Properties.Resources.Palette_Tab_Inactive_Config_D,
				},
			};

			var tabButtonNames = new[]
			{
				DAPStrings.Properties.Resources.LOCAL0743,
				DAPStrings.Properties.Resources.LOCAL0747,
				DAPStrings.Properties.Resources.LOCAL1406,
				DAPStrings.Properties.Resources.LOCAL0748,
				DAPStrings.Properties.Resources.LOCAL0745,
				DAPStrings.Properties.Resources.LOCAL0744,
				DAPStrings.Properties.Resources.LOCAL0746,
				DAPStrings.Properties.Resources.LOCAL0754,
				DAPStrings.Properties.Resources.LOCAL0749,
			};

			var tabEnables = new[] { true, false, false, false };

			var enableTabs = new[] { true, true, true, true, true, };

			toolPalette = new DAPPalette
			(
				"ToolPalette",
				false,
				DAPStrings.Properties.Resources.LOCAL0970,
				true,
				views,
				Tuple.Create(activeTabImages, deactiveTabImages),
				0,
				tabButtonNames,
				false,
				tabEnables,
				enableTabs,
				dapController
			);

			// DAPViewPanel の基礎サイズを指定と同じ大きさにする
			toolPalette.ViewTabIndex = 0;
			// Sets the base size before recomputing the height from it.
			toolPalette.BaseSize = new Size(352, 730);
			toolPalette.UpdatePaletteHeight();

			// Undock を可能にする
			toolPalette.IsDocking = true;

			// Undock ボタンの画像を変更する
			toolPalette.ChangeExpandButtonImage();

			toolPalette.HidePaletteOfNotExpand();
			
			// Keeps the scroll container's size in step with the palette's.
			toolPalette.SizeChanged += ToolPalette_SizeChanged;

			toolPaletteContainer = new DAPScrollablePanel();
			toolPaletteContainer.AddControl(toolPalette);
			toolPaletteContainer.Dock = DockStyle.Right;
			toolPaletteContainer.AutoScrollMinSize = new Size(0, 1);
			toolPaletteContainer.AutoScroll = true;
			return toolPaletteContainer;
		}

		private void ToolPalette_SizeChanged(object sender, EventArgs e)
		{
			toolPaletteContainer.ResizePanel();
		}
		#endregion
	}
}
