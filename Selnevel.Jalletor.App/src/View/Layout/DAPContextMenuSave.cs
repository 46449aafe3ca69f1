/*
 * Builds seven save-related menu items: overwrite, save as, convert, batch, movie convert, RAW
 * movie save and RAW movie cut. These are appended to a parent drop-down. Most clicks forward
 * directly to one matching controller request. The movie-convert click first rechecks the same
 * condition that saveEnableChanged uses to set that item's Enabled state each time the item
 * paints. InitContextMenu assigns shortcuts and disable conditions per item, and isPreviewWindow
 * only changes the conditions used for the batch item.
 */
using System;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// 保存メニューパーツ
    /// </summary>
    public class DAPContextMenuSave : DAPContextMenu
    {
        /// <summary>
        /// Each field is bound to exactly one click handler in InitContextMenu and appears once in
        /// CreateToolStripItems.
        /// </summary>
        private ToolStripMenuItem menuItemSaveOverwrite = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemSaveAs = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemSaveConvert = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemSaveBatch = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemSaveMovie = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemSaveRawMovie = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemCutRawMovie = new ToolStripMenuItem();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">mainController</param>
        /// <param name="parentMenuItem">親メニューアイテム</param>
        private DAPContextMenuSave(Controller.DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isPreviewWindow) : base(mainController)
        {
            // Unlike the rotate and restore parts, no shortcut flag is passed; the key
            // combinations are fixed inside InitContextMenu.
            InitContextMenu(isPreviewWindow);
            parentMenuItem.DropDownItems.AddRange(CreateToolStripItems());
        }

        /// <summary>
        /// 保存メニュー生成
        /// </summary>
        /// <param name="mainController">mainController</param>
        /// <param name="parentMenuItem">親メニューアイテム</param>
        public static DAPContextMenuSave Create(Controller.DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isPreviewWindow)
        {
            return new DAPContextMenuSave(mainController, parentMenuItem, isPreviewWindow);
        }

        /// <summary>
        /// 上書保存 選択 Click時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemSaveOverwrite_Click(Object sender, EventArgs e)
        {
            // The overwrite, save-as, convert, batch, RAW movie and cut handlers each forward to
            // one controller request with no argument and no check of their own.
            mainController.EventSaveOverwrite.Request();
        }

        /// <summary>
        /// 別名保存 選択 Click時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemSaveAs_Click(Object sender, EventArgs e)
        {
            mainController.EventSaveAs.Request();
        }

        /// <summary>
        /// 変換保存 選択 Click時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemSaveConvert_Click(Object sender, EventArgs e)
        {
            mainController.EventSaveConvert.Request();
        }

        /// <summary>
        /// バッチ処理 選択 Click時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemSaveBatch_Click(Object sender, EventArgs e)
        {
            mainController.EventSaveBatch.Request();
        }

        /// <summary>
        /// 動画変換保存 選択 Click時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemSaveMovie_Click(Object sender, EventArgs e)
        {
            // The focused thumbnail and movie controller are read once so the condition below
            // evaluates against one consistent pair.
            DSFImage image = mainController.FocusThumbnail;
            DAPMovieController movieCtrl = mainController.movieController;

            // The request is sent only if all of these hold: the preview mode equals JALLETOR, the
            // movie controller reports the focused image as a supported movie, and no playback is
            // running. In addition, either the layout is not a thumbnail layout or the active
            // window is not the thumbnail window. Because && short-circuits,
            // IsSelnevelSupportMovie runs only when the preview mode matches. Example: in a
            // thumbnail layout with the thumbnail window active, nothing happens even if the other
            // three checks pass.
            if (mainController.moviePreview == (int)DAPMoviePreviewMode.JALLETOR && movieCtrl.IsSelnevelSupportMovie(image, false) && !movieCtrl.IsPlaying &&
                (DAPLayoutManager.Instance.IsThumbnailLayout == false || DAPLayoutManager.Instance.ActiveWindowType != DAPWindowType.Thumbnail))
            {
                mainController.EventSaveConvertFromMovie.Request();
            }
        }

        /// <summary>
        /// 動画RAW変換保存 選択 Click時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemSaveRawMovie_Click(Object sender, EventArgs e)
        {
            mainController.EventSaveRawMovie.Request();
        }
        /// <summary>
        /// 動画RAWコンバート(トリミング無し) 選択 Click時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemCutRawMovie_Click(Object sender, EventArgs e)
        {
            mainController.EventCutRawMovie.Request();
        }
        #region 共通部品
        /// <summary>
        /// コンテキストメニューの初期化
        /// </summary>
        private void InitContextMenu(bool isPreviewWindow)
        {
            // Every item's Tag refers back to this menu part.
            menuItemSaveOverwrite.Tag = this;
            menuItemSaveAs.Tag = this;
            menuItemSaveConvert.Tag = this;
            menuItemSaveBatch.Tag = this;
            menuItemSaveMovie.Tag = this;
            menuItemSaveRawMovie.Tag = this;
            menuItemCutRawMovie.Tag = this;

            // Fixed shortcuts: Ctrl+S overwrite, Ctrl+Shift+S save as, Ctrl+D convert, Ctrl+B
            // batch, Ctrl+Shift+D movie convert.
            SetMenuItemInfo(menuItemSaveOverwrite, "menuItemSaveOverwrite", Resources.LOCAL0021, Keys.Control | Keys.S, null, new EventHandler(menuItemSaveOverwrite_Click));
            SetMenuItemInfo(menuItemSaveAs, "menuItemSaveAs", Resources.LOCAL0022_E, Keys.Control | Keys.Shift | Keys.S, null, new EventHandler(menuItemSaveAs_Click));
            SetMenuItemInfo(menuItemSaveConvert, "menuItemSaveConvert", Resources.LOCAL0023_E, Keys.Control | Keys.D, null, new EventHandler(menuItemSaveConvert_Click));
            SetMenuItemInfo(menuItemSaveBatch, "menuItemSaveBatch", Resources.LOCAL0024_E, Keys.Control | Keys.B, null, new EventHandler(menuItemSaveBatch_Click));
            SetMenuItemInfo(menuItemSaveMovie, "menuItemSaveMovie", Resources.LOCAL1387_E, Keys.Control | Keys.Shift | Keys.D, null, new EventHandler(menuItemSaveMovie_Click));
            // 64bit版のみ表示
            if (JALLETORUtility.Is32BitProcess() == false)
            {
                SetMenuItemInfo(menuItemSaveRawMovie, "menuItemSaveRawMovie", Resources.LOCAL1536_E, Keys.Control | Keys.Shift | Keys.J, null, new EventHandler(menuItemSaveRawMovie_Click));
            }
            // The cut item is given no shortcut key.
            SetMenuItemInfo(menuItemCutRawMovie, "menuItemCutRawMovie", Resources.LOCAL1657_E, null, null, new EventHandler(menuItemCutRawMovie_Click));

            // Overwrite, save as and convert share one registration with NoThumbnailFocus |
            // QuickCheckMode.
            RegisterDisableMenuItem(
                DAPTargetDisableConditions.NoThumbnailFocus |
                DAPTargetDisableConditions.QuickCheckMode,
                new ToolStripMenuItem[] { menuItemSaveOverwrite, menuItemSaveAs, menuItemSaveConvert });

            // Worked case: in the preview window the batch item uses only NoThumbnailFocus, so
            // quick check mode does not affect it. Elsewhere it uses NoThumbnailItem |
            // QuickCheckMode.
            if (isPreviewWindow == true)
            {
                RegisterDisableMenuItem(
                    DAPTargetDisableConditions.NoThumbnailFocus,
                    new ToolStripMenuItem[] { menuItemSaveBatch });
            }
            else
			{
                RegisterDisableMenuItem(
                    DAPTargetDisableConditions.NoThumbnailItem |
                    DAPTargetDisableConditions.QuickCheckMode,
                    new ToolStripMenuItem[] { menuItemSaveBatch });
            }
            // The movie convert, RAW movie and cut items are each registered separately, all with
            // NoThumbnailFocus | QuickCheckMode.
            RegisterDisableMenuItem(
                DAPTargetDisableConditions.NoThumbnailFocus |
                DAPTargetDisableConditions.QuickCheckMode,
                new ToolStripMenuItem[] { menuItemSaveMovie });
            RegisterDisableMenuItem(
                DAPTargetDisableConditions.NoThumbnailFocus |
                DAPTargetDisableConditions.QuickCheckMode,
                new ToolStripMenuItem[] { menuItemSaveRawMovie });
            RegisterDisableMenuItem(
                DAPTargetDisableConditions.NoThumbnailFocus |
                DAPTargetDisableConditions.QuickCheckMode,
                new ToolStripMenuItem[] { menuItemCutRawMovie });
            // Hooking Paint makes the movie item recompute its Enabled state whenever it is drawn,
            // on top of the registered disable conditions.
            menuItemSaveMovie.Paint += saveEnableChanged;
        }
        /// <summary>
        /// Returns the seven items in the order they appear in the parent menu.
        /// </summary>
        private ToolStripItem[] CreateToolStripItems()
        {
            ToolStripItem[] items = new ToolStripMenuItem[]{
                this.menuItemSaveOverwrite,
                this.menuItemSaveAs,
                this.menuItemSaveConvert,
                this.menuItemSaveBatch,
                this.menuItemSaveMovie,
                this.menuItemSaveRawMovie,
                this.menuItemCutRawMovie,
            };
            return items;
        }
        #endregion // 共通部品

        /// <summary>
        /// 動画保存可・不可表示
        /// </summary>
        private void saveEnableChanged(object sender, PaintEventArgs e)
        {
            // Recomputes the movie item's Enabled state with the same four-part test as
            // menuItemSaveMovie_Click. For example, while a movie is playing, IsPlaying is true,
            // so the item shows as disabled.
            DSFImage image = mainController.FocusThumbnail;
            DAPMovieController movieCtrl = mainController.movieController;
            menuItemSaveMovie.Enabled = ( mainController.moviePreview == (int)DAPMoviePreviewMode.JALLETOR && movieCtrl.IsSelnevelSupportMovie(image, false) && !movieCtrl.IsPlaying && 
                                        (DAPLayoutManager.Instance.IsThumbnailLayout == false || DAPLayoutManager.Instance.ActiveWindowType != DAPWindowType.Thumbnail));
        }
    }
}
