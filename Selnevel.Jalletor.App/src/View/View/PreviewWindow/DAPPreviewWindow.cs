/*
 * Hosts a preview window in one of two modes fixed at construction. The multi (comparison) window
 * puts the layout manager's preview into its panel, and it is hidden instead of closed when the
 * user closes it. A single window builds its own image view, control bar and, for playable movies,
 * a movie view on Load; it shows the image on Shown, and on close it unregisters those views and
 * leaves the layout manager's lists. Both modes report activation to the controller and raise
 * NotifyPreviewWindowClosed. Every handler branches on isMultiPreview, which is readonly, so the
 * mode cannot change after construction.
 */
using System;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.Palette;
using Selnevel.Jalletor.App.View.View.ImagePreview;
using Selnevel.Jalletor.App.View.View.ImagePreviewBar;
using Selnevel.Jalletor.App.View.View.MoviePreview;
using Selnevel.Jalletor.App.View.View.MoviePreviewBar;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.View.View.PreviewWindow
{
	/// <summary>
	/// プレビューウィンドウ。
	/// マルチ表示 (比較表示) のウィンドウはレイアウトが 1 つ作って使い回し、閉じるときは隠すだけにする。
	/// 1 画像ずつのウィンドウは画像 (ThumbnailID) ごとに開き、閉じると破棄してレイアウトの一覧から外れる。
	/// </summary>
	public class DAPPreviewWindow : DAPBaseForm
	{
		#region variable

		/// <summary>マルチ表示のウィンドウか</summary>
		private readonly bool isMultiPreview;

		/// <summary>メニュー</summary>
		private readonly MenuStrip menuStrip = new CustomControl.DAPMenuStrip();

		/// <summary>ステータスバー</summary>
		private readonly StatusStrip statusStrip = new StatusStrip();

		/// <summary>プレビューを載せるパネル</summary>
		private readonly Panel contentPanel = new Panel();

		/// <summary>メニューのリスト (イメージビューに渡す)</summary>
		private DAPContextMenu[] windowMenuList;

		/// <summary>1 画像ずつのウィンドウのイメージビュー</summary>
		private DAPImageView imageView;

		/// <summary>1 画像ずつのウィンドウのコントロールパネル</summary>
		private DAPImageBarView imageBarView;

		/// <summary>1 画像ずつのウィンドウの動画ビュー</summary>
		private DAPMovieView movieView;

		/// <summary>1 画像ずつのウィンドウの動画コントロールパネル</summary>
		private DAPMovieBarView movieBarView;

		#endregion

		#region event

		/// <summary>ウィンドウを閉じた (マルチ表示のウィンドウは隠した) ときの通知</summary>
		public event Action NotifyPreviewWindowClosed;

		#endregion

		#region property

		/// <summary>表示している画像のサムネイル ID</summary>
		public ulong ThumbnailID { get; set; }

		/// <summary>ウィンドウを作った日時 (1 画像ずつのウィンドウの並び順)</summary>
		public DateTime CreateDate { get; private set; }

		/// <summary>ステータスバーが示す画像 (1 画像ずつのウィンドウはその画像、マルチ表示はフォーカス画像)</summary>
		protected override ulong? SinglePreviewThumbnailID
		{
			get { return this.isMultiPreview ? (ulong?)null : this.ThumbnailID; }
		}

		/// <summary>表示している画像が動画か</summary>
		public bool IsMovieFile
		{
			get
			{
				// Returns false instead of throwing when there is no controller or thumbnail list.
				if (this.mainController == null || this.mainController.thumbnailList == null)
				{
					return false;
				}
				// The image is looked up by ID on every read, so an ID that is no longer in the
				// list reads as not a movie.
				DSFImage image = this.mainController.thumbnailList.Find(i => i.ThumbnailID == this.ThumbnailID);
				return image != null && image.IsMovieFile;
			}
		}

		#endregion

		#region constructor

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="mainController">メインコントローラ</param>
		/// <param name="isMultiPreview">マルチ表示のウィンドウのとき true</param>
		public DAPPreviewWindow(DAPController mainController, bool isMultiPreview)
		{
			this.mainController = mainController;
			this.isMultiPreview = isMultiPreview;
			this.CreateDate = DateTime.Now;
			this.canChangeFocusImage = true;

			this.Text = DAPStrings.Properties.Resources.LOCAL0001;
			this.KeyPreview = true;
			// Only single windows appear in the taskbar; the multi window is hidden and shown
			// again rather than recreated.
			this.ShowInTaskbar = !isMultiPreview;
			this.StartPosition = FormStartPosition.Manual;
			this.contentPanel.Dock = DockStyle.Fill;
			this.menuStrip.Dock = DockStyle.Top;
			this.statusStrip.Dock = DockStyle.Bottom;
			// Fill のパネルを先に足して、メニューとステータスバーの内側に収める
			this.Controls.Add(this.contentPanel);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.menuStrip);
			this.MainMenuStrip = this.menuStrip;
			// The menu list is kept so it can be given to the image view, handed to the controller
			// whenever the multi window becomes visible, and disposed when a single window closes.
			this.windowMenuList = DAPMenuBarBuilder.Create(mainController, this.menuStrip, this, true, !isMultiPreview).ToArray();

			if (mainController != null)
			{
				// The window takes whatever image is focused when it is created. ThumbnailID has a
				// public setter, so it can still be changed before Load uses it.
				this.ThumbnailID = mainController.FocusThumbnailID;
			}
			this.InitializeStatusStrip(this.statusStrip);
			if (isMultiPreview)
			{
				// マルチ比較表示のプレビュー (メインのイメージビュー) はこのウィンドウに載る (開く前から開くときの大きさで並べる)
				this.Size = Settings.Default.WindowRectanglePreviewMulti.Size;
				// Multi mode fills contentPanel here, while single mode waits until Load to build
				// its views.
				DAPLayoutManager.Instance.InitializePreview(this.contentPanel, mainController);
			}

			this.Load += this.DAPPreviewWindow_Load;
			this.Shown += this.DAPPreviewWindow_Shown;
			this.Activated += this.DAPPreviewWindow_Activated;
			this.VisibleChanged += this.DAPPreviewWindow_VisibleChanged;
			this.Resize += this.DAPPreviewWindow_Resize;
			this.FormClosing += this.DAPPreviewWindow_FormClosing;
			this.FormClosed += this.DAPPreviewWindow_FormClosed;
		}

		#endregion

		#region method

		/// <summary>
		/// ステータスバーの表示/非表示
		/// </summary>
		/// <param name="visible">表示するとき true</param>
		public void VisibleStatusStrip(bool visible)
		{
			this.statusStrip.Visible = visible;
		}

		/// <summary>
		/// 1 画像ずつのウィンドウ: 画像のイメージビューとコントロールパネルを作って載せる
		/// </summary>
		private void DAPPreviewWindow_Load(object sender, EventArgs e)
		{
			if (this.isMultiPreview)
			{
				return;
			}
			// An ID that matches no image leaves image null, which gives an empty name for the
			// title and skips the movie setup below.
			DSFImage image = this.mainController.ThumbnailList.Find(i => i.ThumbnailID == this.ThumbnailID);
			this.Text = DAPPreviewUtility.SetPreviewWindowText(image != null ? image.Name : string.Empty);

			// The layout manager creates all four views through out parameters. The movie views
			// are stored even when unused, so FormClosed can deregister and dispose them.
			DAPLayoutManager.Instance.CreateImageView(this.ThumbnailID, this.windowMenuList, DAPWindowType.PreviewSingle,
				out this.imageBarView, out this.imageView, out this.movieBarView, out this.movieView);
			DAPPalette imagePalette = DAPLayoutManager.Instance.CreateImagePallette(this.imageView);
			imagePalette.Dock = DockStyle.Fill;
			this.contentPanel.Controls.Add(imagePalette);
			DAPPalette imageBarPalette = DAPLayoutManager.Instance.CreateImageBarPallette(this.imageBarView);
			DAPLayoutManager.Instance.SetAttributeToBar(imageBarPalette, this.imageBarView);
			imageBarPalette.Dock = DockStyle.Bottom;
			this.contentPanel.Controls.Add(imageBarPalette);

			// 内蔵の動画プレーヤ (moviePreview 2) で再生できる動画: メインのイメージビューと同じく、動画ビューをイメージビューに、動画のコントロールパネルをコントロールパネルに重ねる
			if (image != null && image.IsMovieFile && this.mainController.moviePreview == (int)DAPMoviePreviewMode.JALLETOR &&
				this.mainController.movieController.IsSelnevelSupportMovie(image, false))
			{
				// movieView is placed inside imageView only in this branch, and Shown checks
				// exactly that containment to decide whether to hand the movie to the movie
				// controller.
				this.movieView.Dock = DockStyle.Fill;
				this.imageView.Controls.Add(this.movieView);
				this.movieBarView.Dock = DockStyle.Fill;
				this.imageBarView.Controls.Add(this.movieBarView);
				// Puts the movie bar in front of the image bar's other child controls.
				this.movieBarView.BringToFront();
			}
		}

		/// <summary>
		/// 1 画像ずつのウィンドウ: 表示できたら画像を出す
		/// </summary>
		private void DAPPreviewWindow_Shown(object sender, EventArgs e)
		{
			if (this.isMultiPreview)
			{
				return;
			}
			// The single preview is reported with the currently selected special mode before the
			// image is requested for this window's own image view.
			this.mainController.EventSinglePreviewShown.Request(this.mainController.EventGetSelectedSpecialMode.Request());
			this.mainController.EventShowPreviewImageForWindow.Request(this.ThumbnailID, null, this.imageView);
			// 動画はアプリの動画コントローラがこのウィンドウの動画ビューで再生する
			if (this.imageView.Controls.Contains(this.movieView))
			{
				// The movie controller's focused image and target view are set before the bar
				// updates, so the volume, play button and position controls reflect this movie.
				this.mainController.movieController.FocusedImage = this.mainController.ThumbnailList.Find(i => i.ThumbnailID == this.ThumbnailID);
				this.mainController.movieController.MovieView = this.movieView;
				this.movieBarView.UpdateSoundVolumeControls();
				this.movieBarView.UpdatePlayMovieButton();
				this.movieBarView.UpdateMoviePositionControls();
			}
		}

		/// <summary>
		/// マルチ比較表示のウィンドウ: 表示したらプレビューをこのウィンドウのメニューにつなぐ (閉じたらメインのメニューに戻る)
		/// </summary>
		private void DAPPreviewWindow_VisibleChanged(object sender, EventArgs e)
		{
			if (this.isMultiPreview && this.Visible)
			{
				// This runs only when the window becomes visible, so the multi window's menus are
				// handed over again each time it is shown after being hidden.
				this.mainController.EventChangeMultiPreviewMenuList.Request(this.windowMenuList, false);
			}
		}

		/// <summary>
		/// 前面になったウィンドウを一覧の先頭へ
		/// </summary>
		private void DAPPreviewWindow_Activated(object sender, EventArgs e)
		{
			// Set in both modes, so the layout manager records whichever window came to the front
			// last.
			DAPLayoutManager.ActiveJalletorWindow = this;
			if (this.isMultiPreview)
			{
				this.mainController.EventWindowActivated.Request(this.ThumbnailID, DAPWindowType.PreviewMulti, false, DAPLayoutManager.Instance.ImageView);
			}
			else
			{
				this.mainController.EventWindowActivated.Request(this.ThumbnailID, DAPWindowType.PreviewSingle, false, this.imageView);
				// This call is used with (true, false) to put the window at the front of the open
				// list, with (false, true) in Resize for the minimized list, and with (false,
				// false) in FormClosed to take it out of both.
				DAPLayoutManager.Instance.UpdateTopMostPreviewWindow(this, true, false);
				this.mainController.EventSetFocusedIndex.Request(this.ThumbnailID);
			}
		}

		/// <summary>
		/// 最小化したウィンドウは最小化の一覧へ、元に戻したウィンドウは開いている一覧へ
		/// </summary>
		private void DAPPreviewWindow_Resize(object sender, EventArgs e)
		{
			if (this.isMultiPreview)
			{
				return;
			}
			if (this.WindowState == FormWindowState.Minimized)
			{
				DAPLayoutManager.Instance.UpdateTopMostPreviewWindow(this, false, true);
			}
			else if (!DAPLayoutManager.Instance.PreviewWindowList.Contains(this) && DAPLayoutManager.Instance.AllSinglePreviewWindowList.Contains(this))
			{
				// When the window is restored, it goes back to the head of the open list only if
				// it is still a registered single window and not already in that list. This way, a
				// Resize while the window is normal adds no duplicate.
				DAPLayoutManager.Instance.PreviewWindowList.Insert(0, this);
				DAPLayoutManager.Instance.UpdateTopMostPreviewWindow(this, true, false);
			}
		}

		/// <summary>
		/// マルチ表示のウィンドウはユーザーが閉じても破棄せずに隠す
		/// </summary>
		private void DAPPreviewWindow_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only a close by the user is cancelled. Other reasons, such as an application exit or
			// a Windows shutdown, let the multi window close for real and go on to FormClosed.
			if (this.isMultiPreview && e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				// Bounds and location are saved before Hide, and the constructor reads this
				// setting for the window's size.
				Settings.Default.WindowRectanglePreviewMulti = this.Bounds;
				this.mainController.MultiPreviewWindowWakeupPoint = this.Location;
				this.Hide();
				this.NotifyPreviewWindowClosed?.Invoke();
				this.mainController.EventMultiPreviewClosed.Request();
				this.mainController.EventUpdatePreviewWindowCount.Request();
			}
		}

		/// <summary>
		/// 1 画像ずつのウィンドウは一覧から外す
		/// </summary>
		private void DAPPreviewWindow_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (!this.isMultiPreview)
			{
				// 最後のウィンドウの位置とサイズを次に開く位置にする
				if (DAPLayoutManager.Instance.AllSinglePreviewWindowList.Count == 1 && this.WindowState == FormWindowState.Normal)
				{
					// Count == 1 is checked before this window leaves the list, so it means this
					// is the last single window. A maximised or minimised window's bounds are not
					// saved.
					Settings.Default.WindowRectanglePreviewSingle = this.Bounds;
					this.mainController.SinglePreviewWindowWakeupPoint = this.Location;
				}
				// 開いている一覧・最小化の一覧の両方から外れる
				DAPLayoutManager.Instance.UpdateTopMostPreviewWindow(this, false, false);
				// Both views are deregistered before disposal. The controller's movie view is
				// cleared only if it still points at this window's view, so another window's
				// playback is left alone.
				this.mainController.EventDeregisterImageView.Request(this.imageView);
				this.mainController.EventDeregisterMovieView.Request(this.movieView);
				// このウィンドウで再生していた動画は止めて、動画コントローラから外す
				if (this.movieView != null && this.mainController.movieController.MovieView == this.movieView)
				{
					this.mainController.movieController.MovieView = null;
				}
				this.movieView?.Dispose();
				this.movieBarView?.Dispose();
				// メニューの項目を無効制御の対象から外す
				Array.ForEach(this.windowMenuList, m => m.Dispose());
				// The count is read after this window has left the list, so it gives the number of
				// single windows still open.
				this.mainController.EventChangeSinglePreviewWindowCount.Request(DAPLayoutManager.Instance.AllSinglePreviewWindowList.Count);
				this.mainController.EventUpdatePreviewWindowCount.Request();
			}
			// Raised in both modes. A multi window hidden by the user already raised it in
			// FormClosing.
			this.NotifyPreviewWindowClosed?.Invoke();
		}

		#endregion
	}
}
