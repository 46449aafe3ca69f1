/*
 * The application's single main form, created lazily through Instance. The constructor lays out
 * the menu, status bar and main panel, creates and initializes the DAPController, and wires the
 * form events. Load builds the menus, loads settings for the start folder and hands the panel to
 * DAPLayoutManager. Shown posts the initial mode, layout and activation notices, followed by
 * MainWindowShown. Closing asks about unsaved recipes and saves settings unless the close is
 * abnormal, and Closed shuts the batch link and terminates the controller. WndProc takes paths
 * from a second process through shared memory and restores focus after activation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Text;
using System.Windows.Forms;

using Selnevel.Jalletor.App.App;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Batch;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.App.View
{
	/// <summary>
	/// メインウィンドウ (1 プロセスに 1 つ)。
	/// DAPController を作り、メニュー・ステータスバー・メインパネルを持ち、
	/// パネルの中は DAPLayoutManager がレイアウトする。
	/// 二重起動されたプロセスからは DPPMSG_MULTI_STARTING で共有メモリ経由のファイルを受け取る。
	/// </summary>
	public partial class DAPMainWindow : DAPBaseForm
	{
		#region variable

		/// <summary>インスタンス</summary>
		private static DAPMainWindow instance;

		/// <summary>メニュー</summary>
		private readonly MenuStrip menuStrip = new CustomControl.DAPMenuStrip();

		/// <summary>ステータスバー</summary>
		private readonly StatusStrip statusStrip = new StatusStrip();

		/// <summary>レイアウトを載せるパネル</summary>
		private readonly Panel mainPanel = new Panel();

		/// <summary>異常終了 (終了確認を出さない)</summary>
		private bool isAbnormalTerminate = false;

		#endregion

		#region property

		/// <summary>
		/// インスタンス (初めて参照したときに作る)
		/// </summary>
		public static DAPMainWindow Instance
		{
			get
			{
				// The constructor is private, so this getter is the only way other classes get the
				// form. The null check has no lock, so it assumes calls from the UI thread.
				if (instance == null)
				{
					instance = new DAPMainWindow();
				}
				return instance;
			}
		}

		/// <summary>
		/// 共通の基底ウィンドウとしてのインスタンス
		/// </summary>
		public static DAPBaseForm BaseInstance
		{
			// DAPTrackBar reaches StackDraggingUndo through this property.
			get { return Instance; }
		}

		/// <summary>起動時/二重起動時に渡されたファイル (表示したら空にする)</summary>
		public string ReceiveFilePath { get; set; } = string.Empty;

		/// <summary>起動時に渡されたフォルダ</summary>
		public string ReceivePath { get; set; } = string.Empty;

		/// <summary>起動時にドロップされたファイル (選択編集の対象)</summary>
		public List<string> DropFileList { get; set; } = new List<string>();

		/// <summary>起動時にフォルダがドロップされたか</summary>
		public bool IsFolderDroped { get; set; }

		/// <summary>動画の再生方法 (環境設定)</summary>
		public int MoviePreviewMode
		{
			// These properties forward to the controller, so they work only after the constructor
			// has created it.
			get { return this.mainController.moviePreview; }
			set { this.mainController.moviePreview = value; }
		}

		/// <summary>HDR 表示 (環境設定)</summary>
		public bool IsSettingDlgHDRMode { get; set; }

		/// <summary>選択しているフォルダのパス</summary>
		public string SelectedFolderNodePath
		{
			get { return this.mainController.SelectedFolderNodePath; }
		}

		/// <summary>起動時に選ぶフォルダ (第 1 候補)</summary>
		public string LastSelectedFolderNodePrimaryPath
		{
			get { return this.mainController.LastSelectedFolderNodePrimaryPath; }
			set { this.mainController.LastSelectedFolderNodePrimaryPath = value; }
		}

		/// <summary>起動時に選ぶフォルダ (第 1 候補がないとき)</summary>
		public string LastSelectedFolderNodeSecondaryPath
		{
			get { return this.mainController.LastSelectedFolderNodeSecondaryPath; }
			set { this.mainController.LastSelectedFolderNodeSecondaryPath = value; }
		}

		#endregion

		#region constructor

		private DAPMainWindow()
		{
			this.Text = DAPStrings.Properties.Resources.LOCAL0001;
			this.StartPosition = FormStartPosition.Manual;
			this.AllowDrop = true;
			// KeyPreview lets the form see key presses before the focused control does.
			this.KeyPreview = true;

			this.mainPanel.Dock = DockStyle.Fill;
			this.menuStrip.Dock = DockStyle.Top;
			this.statusStrip.Dock = DockStyle.Bottom;
			// Fill のパネルを先に足して、メニューとステータスバーの内側に収める
			this.Controls.Add(this.mainPanel);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.menuStrip);
			// Registers the strip as the form's main menu for keyboard menu access.
			this.MainMenuStrip = this.menuStrip;

			// The controller must exist and be initialized before the status bar setup and the
			// event subscriptions below, which use it.
			this.mainController = new DAPController();
			this.mainController.Initialize();
			this.canChangeFocusImage = true;
			this.InitializeStatusStrip(this.statusStrip);
			// MainWindowShown and window-title requests from the controller come back to this form
			// through these subscriptions.
			this.mainController.EventMainWindowShown.Notify += this.NotifyMainWindowShownSelectPreview;
			this.mainController.EventSetWindowTitle.Notify += this.NotifySetWindowTitle;
			this.DragEnter += this.DAPMainWindow_DragEnter;
			this.DragDrop += this.DAPMainWindow_DragDrop;

			this.Load += this.DAPMainWindow_Load;
			this.Shown += this.DAPMainWindow_Shown;
			// Every activation re-announces this form as the active window, with the current focus
			// thumbnail.
			this.Activated += (sender, e) => this.NotifyMainWindowActivated();
			this.FormClosing += this.DAPMainWindow_FormClosing;
			this.FormClosed += this.DAPMainWindow_FormClosed;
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
		/// スタックの移動を「元に戻す」に積む
		/// </summary>
		public override void StackDraggingUndo()
		{
			// DAPTrackBar calls this when Ctrl+Z cancels a slider drag.
			this.mainController.EventStackDraggingUndo.Request();
		}

		/// <summary>
		/// レシピのスクリプトを、実行中の変換保存ツールへ送る
		/// </summary>
		/// <param name="scriptFile">レシピのスクリプトファイル</param>
		/// <returns>送れたとき true (受け取った側がファイルを消す)</returns>
		public bool SendBatchData(string scriptFile)
		{
			// Returns false without sending when no batch process is running.
			if (!DAPProcessUtility.IsBatchProcessRunning())
			{
				return false;
			}

			// 接続 (ポート名 DAPProcessUtility.BatchServerPortName) は変換保存ツールを起動した側と同じもの
			return DAPProcessUtility.SendToBatchProcess(new DSFBatchDataObject
			{
				ObjectType = DSFBatchDataObjectType.RecipeAdded,
				RecipeScriptPath = scriptFile,
			});
		}

		/// <summary>
		/// エラーのため、終了の確認をせずに終了する
		/// </summary>
		public void AbnormalTerminate()
		{
			// The flag must be set before Close, because FormClosing reads it to skip the recipe
			// prompt and the settings save.
			this.isAbnormalTerminate = true;
			this.Close();
		}

		/// <summary>
		/// 二重起動されたプロセスからの通知を受ける。
		/// アクティブに戻ったときは、フォーカスを持っていたコントロールにフォーカスを戻す
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			const int WM_ACTIVATE = 0x0006;

			// The message is answered here and returns before base.WndProc, so default processing
			// never sees it.
			if (m.Msg == (int)JALLETORMessage.DPPMSG_MULTI_STARTING)
			{
				this.ReceiveFromOtherProcess();
				m.Result = IntPtr.Zero;
				return;
			}
			// Mono はアクティブに戻ると (ダイアログを閉じた後など) 直下の子 (ペイン) を選び直し、その中の最初のコントロールにフォーカスを移す
			// (Windows はフォーカスを持っていたコントロールに戻す)。戻せば、そのビューの Enter がフォーカスを知らせる (コピー・ペーストの無効条件)
			Control focused = this;
			// Only on activation (WParam not zero), this walks ActiveControl down to the deepest
			// container's active child, for example form → pane → view → text box. It runs before
			// base.WndProc, which may move focus.
			while (m.Msg == WM_ACTIVATE && m.WParam != IntPtr.Zero && focused is ContainerControl container && container.ActiveControl != null)
			{
				focused = container.ActiveControl;
			}
			base.WndProc(ref m);
			// Focus is reapplied only when a child was found and it lost focus during base
			// processing.
			if (focused != this && !focused.Focused)
			{
				focused.Focus();
			}
		}

		/// <summary>
		/// 表示の準備: 保存した位置と起動時のフォルダを読み、レイアウトを組む
		/// </summary>
		private void DAPMainWindow_Load(object sender, EventArgs e)
		{
			// The menus are built first because their window menu list is passed to the layout
			// manager.
			var windowMenuList = DAPMenuBarBuilder.Create(this.mainController, this.menuStrip, this, false, false);
			// Settings are loaded for the folder chosen by GetStartFolderPath, before the layout
			// is built from them.
			DAPAppSettingManager.Instance.Load(this.GetStartFolderPath());
			DAPLayoutManager.Instance.Initialize(this.mainPanel, this.mainController, windowMenuList.ToArray());
			// 閉じたペインの中身を重ねて見せる一時表示パネル (ペインの上に置く)
			var tempDisplayPanel = new Panel();
			// Added after the layout manager has taken the panel, then brought to the front so it
			// sits above the panes.
			this.mainPanel.Controls.Add(tempDisplayPanel);
			tempDisplayPanel.BringToFront();
			DAPLayoutManager.Instance.InitTempDisplayPanel(tempDisplayPanel);
			// サムネイルのフォーカスを変えられる状態で始める (モード切替の間だけ変えられなくなる)
			DAPLayoutManager.Instance.CanChangeFocusImage = true;
			// Builds the initial main layout. The EventChangeLayout subscription follows, so later
			// switches go through the same method.
			DAPLayoutManager.Instance.ChangeLayout(DAPLayoutManager.Instance.LayoutTypeMain);
			// モードやレイアウトの切替 (ツールバー、ステータスバー、メニュー) の要求でレイアウトを組み替える
			this.mainController.EventChangeLayout.Notify += DAPLayoutManager.Instance.ChangeLayout;
			DAPContextMenu.InitDisableContextMenuForPreviewWindow();
			// ブックマークビューは起動時にフォーカスを持たない (コピーなどのメニューの無効条件)
			this.mainController.EventBookmarkViewFocused.Request(false);
			// テザー撮影: カメラユーティリティからの通知を受けるウィンドウ
			this.mainController.EventTetherSetHandle.Request(this.Handle);
		}

		/// <summary>
		/// 表示できたことを各ビューへ知らせる (フォルダビューはここで起動時のフォルダを選ぶ)
		/// </summary>
		private void DAPMainWindow_Shown(object sender, EventArgs e)
		{
			// Mono は子ビューの Load を Shown より後に出すので、Windows と同じく Load が済んでから知らせる
			// 起動時のモード・レイアウト・アクティブなウィンドウを知らせる (メニュー項目・ツールバーの有効状態はこれらの通知で決まる)
			this.BeginInvoke(new Action(() =>
			{
				// BeginInvoke runs these after Shown returns. The two posts run in order, so mode,
				// layout and activation are announced before MainWindowShown.
				this.mainController.EventChangeMode.Request(DAPLayoutManager.Instance.CurrentLayoutMode);
				this.mainController.EventChangeThumbnailLayout.Request(DAPLayoutManager.Instance.CurrentLayoutType);
				this.NotifyMainWindowActivated();
			}));
			this.BeginInvoke(new Action(() => this.mainController.EventMainWindowShown.Request()));
		}

		/// <summary>
		/// メインウィンドウがアクティブになったことを知らせる
		/// </summary>
		private void NotifyMainWindowActivated()
		{
			DAPLayoutManager.ActiveJalletorWindow = this;
			// With no focused thumbnail, ID 0 is sent.
			var focus = this.mainController.FocusThumbnail;
			this.mainController.EventWindowActivated.Request(focus == null ? 0 : focus.ThumbnailID, DAPWindowType.MainWindow, false, DAPLayoutManager.Instance.ImageView);
		}

		/// <summary>
		/// 終了の前に設定を保存する
		/// </summary>
		private void DAPMainWindow_FormClosing(object sender, FormClosingEventArgs e)
		{
			// An abnormal close skips both the recipe prompt and the settings save.
			if (this.isAbnormalTerminate)
			{
				return;
			}
			// 保存していないレシピがあれば保存するか確認する (キャンセルで終了しない)
			if (!this.mainController.EventShowRecipeSaveDialog.Request())
			{
				// When the recipe dialog returns false, the close is cancelled and settings are
				// not saved.
				e.Cancel = true;
				return;
			}
			// Settings are saved only on a normal close that passed the recipe prompt.
			DAPAppSettingManager.Instance.Save();
		}

		private void DAPMainWindow_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Order: batch connection, then the preview view, then the controller, so the view is
			// deregistered while the controller still exists.
			DAPProcessUtility.CloseBatchConnection();
			// プレビューのビューを登録から外す (画像コントローラとそのタイマーを破棄する; プレビューウィンドウと同じ)
			this.mainController.EventDeregisterImageView.Request(DAPLayoutManager.Instance.ImageView);
			this.mainController.Terminate();
		}

		/// <summary>
		/// 起動時に開くフォルダ: 渡されたフォルダ、渡されたファイルのフォルダ、ドロップされた先頭のファイルのフォルダの順
		/// </summary>
		private string GetStartFolderPath()
		{
			// The first non-empty source wins. For example, an empty ReceivePath and a file path
			// of C:\a\b.jpg give C:\a. With no source, the result is empty.
			if (!string.IsNullOrEmpty(this.ReceivePath))
			{
				return this.ReceivePath;
			}
			if (!string.IsNullOrEmpty(this.ReceiveFilePath))
			{
				return Path.GetDirectoryName(this.ReceiveFilePath);
			}
			if (this.DropFileList.Count > 0)
			{
				return Path.GetDirectoryName(this.DropFileList[0]);
			}
			return string.Empty;
		}

		/// <summary>
		/// 共有メモリから起動オプションとパスを読み、そのファイル (フォルダ) を開く
		/// </summary>
		private void ReceiveFromOtherProcess()
		{
			string path;
			// The shared block holds an Int32 byte count at one offset and the UTF-16 path bytes
			// at another. A count of 10 means 10 bytes, which is five characters.
			using (MemoryMappedFile memoryMappedFile = MemoryMappedFile.OpenExisting(DAPProgram.MemoryMappedFileName))
			using (MemoryMappedViewAccessor accessor = memoryMappedFile.CreateViewAccessor())
			{
				int length = accessor.ReadInt32(DAPProgram.MemoryMappedFileFilePathLenghtPosition);
				byte[] bytes = new byte[length];
				accessor.ReadArray(DAPProgram.MemoryMappedFileFilePathPosition, bytes, 0, length);
				path = Encoding.Unicode.GetString(bytes);
			}

			// The window is restored and activated before the path is checked, so it comes forward
			// even when the path is rejected.
			if (this.WindowState == FormWindowState.Minimized)
			{
				this.WindowState = FormWindowState.Normal;
			}
			this.Activate();

			string folderPath;
			// A path that is neither a valid existing file nor an existing folder is ignored after
			// activation.
			if (File.Exists(path) && DSFUtility.IsValidFile(path))
			{
				// サムネイル一覧ができたところでこのファイルにフォーカスする
				this.ReceiveFilePath = path;
				// For a file, its folder is selected. ReceiveFilePath, set just above, tells the
				// thumbnail list which file to focus.
				folderPath = Path.GetDirectoryName(path);
			}
			else if (Directory.Exists(path))
			{
				folderPath = path;
			}
			else
			{
				return;
			}

			// The node is looked up for the folder and then selected by force.
			var node = this.mainController.EventGetFolderNode.Request(folderPath);
			this.mainController.EventForceSelectNode.Request(node, true);
		}

		#endregion
	}
}
