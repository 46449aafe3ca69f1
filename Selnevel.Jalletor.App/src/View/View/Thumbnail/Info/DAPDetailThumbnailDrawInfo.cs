/*
 * Builds, once in a static constructor, the table of detail-mode thumbnail layouts: one
 * DAPDetailThumbnailDrawInfo and one overall cell size per thumbnail size, stored at the same
 * index in two parallel public arrays. Each entry combines per-size values taken by loop position
 * from this class's private lists and the base class's lists. Its icon, frame and mark coordinates
 * are fetched through ThumbnailSizeIndexList instead. Beyond the shared settings it adds the Exif
 * information column measurements, the inscribed and area margin sizes, and the lens and GPS
 * detail images. Its cell height reserves a rating row and a file name row below the image.
 */
using System.Drawing;

namespace Selnevel.Jalletor.App.View.View.Thumbnail.Info
{
    /// <summary>
    /// 詳細表示モードで使用するサムネイル表示設定クラス
    /// </summary>
    public class DAPDetailThumbnailDrawInfo : DAPThumbnailDrawInfo
    {
        #region 公開定数
        /// <summary>
        /// サムネイル画像サイズ別のシンプル表示設定情報
        /// </summary>
        public static readonly DAPDetailThumbnailDrawInfo[] ThumbnailDrawInfoList = null;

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

        #region プロパティ
        /// <summary>
        /// 画像に内接する四角形の大きさ
        /// </summary>
        public Size InscribedSize { get; set; }
        /// <summary>
        /// 表示領域の余白サイズ
        /// </summary>
        public Size AreaMarginSize { get; set; }
        /// <summary>
        /// アイコンエリアの幅
        /// </summary>
        public int IconAreaWidth { get; set; }
        /// <summary>
        /// 情報領域の幅
        /// </summary>
        public int ExifInfoWidth { get; set; }
        /// <summary>
        /// リスト項目の名前の横幅
        /// </summary>
        public int ExifInfoItemNameWidth { get; set; }
        /// <summary>
        /// リスト項目と値の間隔
        /// </summary>
        public int ExifInfoItemMagin { get; set; }
        /// <summary>
        /// リスト項目の値の横幅
        /// </summary>
        public int ExifInfoItemValueWidth { get; set; }
        /// <summary>
        /// リスト項目の高さ
        /// </summary>
        public int ExifInfoItemHeight { get; set; }
        /// <summary>
        /// 標準レンズに対応した詳細アイコンIMG。編集時は変更する可能性があるため、定数にはしない。
        /// </summary>
        public Bitmap ImageLensNomalDetail { get; set; }
        /// <summary>
        /// DLOレンズに対応した詳細アイコンIMG。編集時は変更する可能性があるため、定数にはしない。
        /// </summary>
        public Bitmap ImageLensDLODetail { get; set; }
        /// <summary>
        /// GPSありに対応した詳細アイコンIMG。編集時は変更する可能性があるため、定数にはしない。
        /// </summary>
        public Bitmap ImageGPSDetail { get; set; }
        #endregion

        #region プライベート定数
        /// <summary>
        /// Width of the icon column for each size entry, read with the loop position i like the
        /// other private lists below. Each list holds six entries, so ThumbnailSizeCount above six
        /// makes the static constructor throw, surfacing as a TypeInitializationException on first
        /// use of the class.
        /// </summary>
        private static readonly int[] IconAreaWidthList ={ 18, 25, 25, 25, 25, 25
        };

        /// <summary>
        /// Width of the Exif item name column per size entry; from the third entry on it stays at
        /// 195.
        /// </summary>
        private static readonly int[] ExifInfoItemNameWidthList ={79, 95, 195, 195, 195, 195
        };

        /// <summary>
        /// Gap between an Exif item name and its value, 6 for every size entry.
        /// </summary>
        private static readonly int[] ExifInfoItemMarginList ={ 6, 6, 6, 6, 6, 6
        };

        private static readonly int[] ExifInfoItemValueWidthList ={ 111, 175, 287, 287, 287, 287
        };

        /// <summary>
        /// Height of one Exif item row, 14 for every size entry.
        /// </summary>
        private static readonly int[] ExifInfoItemHeightList ={ 14, 14, 14, 14, 14, 14
        };
        #endregion

        #region コンストラクタ

        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        static DAPDetailThumbnailDrawInfo()
        {
            //サムネイル表示設定の生成
            ThumbnailDrawInfoList = new DAPDetailThumbnailDrawInfo[ThumbnailSizeCount];
            // Parallel to ThumbnailDrawInfoList: index i of both arrays describes the same
            // thumbnail size. These readonly fields can be assigned only in this static
            // constructor. The static field initializers, including RatingAreaHeight and
            // FileNameAreaHeight, have already run before this body, so both heights are 17 in the
            // loop.
            ThumbnailSizeList = new Size[ThumbnailSizeCount];

            //サムネイル要素の外側余白
            Size imageMargin = new Size(2, 2);
            //サムネイル表示領域の余白
            Size thumbnailRectMargin = new Size(2, 2);
            //画像に内接する四角形の大きさ
            Size inscribed = new Size(2, 2);
            //余白エリアの大きさ
            Size areaMarginSize = new Size(1, 1);

            //初期化
            for (int i = 0; i < ThumbnailSizeCount; i++)
            {
                // Edge length of the square image area for this entry; it drives ImageSize, both
                // Exif widths and the two sizes computed after the initializer.
                int imageSize = ImageSizeList[i];
                // Edge length of the square status icon for this entry.
                int iconSize = IconSizeList[i];
                // Index into the base class's coordinate tables for this entry. The position lists
                // below are read with it rather than with i, so the two numberings are free to
                // differ.
                int thumbSizeIndex = ThumbnailSizeIndexList[i];

                // The margin values are System.Drawing.Size structs, so each entry receives its
                // own copy and setting one entry's margin later leaves the others unchanged.
                // ExifInfoWidth and ExifInfoItemValueWidth both take imageSize, so the information
                // column is exactly as wide as the image. The lens and GPS detail Bitmaps are
                // taken per coordinate index and remain settable properties.
                DAPDetailThumbnailDrawInfo thumbInfo = new DAPDetailThumbnailDrawInfo
                {
                    // Exif情報アイコン領域サイズ
                    InfoIconSize = new Size(InfoIconSizeList[i], FileNameAreaHeight),
                    // サムネイル画像領域サイズ
                    ImageSize = new Size(imageSize, imageSize),
                    // サムネイル画像の隙間
                    ImageMarginSize = imageMargin,
                    // 画像枠と係数
                    ThumbnailRectMarginSize = thumbnailRectMargin,
                    // 画像挿入内接四角形
                    InscribedSize = inscribed,
                    // 余白エリアの大きさ
                    AreaMarginSize = areaMarginSize,
                    // アイコンサイズ
                    IconSize = new Size(iconSize, iconSize),
                    // アイコンエリアサイズ
                    IconAreaWidth = IconAreaWidthList[i],
                    // Exif情報項目の名前幅
                    ExifInfoItemNameWidth = ExifInfoItemNameWidthList[i],
                    // exif情報項目のマージン
                    ExifInfoItemMagin = ExifInfoItemMarginList[i],
                    // Exif情報項目の値の幅
                    ExifInfoItemValueWidth = imageSize,
                    // Exif情報項目の高さ
                    ExifInfoItemHeight = ExifInfoItemHeightList[i],
                    // Exif情報の横幅
                    ExifInfoWidth = imageSize,
                    // サムネイルのサイズインデックス
                    ThumbmailSizeIndex = thumbSizeIndex,
                    // RAW画像座標情報
                    ImageFileFormatRaw = ImageFileFormatRawFrameOnList[thumbSizeIndex],
                    // RAW+JPEG座標情報
                    ImageFileFormatR_J = ImageFileFormatR_JFrameOnList[thumbSizeIndex],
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
                    // DLOレンズの座標情報
                    ImageLensDLOThumbnail = ImageLensDLO4ThumbnailList[thumbSizeIndex],
                    // 標準レンズの座標情報
                    ImageLensNomalThumbnail = ImageLensNomal4ThumbnailList[thumbSizeIndex],
                    // GPSありの座標情報
                    ImageGPSThumbnail = ImageGPS4ThumbnailList[thumbSizeIndex],
                    // DLOレンズの情報アイコン座標情報
                    ImageLensDLODetail = ImageLensDLO4DitailList[thumbSizeIndex],
                    // 標準レンズの情報アイコン座標情報
                    ImageLensNomalDetail = ImageLensNomal4DitailList[thumbSizeIndex],
                    // GPSありの座標情報
                    ImageGPSDetail = ImageGPS4DitailList[thumbSizeIndex],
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
                // Set after the initializer because it reads the margins just stored; thumbInfo
                // and ThumbnailDrawInfoList[i] are the same object. Width is the image plus frame
                // margin and image margin on both sides, and height is one rating row plus one
                // file name row. For an image size of 100: width 100 + 2*2 + 2*2 = 108, height 17
                // + 17 = 34.
                ThumbnailDrawInfoList[i].InfoSize = new Size(imageSize + (thumbInfo.ThumbnailRectMarginSize.Width * 2) + (thumbInfo.ImageMarginSize.Width * 2), RatingAreaHeight + FileNameAreaHeight);
                // Overall cell size: the width matches InfoSize, and the height stacks the image,
                // image margins on both sides, the info rows and twice the frame margin width. For
                // an image size of 100 that gives 108 by 100 + 4 + 34 + 4 = 142. It reads
                // thumbInfo.InfoSize, so it must come after the line above.
                ThumbnailSizeList[i] = new Size(thumbInfo.ImageSize.Width + (thumbInfo.ImageMarginSize.Width * 2) + (thumbInfo.ThumbnailRectMarginSize.Width * 2),
                                                thumbInfo.ImageSize.Height + (thumbInfo.ImageMarginSize.Height * 2) + thumbInfo.InfoSize.Height + (thumbInfo.ThumbnailRectMarginSize.Width * 2));
            }
        }
        #endregion
    }
}
