/*
 * Holds one bitmap per state and draws the bitmap chosen by index into a rectangle, after trimming
 * TopPadding and BottomPadding from it. Depending on the center flag, the bitmap is either placed
 * at its fixed imageSize in the middle of the trimmed area or stretched to fill it. The strip owns
 * the bitmaps and disposes them in Dispose.
 */
using System;
using System.Drawing;

namespace Selnevel.Jalletor.App.View.Theme
{
    /// <summary>
    /// 状態ごとの画像の並び(キャプションボタンのアイコンなど)。Draw で指定した番号の画像を描く。
    /// </summary>
    public class DAPImageStrip : IDisposable
    {
        private readonly bool center;

        private readonly Size imageSize;

        private Bitmap[] images;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="center">描画先の中央に画像の大きさで描く(false のときは描画先に合わせて伸縮する)</param>
        /// <param name="imageSize">画像の大きさ</param>
        /// <param name="images">状態ごとの画像(Dispose で破棄する)</param>
        public DAPImageStrip(bool center, Size imageSize, Bitmap[] images)
        {
            this.center = center;
            this.imageSize = imageSize;
            this.images = images ?? new Bitmap[0];
        }

        /// <summary>
        /// 描画先の上の余白
        /// </summary>
        public int TopPadding { get; set; }

        /// <summary>
        /// 描画先の下の余白
        /// </summary>
        public int BottomPadding { get; set; }

        /// <summary>
        /// index 番の画像を bounds に描く(画像が無い番号は何もしない)
        /// </summary>
        public void Draw(Graphics g, int index, Rectangle bounds)
        {
            if (index < 0 || index >= this.images.Length || this.images[index] == null)
            {
                return;
            }

            // The height is clamped at zero. For example, a bounds height of 10 with paddings of 4
            // and 8 gives 0 rather than -2.
            var area = new Rectangle(bounds.X, bounds.Y + this.TopPadding, bounds.Width, Math.Max(0, bounds.Height - this.TopPadding - this.BottomPadding));
            if (this.center)
            {
                // The offsets can go negative when the area is smaller than the image. For
                // example, an area width of 10 and an image width of 16 give X - 3, so the image
                // overflows both sides evenly.
                area = new Rectangle(
                    area.X + (area.Width - this.imageSize.Width) / 2,
                    area.Y + (area.Height - this.imageSize.Height) / 2,
                    this.imageSize.Width,
                    this.imageSize.Height);
            }

            g.DrawImage(this.images[index], area);
        }

        public void Dispose()
        {
            foreach (var image in this.images)
            {
                image?.Dispose();
            }

            // Swapping in an empty array turns every later Draw into a no-op and makes a second
            // Dispose do nothing.
            this.images = new Bitmap[0];
        }
    }
}
