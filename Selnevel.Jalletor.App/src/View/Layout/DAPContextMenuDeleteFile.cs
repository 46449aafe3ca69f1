/*
 * Provides a Delete-key menu item that passes the current target images to the controller's
 * recycle request and then tidies up after them. The click first ends movie playback control when
 * the focused thumbnail is a movie on show. It then stops thumbnail processing for the targets and
 * collects every file that belongs to each target. After recycling, any target with a file that no
 * longer exists is removed from the selected collection, if one is selected, and focus moves to
 * the thumbnail the controller picks.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.View.PreviewWindow;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    public class DAPContextMenuDeleteFile : DAPContextMenu
    {
        #region 実体

        private ToolStripMenuItem menuItemDeleteFile = new ToolStripMenuItem();

        #endregion 実体

        private DAPContextMenuDeleteFile(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isPreviewWindow) : base(mainController)
        {
            this.InitContextMenu(isPreviewWindow);
            parentMenuItem.DropDownItems.Add(this.menuItemDeleteFile);
        }

        private DAPContextMenuDeleteFile(DAPController mainController, ContextMenuStrip parentMenuItem) : base(mainController)
        {
            // The context-menu form is never treated as a preview window.
            this.InitContextMenu(false);
            parentMenuItem.Items.Add(this.menuItemDeleteFile);
        }

        public static DAPContextMenuDeleteFile Create(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool isPreviewWindow)
        {
            return new DAPContextMenuDeleteFile(mainController, parentMenuItem, isPreviewWindow);
        }

        public static DAPContextMenuDeleteFile Create(DAPController mainController, ContextMenuStrip parentMenuItem)
        {
            return new DAPContextMenuDeleteFile(mainController, parentMenuItem);
        }

        #region メニューイベント

        private void menuItemDeleteFile_Click(object sender, EventArgs e)
        {
            var dpTarget = this.mainController.FocusThumbnail;
            // In the single-thumbnail layouts, playback control ends only when an open single
            // preview window shows a movie whose ThumbnailID matches the focused thumbnail. In
            // other layouts it ends whenever the focused thumbnail is a movie.
            if (DAPLayoutManager.Instance.CurrentLayoutType == DAPLayoutType.MainThumbnailSingle || DAPLayoutManager.Instance.CurrentLayoutType == DAPLayoutType.TetherThumbnailSingle)
            {
                var swindow = DAPLayoutManager.Instance.AllSinglePreviewWindowList;
                if(swindow.Count > 0)
                {
                    var movie = swindow.Find(w => w.IsMovieFile);
                    if (movie != null && this.mainController.thumbnailList != null && movie.ThumbnailID == dpTarget.ThumbnailID)
                    {
                        this.mainController.movieController.TermVppControler();
                    }
                }
            }
            else
            {
                if (dpTarget.IsMovieFile)
                {
                    this.mainController.movieController.TermVppControler();
                }
            }
            
            // This one target list drives the processing stop, the path lists and the later
            // existence check.
            var deleteList = this.mainController.EventGetApplyTargetImageList.Request(true, true, true);

            // 削除対象のサムネイル処理を停止
            this.mainController.EventStopThumbnailProcessing.Request(deleteList, true);

            // 削除ファイルを格納する List
            var deleteIdList = new List<Tuple<DSFImage, string>>();
            
            var pathList = new List<string>();

            // Each tuple pairs a target with one of its files. Later movie parts and a JPEG Child
            // are paired with the head image, so a missing part leads back to that image. The
            // relative paths to recycle come separately, from GetRelativePathArray.
            Array.ForEach(deleteList, image =>
            {
                deleteIdList.Add(Tuple.Create(image, image.FullName));
                if (image.IsMovieFile)
                {
                    // もし先頭動画だったら
                    // 次の動画はそのファイルのみなので後ろの動画を足す
                    for (DSFImage tmp = image.NextMovie; tmp != null; tmp = tmp.NextMovie)
                    {
                        deleteIdList.Add(Tuple.Create(image, tmp.FullName));
                    }
                }
                else
                {
                    // 前からはJPEGしかみないので最初がJPEG以外ならここは動かない
                    var jpeg = image.Child;
                    if (jpeg != null)
                    {
                        deleteIdList.Add(Tuple.Create(image, jpeg.FullName));
                    }
                }
                pathList.AddRange(image.GetRelativePathArray());
            });

            this.mainController.EventRecycleFiles.Request(DAPMainWindow.Instance.Handle, pathList.ToArray(), false);

            // This query is lazy, so each Count, ToArray and ToList runs File.Exists again. An
            // image appears once per missing file, so a deleted image with a JPEG Child shows up
            // twice.
            var targetList = deleteIdList.Where((i) => !File.Exists(i.Item2)).Select((i) => i.Item1);
            if (targetList.Count() > 0)
            {
                // Removal from the collection happens only while a collection is selected.
                if (this.mainController.IsCollectionSelected)
                {
                    this.mainController.EventRemoveSelectedItemFromCollection.Request(targetList.ToArray());
                }

                // The new focus is worked out from the removed images; when the controller returns
                // one, the view moves to its file.
                DSFImage focusThumbnail = this.mainController.EventGetFocusThumbnailAfterDeleted.Request(targetList.ToList());
                if (focusThumbnail != null)
                {
                    this.mainController.EventClickedGo.Request(DAPClickedGo.FileTo, focusThumbnail.FullName, false);
                }
            }
        }

        #endregion メニューイベント

        #region 画面生成

        private void InitContextMenu(bool isPreviewWindow)
        {
            this.menuItemDeleteFile.Tag = this;
            SetMenuItemInfo(this.menuItemDeleteFile, "menuItemDeleteFile", DAPStrings.Properties.Resources.LOCAL0029
                          , Keys.Delete, null, this.menuItemDeleteFile_Click);

            // Disabled outright in a preview window; otherwise registered with the focus,
            // edit-mode and quick-check flags.
            if (isPreviewWindow)
            {
                this.menuItemDeleteFile.Enabled = false;
            }
            else
            {
                RegisterDisableMenuItem(
                      DAPTargetDisableConditions.NoThumbnailFocus
                    | DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode
                    , this.menuItemDeleteFile);
            }
        }

        #endregion 画面生成
    }
}
