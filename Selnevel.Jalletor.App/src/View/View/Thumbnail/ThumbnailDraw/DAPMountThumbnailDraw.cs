/*
 * Paints one thumbnail cell in a mount style: a background whose brush follows focus and
 * selection, inner and outer border rectangles, then the thumbnail, the file name and a fixed
 * sequence of status icons drawn by base-class helpers. Layout lives in inherited rectangles:
 * SetThumbnailDrawInfo or SizeChanged sets thumbnailRect, and UpdateThumbnailRect derives
 * mountRect, imageRect, the horizontal and vertical image areas and infoRect from it, so one of
 * them must run before Draw, Contains or IntersectWith read those rectangles. Rectangles stay in
 * unscaled units and are converted by Scale(JALLETORConst.DefaultDPI) or the DrawScaled helpers
 * when painting and hit-testing. A DEBUG-only routine overlays translucent fills on the layout
 * areas.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View.Thumbnail.Info;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.View.View.Thumbnail.ThumbnailDraw
{
    /// <summary>
    /// マウント型のサムネイル描画クラス
    /// </summary>
    public class DAPMountThumbnailDraw : DAPThumbnailDraw
    {
        /// <summary>
        /// ディフォルトのファイル名フォント
        /// </summary>
        private static readonly List<Font> FileNameFontList = new List<Font>()
        {
            new Font(DefaultFontFamily, 7, FontStyle.Regular),
            new Font(DefaultFontFamily, 8, FontStyle.Regular),
            new Font(DefaultFontFamily, 9, FontStyle.Regular),
            new Font(DefaultFontFamily, 9, FontStyle.Regular),
            new Font(DefaultFontFamily, 9, FontStyle.Regular),
            new Font(DefaultFontFamily, 9, FontStyle.Regular),
        };

        /// <summary>
        /// ファイル名の色(選択中)
        /// </summary>
        private static readonly Color FileNameSelectedColor = Color.FromArgb(240, 240, 240);

        /// <summary>
        /// ファイル名の色(非選択中)
        /// </summary>
        private static readonly Color FileNameNormalColor = Color.FromArgb(240, 240, 240);

        /// <summary>
        /// Exif情報の値リスト
        /// </summary>
        private List<string> infoValueList = new List<string>();

        /// <summary>
        /// コントローラーを指定するコンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラー</param>
        public DAPMountThumbnailDraw(DAPController mainController)
            : base(mainController)
        {
        }

        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="image">描画画像</param>
        /// <param name="index">描画画像インデックス</param>
        /// <param name="selectPreview">選択プレビュー表示フラグ</param>
        /// <param name="drawThumbnail">サムネイル画像描画フラグ</param>
        public override void Draw(Graphics g, DSFImage image, int index, bool drawThumbnail, bool selectPreview)
        {
            // A null image paints nothing at all, not even the mount background.
            if (null == image)
            {
                return;
            }

            // Focus takes priority over selection, and the selection highlight is suppressed in
            // select-edit and quick-check modes, so a selected image there gets the normal brush;
            // the outer-border branch below repeats the same three-way test so fill and border
            // always agree.
            if (image.Focused)
            {
                // フォーカス時の枠
                g.FillRectangle(MountFocusBrush, mountRect.Scale(JALLETORConst.DefaultDPI));
            }
            else if (image.Selected && !DAPLayoutManager.Instance.IsSelectEditMode && !DAPLayoutManager.Instance.IsQuickCheckMode)
            {
                // 選択時(選択編集/クイックチェック以外)の枠
                g.FillRectangle(MountSelectBrush, mountRect.Scale(JALLETORConst.DefaultDPI));
            }
            else
            {
                // 非フォーカス時の枠
                g.FillRectangle(MountNormalBrush, mountRect.Scale(JALLETORConst.DefaultDPI));
            }

            // 内側枠線
            Rectangle rect = mountRect;
            // The inset is one inner thickness on the left and top but two inner thicknesses plus
            // the focus outer thickness off width and height; for example, with inner 1, focus
            // outer 2 and a 100-wide mount, the rectangle starts at X+1 and is 100-(2+2)=96 wide.
            rect = new Rectangle(
                mountRect.X + JALLETORConst.ThumbnailInnerBorderThickness,
                mountRect.Y + JALLETORConst.ThumbnailInnerBorderThickness,
                mountRect.Width - ((JALLETORConst.ThumbnailInnerBorderThickness * 2) + JALLETORConst.ThumbnailFocusOuterBorderThickness),
                mountRect.Height - ((JALLETORConst.ThumbnailInnerBorderThickness * 2) + JALLETORConst.ThumbnailFocusOuterBorderThickness));
            // The inner border is drawn in every state, before the state-specific outer border.
            g.DrawScaledRectangle(NormalInnerBorderPen, rect);

            // Each outer border keeps mountRect's origin and shrinks its size by the thickness
            // belonging to that state, so the focused, selected and normal frames can differ in
            // width.
            if (image.Focused)
            {
                // フォーカス時の外側枠線(マウント形式の場合は幅が異なる)
                Rectangle r = mountRect;
                r.Size = mountRect.Size.Subtraction(JALLETORConst.ThumbnailFocusOuterBorderThickness);
                g.DrawScaledRectangle(FocusOuterBorderPen, r);
            }
            else if (image.Selected && !DAPLayoutManager.Instance.IsSelectEditMode && !DAPLayoutManager.Instance.IsQuickCheckMode)
            {
                // 選択時(選択編集/クイックチェック以外)の外側枠線
                Rectangle r = mountRect;
                r.Size = mountRect.Size.Subtraction(JALLETORConst.ThumbnailSelectOuterBorderThickness);
                g.DrawScaledRectangle(SelectOuterBorderPen, r);
            }
            else
            {
                // 非フォーカス時の外側枠線(マウント形式の場合は幅が異なる)
                Rectangle r = mountRect;
                r.Size = mountRect.Size.Subtraction(JALLETORConst.ThumbnailOuterBorderThickness);
                g.DrawScaledRectangle(NormalOuterBorderPen, r);
            }

            // With drawThumbnail false only the frame is painted; the image, name and icons are
            // skipped.
            if (!drawThumbnail)
            {
                return;
            }

            // サムネイル画像描画
            this.DrawThumbnail(g, image);

            // サムネイル画像が無い場合は、描画しない
            if (!image.HasThumbnail)
            {
                // DrawThumbnail has already run at this point, but the file name and every icon
                // are drawn only when the image has a thumbnail.
                return;
            }

            // ファイル名描画
            this.DrawFileName(g, image);

            // Exif情報描画
            this.DrawInfoValue(g, image);

            // レーティングアイコン描画
            this.DrawRatingIcon(g, image);

            // 選択プレビューアイコン描画
            if (image.Selected)
            {
                // The lambda supplies the preview icon box: top edge of imageRect, right-aligned
                // with one InfoIconSize width left free at the right; with imageRect width 160,
                // preview width 16 and info icon width 16 the offset is 160-16-16=128.
                this.DrawSelectPreviewIcon(g, selectPreview, () =>
                {
                    Rectangle rct = imageRect;
                    rct.Width = thumbnailDrawInfo.ImageSelectPreview.Size.Width;
                    rct.Height = thumbnailDrawInfo.ImageSelectPreview.Size.Height;
                    rct.Offset(imageRect.Width - rct.Width - thumbnailDrawInfo.InfoIconSize.Width, 0);
                    return rct;
                });
            }

            // チェックマークアイコン描画
            this.DrawCheckmarkIcon(g, image);

            // HDRアイコン描画
            this.DrawHDRIcon(g, image);

            // RAW連写モードアイコン描画
            this.DrawRawBurstModeIcon(g, image);

            // RAW動画アイコン描画
            this.DrawRawMovieIcon(g, image);

            // クラウドアイコン描画
            this.DrawCloudIcon(g, image);

            // レシピ付加アイコン描画
            this.DrawAddRecipeIcon(g, image);

            // ピック候補アイコン描画
            this.DrawPinCandidateIcon(g, image);

            // レンズアイコン描画
            this.DrawLensIcon(g, image);

            // GPSアイコン描画
            this.DrawGpsIcon(g, image);

            // ファイル種別を示すアイコン描画
            this.DrawFileTypeIcon(g, image, (img) =>
            {
                // The box for the file-type icon starts at infoRect with the icon's own size.
                Rectangle rct = infoRect;
                rct.Width = img.Size.Width;
                rct.Height = img.Size.Height;

                // Files for which IsMoveFile returns true use the fixed ImageMoveIconPoint; other
                // files sit one GPS icon height below the top of infoRect, the slot the debug
                // overlay marks in blue.
                if (image.IsMoveFile())
                {
                    rct.X = thumbnailDrawInfo.ImageMoveIconPoint.X;
                    rct.Y = thumbnailDrawInfo.ImageMoveIconPoint.Y;
                }
                else
                {
                    rct.Offset(0, thumbnailDrawInfo.ImageGPSThumbnail.Size.Height);
                }

                return rct;
            });

            // 編集不可
            this.DrawMovieUneditableIcon(g, image);

            // 編集済みマーク
            this.DrawEditMark(g, image);
        }

        /// <summary>
        /// ファイル名描画
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="image">DSFImageオブジェクト</param>
        private void DrawFileName(Graphics g, DSFImage image)
        {
            // Same null guard as Draw, so the method stays harmless if called on its own.
            if (null == image)
            {
                return;
            }

            // Size index 0 drops the extension to save room; the same index picks the font from
            // FileNameFontList, whose six entries mean the index must lie between 0 and 5.
            string title = thumbnailDrawInfo.ThumbmailSizeIndex == 0 ? System.IO.Path.GetFileNameWithoutExtension(image.Name) : image.Name;
            // The name box is infoRect narrowed by one info icon width and cut to
            // FileNameAreaHeight.
            Rectangle rect = infoRect;
            rect.Width = rect.Width - thumbnailDrawInfo.InfoIconSize.Width;
            rect.Height = DAPMountThumbnailDrawInfo.FileNameAreaHeight;
            // X is set absolutely, not relative to infoRect: with InfoSize.Width 180,
            // infoRect.Width 180 and info icon width 20, X = (180-(180-40))/2 = 20 and the width
            // is 160.
            rect.X = (thumbnailDrawInfo.InfoSize.Width - (infoRect.Width - (thumbnailDrawInfo.InfoIconSize.Width * 2))) / 2;
            // Moving Y down by infoRect.Height minus FileNameAreaHeight places the name strip at
            // the bottom of the info area.
            rect.Y += infoRect.Height - DAPMountThumbnailDrawInfo.FileNameAreaHeight;
            using (StringFormat stringFormat = new StringFormat())
            {
                // Centered on both axes, and a name too long for the box is cut with an ellipsis
                // instead of wrapping or overflowing.
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.LineAlignment = StringAlignment.Center;
                stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                // FileNameSelectedColor and FileNameNormalColor hold the same value, so selection
                // does not change the text color.
                g.DrawScaledString(title, FileNameFontList[thumbnailDrawInfo.ThumbmailSizeIndex].CreateFixedPointFont(false), image.Selected ? FileNameSelectedColor : FileNameNormalColor, rect, stringFormat);
            }
        }

        /// <summary>
        /// ポイントと描画範囲が交差しているか
        /// </summary>
        /// <param name="pt">座標</param>
        /// <param name="image">DSFImageオブジェクト</param>
        /// <returns>true:含む, false:含まない</returns>
        public override bool Contains(Point pt, DSFImage image)
        {
            // Hit-testing uses the whole scaled mount rectangle, borders included; the image
            // argument is not consulted.
            return mountRect.Scale(JALLETORConst.DefaultDPI).Contains(pt);
        }

        /// <summary>
        /// 矩形と描画範囲が交差しているか
        /// </summary>
        /// <param name="rect">矩形</param>
        /// <param name="image">DSFImageオブジェクト</param>
        /// <returns>true:交差している, false:交差していない</returns>
        public override bool IntersectWith(Rectangle rect, DSFImage image)
        {
            // Same area as Contains, so a drag rectangle touching only the border still counts as
            // intersecting.
            return mountRect.Scale(JALLETORConst.DefaultDPI).IntersectsWith(rect);
        }

        /// <summary>
        /// Canvasサイズが変更された際の処理
        /// </summary>
        /// <param name="canvasSize">Canvasサイズ</param>
        /// <param name="autoSize">自動サイズフラグ</param>
        /// <param name="autoSizeOrientation">自動サイズ方向</param>
        public override void SizeChanged(Size canvasSize, bool autoSize, Orientation autoSizeOrientation)
        {
            // Without auto-size, the layout last built by SetThumbnailDrawInfo is kept unchanged.
            if (!autoSize)
            {
                // 自動サイズ調整でない場合は、処理なし
                return;
            }

            // The canvas size is divided by the scale factor so the layout works in unscaled
            // units, which Scale(JALLETORConst.DefaultDPI) converts back when painting.
            SizeF scale = JALLETORUtility.GetScaleFactor();

            // サムネイル1コマを描くのに使用できる最大サイズ。
            // Canvasに最大限表示するには、この値を使う。
            Size oneImageCanvasDrawSize = new Size((int)(canvasSize.Width / scale.Width), (int)(canvasSize.Height / scale.Height));

            // The cell is a square sized by the smaller canvas side, then inset by the margin on
            // every side; for a 300x200 canvas at scale 1.25 the working size is 240x160, so size
            // is 160 and an 8x8 margin gives thumbnailRect (8, 8, 144, 144).
            int size = Math.Min(oneImageCanvasDrawSize.Width, oneImageCanvasDrawSize.Height);
            thumbnailRect = new Rectangle(0, 0, size, size);
            thumbnailRect.Inflate(-thumbnailDrawInfo.ThumbnailRectMarginSize.Width, -thumbnailDrawInfo.ThumbnailRectMarginSize.Height);

            // Vertical orientation narrows the square by the info strip height, horizontal makes
            // it taller by that height, and any other value leaves it square.
            if (autoSizeOrientation == Orientation.Vertical)
            {
                thumbnailRect.Width -= thumbnailDrawInfo.InfoSize.Height;
            }
            else if (autoSizeOrientation == Orientation.Horizontal)
            {
                thumbnailRect.Height += thumbnailDrawInfo.InfoSize.Height;
            }

            // 更新
            this.UpdateThumbnailRect();
        }

        /// <summary>
        /// サムネイル情報を設定
        /// </summary>
        /// <param name="info">DAPThumbnailDrawInfoサブクラスオブジェクト</param>
        public override void SetThumbnailDrawInfo(DAPThumbnailDrawInfo info)
        {
            // The info object is stored first because the rectangle below and UpdateThumbnailRect
            // both read it.
            thumbnailDrawInfo = info;

            // thumbnailRect sits at the margin offset and holds the image plus its margin on both
            // sides, with the info strip added beneath in the height.
            thumbnailRect = new Rectangle(
                thumbnailDrawInfo.ThumbnailRectMarginSize.Width,
                thumbnailDrawInfo.ThumbnailRectMarginSize.Height,
                thumbnailDrawInfo.ImageSize.Width + (thumbnailDrawInfo.ImageMarginSize.Width * 2),
                thumbnailDrawInfo.ImageSize.Height + (thumbnailDrawInfo.ImageMarginSize.Height * 2) + thumbnailDrawInfo.InfoSize.Height);

            // 更新
            this.UpdateThumbnailRect();
        }

        /// <summary>
        /// サムネイル描画領域を更新
        /// </summary>
        private void UpdateThumbnailRect()
        {
            // 画像、スペース、情報を考慮して作る必要がある
            mountRect = new Rectangle(0, 0, thumbnailRect.Width + (thumbnailDrawInfo.ThumbnailRectMarginSize.Width * 2), thumbnailRect.Height + (thumbnailDrawInfo.ThumbnailRectMarginSize.Height * 2));
            // mountRect, set just above, adds the margin again on both sides, so thumbnailRect (8,
            // 8, 144, 144) with an 8x8 margin gives a 160x160 mount; imageRect is the image size
            // placed one image margin inside thumbnailRect.
            imageRect = new Rectangle(
                thumbnailRect.X + thumbnailDrawInfo.ImageMarginSize.Width,
                thumbnailRect.Y + thumbnailDrawInfo.ImageMarginSize.Height,
                thumbnailDrawInfo.ImageSize.Width,
                thumbnailDrawInfo.ImageSize.Height);
            // The horizontal area trims one icon height from the top and bottom of imageRect; the
            // debug overlay uses it for thumbnails whose height does not exceed their width.
            imageHorizontalRect = new Rectangle(
                imageRect.X,
                imageRect.Y + thumbnailDrawInfo.IconSize.Height,
                imageRect.Width,
                imageRect.Height - (thumbnailDrawInfo.IconSize.Height * 2));
            // The vertical area trims one icon width from each side of imageRect instead, for
            // thumbnails taller than wide.
            imageVerticalRect = new Rectangle(
                imageRect.X + thumbnailDrawInfo.IconSize.Width,
                imageRect.Y,
                imageRect.Width - (thumbnailDrawInfo.IconSize.Width * 2),
                imageRect.Height);
            // infoRect spans thumbnailRect's width and starts one image margin below the bottom of
            // imageRect, so the info strip follows the image.
            infoRect = new Rectangle(
                thumbnailRect.X,
                imageRect.Bottom + thumbnailDrawInfo.ImageMarginSize.Height,
                thumbnailRect.Width,
                thumbnailDrawInfo.InfoSize.Height);
        }

        /// <summary>
        /// デバッグ情報描画用
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="image">描画画像</param>
        /// <param name="drawThumbnail">サムネイル描画するか</param>
        [Conditional("DEBUG")]
        private void DebugDraw(Graphics g, DSFImage image, bool drawThumbnail)
        {
            // Exits under the same conditions that stop Draw before the icons, so the overlay
            // matches what is actually drawn.
            if (!drawThumbnail || !image.HasThumbnail)
            {
                return;
            }

            // 画像
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(128, Color.White)))
            {
                Rectangle rct = Rectangle.Empty;
                // A square thumbnail counts as landscape here because of the <= comparison.
                if (image.ThumbnailSize.Height <= image.ThumbnailSize.Width)
                {
                    rct = imageHorizontalRect;
                }
                else
                {
                    rct = imageVerticalRect;
                }

                g.FillRectangle(brush, rct.Scale(JALLETORConst.DefaultDPI));
            }

            // 情報(前半)
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(128, Color.SpringGreen)))
            {
                Rectangle rct = infoRect;
                // The upper half of the info strip is filled across its full width.
                rct.Height = rct.Height / 2;
                g.FillRectangle(brush, rct.Scale(JALLETORConst.DefaultDPI));
            }

            // 情報(後半)
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(128, Color.Yellow)))
            {
                Rectangle rct = infoRect;
                // The lower half is inset by one image margin plus one icon width on each side,
                // the band between the corner icons.
                rct.Width = rct.Width - ((thumbnailDrawInfo.ImageMarginSize.Width + thumbnailDrawInfo.IconSize.Width) * 2);
                rct.Height = rct.Height / 2;
                rct.X = thumbnailDrawInfo.ImageMarginSize.Width + thumbnailDrawInfo.IconSize.Width;
                rct.Y += rct.Height;
                g.FillRectangle(brush, rct.Scale(JALLETORConst.DefaultDPI));
            }

            // 画像下側右Exif
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(128, Color.Cyan)))
            {
                // This and the next three blocks mark the four icon-sized corner slots of
                // imageRect; this one is bottom-right, offset by the image size minus one icon
                // size on each axis.
                Rectangle rct = imageRect;
                rct.Width = thumbnailDrawInfo.IconSize.Width;
                rct.Height = thumbnailDrawInfo.IconSize.Height;
                rct.Offset(imageRect.Width - thumbnailDrawInfo.IconSize.Width, imageRect.Height - thumbnailDrawInfo.IconSize.Height);
                g.FillRectangle(brush, rct.Scale(JALLETORConst.DefaultDPI));
            }

            // 画像上側左Exif
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(128, Color.Magenta)))
            {
                Rectangle rct = imageRect;
                rct.Width = thumbnailDrawInfo.IconSize.Width;
                rct.Height = thumbnailDrawInfo.IconSize.Height;
                g.FillRectangle(brush, rct.Scale(JALLETORConst.DefaultDPI));
            }

            // 画像上側右Exif
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(128, Color.Green)))
            {
                Rectangle rct = imageRect;
                rct.Width = thumbnailDrawInfo.IconSize.Width;
                rct.Height = thumbnailDrawInfo.IconSize.Height;
                // Top-right: X moves by the image width minus one icon width.
                rct.X += imageRect.Width - rct.Width;
                g.FillRectangle(brush, rct.Scale(JALLETORConst.DefaultDPI));
            }

            // 画像下側左Exif
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(128, Color.Pink)))
            {
                Rectangle rct = imageRect;
                rct.Width = thumbnailDrawInfo.IconSize.Width;
                rct.Height = thumbnailDrawInfo.IconSize.Height;
                // Bottom-left: only Y moves, by the image height minus one icon height.
                rct.Offset(0, imageRect.Height - thumbnailDrawInfo.IconSize.Height);
                g.FillRectangle(brush, rct.Scale(JALLETORConst.DefaultDPI));
            }

            // ファイル種別アイコン枠
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(128, Color.Blue)))
            {
                // Same slot the file-type lambda in Draw uses for non-moved files, one GPS icon
                // height below the top of infoRect.
                Rectangle rct = infoRect;
                rct.Width = thumbnailDrawInfo.ImageGPSThumbnail.Size.Width;
                rct.Height = thumbnailDrawInfo.ImageGPSThumbnail.Size.Height;
                rct.Offset(0, thumbnailDrawInfo.ImageGPSThumbnail.Size.Height);
                g.FillRectangle(brush, rct.Scale(JALLETORConst.DefaultDPI));
            }

            // 編集済みマーク枠
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(128, Color.SkyBlue)))
            {
                Rectangle rct = infoRect;
                rct.Width = thumbnailDrawInfo.ImageEdit.Size.Width;
                rct.Height = thumbnailDrawInfo.ImageEdit.Size.Height;
                // The edit-mark box is right-aligned at the top of the info strip.
                rct.Offset(infoRect.Width - thumbnailDrawInfo.ImageEdit.Width, 0);
                g.FillRectangle(brush, rct.Scale(JALLETORConst.DefaultDPI));
            }
        }
    }
}
