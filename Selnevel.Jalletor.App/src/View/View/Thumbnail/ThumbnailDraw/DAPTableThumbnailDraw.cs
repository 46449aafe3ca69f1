/*
 * Paints one image as one row of the table view and hit-tests that row. Draw first fills the
 * background and draws the border according to focus and selection. It then builds the file-name
 * cell: edit mark, scaled thumbnail, movie overlays, file-type icon and name. Only when the image
 * has a thumbnail does it add the text of the other grid cells. Column x positions are sums of
 * column widths starting at column 1, and most vertical sizes come from the first grid row.
 * SetThumbnailDrawInfo must run before drawing, because it stores thumbnailDrawInfo and builds the
 * rectangles that UpdateThumbnailRect derives and SizeChanged later rebuilds.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View.Thumbnail.Info;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Text;

namespace Selnevel.Jalletor.App.View.View.Thumbnail.ThumbnailDraw
{
    /// <summary>
    /// テーブルサムネイル描画処理を提供するクラスです。
    /// </summary>
    public class DAPTableThumbnailDraw : DAPThumbnailDraw
    {
        /// <summary>
        /// 対象画像：テーブルファイル名テキスト描画(非選択時)の使用フォント
        /// </summary>
        private static readonly List<Font> FileNameFontList = new List<Font>()
        {
            new Font(DefaultFontFamily, 9f, FontStyle.Regular),
            new Font(DefaultFontFamily, 9f, FontStyle.Regular),
            new Font(DefaultFontFamily, 9f, FontStyle.Regular),
            new Font(DefaultFontFamily, 9f, FontStyle.Regular),
            new Font(DefaultFontFamily, 9f, FontStyle.Regular),
            new Font(DefaultFontFamily, 9f, FontStyle.Regular)
        };

        /// <summary>
        /// 対象画像：テーブルファイル名テキスト描画(選択時)の色
        /// </summary>
        private static readonly Color FileNameSelectedColor = Color.FromArgb(240, 240, 240);

        /// <summary>
        /// 対象画像：テーブルファイル名テキスト描画(非選択時)の色
        /// </summary>
        private static readonly Color FileNameNormalColor = Color.FromArgb(240, 240, 240);

        private static readonly StringFormat ExcludeStringFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
        private static readonly Font ExcludeFont = JALLETORUtility.CreateFixedPointFont(new Font(DefaultFontFamily, 10f, FontStyle.Regular), false);
        private static readonly Brush ExcludeSelectedBrush = new SolidBrush(Color.FromArgb(240, 240, 240));
        private static readonly Brush ExcludeNormalBrush = new SolidBrush(Color.FromArgb(240, 240, 240));

        /// <summary>
        /// Width 24 and height 18 give the target size for landscape movie thumbnails in
        /// DrawThumbnailTable. Portrait movies use the same two values swapped.
        /// </summary>
        private readonly Rectangle ImageThumbnailListHRect = new Rectangle(5, 7, 24, 18);
        private readonly Rectangle ImageThumbnailListVRect = new Rectangle(9, 4, 18, 24);

        private List<string> infoValueList = new List<string>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        public DAPTableThumbnailDraw(DAPController mainController) : base(mainController)
        {
            // do nothing
        }

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="image">対象画像</param>
        /// <param name="index">描画位置</param>
        /// <param name="drawThumbnail">サムネイルをを描画するフラグ</param>
        /// <param name="selectPreview">プレビュー起動中か true:起動中/false:未起動中</param>
        public override void Draw(Graphics g, DSFImage image, int index, bool drawThumbnail, bool selectPreview)
        {
            // A null image draws nothing at all, not even the mount background.
            if (image == null)
            {
                return;
            }
            // マウント枠
            mountRect.Width = mainController.tableView.Columns.GetColumnsWidth(DataGridViewElementStates.Displayed);
            // Draw replaces the width and height that UpdateThumbnailRect gave mountRect. The row
            // therefore spans every displayed column and one template row height. Contains and
            // IntersectWith test against this same rectangle.
            mountRect.Height = mainController.tableView.RowTemplate.Height;

            // マウント枠背景
            if (image.Focused)
            {
                // Priority is focus first, then selection, then normal. Selection only counts when
                // neither select-edit mode nor quick-check mode is active, so in those modes a
                // selected, unfocused image gets the normal brush.
                g.FillRectangle(MountFocusBrush, mountRect);
            }
            else if (image.Selected && !DAPLayoutManager.Instance.IsSelectEditMode && !DAPLayoutManager.Instance.IsQuickCheckMode)
            {
                g.FillRectangle(MountSelectBrush, mountRect);
            }
            else
            {
                g.FillRectangle(MountNormalBrush, mountRect);
            }

            // イメージ枠の外枠
            if (image.Focused)
            {
                // Each branch copies mountRect and changes only its size, so the outline stays
                // anchored at the mount's top-left corner. Each state uses its own thickness
                // constant and pen.
                var focusFrameRect = mountRect;
                //高さ・横幅を調整しているのでサイズを明示定義
                focusFrameRect.Size = mountRect.Size.Subtraction(JALLETORConst.ThumbnailFocusOuterBorderThickness);
                g.DrawRectangle(FocusOuterBorderPen, focusFrameRect);
            }
            else if (image.Selected && !DAPLayoutManager.Instance.IsSelectEditMode && !DAPLayoutManager.Instance.IsQuickCheckMode)
            {
                var selectFrameRectSub = mountRect;
                //高さ・横幅を調整しているのでサイズを明示定義
                selectFrameRectSub.Size = mountRect.Size.Subtraction(JALLETORConst.ThumbnailSelectOuterBorderThickness);
                g.DrawRectangle(SelectOuterBorderPen, selectFrameRectSub);
            }
            else
            {
                var normalFrameRectSub = mountRect;
                //高さ・横幅を調整しているのでサイズを明示定義
                normalFrameRectSub.Size = mountRect.Size.Subtraction(JALLETORConst.ThumbnailOuterBorderThickness);
                g.DrawRectangle(NormalOuterBorderPen, normalFrameRectSub);
            }

            // 描画1(サムネイルファイル)
            // →拡張子・ファイル名より順番変更しないこと
            DrawThumbnailTable(g, image);

            // Without a thumbnail, only the background, border and file-name cell are drawn; the
            // other columns' text is skipped.
            if (!image.HasThumbnail)
            {
                return;
            }

            DrawTableView(g, image);
        }

        /// <summary>
        /// 描画1(サムネイルファイル)
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="image">対象画像</param>
        private void DrawThumbnailTable(Graphics g, DSFImage image)
        {
            if (image == null)
            {
                return;
            }
            // Holds either a placeholder bitmap or a private copy of the image's thumbnail.
            // ownsScaledBitmap records which, so only the copy gets disposed.
            Bitmap scaledBitmap = null;
            Bitmap movieFileConvertIcon = null;
            bool ownsScaledBitmap = false;
            // Invalid images, and movies that are not supported, take the placeholder from
            // GetMovieInvalidBitmap. They get no uneditable-movie overlay.
            if (image.IsInvalidImage || (image.IsMovieFile && !image.IsSupportedFile))
            {
                scaledBitmap = GetMovieInvalidBitmap(image, mainController, true);
            }
            else
            {
                scaledBitmap = image.CopyThumbnail();
                ownsScaledBitmap = true;
                // May return null. When not null, it is drawn later over the thumbnail, centred in
                // the row-height square.
                movieFileConvertIcon = DAPThumbnailDraw.GetMovieUneditableBitmap(image, mainController);
            }

            if (scaledBitmap != null)
            {
                // サムネイルのスケール計算
                double resizeThumbnail;
                double width = scaledBitmap.Width;
                double length = scaledBitmap.Height;
                //余白
                int thumbnailOrigin = 6;

                // The longer side is scaled to the row height minus the 6-pixel margin. With row
                // height 40 and a 160x120 bitmap, 120/160 is below 1, so the scale is 34/160 =
                // 0.2125, giving 34x26. A 120x160 bitmap takes the other branch and gives 26x34.
                if (1 <= length / width)
                {
                    resizeThumbnail = (mainController.tableView.Rows[0].Height - thumbnailOrigin) / length;
                }
                else
                {
                    resizeThumbnail = (mainController.tableView.Rows[0].Height - thumbnailOrigin) / width;
                }

                int resizeWidth = 0;
                int resizeHeight = 0;
                // Stills keep their aspect ratio. Movies ignore the computed scale and get a fixed
                // size from ImageThumbnailListHRect passed through ScaleX/ScaleY: 24 wide by 18
                // high when width is at least height (squares included), otherwise 18 by 24.
                if (!image.IsMovieFile)
                {
                    resizeWidth = (int)System.Math.Ceiling(width * resizeThumbnail);
                    resizeHeight = (int)System.Math.Ceiling(length * resizeThumbnail);
                }
                else
                {
                    if (width - length >= 0)
                    {
                        // Hのはず
                        resizeWidth = (int)JALLETORUtility.ScaleX(ImageThumbnailListHRect.Width, JALLETORConst.DefaultDPI);
                        resizeHeight = (int)JALLETORUtility.ScaleY(ImageThumbnailListHRect.Height, JALLETORConst.DefaultDPI);
                    }
                    else
                    {
                        // Vのはず
                        resizeWidth = (int)JALLETORUtility.ScaleX(ImageThumbnailListHRect.Height, JALLETORConst.DefaultDPI);
                        resizeHeight = (int)JALLETORUtility.ScaleY(ImageThumbnailListHRect.Width, JALLETORConst.DefaultDPI);
                    }
                }
                // A Bitmap cannot be created with a zero dimension, so each size is raised to at
                // least 1 pixel. A zero can come from a tiny scale or from the DPI scaling.
                if (resizeWidth == 0)
                {
                    resizeWidth = 1;
                }
                if (resizeHeight == 0)
                {
                    resizeHeight = 1;
                }

                var bm2 = new Bitmap(resizeWidth, resizeHeight);
                // These offsets centre the scaled image inside a square whose side is the row
                // height. With row height 40 and width 34, moveX is (40-34)/2 = 3. The integer
                // division drops half a pixel when the difference is odd.
                int moveX = (mainController.tableView.Rows[0].Height - resizeWidth) / 2;
                int moveY = (mainController.tableView.Rows[0].Height - resizeHeight) / 2;
                //MEMO:下のBMPから画像が取れないので再描画
                using (Graphics gX = Graphics.FromImage(bm2))
                {
                    gX.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    gX.DrawImage(scaledBitmap, 0, 0, bm2.Width, bm2.Height);
                    gX.Dispose();
                }
                // Only the copy from CopyThumbnail is disposed here. By now it has been redrawn
                // into bm2, which is what the rest of the method uses.
                if (ownsScaledBitmap)
                {
                    scaledBitmap.Dispose();
                }

                //ここまでアイコンの生成
                int fileNameIndex = GetFileNameIndex();
                // bmp is one file-name cell: column width by first-row height. Everything below is
                // drawn into it in cell-local coordinates, then blitted once at the column's x
                // position.
                int addWidth = mainController.tableView.Columns[fileNameIndex].Width;

                int addHeight = mainController.tableView.Rows[0].Height;
                var bmp = new Bitmap(addWidth, addHeight);

                // pt.X is the sum of the widths of columns 1 up to the file-name column, plus
                // imageRect.X. Only pt.X is used later; the cell is drawn at y = 0.
                Point pt = this.GetDrawPosition((int)GetFileNameIndex());
                using (Graphics gThum = Graphics.FromImage(bmp))
                {
                    // 描画1
                    gThum.DrawImage(bm2, new Point(GetEditMarkImageSize().Width + moveX, moveY));

                    //サムネイルが横長かどうか判別する旧DPPの設定に習う。
                    bool movieMountH = false;
                    // Square images count as horizontal when choosing between the H and V
                    // movie-list icons.
                    if (bm2.Height <= bm2.Width)
                    {
                        movieMountH = true;
                    }
                    //動画取り込み対応　動画に動画アイコンを描画
                    var bitmapMovieListIcon = GetMovieListMountBitmap(image, movieMountH);
                    // Returns non-null only for supported movies, and then it is a newly created
                    // bitmap. That is why it is disposed right after use. It is drawn on g,
                    // centred in a row-height square after the edit-mark slot.
                    if (bitmapMovieListIcon != null)
                    {
                        var movieFrameRect = new System.Drawing.Rectangle();
                        {
                            movieFrameRect.X = GetEditMarkImageSize().Width + (mainController.tableView.Rows[0].Height - bitmapMovieListIcon.Width) / 2;
                            movieFrameRect.Y = (mainController.tableView.Rows[0].Height - bitmapMovieListIcon.Height) / 2;
                            movieFrameRect.Width = bitmapMovieListIcon.Width;
                            movieFrameRect.Height = bitmapMovieListIcon.Height;
                        }
                        g.DrawImage(bitmapMovieListIcon, movieFrameRect);
                        bitmapMovieListIcon.Dispose();
                    }

                    // Centred the same way as the thumbnail: inside a row-height square that
                    // starts after the edit-mark width.
                    if (movieFileConvertIcon != null)
                    {
                        //制限アリ要素
                        int limitMoveX = (mainController.tableView.Rows[0].Height - movieFileConvertIcon.Width) / 2;
                        int limitMoveY = (mainController.tableView.Rows[0].Height - movieFileConvertIcon.Height) / 2;
                        gThum.DrawImage(movieFileConvertIcon, new Point(GetEditMarkImageSize().Width + limitMoveX, limitMoveY));
                    }
                    Bitmap fileTypeImage = this.GetFileTypeImage(image);
                    // The file-type icon is redrawn at its DPI-scaled size. It is centred
                    // horizontally in a 32-unit scaled slot that begins after the edit-mark slot
                    // and the row-height thumbnail square, and centred vertically by integer
                    // halves of the row and icon heights.
                    if (fileTypeImage != null)
                    {
                        var bitmap = new Bitmap((int)JALLETORUtility.ScaleX(fileTypeImage.Width, JALLETORConst.DefaultDPI), (int)JALLETORUtility.ScaleY(fileTypeImage.Height, JALLETORConst.DefaultDPI));
                        using (Graphics graphics = Graphics.FromImage(bitmap))
                        {
                            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                            graphics.DrawImage(fileTypeImage, 0, 0, bitmap.Width, bitmap.Height);
                            graphics.Dispose();
                        }

                        double num = mainController.tableView.Rows[0].Height / 2 - bitmap.Height / 2;
                        double num2 = (GetFileTypeImageSize().Width - bitmap.Width) / 2;

                        gThum.DrawImage(bitmap, new Point(mainController.tableView.Rows[0].Height + GetEditMarkImageSize().Width + (int)num2, (int)num));
                        bitmap.Dispose();
                    }

                    // 描画4
                    Bitmap editMarkBitmap = GetEditMarkBitmap(image);
                    // The edit mark is copied into a same-size bitmap, then drawn at the cell's
                    // left edge, centred vertically. With row height 40 and a 14-pixel-high mark,
                    // y is (40-14)/2 = 13.
                    if (editMarkBitmap != null)
                    {
                        var bitmapEdit = new Bitmap(editMarkBitmap.Width, editMarkBitmap.Height);
                        using (var graphics = Graphics.FromImage(bitmapEdit))
                        {
                            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                            graphics.DrawImage(editMarkBitmap, 0, 0, bitmapEdit.Width, bitmapEdit.Height);
                            graphics.Dispose();
                        }

                        double num2 = (mainController.tableView.Rows[0].Height - bitmapEdit.Height) / 2.0;
                        gThum.DrawImage(bitmapEdit, new Point(0, (int)num2));
                        bitmapEdit.Dispose();
                    }

                    gThum.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                    // The name's y is half of what remains after subtracting 3 pixels (half the
                    // 6-pixel margin) and the grid font size from the row height. For row height
                    // 40 and font size 9: (40-3-9)/2 = 14.
                    double num3 = (mainController.tableView.Rows[0].Height - thumbnailOrigin / 2 - mainController.tableView.Font.Size) / 2f;
                    // bm2.Width + 2*moveX equals the row height when the difference is even, for
                    // example 34 + 6 = 40. So the text starts after the edit-mark slot, the
                    // thumbnail square and the file-type slot.
                    Point point = new Point(bm2.Width + moveX * 2 + GetFileTypeImageSize().Width + GetEditMarkImageSize().Width, (int)num3);
                    string name = image.Name;
                    var stringFormat = new StringFormat();
                    stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                    int width2 = mainController.tableView.Columns[fileNameIndex].Width - mainController.tableView.Rows[0].Height - GetFileTypeImageSize().Width - GetEditMarkImageSize().Width;
                    // width2 is the space left in the file-name column after the row-height square
                    // and both icon slots. When that is zero or negative, the name is not drawn at
                    // all. Otherwise it is clipped to that width with an ellipsis.
                    if (width2 > 0)
                    {
                        int adjustValue = 4;
                        Font font = mainController.tableView.Font;
                        // The name is drawn on g at the cell's x plus 4 pixels. bmp is drawn over
                        // it afterwards, and a new Bitmap starts transparent, so the name shows
                        // through wherever nothing was painted into bmp.
                        g.DrawString(name, font, Brushes.LightGray, new RectangleF(pt.X + point.X + adjustValue, (float)point.Y, (float)width2, font.Height), stringFormat);
                    }
                    gThum.Dispose();
                }
                g.DrawImage(bmp, new Point(pt.X, 0));
                bmp.Dispose();
                bm2.Dispose();
            }
        }

        /// <summary>
        /// GPSアイコン描画
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="image">対象画像</param>
        protected override void DrawGpsIcon(Graphics g, DSFImage image)
        {
            // Images without the GPS flag, or with no GPS icon configured, draw nothing.
            if (image == null || !image.Gps)
            {
                return;
            }
            Image localImage = this.thumbnailDrawInfo.ImageGPSThumbnail;
            if (localImage == null)
            {
                return;
            }
            Rectangle iconDrawRect = this.infoRect;
            iconDrawRect.Width = localImage.Size.Width;
            iconDrawRect.Height = localImage.Size.Height;

            // Column 4's x position, from GetDrawPosition, is added to infoRect's own origin. The
            // icon keeps its natural size.
            Point point = GetDrawPosition(4);
            iconDrawRect.Offset(point.X, point.Y);

            this.DrawImage(g, localImage, iconDrawRect);
        }

        /// <summary>
        /// レンズ情報アイコン描画
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="image">対象画像</param>
        protected override void DrawLensIcon(Graphics g, DSFImage image)
        {
            if (image == null)
            {
                return;
            }
            // Only the DLO and Normal lens states have icons; every other state returns without
            // drawing. Unlike the GPS icon, the size comes from IconSize rather than from the
            // image.
            Image localImage = image.Lens == DSFLensIconState.Lens_DLO ? this.thumbnailDrawInfo.ImageLensDLOThumbnail
                                 : image.Lens == DSFLensIconState.Lens_Normal ? this.thumbnailDrawInfo.ImageLensNomalThumbnail
                                 : null;
            if (localImage == null)
            {
                return;
            }

            Rectangle iconDrawRect = this.imageRect;
            iconDrawRect.Width = this.thumbnailDrawInfo.IconSize.Width;
            iconDrawRect.Height = this.thumbnailDrawInfo.IconSize.Height;

            Point point = GetDrawPosition(5);
            iconDrawRect.Offset(point.X, point.Y);

            this.DrawImage(g, localImage, iconDrawRect);
        }

        /// <summary>
        /// 編集痕跡描画 DrawInfo
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="image">対象画像</param>
        protected override void DrawEditMark(Graphics g, DSFImage image)
        {
            // Drawn only for images whose recipe has been modified.
            if (image == null || !image.IsRecipeModified)
            {
                return;
            }
            //左下り
            Image localImage = Resources.Thum_Edit_14x14_N;
            if (localImage == null)
            {
                return;
            }

            Rectangle iconDrawRect = this.infoRect;
            iconDrawRect.Width = localImage.Size.Width;
            iconDrawRect.Height = localImage.Size.Height;

            //下方向に余白を取る
            double moveValue_Y = mainController.tableView.Rows[0].Height / 2 - iconDrawRect.Height / 2 - JALLETORConst.ThumbnailOuterBorderThickness;

            // Moves the icon right by one row height plus IconSize.Width, relative to infoRect's
            // origin. The offset does not depend on column widths.
            iconDrawRect.Offset(mainController.tableView.Rows[0].Height + this.thumbnailDrawInfo.IconSize.Width, (int)moveValue_Y);

            this.DrawImage(g, localImage, iconDrawRect);
        }

        /// <summary>
        /// レーティング描画
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="image">対象画像</param>
        protected override void DrawCheckmarkIcon(Graphics g, DSFImage image)
        {
            if (image == null)
            {
                return;
            }
            // Zero or negative means no checkmark and nothing is drawn. Values 1 to 4 pick the
            // matching image, and 5 or more all use ImageCheck5.
            int num = image.Checkmark;
            if (num <= 0)
            {
                return;
            }
            var localImage = num == 1 ? this.thumbnailDrawInfo.ImageCheck1 : 
                num == 2 ? this.thumbnailDrawInfo.ImageCheck2 : 
                num == 3 ? this.thumbnailDrawInfo.ImageCheck3 : 
                num == 4 ? this.thumbnailDrawInfo.ImageCheck4 : 
                num >= 5 ? this.thumbnailDrawInfo.ImageCheck5 : 
                this.thumbnailDrawInfo.ImageCheck1;

            if (localImage == null)
            {
                return;
            }

            Rectangle iconDrawRect = this.imageRect;
            iconDrawRect.Width = localImage.Width;
            iconDrawRect.Height = localImage.Height;

            // The checkmark goes at column 7's x position plus imageRect's origin, at the image's
            // own size.
            Point point = GetDrawPosition(7);
            iconDrawRect.Offset(point.X, point.Y);

            DrawImage(g, localImage, iconDrawRect);
        }

        /// <summary>
        /// 指定したポイントがマウント枠にかぶるかを判定
        /// </summary>
        /// <param name="pt">判定対象座標</param>
        /// <param name="image">対象画像</param>
        /// <returns></returns>
        public override bool Contains(Point pt, DSFImage image)
        {
            // The image argument is ignored. Every image's row is tested against the same
            // mountRect, whose origin is (0,0), so pt must be in row-local coordinates.
            return mountRect.Contains(pt);
        }

        /// <summary>
        /// 指定した四角形がマウント枠と重なっているかを判定
        /// </summary>
        /// <param name="rect">判定対象矩形</param>
        /// <param name="image">対象画像</param>
        /// <returns></returns>
        public override bool IntersectWith(Rectangle rect, DSFImage image)
        {
            // Like Contains, this ignores the image and compares rect with mountRect in row-local
            // coordinates.
            return mountRect.IntersectsWith(rect);
        }

        /// <summary>
        /// サムネイル表示色の再計算を行い、描画矩形を更新
        /// </summary>
        /// <param name="canvasSize">描画キャンパスサイズ</param>
        /// <param name="autoSize">コントロールサイズに合わせて自動的にサイズを変える処理を行う</param>
        /// <param name="autoSizeOrientation">自動リサイズの方向</param>
        public override void SizeChanged(Size canvasSize, bool autoSize, System.Windows.Forms.Orientation autoSizeOrientation)
        {
            // With autoSize off, the rectangles from SetThumbnailDrawInfo or an earlier resize are
            // kept.
            if (!autoSize)
            {
                return;
            }
            // Takes a square on the canvas's shorter side, then shrinks it by the margin on every
            // side. A 200x150 canvas with a 5x5 margin gives (5,5,140,140).
            int num = System.Math.Min(canvasSize.Width, canvasSize.Height);
            this.thumbnailRect = new Rectangle(0, 0, num, num);
            this.thumbnailRect.Inflate(-this.thumbnailDrawInfo.ThumbnailRectMarginSize.Width, -this.thumbnailDrawInfo.ThumbnailRectMarginSize.Height);

            // Vertical orientation narrows the rectangle by the info height. Horizontal
            // orientation makes it taller by the same amount. Any other value leaves it square.
            if (autoSizeOrientation == Orientation.Vertical)
            {
                this.thumbnailRect.Width -= this.thumbnailDrawInfo.InfoSize.Height;
            }
            else if (autoSizeOrientation == Orientation.Horizontal)
            {
                this.thumbnailRect.Height += this.thumbnailDrawInfo.InfoSize.Height;
            }
            this.UpdateThumbnailRect();
        }

        /// <summary>
        /// サムネイル描画に必要な情報を設定する
        /// </summary>
        /// <param name="info">情報</param>
        public override void SetThumbnailDrawInfo(DAPThumbnailDrawInfo info)
        {
            // Must run before Draw or any icon method, since all of them read thumbnailDrawInfo.
            // thumbnailRect starts at the margin and is the image size plus twice the image
            // margin. For a 100x80 image with a 4x4 image margin and a 5x5 margin, that gives
            // (5,5,108,88).
            this.thumbnailDrawInfo = info;
            this.thumbnailRect = new Rectangle(this.thumbnailDrawInfo.ThumbnailRectMarginSize.Width, this.thumbnailDrawInfo.ThumbnailRectMarginSize.Height,
                                               this.thumbnailDrawInfo.ImageSize.Width + this.thumbnailDrawInfo.ImageMarginSize.Width * 2,
                                               this.thumbnailDrawInfo.ImageSize.Height + this.thumbnailDrawInfo.ImageMarginSize.Height * 2);
            this.UpdateThumbnailRect();
        }

        #region Private Method

        /// <summary>
        /// サムネイルサイズから矩形サイズの更新
        /// </summary>
        private void UpdateThumbnailRect()
        {
            // Derived rectangles must be rebuilt whenever thumbnailRect or thumbnailDrawInfo
            // changes, so both public setters end here. mountRect always starts at (0,0) and adds
            // the margin on each side.
            this.mountRect = new Rectangle(0, 0, this.thumbnailRect.Width + this.thumbnailDrawInfo.ThumbnailRectMarginSize.Width * 2,
                                                 this.thumbnailRect.Height + this.thumbnailDrawInfo.ThumbnailRectMarginSize.Height * 2);
            this.imageRect = new Rectangle(this.thumbnailRect.X, this.thumbnailRect.Y, this.thumbnailDrawInfo.ImageSize.Width, this.thumbnailDrawInfo.ImageSize.Height);
            // The horizontal and vertical image rectangles are both plain copies of imageRect.
            this.imageHorizontalRect = new Rectangle(this.imageRect.X, this.imageRect.Y, this.imageRect.Width, this.imageRect.Height);
            this.imageVerticalRect = new Rectangle(this.imageRect.X, this.imageRect.Y, this.imageRect.Width, this.imageRect.Height);
        }

        /// <summary>
        /// テーブル各列のテキスト描画
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="image">対象画像</param>
        private void DrawTableView(Graphics g, DSFImage image)
        {
            // Each cell's text is read from the grid row at the image's position in thumbnailList.
            // So the list and the grid rows must be in the same order.
            if (mainController.thumbnailList == null)
            {
                return;
            }
            var xPoint = 0;
            // Every column's text comes from the drawn image's grid row. When the image is not in
            // the list, FindIndex gives -1 and no text is drawn.
            var index = mainController.thumbnailList.FindIndex((DSFImage t) => t == image);

            // Column 0 is skipped and x starts at 0 from column 1. This matches GetDrawPosition,
            // so text columns line up with the file-name cell.
            for (int i = 1; i < mainController.tableView.Columns.Count; i++)
            {
                if (mainController.thumbnailList.Count != 0 && index != -1)
                {
                    string text = string.Empty;
                    int fileNameIndex = this.GetFileNameIndex();
                    // The file-name column is skipped because DrawThumbnailTable already drew it.
                    // Null cells are skipped too, but xPoint still advances past them.
                    if (i >= 1 && fileNameIndex != i && mainController.tableView.Rows[index].Cells[i].Value != null)
                    {
                        text = mainController.tableView.Rows[index].Cells[i].Value.ToString();

                        Rectangle rect = this.infoRect;
                        rect.Width = mainController.tableView.Columns[i].Width;
                        rect.Height = this.mountRect.Height;
                        rect.X = xPoint;
                        rect.Y = 0;

                        using (StringFormat stringFormat = new StringFormat())
                        {
                            stringFormat.Alignment = StringAlignment.Near;
                            stringFormat.LineAlignment = StringAlignment.Center;
                            stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                            // Every cell uses FileNameSelectedColor, whatever the selection state.
                            // The font is rebuilt from the grid font for each cell drawn.
                            JALLETORUtility.DrawString(g, text, JALLETORUtility.CreateFixedPointFont(mainController.tableView.Font, true), FileNameSelectedColor, rect, stringFormat);
                        }
                    }
                }
                xPoint += mainController.tableView.Columns[i].Width;
            }
        }

        /// <summary>
        /// Point取得
        /// </summary>
        private Point GetDrawPosition(int columIndex)
        {
            // Sums the widths of columns 1 up to but not including columIndex. With widths 30, 100
            // and 50 for columns 1 to 3, index 3 gives 130. An index of 0 or below, or past the
            // last column, sums every column from 1.
            var pointX = 0;
            for (int i = 1; i <= mainController.tableView.Columns.Count - 1; i++)
            {
                if (i == columIndex)
                {
                    break;
                }
                pointX += mainController.tableView.Columns[i].Width;
            }

            // The imageRect origin is added, so positions follow the margin set by
            // SetThumbnailDrawInfo or SizeChanged.
            return new Point(pointX + this.imageRect.X, this.imageRect.Y);
        }

        /// <summary>
        /// ファイル名テキスト列のindex取得
        /// </summary>
        /// <returns></returns>
        private int GetFileNameIndex()
        {
            var value = 0;
            // Looks for the column whose Name equals the text of 260u. When several match, the
            // last one wins; when none match, the result is 0. It scans every column on each call,
            // and DrawThumbnailTable and DrawTableView call it repeatedly.
            for (int i = 0; i <= mainController.tableView.ColumnCount - 1; i++)
            {
                if (mainController.tableView.Columns[i].Name == 260u.ToString())
                {
                    value = i;
                }
            }
            return value;
        }

        /// <summary>
        /// 編集済のアイコン取得
        /// </summary>
        private Bitmap GetEditMarkBitmap(DSFImage image)
        {
            Bitmap retValue = null;

            // Returns the shared resource bitmap, not a copy, and callers do not dispose it.
            // Unmodified images get null.
            if (image.IsRecipeModified)
            {
                retValue = Resources.Thum_Edit_14x14_N;
            }
            return retValue;
        }

        /// <summary>
        /// 編集済のアイコンサイズを取得
        /// </summary>
        /// <returns></returns>
        private Size GetEditMarkImageSize()
        {
            // Gives the width of the slot reserved for the edit mark. Every horizontal offset in
            // the file-name cell includes it, whether or not the mark is drawn.
            var bitmap = Resources.Thum_Edit_14x14_N;
            return new Size(bitmap.Width, bitmap.Height);
        }

        private Bitmap GetFileTypeImage(DSFImage image)
        {
            // The RAW checks come before FileType. A RAW image picks its icon from whether it is
            // DP RAW and whether it has a child, whatever its FileType.
            var localFileType = image.FileType;
            var localIsRawFile = image.IsRawFile;
            var isHave = image.Child != null;
            var isDPRAWFile = image.IsDPRAWFile;

            Bitmap bitmap = null;
            if (localIsRawFile)
            {
                if (isDPRAWFile)
                {
                    if (isHave)
                    {
                        bitmap = Resources.Thum_Data_Type_DPRAW_J_N;
                    }
                    else
                    {
                        bitmap = Resources.Thum_Data_Type_DPRAW_N;
                    }
                }
                else if (isHave)
                {
                    bitmap = Resources.Thum_Data_Type_RJ_N;
                }
                else
                {
                    bitmap = Resources.Thum_Data_Type_RAW_N;
                }
            }
            else if (localFileType == DSFFileType.JPEG)
            {
                bitmap = Resources.Thum_Data_Type_JPEG_N;
            }
            else if (localFileType == DSFFileType.TIFF)
            {
                bitmap = Resources.Thum_Data_Type_TIFF_N;
            }
            else if (localFileType == DSFFileType.MOVIE || localFileType == DSFFileType.MIE_MOVIE)
            {
                // Movies pick a clip icon from the file-break type: all, start, middle or end. Any
                // other break type gets no icon.
                DSFFileBreakType breakType = image.GetFileBreakType();
                if (breakType == DSFFileBreakType.DSF_FILE_BREAK_TYPE_ALL)
                {
                    bitmap = Resources.Thum_Clip_All_N;
                }
                else if (breakType == DSFFileBreakType.DSF_FILE_BREAK_TYPE_START)
                {
                    bitmap = Resources.Thum_Clip_Start_N;
                }
                else if (breakType == DSFFileBreakType.DSF_FILE_BREAK_TYPE_MIDDLE)
                {
                    bitmap = Resources.Thum_Clip_Middle_N;
                }
                else if (breakType == DSFFileBreakType.DSF_FILE_BREAK_TYPE_END)
                {
                    bitmap = Resources.Thum_Clip_End_N;
                }
                else
                {
                    bitmap = null;
                }
            }
            else if (localFileType == DSFFileType.HEIF)
            {
                bitmap = Resources.Thum_Data_Type_HEIF_N;
            }
            else
            {
                bitmap = null;
            }

            return bitmap;
        }

        /// <summary>
        /// 動画関係のアイコン取得
        /// </summary>
        private Bitmap GetMovieListMountBitmap(DSFImage image, bool IsMovieMountH)
        {
            Bitmap scaledBitmap = null;

            if (image == null)
            {
                return scaledBitmap;
            }

            // Invalid images, unsupported still images and all non-movie files return null, so no
            // movie overlay is drawn.
            if (image.IsInvalidImage)
            {
                return scaledBitmap;
            }

            if (image.IsImageFile)
            {
                if (!image.IsSupportedFile)
                {
                    return scaledBitmap;
                }
            }

            if (image.IsMovieFile)
            {
                if (image.IsSupportedFile)
                {
                    // The uni variants are used only when file-break stacking is on and the movie
                    // has a following part. Otherwise the plain H or V icon is chosen by the
                    // orientation the caller passed in.
                    if (DAPLayoutManager.Instance.ThumbnailBarView.IsFileBreakStack && image.NextMovie != null)
                    {
                        if (IsMovieMountH)
                        {
                            scaledBitmap = Resources.Thum_MovieList_H_uni_N;
                        }
                        else
                        {
                            scaledBitmap = Resources.Thum_MovieList_V_uni_N;
                        }
                    }
                    else if (IsMovieMountH)
                    {
                        scaledBitmap = Resources.Thum_MovieList_H_N;
                    }
                    else
                    {
                        scaledBitmap = Resources.Thum_MovieList_V_N;
                    }
                    // The chosen resource is redrawn into a new bitmap at its
                    // ScaledWidth/ScaledHeight. The caller receives, and disposes, that new bitmap
                    // rather than the shared resource.
                    int resizeWidth = scaledBitmap.ScaledWidth();
                    int resizeHeight = scaledBitmap.ScaledHeight();
                    var bm2 = new Bitmap(resizeWidth, resizeHeight);
                    using (Graphics gOrgImg = Graphics.FromImage(bm2))
                    {
                        gOrgImg.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        gOrgImg.DrawImage(scaledBitmap, 0, 0, resizeWidth, resizeHeight);
                        gOrgImg.Dispose();
                    }
                    scaledBitmap = bm2;
                }
            }
            return scaledBitmap;
        }
        //動画取り込み対応

        private Size GetFileTypeImageSize()
        {
            // A 32-by-32 slot passed through ScaleX/ScaleY. It is reserved in every row's layout
            // even when GetFileTypeImage returns null.
            return new Size((int)JALLETORUtility.ScaleX(32, JALLETORConst.DefaultDPI), (int)JALLETORUtility.ScaleY(32, JALLETORConst.DefaultDPI));
        }


        #endregion
    }
}
