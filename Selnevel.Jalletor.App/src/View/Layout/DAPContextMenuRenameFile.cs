/*
 * Adds a "rename file" item to a context menu strip and runs the whole rename flow. The flow asks
 * the controller for the target images and opens a modal rename dialog for the first one. On OK it
 * requests the rename, shutting down the movie controller beforehand and restarting it afterwards
 * when the focused thumbnail is a movie. The item's Enabled state, driven by the registered
 * disable conditions, also answers the controller's can-rename query. Because the controller can
 * raise the show-dialog event, the same flow can start without a click.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.Dsf.Image;
using DAPStrings.Properties;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
	/// <summary>
	/// [Description] コンテキストメニュー　ファイル名を変更…
	/// [Super class] Jalletor.App.View.Layout.DAPContextMenu
	/// [Sub Class] -
	/// </summary>
	public class DAPContextMenuRenameFile : DAPContextMenu
	{
		#region フィールド public・private・protected

		private ToolStripMenuItem menuItemRenameFile = new ToolStripMenuItem();

		#endregion

		#region メソッド public・private・protected -

		/// <summary>
		/// DAPContextMenuRenameFile クラスの新しいインスタンスを初期化する。
		/// </summary>
		private DAPContextMenuRenameFile(DAPController mainController, ContextMenuStrip parentMenuItem) : base(mainController)
		{
			// The item is configured before the controller events are subscribed and before it is
			// added to the strip.
			this.InitContextMenu();
			this.AddNotifyEventHandler();

			// The item goes straight into the strip's top-level Items, not into a submenu.
			parentMenuItem.Items.Add(this.menuItemRenameFile);
		}

		/// <summary>
		/// インスタンス作成
		/// </summary>
		public static DAPContextMenuRenameFile Create(DAPController mainController, ContextMenuStrip parentMenuItem)
		{
			return new DAPContextMenuRenameFile(mainController, parentMenuItem);
		}

		#endregion

		#region メソッド private -

		// ファイル名を変更
		private void menuItemRenameFile_Click(object sender, EventArgs e)
		{
			// The click and the controller's show-dialog event both lead into this one method.
			this.ShowRenameFileDialog();
		}

		private void InitContextMenu()
		{
			this.menuItemRenameFile.Tag = this;
			// The shortcut text comes from the ShortcutManager entry for Thumbnail_Rename, so the
			// menu shows the same binding.
			this.SetMenuItemInfo(this.menuItemRenameFile, "menuItemRenameFile", Resources.LOCAL1219, null, this.mainController.ShortcutManager.GetShortcutString(DAPShortcutActions.Thumbnail_Rename), this.menuItemRenameFile_Click);
			// The item is registered with this set of conditions. For example, having no focused
			// thumbnail or having several thumbnails selected are among the states listed for
			// disabling it.
			this.RegisterDisableMenuItem(DAPTargetDisableConditions.NoThumbnailFocus | DAPTargetDisableConditions.SelectManyThumbnails | DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.IsFileBreak | DAPTargetDisableConditions.ThumbnailListCollection, new[] { this.menuItemRenameFile });
		}

		#region イベントハンドラ登録

		/// <summary>
		/// イベントハンドラ登録
		/// </summary>
		private void AddNotifyEventHandler()
		{
			// After this line, the controller's can-rename query is answered by this instance.
			this.mainController.EventCanRenameFile.Notify += this.NotifyCanFileRename;
			// This lets the controller open the rename dialog without the menu being clicked.
			this.mainController.EventShowRenameFileDialog.Notify += this.ShowRenameFileDialog;
		}

		/// <summary>
		/// ファイル名変更取得通知にハンドルします
		/// </summary>
		/// <returns>ファイル名を変更可能か</returns>
		private bool NotifyCanFileRename()
		{
			// The answer mirrors the menu item, so it follows the same disable conditions and the
			// temporary disabling while a rename runs.
			return this.menuItemRenameFile.Enabled;
		}

		#endregion

		/// <summary>
		/// ファイル名変更ダイアログを表示する
		/// </summary>
		private void ShowRenameFileDialog()
		{
			// ファイル名を変更
			DSFImage[] targetImages = this.mainController.EventGetApplyTargetImageList.Request(true, true, true);
			// A null or empty list ends the method before any dialog is shown.
			if (targetImages == null || targetImages.Length == 0) return;

			// Only the first image is renamed. If several come back, the others are ignored.
			DSFImage targetImage = targetImages.First();                        // 選択された入力操作対象

			// Child may be null when the image has no paired JPEG.
			DSFImage childImage = targetImage.Child;                            // 処理対象のJPEGファイル
			// With no child, an empty path is passed to the dialog instead of a JPEG path.
			string childPath = ((object)childImage != null) ? childImage.FullName : string.Empty; // 処理対象のJPEGファイルのパス

			// リネームするダイアログを開く
			DAPRenameDlg renameDialog = new DAPRenameDlg(this.mainController, targetImage.FullName, childPath);
			// ShowDialog blocks until the user closes the dialog.
			renameDialog.ShowDialog();

			// The focused thumbnail is read after the dialog closes and is used only if the user
			// confirmed.
			DSFImage focusThumbnail = this.mainController.FocusThumbnail;

			// On cancel, the movie controller is left untouched.
			if (renameDialog.DialogResult != DialogResult.OK) return;           // ダイアログをキャンセルした場合は中止

			// When the focus is a movie, its controller is terminated before the rename request.
			if ((object)focusThumbnail != null && focusThumbnail.IsMovieFile == true)
			{
				this.mainController.movieController.TermVppControler();
			}

			// 二重通知防止
			this.menuItemRenameFile.Enabled = false;
			// While this request runs, the can-rename query returns false because the item is
			// disabled.
			this.mainController.EventRenameFiles.Request(DAPMainWindow.Instance.Handle, targetImage, renameDialog.NewFilePath, renameDialog.NewJpegPath);
			this.menuItemRenameFile.Enabled = true;

			// The focus is read again because the rename may have changed which thumbnail has
			// focus.
			focusThumbnail = this.mainController.FocusThumbnail;
			if ((object)focusThumbnail != null && focusThumbnail.IsMovieFile == true)
			{
				// The movie controller receives the current focus before InitVppControler restarts
				// it.
				this.mainController.movieController.FocusedImage = this.mainController.FocusThumbnail;
				this.mainController.movieController.InitVppControler();
			}
		}

		#endregion
	}
}
