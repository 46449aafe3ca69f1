/*
 * Paints the static bitmap Resources.Pre_HDR_warning_N at its DPI-scaled size in the bottom-right
 * corner of the preview control, inset by the X and Y margins from JALLETORConst. The bitmap is
 * held in a static field, so every instance shares one object that is loaded once. After each
 * successful paint the destination rectangle is stored in LastDrawRect for other code to read.
 * Update does nothing; the icon position depends only on the control size passed to Draw.
 */
using System.Drawing;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.App.Properties;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.Overlay
{
    /// <summary>
    /// HDRtArWƂ̊gq(.3fr̓)HDRSDR ConvertŕW摜Ă邱Ƃ`}邽 
    /// </summary>
    public class DAPConvertedToSDRIconOverlay : IDAPImageOverlay
    {
        /// <summary>
        /// IR̕`悷镊`Εۂ͂
        /// </summary>
        public Rectangle LastDrawRect { get; private set; }

        /// <summary>
        /// s΂ȂԂĂ̂ŃCg
        /// hLgݒ肵Ă͂
        /// </summary>
        private static readonly Bitmap convertedToSDRIcon = Resources.Pre_HDR_warning_N;

        /// <summary>
        /// Constructor
        /// </summary>
        public DAPConvertedToSDRIconOverlay()
        {
            // Rectangle.Empty until the first Draw that finds a non-null bitmap.
            this.LastDrawRect = Rectangle.Empty;
        }

        /// <summary>
        /// E^XVɊւČĂяoB
        /// rbg}bvRȆߋI̐tɊւ͌o^Ȃ B
        /// </summary>
        public int ZOrder
        {
            get
            {
                // 3, lower than the movie icon's 4 and the before/after icons' 7.
                return 3; // ޏD ςȂՂȗގ̃Ono^Ă偩
            }
        }

        /// <summary>
        /// EnVf[^ܐݒɂXʒu׏}EXȂamF܂B
        /// </summary>
        public bool RespondToMouseMove
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// XVW
        /// </summary>
        /// <param name="g">OડL[p[eB</param>
        /// <param name="overlayInfo">RXg[pZ</param>
        public void Draw(Graphics g, DAPOverlayInfo overlayInfo)
        {
            // With no bitmap nothing is painted and LastDrawRect keeps whatever value it held
            // before.
            if (convertedToSDRIcon != null)
            {
                Rectangle rect = Rectangle.Empty;
                // Right-aligned: with a control width of 800, a scaled width of 24 and a margin of
                // 8, X = 800 - 24 - 8 = 768, so the icon's right edge sits 8 pixels inside the
                // control.
                rect.X = overlayInfo.PreviewControlSize.Width - convertedToSDRIcon.ScaledWidth() - JALLETORConst.PreviewConvertedToSDRIconMarginX;
                rect.Y = overlayInfo.PreviewControlSize.Height - convertedToSDRIcon.ScaledHeight() - JALLETORConst.PreviewConvertedToSDRIconMarginY;
                // The destination uses the scaled size, while the source rectangle passed to
                // DrawImage uses the bitmap's raw Size, so the whole bitmap is stretched into the
                // scaled box.
                rect.Width = convertedToSDRIcon.ScaledWidth();
                rect.Height = convertedToSDRIcon.ScaledHeight();

                //IR`
                g.DrawImage(convertedToSDRIcon, rect, new Rectangle(Point.Empty, convertedToSDRIcon.Size), GraphicsUnit.Pixel);

                // `ʒuۑ
                this.LastDrawRect = rect;
            }
        }

        /// <summary>
        /// E^XVɌĂяo
        /// </summary>
        /// <param name="previewProcess">2摜Ǘ</param>
        public void Update(DSFPreviewProcess previewProcess)
        {
            // NO
        }
    }
}
