/*
 * Keeps its own list of images and paints them as a scrolling grid of fixed 120×100 cells, each
 * with a centred thumbnail, the name beneath it, and a white frame if the image is selected. A
 * complete-list notification replaces the list wholesale, a clear empties it, and the Ex add and
 * delete calls patch it in place. Every change runs on the UI thread through InvokeOnUI and ends
 * by recomputing the scroll height and invalidating. Columns depend only on the client width, so a
 * resize reflows the grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.App.View.View.Thumbnail
{
    /// <summary>
    /// 選択編集・クイックチェックのときにフォルダの全画像を並べるサムネイル一覧。
    /// その間に増えた・消えた画像は DAPController からこのビューにだけ届く（NotifyAddThumbnailListEx / NotifyDeleteThumbnailListEx）
    /// </summary>
    public class DAPThumbnailTableView : DAPView
    {
        /// <summary>サムネイル1つの枠の大きさ</summary>
        private static readonly Size CellSize = new Size(120, 100);
        /// <summary>名前の行の高さ</summary>
        private const int NameHeight = 16;

        /// <summary>並べている画像</summary>
        private readonly List<DSFImage> thumbnailList = new List<DSFImage>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="viewName">ビュー名</param>
        public DAPThumbnailTableView(DAPController mainController, string viewName) : base(mainController, viewName)
        {
            // Double buffering avoids flicker while OnPaint redraws every visible cell.
            DoubleBuffered = true;
            AutoScroll = true;
            mainController.NotifyCompleteThumbnailList += NotifyCompleteThumbnailList;
            mainController.NotifyClearThumbnailList += NotifyClearThumbnailList;
            // A list change from the thumbnail view uses the same handler as a completed list, so
            // it also replaces the whole list.
            mainController.EventChangeThumbnailListFromThumbnailView.Notify += NotifyCompleteThumbnailList;
        }

        /// <summary>
        /// サムネイルの並べ方を決める (この一覧は標準の並べ方だけで呼ばれ、並べ方で変わるものはない)
        /// </summary>
        public void SetThumbnailLayout(DAPThumbnailLayoutType type)
        {
            // The layout type is not used; only the scroll range is refreshed.
            UpdateScrollSize();
        }

        /// <summary>
        /// 今の並べ方で描き直す
        /// </summary>
        public void SetThumbnailDraw()
        {
            UpdateScrollSize();
            Invalidate();
        }

        /// <summary>
        /// 増えた画像をその位置へ入れる（Index は先に入れた分を数えた位置）
        /// </summary>
        public void NotifyAddThumbnailListEx(List<Indexed<DSFImage>> list)
        {
            InvokeOnUI(() =>
            {
                foreach (var item in list)
                {
                    // Items are inserted in list order, and each Index counts the items already
                    // inserted. An index past the end is clamped so the item is appended: indexes
                    // 0 and 5 into a list of 3 end up at positions 0 and 4.
                    thumbnailList.Insert(Math.Min(item.Index, thumbnailList.Count), item.Data);
                }
                UpdateScrollSize();
                Invalidate();
            });
        }

        /// <summary>
        /// 消えた画像を外す
        /// </summary>
        public void NotifyDeleteThumbnailListEx(List<DSFImage> list, bool focusThumbnailDeleted)
        {
            // A null list is ignored before anything is marshalled.
            if (list == null)
            {
                return;
            }
            InvokeOnUI(() =>
            {
                // Remove uses DSFImage equality, drops only the first match and ignores images not
                // in the list. focusThumbnailDeleted is not used.
                list.ForEach(image => thumbnailList.Remove(image));
                UpdateScrollSize();
                Invalidate();
            });
        }

        /// <summary>フォルダの画像一覧がそろったら並べ直す</summary>
        private void NotifyCompleteThumbnailList(List<DSFImage> list, bool isCustomSorted, bool folderChanged)
        {
            InvokeOnUI(() =>
            {
                // Nulls are filtered out so OnPaint can read image members without checks, and a
                // null list leaves the grid empty. The sort and folder flags are not used.
                thumbnailList.Clear();
                if (list != null)
                {
                    thumbnailList.AddRange(list.Where(image => image != null));
                }
                UpdateScrollSize();
                Invalidate();
            });
        }

        /// <summary>一覧を空にする</summary>
        private void NotifyClearThumbnailList()
        {
            InvokeOnUI(() =>
            {
                thumbnailList.Clear();
                UpdateScrollSize();
                Invalidate();
            });
        }

        /// <summary>1行に並ぶ数</summary>
        private int Columns
        {
            // Integer division gives the number of whole cells that fit, with a minimum of one. A
            // narrow or zero-width view therefore still has one column, and the divisions by
            // Columns never divide by zero. For example, a width of 500 gives 4 columns.
            get { return Math.Max(1, ClientSize.Width / CellSize.Width); }
        }

        /// <summary>1つの枠の高さ</summary>
        private int CellHeight
        {
            get { return CellSize.Height; }
        }

        /// <summary>全部が入るスクロール範囲にする</summary>
        private void UpdateScrollSize()
        {
            // Ceiling division: 9 images in 4 columns give (9 + 3) / 4 = 3 rows, for a scroll
            // height of 300. A width of 0 keeps horizontal scrolling off.
            int rows = (thumbnailList.Count + Columns - 1) / Columns;
            AutoScrollMinSize = new Size(0, rows * CellHeight);
        }

        protected override void OnResize(EventArgs e)
        {
            // A resize can change Columns, so the rows and scroll range are recomputed.
            base.OnResize(e);
            UpdateScrollSize();
            Invalidate();
        }

        /// <summary>
        /// サムネイルを升目に描く（選択中は枠を付ける）
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int columns = Columns;
            int cellHeight = CellHeight;
            using (var textBrush = new SolidBrush(ForeColor))
            using (var selectPen = new Pen(Color.White, 2))
            {
                for (int i = 0; i < thumbnailList.Count; i++)
                {
                    // Cells are laid out row by row. AutoScrollPosition.Y is negative when
                    // scrolled, which moves rows up: index 5 in 4 columns, scrolled by 150, is at
                    // (120, -50).
                    var cell = new Rectangle((i % columns) * CellSize.Width, (i / columns) * cellHeight + AutoScrollPosition.Y, CellSize.Width, cellHeight);
                    // Cells outside the invalidated area skip copying and drawing their thumbnail.
                    if (!cell.IntersectsWith(e.ClipRectangle))
                    {
                        continue;
                    }
                    DSFImage image = thumbnailList[i];
                    // The image area is the cell minus a 4-pixel border and the name row, which is
                    // 112×76 for the fixed cell size.
                    var imageArea = new Rectangle(cell.X + 4, cell.Y + 4, cell.Width - 8, cellHeight - 8 - NameHeight);
                    // The copied bitmap is disposed after each cell. using accepts a null result,
                    // and the check below skips drawing it.
                    using (Bitmap thumbnail = image.CopyThumbnail())
                    {
                        if (thumbnail != null && thumbnail.Width > 0 && thumbnail.Height > 0)
                        {
                            // A uniform scale fits the thumbnail inside the area, and it is then
                            // centred. A 160×120 thumbnail in 112×76 scales by min(0.7, 0.633) to
                            // 101×76 and is offset 5 pixels horizontally.
                            float scale = Math.Min((float)imageArea.Width / thumbnail.Width, (float)imageArea.Height / thumbnail.Height);
                            var size = new Size((int)(thumbnail.Width * scale), (int)(thumbnail.Height * scale));
                            e.Graphics.DrawImage(thumbnail, new Rectangle(imageArea.X + (imageArea.Width - size.Width) / 2, imageArea.Y + (imageArea.Height - size.Height) / 2, size.Width, size.Height));
                        }
                    }
                    var nameArea = new RectangleF(cell.X + 2, imageArea.Bottom + 2, cell.Width - 4, NameHeight);
                    // The name is centred in the 16-pixel row below the image area and cut with an
                    // ellipsis if it is too long.
                    e.Graphics.DrawString(image.Name, Font, textBrush, nameArea, new StringFormat() { Alignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter });
                    if (image.Selected)
                    {
                        // The 2-pixel pen is centred on a rectangle inset by one pixel, so the
                        // frame stays inside the cell.
                        e.Graphics.DrawRectangle(selectPen, Rectangle.Inflate(cell, -1, -1));
                    }
                }
            }
        }

        /// <summary>UIスレッドで実行する</summary>
        private void InvokeOnUI(Action action)
        {
            if (InvokeRequired)
            {
                // This posts without waiting, so a caller on a worker thread returns before the
                // list changes; the list itself is touched only on the UI thread.
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// 破棄時に通知の登録を外す
        /// </summary>
        protected override void OnDisposed(object sender, EventArgs e)
        {
            // Removes all three subscriptions made in the constructor, including the second one
            // that uses NotifyCompleteThumbnailList.
            mainController.NotifyCompleteThumbnailList -= NotifyCompleteThumbnailList;
            mainController.NotifyClearThumbnailList -= NotifyClearThumbnailList;
            mainController.EventChangeThumbnailListFromThumbnailView.Notify -= NotifyCompleteThumbnailList;
            base.OnDisposed(sender, e);
        }
    }
}
