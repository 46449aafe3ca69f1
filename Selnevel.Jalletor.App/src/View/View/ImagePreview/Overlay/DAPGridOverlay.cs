/*
 * Draws vertical and horizontal lines across the preview image rectangle, spaced GridInterval
 * pixels apart. Each line's phase comes from the overlay's center point, and each position is
 * shifted by the origin point, which is first reduced by the crop offset scaled by the display
 * ratio. GridInterval is the only state; it can be changed between draws, and Update does nothing.
 */
using System.Drawing;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image.Preview;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.Overlay
{
    /// <summary>
    /// Grid̘agیB
    /// </summary>
    public class DAPGridOverlay : IDAPImageOverlay
    {
        /// <summary>
        /// Grid̊Ԋu
        /// </summary>
        public int GridInterval { get; set; }
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public DAPGridOverlay()
        {
            // GridInterval must not be zero, because Draw takes the center point modulo it.
            GridInterval = JALLETORConst.PreviewGridIntervalDefault;
        }

        #endregion

        #region Implements for IDAPImageOverlay
        /// <summary>
        /// ZOrder description
        /// Grid̘agیZOrderypbgvXɏꍇ́uZOrderv̓ OverlayManager̃hLgŏ肳̂uZOrderv̓ Ppanel̘藧ĕ ͖B
        /// </summary>
        public int ZOrder
        {
            get
            {
                // 15, the highest value among these overlays.
                return 15;
            }
        }

        /// <summary>
        /// EnVf[^ܐݒɂXʒu׏}EXȂamF܂B
        /// </summary>
        public bool RespondToMouseMove
        {
            get
            {
                // False: the grid depends on the overlay info only, not on the pointer.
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
            // NOC~1.5̃YĂڍׂό 
            Point originPoint = overlayInfo.OriginPoint;
            Point centerPoint = overlayInfo.CenterPoint;
            // Lines are clipped to this rectangle's edges rather than to the control.
            Rectangle imageRect = overlayInfo.ImageRect;

            // A non-zero crop location means the preview shows only part of the image, so the
            // origin is moved back by that offset in display pixels.
            if (!overlayInfo.CropRectInImage.Location.IsEmpty)
            {
                Point scaledOffset = overlayInfo.CropRectInImage.Location.Multiplication(overlayInfo.Ratio);
                // Each axis is clamped at 0 when the scaled offset reaches or exceeds the origin.
                originPoint = new Point(originPoint.X > scaledOffset.X ? originPoint.X - scaledOffset.X : 0,
                                        originPoint.Y > scaledOffset.Y ? originPoint.Y - scaledOffset.Y : 0);
            }
            // pixel󂯎qׂ̂Ŏ炷
            int offsetX = centerPoint.X % GridInterval;
            // Remainders keep a line passing through the center point, e.g. center X 250 with
            // interval 100 gives offsetX 50.
            int offsetY = centerPoint.Y % GridInterval;

            // ㉺G[т
            for (int i = 0; ; i++)
            {
                // X & Y 1sڂ̏ꍇ img.X(Y) + D~i 
                int ptu = imageRect.X + offsetX + (GridInterval * i) - 1;
                // Candidates at or left of the origin are skipped, and the loop goes on to the
                // next multiple.
                if (ptu <= originPoint.X)
                {
                    continue;
                }
                // With imageRect X 0, Right 300, offsetX 50 and origin 0, ptu runs 49, 149, 249
                // and stops at 349.
                if (ptu >= originPoint.X + imageRect.Right)
                {
                    break;
                }
                // The line's X is converted from image space to control space by subtracting the
                // origin, and it spans imageRect.Y to Bottom - 1.
                g.DrawLine(DAPConst.PreviewGridLinePen, new Point(ptu - originPoint.X, imageRect.Y),
                    new Point(ptu - originPoint.X, imageRect.Bottom - 1));
            }
            // Y
            for (int i = 0; ; i++)
            {
                // X & Y 1sڂ̏ꍇ img.X(Y) + D~i 
                int ptu = imageRect.Y + offsetY + (GridInterval * i) - 1;
                // Same stepping as the vertical lines, using offsetY, the origin's Y and the
                // rectangle's Bottom.
                if (ptu <= originPoint.Y)
                {
                    continue;
                }
                if (ptu >= originPoint.Y + imageRect.Bottom)
                {
                    break;
                }
                // Horizontal line from imageRect.X to Right - 1 at the row shifted by the origin's
                // Y.
                g.DrawLine(DAPConst.PreviewGridLinePen, new Point(imageRect.X, ptu - originPoint.Y), new Point(imageRect.Right - 1, ptu - originPoint.Y));
            }
        }

        /// <summary>
        /// PnbVve[^XV
        /// </summary>
        /// <param name="previewProcess">2摜Ǘ</param>
        public void Update(DSFPreviewProcess previewProcess)
        {
        }

        #endregion
    }
}
