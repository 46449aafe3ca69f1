/*
 * Adds a Ctrl+O item that opens a preview of the focused thumbnail and then sends out the current
 * selection again. Still images open the preview directly. For movies, the moviePreview value and
 * a support check decide between opening the preview directly and starting the controller's movie
 * processing. The item is registered with window, layout and focus condition flags.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Dsf.Image;
using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    public class DAPContextMenuOpenPreviewWindow : DAPContextMenu
    {
        #region 実体

        private ToolStripMenuItem menuItemOpenPreviewDialog = new ToolStripMenuItem();

        #endregion 実体

        private DAPContextMenuOpenPreviewWindow(DAPController mainController, ToolStripDropDownItem parentMenuItem) : base(mainController)
        {
            this.InitContextMenu();
            parentMenuItem.DropDownItems.Add(this.menuItemOpenPreviewDialog);
        }

        public static DAPContextMenuOpenPreviewWindow Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            return new DAPContextMenuOpenPreviewWindow(mainController, parentMenuItem);
        }

        #region メニューイベント

        private void menuItemOpenPreviewDialog_Click(object sender, EventArgs e)
        {
            // With no focused thumbnail nothing opens, but the selection is still sent again
            // below.
            var movie = this.mainController.FocusThumbnail;
            if (movie != null)
            {
                if (movie.IsMovieFile)
                {
                    var movieControler = this.mainController.movieController;
                    // A movie opens nothing when there is no movie controller.
                    if (movieControler != null)
                    {
                        // The support check is made only when moviePreview equals 2; any other
                        // value always starts processing.
                        if (this.mainController.moviePreview == 2)
                        {
                            // 公式のプレビューを利用可能かどうか判定する
                            bool isSelnevelPreview = movieControler.IsSelnevelSupportMovie(movie, true);
                            // A supported movie opens the preview directly; otherwise processing
                            // starts from the movie's full path.
                            if (isSelnevelPreview)
                            {
                                // プレビューを開く
                                this.mainController.EventOpenPreviewWindow.Request();
                            }
                            else
                            {
                                // プレビュー生成処理 と プレビューを開く
                                this.mainController.EventMovieProcessStart.Request(movie.FullName);
                            }
                        }
                        else
                        {
                            // プレビュー生成処理 と プレビューを開く
                            this.mainController.EventMovieProcessStart.Request(movie.FullName);
                        }
                    }
                }
                else
                {
                    // プレビューを開く
                    this.mainController.EventOpenPreviewWindow.Request(); ;
                }
            }


            // Runs on every click, whatever happened above: the current selection is fetched and
            // sent back as a selection change.
            var targetList = this.mainController.EventGetSelectedThumbnailList.Request();
            this.mainController.EventThumbnailSelectChanged.Request(targetList);
        }

        #endregion メニューイベント

        #region 画面生成

        private void InitContextMenu()
        {
            // Tag links the item back to this owner for disposal code that reads a DAPContextMenu
            // from Tag.
            this.menuItemOpenPreviewDialog.Tag = this;
            SetMenuItemInfo(this.menuItemOpenPreviewDialog, "menuItemOpenPreviewDialog", DAPStrings.Properties.Resources.LOCAL0083
                          , Keys.O | Keys.Control, null, menuItemOpenPreviewDialog_Click);

            // There is no preview-window case here; the item always goes through
            // RegisterDisableMenuItem.
            RegisterDisableMenuItem(
                DAPTargetDisableConditions.ActiveWindowIsExceptMainWindow | DAPTargetDisableConditions.Multi1Layout
              | DAPTargetDisableConditions.Multi2Layout | DAPTargetDisableConditions.NoThumbnailFocus
              , this. menuItemOpenPreviewDialog);
        }

        #endregion 画面生成
    }
}
