/*
 * Draws a row of five star icons along the bottom-left of the shown image. Update copies the
 * rating from the preview process's parent image into the rating field, and Draw reads that field
 * to decide how many stars are lit. When there is no process or parent image, Update sets the
 * field to -1, which suppresses drawing, just like a negative rating.
 */
using System.Drawing;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image.Preview;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.Overlay
{
    /// <summary>
    /// クイックチェックで画像のレーティング(星 5 つ)を画像の左下に描く
    /// </summary>
    public class DAPRatingOverlay : IDAPImageOverlay
    {
        /// <summary>
        /// 星の数
        /// </summary>
        private const int StarCount = 5;

        /// <summary>
        /// 画像の縁からの余白
        /// </summary>
        private const int IconMargin = 4;

        /// <summary>
        /// 描くレーティング(0～5、-1 はリジェクトで星を描かない)
        /// </summary>
        private int rating = -1;

        public int ZOrder
        {
            get { return 4; }
        }

        public bool RespondToMouseMove
        {
            // 星は表示だけで、マウスの動きには応じない
            get { return false; }
        }

        public void Draw(Graphics g, DAPOverlayInfo overlayInfo)
        {
            // Drawing is skipped for a rejected or unknown rating (-1) and when the overlay info
            // marks the image as invalid.
            if (this.rating < 0 || overlayInfo.IsInvalidImage)
            {
                return;
            }

            Bitmap on = Resources.Footer_Rating_On_N;
            Bitmap off = Resources.Footer_Rating_Off_N;
            int x = overlayInfo.ActualImageDrawRect.X + IconMargin;
            for (int i = 0; i < StarCount; i++)
            {
                // レーティングの数までは点いた星、残りは消えた星
                Bitmap star = i < this.rating ? on : off;
                // Each star sits IconMargin above the image's bottom edge. The destination uses
                // the ScaledWidth/ScaledHeight size, while the source rectangle is the bitmap's
                // full Size, so DrawImage stretches the whole bitmap into that size.
                var rect = new Rectangle(
                    x,
                    overlayInfo.ActualImageDrawRect.Bottom - star.ScaledHeight() - IconMargin,
                    star.ScaledWidth(),
                    star.ScaledHeight());
                g.DrawImage(star, rect, new Rectangle(Point.Empty, star.Size), GraphicsUnit.Pixel);
                // Stars are placed edge to edge with no gap. With a rating of 3, i = 0..2 draw the
                // lit bitmap and i = 3..4 the unlit one, and each star starts where the previous
                // one ended.
                x += rect.Width;
            }
        }

        public void Update(DSFPreviewProcess previewProcess)
        {
            this.rating = previewProcess != null && previewProcess.ParentImage != null
                ? previewProcess.ParentImage.Rating
                : -1;
        }
    }
}
