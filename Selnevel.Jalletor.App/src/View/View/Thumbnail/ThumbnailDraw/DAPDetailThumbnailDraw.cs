/*
 * Paints one thumbnail tile ("mount") in the detail layout: a background and borders, the image, a
 * luminance histogram, the file name, a column of shooting-information values and a set of status
 * icons. SetThumbnailDrawInfo (fixed size) or SizeChanged (auto size) computes the layout
 * rectangles through UpdateThumbnailRect. Draw and the hit tests then read those shared
 * rectangles, so one of the two must run before drawing. Rectangles are kept in 96-dpi layout
 * units and are scaled by JALLETORUtility.DPI only when painting or hit testing.
 * ThumbmailSizeIndex selects entries from the six-entry font and row-count tables, so it must stay
 * within 0 to 5.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View.Thumbnail.Info;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using DAPStrings.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DPPMWare = Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.App.View.View.Thumbnail.ThumbnailDraw
{
    /// <summary>
    /// サムネイル詳細表示のマウント表示クラス
    /// </summary>
    public class DAPDetailThumbnailDraw : DAPThumbnailDraw
    {
        #region フィールド

        /// <summary>
        /// ファイル名表示のフォント
        /// </summary>
        private static readonly List<Font> FileNameFontList = new List<Font>
        {
            /*                                          Font                Pt Unit Style               */
            new Font(DefaultFontFamily,                                     7, FontStyle.Regular),      /* インデックス0 */
            new Font(DefaultFontFamily,                                     8, FontStyle.Regular),      /* インデックス1 */
            new Font(DefaultFontFamily,                                     9, FontStyle.Regular),      /* インデックス2 */
            new Font(DefaultFontFamily,                                     9, FontStyle.Regular),      /* インデックス3 */
            new Font(DefaultFontFamily,                                     9, FontStyle.Regular),      /* インデックス4 */
            new Font(DefaultFontFamily,                                     9, FontStyle.Regular),      /* インデックス5 */
        };

        /// <summary>
        /// ファイル名表示の文字列色 (選択状態)
        /// </summary>
        private static readonly Color FileNameSelectedColor = Color.FromArgb(240, 240, 240);

        /// <summary>
        /// ファイル名表示の文字列色 (非選択状態)
        /// </summary>
        private static readonly Color FileNameNormalColor = Color.FromArgb(240, 240, 240);

        /// <summary>
        /// 撮影情報表示の文字列描画形式
        /// </summary>
        private static readonly StringFormat ExifInfoStringFormat = new StringFormat
        {
            Alignment = StringAlignment.Near,
            LineAlignment = StringAlignment.Center,
            Trimming = StringTrimming.EllipsisCharacter,
            FormatFlags = StringFormatFlags.NoWrap,
        };

        /// <summary>
        /// 撮影情報表示のフォント
        /// </summary>
        private static readonly List<Font> ExifInfoFont = new List<Font>
        {
            /*          Font           Pt Unit Style    */
            new Font(DefaultFontFamily, 7, FontStyle.Regular),      /* インデックス0 */
            new Font(DefaultFontFamily, 8, FontStyle.Regular),      /* インデックス1 */
            new Font(DefaultFontFamily, 9, FontStyle.Regular),      /* インデックス2 */
            new Font(DefaultFontFamily, 10, FontStyle.Regular),     /* インデックス3 */
            new Font(DefaultFontFamily, 11, FontStyle.Regular),     /* インデックス4 */
            new Font(DefaultFontFamily, 12, FontStyle.Regular),     /* インデックス5 */
        };

        /// <summary>
        /// 撮影情報表示の表示項目数の最大値
        /// </summary>
        private static readonly List<int> ExifInfoMaxItemCount = new List<int>
        {
            /*   項目数  */
            5,   /* インデックス0 */
            7,   /* インデックス1 */
            8,   /* インデックス2 */
            11,  /* インデックス3 */
            14,  /* インデックス4 */
            15,  /* インデックス5 */
        };

        /// <summary> 撮影情報エリアのオフセット(高さ) </summary>
        private static readonly int ExifInfoHeightOffset = 1;

        /// <summary>
        /// 撮影情報表示の文字列色 (選択状態)
        /// </summary>
        private static readonly Color ExifInfoSelectedColor = Color.FromArgb(240, 240, 240);

        /// <summary>
        /// 撮影情報表示の文字列色 (非選択状態)
        /// </summary>
        private static readonly Color ExifInfoNormalColor = Color.FromArgb(240, 240, 240);

        /// <summary> カラースペース項目のプロパティID </summary>
        private const uint ColorSpaceItemPropertyId = 0x10200;

        /// <summary> カラースペース値のプロパティID </summary>
        private const uint ColorSpaceValuePropertyId = 0x10202;

        /// <summary> カメラ付けレシピ適用状態のプロパティID </summary>
        private const uint CameraRecipeStatePropertyId = 0x80010250;

        /// <summary> レシピシート処理状態のプロパティID </summary>
        private const uint RecipeSheetProcessPropertyId = 0x10250;

        /// <summary>
        /// ヒストグラムエリアの矩形情報
        /// </summary>
        private Rectangle histogramRect = Rectangle.Empty;

        /// <summary>
        /// アイコンエリアの矩形情報
        /// </summary>
        private Rectangle iconRect = Rectangle.Empty;

        /// <summary>
        /// 撮影情報エリアの矩形情報
        /// </summary>
        private Rectangle exifRect = Rectangle.Empty;

        #endregion フィールド

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラー</param>
        public DAPDetailThumbnailDraw(DAPController mainController) : base(mainController)
        {
        }

        #endregion コンストラクタ

        #region パブリックメソッド

        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="g">グラフィックオブジェクト</param>
        /// <param name="image">DSFイメージ</param>
        /// <param name="index">リスト上の該当インデックス</param>
        /// <param name="drawThumbnail">サムネイル画像とファイル名を描画するか</param>
        /// <param name="selectPreview">選択確認マークを表示するか</param>
        public override void Draw(Graphics g, DSFImage image, int index, bool drawThumbnail, bool selectPreview)
        {
            // A null image paints nothing, not even the mount background.
            if (image == null)
            {
                return;
            }

            // マウント
            if (image.Focused)
            {
                // Focus takes priority over selection. The mount rectangle is held in layout units
                // and is scaled to the current DPI only here, at fill time.
                g.FillRectangle(MountFocusBrush, mountRect.Scale(JALLETORUtility.DPI));
            }
            else if (image.Selected && (!DAPLayoutManager.Instance.IsSelectEditMode) && (!DAPLayoutManager.Instance.IsQuickCheckMode))
            {
                // A selected image gets the selection brush only outside select-edit and
                // quick-check modes. In either mode, a selected image that is not focused is
                // painted like a normal one.
                g.FillRectangle(MountSelectBrush, mountRect.Scale(JALLETORUtility.DPI));
            }
            else
            {
                // Neither focused nor shown as selected, so the plain background is used.
                g.FillRectangle(MountNormalBrush, mountRect.Scale(JALLETORUtility.DPI));
            }

            // マウント境界
            var innerBorderRect = new Rectangle(
                mountRect.X + JALLETORConst.ThumbnailInnerBorderThickness,
                mountRect.Y + JALLETORConst.ThumbnailInnerBorderThickness,
                mountRect.Width - ((JALLETORConst.ThumbnailInnerBorderThickness * 2) + JALLETORConst.ThumbnailFocusOuterBorderThickness),
                mountRect.Height - ((JALLETORConst.ThumbnailInnerBorderThickness * 2) + JALLETORConst.ThumbnailFocusOuterBorderThickness)
            );
            // The inner border is inset by the inner thickness at left and top. It is shrunk by
            // twice that thickness plus the focus outer thickness, so its right and bottom edges
            // stay clear of the widest outer border. For example, a mount of (0,0,200,100) with
            // inner thickness 1 and focus thickness 2 gives (1,1,196,96).
            innerBorderRect.DrawScaledRectangle(g, NormalInnerBorderPen);
            // A vertical divider between the image column and the information columns. It sits one
            // horizontal image margin right of imageRect and spans the inner border's full height.
            g.DrawScaledLine(
                NormalInnerBorderPen,
                new Point(imageRect.Right + thumbnailDrawInfo.ImageMarginSize.Width, innerBorderRect.Top),
                new Point(imageRect.Right + thumbnailDrawInfo.ImageMarginSize.Width, innerBorderRect.Bottom));

            // The outer border follows the same priority as the fill: focus first, then selection
            // (outside the two modes), else normal. Each pen's rectangle shrinks by that pen's own
            // thickness, so the stroke stays inside the mount.
            if (image.Focused)
            {
                Rectangle rect = mountRect;
                // For example, a 200x100 mount with a focus thickness of 2 draws a 198x98
                // rectangle from the mount origin.
                rect.Size = mountRect.Size.Subtraction(JALLETORConst.ThumbnailFocusOuterBorderThickness);
                rect.DrawScaledRectangle(g, FocusOuterBorderPen);
            }
            else if (image.Selected && (!DAPLayoutManager.Instance.IsSelectEditMode) && (!DAPLayoutManager.Instance.IsQuickCheckMode))
            {
                Rectangle rect = mountRect;
                rect.Size = mountRect.Size.Subtraction(JALLETORConst.ThumbnailSelectOuterBorderThickness);
                rect.DrawScaledRectangle(g, SelectOuterBorderPen);
            }
            else
            {
                Rectangle rect = mountRect;
                rect.Size = mountRect.Size.Subtraction(JALLETORConst.ThumbnailOuterBorderThickness);
                rect.DrawScaledRectangle(g, NormalOuterBorderPen);
            }

            // Without drawThumbnail only the mount and its borders are painted; the image,
            // histogram, text and icons are left out.
            if (!drawThumbnail)
            {
                return;
            }

            // サムネイル画像
            DrawThumbnail(g, image);

            // ヒストグラム
            DrawHistogram(g, image);

            // The image and histogram are drawn whenever drawThumbnail is set. The file name,
            // shooting information and every icon wait until a thumbnail exists. The icon calls
            // run in this order, so where their areas overlap a later icon paints over an earlier
            // one.
            if (image.HasThumbnail)
            {
                // ファイル名
                DrawFileName(g, image);

                // レンズアイコン
                DrawLensIcon(g, image);

                // GPSアイコン
                DrawGpsIcon(g, image);

                // 撮影情報
                DrawExifInfo(g, image);

                // The select-preview icon only appears for selected images. Its placement is
                // supplied as a callback, and the selectPreview flag is passed through unchanged.
                if (image.Selected)
                {
                    DrawSelectPreviewIcon(
                       g,
                       selectPreview,
                       () =>
                       {
                           // Places the preview icon at the top of the image area, right-aligned
                           // but pulled left by one info icon width. For example, imageRect
                           // (10,10,160,120), a 24x24 preview and an info icon width of 16 give
                           // (10+(160-24)-16, 10) = (130,10,24,24).
                           Rectangle rect = imageRect;
                           rect.Width = (int)thumbnailDrawInfo.ImageSelectPreview.Size.Width;
                           rect.Height = (int)thumbnailDrawInfo.ImageSelectPreview.Size.Height;
                           rect.Offset((imageRect.Width - rect.Width) - thumbnailDrawInfo.InfoIconSize.Width, 0);
                           return rect;
                       });
                }

                // チェックマークアイコン
                DrawCheckmarkIcon(g, image);

                // HDRアイコン
                DrawHDRIcon(g, image);

                // RAW連続撮影 / RAWアングル補正アイコン
                DrawRawBurstModeIcon(g, image);

                // RAW動画アイコン
                DrawRawMovieIcon(g, image);

                // クラウドアイコン
                DrawCloudIcon(g, image);

                // レシピ付与済みアイコン
                DrawAddRecipeIcon(g, image);

                // ピン留め候補アイコン
                DrawPinCandidateIcon(g, image);

                // 情報表示
                DrawInfoValue(g, image);

                // レーティングアイコン
                DrawRatingIcon(g, image);

                // ファイル種別アイコン
                DrawFileTypeIcon(
                     g, 
                     image,
                     (img) =>
                     {
                         // The file type icon takes its size from the image that DrawFileTypeIcon
                         // passes in, starting from the information area origin.
                         Rectangle rect = infoRect;
                         rect.Width = img.Size.Width;
                         rect.Height = img.Size.Height;

                         // When IsMoveFile is true, the icon goes to the fixed ImageMoveIconPoint
                         // in absolute layout coordinates. Otherwise it stays in the information
                         // area, shifted down by the GPS icon's height so the two do not overlap.
                         if (image.IsMoveFile())
                         {
                             rect.X = thumbnailDrawInfo.ImageMoveIconPoint.X;
                             rect.Y = thumbnailDrawInfo.ImageMoveIconPoint.Y;
                         } 
                         else
                         {
                             // For example, infoRect at (4,140) and a GPS icon height of 16 put
                             // this icon at (4,156).
                             rect.Offset(0, thumbnailDrawInfo.ImageGPSThumbnail.Size.Height);
                         }
                         return rect;
                     });

                // 動画編集できないアイコン表示
                DrawMovieUneditableIcon(g, image);

                // 編集マーク(ペン)
                DrawEditMark(g, image);
            }
        }

        /// <summary>
        /// ファイル名を描画
        /// </summary>
        /// <param name="g">グラフィックオブジェクト</param>
        /// <param name="image">DSFイメージ</param>
        private void DrawFileName(Graphics g, DSFImage image)
        {
            // Nothing to label without an image.
            if (image == null)
            {
                return;
            }

            // ファイル名のみ指定時は拡張子分を削る
            string fileName = (thumbnailDrawInfo.ThumbmailSizeIndex == 0) ? Path.GetFileNameWithoutExtension(image.Name) : image.Name;

            // The band is one info icon narrower than the information area, e.g. 160 - 16 = 144.
            // Its X is then replaced by (InfoSize.Width - (infoRect.Width - 2 * icon width)) / 2,
            // which does not depend on infoRect.X. For example, (160 - (160 - 32)) / 2 = 16.
            Rectangle rect = infoRect;
            int infoWidth = rect.Width - thumbnailDrawInfo.InfoIconSize.Width;
            rect.Width = infoWidth;

            // 仕様は決まっていない内部仕様
            rect.Height = Info.DAPMountThumbnailDrawInfo.FileNameAreaHeight;

            // 情報エリアの末尾に描画する
            rect.X = ((thumbnailDrawInfo.InfoSize.Width - (infoRect.Width - (thumbnailDrawInfo.InfoIconSize.Width * 2))) / 2);
            // Moves the band down to the bottom of the information area. With infoRect.Y 140,
            // height 40 and band height 14, Y becomes 166 and the band ends at 180, which equals
            // infoRect.Bottom.
            rect.Y += infoRect.Height - Info.DAPMountThumbnailDrawInfo.FileNameAreaHeight;

            // The format is created per call and disposed after drawing. The name is centred both
            // ways and trimmed with an ellipsis when it does not fit the band.
            using (var strFormat = new StringFormat())
            {
                strFormat.Alignment = StringAlignment.Center;
                strFormat.LineAlignment = StringAlignment.Center;
                strFormat.Trimming = StringTrimming.EllipsisCharacter;

                // The font comes from FileNameFontList by size index; an index outside 0 to 5
                // makes the List indexer throw ArgumentOutOfRangeException. The colour follows the
                // selection state.
                g.DrawScaledString(
                    fileName,
                    FileNameFontList[thumbnailDrawInfo.ThumbmailSizeIndex].CreateFixedPointFont(),
                    image.Selected ? FileNameSelectedColor : FileNameNormalColor,
                    rect,
                    strFormat);
            }
        }

        /// <summary>
        /// ヒストグラムを描画
        /// </summary>
        /// <param name="g">グラフィックオブジェクト</param>
        /// <param name="image">DSFイメージ</param>
        private void DrawHistogram(Graphics g, DSFImage image)
        {
            // Unsupported files, invalid images and null images get no histogram at all.
            if (image == null || !image.IsSupportedFile || image.IsInvalidImage) // ヒストグラムデータが不正のとき、ヒストグラムを非表示にする
            {
                return;
            }

            // ヒストグラムデータはファイル毎に差があるためサイズを更新する
            if (image.HasThumbnail)
            {
                // 最大値はヒストグラムデータサイズ固定
                var size = new Size(
                    (histogramRect.Width <= 256) ? histogramRect.Width : 256,
                    (histogramRect.Height <= 256) ? histogramRect.Height : 256);

                // Histogram data is requested at the drawing area's size, with each side capped at
                // 256, e.g. a 300x80 area asks for 256x80. This runs on every draw of an image
                // that has a thumbnail, so the data follows the current histogramRect.
                image.SetHistogramDataY(size);
            }

            // Without luminance data nothing is drawn, and a null bitmap from the builder is
            // skipped as well.
            if (image.HistogramY != null)
            {
                // The bitmap is built at the capped height, stretched into the DPI-scaled
                // histogramRect by DrawImage, and disposed after each draw.
                using (Bitmap bitmap = DSFUtility.CreateYHistogram(
                    image.HistogramY,                                               // ヒストグラムデータ（Y)
                    (histogramRect.Height <= 256) ? histogramRect.Height : 256))    // 描画サイズ
                {
                    if (bitmap != null)
                    {
                        g.DrawImage(bitmap, histogramRect.Scale(JALLETORUtility.DPI));
                    }
                }
            }
        }

        /// <summary>
        /// Exif情報を描画
        /// </summary>
        /// <param name="g">グラフィックオブジェクト</param>
        /// <param name="image">DSFイメージ</param>
        private void DrawExifInfo(Graphics g, DSFImage image)
        {
            // Nothing to describe without an image.
            if (image == null)
            {
                return;
            }

            // Name/value pairs are collected first, then drawn in a second pass that applies the
            // per-size row limit.
            List<KeyValuePair<string, string>> exifList = new List<KeyValuePair<string, string>>();

            // The items to show come from the PreviewPropatyShowItemThumbnail application setting.
            // They are converted from group IDs to property IDs before the text manager builds the
            // display list.
            List<uint> idList = Properties.Settings.Default.PreviewPropatyShowItemThumbnail.GetSettingsExifIdList();
            List<DAPRecipeTextManager.DAPRecipeDisplayText> list = new List<DAPRecipeTextManager.DAPRecipeDisplayText>();

            DSFRecipe recipe;
            // The recipe is read through an out parameter and wrapped with the image in a
            // DAPRecipeTextManager, which produces one display entry per property.
            image.GetRecipe(out recipe);
            DAPRecipeTextManager recipeObj = new DAPRecipeTextManager(recipe, image);

            // 最大のサイズで取得
            list = recipeObj.CreateDisplayTextListEx(DAPRecipeTextManager.ConvertPropertyGroupIDToPropertyID(idList), image);

            // Each entry becomes one pair. The colour-space entry gets a composed value, and every
            // other entry keeps its DisplayText unchanged.
            for (int i = 0; i < list.Count; i++)
            {
                string name = string.Empty;
                string displayText = string.Empty;
                string text = string.Empty;
                // The colour-space entry joins a colour-space text with the entry's own
                // DisplayText, unless a fallback applies.
                if (list[i].PropertyID == ColorSpaceItemPropertyId)
                {
                    // カラースペース
                    if (image != null)
                    {
                        // If the read fails, displayText stays empty, which later routes this
                        // entry to the LOCAL0782 text.
                        uint value = UInt32.MaxValue;
                        uint error = image.GetPropertyDataWithID<uint>(ColorSpaceValuePropertyId, out value);
                        // On a successful read, a camera recipe state of 1 selects LOCAL1445.
                        // Otherwise the value is looked up in ColorSpaceString, and a null or
                        // empty result falls through to the LOCAL0782 branch below.
                        if (DPPMWare.IsOK(error))
                        {
                            uint provisionExecuted = 0;
                            // The status of this read is not checked. provisionExecuted starts at
                            // 0, so a read that leaves it at 0 counts as not applied.
                            image.GetPropertyDataWithID<uint>(CameraRecipeStatePropertyId, out provisionExecuted);
                            if (provisionExecuted == 1)
                            {
                                // 表示情報 : 「カメラ付けレシピを適用」
                                displayText = Resources.LOCAL1445;
                            }
                            else
                            {
                                displayText = DAPRecipeTextManager.ColorSpaceString.GetValueOrDefault(value);
                            }
                        }
                    }

                    // A usable colour-space text on a supported file is needed for a composed
                    // value. Anything else shows LOCAL0782 as the whole value.
                    if ((displayText != null && displayText.Length > 0) && image.IsSupportedFile)
                    {
                        // HIFF変換状態をチェック(レシピシート時向け確認)
                        uint errRecipeSheetProcess = 0;
                        // Here the out parameter holds the property value and the return value
                        // holds the status. Only an OK status with a value of 1 selects the
                        // recipe-sheet form, "displayText/LOCAL1445". For FileType Other, the
                        // first half is replaced as well.
                        uint retRecipeSheetProcess = image.GetPropertyDataWithID<uint>(RecipeSheetProcessPropertyId, out errRecipeSheetProcess);
                        if (DPPMWare.IsOK(retRecipeSheetProcess) && errRecipeSheetProcess == 1)
                        {
                            if(image.FileType == DSFFileType.Other)
                            {
                                // 未対応のファイルはSを表示
                                displayText = Resources.LOCAL1445;
                            }
                            // カラースペース/ビットデプスをS/Sに上書きしたものをページ情報として表示する
                            text = displayText + '/' + Resources.LOCAL1445;
                        }
                        else
                        {
                            // ビットデプス
                            if (list[i].DisplayText.Length > 0)
                            {
                                // For example, a colour-space text of "sRGB" and a DisplayText of
                                // "14bit" give "sRGB/14bit". An empty DisplayText gives LOCAL0782
                                // instead.
                                text = displayText + '/' + list[i].DisplayText;
                            }
                            else
                            {
                                // 不定
                                text = Resources.LOCAL0782;
                            }
                        }
                    }
                    else
                    {
                        // 未対応は一律不定
                        text = Resources.LOCAL0782;
                    }
                }
                else
                {
                    // Other entries show the text manager's DisplayText as is.
                    text = list[i].DisplayText;
                }

                // Every list entry adds exactly one pair, so exifList has as many entries as list.
                name = list[i].Name;
                exifList.Add(new KeyValuePair<string, string>(name, text));
            }

            // An empty list falls to the else branch, which shows LOCAL0782 once for each
            // configured ID.
            if (exifList.Count > 0)
            {
                for (int i = 0; i < exifList.Count; i++)
                {
                    // Rows are capped per size index at 5, 7, 8, 11, 14 or 15 for indexes 0 to 5,
                    // e.g. index 2 shows at most 8 rows.
                    if (i >= ExifInfoMaxItemCount[thumbnailDrawInfo.ThumbmailSizeIndex])
                    {
                        break;
                    }

                    // Exif情報表示名(iso/絞り値/シャッター速度/撮影モード/露出補正)
                    var infoSize = thumbnailDrawInfo as DAPDetailThumbnailDrawInfo;
                    // The layout values come from DAPDetailThumbnailDrawInfo, so thumbnailDrawInfo
                    // must be of that type; a null cast result makes this line throw
                    // NullReferenceException.
                    int height = infoSize.ExifInfoItemHeight;
                    // Rows stack downward: row i starts at exifRect.Y + (height + inscribed
                    // height) * i. With height 12 and inscribed height 2, rows start at +0, +14,
                    // +28 and so on.
                    Rectangle rect = new Rectangle(
                        exifRect.X,
                        exifRect.Y + ((height + infoSize.InscribedSize.Height) * i),
                        infoSize.ExifInfoItemNameWidth,
                        height + ExifInfoHeightOffset);

                    // The value box sits to the right of the name box, separated by
                    // ExifInfoItemMagin.
                    Rectangle valRect = new Rectangle(
                        rect.Right + infoSize.ExifInfoItemMagin,
                        rect.Y,
                        infoSize.ExifInfoItemValueWidth,
                        height + ExifInfoHeightOffset);

                    // The value font comes from ExifInfoFont by size index and is created again
                    // for every row.
                    Font valFont = ExifInfoFont[thumbnailDrawInfo.ThumbmailSizeIndex].CreateFixedPointFont();

                    // フォントサイズに合わせて値の表示例を調整
                    {
                        // At size index 3 and above, each row grows by 2 per index step past 2: 2,
                        // 4 and 6 for indexes 3, 4 and 5. The value box is rebuilt at exifRect.X
                        // with the value width. For example, index 4, height 12, inscribed height
                        // 2 and row 3 give a top of exifRect.Y + (12+4+2)*3 = +54 and a height of
                        // 12+4+1 = 17.
                        int offsettade = 0;
                        if (thumbnailDrawInfo.ThumbmailSizeIndex >= 3)
                        {
                            offsettade = (thumbnailDrawInfo.ThumbmailSizeIndex - 2) * 2;
                        }
                        valRect = new Rectangle(
                        exifRect.X,
                        exifRect.Y + ((height + offsettade + infoSize.InscribedSize.Height) * i),
                        infoSize.ExifInfoItemValueWidth,
                        height + offsettade + ExifInfoHeightOffset);
                    }

                    // Exif情報表示値(iso/絞り値/シャッター速度/撮影モード/露出補正)
                    string exifStr = string.Empty;
                    // The row key is matched against the localized LOCAL0955 name, and its value
                    // is shown as stored.
                    if (exifList[i].Key == Resources.LOCAL0955) // カラースペースからビットデプスに名称変更
                    {
                        // レシピシート時向け確認用の暫定表示
                        string retStr = exifList[i].Value;
                        if (retStr.Length == 0 || retStr == Resources.LOCAL0782)
                        {
                            exifStr = retStr;
                        }
                        else
                        {
                            exifStr = retStr;
                        }
                    }
                    else if (exifList[i].Key == Resources.LOCAL0944)  // 記録解像度を記録画素に表記変更
                    {
                        // 未対応のファイルは不定表記させる
                        if (!image.IsSupportedFile)
                        {
                            // The LOCAL0944 row shows LOCAL0782 for unsupported files; otherwise
                            // its stored value is shown.
                            exifStr = Resources.LOCAL0782;
                        }
                        else
                        {
                            exifStr = exifList[i].Value;
                        }
                    }
                    else
                    {
                        exifStr = exifList[i].Value;
                    }
                    // Only the value text is drawn: left-aligned, vertically centred, on a single
                    // line and ellipsis-trimmed.
                    g.DrawScaledString(
                        exifStr,
                        valFont,
                        image.Selected ? ExifInfoSelectedColor : ExifInfoNormalColor,
                        valRect,
                        ExifInfoStringFormat);
                }
            }
            else
            {
                // 表示する設定がないので"不定"を表示
                for (int i = 0; i < idList.Count; i++)
                {
                    // The same per-size row cap applies to the placeholder rows.
                    if (i >= ExifInfoMaxItemCount[thumbnailDrawInfo.ThumbmailSizeIndex])
                    {
                        break;
                    }

                    // Exif情報表示名(iso/絞り値/シャッター速度/撮影モード/露出補正)
                    var infoSize = thumbnailDrawInfo as DAPDetailThumbnailDrawInfo;
                    // The same DAPDetailThumbnailDrawInfo requirement applies here.
                    int height = infoSize.ExifInfoItemHeight;
                    Rectangle rect = new Rectangle(
                        exifRect.X,
                        exifRect.Y + ((height + infoSize.InscribedSize.Height) * i),
                        infoSize.ExifInfoItemNameWidth,
                        height + ExifInfoHeightOffset);

                    Rectangle valRect = new Rectangle(
                        rect.Right + infoSize.ExifInfoItemMagin,
                        rect.Y,
                        infoSize.ExifInfoItemValueWidth,
                        height + ExifInfoHeightOffset);

                    // Placeholder rows use the same font table but not the size-dependent row
                    // growth, so their spacing matches a small-size layout.
                    Font valFont = ExifInfoFont[thumbnailDrawInfo.ThumbmailSizeIndex].CreateFixedPointFont();

                    // Exif情報表示値(iso/絞り値/シャッター速度/撮影モード/露出補正)
                    valRect = new Rectangle(
                        exifRect.X,
                        exifRect.Y + ((height + infoSize.InscribedSize.Height) * i),
                        infoSize.ExifInfoItemValueWidth,
                        height + ExifInfoHeightOffset);

                    // Every configured item gets the LOCAL0782 text.
                    g.DrawScaledString(
                        Resources.LOCAL0782,
                        valFont,
                        image.Selected ? ExifInfoSelectedColor : ExifInfoNormalColor,
                        valRect,
                        ExifInfoStringFormat);
                }
            }
        }

        /// <summary>
        /// 指定座標を含む
        /// </summary>
        /// <param name="pt">指定座標</param>
        /// <param name="image">DSFイメージ</param>
        /// <returns>true:含む, false:含まない</returns>
        public override bool Contains(Point pt, DSFImage image)
        {
            // The hit test covers the whole DPI-scaled mount and does not look at image.
            // UpdateThumbnailRect places mountRect at (0,0), so pt must already be in the mount's
            // own scaled coordinates.
            return mountRect.Scale(JALLETORUtility.DPI).Contains(pt);
        }

        /// <summary>
        /// 指定矩形と交差する
        /// </summary>
        /// <param name="rect">指定矩形</param>
        /// <param name="image">DSFイメージ</param>
        /// <returns>true:交差する, false:交差しない</returns>
        public override bool IntersectWith(Rectangle rect, DSFImage image)
        {
            // The same mount-local, DPI-scaled rectangle is used for marquee intersection; image
            // is not used.
            return mountRect.Scale(JALLETORUtility.DPI).IntersectsWith(rect);
        }

        /// <summary>
        /// 描画領域サイズ変更
        /// </summary>
        /// <param name="canvasSize">描画領域サイズ</param>
        /// <param name="autoSize">true: サムネイルサイズ自動調整</param>
        /// <param name="autoSizeOrientation">方角</param>
        public override void SizeChanged(Size canvasSize, bool autoSize, Orientation autoSizeOrientation)
        {
            // 表示設定が自動調整のときはサイズを変更
            if (!autoSize)
            {
                // In fixed-size mode the layout from SetThumbnailDrawInfo is kept.
                return;
            }

            var info = thumbnailDrawInfo as DAPDetailThumbnailDrawInfo;
            if (info == null)
            {
                // Only the detail draw info type carries the area widths needed below.
                return;
            }

            // 画面エリアの大きさとサムネイルの大きさは96dpiで行っているため、サイズを現在のDPIに合わせる
            var scale = JALLETORUtility.GetScaleFactor(); // 画面DPIの現在サイズ
            // Converts the canvas back to 96-dpi layout units, e.g. 300x200 at 150% scale becomes
            // 200x133 after truncation.
            var baseSize = new Size((int)(canvasSize.Width / scale.Width), (int)(canvasSize.Height / scale.Height));

            // The thumbnail starts as a square on the shorter side, e.g. 133x133.
            var value = Math.Min(baseSize.Width, baseSize.Height);
            thumbnailRect = new Rectangle(0, 0, value, value);

            // サムネイル描画エリア
            thumbnailRect.Inflate(-thumbnailDrawInfo.ThumbnailRectMarginSize.Width, -thumbnailDrawInfo.ThumbnailRectMarginSize.Height);

            // 外側領域を拡張
            if (autoSizeOrientation == Orientation.Vertical)
            {
                // After Inflate, each side has lost its margin, e.g. 133x133 with 4x4 margins
                // becomes (4,4,125,125). A vertical orientation then makes it four times wider
                // (500x125), and a horizontal one makes it a quarter as tall (125x31, using
                // integer division).
                thumbnailRect.Width *= 4;
            }
            else if (autoSizeOrientation == Orientation.Horizontal)
            {
                thumbnailRect.Height /= 4;
            }
            // Must run after thumbnailRect is final, because the rectangles below read imageRect
            // that it produces.
            UpdateThumbnailRect();

            // ヒストログラム矩形サイズ
            histogramRect = new Rectangle(
                imageRect.Right + ((info.InscribedSize.Width * 2) + info.AreaMarginSize.Width),
                info.InscribedSize.Height,
                thumbnailDrawInfo.ImageSize.Width,
                thumbnailRect.Height - (thumbnailDrawInfo.ImageMarginSize.Height * 2));

            // アイコンエリア矩形サイズ
            iconRect = histogramRect;
            // The icon column takes the histogram rectangle's position and height, with the
            // IconAreaWidth width.
            iconRect.Width = info.IconAreaWidth;

            // Exif情報エリア矩形サイズ
            exifRect = iconRect;
            exifRect.Width = info.ExifInfoWidth;
            // The information column sits right of the icon column, separated by
            // AreaMarginSize.Width.
            exifRect.Offset(iconRect.Width + info.AreaMarginSize.Width, 0);
            // The information column keeps the upper half of the height.
            exifRect.Height /= 2;

            histogramRect = exifRect;
            histogramRect.Y += histogramRect.Height;
            // The histogram takes the lower half, directly under the information column: exifRect
            // Y 2 and height 60 put it at Y 62 with height 60. Histogram data is not re-requested
            // here; Draw requests it per image at draw time.
            histogramRect.Width = info.ExifInfoItemValueWidth;
        }

        /// <summary>
        /// サムネイル描画情報の設定
        /// </summary>
        /// <param name="info">サムネイル描画情報</param>
        public override void SetThumbnailDrawInfo(DAPThumbnailDrawInfo info)
        {
            // The info is stored even when it is not the detail type; in that case the rectangles
            // keep their previous values.
            thumbnailDrawInfo = info;

            var sizeInfo = thumbnailDrawInfo as DAPDetailThumbnailDrawInfo;
            if (sizeInfo == null)
            {
                return;
            }

            // サムネイル描画エリア
            thumbnailRect = new Rectangle(
                thumbnailDrawInfo.ThumbnailRectMarginSize.Width,
                thumbnailDrawInfo.ThumbnailRectMarginSize.Height,
                thumbnailDrawInfo.ImageSize.Width + (thumbnailDrawInfo.ImageMarginSize.Width * 2 + sizeInfo.AreaMarginSize.Width) + sizeInfo.ExifInfoWidth + (sizeInfo.InscribedSize.Width * 2),
                thumbnailDrawInfo.ImageSize.Height + (thumbnailDrawInfo.ImageMarginSize.Height * 2) + thumbnailDrawInfo.InfoSize.Height);
            // The area width is the image plus two image margins, the area margin, the information
            // width and two inscribed widths. The height is the image plus two margins plus the
            // information height. For example, a 160x120 image, 4x4 margins, area margin 8,
            // information width 100, inscribed width 2 and information height 40 give 280x168.
            // imageRect is needed below, so this call comes first.
            UpdateThumbnailRect();

            // ヒストグラム矩形サイズ
            histogramRect = new Rectangle(
                imageRect.Right + ((sizeInfo.InscribedSize.Width * 2) + sizeInfo.AreaMarginSize.Width),
                imageRect.Y,
                imageRect.Width,
                thumbnailRect.Height - (thumbnailDrawInfo.ImageMarginSize.Height * 2));

            // ヒストグラムデータサイズ指定の為、描画矩形サイズより小さい値取得
            Size histSize = new Size(
                (histogramRect.Width <= 256) ? histogramRect.Width : 256,
                (histogramRect.Height <= 256) ? histogramRect.Height : 256);

            // ヒストグラムをサムネイルサイズに合わせて再取得
            mainController.ThumbnailList.ForEach(image =>
            {
                // A first data pass uses the tall, provisional histogram rectangle for every image
                // in ThumbnailList, with each side capped at 256.
                image.SetHistogramDataY(histSize);
            });

            // アイコンエリア矩形サイズ
            iconRect = histogramRect;
            // The icon column starts from the provisional histogram rectangle, with the
            // IconAreaWidth width.
            iconRect.Width = sizeInfo.IconAreaWidth;

            // Exif情報エリア矩形サイズ
            exifRect = iconRect;
            exifRect.Width = sizeInfo.ExifInfoWidth;

            // The information column takes 3/10 of the height, using integer arithmetic, e.g. 150
            // becomes 45. Unlike SizeChanged, it keeps the icon column's X.
            exifRect.Height = exifRect.Height * 3 / 10; // 全体の3/10の高さにする

            histogramRect = exifRect;
            histogramRect.Width = sizeInfo.ExifInfoItemValueWidth;
            // The histogram has the information column's height and the value width. It is moved
            // down by 7/3 of that height, e.g. 45 * 7 / 3 = 105, which is 7/10 of the original
            // 150.
            histogramRect.Y += histogramRect.Height * 7 / 3;

            // ヒストグラムデータサイズ指定の為、描画矩形サイズより小さい値取得
            histSize = new Size(
                (histogramRect.Width <= 256) ? histogramRect.Width : 256,
                (histogramRect.Height <= 256) ? histogramRect.Height : 256);

            // ヒストグラムをサムネイルサイズに合わせて再取得
            mainController.ThumbnailList.ForEach(image =>
            {
                // A second pass re-requests each image's data at the final histogram size, again
                // capped at 256 per side.
                image.SetHistogramDataY(histSize);
            });
        }

        /// <summary>
        /// サムネイル矩形の更新
        /// </summary>
        private void UpdateThumbnailRect()
        {
            // マウント矩形
            mountRect = new Rectangle(
                0,
                0,
                thumbnailRect.Width + (thumbnailDrawInfo.ThumbnailRectMarginSize.Width * 2),
                thumbnailRect.Height + (thumbnailDrawInfo.ThumbnailRectMarginSize.Height * 2));

            // 画像矩形
            imageRect = new Rectangle(
                thumbnailRect.X + (thumbnailDrawInfo.ImageMarginSize.Width),
                thumbnailRect.Y + (thumbnailDrawInfo.ImageMarginSize.Height),
                thumbnailDrawInfo.ImageSize.Width,
                thumbnailDrawInfo.ImageSize.Height);

            // 画像矩形（横長）
            imageHorizontalRect = new Rectangle(
                imageRect.X,
                imageRect.Y + thumbnailDrawInfo.IconSize.Height,
                imageRect.Width,
                imageRect.Height - (thumbnailDrawInfo.IconSize.Height * 2));

            // 画像矩形（縦長）
            imageVerticalRect = new Rectangle(
                imageRect.X + thumbnailDrawInfo.IconSize.Width,
                imageRect.Y,
                imageRect.Width - (thumbnailDrawInfo.IconSize.Width * 2),
                imageRect.Height);

            // 情報矩形
            infoRect = new Rectangle(
                thumbnailRect.X,
                imageRect.Bottom + thumbnailDrawInfo.ImageMarginSize.Height,
                imageRect.Width,
                thumbnailDrawInfo.InfoSize.Height);
        }

        /// <summary>
        /// デバッグ用
        /// </summary>
        /// <param name="g">グラフィックオブジェクト</param>
        /// <param name="image">DSFイメージ</param>
        /// <param name="drawThumbnail">サムネイル画像とファイル名を描画するか</param>
        [Conditional("DEBUG")]
        private void DebugDraw(Graphics g, DSFImage image, bool drawThumbnail)
        {
            // Because of the Conditional("DEBUG") attribute, the compiler drops calls to this
            // method outside DEBUG builds. It overlays translucent boxes on the image area and the
            // icon slots.
            if (drawThumbnail && image.HasThumbnail)
            {
                // サムネイル領域の表示
                Rectangle rect = Rectangle.Empty;

                // 横長画像か縦長画像で処理を分ける
                if (image.ThumbnailSize.Height <= image.ThumbnailSize.Width)
                {
                    // Landscape or square thumbnails (height not above width) use the horizontal
                    // area; portrait ones use the vertical area.
                    rect = imageHorizontalRect;
                }
                else
                {
                    rect = imageVerticalRect;
                }

                using (var brush = new SolidBrush(Color.FromArgb(64, Color.White)))
                {
                    // A translucent white fill over the chosen image area.
                    g.FillRectangle(brush, rect.Scale(JALLETORUtility.DPI));
                }

                // 右下アイコン
                rect = new Rectangle(imageRect.X, imageRect.Y, thumbnailDrawInfo.IconSize.Width, thumbnailDrawInfo.IconSize.Height);
                // Moves an icon-sized box to the image's bottom-right corner.
                rect.Offset(imageRect.Width - thumbnailDrawInfo.IconSize.Width, imageRect.Height - thumbnailDrawInfo.IconSize.Height);
                using (var brush = new SolidBrush(Color.FromArgb(128, Color.Cyan)))
                {
                    g.FillRectangle(brush, rect.Scale(JALLETORUtility.DPI));
                }

                // 左上アイコン
                rect = new Rectangle(imageRect.X, imageRect.Y, thumbnailDrawInfo.IconSize.Width, thumbnailDrawInfo.IconSize.Height);
                using (var brush = new SolidBrush(Color.FromArgb(128, Color.Magenta)))
                {
                    g.FillRectangle(brush, rect.Scale(JALLETORUtility.DPI));
                }

                // 右上アイコン
                rect = new Rectangle(imageRect.X, imageRect.Y, thumbnailDrawInfo.IconSize.Width, thumbnailDrawInfo.IconSize.Height);
                // Moves an icon-sized box to the image's top-right corner.
                rect.X += imageRect.Width - rect.Width;
                using (var brush = new SolidBrush(Color.FromArgb(128, Color.Green)))
                {
                    g.FillRectangle(brush, rect.Scale(JALLETORUtility.DPI));
                }

                // 左下アイコン(上)
                rect = new Rectangle(imageRect.X, imageRect.Y, thumbnailDrawInfo.IconSize.Width, thumbnailDrawInfo.IconSize.Height / 2);
                // A half-height box at the top of the bottom-left icon slot.
                rect.Offset(0, imageRect.Height - thumbnailDrawInfo.IconSize.Height);
                using (var brush = new SolidBrush(Color.FromArgb(128, Color.SkyBlue)))
                {
                    g.FillRectangle(brush, rect.Scale(JALLETORUtility.DPI));
                }

                // 左下アイコン(下)
                rect = new Rectangle(imageRect.X, imageRect.Y, thumbnailDrawInfo.IconSize.Width, thumbnailDrawInfo.IconSize.Height);
                // The full bottom-left icon slot. It is drawn after the half-height box and covers
                // it.
                rect.Offset(0, imageRect.Height - thumbnailDrawInfo.IconSize.Height);
                using (var brush = new SolidBrush(Color.FromArgb(128, Color.Blue)))
                {
                    g.FillRectangle(brush, rect.Scale(JALLETORUtility.DPI));
                }
            }
        }

        #endregion パブリックメソッド
    }
}
