/*
 * Holds the layout numbers and icon bitmaps for drawing thumbnails at six selectable sizes. Each
 * static readonly table keeps one entry per size index from 0 to 5, so one index picks the
 * matching image side, icon side, icon point, image rectangle and bitmap variant from every table
 * together. The instance properties are plain get/set slots for a single size's chosen values.
 * Nothing in the class fills them from the tables, so a caller or derived type must assign them
 * before any drawing code reads them. Every instance shares the same static Bitmap objects.
 */
using System.Drawing;
using Selnevel.Jalletor.App.Properties;

namespace Selnevel.Jalletor.App.View.View.Thumbnail.Info
{
    /// <summary>
    /// Has no constructor and no methods, so all of its behaviour is data. The protected tables can
    /// be reached only from this class and from types derived from it.
    /// </summary>
    public class DAPThumbnailDrawInfo
    {
        #region SetUp

        /// <summary>
        /// Size is a struct, so this starts as 0 by 0 until it is set. Nothing here reads
        /// ImageSizeList to fill it.
        /// </summary>
        public Size ImageSize { get; set; }

        /// <summary>
        /// No table in this class feeds this value, so it is whatever the last caller stored, or 0
        /// by 0.
        /// </summary>
        public Size InfoSize { get; set; }

        /// <summary>
        /// InfoIconSizeList offers a side length for each index, 16 or 23, but the class never
        /// copies one in here.
        /// </summary>
        public Size InfoIconSize { get; set; }

        /// <summary>
        /// No table in this class supplies a margin, so both margin sizes stay 0 by 0 unless
        /// assigned.
        /// </summary>
        public Size ImageMarginSize { get; set; }

        public Size ThumbnailRectMarginSize { get; set; }

        /// <summary>
        /// IconSizeList gives the side for each index. For example, index 3 gives 42, which as a
        /// square Size would be 42 by 42.
        /// </summary>
        public Size IconSize { get; set; }

        /// <summary>
        /// Valid table indexes run from 0 to ThumbnailSizeCount - 1. The setter accepts any int, so
        /// a value such as 6 or -1 is stored without complaint and throws IndexOutOfRangeException
        /// only when it is used to index one of the arrays.
        /// </summary>
        public int ThumbmailSizeIndex { get; set; }

        /// <summary>
        /// Matches the length of every per-size table. The exceptions are CloudProcessingImages,
        /// which has 16 frames, and ImageCloudProcessingList, which has seven rows. Adding a size
        /// means adding an entry to each six-entry table and raising this count to match.
        /// </summary>
        public static readonly int ThumbnailSizeCount = 6;

        /// <summary>
        /// Lists the usable index values in order, 0 through 5, one for each of the
        /// ThumbnailSizeCount sizes.
        /// </summary>
        protected static readonly int[] ThumbnailSizeIndexList = new[]
        {
            0, 1, 2, 3, 4, 5
        };

        /// <summary>
        /// Side length of the image area for each index. Several other tables scale from these
        /// values, as the notes on IconSizeList, InfoMoveIconPoint and the thumbnail rectangles
        /// show.
        /// </summary>
        protected static readonly int[] ImageSizeList = new[]
        {
            84, 126, 168, 252, 384, 512
        };

        /// <summary>
        /// Grows by a fixed 10 per index, from 18 at index 0 to 68 at index 5. ImageSizeList, by
        /// contrast, takes steps that widen as the index rises.
        /// </summary>
        protected static readonly int[] ImageSizeTableList = new[]
        {
            18, 28, 38, 48, 58, 68
        };

        /// <summary>
        /// Each entry is about one sixth of the ImageSizeList value at the same index. For example,
        /// 84 / 6 = 14 and 252 / 6 = 42, while 512 / 6 ≈ 85.3 is stored as 86.
        /// </summary>
        protected static readonly int[] IconSizeList = new[]
        {
            14, 21, 28, 42, 64, 86
        };

        /// <summary>
        /// Only index 0 differs here. Every larger size uses the same 23.
        /// </summary>
        protected static readonly int[] InfoIconSizeList = new[]
        {
            16, 23, 23, 23, 23, 23
        };

        /// <summary>
        /// x stays at 4 for every size while y follows the image side. Each y is the ImageSizeList
        /// entry plus 27 at index 0 (84 + 27 = 111) and plus 25 at indexes 1 to 5 (252 + 25 = 277
        /// at index 3).
        /// </summary>
        protected static readonly Point[] InfoMoveIconPoint = new[]
        {
            new Point(4, 111), new Point(4, 151),
            new Point(4, 193), new Point(4, 277),
            new Point(4, 409), new Point(4, 537)
        };

        // Thumbnail
        protected static readonly Rectangle[] ImageThumbnailHRectList = new[]
        {
            new Rectangle(17, 21, 66, 50),
            new Rectangle(24, 30, 98, 74),
            new Rectangle(29, 35, 132, 99),
            new Rectangle(34, 50, 210, 158),
            new Rectangle(49, 76, 320, 240),
            new Rectangle(63, 98, 432, 324),
        };

        /// <summary>
        /// Each entry is the ImageThumbnailHRectList rectangle at the same index with width and
        /// height swapped, such as 66 by 50 becoming 50 by 66, but with its own x and y. Both lists
        /// keep a shape close to 4:3 (132 / 99 ≈ 1.33). At every index, x + width and y + height
        /// stay below the ImageSizeList value. For example, at index 2 the side is 168, the
        /// landscape rectangle reaches 161 across and 134 down, and this portrait one reaches 144
        /// and 154.
        /// </summary>
        protected static readonly Rectangle[] ImageThumbnailVRectList = new[]
        {
            new Rectangle(25, 13, 50, 66),
            new Rectangle(36, 18, 74, 98),
            new Rectangle(45, 22, 99, 132),
            new Rectangle(60, 24, 158, 210),
            new Rectangle(89, 36, 240, 320),
            new Rectangle(116, 38, 324, 432),
        };

        // FileFormatIcon
        protected static readonly Bitmap[] ImageFileFormatRawFrameOnList = new[]
        {
            Resources.Thum_Data_Type_RAW_small_N,
            Resources.Thum_Data_Type_RAW_N,
            Resources.Thum_Data_Type_RAW_N,
            Resources.Thum_Data_Type_RAW_N,
            Resources.Thum_Data_Type_RAW_N,
            Resources.Thum_Data_Type_RAW_N

        };

        /// <summary>
        /// As in every file-format table, index 0 holds the small variant and indexes 1 to 5 all
        /// point to one larger bitmap, so only the smallest size gets a distinct icon.
        /// </summary>
        protected static readonly Bitmap[] ImageFileFormatR_JFrameOnList = new[]
        {
            Resources.Thum_Data_Type_RJ_small_N,
            Resources.Thum_Data_Type_RJ_N,
            Resources.Thum_Data_Type_RJ_N,
            Resources.Thum_Data_Type_RJ_N,
            Resources.Thum_Data_Type_RJ_N,
            Resources.Thum_Data_Type_RJ_N
        };

        /// <summary>
        /// Same small-then-shared layout as the other format tables, for the DPRAW resources.
        /// </summary>
        protected static readonly Bitmap[] ImageFileFormatDPRawFrameOnList = new[]
        {
            Resources.Thum_Data_Type_DPRAW_small_N,
            Resources.Thum_Data_Type_DPRAW_N,
            Resources.Thum_Data_Type_DPRAW_N,
            Resources.Thum_Data_Type_DPRAW_N,
            Resources.Thum_Data_Type_DPRAW_N,
            Resources.Thum_Data_Type_DPRAW_N,
        };

        /// <summary>
        /// Same layout, for the DPRAW_J resources.
        /// </summary>
        protected static readonly Bitmap[] ImageFileFormatDPR_JFrameOnList = new[]
        {
            Resources.Thum_Data_Type_DPRAW_J_small_N,
            Resources.Thum_Data_Type_DPRAW_J_N,
            Resources.Thum_Data_Type_DPRAW_J_N,
            Resources.Thum_Data_Type_DPRAW_J_N,
            Resources.Thum_Data_Type_DPRAW_J_N,
            Resources.Thum_Data_Type_DPRAW_J_N,
        };

        /// <summary>
        /// Same layout, for the JPEG resources. ImageFileFormatJpeg is the matching instance slot.
        /// </summary>
        protected static readonly Bitmap[] ImageFileFormatJpgFrameOnList = new[]
        {
            Resources.Thum_Data_Type_JPEG_small_N,
            Resources.Thum_Data_Type_JPEG_N,
            Resources.Thum_Data_Type_JPEG_N,
            Resources.Thum_Data_Type_JPEG_N,
            Resources.Thum_Data_Type_JPEG_N,
            Resources.Thum_Data_Type_JPEG_N
        };

        /// <summary>
        /// Same layout, for the TIFF resources. ImageFileFormatTif is the matching instance slot.
        /// </summary>
        protected static readonly Bitmap[] ImageFileFormatTifFrameOnList = new[]
        {
            Resources.Thum_Data_Type_TIFF_small_N,
            Resources.Thum_Data_Type_TIFF_N,
            Resources.Thum_Data_Type_TIFF_N,
            Resources.Thum_Data_Type_TIFF_N,
            Resources.Thum_Data_Type_TIFF_N,
            Resources.Thum_Data_Type_TIFF_N,
        };

        /// <summary>
        /// Same layout, for the HEIF resources.
        /// </summary>
        protected static readonly Bitmap[] ImageFileFormatHeifFrameOnList = new[]
        {
            Resources.Thum_Data_Type_HEIF_small_N,
            Resources.Thum_Data_Type_HEIF_N,
            Resources.Thum_Data_Type_HEIF_N,
            Resources.Thum_Data_Type_HEIF_N,
            Resources.Thum_Data_Type_HEIF_N,
            Resources.Thum_Data_Type_HEIF_N,
        };

        /// <summary>
        /// Same layout, for the CIP resources.
        /// </summary>
        protected static readonly Bitmap[] ImageFileFormatCipFrameOnList = new[]
        {
            Resources.Thum_Data_Type_CIP_small_N,
            Resources.Thum_Data_Type_CIP_N,
            Resources.Thum_Data_Type_CIP_N,
            Resources.Thum_Data_Type_CIP_N,
            Resources.Thum_Data_Type_CIP_N,
            Resources.Thum_Data_Type_CIP_N
        };

        /// <summary>
        /// Each FrameOff table stores the same resource in every slot as its FrameOn counterpart.
        /// With these values, choosing the On or Off list does not change which bitmap is returned.
        /// </summary>
        protected static readonly Bitmap[] ImageFileFormatRawFrameOffList = new[]
        {
            Resources.Thum_Data_Type_RAW_small_N,
            Resources.Thum_Data_Type_RAW_N,
            Resources.Thum_Data_Type_RAW_N,
            Resources.Thum_Data_Type_RAW_N,
            Resources.Thum_Data_Type_RAW_N,
            Resources.Thum_Data_Type_RAW_N
        };

        /// <summary>
        /// Entry for entry, this matches ImageFileFormatR_JFrameOnList.
        /// </summary>
        protected static readonly Bitmap[] ImageFileFormatR_JFrameOffList = new[]
        {
            Resources.Thum_Data_Type_RJ_small_N,
            Resources.Thum_Data_Type_RJ_N,
            Resources.Thum_Data_Type_RJ_N,
            Resources.Thum_Data_Type_RJ_N,
            Resources.Thum_Data_Type_RJ_N,
            Resources.Thum_Data_Type_RJ_N
        };

        /// <summary>
        /// Entry for entry, this matches ImageFileFormatDPRawFrameOnList.
        /// </summary>
        protected static readonly Bitmap[] ImageFileFormatDPRawFrameOffList = new[]
        {
            Resources.Thum_Data_Type_DPRAW_small_N,
            Resources.Thum_Data_Type_DPRAW_N,
            Resources.Thum_Data_Type_DPRAW_N,
            Resources.Thum_Data_Type_DPRAW_N,
            Resources.Thum_Data_Type_DPRAW_N,
            Resources.Thum_Data_Type_DPRAW_N,
        };

        /// <summary>
        /// Entry for entry, this matches ImageFileFormatDPR_JFrameOnList.
        /// </summary>
        protected static readonly Bitmap[] ImageFileFormatDPR_JFrameOffList = new[]
        {
            Resources.Thum_Data_Type_DPRAW_J_small_N,
            Resources.Thum_Data_Type_DPRAW_J_N,
            Resources.Thum_Data_Type_DPRAW_J_N,
            Resources.Thum_Data_Type_DPRAW_J_N,
            Resources.Thum_Data_Type_DPRAW_J_N,
            Resources.Thum_Data_Type_DPRAW_J_N,
        };

        /// <summary>
        /// Entry for entry, this matches ImageFileFormatJpgFrameOnList.
        /// </summary>
        protected static readonly Bitmap[] ImageFileFormatJpgFrameOffList = new[]
        {
            Resources.Thum_Data_Type_JPEG_small_N,
            Resources.Thum_Data_Type_JPEG_N,
            Resources.Thum_Data_Type_JPEG_N,
            Resources.Thum_Data_Type_JPEG_N,
            Resources.Thum_Data_Type_JPEG_N,
            Resources.Thum_Data_Type_JPEG_N
        };

        /// <summary>
        /// Entry for entry, this matches ImageFileFormatTifFrameOnList.
        /// </summary>
        protected static readonly Bitmap[] ImageFileFormatTifFrameOffList = new[]
        {
            Resources.Thum_Data_Type_TIFF_small_N,
            Resources.Thum_Data_Type_TIFF_N,
            Resources.Thum_Data_Type_TIFF_N,
            Resources.Thum_Data_Type_TIFF_N,
            Resources.Thum_Data_Type_TIFF_N,
            Resources.Thum_Data_Type_TIFF_N
        };

        /// <summary>
        /// Entry for entry, this matches ImageFileFormatHeifFrameOnList.
        /// </summary>
        protected static readonly Bitmap[] ImageFileFormatHeifFrameOffList = new[]
        {
            Resources.Thum_Data_Type_HEIF_small_N,
            Resources.Thum_Data_Type_HEIF_N,
            Resources.Thum_Data_Type_HEIF_N,
            Resources.Thum_Data_Type_HEIF_N,
            Resources.Thum_Data_Type_HEIF_N,
            Resources.Thum_Data_Type_HEIF_N,
        };

        /// <summary>
        /// Entry for entry, this matches ImageFileFormatCipFrameOnList.
        /// </summary>
        protected static readonly Bitmap[] ImageFileFormatCipFrameOffList = new[]
        {
            Resources.Thum_Data_Type_CIP_small_N,
            Resources.Thum_Data_Type_CIP_N,
            Resources.Thum_Data_Type_CIP_N,
            Resources.Thum_Data_Type_CIP_N,
            Resources.Thum_Data_Type_CIP_N,
            Resources.Thum_Data_Type_CIP_N
        };

        // MovieClip
        protected static readonly Bitmap[] ImageFileFormatMoveClipAllList = new[]
        {
            Resources.Thum_Clip_All_small_N,
            Resources.Thum_Clip_All_N,
            Resources.Thum_Clip_All_N,
            Resources.Thum_Clip_All_N,
            Resources.Thum_Clip_All_N,
            Resources.Thum_Clip_All_N
        };

        /// <summary>
        /// Lines up index for index with the All, Middle and End clip tables, so one size index
        /// yields a consistent set of four clip icons.
        /// </summary>
        protected static readonly Bitmap[] ImageFileFormatMoveClipStartList = new[]
        {
            Resources.Thum_Clip_Start_small_N,
            Resources.Thum_Clip_Start_N,
            Resources.Thum_Clip_Start_N,
            Resources.Thum_Clip_Start_N,
            Resources.Thum_Clip_Start_N,
            Resources.Thum_Clip_Start_N
        };

        /// <summary>
        /// Uses the same small-at-index-0 pattern as the other clip tables.
        /// </summary>
        protected static readonly Bitmap[] ImageFileFormatMoveClipMiddleList = new[]
        {
            Resources.Thum_Clip_Middle_small_N,
            Resources.Thum_Clip_Middle_N,
            Resources.Thum_Clip_Middle_N,
            Resources.Thum_Clip_Middle_N,
            Resources.Thum_Clip_Middle_N,
            Resources.Thum_Clip_Middle_N
        };

        /// <summary>
        /// Completes the set of four clip tables, which feed ImageFileFormatMoveAll through
        /// ImageFileFormatMoveEnd.
        /// </summary>
        protected static readonly Bitmap[] ImageFileFormatMoveClipEndList = new[]
        {
            Resources.Thum_Clip_End_small_N,
            Resources.Thum_Clip_End_N,
            Resources.Thum_Clip_End_N,
            Resources.Thum_Clip_End_N,
            Resources.Thum_Clip_End_N,
            Resources.Thum_Clip_End_N
        };

        //Movie Mount
        protected static readonly Bitmap[] ImageMovieMountHList = new[]
        {
            Resources.Thum_MovieMount_1_H_N,
            Resources.Thum_MovieMount_2_H_N,
            Resources.Thum_MovieMount_3_H_N,
            Resources.Thum_MovieMount_4_H_N,
            Resources.Thum_MovieMount_5_H_N,
            Resources.Thum_MovieMount_6_H_N
        };

        /// <summary>
        /// Unlike the icon tables, the movie-mount tables hold a separate resource at each of the
        /// six indexes, so every size gets its own bitmap.
        /// </summary>
        protected static readonly Bitmap[] ImageMovieMountVList = new[]
        {
            Resources.Thum_MovieMount_1_V_N,
            Resources.Thum_MovieMount_2_V_N,
            Resources.Thum_MovieMount_3_V_N,
            Resources.Thum_MovieMount_4_V_N,
            Resources.Thum_MovieMount_5_V_N,
            Resources.Thum_MovieMount_6_V_N
        };

        /// <summary>
        /// Also uses a separate resource for each index, in the _uni_ series for the H layout.
        /// </summary>
        protected static readonly Bitmap[] ImageMovieMountHuniList = new[]
        {
            Resources.Thum_MovieMount_1_H_uni_N,
            Resources.Thum_MovieMount_2_H_uni_N,
            Resources.Thum_MovieMount_3_H_uni_N,
            Resources.Thum_MovieMount_4_H_uni_N,
            Resources.Thum_MovieMount_5_H_uni_N,
            Resources.Thum_MovieMount_6_H_uni_N
        };

        /// <summary>
        /// The _uni_ series for the V layout, again with one resource per index.
        /// </summary>
        protected static readonly Bitmap[] ImageMovieMountVuniList = new[]
        {
            Resources.Thum_MovieMount_1_V_uni_N,
            Resources.Thum_MovieMount_2_V_uni_N,
            Resources.Thum_MovieMount_3_V_uni_N,
            Resources.Thum_MovieMount_4_V_uni_N,
            Resources.Thum_MovieMount_5_V_uni_N,
            Resources.Thum_MovieMount_6_V_uni_N,
        };

        /// <summary>
        /// No instance property takes values from this table. The per-level tables below correspond
        /// to ImageRating1 through ImageRating5.
        /// </summary>
        protected static readonly Bitmap[] ImageRatingList = new[]
        {
            Resources.Thum_Rating_Small_N,
            Resources.Thum_Rating_N,
            Resources.Thum_Rating_N,
            Resources.Thum_Rating_N,
            Resources.Thum_Rating_N,
            Resources.Thum_Rating_N,
        };

        /// <summary>
        /// Rating tables 1 to 5 run in parallel. Each stores the 14x14-named resource at index 0
        /// and one 21x21-named resource at indexes 1 to 5.
        /// </summary>
        protected static readonly Bitmap[] ImageRating1List = new[]
        {
            Resources.Thum_Data_Rating1_14x14_N,
            Resources.Thum_Data_Rating1_21x21_N,
            Resources.Thum_Data_Rating1_21x21_N,
            Resources.Thum_Data_Rating1_21x21_N,
            Resources.Thum_Data_Rating1_21x21_N,
            Resources.Thum_Data_Rating1_21x21_N
        };

        protected static readonly Bitmap[] ImageRating2List = new[]
        {
            Resources.Thum_Data_Rating2_14x14_N,
            Resources.Thum_Data_Rating2_21x21_N,
            Resources.Thum_Data_Rating2_21x21_N,
            Resources.Thum_Data_Rating2_21x21_N,
            Resources.Thum_Data_Rating2_21x21_N,
            Resources.Thum_Data_Rating2_21x21_N
        };

        protected static readonly Bitmap[] ImageRating3List = new[]
        {
            Resources.Thum_Data_Rating3_14x14_N,
            Resources.Thum_Data_Rating3_21x21_N,
            Resources.Thum_Data_Rating3_21x21_N,
            Resources.Thum_Data_Rating3_21x21_N,
            Resources.Thum_Data_Rating3_21x21_N,
            Resources.Thum_Data_Rating3_21x21_N
        };

        protected static readonly Bitmap[] ImageRating4List = new[]
        {
            Resources.Thum_Data_Rating4_14x14_N,
            Resources.Thum_Data_Rating4_21x21_N,
            Resources.Thum_Data_Rating4_21x21_N,
            Resources.Thum_Data_Rating4_21x21_N,
            Resources.Thum_Data_Rating4_21x21_N,
            Resources.Thum_Data_Rating4_21x21_N,
        };

        protected static readonly Bitmap[] ImageRating5List = new[]
        {
            Resources.Thum_Data_Rating5_14x14_N,
            Resources.Thum_Data_Rating5_21x21_N,
            Resources.Thum_Data_Rating5_21x21_N,
            Resources.Thum_Data_Rating5_21x21_N,
            Resources.Thum_Data_Rating5_21x21_N,
            Resources.Thum_Data_Rating5_21x21_N
        };

        /// <summary>
        /// Follows the same 14x14 then 21x21 pattern as the rating tables and corresponds to
        /// ImageRatingReject.
        /// </summary>
        protected static readonly Bitmap[] ImageRatingRejectList = new[]
        {
            Resources.Thum_RatingReject_14x14_N,
            Resources.Thum_RatingReject_21x21_N,
            Resources.Thum_RatingReject_21x21_N,
            Resources.Thum_RatingReject_21x21_N,
            Resources.Thum_RatingReject_21x21_N,
            Resources.Thum_RatingReject_21x21_N
        };

        /// <summary>
        /// Check tables 1 to 5 use the same pattern as the rating tables and correspond to
        /// ImageCheck1 through ImageCheck5.
        /// </summary>
        protected static readonly Bitmap[] ImageCheck1List = new[]
        {
            Resources.Thum_Check1_14x14_N,
            Resources.Thum_Check1_21x21_N,
            Resources.Thum_Check1_21x21_N,
            Resources.Thum_Check1_21x21_N,
            Resources.Thum_Check1_21x21_N,
            Resources.Thum_Check1_21x21_N
        };

        protected static readonly Bitmap[] ImageCheck2List = new[]
        {
            Resources.Thum_Check2_14x14_N,
            Resources.Thum_Check2_21x21_N,
            Resources.Thum_Check2_21x21_N,
            Resources.Thum_Check2_21x21_N,
            Resources.Thum_Check2_21x21_N,
            Resources.Thum_Check2_21x21_N
        };

        protected static readonly Bitmap[] ImageCheck3List = new[]
        {
            Resources.Thum_Check3_14x14_N,
            Resources.Thum_Check3_21x21_N,
            Resources.Thum_Check3_21x21_N,
            Resources.Thum_Check3_21x21_N,
            Resources.Thum_Check3_21x21_N,
            Resources.Thum_Check3_21x21_N
        };

        protected static readonly Bitmap[] ImageCheck4List = new[]
        {
            Resources.Thum_Check4_14x14_N,
            Resources.Thum_Check4_21x21_N,
            Resources.Thum_Check4_21x21_N,
            Resources.Thum_Check4_21x21_N,
            Resources.Thum_Check4_21x21_N,
            Resources.Thum_Check4_21x21_N,
        };

        protected static readonly Bitmap[] ImageCheck5List = new[]
        {
            Resources.Thum_Check5_14x14_N,
            Resources.Thum_Check5_21x21_N,
            Resources.Thum_Check5_21x21_N,
            Resources.Thum_Check5_21x21_N,
            Resources.Thum_Check5_21x21_N,
            Resources.Thum_Check5_21x21_N
        };

        /// <summary>
        /// Small variant at index 0 and one shared bitmap for the rest. It corresponds to ImageHDR.
        /// </summary>
        protected static readonly Bitmap[] ImageHDRList = new[]
        {
            Resources.Thum_HDR_small_N,
            Resources.Thum_HDR_N,
            Resources.Thum_HDR_N,
            Resources.Thum_HDR_N,
            Resources.Thum_HDR_N,
            Resources.Thum_HDR_N
        };

        /// <summary>
        /// Same two-variant pattern. It corresponds to ImageRawBurstMode.
        /// </summary>
        protected static readonly Bitmap[] ImageRawBurstModeList = new[]
        {
            Resources.Thum_RAWBurst_small_N,
            Resources.Thum_RAWBurst_N,
            Resources.Thum_RAWBurst_N,
            Resources.Thum_RAWBurst_N,
            Resources.Thum_RAWBurst_N,
            Resources.Thum_RAWBurst_N,
        };

        /// <summary>
        /// Same two-variant pattern. It corresponds to ImageRawMovie.
        /// </summary>
        protected static readonly Bitmap[] ImageRawMovieList = new[]
        {
            Resources.Thum_RawMovie_Small_N,
            Resources.Thum_RawMovie_N,
            Resources.Thum_RawMovie_N,
            Resources.Thum_RawMovie_N,
            Resources.Thum_RawMovie_N,
            Resources.Thum_RawMovie_N,
        };

        /// <summary>
        /// Sixteen frames stored in resource order, 01 through 16. This is a sequence rather than
        /// one bitmap, which is why ImageCloudProcessing is typed Bitmap[].
        /// </summary>
        protected static readonly Bitmap[] CloudProcessingImages = new[]
        {
            Resources.WAIT_Cloud_01,
            Resources.WAIT_Cloud_02,
            Resources.WAIT_Cloud_03,
            Resources.WAIT_Cloud_04,
            Resources.WAIT_Cloud_05,
            Resources.WAIT_Cloud_06,
            Resources.WAIT_Cloud_07,
            Resources.WAIT_Cloud_08,
            Resources.WAIT_Cloud_09,
            Resources.WAIT_Cloud_10,
            Resources.WAIT_Cloud_11,
            Resources.WAIT_Cloud_12,
            Resources.WAIT_Cloud_13,
            Resources.WAIT_Cloud_14,
            Resources.WAIT_Cloud_15,
            Resources.WAIT_Cloud_16
        };

        /// <summary>
        /// Has seven rows, one more than ThumbnailSizeCount, and every row references the same
        /// CloudProcessingImages array rather than a copy. Any index from 0 to 6 therefore yields
        /// the identical 16 frames, and storing into an element through one row changes what every
        /// row sees.
        /// </summary>
        protected static readonly Bitmap[][] ImageCloudProcessingList = new[]
        {
            CloudProcessingImages,
            CloudProcessingImages,
            CloudProcessingImages,
            CloudProcessingImages,
            CloudProcessingImages,
            CloudProcessingImages,
            CloudProcessingImages
        };

        /// <summary>
        /// Holds the same bitmap at all six indexes, so the size index has no effect on this icon.
        /// </summary>
        protected static readonly Bitmap[] ImageCloudNotProcessedList = new[]
        {
            Resources.Cloud_warning_N,
            Resources.Cloud_warning_N,
            Resources.Cloud_warning_N,
            Resources.Cloud_warning_N,
            Resources.Cloud_warning_N,
            Resources.Cloud_warning_N
        };

        /// <summary>
        /// Corresponds to ImageEdit.
        /// </summary>
        protected static readonly Bitmap[] ImageEditListNormal = new[]
        {
            Resources.Thum_Edit_14x14_N,
            Resources.Thum_Edit_21x21_N,
            Resources.Thum_Edit_21x21_N,
            Resources.Thum_Edit_21x21_N,
            Resources.Thum_Edit_21x21_N,
            Resources.Thum_Edit_21x21_N
        };

        /// <summary>
        /// Holds the same resources as ImageEditListNormal at every index.
        /// </summary>
        protected static readonly Bitmap[] ImageEditListSimpleAndDetail = new[]
        {
            Resources.Thum_Edit_14x14_N,
            Resources.Thum_Edit_21x21_N,
            Resources.Thum_Edit_21x21_N,
            Resources.Thum_Edit_21x21_N,
            Resources.Thum_Edit_21x21_N,
            Resources.Thum_Edit_21x21_N
        };

        /// <summary>
        /// Corresponds to ImageLensNomalThumbnail.
        /// </summary>
        protected static readonly Bitmap[] ImageLensNomal4ThumbnailList = new[]
        {
            Resources.Thum_Lens_14x14_N,
            Resources.Thum_Lens_21x21_N,
            Resources.Thum_Lens_21x21_N,
            Resources.Thum_Lens_21x21_N,
            Resources.Thum_Lens_21x21_N,
            Resources.Thum_Lens_21x21_N
        };

        /// <summary>
        /// Holds the same resources as ImageLensNomal4ThumbnailList at every index.
        /// </summary>
        protected static readonly Bitmap[] ImageLensNomal4DitailList = new[]
        {
             Resources.Thum_Lens_14x14_N,
             Resources.Thum_Lens_21x21_N,
             Resources.Thum_Lens_21x21_N,
             Resources.Thum_Lens_21x21_N,
             Resources.Thum_Lens_21x21_N,
             Resources.Thum_Lens_21x21_N
        };

        /// <summary>
        /// Corresponds to ImageLensDLOThumbnail.
        /// </summary>
        protected static readonly Bitmap[] ImageLensDLO4ThumbnailList = new[]
        {
            Resources.Thum_DLO_14x14_N,
            Resources.Thum_DLO_21x21_N,
            Resources.Thum_DLO_21x21_N,
            Resources.Thum_DLO_21x21_N,
            Resources.Thum_DLO_21x21_N,
            Resources.Thum_DLO_21x21_N
        };

        /// <summary>
        /// Holds the same resources as ImageLensDLO4ThumbnailList at every index.
        /// </summary>
        protected static readonly Bitmap[] ImageLensDLO4DitailList = new[]
        {
            Resources.Thum_DLO_14x14_N,
            Resources.Thum_DLO_21x21_N,
            Resources.Thum_DLO_21x21_N,
            Resources.Thum_DLO_21x21_N,
            Resources.Thum_DLO_21x21_N,
            Resources.Thum_DLO_21x21_N
        };

        /// <summary>
        /// Uses a 14x7-named resource at index 0 and a 21x10-named one for the rest. Unlike most
        /// icon resources, these names are not square. It corresponds to ImageGPSThumbnail.
        /// </summary>
        protected static readonly Bitmap[] ImageGPS4ThumbnailList = new[]
        {
            Resources.Thum_GPS_14x7_N,
            Resources.Thum_GPS_21x10_N,
            Resources.Thum_GPS_21x10_N,
            Resources.Thum_GPS_21x10_N,
            Resources.Thum_GPS_21x10_N,
            Resources.Thum_GPS_21x10_N
        };

        /// <summary>
        /// Holds the same resources as ImageGPS4ThumbnailList at every index.
        /// </summary>
        protected static readonly Bitmap[] ImageGPS4DitailList = new[]
        {
            Resources.Thum_GPS_14x7_N,
            Resources.Thum_GPS_21x10_N,
            Resources.Thum_GPS_21x10_N,
            Resources.Thum_GPS_21x10_N,
            Resources.Thum_GPS_21x10_N,
            Resources.Thum_GPS_21x10_N
        };

        /// <summary>
        /// Corresponds to ImagePin. ImagePinAndCandidacyList has a separate resource for the case
        /// where both pin and candidacy apply.
        /// </summary>
        protected static readonly Bitmap[] ImagePinList = new []
        {
            Resources.Thum_Pin_On_small_N,
            Resources.Thum_Pin_On_N,
            Resources.Thum_Pin_On_N,
            Resources.Thum_Pin_On_N,
            Resources.Thum_Pin_On_N,
            Resources.Thum_Pin_On_N
        };

        /// <summary>
        /// Corresponds to ImageCandidate.
        /// </summary>
        protected static readonly Bitmap[] ImageCandidacyList = new[]
        {
            Resources.Thum_Select_small_N,
            Resources.Thum_Select_N,
            Resources.Thum_Select_N,
            Resources.Thum_Select_N,
            Resources.Thum_Select_N,
            Resources.Thum_Select_N
        };


        /// <summary>
        /// Holds one combined resource, not the pin and candidacy bitmaps overlaid, and corresponds
        /// to ImagePinAndCandidate.
        /// </summary>
        protected static readonly Bitmap[] ImagePinAndCandidacyList = new[]
        {
            Resources.Thum_SP_small_N,
            Resources.Thum_SP_N,
            Resources.Thum_SP_N,
            Resources.Thum_SP_N,
            Resources.Thum_SP_N,
            Resources.Thum_SP_N
        };

        /// <summary>
        /// Corresponds to ImageAddRecipe.
        /// </summary>
        protected static readonly Bitmap[] ImageAddRecipeList = new[]
        {
            Resources.Thum_Recipe_small_N,
            Resources.Thum_Recipe_N,
            Resources.Thum_Recipe_N,
            Resources.Thum_Recipe_N,
            Resources.Thum_Recipe_N,
            Resources.Thum_Recipe_N
        };

        /// <summary>
        /// Uses the 14x14 then 21x21 pattern and corresponds to ImageSelectPreview.
        /// </summary>
        protected static readonly Bitmap[] ImageSelectPreviewList = new[]
        {
            Resources.Thum_Preview_14x14_N,
            Resources.Thum_Preview_21x21_N,
            Resources.Thum_Preview_21x21_N,
            Resources.Thum_Preview_21x21_N,
            Resources.Thum_Preview_21x21_N,
            Resources.Thum_Preview_21x21_N
        };

        // FileFormatIcon
        public Bitmap ImageFileFormatRaw { get; set; }

        /// <summary>
        /// Like every Bitmap property here, this starts as null and is never assigned inside the
        /// class.
        /// </summary>
        public Bitmap ImageFileFormatR_J { get; set; }

        /// <summary>
        /// The four clip properties and ImageMoveIconPoint form one set, taken from the clip tables
        /// and InfoMoveIconPoint.
        /// </summary>
        public Bitmap ImageFileFormatMoveAll { get; set; }
        public Bitmap ImageFileFormatMoveStart { get; set; }
        public Bitmap ImageFileFormatMoveMiddle { get; set; }
        public Bitmap ImageFileFormatMoveEnd { get; set; }
        /// <summary>
        /// Point is a struct, so this is (0, 0) until set, not null.
        /// </summary>
        public Point ImageMoveIconPoint { get; set; }


        /// <summary>
        /// These hold plain references. Storing a table entry here shares that static Bitmap, so
        /// disposing it through this property would also affect every other holder of that entry.
        /// </summary>
        public Bitmap ImageMovieMountH { get; set; }
        public Bitmap ImageMovieMountV { get; set; }

        /// <summary>
        /// The _uni_ counterparts of the two mount properties above.
        /// </summary>
        public Bitmap ImageMovieMountHuni { get; set; }
        public Bitmap ImageMovieMountVuni { get; set; }

        /// <summary>
        /// These default to Rectangle.Empty. For any index, the value from ImageThumbnailHRectList
        /// or ImageThumbnailVRectList fits within the ImageSizeList side, as the note on
        /// ImageThumbnailVRectList traces.
        /// </summary>
        public Rectangle ImageThumbnailHRect { get; set; }
        public Rectangle ImageThumbnailVRect { get; set; }

        /// <summary>
        /// Drawn from the DPRaw FrameOn or FrameOff table, which give the same bitmap per index.
        /// </summary>
        public Bitmap ImageFileFormatDPRaw { get; set; }

        public Bitmap ImageFileFormatDPR_J { get; set; }

        public Bitmap ImageFileFormatJpeg { get; set; }

        public Bitmap ImageFileFormatTif { get; set; }

        public Bitmap ImageFileFormatHeif { get; set; }

        public Bitmap ImageFileFormatCip { get; set; }

        /// <summary>
        /// Rating properties 1 to 5 are independent slots. Nothing here requires that only one of
        /// them is set.
        /// </summary>
        public Bitmap ImageRating1 { get; set; }

        public Bitmap ImageRating2 { get; set; }

        public Bitmap ImageRating3 { get; set; }

        public Bitmap ImageRating4 { get; set; }

        public Bitmap ImageRating5 { get; set; }

        /// <summary>
        /// Reject and check properties take their values from the matching tables at the chosen
        /// size index.
        /// </summary>
        public Bitmap ImageRatingReject { get; set; }
        public Bitmap ImageCheck1 { get; set; }
        public Bitmap ImageCheck2 { get; set; }
        public Bitmap ImageCheck3 { get; set; }
        public Bitmap ImageCheck4 { get; set; }
        public Bitmap ImageCheck5 { get; set; }
        public Bitmap ImageHDR { get; set; }
        
        public Bitmap ImageRawBurstMode { get; set; }

        public Bitmap ImageRawMovie { get; set; }

        /// <summary>
        /// Holds a frame array rather than one image. If a row of ImageCloudProcessingList is
        /// assigned, this property and the table share a single array, so writing an element here
        /// alters the static frames for every instance.
        /// </summary>
        public Bitmap[] ImageCloudProcessing { get; set; }

        /// <summary>
        /// The table behind this holds one bitmap for all sizes, so any index gives the same value.
        /// </summary>
        public Bitmap ImageCloudNotProcessed { get; set; }

        /// <summary>
        /// ImageEditListNormal and ImageEditListSimpleAndDetail both supply identical candidates
        /// for this slot.
        /// </summary>
        public Bitmap ImageEdit { get; set; }

        public Bitmap ImageLensNomalThumbnail { get; set; }

        public Bitmap ImageLensDLOThumbnail { get; set; }

        /// <summary>
        /// The GPS candidates for this slot are not square, unlike the lens and edit icons.
        /// </summary>
        public Bitmap ImageGPSThumbnail { get; set; }

        public Bitmap ImagePin { get; set; }
        public Bitmap ImageCandidate { get; set; }

        /// <summary>
        /// Holds the combined icon, separate from ImagePin and ImageCandidate, which are set
        /// independently.
        /// </summary>
        public Bitmap ImagePinAndCandidate { get; set; }
        public Bitmap ImageAddRecipe { get; set; }
        /// <summary>
        /// Like the other properties, this is null until assigned, so a reader must handle the
        /// unset case.
        /// </summary>
        public Bitmap ImageSelectPreview { get; set; }



        #endregion
    }
}
