/*
 * Draws the image's checkmark number, 1 to 5, as an icon just inside the top-left corner of the
 * drawn image. Update copies the number from the preview's parent image. Draw maps the number to a
 * bitmap and skips drawing when there is none or when the image is marked invalid.
 */
using System.Drawing;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image.Preview;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.Overlay
{
    /// <summary>
    /// クイックチェックで画像に付いているチェックマーク(1～5)を画像の左上に描く
    /// </summary>
    public class DAPCheckmarkOverlay : IDAPImageOverlay
    {
        /// <summary>
        /// 画像の縁からの余白
        /// </summary>
        private const int IconMargin = 4;

        /// <summary>
        /// 描くチェックマーク(0 は描かない)
        /// </summary>
        private int checkmark;

        public int ZOrder
        {
            // Same z-order 4 as DAPCandidateIconOverlay.
            get { return 4; }
        }

        public bool RespondToMouseMove
        {
            // アイコンは表示だけで、マウスの動きには応じない
            get { return false; }
        }

        public void Draw(Graphics g, DAPOverlayInfo overlayInfo)
        {
            Bitmap icon = GetIcon(this.checkmark);
            // Any value outside 1 to 5, including the 0 that Update sets when no image is present,
            // yields no icon, so nothing is drawn.
            if (icon == null || overlayInfo.IsInvalidImage)
            {
                return;
            }

            // The destination size comes from ScaledWidth and ScaledHeight, while the source
            // rectangle is the bitmap's full pixel size. DrawImage therefore fits the whole bitmap
            // into that size, 4 px in from the image's top-left corner.
            var rect = new Rectangle(
                overlayInfo.ActualImageDrawRect.X + IconMargin,
                overlayInfo.ActualImageDrawRect.Y + IconMargin,
                icon.ScaledWidth(),
                icon.ScaledHeight());
            g.DrawImage(icon, rect, new Rectangle(Point.Empty, icon.Size), GraphicsUnit.Pixel);
        }

        public void Update(DSFPreviewProcess previewProcess)
        {
            // 画像がないときは描かない
            this.checkmark = previewProcess != null && previewProcess.ParentImage != null
                ? previewProcess.ParentImage.Checkmark
                : 0;
        }

        /// <summary>
        /// チェックマークの番号のアイコン(選択状態の絵)
        /// </summary>
        private static Bitmap GetIcon(int checkmark)
        {
            switch (checkmark)
            {
                case 1: return Resources.Footer_Check_1_S;
                case 2: return Resources.Footer_Check_2_S;
                case 3: return Resources.Footer_Check_3_S;
                case 4: return Resources.Footer_Check_4_S;
                case 5: return Resources.Footer_Check_5_S;
                default: return null;
            }
        }
    }
}
