/*
 * Builds two arrays of five rating strips once, when the class is first initialized, by tiling one
 * resource image side by side. Slot k holds k+1 copies, so the strip for a count is list[count-1].
 * The small array is built from the small resource and the other from the normal one.
 */
using System.Drawing;
using System.Resources;

namespace Selnevel.Jalletor.App
{
    public static partial class DAPResources
    {
        // リソース画像から５種類の画像を作る
        public static Bitmap[] RatingBitmapList = new Bitmap[5];
        public static Bitmap[] RatingBitmapSmallList = new Bitmap[5];

        static DAPResources()
        {
            CreateRatingBitmapList(Properties.Resources.Thum_Rating_Small_N, ref RatingBitmapSmallList);
            CreateRatingBitmapList(Properties.Resources.Thum_Rating_N, ref RatingBitmapList);
        }

        private static void CreateRatingBitmapList(Bitmap ratingBitmap, ref Bitmap[] bitmapList)
        {
            for (int i = 1; i < 6; i++) {
                // Width grows with the copy count and height stays that of the source; a
                // 12-pixel-wide source gives bitmaps 12, 24, 36, 48 and 60 pixels wide.
                bitmapList[i - 1] = new Bitmap(ratingBitmap.Width * i, ratingBitmap.Height);
                Point pt = Point.Empty;
                using (Graphics g = Graphics.FromImage(bitmapList[i - 1])) {
                    for (int j = 0; j < i; j++) {
                        g.DrawImage(ratingBitmap, new Rectangle(pt, ratingBitmap.Size), new Rectangle(Point.Empty, ratingBitmap.Size), GraphicsUnit.Pixel);
                        pt.X += ratingBitmap.Width;
                    }
                }
            }
        }
    }
}
