/*
 * Draws one frame of an animated wait icon in the bottom-right corner of the preview. The caller
 * advances CurrentFrame, and an out-of-range frame draws nothing. Two 16-frame sets exist, one
 * large and one small, and UseSmallProcessingImage chooses between them under a lock, so it can be
 * switched from another thread while drawing reads it. LastDrawRect keeps the area of the last
 * frame drawn, so callers can find the region it covered.
 */
using System.Drawing;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image.Preview;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.Overlay
{
    public class DAPHiDefImageProgressIconOverlay : IDAPImageOverlay
    {
        /// <summary>処理中アイコン リスト (14x14) </summary>
        private static readonly Bitmap[] processingImageList =
        {
			Resources.WAIT_CURSOR_01, Resources.WAIT_CURSOR_02, Resources.WAIT_CURSOR_03, Resources.WAIT_CURSOR_04,
			Resources.WAIT_CURSOR_05, Resources.WAIT_CURSOR_06, Resources.WAIT_CURSOR_07, Resources.WAIT_CURSOR_08,
			Resources.WAIT_CURSOR_09, Resources.WAIT_CURSOR_10, Resources.WAIT_CURSOR_11, Resources.WAIT_CURSOR_12,
			Resources.WAIT_CURSOR_13, Resources.WAIT_CURSOR_14, Resources.WAIT_CURSOR_15, Resources.WAIT_CURSOR_16,
		};

        /// <summary>処理中アイコン リスト (10x10) </summary>
        private static readonly Bitmap[] processingSmallImageList =
        {
			Resources.WAIT_CURSOR_Small_01, Resources.WAIT_CURSOR_Small_02, Resources.WAIT_CURSOR_Small_03, Resources.WAIT_CURSOR_Small_04,
			Resources.WAIT_CURSOR_Small_05, Resources.WAIT_CURSOR_Small_06, Resources.WAIT_CURSOR_Small_07, Resources.WAIT_CURSOR_Small_08,
			Resources.WAIT_CURSOR_Small_09, Resources.WAIT_CURSOR_Small_10, Resources.WAIT_CURSOR_Small_11, Resources.WAIT_CURSOR_Small_12,
			Resources.WAIT_CURSOR_Small_13, Resources.WAIT_CURSOR_Small_14, Resources.WAIT_CURSOR_Small_15, Resources.WAIT_CURSOR_Small_16,
		};

        /// <summary>
        /// This field is read and written only through UseSmallProcessingImage, which holds the
        /// lock below.
        /// </summary>
        private bool useSmallProcessingImage;

        private object useSmallProcessingImageLock = new object();

        public DAPHiDefImageProgressIconOverlay()
        {
            CurrentFrame = 0;
            LastDrawRect = Rectangle.Empty;
        }

        /// <summary>
        /// This count comes from the large set; both sets have 16 frames, so it also holds for the
        /// small one.
        /// </summary>
        public int FameCount => processingImageList.Length;

        public int CurrentFrame { get; set; }

        public bool UseSmallProcessingImage
        {
            get
            {
                lock (useSmallProcessingImageLock)
                {
                    return useSmallProcessingImage;
                }
            }
            set
            {
                lock (useSmallProcessingImageLock)
                {
                    useSmallProcessingImage = value;
                }
            }
        }

        public Rectangle LastDrawRect { get; private set; }

        public int ZOrder => 2;

        public bool RespondToMouseMove => false;

        public void Draw(Graphics g, DAPOverlayInfo overlayInfo)
        {
            Bitmap[] list = UseSmallProcessingImage
                ? processingSmallImageList
                : processingImageList;

            // The bounds are checked against whichever set was chosen, so a bad frame number
            // silently skips the draw instead of throwing.
            if (CurrentFrame < 0 || CurrentFrame >= list.Length) return;
            Image img = list[CurrentFrame];
            if (img == null) return;

            Rectangle drawRect = Rectangle.Empty;
            // The icon keeps a margin from the right and bottom control edges; for example, a
            // width of 800 and a scaled width of 14 put X at 786 minus the margin.
            drawRect.X = overlayInfo.PreviewControlSize.Width - img.ScaledWidth() - JALLETORConst.PreviewHiDefImageProgressIconMargin;
            drawRect.Y = overlayInfo.PreviewControlSize.Height - img.ScaledHeight() - JALLETORConst.PreviewHiDefImageProgressIconMargin;
            drawRect.Width = img.ScaledWidth();
            drawRect.Height = img.ScaledHeight();
            // The whole bitmap is drawn as the source into the scaled destination size, so it is
            // stretched to that size.
            g.DrawImage(img, drawRect, new Rectangle(Point.Empty, img.Size), GraphicsUnit.Pixel);

            // This is set only after a successful draw, so a skipped frame leaves the previous
            // rectangle in place.
            LastDrawRect = drawRect;
        }

        public void Update(DSFPreviewProcess previewProcess) { }
    }
}
