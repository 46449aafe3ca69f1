/*
 * Builds, once in the static constructor, the simple-mode thumbnail layouts: one
 * DAPSimpleThumbnailDrawInfo and one overall cell size per thumbnail size, in two arrays sharing
 * index i. Image and icon sizes come from the base per-size lists by loop position. Rating, check,
 * status and movie mark positions come from the base coordinate lists through
 * ThumbnailSizeIndexList. Unlike the other modes, it takes file format marks from the frame-off
 * lists and the edit icon from ImageEditListSimpleAndDetail. Its cell reserves no rating or file
 * name rows, so each cell is just the image plus margins.
 */
using System.Drawing;

namespace Selnevel.Jalletor.App.View.View.Thumbnail.Info
{
    /// <summary>
    /// シンプル表示モードで使用するサムネイル表示設定クラス
    /// </summary>
    public class DAPSimpleThumbnailDrawInfo : DAPThumbnailDrawInfo
    {
        #region 公開定数

        /// <summary>
        /// サムネイル画像サイズ別のシンプル表示設定情報
        /// </summary>
        public static readonly DAPSimpleThumbnailDrawInfo[] ThumbnailDrawInfoList = null;

        /// <summary>
        /// サムネイル画像サイズ別のサムネイル全体エリアの大きさ
        /// </summary>
        public static readonly Size[] ThumbnailSizeList = null;
        #endregion

        #region 公開静的定数
        /// <summary>
        /// ファイル名表示領域のサイズ
        /// </summary>
        public static readonly int FileNameAreaHeight = 17;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        static DAPSimpleThumbnailDrawInfo()
        {
            //サムネイル表示設定の生成
            ThumbnailDrawInfoList = new DAPSimpleThumbnailDrawInfo[ThumbnailSizeCount];
            // Same length as ThumbnailDrawInfoList, so index i in both arrays belongs to the same
            // size. These readonly fields can be assigned only in the static constructor.
            ThumbnailSizeList = new Size[ThumbnailSizeCount];
            // FileNameAreaHeight is already 17 here because static field initializers run before
            // the static constructor body. It sets the height of each InfoIconSize, although the
            // cell itself has no file name row.
            for (int i = 0; i < ThumbnailSizeCount; i++)
            {
                // Edge length of the square image area; it alone sets the cell size apart from the
                // fixed margins.
                int imageSize = ImageSizeList[i];
                // Edge length of the square status icon.
                int iconSize = IconSizeList[i];
                // Index used for every coordinate table below, in place of i.
                int thumbSizeIndex = ThumbnailSizeIndexList[i];
                // Margins are 2 by 2 for every size. No lens or GPS positions and no InfoSize are
                // set for this mode.
                DAPSimpleThumbnailDrawInfo thumbInfo = new DAPSimpleThumbnailDrawInfo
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
                    ImageFileFormatRaw = ImageFileFormatRawFrameOffList[thumbSizeIndex],
                    // RAW+JPEG座標情報
                    ImageFileFormatR_J = ImageFileFormatR_JFrameOffList[thumbSizeIndex],
                    // 動画全体座標情報
                    ImageFileFormatMoveAll = ImageFileFormatMoveClipAllList[thumbSizeIndex],
                    // 動画先頭クリップ座標枠
                    ImageFileFormatMoveStart = ImageFileFormatMoveClipStartList[thumbSizeIndex],
                    // 動画中間クリップ座標枠
                    ImageFileFormatMoveMiddle = ImageFileFormatMoveClipMiddleList[thumbSizeIndex],
                    // 動画末端クリップ座標枠
                    ImageFileFormatMoveEnd = ImageFileFormatMoveClipEndList[thumbSizeIndex],
                    // 移動アイコン座標
                    ImageMoveIconPoint = InfoMoveIconPoint[thumbSizeIndex],
                    // 動画挿入標準座標
                    ImageMovieMountH = ImageMovieMountHList[thumbSizeIndex],
                    // 動画縦挿入標準座標
                    ImageMovieMountV = ImageMovieMountVList[thumbSizeIndex],
                    // 動画挿入uni座標
                    ImageMovieMountHuni = ImageMovieMountHuniList[thumbSizeIndex],
                    // 動画縦挿入uni座標
                    ImageMovieMountVuni = ImageMovieMountVuniList[thumbSizeIndex],
                    // 枠表示座標
                    ImageThumbnailHRect = ImageThumbnailHRectList[thumbSizeIndex],
                    // 枠表示縦座標
                    ImageThumbnailVRect = ImageThumbnailVRectList[thumbSizeIndex],
                    // DP RAW座標情報
                    ImageFileFormatDPRaw = ImageFileFormatDPRawFrameOffList[thumbSizeIndex],
                    // DP RAW+JPEG座標情報
                    ImageFileFormatDPR_J = ImageFileFormatDPR_JFrameOffList[thumbSizeIndex],
                    // JPEG座標情報
                    ImageFileFormatJpeg = ImageFileFormatJpgFrameOffList[thumbSizeIndex],
                    // TIFF座標情報
                    ImageFileFormatTif = ImageFileFormatTifFrameOffList[thumbSizeIndex],
                    // HEIF座標情報
                    ImageFileFormatHeif = ImageFileFormatHeifFrameOffList[thumbSizeIndex],
                    // CIP座標情報
                    ImageFileFormatCip = ImageFileFormatCipFrameOffList[thumbSizeIndex],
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
                    // レーティングリジェクトの座標情報
                    ImageRatingReject = ImageRatingRejectList[thumbSizeIndex],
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
                    // 編集アイコン表示座標
                    ImageEdit = ImageEditListSimpleAndDetail[thumbSizeIndex],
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
                // A square cell: the image plus image margin and frame margin on both sides, in
                // each direction, with no info rows. For an image size of 100: 100 + 4 + 4 = 108
                // by 108.
                ThumbnailSizeList[i] = new Size(thumbInfo.ImageSize.Width + (thumbInfo.ImageMarginSize.Width * 2) + (thumbInfo.ThumbnailRectMarginSize.Width * 2),
                                                thumbInfo.ImageSize.Height + (thumbInfo.ImageMarginSize.Height * 2) + (thumbInfo.ThumbnailRectMarginSize.Height * 2));
            }
        }
        #endregion
    }
}
