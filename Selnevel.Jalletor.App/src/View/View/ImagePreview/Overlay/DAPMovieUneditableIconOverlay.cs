/*
 * Paints one of two resource bitmaps in the bottom-right corner of the actual image draw
 * rectangle, inset by the Right and Bottom values of PreviewUneditableIconMargin.
 * IsMovieIconDisplay picks the bitmap and must be set before Draw; it starts false, which selects
 * Pre_Uneditable_N. Unlike the SDR overlay, the position follows the drawn image rather than the
 * control, and no rectangle is stored between draws.
 */
using System.Drawing;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Common.Utility;
using DAPStrings;
using Selnevel.Jalletor.App.Properties;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.Overlay
{
    /// <summary>
    /// `DSWt@Ai ^</summary>
    public class DAPMovieUneditableIconOverlay : IDAPImageOverlay
    {
        #region Constructors
        private const int MovieUneditableIconSpace = 1;

        /// <summary>
        /// IR̕`悷镊`Εۂ͂
        /// </summary>
        public bool IsMovieIconDisplay { get; set; } // false:NG̎ / true:NG̎

        /// <summary>
        /// Constructor
        /// </summary>
        public DAPMovieUneditableIconOverlay()
        {
        }

        #endregion

        #region Implements for IDAPImageOverlay
        /// <summary>
        /// E^XVɊւČĂяoB
        /// rbg}bvRȆߋI̐tɊւ͌o^Ȃ B
        /// </summary>
        public int ZOrder
        {
            get
            {
                return 4;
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
            // True selects Pre_Movie_N and false selects Pre_Uneditable_N.
            var imageMovieNG = IsMovieIconDisplay ? Resources.Pre_Movie_N : Resources.Pre_Uneditable_N;
            if (imageMovieNG == null)
            {
                // A missing bitmap ends Draw without painting anything.
                return;
            }

            Rectangle rect = Rectangle.Empty;
            // With a draw rectangle at X 100 of width 600, a scaled icon width of 24 and a right
            // margin of 8, X = 100 + 600 - 24 - 8 = 668.
            rect.X = overlayInfo.ActualImageDrawRect.X + overlayInfo.ActualImageDrawRect.Width - imageMovieNG.ScaledWidth() - JALLETORConst.PreviewUneditableIconMargin.Right;
            // Same corner rule vertically, using the rectangle's Y and Height and the margin's
            // Bottom.
            rect.Y = overlayInfo.ActualImageDrawRect.Y + overlayInfo.ActualImageDrawRect.Height - imageMovieNG.ScaledHeight() - JALLETORConst.PreviewUneditableIconMargin.Bottom;
            rect.Width = imageMovieNG.ScaledWidth();
            // The scaled size is the destination, so DrawImage stretches the full raw bitmap into
            // it.
            rect.Height = imageMovieNG.ScaledHeight();

            //IR`
            g.DrawImage(imageMovieNG, rect, new Rectangle(Point.Empty, imageMovieNG.Size), GraphicsUnit.Pixel);
        }

        /// <summary>
        /// E^XVɌĂяo
        /// </summary>
        /// <param name="previewProcess">2摜Ǘ</param>
        public void Update(DSFPreviewProcess previewProcess)
        {
        }

        #endregion
    }
}
