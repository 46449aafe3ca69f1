/*
 * Movie preview surface that holds a right-click menu for play/pause, frame stepping, rotation,
 * saving, the control panel and the image-info window. Each menu choice goes to the main
 * controller's movieController or to a controller event, and the shared movie bar is then
 * refreshed to match. The constructor builds the menu, registers the view with the controller and
 * subscribes to image-info visibility notices so that item's check mark follows the window. Just
 * before the menu opens, items are enabled or checked from the focused image and the current
 * layout. Arrow keys are reposted to the thumbnail view in multi layouts, and resizes are
 * published through SizeChangeImageView.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View.MoviePreviewBar;
using Selnevel.Jalletor.Common.Win32;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using Resources = DAPStrings.Properties.Resources;



namespace Selnevel.Jalletor.App.View.View.MoviePreview
{
	public class DAPMovieView : DAPView
	{

		//==============================================================================
		// Variable
		//==============================================================================

		private DAPWindowType windowType;

		private IContainer components;
		private ContextMenuStrip contextMenuStrip;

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
		/// <summary>
		/// Mirrors the image-info item's check state; this class writes it only from
		/// NotifyContextMenuShowImageInfoWindow.
		/// </summary>
		public bool menuItemImageInfoChecked = false;



		//==============================================================================
		// Delegate
		//==============================================================================
		public delegate void JALLETORSizeChangeMovieViewEventHandler(Size size);



		//==============================================================================
		// Event
		//==============================================================================
		public event JALLETORSizeChangeMovieViewEventHandler SizeChangeImageView;



		//==============================================================================
		// Constructor/Finalizer/Dispose method
		//==============================================================================

		public DAPMovieView(DAPController mainController, string name, DAPMovieBarView movieBarView, DAPContextMenu[] windowMenuList, DAPWindowType windowType) : base(mainController, name)
		{
			// Must run first because it creates contextMenuStrip; the Items.Add calls below would
			// throw on a null strip otherwise.
			InitializeComponent();

			// ControlPanel/MenuItem
			this.menuItemPreviewControlPanel.Tag = this;
			// Every item and separator carries this view in Tag, so code holding only a menu item
			// can reach its owning view.
			this.menuItemPlayOrPause.Tag = this;
			this.menuItemBackward.Tag = this;
			this.menuItemForward.Tag = this;
			this.menuItemRotateLeft.Tag = this;
			this.menuItemRotateRight.Tag = this;
			this.menuItemSaveMovie.Tag = this;
			this.menuItemImageInfo.Tag = this;
			this.toolStripSeparator1.Tag = this;
			this.toolStripSeparator2.Tag = this;
			this.toolStripSeparator3.Tag = this;
			this.toolStripSeparator4.Tag = this;

			this.menuItemPreviewControlPanel.Text = Resources.LOCAL0114;
			this.menuItemPlayOrPause.Text = Resources.LOCAL1380;
			this.menuItemBackward.Text = Resources.LOCAL1379;
			this.menuItemForward.Text = Resources.LOCAL1381;
			this.menuItemRotateLeft.Text = Resources.LOCAL0155;
			this.menuItemRotateRight.Text = Resources.LOCAL0156;
			this.menuItemSaveMovie.Text = Resources.LOCAL1387_E;
			this.menuItemImageInfo.Text = Resources.LOCAL0079;

			// Each item gets its own handler; the shortcut keys below let the same handlers run
			// from the keyboard without opening the menu.
			this.menuItemPreviewControlPanel.Click += new EventHandler(this.menuItemPreviewControlPanel_Click); 
			this.menuItemPlayOrPause.Click += new EventHandler(this.menuItemPlayOrPause_Click); 
			this.menuItemBackward.Click += new EventHandler(this.menuItemBackward_Click); 
			this.menuItemForward.Click += new EventHandler(this.menuItemForward_Click);
			this.menuItemRotateLeft.Click += new EventHandler(this.menuItemRotateLeft_Click); 
			this.menuItemRotateRight.Click += new EventHandler(this.menuItemRotateRight_Click); 
			this.menuItemSaveMovie.Click += new EventHandler(this.menuItemSaveMovie_Click); 
			this.menuItemImageInfo.Click += new EventHandler(this.menuItemImageInfo_Click); 
			this.menuItemPreviewControlPanel.ShortcutKeys = Keys.Control | Keys.Alt | Keys.L;
			this.menuItemSaveMovie.ShortcutKeys = Keys.Control | Keys.Shift | Keys.D;				
			this.menuItemPlayOrPause.ShortcutKeys = Keys.Control | Keys.Shift | Keys.Space;
			this.menuItemBackward.ShortcutKeys = Keys.Control | Keys.Shift | Keys.B;	
			this.menuItemForward.ShortcutKeys = Keys.Control | Keys.Shift | Keys.F;
			this.menuItemRotateLeft.ShortcutKeys = Keys.Control | Keys.L;
			this.menuItemRotateRight.ShortcutKeys = Keys.Control | Keys.R;		
			this.menuItemImageInfo.ShortcutKeys = Keys.Control | Keys.I;

			// ControlPanel/ContextMenuStrip
			this.contextMenuStrip.Items.Add(this.menuItemPreviewControlPanel);
			this.contextMenuStrip.Items.Add(this.toolStripSeparator1);
			this.contextMenuStrip.Items.Add(this.menuItemPlayOrPause);
			this.contextMenuStrip.Items.Add(this.menuItemBackward);
			this.contextMenuStrip.Items.Add(this.menuItemForward);
			this.contextMenuStrip.Items.Add(this.toolStripSeparator2);
			this.contextMenuStrip.Items.Add(this.menuItemRotateLeft);
			this.contextMenuStrip.Items.Add(this.menuItemRotateRight);
			this.contextMenuStrip.Items.Add(this.toolStripSeparator3);
			this.contextMenuStrip.Items.Add(this.menuItemSaveMovie);
			this.contextMenuStrip.Items.Add(this.toolStripSeparator4);
			this.contextMenuStrip.Items.Add(this.menuItemImageInfo);

			// Double buffering stays off, so painting goes straight to the window (see OnPaint and
			// the empty OnPaintBackground).
			this.DoubleBuffered = false;

			// Registration runs after the menu is fully built and hands the controller this view,
			// the movie bar, the window menus and the window type.
			this.mainController.EventRegisterMovieView.Request(this, movieBarView, windowMenuList, windowType);
			// Keeps the image-info check mark in step with the window however its visibility was
			// changed.
			this.mainController.EventContextMenuShowImageInfoWindow.Notify += new Action<bool>(this.NotifyContextMenuShowImageInfoWindow);
			// ProcessKeyPreview reads this to keep the second window from forwarding arrow keys.
			this.windowType = windowType;
		}


		/// <summary>
		/// components owns contextMenuStrip, so disposing it here also releases the strip.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Creates the container and the strip bound to it, hooks Opening so items are refreshed
		/// before display, and assigns the strip as this control's ContextMenuStrip so a
		/// right-click opens it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.contextMenuStrip = new ContextMenuStrip(this.components);
			this.SuspendLayout();
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new Size(153, 26);
			this.contextMenuStrip.Opening += new CancelEventHandler(this.contextMenuStrip_Opening);
			// 
			// DAPMovieView
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.ContextMenuStrip = this.contextMenuStrip;
			this.Name = "DAPMovieView";
			this.ResumeLayout(false);
		}



		/// <summary>
		/// Base handling runs first so subscribers receive the already updated Size; the null check
		/// skips raising when nobody has subscribed.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);

			if (this.SizeChangeImageView != null)
			{
				this.SizeChangeImageView(this.Size);
			}
		}


		/// <summary>
		/// Leaving this empty means the base background fill never runs; the Clear in OnPaint is
		/// the only fill this class does.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// WndProcを上げてChild無くしたので背景塗りは各API自分でするようにする
		}


		protected override void OnPaint(PaintEventArgs e)
		{
			// Cleared before base.OnPaint so anything drawn by Paint subscribers lands on top of
			// the background colour.
			e.Graphics.Clear(this.BackColor);
			base.OnPaint(e);
		}


		/// <summary>
		/// Both key-down and key-up are forwarded, so the thumbnail view receives a complete key
		/// pair. PostMessage only queues the message; the base result is still returned, so the key
		/// also continues through this view's normal processing.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			switch (m.Msg)
			{
				case (int)DAPDefine.WinMSG.WM_KEYDOWN:
				case (int)DAPDefine.WinMSG.WM_KEYUP:
					// For WM_KEYDOWN and WM_KEYUP, WParam carries the virtual-key code.
					switch (((int)m.WParam))
					{
						// サムネイルの矢印キー操作と同じ
						case (int)VirtualKeycodes.VK_LEFT:
						case (int)VirtualKeycodes.VK_UP:
						case (int)VirtualKeycodes.VK_RIGHT:
						case (int)VirtualKeycodes.VK_DOWN:
							// In the second window arrow keys are not forwarded at all.
							if (this.windowType == DAPWindowType.SecondWindow)
							{
								break;
							}
							else
							{
								// Forwarding happens only when thumbnails are shown alongside the
								// preview; in other layouts the keys stay here.
								if (DAPLayoutManager.Instance.IsMultiLayout || DAPLayoutManager.Instance.IsMultiPreviewLayout)
								{
									NativeMethods.PostMessage(DAPLayoutManager.Instance.ThumbnailView.Handle, (uint)m.Msg, m.WParam, m.LParam);
								}
							}
							break;
					}
					break;
			}

			return base.ProcessKeyPreview(ref m);
		}


		/// <summary>
		/// The image area is the view's full Size, with nothing subtracted.
		/// </summary>
		public Size GetImageArea()
		{
			return this.Size;
		}


		#region Context menu

		// メニュー
		#region メニュー項目

		//==============================================================================
		// Event
		//==============================================================================
		private void menuItemPreviewControlPanel_Click(object sender, EventArgs e)
		{

			// The check mark is flipped before the request, so the stored settings below receive
			// the new state.
			this.menuItemPreviewControlPanel.Checked = !this.menuItemPreviewControlPanel.Checked;
			this.mainController.EventContextMenuControlPanelVisibleChanged.Request(DAPControlPanelType.Preview);


			// プレビューメニューの画像情報表示
			if (DAPLayoutManager.Instance.IsSinglePreviewLayout)
			{
				// 動画は動画用設定 それ以外はプレビュー共通設定
				if (this.mainController.movieController.FocusedImage.IsMovieFile)
				{
					// Reads FocusedImage unguarded, so a focused image must be set whenever this
					// runs in single preview layout.
					Settings.Default.MoviePreviewControlPanelVisible = this.menuItemPreviewControlPanel.Checked;
				}
				else
				{
					Settings.Default.PreviewSingleControlPanelVisible = this.menuItemPreviewControlPanel.Checked;
				}
			}
		}


		private void menuItemPlayOrPause_Click(object sender, EventArgs e)
		{
			DAPMovieController movieController = this.mainController.movieController;
			if (movieController != null)
			{
				// Toggles on the controller's current state: playing pauses, anything else starts
				// playback.
				if (movieController.IsPlaying)
				{
					movieController.Pause(false);
				}
				else
				{
					movieController.Play();
				}
			}

			// The bar is refreshed even when there is no controller, so its button and position
			// always match the controller's state.
			DAPMovieBarView barView = DAPLayoutManager.Instance.MovieBarView;
			if (barView != null)
			{
				barView.UpdatePlayMovieButton();
				barView.UpdateMoviePositionControls();
			}
		}


		private void menuItemBackward_Click(object sender, EventArgs e)
		{
			DAPMovieController movieController = this.mainController.movieController;
			if (movieController != null)
			{
				movieController.StepBackward();
			}

			DAPMovieBarView barView = DAPLayoutManager.Instance.MovieBarView;
			if (barView != null)
			{
				barView.UpdatePlayMovieButton();
				barView.UpdateMoviePositionControls();
			}
		}


		private void menuItemForward_Click(object sender, EventArgs e)
		{
			DAPMovieController movieController = this.mainController.movieController;
			if (movieController != null)
			{
				movieController.StepForward();
			}

			DAPMovieBarView barView = DAPLayoutManager.Instance.MovieBarView;
			if (barView != null)
			{
				barView.UpdatePlayMovieButton();
				barView.UpdateMoviePositionControls();
			}
		}


		/// <summary>
		/// Acts only when the controller reports CanPlay; Invalidate forces a repaint so the
		/// rotated frame shows.
		/// </summary>
		private void menuItemRotateLeft_Click(object sender, EventArgs e)
		{
			DAPMovieController movieController = this.mainController.movieController;
			if (movieController != null && movieController.CanPlay)
			{
				movieController.SetRotateMovie(false);
				this.Invalidate();
			}
		}


		private void menuItemRotateRight_Click(object sender, EventArgs e)
		{
			DAPMovieController movieController = this.mainController.movieController;
			if (movieController != null)
			{
				// The boolean picks the direction: true rotates right, false rotates left.
				movieController.SetRotateMovie(true);
				this.Invalidate();
			}
		}


		/// <summary>
		/// This item is enabled only while not playing (see contextMenuStrip_Opening).
		/// </summary>
		private void menuItemSaveMovie_Click(object sender, EventArgs e)
		{
			this.mainController.EventSaveConvertFromMovie.Request();
		}

		private void menuItemImageInfo_Click(object sender, EventArgs e)
		{
			// Asks for the opposite of the stored visibility; the check mark changes later,
			// through NotifyContextMenuShowImageInfoWindow.
			this.mainController.EventContextMenuShowImageInfoWindow.Request(!Settings.Default.ImageInfoWindowVisible);
		}
		#endregion

		#region Context Menu

		// ContextMenuが開く直前
		private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			// Unlike the click handlers, this dereferences movieController without a null check,
			// so it must be set whenever the menu can open.
			DAPMovieController movieController = this.mainController.movieController;

			// Menu
			bool supported = movieController.IsSelnevelSupportMovie(movieController.FocusedImage, false);
			if (supported)
			{
				this.menuItemPlayOrPause.Enabled = true;
				this.menuItemBackward.Enabled = true;
				this.menuItemForward.Enabled = true;
				// Example: a supported movie that is playing gets Play/Pause, Backward and Forward
				// enabled but Save disabled until it is paused.
				this.menuItemSaveMovie.Enabled = !movieController.IsPlaying;
			}
			else
			{
				this.menuItemPlayOrPause.Enabled = false;
				this.menuItemBackward.Enabled = false;
				this.menuItemForward.Enabled = false;
				this.menuItemSaveMovie.Enabled = false;
			}

			// プレビューメニューの画像情報表示
			if (DAPLayoutManager.Instance.IsSinglePreviewLayout)
			{
				// The check mark is re-read from settings on every open, so changes made elsewhere
				// show up; single preview layout uses the movie setting, other layouts the shared
				// preview setting.
				if (Settings.Default.MoviePreviewControlPanelVisible)
				{
					this.menuItemPreviewControlPanel.Checked = true;
				}
				else
				{
					this.menuItemPreviewControlPanel.Checked = false;
				}
			}
			else
			{
				this.menuItemPreviewControlPanel.Checked = Settings.Default.PreviewControlPanelVisible;
			}

			// 全画面表示時はコントロールパネル非表示メニューを無効にする
			this.menuItemPreviewControlPanel.Enabled = !DAPLayoutManager.Instance.IsFullScreen;

		}

		#endregion
		#endregion

		/// <summary>
		/// 画像情報ウィンドウの表示状態が変更された時のイベントハンドラ。
		/// </summary>
		private void NotifyContextMenuShowImageInfoWindow(bool visible)
		{
			this.menuItemImageInfo.Checked = visible;
			this.menuItemImageInfoChecked = visible;
		}


		/// <summary>
		/// Handles a thumbnail becoming ready. Only a focused image outside Table draw type that is
		/// a supported movie becomes the controller's FocusedImage and raises a thumbnail selection
		/// change.
		/// </summary>
		private void NotifyReadyImageThumbnail(DSFImage image)
		{
			Action action1 = () =>
				{
					DSFImage[] tmpThumbnailList = null;
					int index = 0;

					if (image != null && image.Focused)
					{
						if (this.GetThumbnailDrawType() != DAPThumbnailDrawType.Table)
						{
							tmpThumbnailList = this.mainController.EventGetSelectedThumbnailList.Request();
							// FindIndex returns -1 when the image is absent, which the uint cast
							// in the default unchecked context turns into 4294967295.
							index = this.mainController.ThumbnailList.FindIndex(t => t == image);

							DAPMovieController movieController = this.mainController.movieController;
							if (movieController != null)
							{
								if (movieController.IsSelnevelSupportMovie(image, false))
								{
									// DAPImageのフォーカスと動画のフォーカスを関連付ける
									this.mainController.movieController.FocusedImage = image;
									// サムネイル/静止画で状態はワークフォルダか画像かで違うが、動画用処理はstaticにまとめているので
									// サムネイルイベント(状態を知っているのがサムネイルだけ?)とごっちゃに管理するために、
									// サムネイルイベントを通す
									this.mainController.EventThumbnailSelectChanged.Request(image, (uint)index, tmpThumbnailList);
								}
							}
						}
					}
				};

			// Calls from other threads are posted to the UI thread without waiting; calls already
			// on it run at once.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(action1);
			}
			else
			{
				action1();
			}
		}


		//==============================================================================
		// Public method
		//==============================================================================
		public void SizeChangeMovieView(Size size)
		{
			this.Size = size;
		}

		/// <summary>
		/// In a thumbnail layout the setting entry is chosen by CurrentLayoutMode minus one, e.g.
		/// mode value 1 reads entry 0. Enum.Parse throws if that entry is not a
		/// DAPThumbnailDrawType name. Other layouts always give Mount.
		/// </summary>
		public DAPThumbnailDrawType GetThumbnailDrawType()
		{
			if (DAPLayoutManager.Instance.IsThumbnailLayout)
			{
				// 既にサムネイル表示が行われている時は、サムネイルレイアウト時のサムネイル表示タイプ
				return ((DAPThumbnailDrawType)Enum.Parse(typeof(DAPThumbnailDrawType), Settings.Default.ThumbnailDrawTypes[((int)DAPLayoutManager.Instance.CurrentLayoutMode) - 1]));
			}
			else
			{
				return DAPThumbnailDrawType.Mount;
			}
		}


		/// <summary>
		/// Does nothing, not even a bar refresh, when there is no controller; otherwise the begin
		/// position is set before the bar redraws, so the bar shows the new position.
		/// </summary>
		public void InitMovieBarView()
		{
			DAPMovieController movieController = this.mainController.movieController;
			if (movieController != null)
			{
				// 再生開始位置取得
				movieController.SetBeginPos();

				// プレビューエリアのボタン表示反映
				DAPMovieBarView barView = DAPLayoutManager.Instance.MovieBarView;

				if (barView != null)
				{
					// 再生ボタンのアイコン
					barView.UpdatePlayMovieButton();

					// 再生位置の描画
					barView.UpdateMoviePositionControls();
				}
			}
		}


		/// <summary>
		/// Delegates to the controller; does nothing when there is no controller.
		/// </summary>
		public void InitVppControler()
		{
			DAPMovieController movieController = this.mainController.movieController;
			if (movieController != null)
			{
				movieController.InitVppControlerForImage();
			}
		}

		/// <summary>
		/// Keyboard-path counterpart of the menu click handler; in single preview layout it always
		/// writes the movie setting, whatever the focused file type.
		/// </summary>
		public void menuItemPreviewControlPanelClick()
		{
			this.menuItemPreviewControlPanel.Checked = !this.menuItemPreviewControlPanel.Checked;
			this.mainController.EventContextMenuControlPanelVisibleChanged.Request(DAPControlPanelType.Preview);

			// プレビューメニューの画像情報表示
			if (DAPLayoutManager.Instance.IsSinglePreviewLayout)
			{
				// 新規動画専用変数を使用する
				Settings.Default.MoviePreviewControlPanelVisible = this.menuItemPreviewControlPanel.Checked;
			}
		}

		/// <summary>
		/// Same request as the image-info menu item, for callers outside the menu.
		/// </summary>
		public void menuItemImageInfoClick()
		{
			this.mainController.EventContextMenuShowImageInfoWindow.Request(!Settings.Default.ImageInfoWindowVisible);
		}

		public bool getMovieSupported(DSFImage image)
		{
			// Assumes movieController is set; there is no null check.
			return this.mainController.movieController.IsMovieSupported(image);
		}
	}
}
