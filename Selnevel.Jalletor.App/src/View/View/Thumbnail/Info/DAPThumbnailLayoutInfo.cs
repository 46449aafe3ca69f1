/*
 * Builds three parallel tables of thumbnail layout settings, one entry per thumbnail size, for the
 * simple, mount and detail styles. Each entry pairs the shared scaled margin and spacing with the
 * draw info at the same index in that style's draw info list. The two default sizes are set by
 * field initializers, which run before the static constructor body, so they are ready when the
 * entries are built.
 */
using Selnevel.Jalletor.Common.Utility;
using System.Drawing;

namespace Selnevel.Jalletor.App.View.View.Thumbnail.Info
{
    /// <summary>
    /// サムネイルレイアウト情報クラスです。
    /// </summary>
    public class DAPThumbnailLayoutInfo
    {
        /// <summary>
        /// サムネイルレイアウト情報のリストを取得します。
        /// </summary>
        public static readonly DAPThumbnailLayoutInfo[] SimpleThumbnailLayoutInfoList = null;

        /// <summary>
        /// サムネイルレイアウト情報のリストを取得します。
        /// </summary>
        public static readonly DAPThumbnailLayoutInfo[] MountThumbnailLayoutInfoList = null;

        /// <summary>
        /// 詳細な概観のサムネイルレイアウト情報のリストを取得します。
        /// </summary>
        public static readonly DAPThumbnailLayoutInfo[] DetailThumbnailLayoutInfoList = null;

        /// <summary>
        /// デフォルトの表示レイアウト間隔サイズを定義します。
        /// </summary>
        private static readonly Size DefaultViewMarginSize = JALLETORUtility.Scale(new Size(4, 4), false, JALLETORConst.DefaultDPI);

        /// <summary>
        /// サムネイルサムネイル間の表示間隔サイズを定義します。
        /// </summary>
        private static readonly Size DefaultThumbnailSpaceSize = JALLETORUtility.Scale(new Size(4, 4), false, JALLETORConst.DefaultDPI);

        /// <summary>
        /// スタティック データを初期化します。
        /// </summary>
        static DAPThumbnailLayoutInfo()
        {
            // This count sets the length of all three lists, so one index means the same thumbnail
            // size in each style.
            int thumbnailSizeCount = DAPThumbnailDrawInfo.ThumbnailSizeCount;
            // A static constructor may assign static readonly fields, so these replace the null
            // initializers before outside code can read them.
            DAPThumbnailLayoutInfo.SimpleThumbnailLayoutInfoList = new DAPThumbnailLayoutInfo[thumbnailSizeCount];
            DAPThumbnailLayoutInfo.MountThumbnailLayoutInfoList = new DAPThumbnailLayoutInfo[thumbnailSizeCount];
            DAPThumbnailLayoutInfo.DetailThumbnailLayoutInfoList = new DAPThumbnailLayoutInfo[thumbnailSizeCount];
            // Each style's ThumbnailDrawInfoList needs at least thumbnailSizeCount entries, or
            // indexing throws and the first use of this type fails with
            // TypeInitializationException.
            for (int i = 0; i < thumbnailSizeCount; i++)
            {
                // Size is a struct, so each entry holds its own copy of the defaults, and changing
                // one entry's sizes later leaves the others unchanged.
                DAPThumbnailLayoutInfo.SimpleThumbnailLayoutInfoList[i] = new DAPThumbnailLayoutInfo()
                {
                    ViewMarginSize = DefaultViewMarginSize,
                    ThumbnailSpaceSize = DefaultThumbnailSpaceSize,
                    ThumbnailDrawInfo = DAPSimpleThumbnailDrawInfo.ThumbnailDrawInfoList[i],
                };
                DAPThumbnailLayoutInfo.MountThumbnailLayoutInfoList[i] = new DAPThumbnailLayoutInfo()
                {
                    ViewMarginSize = DefaultViewMarginSize,
                    ThumbnailSpaceSize = DefaultThumbnailSpaceSize,
                    ThumbnailDrawInfo = DAPMountThumbnailDrawInfo.ThumbnailDrawInfoList[i],
                };
                DAPThumbnailLayoutInfo.DetailThumbnailLayoutInfoList[i] = new DAPThumbnailLayoutInfo()
                {
                    ViewMarginSize = DefaultViewMarginSize,
                    ThumbnailSpaceSize = DefaultThumbnailSpaceSize,
                    ThumbnailDrawInfo = DAPDetailThumbnailDrawInfo.ThumbnailDrawInfoList[i],
                };
            }
        }

        /// <summary>
        /// レイアウトの間隔サイズを取得または設定します。
        /// </summary>
        public Size ViewMarginSize { get; set; }

        /// <summary>
        /// サムネイルサムネイル間の間隔サイズを取得または設定します。
        /// </summary>
        public Size ThumbnailSpaceSize { get; set; }

        /// <summary>
        /// サムネイル表示情報を取得または設定します。
        /// </summary>
        public DAPThumbnailDrawInfo ThumbnailDrawInfo { get; set; }
    }
}
