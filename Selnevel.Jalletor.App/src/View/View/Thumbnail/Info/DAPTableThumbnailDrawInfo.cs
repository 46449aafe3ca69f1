/*
 * Builds, once in the static constructor, the table-mode thumbnail layouts: one
 * DAPTableThumbnailDrawInfo and one overall cell size per thumbnail size, in two arrays sharing
 * index i. Its image edge comes from ImageSizeTableList rather than ImageSizeList. Icon sizes and
 * mark positions come from the same base lists as the other modes, with the coordinate lists read
 * through ThumbnailSizeIndexList. Format, rating, check, status, lens, GPS, edit and selection
 * marks are positioned here. Movie clip frames, movie mount points and frame rectangles are not
 * set, and no InfoSize is computed.
 */
using System.Drawing;

namespace Selnevel.Jalletor.App.View.View.Thumbnail.Info
{
    /// <summary>
    /// テーブルモードで表示するサムネイル設定クラス
    /// </summary>
    public class DAPTableThumbnailDrawInfo : DAPThumbnailDrawInfo
    {
        #region 公開定数
        /// <summary>
        /// サムネイル画像サイズ別のシンプル表示設定情報
        /// </summary>
        public static readonly DAPTableThumbnailDrawInfo[] ThumbnailDrawInfoList = null;

        /// <summary>
        /// サムネイル画像サイズ別のサムネイル全体エリアの大きさ
        /// </summary>
        public static readonly Size[] ThumbnailSizeList = null;
        #endregion

        #region 公開静的定数

        /// <summary>
        /// レーティング表示領域のサイズ
        /// </summary>
        public static readonly int RatingAreaHeight = 17;

        /// <summary>
        /// ファイル名表示領域のサイズ
        /// </summary>
        public static readonly int FileNameAreaHeight = 17;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        static DAPTableThumbnailDrawInfo()
        {
            //サムネイル表示設定の生成
            ThumbnailDrawInfoList = new DAPTableThumbnailDrawInfo[ThumbnailSizeCount];
            // Parallel to ThumbnailDrawInfoList at the same length; these readonly fields can be
            // assigned only in the static constructor.
            ThumbnailSizeList = new Size[ThumbnailSizeCount];
            // One pass per size. ImageSizeTableList, IconSizeList, InfoIconSizeList and
            // ThumbnailSizeIndexList each need at least ThumbnailSizeCount entries.
            for (int i = 0; i < ThumbnailSizeCount; i++)
            {
                // Table mode's own edge length, so a table cell can differ in size from the other
                // modes at the same position i. For an edge of 100 the resulting cell is 108 by
                // 108.
                int imageSize = ImageSizeTableList[i];
                // Edge length of the square status icon, shared with the other modes.
                int iconSize = IconSizeList[i];
                // Index used for every coordinate table below, in place of i.
                int thumbSizeIndex = ThumbnailSizeIndexList[i];
                // Margins are fixed at 2 by 2, and the cell size computed after this initializer
                // depends on them, so changing them resizes every table cell.
                DAPTableThumbnailDrawInfo thumbInfo = new DAPTableThumbnailDrawInfo
                {
                    // Exif情報アイコン領域サイズ
                    InfoIconSize = new Size(InfoIconSizeList[i], FileNameAreaHeight),
                    // サムネイル画像領域サイズ
                    ImageSize = new Size(imageSize, imageSize),
                    // サムネイル画像の隙間
                    ImageMarginSize = new Size(2, 2),
                    // 画像枠と係数
                    ThumbnailRectMarginSize = new Size(2, 2),
                    // アイコンサイズ
                    IconSize = new Size(iconSize, iconSize),
                    // サムネイルのサイズインデックス
                    ThumbmailSizeIndex = thumbSizeIndex,
                    // RAW画像座標情報
                    ImageFileFormatRaw = ImageFileFormatRawFrameOnList[thumbSizeIndex],
                    // RAW+JPEG座標情報
                    ImageFileFormatR_J = ImageFileFormatR_JFrameOnList[thumbSizeIndex],
                    // DP RAW座標情報
                    ImageFileFormatDPRaw = ImageFileFormatDPRawFrameOnList[thumbSizeIndex],
                    // DP RAW+JPEG座標情報
                    ImageFileFormatDPR_J = ImageFileFormatDPR_JFrameOnList[thumbSizeIndex],
                    // JPEG座標情報
                    ImageFileFormatJpeg = ImageFileFormatJpgFrameOnList[thumbSizeIndex],
                    // TIFF座標情報
                    ImageFileFormatTif = ImageFileFormatTifFrameOnList[thumbSizeIndex],
                    // HEIF座標情報
                    ImageFileFormatHeif = ImageFileFormatHeifFrameOnList[thumbSizeIndex],
                    // CIP座標情報
                    ImageFileFormatCip = ImageFileFormatCipFrameOnList[thumbSizeIndex],
                    // レーティング1の座標情報
                    ImageRating1 = ImageRating1List[thumbSizeIndex],
                    // レーティング2の座標情報
                    ImageRating2 = ImageRating2List[thumbSizeIndex],
                    // レーティング3の座標情報
                    ImageRating3 = ImageRating3List[thumbSizeIndex],
                    // レーティング4の座標情報
                    ImageRating4 = ImageRating4List[thumbSizeIndex],
                    // レーティング5の座標情報
                    ImageRating5 = ImageRating5List[thumbSizeIndex],
                    // チェック1の座標情報
                    ImageCheck1 = ImageCheck1List[thumbSizeIndex],
                    // チェック2の座標情報
                    ImageCheck2 = ImageCheck2List[thumbSizeIndex],
                    // チェック3の座標情報
                    ImageCheck3 = ImageCheck3List[thumbSizeIndex],
                    // チェック4の座標情報
                    ImageCheck4 = ImageCheck4List[thumbSizeIndex],
                    // チェック5の座標情報
                    ImageCheck5 = ImageCheck5List[thumbSizeIndex],
                    // HDRの座標情報
                    ImageHDR = ImageHDRList[thumbSizeIndex],
                    // 連写モードの座標情報
                    ImageRawBurstMode = ImageRawBurstModeList[thumbSizeIndex],
                    // 動画の座標情報
                    ImageRawMovie = ImageRawMovieList[thumbSizeIndex],
                    // クラウド編集済の座標情報
                    ImageCloudProcessing = ImageCloudProcessingList[thumbSizeIndex],
                    // クラウド編集未処理の座標情報
                    ImageCloudNotProcessed = ImageCloudNotProcessedList[thumbSizeIndex],
                    // ピン留めの座標情報
                    ImagePin = ImagePinList[thumbSizeIndex],
                    // DLOレンズの座標情報
                    ImageLensDLOThumbnail = ImageLensDLO4ThumbnailList[thumbSizeIndex],
                    // 標準レンズの座標情報
                    ImageLensNomalThumbnail = ImageLensNomal4ThumbnailList[thumbSizeIndex],
                    // GPSありの座標情報
                    ImageGPSThumbnail = ImageGPS4ThumbnailList[thumbSizeIndex],
                    // 編集アイコン表示座標
                    ImageEdit = ImageEditListNormal[thumbSizeIndex],
                    // 選択プレビューの座標情報
                    ImageSelectPreview = ImageSelectPreviewList[thumbSizeIndex],
                    // 候補の座標情報
                    ImageCandidate = ImageCandidacyList[thumbSizeIndex],
                    // ピン留めと候補のの座標情報
                    ImagePinAndCandidate = ImagePinAndCandidacyList[thumbSizeIndex],
                    // レシピ追加時
                    ImageAddRecipe = ImageAddRecipeList[thumbSizeIndex]
                };

                //情報格納
                ThumbnailDrawInfoList[i] = thumbInfo;
                // The whole area is the image plus the image margin and the frame margin on both
                // sides, as the table draw lays out its thumbnail and mount rectangles.
                ThumbnailSizeList[i] = new Size(thumbInfo.ImageSize.Width + (thumbInfo.ImageMarginSize.Width * 2) + (thumbInfo.ThumbnailRectMarginSize.Width * 2),
                                                thumbInfo.ImageSize.Height + (thumbInfo.ImageMarginSize.Height * 2) + (thumbInfo.ThumbnailRectMarginSize.Height * 2));
            }
        }
        #endregion
    }
}
